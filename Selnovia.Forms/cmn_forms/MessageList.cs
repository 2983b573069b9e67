/*
 * Shows messages one at a time from the shared history list CommonValue.MessageInfo, in a
 * borderless popup that can page through them, clear them and close itself. The string constructor
 * adds a new message, keeps the history at no more than Max entries and starts the close timer.
 * The parameterless constructor shows the newest stored message. On load, the form shapes itself
 * to the opaque pixels of the hidden pictbox image and moves near the bottom-right corner of
 * CommonFormsFun.FrmMain. Clicking the form or text, paging or clearing stops the auto-close
 * timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selnovia.Common;
using Selnovia.Forms.cmn_fun;
using Selnovia.Forms.Properties;
namespace Selnovia.Forms.cmn_forms
{
    public partial class MessageList : Form
    {

        /// <summary>
        /// Zero-based index of the message now shown in MessageInfo; -1 means nothing is shown.
        /// </summary>
        private int currentIndex = -1;
        private bool IsNext = false;
        /// <summary>
        /// Counts repeat-timer ticks while a paging button is held; pb_MouseUp resets it to 0.
        /// </summary>
        private int MouseDownCount = 0;
        /// <summary>
        /// Caps the history length, and InitForm also uses it as a 20-pixel right margin.
        /// </summary>
        private const int Max = 20;
        public MessageList()
        {
            InitializeComponent();
            // Shows the newest entry; time_close is not started here, so this window does not
            // close by itself.
            pic_last_Click(null,null);
        }


        //<summary>
        //窗口消息构造
        //</summary>
        public MessageList(string str_msg)
        {
            InitializeComponent();
            // Stored messages use "@##@" as a line-break marker, turned into CRLF for the
            // multiline box.
            txt_content.Text = str_msg.Replace("@##@","\r\n");
            CommonValue.MessageInfo.Add(txt_content.Text);
            // Example: with 20 stored, adding one gives i = 21 > Max, so the oldest is removed and
            // currentIndex = 19, the last of the remaining 20.
            int i = CommonValue.MessageInfo.Count;
            if (i <= Max)
            {
                currentIndex = i - 1;
            }
            else
            {
                CommonValue.MessageInfo.RemoveAt(0);
                currentIndex = i - 2;
            }
            time_close.Enabled = true;
        }

        private void MessageList_Load(object sender, EventArgs e)
        {
            // Count/Count matches the constructors, which both show the newest entry.
            lab_page.Text = CommonValue.MessageInfo.Count + "/" + CommonValue.MessageInfo.Count;
            CommonFormsFun.EnableControlMove(this);
            InitForm();
            tTip.SetToolTip(pb_clear, "清空");
            tTip.SetToolTip(pb_close, "关闭(Esc)");
        }


        private void InitForm()
        {
            System.Drawing.Bitmap bitmapImg = (Bitmap)pictbox.Image;
            // Pixels with alpha 10 or less are treated as see-through and cut out of the window.
            System.Drawing.Drawing2D.GraphicsPath pathGraphics = GetNoneTransparentRegion(bitmapImg, 10);
            Region = new System.Drawing.Region(pathGraphics);
            BackgroundImage = pictbox.Image;
            BackgroundImageLayout = ImageLayout.Zoom;
            FormBorderStyle = FormBorderStyle.None;
            Width = pictbox.Image.Width;
            Height = pictbox.Image.Height;
            // Puts the right edge 20 px inside the main form's right edge and the bottom edge 30
            // px above the main form's bottom.
            int frmX = CommonFormsFun.FrmMain.Location.X + CommonFormsFun.FrmMain.Width - Width - Max;
            int frmY = CommonFormsFun.FrmMain.Location.Y + CommonFormsFun.FrmMain.Height - Height - 30;
            //设置窗体位置
            Location = new Point(frmX, frmY);
        }



        /// <summary>
        /// Builds the shape row by row: each run of pixels with alpha above the threshold becomes a
        /// 1-pixel-tall rectangle. nWidth holds the image height and nWidth1 its width.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath GetNoneTransparentRegion(Bitmap img, byte alpha)

        {

            int nWidth = img.Height;

            int nWidth1 = img.Width;

            int nStart;

            int nEnd;

            System.Drawing.Drawing2D.GraphicsPath pathGraphics = new System.Drawing.Drawing2D.GraphicsPath();

            for (int y = 0; y < nWidth; y++)

            {

                for (int x = 0; x < nWidth1; x++)

                {

                    while (x < nWidth1 && img.GetPixel(x, y).A <= alpha)

                        x++;

                    nStart = x;

                    while (x < nWidth1 && img.GetPixel(x, y).A > alpha)

                        x++;

                    nEnd = x;

                    // Adds a rectangle only if the run ending at x is opaque; a row ending in
                    // transparent pixels reaches the width with a clear pixel at x-1 and adds
                    // nothing.
                    if (img.GetPixel(x - 1, y).A > alpha)

                        pathGraphics.AddRectangle(new Rectangle(nStart, y, (nEnd - nStart), 1));

                }

            }

            return pathGraphics;

        }

        private void pic_ok_Click(object sender, EventArgs e)
        {
                this.Close();
        }
        private void btn_clear_Click(object sender, EventArgs e)
        {
            // Clearing empties the history shared with every MessageList, not just this window.
            time_close.Enabled = false;
            CommonValue.MessageInfo.Clear();
            currentIndex = -1;
            lab_page.Text = "0/0";
            txt_content.Text = "";
        }

        private void pic_pre_Click(object sender, EventArgs e)
        {
            time_close.Enabled = false;
            if (CommonValue.MessageInfo.Count == 0)
            {
                lab_page.Text = "0/0";
                return;
            }
            if (currentIndex <= 0 || currentIndex - 1 < 0)
            {
                return;
            }
            currentIndex--;
            txt_content.Text = CommonValue.MessageInfo[currentIndex];
            lab_page.Text = (currentIndex + 1) + "/" + CommonValue.MessageInfo.Count; ;
        }

        private void pic_next_Click(object sender, EventArgs e)
        {
            time_close.Enabled = false;
            if (CommonValue.MessageInfo.Count == 0)
            {
                lab_page.Text = "0/0";
                return;
            }
            // Stops at the last stored entry, and never moves past index Max-1.
            if (currentIndex >= Max - 1 || (currentIndex + 1) >= CommonValue.MessageInfo.Count)
            {
                return;
            }
            currentIndex++;
            txt_content.Text = CommonValue.MessageInfo[currentIndex];
            lab_page.Text = (currentIndex + 1) + "/" + CommonValue.MessageInfo.Count; ;
        }

        private void pic_last_Click(object sender, EventArgs e)
        {
            if (CommonValue.MessageInfo.Count == 0)
            {
                lab_page.Text = "0/0";
                return;
            }
            // Shows the last entry, which is the newest one.
            txt_content.Text = CommonValue.MessageInfo[CommonValue.MessageInfo.Count - 1].ToString();
            currentIndex = CommonValue.MessageInfo.Count - 1;
            lab_page.Text = CommonValue.MessageInfo.Count + "/" + CommonValue.MessageInfo.Count;
        }

        private void pic_next_MouseDown(object sender, MouseEventArgs e)
        {
            timer1.Enabled = true;
            IsNext = true;
        }

        private void pic_pre_MouseDown(object sender, MouseEventArgs e)
        {
            timer1.Enabled = true;
            IsNext = false;
        }

        private void pb_MouseUp(object sender, MouseEventArgs e)
        {
            timer1.Enabled = false;
            MouseDownCount = 0;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            MouseDownCount++;
            // The first three 200 ms ticks (about 600 ms) act as a hold delay; after that each
            // tick steps one message.
            if (MouseDownCount > 3)
            {
                if (IsNext)
                {
                    pic_next_Click(null,null);
                }
                else
                {
                    pic_pre_Click(null,null);
                }
            }

        }

        private void time_close_Tick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MessageList_Click(object sender, EventArgs e)
        {
            // Any click on the form or text keeps the popup open so the user can read.
            time_close.Enabled = false;
        }
    }
}
