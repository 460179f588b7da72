// Stand-in for the WinForms chart control (System.Windows.Forms.DataVisualization) under Mono,
// whose own Chart throws NotImplementedException. Only the types and members that the program's
// chart forms (FrmSetOFFLineDeviceByControlType, FrmDigitalElectricMeter) use.
// This file: the chart's elements (areas, axes, legends, series, points) and its enums.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Colour sets given to series in the order they stand in the chart.</summary>
    public enum ChartColorPalette
    {
        Berry = 8,
        BrightPastel = 12,
    }

    /// <summary>How a series is drawn.</summary>
    public enum SeriesChartType
    {
        Column = 10,
    }

    /// <summary>The type of the X or Y values of a series (how its axis labels are written).</summary>
    public enum ChartValueType
    {
        Auto = 0,
        Int32 = 3,
        String = 7,
        DateTime = 8,
    }

    /// <summary>An element of the chart that the collections find by name.</summary>
    public abstract class ChartNamedElement
    {
        private string name = "";
        internal Chart chart;

        public virtual string Name
        {
            get { return name; }
            set { name = value ?? ""; Changed(); }
        }

        internal void Changed()
        {
            if (chart != null) chart.ElementChanged();
        }
    }

    public class LabelStyle
    {
        private Font font;
        internal Axis axis;

        public Font Font
        {
            get { return font; }
            set { font = value; if (axis != null) axis.Changed(); }
        }
    }

    public class Grid
    {
        private bool enabled = true;
        internal Axis axis;

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (axis != null) axis.Changed(); }
        }
    }

    public class Axis
    {
        private double interval;
        internal ChartArea area;

        public Axis()
        {
            LabelStyle = new LabelStyle { axis = this };
            MajorGrid = new Grid { axis = this };
        }

        /// <summary>Step between labelled values; 0 chooses one that keeps the labels apart.</summary>
        public double Interval
        {
            get { return interval; }
            set { interval = value; Changed(); }
        }

        public LabelStyle LabelStyle { get; private set; }

        public Grid MajorGrid { get; private set; }

        internal void Changed()
        {
            if (area != null) area.Changed();
        }
    }

    /// <summary>A plotting area: the series that name it (or name no area) are drawn in it.</summary>
    public class ChartArea : ChartNamedElement
    {
        private Color backColor = Color.Empty;

        public ChartArea()
        {
            AxisX = new Axis { area = this };
            AxisY = new Axis { area = this };
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Changed(); }
        }

        public Axis AxisX { get; private set; }

        public Axis AxisY { get; private set; }
    }

    /// <summary>Lists the series that name it (or name no legend, for the first legend).</summary>
    public class Legend : ChartNamedElement
    {
        private bool enabled = true;
        private Font font = new Font(FontFamily.GenericSansSerif, 8F);

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed(); }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; Changed(); }
        }

        /// <summary>When true the text shrinks to fit; the stand-in writes it at its font size either way.</summary>
        public bool IsTextAutoFit { get; set; } = true;
    }

    /// <summary>One value of a series: its X value (text, number or date) and its Y values.</summary>
    public class DataPoint
    {
        private bool isEmpty;
        internal Series series;
        internal object xObject;

        internal DataPoint(object x, double[] y)
        {
            xObject = x;
            YValues = y;
        }

        public double[] YValues { get; set; }

        /// <summary>An empty point keeps its place on the X axis but has no column and no label.</summary>
        public bool IsEmpty
        {
            get { return isEmpty; }
            set { isEmpty = value; if (series != null) series.Changed(); }
        }

        /// <summary>Text of the X value on the axis and in "#VALX".</summary>
        internal string XText(ChartValueType type)
        {
            if (xObject == null) return "";
            if (xObject is DateTime || type == ChartValueType.DateTime)
            {
                DateTime d;
                if (xObject is DateTime) d = (DateTime)xObject;
                else if (xObject is double) d = DateTime.FromOADate((double)xObject);
                else return Convert.ToString(xObject, CultureInfo.CurrentCulture);
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("d", CultureInfo.CurrentCulture) : d.ToString("g", CultureInfo.CurrentCulture);
            }
            return Convert.ToString(xObject, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>A named row of points with how they are drawn and labelled.</summary>
    public class Series : ChartNamedElement
    {
        private readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();
        private SeriesChartType chartType = SeriesChartType.Column;
        private string chartArea = "";
        private string legend = "";
        private string legendText = "";
        private string label = "";
        private bool isValueShownAsLabel;
        private Font font = new Font(FontFamily.GenericSansSerif, 8F);

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public DataPointCollection Points { get; private set; }

        public SeriesChartType ChartType
        {
            get { return chartType; }
            set { chartType = value; Changed(); }
        }

        /// <summary>Name of the area the series is drawn in.</summary>
        public string ChartArea
        {
            get { return chartArea; }
            set { chartArea = value ?? ""; Changed(); }
        }

        /// <summary>Name of the legend that lists the series.</summary>
        public string Legend
        {
            get { return legend; }
            set { legend = value ?? ""; Changed(); }
        }

        /// <summary>Text of the series in its legend; empty shows its name.</summary>
        public string LegendText
        {
            get { return legendText; }
            set { legendText = value ?? ""; Changed(); }
        }

        /// <summary>Label written at each point; "#VALY" and "#VALX" stand for its values.</summary>
        public string Label
        {
            get { return label; }
            set { label = value ?? ""; Changed(); }
        }

        /// <summary>Tip shown while the mouse is over a point; "#VALY" and "#VALX" stand for its values.</summary>
        public string ToolTip { get; set; } = "";

        public bool IsValueShownAsLabel
        {
            get { return isValueShownAsLabel; }
            set { isValueShownAsLabel = value; Changed(); }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; Changed(); }
        }

        public ChartValueType XValueType { get; set; } = ChartValueType.Auto;

        public ChartValueType YValueType { get; set; } = ChartValueType.Auto;

        /// <summary>Data source member of the X values (data binding to a source is not used here).</summary>
        public string XValueMember { get; set; } = "";

        /// <summary>Data source members of the Y values (data binding to a source is not used here).</summary>
        public string YValueMembers { get; set; } = "";

        /// <summary>Custom drawing properties such as "PointWidth" (column width as a share of its slot).</summary>
        public string this[string name]
        {
            get { string v; return customProperties.TryGetValue(name, out v) ? v : null; }
            set { customProperties[name] = value; Changed(); }
        }

        /// <summary>Share of a category slot that the columns of this series fill (default 0.8).</summary>
        internal double PointWidth
        {
            get
            {
                double w;
                string v = this["PointWidth"];
                if (v != null && double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out w) && w > 0 && w <= 2)
                    return w;
                return 0.8;
            }
        }

        /// <summary>Replaces the keywords of a label or tip with the values of a point.</summary>
        internal string Format(string text, DataPoint point)
        {
            string y = point.YValues.Length > 0 ? point.YValues[0].ToString(CultureInfo.CurrentCulture) : "";
            return text.Replace("#VALY", y).Replace("#VALX", point.XText(XValueType));
        }
    }
}
