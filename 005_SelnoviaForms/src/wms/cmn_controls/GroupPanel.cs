using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace wms.cmn_controls
{
    /// <summary>
    /// 带标题栏的面板:标题(Caption)、可选的关闭(CloseBox)和最小化(MinimizeBox)按钮;
    /// IsMinimize 为 true 时双击标题栏可收起/展开。关闭只是隐藏面板。
    /// </summary>
    public class GroupPanel : Panel
    {
        private const int int_captionHeight = 20;
        private bool isMinimized = false;
        private int int_normalHeight = 0;

        public event EventMinimized Minimized;

        public GroupPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Padding = new Padding(1, int_captionHeight + 1, 1, 1);
        }

        [DefaultValue("")]
        public string Caption { get; set; } = "";

        public Color CaptionForeColor { get; set; } = SystemColors.ControlText;

        [DefaultValue(true)]
        public bool CloseBox { get; set; } = true;

        [DefaultValue(true)]
        public bool MinimizeBox { get; set; } = true;

        [DefaultValue(true)]
        public bool IsMinimize { get; set; } = true;

        private Rectangle CloseRect
        {
            get { return new Rectangle(Width - 18, 3, 14, 14); }
        }

        private Rectangle MinimizeRect
        {
            get { return new Rectangle(Width - (CloseBox ? 36 : 18), 3, 14, 14); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle rect_caption = new Rectangle(0, 0, Width - 1, int_captionHeight);
            using (Brush br = new SolidBrush(SystemColors.Control))
                g.FillRectangle(br, rect_caption);
            using (Brush br = new SolidBrush(CaptionForeColor))
                g.DrawString(Caption, Font, br, 4, 4);
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            g.DrawLine(SystemPens.ControlDark, 0, int_captionHeight, Width - 1, int_captionHeight);
            if (CloseBox)
            {
                Rectangle r = CloseRect;
                g.DrawLine(SystemPens.ControlText, r.Left + 3, r.Top + 3, r.Right - 3, r.Bottom - 3);
                g.DrawLine(SystemPens.ControlText, r.Right - 3, r.Top + 3, r.Left + 3, r.Bottom - 3);
            }
            if (MinimizeBox)
            {
                Rectangle r = MinimizeRect;
                g.DrawLine(SystemPens.ControlText, r.Left + 3, r.Bottom - 4, r.Right - 3, r.Bottom - 4);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (CloseBox && CloseRect.Contains(e.Location))
            {
                Visible = false;
            }
            else if (MinimizeBox && MinimizeRect.Contains(e.Location))
            {
                ToggleMinimize();
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (IsMinimize && e.Y <= int_captionHeight)
            {
                ToggleMinimize();
            }
        }

        private void ToggleMinimize()
        {
            isMinimized = !isMinimized;
            if (isMinimized)
            {
                int_normalHeight = Height;
                AutoSize = false;
                Height = int_captionHeight + 1;
            }
            else
            {
                Height = int_normalHeight;
            }
            Minimized?.Invoke(this, EventArgs.Empty);
        }
    }
}
