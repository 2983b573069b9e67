using System;
using System.Windows.Forms;

namespace Selnovia.Forms.mg_system.dataTransfer
{
    // PLACEHOLDER: replaced by the form's real code (X.cs + X.Designer.cs)
    public partial class DataTransfers : Form
    {
        public DataTransfers()
        { }
    }
}
