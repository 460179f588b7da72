/*
 * Holds the resize and move strategies that FrmBorder drives. Each subclass stores the screen
 * coordinate it measures from, and Action receives the pointer's screen position on every mouse
 * move and sets the form's bounds from it. Right and bottom resizers keep a fixed origin, the
 * form's left or top, so the new size is the pointer position minus that origin. Left and top
 * resizers move their edge to the pointer, change the size by how far it moved since the last
 * call, and store the new position for the next call.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    #region 父类MouseAction子类,相应鼠标事件的类
    public abstract class MouseAction
    {
        /// <summary>
        /// ScreenX and ScreenY are screen coordinates, such as those from Control.MousePosition.
        /// </summary>
        public abstract void Action(int ScreenX, int ScreenY, Form form);
    }

    /// <summary>
    /// 鼠标右点的类
    /// </summary>
    public class MouseSizeRight : MouseAction
    {
        private int lx;

        public MouseSizeRight(int LocationX)
        {
            lx = LocationX;
        }

        public override void Action(int ScreenX, int ScreenY, Form form)
        {
            try
            {
                // A form left at 100 with the pointer at 700 gives a width of 600.
                form.Width = ScreenX - lx;
                form.Invalidate();
            }
            catch
            {
            }
        }

    }

    /// <summary>
    /// 鼠标左点的类
    /// </summary>
    public class MouseSizeLeft : MouseAction
    {
        private int lx;

        public MouseSizeLeft(int LocationX)
        {
            lx = LocationX;
        }

        public override void Action(int ScreenX, int ScreenY, Form form)
        {
            try
            {
                // For a form at 100 that is 600 wide, with the pointer at 80: Left becomes 80,
                // width 620 and lx 80, so the right edge stays at 700.
                form.Left = ScreenX;
                form.Width = form.Width - (ScreenX - lx);
                lx = ScreenX;
                form.Invalidate();
            }
            catch
            {
            }
        }
    }

    public class MouseSizeBottom : MouseAction
    {
        private int ly;

        public MouseSizeBottom(int LocationY)
        {
            ly = LocationY;
        }

        public override void Action(int ScreenX, int ScreenY, Form form)
        {
            try
            {
                // Height is the pointer's Y minus the form's top as captured at the press.
                form.Height = ScreenY - ly;
                form.Invalidate();
            }
            catch
            {
            }
        }
    }

    public class MouseSizeBottomLeft : MouseAction
    {
        private int lx;
        private int ly;

        public MouseSizeBottomLeft(int LocationX, int LocationY)
        {
            lx = LocationX;
            ly = LocationY;
        }

        public override void Action(int ScreenX, int ScreenY, Form form)
        {
            try
            {
                // The left edge moves as in MouseSizeLeft and the bottom as in MouseSizeBottom; ly
                // stays fixed because the top does not move.
                form.Left = ScreenX;
                form.Width = form.Width - (ScreenX - lx);
                lx = ScreenX;
                form.Height = ScreenY - ly;
                form.Invalidate();
            }
            catch
            {
            }
        }
    }

    public class MouseSizeBottomRight : MouseAction
    {
        private int lx;
        private int ly;

        public MouseSizeBottomRight(int LocationX, int LocationY)
        {
            lx = LocationX;
            ly = LocationY;
        }

        public override void Action(int ScreenX, int ScreenY, Form form)
        {
            try
            {
                // Both sizes are measured from the top-left corner captured at the press.
                form.Width = ScreenX - lx;
                form.Height = ScreenY - ly;
                form.Invalidate();
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// 窗口上方
    /// </summary>
    public class MouseSizeTop : MouseAction
    {
        private int ly;

        public MouseSizeTop(int LocationY)
        {
            ly = LocationY;
        }

        public override void Action(int ScreenX, int ScreenY, Form form)
        {
            try
            {
                // For a form with Top 50 that is 400 high, with the pointer at 40: Top becomes 40,
                // height 410 and ly 40, so the bottom stays at 450.
                form.Top = ScreenY;
                form.Height = form.Height - (ScreenY - ly);
                ly = ScreenY;
                form.Invalidate();
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// 移动
    /// </summary>
    public class MouseDrag : MouseAction
    {
        /// <summary>
        /// Offset of the press point inside the form.
        /// </summary>
        private int x, y;

        public MouseDrag(int hitX, int hitY)
        {
            x = hitX;
            y = hitY;
        }

        public override void Action(int ScreenX, int ScreenY, Form form)
        {
            // Keeps the press point under the pointer: a hit at (20,10) with the pointer at
            // (500,300) puts the form at (480,290).
            form.Location = new System.Drawing.Point(ScreenX - x, ScreenY - y);
        }
    }

    #endregion
}
