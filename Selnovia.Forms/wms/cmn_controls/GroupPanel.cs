/*
 * Panel that draws its own caption band and border and can collapse down to that band. The
 * constructor reserves room for the caption through Padding, and OnPaint draws into that reserved
 * strip. OnMouseDoubleClick toggles between the stored full height and a caption-only height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace wms.cmn_controls
{
    /// <summary>
    /// 带标题栏的面板:标题(Caption);IsMinimize 为 true 时双击标题栏可收起/展开。
    /// 关闭(CloseBox)和最小化(MinimizeBox)按钮不绘制。
    /// </summary>
    public class GroupPanel : Panel
    {
        private const int int_captionHeight = 20;
        private bool isMinimized = false;
        private int int_normalHeight = 0;

        public GroupPanel()
        {
            // UserPaint together with ResizeRedraw makes OnPaint redraw the caption and border
            // whenever the panel is resized.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            // A top padding of 21 keeps docked children below the caption divider drawn at y = 20.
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

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (Brush br = new SolidBrush(SystemColors.Control))
                g.FillRectangle(br, 0, 0, Width - 1, int_captionHeight);
            using (Brush br = new SolidBrush(CaptionForeColor))
                g.DrawString(Caption, Font, br, 4, 4);
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            g.DrawLine(SystemPens.ControlDark, 0, int_captionHeight, Width - 1, int_captionHeight);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // Only double clicks at or above y = 20 count. Collapsing saves the current height and
            // shrinks the panel to 21, so the divider stays visible; expanding restores the saved
            // height.
            if (IsMinimize && e.Y <= int_captionHeight)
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
            }
        }
    }
}
