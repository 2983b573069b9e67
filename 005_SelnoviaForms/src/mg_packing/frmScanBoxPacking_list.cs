using System;
using System.Windows.Forms;

namespace Selnovia.Forms.mg_packing
{
    // PLACEHOLDER: replaced by the form's real code (X.cs + X.Designer.cs)
    public partial class frmScanBoxPacking_list : Form
    {
        public frmScanBoxPacking_list()
        { }
    }
}
