/*
 * Static helpers that move a target control relative to a base control, using the current
 * Location, Width and Height of each. Some change only one axis and keep the target's other
 * coordinate. Middle shifts a group as a block so it is centered between two x values. Sizes are
 * read at call time, so set sizes before aligning.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace UserInfoView.Library
{
    /// <summary>
    /// 布局类
    /// </summary>
    public class UILayout
    {

        /// <summary>
        /// 水平居中对齐
        /// </summary>
        /// <param name="baseCtr">基本控件</param>
        /// <param name="desCtr">目标控件</param>
        public static void CenterAlign(Control baseCtr, Control desCtr)
        {
            int desA;
            int desB;
            Point p = desCtr.Location;
            desA = p.X;
            // Vertically centers the target on the base while keeping the target's X. The two
            // halves are truncated separately. For example, base Y 10, base height 41 and target
            // height 20 give 10 + (20 − 10) = 20.
            desB = baseCtr.Location.Y + (baseCtr.Height / 2 - desCtr.Height / 2);
            desCtr.Location = new Point(desA, desB);
        }
        /// <summary>
        /// 水平居中对齐,右边距
        /// </summary>
        /// <param name="baseCtr">基本控件</param>
        /// <param name="desCtr">目标控件</param>
        /// <param name="distance">与基本控件的间距</param>
        public static void CenterAlign(Control baseCtr, Control desCtr, int distance)
        {
            int desA;
            int desB;
            Point p = baseCtr.Location;
            // Puts the target to the right of the base with a gap of distance, vertically
            // centered. For example, a base at X 10 and width 50 with distance 5 puts the target
            // at X 65.
            desA = p.X + baseCtr.Width + distance;
            desB = baseCtr.Location.Y + (baseCtr.Height / 2 - desCtr.Height / 2);
            desCtr.Location = new Point(desA, desB);
        }
        /// <summary>
        /// 垂直居中对齐
        /// </summary>
        /// <param name="baseCtr">基本控件</param>
        /// <param name="desCtr">目标控件</param>
        public static void VCenterAlign(Control baseCtr, Control desCtr)
        {
            int desA;
            int desB;
            Point p = baseCtr.Location;
            // Horizontally centers the target on the base and keeps the target's Y.
            desA = p.X + (baseCtr.Width / 2 - desCtr.Width / 2);
            desB = desCtr.Location.Y;
            desCtr.Location = new Point(desA, desB);
        }
        /// <summary>
        /// 垂直居中对齐,底边距
        /// </summary>
        /// <param name="baseCtr">基本控件</param>
        /// <param name="desCtr">目标控件</param>
        /// <param name="distance">与基本控件的间距</param>
        public static void VCenterAlign(Control baseCtr, Control desCtr, int distance)
        {
            int desA;
            int desB;
            Point p = baseCtr.Location;
            desA = p.X + (baseCtr.Width / 2 - desCtr.Width / 2);
            // Horizontally centers the target under the base, distance pixels below the base's
            // bottom edge.
            desB = baseCtr.Location.Y + baseCtr.Height + distance;
            desCtr.Location = new Point(desA, desB);
        }
        /// <summary>
        /// 左右对齐
        /// </summary>
        /// <param name="baseCtr">基本控件</param>
        /// <param name="desCtr">目标控件</param>
        public static void RightAlign(Control baseCtr, Control desCtr)
        {
            int desA;
            int desB;
            Point p = baseCtr.Location;
            // Lines up the right edges and keeps the target's Y. For example, a base at X 10 with
            // width 100 and a target width of 40 put the target at X 70.
            desA = p.X + baseCtr.Width - desCtr.Width;
            desB = desCtr.Location.Y;
            desCtr.Location = new Point(desA, desB);
        }
        /// <summary>
        /// 左右对齐
        /// </summary>
        /// <param name="baseCtr">基本控件</param>
        /// <param name="desCtr">目标控件</param>
        /// <param name="distance">与基本控件的间距</param>
        public static void RightAlign(Control baseCtr, Control desCtr, int distance)
        {
            int desA;
            int desB;
            Point p = baseCtr.Location;
            // Lines up the right edges and places the target distance pixels below the base.
            desA = p.X + baseCtr.Width - desCtr.Width;
            desB = baseCtr.Location.Y + baseCtr.Height + distance;
            desCtr.Location = new Point(desA, desB);
        }
        /// <summary>
        /// 左边对齐
        /// </summary>
        /// <param name="baseCtr">基本控件</param>
        /// <param name="desCtr">目标控件</param>
        public static void LeftAlign(Control baseCtr, Control desCtr)
        {
            int desA;
            int desB;
            Point p = baseCtr.Location;
            desA = p.X;
            // Lines up the left edges and keeps the target's own Y.
            desB = desCtr.Location.Y;
            desCtr.Location = new Point(desA, desB);
        }
        /// <summary>
        /// 左右对齐,右边距
        /// </summary>
        /// <param name="baseCtr">基本控件</param>
        /// <param name="desCtr">目标控件</param>
        /// <param name="distance">与基本控件的间距</param>
        public static void LeftAlign(Control baseCtr, Control desCtr, int distance)
        {
            int desA;
            int desB;
            Point p = baseCtr.Location;
            desA = p.X;
            // Lines up the left edges and places the target distance pixels below the base's
            // bottom edge.
            desB = baseCtr.Location.Y + baseCtr.Height + distance;
            desCtr.Location = new Point(desA, desB);
        }
        /// <summary>
        /// 水平距离
        /// </summary>
        /// <param name="baseCtr">基本控件</param>
        /// <param name="desCtr">目标控件</param>
        /// <param name="distance">水平距离</param>
        public static void HerizonDistance(Control baseCtr, Control desCtr, int distance)
        {
            int desA;
            int desB;
            Point p = baseCtr.Location;
            // Places the target distance pixels to the right of the base's right edge and keeps
            // the target's Y.
            desA = p.X + baseCtr.Width + distance;
            desB = desCtr.Location.Y;
            desCtr.Location = new Point(desA, desB);
        }
        /// <summary>
        /// 垂直距离
        /// </summary>
        /// <param name="baseCtr">基本控件</param>
        /// <param name="desCtr">目标控件</param>
        /// <param name="distance">垂直距离</param>
        public static void VerticalDistance(Control baseCtr, Control desCtr, int distance)
        {
            int desA;
            int desB;
            Point p = desCtr.Location;
            desA = p.X;
            // Places the target distance pixels below the base and keeps the target's X.
            desB = baseCtr.Location.Y + baseCtr.Height + distance;
            desCtr.Location = new Point(desA, desB);
        }
        /// <summary>
        /// 水平中间位置对齐
        /// </summary>
        /// <param name="start">起始水平坐标</param>
        /// <param name="end">结束水平坐标</param>
        /// <param name="controls">选中的控件</param>
        public static void Middle(int start,
            int end, List<Control> controls)
        {
            //获取最大和最小值
            int min = int.MaxValue;
            int max = int.MinValue;
            // Finds the group's horizontal extent: min is the leftmost X and max is the rightmost
            // X + Width. With an empty list nothing is moved.
            foreach (Control c in controls)
            {
                if (c.Location.X < min)
                    min = c.Location.X;
                if (c.Location.X + c.Width > max)
                    max = c.Location.X + c.Width;
            }
            //把所有控件集体移动
            int move = 0;
            int width = max - min;
            int length = end - start;
            // For example, start 0 and end 200 with controls spanning 10..70 (width 60) give
            // middleStart 100 − 30 = 70, so move = 60 and the group spans 70..130.
            int middleStart = length / 2 - width / 2 + start;
            move = middleStart - min;
            foreach (Control c in controls)
            {
                // Every control moves by the same offset, so the spacing inside the group and all
                // Y positions stay the same.
                c.Location = new Point(c.Location.X + move, c.Location.Y);
            }

        }

    }
}
