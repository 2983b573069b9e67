using System;
using System.Windows.Forms;

namespace Selnovia.Forms.mg_order
{
    // PLACEHOLDER: replaced by the form's real code (X.cs + X.Designer.cs)
    public partial class frmPurchaseOrder_list : Form
    {
        public frmPurchaseOrder_list()
        { }
        public void init() { }
    }
}
