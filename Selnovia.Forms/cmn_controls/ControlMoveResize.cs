/*
 * Lets the user move a control by dragging it with the left mouse button, or resize it by dragging
 * its bottom-right corner. The constructor hooks three mouse handlers on the target. MouseDown
 * records the screen position and size and picks either move or resize. MouseMove applies the
 * change. MouseUp clears both modes and repaints the container form and its children. When neither
 * mode is active, MouseMove only switches the cursor while the pointer is over the corner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selnovia.Forms.cmn_controls
{
    /// <summary>
    /// 使控件可用鼠标拖动和调整大小:拖动控件移动,拖动右下角(8像素内)改变大小。
    /// 事件在构造时挂到控件上,之后不需要保留本对象。
    /// </summary>
    public class ControlMoveResize
    {
        private const int int_grip = 8;
        private readonly Control ctl_target;
        private readonly Form frm_container;
        private Point point_down;
        private Size size_down;
        private bool isMoving = false;
        private bool isResizing = false;

        public ControlMoveResize(Control ctl_target, Form frm_container)
        {
            this.ctl_target = ctl_target;
            this.frm_container = frm_container;
            ctl_target.MouseDown += Target_MouseDown;
            ctl_target.MouseMove += Target_MouseMove;
            ctl_target.MouseUp += Target_MouseUp;
        }

        private bool InGrip(Point p)
        {
            // The corner is tested in client coordinates: for a 100x50 control, a point counts
            // when X >= 92 and Y >= 42.
            return p.X >= ctl_target.Width - int_grip && p.Y >= ctl_target.Height - int_grip;
        }

        private void Target_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // Screen coordinates are used because moving the control shifts its client origin, so
            // e.Location would drift while dragging.
            point_down = Control.MousePosition;
            size_down = ctl_target.Size;
            isResizing = InGrip(e.Location);
            isMoving = !isResizing;
        }

        private void Target_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = Control.MousePosition;
            if (isMoving)
            {
                ctl_target.Left += p.X - point_down.X;
                ctl_target.Top += p.Y - point_down.Y;
                // When moving, the anchor is reset on every event, so each delta is incremental;
                // resizing keeps point_down fixed and measures the total offset from size_down.
                point_down = p;
            }
            else if (isResizing)
            {
                // Example: start at 100x50 and move the mouse by -80,+10; the width becomes
                // max(40,20)=40 and the height 60.
                ctl_target.Size = new Size(Math.Max(40, size_down.Width + p.X - point_down.X), Math.Max(20, size_down.Height + p.Y - point_down.Y));
            }
            else
            {
                ctl_target.Cursor = InGrip(e.Location) ? Cursors.SizeNWSE : Cursors.Default;
            }
        }

        private void Target_MouseUp(object sender, MouseEventArgs e)
        {
            isMoving = false;
            isResizing = false;
            frm_container.Invalidate(true);
        }
    }
}
