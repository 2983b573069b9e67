using System;
using System.Windows.Forms;

namespace Selnovia.Forms
{
    // PLACEHOLDER: replaced by the form's real code (X.cs + X.Designer.cs)
    public partial class frm_ServerLink : Form
    {
        public frm_ServerLink()
        { }
    }
}
