// Stand-in for the WinForms chart control (System.Windows.Forms.DataVisualization) under Mono,
// whose own Chart throws NotImplementedException. Only the types and members that the program's
// chart forms (FrmSetOFFLineDeviceByControlType, FrmDigitalElectricMeter) use.
// This file: the Chart control, which draws its series as columns over their X values, with the
// axis lines, the value scale, the labels of the points and the legends' series names.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] berry =
        {
            Color.BlueViolet, Color.MediumOrchid, Color.RoyalBlue, Color.MediumVioletRed, Color.Blue,
            Color.BlueViolet, Color.Orchid, Color.MediumSlateBlue, Color.FromArgb(192, 0, 192),
            Color.MediumBlue, Color.Purple,
        };

        private static readonly Color[] brightPastel =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105),
            Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221), Color.FromArgb(202, 107, 75),
            Color.FromArgb(0, 92, 219), Color.FromArgb(243, 210, 136), Color.FromArgb(80, 99, 129),
            Color.FromArgb(241, 185, 168), Color.FromArgb(224, 131, 10), Color.FromArgb(120, 147, 190),
        };

        private ChartColorPalette palette = ChartColorPalette.BrightPastel;
        private int initializing;

        // Where the last painting put each point, for the tips.
        private readonly List<KeyValuePair<RectangleF, DataPoint>> pointRects = new List<KeyValuePair<RectangleF, DataPoint>>();
        private ToolTip toolTip;
        private DataPoint tipPoint;

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Legends = new LegendCollection(this);
            Series = new SeriesCollection(this);
            BackColor = Color.White;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public ChartAreaCollection ChartAreas { get; private set; }

        public LegendCollection Legends { get; private set; }

        public SeriesCollection Series { get; private set; }

        public ChartColorPalette Palette
        {
            get { return palette; }
            set { palette = value; ElementChanged(); }
        }

        public void BeginInit()
        {
            initializing++;
        }

        public void EndInit()
        {
            if (initializing > 0) initializing--;
            ElementChanged();
        }

        internal void ElementChanged()
        {
            if (initializing == 0) Invalidate();
        }

        private Color SeriesColor(int index)
        {
            // Every palette other than Berry gets the BrightPastel colours in this stub, while the
            // library has a distinct colour set for each ChartColorPalette value. A series here
            // always takes the palette colour of its index in Series, whereas the library uses a
            // series' own Color when one is set.
            Color[] colors = palette == ChartColorPalette.Berry ? berry : brightPastel;
            return colors[index % colors.Length];
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            pointRects.Clear();
            Graphics g = e.Graphics;
            Rectangle bounds = ClientRectangle;
            if (bounds.Width < 10 || bounds.Height < 10) return;

            // Legends stand at the right, one above the other.
            List<KeyValuePair<Legend, List<Series>>> legends = new List<KeyValuePair<Legend, List<Series>>>();
            float legendWidth = 0;
            for (int l = 0; l < Legends.Count; l++)
            {
                Legend legend = Legends[l];
                if (!legend.Enabled) continue;
                List<Series> items = new List<Series>();
                foreach (Series s in Series)
                    if (s.Legend == legend.Name || (l == 0 && Legends.IndexOf(s.Legend) < 0))
                        items.Add(s);
                if (items.Count == 0) continue;
                legends.Add(new KeyValuePair<Legend, List<Series>>(legend, items));
                foreach (Series s in items)
                    legendWidth = Math.Max(legendWidth, g.MeasureString(LegendName(s), legend.Font).Width + 30);
            }
            legendWidth = Math.Min(legendWidth, bounds.Width / 3f);

            float top = bounds.Top + 5;
            foreach (KeyValuePair<Legend, List<Series>> legend in legends)
            {
                float lineHeight = legend.Key.Font.GetHeight(g) + 4;
                foreach (Series s in legend.Value)
                {
                    float x = bounds.Right - legendWidth;
                    using (Brush b = new SolidBrush(SeriesColor(Series.IndexOf(s))))
                        g.FillRectangle(b, x + 4, top + (lineHeight - 10) / 2, 16, 10);
                    g.DrawString(LegendName(s), legend.Key.Font, Brushes.Black, new RectangleF(x + 24, top, legendWidth - 26, lineHeight));
                    top += lineHeight;
                }
                top += 6;
            }

            // The areas share the rest, one above the other.
            if (ChartAreas.Count == 0) return;
            float areaHeight = (bounds.Height - 10f) / ChartAreas.Count;
            for (int a = 0; a < ChartAreas.Count; a++)
            {
                RectangleF rect = new RectangleF(bounds.Left + 5, bounds.Top + 5 + a * areaHeight, bounds.Width - 10 - legendWidth, areaHeight);
                List<Series> series = new List<Series>();
                foreach (Series s in Series)
                    if (s.ChartArea == ChartAreas[a].Name || (a == 0 && ChartAreas.IndexOf(s.ChartArea) < 0))
                        series.Add(s);
                PaintArea(g, ChartAreas[a], rect, series);
            }
        }

        private static string LegendName(Series s)
        {
            return s.LegendText.Length > 0 ? s.LegendText : s.Name;
        }

        private void PaintArea(Graphics g, ChartArea area, RectangleF rect, List<Series> series)
        {
            if (rect.Width < 40 || rect.Height < 40) return;
            if (!area.BackColor.IsEmpty && area.BackColor != Color.Transparent)
                using (Brush b = new SolidBrush(area.BackColor))
                    g.FillRectangle(b, rect);

            // Categories: the points' places on the X axis; their labels come from the first
            // series that has a point there.
            int categories = 0;
            double min = 0, max = 0;
            foreach (Series s in series)
            {
                categories = Math.Max(categories, s.Points.Count);
                foreach (DataPoint p in s.Points)
                {
                    if (p.IsEmpty || p.YValues.Length == 0) continue;
                    min = Math.Min(min, p.YValues[0]);
                    max = Math.Max(max, p.YValues[0]);
                }
            }
            string[] xLabels = new string[categories];
            for (int i = 0; i < categories; i++)
            {
                foreach (Series s in series)
                    if (i < s.Points.Count)
                    {
                        xLabels[i] = s.Points[i].XText(s.XValueType);
                        break;
                    }
            }

            // Value scale: a round step giving about five lines.
            if (max - min <= 0) max = min + 1;
            double step = NiceStep((max - min) / 5);
            min = Math.Floor(min / step) * step;
            max = Math.Ceiling(max / step) * step;

            Font yFont = area.AxisY.LabelStyle.Font ?? Font;
            Font xFont = area.AxisX.LabelStyle.Font ?? Font;
            float yLabelWidth = 0;
            for (double v = min; v <= max + step / 2; v += step)
                yLabelWidth = Math.Max(yLabelWidth, g.MeasureString(ScaleText(v), yFont).Width);
            float xLabelHeight = xFont.GetHeight(g) * 2 + 6;
            float valueLabelHeight = 0;
            foreach (Series s in series)
                valueLabelHeight = Math.Max(valueLabelHeight, s.Font.GetHeight(g) + 2);

            RectangleF plot = RectangleF.FromLTRB(rect.Left + yLabelWidth + 6, rect.Top + valueLabelHeight + 4, rect.Right - 8, rect.Bottom - xLabelHeight);
            if (plot.Width < 10 || plot.Height < 10) return;
            Func<double, float> yPos = v => (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);

            // Value lines and scale.
            for (double v = min; v <= max + step / 2; v += step)
            {
                float y = yPos(v);
                if (area.AxisY.MajorGrid.Enabled)
                    g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
                g.DrawLine(Pens.Black, plot.Left - 4, y, plot.Left, y);
                string text = ScaleText(v);
                SizeF size = g.MeasureString(text, yFont);
                g.DrawString(text, yFont, Brushes.Black, plot.Left - 6 - size.Width, y - size.Height / 2);
            }

            if (categories > 0)
            {
                float slot = plot.Width / categories;

                // X labels: every Interval-th one, or as many as stand apart.
                int labelStep = (int)area.AxisX.Interval;
                if (labelStep < 1)
                {
                    float widest = 1;
                    foreach (string t in xLabels)
                        if (t != null) widest = Math.Max(widest, g.MeasureString(t, xFont).Width + 4);
                    labelStep = Math.Max(1, (int)Math.Ceiling(widest / slot));
                }
                using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                {
                    for (int i = 0; i < categories; i += labelStep)
                    {
                        float x = plot.Left + (i + 0.5f) * slot;
                        if (area.AxisX.MajorGrid.Enabled)
                            g.DrawLine(Pens.LightGray, x, plot.Top, x, plot.Bottom);
                        g.DrawLine(Pens.Black, x, plot.Bottom, x, plot.Bottom + 4);
                        float w = slot * labelStep;
                        if (xLabels[i] != null)
                            g.DrawString(xLabels[i], xFont, Brushes.Black, new RectangleF(x - w / 2, plot.Bottom + 5, w, xLabelHeight - 5), centre);
                    }
                }

                // Columns: the column series of the area side by side in each slot.
                List<Series> columns = series.FindAll(s => s.ChartType == SeriesChartType.Column);
                for (int c = 0; c < columns.Count; c++)
                {
                    Series s = columns[c];
                    float group = (float)(slot * s.PointWidth);
                    float width = group / columns.Count;
                    using (Brush b = new SolidBrush(SeriesColor(Series.IndexOf(s))))
                    using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far })
                    {
                        for (int i = 0; i < s.Points.Count; i++)
                        {
                            DataPoint p = s.Points[i];
                            if (p.IsEmpty || p.YValues.Length == 0) continue;
                            // Each point goes into the slot of its index within the series,
                            // whatever its X value. The library places points by their X values
                            // unless the series is X-indexed or all of its X values are zero.
                            float x = plot.Left + i * slot + (slot - group) / 2 + c * width;
                            float y0 = yPos(0), y1 = yPos(p.YValues[0]);
                            RectangleF column = RectangleF.FromLTRB(x, Math.Min(y0, y1), x + width, Math.Max(y0, y1));
                            g.FillRectangle(b, column);
                            pointRects.Add(new KeyValuePair<RectangleF, DataPoint>(column, p));

                            string label = s.Label.Length > 0 ? s.Format(s.Label, p) : s.IsValueShownAsLabel ? s.Format("#VALY", p) : "";
                            if (label.Length > 0)
                            {
                                float h = s.Font.GetHeight(g) + 2;
                                g.DrawString(label, s.Font, Brushes.Black, new RectangleF(x - slot / 2, column.Top - h, width + slot, h), centre);
                            }
                        }
                    }
                }
            }

            // Axis lines.
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, yPos(Math.Max(min, 0)), plot.Right, yPos(Math.Max(min, 0)));
        }

        private static double NiceStep(double rough)
        {
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            double f = rough / magnitude;
            double nice = f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10;
            return nice * magnitude;
        }

        private static string ScaleText(double v)
        {
            return Math.Round(v, 6).ToString(CultureInfo.CurrentCulture);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            DataPoint hit = null;
            foreach (KeyValuePair<RectangleF, DataPoint> r in pointRects)
                if (r.Key.Contains(e.Location)) hit = r.Value;
            if (hit == tipPoint) return;
            tipPoint = hit;
            // Only the series' ToolTip is shown here. The library also lets a point's own ToolTip
            // take precedence over its series' ToolTip.
            string tip = hit != null && hit.series != null && hit.series.ToolTip.Length > 0 ? hit.series.Format(hit.series.ToolTip, hit) : null;
            if (toolTip == null)
            {
                if (tip == null) return;
                toolTip = new ToolTip();
            }
            toolTip.SetToolTip(this, tip);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
