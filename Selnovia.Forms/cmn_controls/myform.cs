using System;
using System.Windows.Forms;

namespace Selnovia.Forms.cmn_controls
{
    public class myform : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every window derived from this writes a "loaded" debug trace before the base Load event
        /// runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("loaded");
            base.OnLoad(e);
        }

    }
}
