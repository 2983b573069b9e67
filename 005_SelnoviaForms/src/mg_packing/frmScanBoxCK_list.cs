using System;
using System.Windows.Forms;

namespace Selnovia.Forms.mg_packing
{
    // PLACEHOLDER: replaced by the form's real code (X.cs + X.Designer.cs)
    public partial class frmScanBoxCK_list : Form
    {
        public frmScanBoxCK_list()
        { }
    }
}
