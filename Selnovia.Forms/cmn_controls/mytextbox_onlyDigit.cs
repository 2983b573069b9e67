/*
 * Two TextBox variants that filter typed characters in OnKeyPress by setting Handled before the
 * base handler runs. mytextbox_onlyDigit accepts Char.IsDigit characters and backspace.
 * mytextbox_onlynum accepts ASCII 0-9, '.' and backspace, and starts with Text "0".
 */
using System;
using System.Windows.Forms;

namespace Selnovia.Forms.cmn_controls 
{
    public class mytextbox_onlyDigit : TextBox 
    {
        public mytextbox_onlyDigit()
        {
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !e.KeyChar.Equals('\b'))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }

    public class mytextbox_onlynum : TextBox
    {
        public mytextbox_onlynum()
        {
            this.InitializeComponent();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            bool flag = true;
            // The check uses the ASCII range only, unlike Char.IsDigit above; code 8 is backspace,
            // so erasing still works.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.') || (e.KeyChar == 8))//0-9 and .
            {
                flag = false;
            }
            e.Handled = flag;
            base.OnKeyPress(e);
        }

        private void InitializeComponent()
        {
            this.Text = "0";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        
    }

}
