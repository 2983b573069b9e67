using System;
using System.Windows.Forms;

namespace Selnovia.Forms.mg_system.userGroup
{
    // PLACEHOLDER: replaced by the form's real code (X.cs + X.Designer.cs)
    public partial class list_userGroup : Form
    {
        public list_userGroup()
        { }
    }
}
