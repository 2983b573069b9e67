using System;
using System.Windows.Forms;

namespace Selnovia.Forms.cmn_controls
{
    public class myform : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every window derived from this shows a "loaded" message box before the base Load event
        /// runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            MessageBox.Show("loaded");
            base.OnLoad(e);
        }

    }
}
