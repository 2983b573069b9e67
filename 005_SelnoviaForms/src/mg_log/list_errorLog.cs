using System;
using System.Windows.Forms;

namespace Selnovia.Forms.mg_log
{
    // PLACEHOLDER: replaced by the form's real code (X.cs + X.Designer.cs)
    public partial class list_errorLog : Form
    {
        public list_errorLog()
        { }
    }
}
