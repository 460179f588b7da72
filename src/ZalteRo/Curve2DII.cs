using System;
using System.Drawing;

namespace ZalteRo
{
    /// <summary>
    /// Line chart of an analog input curve (FrmCurve): the X axis runs from the input's minimum to
    /// its maximum (temperature, lux, humidity or pressure), the Y axis from 0 to the span of the
    /// signal (mV or uA, already shifted by the signal minimum). Point i is drawn at the X value of
    /// its label (XValues[i], evenly spread). GetXValue gives the X value at a pixel column,
    /// rounded to one decimal as the labels are; GetYValue the signal value (with its minimum
    /// added back) at a pixel row.
    /// </summary>
    public class Curve2DII
    {
        private const int LeftMargin = 50;
        private const int RightMargin = 30;
        private const int TopMargin = 20;
        private const int BottomMargin = 30;

        private int intWidth;
        private int intHeight;
        private float[] arrValues;
        private string[] arrLabels;
        private int intMaxX, intMinX, intMaxY, intMinY;

        public string XAxisText = "";
        public string YAxisText = "";

        public Curve2DII(int Width, int Height, float[] Values, string[] XValues, int MaxX, int MaxY, int MinX, int MinY)
        {
            intWidth = Math.Max(Width, LeftMargin + RightMargin + 10);
            intHeight = Math.Max(Height, TopMargin + BottomMargin + 10);
            arrValues = Values ?? new float[0];
            arrLabels = XValues ?? new string[0];
            intMaxX = MaxX; intMinX = MinX; intMaxY = MaxY; intMinY = MinY;
        }

        private float PlotWidth { get { return intWidth - LeftMargin - RightMargin; } }
        private float PlotHeight { get { return intHeight - TopMargin - BottomMargin; } }
        private float YSpan { get { return Math.Max(intMaxY - intMinY, 1); } }
        private float XSpan { get { return Math.Max(intMaxX - intMinX, 1); } }

        /// <summary>Keeps the ranges from being empty or reversed.</summary>
        public void Fit()
        {
            if (intMaxX < intMinX) { int t = intMaxX; intMaxX = intMinX; intMinX = t; }
            if (intMaxY < intMinY) { int t = intMaxY; intMaxY = intMinY; intMinY = t; }
        }

        private float XOfPoint(int i)
        {
            decimal d;
            if (i < arrLabels.Length && decimal.TryParse(arrLabels[i], out d))
                return LeftMargin + (float)(d - intMinX) * PlotWidth / XSpan;
            if (arrValues.Length <= 1) return LeftMargin;
            return LeftMargin + i * PlotWidth / (arrValues.Length - 1);
        }

        private float YOf(float shiftedValue)
        {
            return TopMargin + PlotHeight - shiftedValue * PlotHeight / YSpan;
        }

        public decimal GetXValue(int x)
        {
            decimal d = intMinX + (decimal)((x - LeftMargin) * XSpan / PlotWidth);
            return Math.Round(d, 1);
        }

        public int GetYValue(int y)
        {
            return (int)Math.Round(intMinY + (TopMargin + PlotHeight - y) * YSpan / PlotHeight);
        }

        public Bitmap CreateImage()
        {
            Bitmap bmp = new Bitmap(intWidth, intHeight);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 7f))
            using (Pen gridPen = new Pen(Color.Gainsboro))
            using (Pen curvePen = new Pen(Color.SteelBlue, 2f))
            {
                g.Clear(Color.White);
                for (int i = 0; i <= 5; i++)
                {
                    float v = YSpan * i / 5;
                    float y = YOf(v);
                    g.DrawLine(gridPen, LeftMargin, y, LeftMargin + PlotWidth, y);
                    g.DrawString(Math.Round(v + intMinY).ToString(), font, Brushes.Black, 2, y - 6);
                }
                for (int i = 0; i < arrLabels.Length; i++)
                    g.DrawString(arrLabels[i], font, Brushes.Black, XOfPoint(i) - 8, TopMargin + PlotHeight + 4);
                g.DrawLine(Pens.Black, LeftMargin, TopMargin, LeftMargin, TopMargin + PlotHeight);
                g.DrawLine(Pens.Black, LeftMargin, TopMargin + PlotHeight, LeftMargin + PlotWidth, TopMargin + PlotHeight);
                g.DrawString(YAxisText, font, Brushes.Black, 2, 2);
                g.DrawString(XAxisText, font, Brushes.Black, LeftMargin + PlotWidth + 4, TopMargin + PlotHeight - 6);
                if (arrValues.Length > 1)
                {
                    PointF[] pts = new PointF[arrValues.Length];
                    for (int i = 0; i < arrValues.Length; i++)
                        pts[i] = new PointF(XOfPoint(i), YOf(arrValues[i]));
                    g.DrawLines(curvePen, pts);
                }
            }
            return bmp;
        }
    }
}
