using System;
using System.Windows.Forms;

namespace Selnovia.Forms.mg_system.user
{
    // PLACEHOLDER: replaced by the form's real code (X.cs + X.Designer.cs)
    public partial class list_user : Form
    {
        public list_user()
        { }
    }
}
