/*
 * Makes a GroupBox collapsible: a filled circle at the top-right corner shows an arrow, and
 * clicking the circle or double-clicking the caption strip flips Colapsed. Collapsing hides every
 * child control, stores the current height and shrinks the box to 25 px; expanding shows the
 * children and restores that height. Mouse move, leave, down and up keep a hover flag and a
 * pressed flag in step with the pointer. They call Refresh only when a flag changes, and OnPaint
 * reads both flags to choose the circle's colour. OnSizeChanged keeps the circle's rectangle,
 * which is used for both hit tests and drawing, pinned to the right edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WiFiModuleProtocolTester
{
    /// <summary>
    /// 可折叠的组框
    /// </summary>
    class CollapsibleGroupBox : GroupBox
    {
        /// <summary>
        /// 上次控件没有折叠的高度
        /// </summary>
        private int lastHeight = 0;

        /// <summary>
        /// 是否折叠
        /// </summary>
        private bool colapsed = false;
        /// <summary>
        /// 圆形的直径
        /// </summary>
        private const int CircleWidth = 20;
        /// <summary>
        /// 圆形的位置
        /// </summary>
        private Point circlePoint;
        /// <summary>
        /// 圆形的外包其及其大小
        /// </summary>
        private Rectangle circleRect;

        /// <summary>
        /// 鼠标是否停留在圆形上
        /// </summary>
        private bool enterCircle = false;
        /// <summary>
        /// 是否单击了圆形
        /// </summary>
        private bool clickCircle = false;

        /// <summary>
        /// 表示当前组是否已经折叠。
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool Colapsed
        {
            get { return colapsed; }
            set
            {
                // Setting the current state again changes nothing, so the saved height is kept.
                if (colapsed == value) return;
                colapsed = value;

                if (value)//如果要折叠则隐藏控件，将高度改为25，即圆形大小+5
                {
                    foreach (Control c in Controls) c.Visible = false;
                    // The height is saved before it is shrunk. Because the equality guard blocks a
                    // second collapse, expanding always restores the height from just before the
                    // current collapse.
                    this.lastHeight = Height;
                    Height = 25;
                }
                else//否则将控件显示，并将大小恢复
                {
                    // Every child becomes visible here, whatever its Visible value was before
                    // collapsing.
                    foreach (Control c in Controls) c.Visible = true;
                    Height = lastHeight;
                }
            }
        }

        /// <summary>
        /// 初始化CollapsibleGroupBox实例。
        /// </summary>
        public CollapsibleGroupBox()
            : base()
        {
            // The circle sits 5 px from the right edge at the top. For example, Width 300 gives
            // circlePoint (275,0) and a circleRect covering x 275–295 and y 0–20.
            this.circlePoint = new Point(Width - CircleWidth - 5, 0);
            this.circleRect = new Rectangle(circlePoint, new Size(CircleWidth, CircleWidth));
        }

        /// <summary>
        /// 当大小改变的时候，将圆形改到最右侧
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // This is recomputed on each resize so that hit testing and painting follow the new
            // right edge.
            this.circlePoint = new Point(Width - CircleWidth - 5, 0);
            this.circleRect = new Rectangle(circlePoint, new Size(CircleWidth, CircleWidth));
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// 当鼠标离开的时候更新是否在圆形上标志
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Mouse-move only reports positions inside the control, so the hover flag must be
            // cleared here for the circle to return to its default fill.
            enterCircle = false;
            Refresh();
        }

        /// <summary>
        /// 当鼠标单击的时候更新是否单击了圆形标志
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The pressed flag is true only for presses that land on the circle, and the control
            // repaints only when the flag actually changes.
            bool tmp = circleRect.Contains(e.Location);
            if (tmp != clickCircle)
            {
                clickCircle = tmp;
                Refresh();
            }
        }

        /// <summary>
        /// 当鼠标双击的时候切换折叠状态
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            //如果双击了组名区域则切换折叠状态
            if (new Rectangle(0, 0, Width - CircleWidth, 15).Contains(e.Location)) Colapsed = !Colapsed;
        }

        /// <summary>
        /// 当鼠标单击的时候切换折叠状态
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Toggling happens on click, while the pressed look is driven separately by the down
            // and up handlers.
            if (circleRect.Contains(e.Location)) Colapsed = !Colapsed;
        }

        /// <summary>
        /// 当鼠标抬起的时候更新是否单击了圆形标志
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The flag is cleared on any button release, even one outside the circle, so the
            // pressed colour never persists after release.
            if (clickCircle)
            {
                clickCircle = false;
                Refresh();
            }
        }

        /// <summary>
        /// 当鼠标移动的时候更新是否在圆形上标志
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // A repaint happens only when the pointer crosses the circle's boundary, not on every
            // move.
            bool tmp = circleRect.Contains(e.Location);
            if (tmp != enterCircle)
            {
                enterCircle = tmp;
                Refresh();
            }
        }

        /// <summary>
        /// 绘制控件具体大小内容
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            //设置平滑效果
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Brush brush;
            //如果停留在圆形上
            if (enterCircle)
            {
                //如果没有单击则为高亮颜色
                if (!clickCircle) brush = SystemBrushes.Highlight;
                //如果单击怎位游览颜色
                else brush = SystemBrushes.HotTrack;
            }
            //没有停留在圆形上为默认颜色
            else
            {
                brush = SystemBrushes.ControlDark;
            }
            //绘制圆形
            g.FillEllipse(brush, circleRect);

            // Both arrows are 12 px wide and 8 px tall, spanning x 4–16 inside the 20 px circle so
            // they are centred horizontally on x 10.
            Point tmp = new Point(circlePoint.X + 4, circlePoint.Y + 7);//折叠状态的向下箭头左上角位置
            Point tmp1 = new Point(circlePoint.X + 4, circlePoint.Y + 5);//展开状态的向上箭头左上角位置

            if (Colapsed)//如果被折叠则绘制向下箭头
            {
                // This is a downward chevron: it runs across the top from 0 to 4, dips to a notch
                // at (6,4), returns to the top at 8 and 12, then falls to the tip at (6,8).
                g.FillPolygon(SystemBrushes.ButtonFace, new Point[]{
                    tmp,
                    new Point(tmp.X+4,tmp.Y),
                    new Point(tmp.X+6,tmp.Y+4),
                    new Point(tmp.X+8,tmp.Y),
                    new Point(tmp.X+12,tmp.Y),
                    new Point(tmp.X+6,tmp.Y+8),
                    tmp
                });
            }
            else//没有折叠则绘制向上箭头
            {
                // This is the mirror image of the collapsed arrow, an upward chevron with its
                // notch at (6,4) and its tip at (6,0).
                g.FillPolygon(SystemBrushes.ButtonFace, new Point[]{
                    new Point(tmp1.X,tmp1.Y+8),
                    new Point(tmp1.X+4,tmp1.Y+8),
                    new Point(tmp1.X+6,tmp1.Y+4),
                    new Point(tmp1.X+8,tmp1.Y+8),
                    new Point(tmp1.X+12,tmp1.Y+8),
                    new Point(tmp1.X+6,tmp1.Y),
                    new Point(tmp1.X,tmp1.Y+8)
                });
            }
        }
    }
}
