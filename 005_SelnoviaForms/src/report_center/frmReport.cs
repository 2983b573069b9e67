using System;
using System.Windows.Forms;

namespace Selnovia.Forms.report_center
{
    // PLACEHOLDER: replaced by the form's real code (X.cs + X.Designer.cs)
    public partial class frmReport : Form
    {
        public frmReport()
        { }
        public string Str_ReportName;
    }
}
