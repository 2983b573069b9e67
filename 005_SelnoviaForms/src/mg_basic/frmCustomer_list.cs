using System;
using System.Windows.Forms;

namespace Selnovia.Forms.mg_basic
{
    // PLACEHOLDER: replaced by the form's real code (X.cs + X.Designer.cs)
    public partial class frmCustomer_list : Form
    {
        public frmCustomer_list()
        { }
    }
}
