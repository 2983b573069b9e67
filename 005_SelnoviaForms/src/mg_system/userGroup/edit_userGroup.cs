using System;
using System.Windows.Forms;

namespace Selnovia.Forms.mg_system.userGroup
{
    // PLACEHOLDER: replaced by the form's real code (X.cs + X.Designer.cs)
    public partial class edit_userGroup : Form
    {
        public edit_userGroup()
        { }
        public int CurrentId;
        public object opener;
    }
}
