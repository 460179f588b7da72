using System;
using System.Drawing;

namespace ZalteRo
{
    /// <summary>
    /// Line chart of a dimming curve drawn into a bitmap the size of the picture box that shows
    /// it. Values and labels are 1-based: slot 0 of both arrays is unused, point n is drawn at
    /// label n. The Y axis runs from fltYMinValue to fltYMaxValue (Fit takes them from the values
    /// unless the caller set them). GetXValue and GetYValue turn a mouse position in the picture
    /// box back into a point number and a value, so a click can set a point of the curve.
    /// </summary>
    public class Curve2D
    {
        private const int LeftMargin = 40;
        private const int RightMargin = 10;
        private const int TopMargin = 10;
        private const int BottomMargin = 25;

        private int intWidth;
        private int intHeight;
        private float[] arrValues;
        private string[] arrLabels;

        public float fltYMinValue = float.NaN;
        public float fltYMaxValue = float.NaN;

        public Curve2D(int Width, int Height, float[] Values, string[] Labels)
        {
            intWidth = Math.Max(Width, LeftMargin + RightMargin + 10);
            intHeight = Math.Max(Height, TopMargin + BottomMargin + 10);
            arrValues = Values ?? new float[0];
            arrLabels = Labels ?? new string[0];
        }

        /// <summary>Number of the last point (points run 1..PointCount).</summary>
        private int PointCount
        {
            get { return Math.Max(arrValues.Length - 1, 1); }
        }

        private float PlotWidth { get { return intWidth - LeftMargin - RightMargin; } }
        private float PlotHeight { get { return intHeight - TopMargin - BottomMargin; } }

        /// <summary>
        /// Takes the Y range from the values where the caller did not set it, and keeps it from
        /// being empty.
        /// </summary>
        public void Fit()
        {
            float min = float.MaxValue, max = float.MinValue;
            for (int i = 1; i < arrValues.Length; i++)
            {
                min = Math.Min(min, arrValues[i]);
                max = Math.Max(max, arrValues[i]);
            }
            if (arrValues.Length <= 1) { min = 0; max = 1; }
            if (float.IsNaN(fltYMinValue)) fltYMinValue = min;
            if (float.IsNaN(fltYMaxValue)) fltYMaxValue = max;
            if (fltYMaxValue <= fltYMinValue) fltYMaxValue = fltYMinValue + 1;
        }

        private float XOf(int point)
        {
            if (PointCount <= 1) return LeftMargin;
            return LeftMargin + (point - 1) * PlotWidth / (PointCount - 1);
        }

        private float YOf(float value)
        {
            return TopMargin + PlotHeight - (value - fltYMinValue) * PlotHeight / (fltYMaxValue - fltYMinValue);
        }

        /// <summary>Point number (1..PointCount) nearest to the pixel column x.</summary>
        public int GetXValue(int x)
        {
            if (PointCount <= 1) return 1;
            return (int)Math.Round((x - LeftMargin) * (PointCount - 1) / PlotWidth) + 1;
        }

        /// <summary>Value at the pixel row y, on the Y range of the chart.</summary>
        public int GetYValue(int y)
        {
            if (float.IsNaN(fltYMinValue) || float.IsNaN(fltYMaxValue)) Fit();
            return (int)Math.Round(fltYMinValue + (TopMargin + PlotHeight - y) * (fltYMaxValue - fltYMinValue) / PlotHeight);
        }

        /// <summary>Draws the axes, a few grid lines with their values, and the curve.</summary>
        public Bitmap CreateImage()
        {
            if (float.IsNaN(fltYMinValue) || float.IsNaN(fltYMaxValue)) Fit();
            Bitmap bmp = new Bitmap(intWidth, intHeight);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 7f))
            using (Pen gridPen = new Pen(Color.Gainsboro))
            using (Pen curvePen = new Pen(Color.SteelBlue, 2f))
            {
                g.Clear(Color.White);
                for (int i = 0; i <= 5; i++)
                {
                    float v = fltYMinValue + (fltYMaxValue - fltYMinValue) * i / 5;
                    float y = YOf(v);
                    g.DrawLine(gridPen, LeftMargin, y, LeftMargin + PlotWidth, y);
                    g.DrawString(Math.Round(v).ToString(), font, Brushes.Black, 2, y - 6);
                }
                int step = Math.Max(1, PointCount / 10);
                for (int p = 1; p <= PointCount; p += step)
                {
                    string label = p < arrLabels.Length ? arrLabels[p] : p.ToString();
                    g.DrawString(label, font, Brushes.Black, XOf(p) - 6, TopMargin + PlotHeight + 4);
                }
                g.DrawLine(Pens.Black, LeftMargin, TopMargin, LeftMargin, TopMargin + PlotHeight);
                g.DrawLine(Pens.Black, LeftMargin, TopMargin + PlotHeight, LeftMargin + PlotWidth, TopMargin + PlotHeight);
                if (arrValues.Length > 2)
                {
                    PointF[] pts = new PointF[arrValues.Length - 1];
                    for (int p = 1; p < arrValues.Length; p++)
                        pts[p - 1] = new PointF(XOf(p), YOf(arrValues[p]));
                    g.DrawLines(curvePen, pts);
                }
            }
            return bmp;
        }
    }
}
