// Stand-in for the WinForms chart control (System.Windows.Forms.DataVisualization) under Mono,
// whose own Chart throws NotImplementedException. Only the types and members that the program's
// chart forms use.
// This file: the chart's collections of areas, legends, series and points.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Elements found by name. An element added without a name gets the first free name of the
    /// prefix and a number from 1 ("Series1", "Series2", ...), as the chart names them.
    /// </summary>
    public abstract class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;
        private readonly string prefix;

        internal ChartNamedElementCollection(Chart chart, string prefix)
        {
            this.chart = chart;
            this.prefix = prefix;
        }

        public T this[string name]
        {
            get
            {
                int i = IndexOf(name);
                if (i < 0)
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "A chart element with the name '{0}' could not be found in the '{1}'.", name, GetType().Name));
                return this[i];
            }
        }

        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Name == name) return i;
            return -1;
        }

        private string NextUniqueName()
        {
            for (int n = 1; ; n++)
            {
                string name = prefix + n.ToString(CultureInfo.InvariantCulture);
                if (IndexOf(name) < 0) return name;
            }
        }

        protected override void InsertItem(int index, T item)
        {
            if (item == null) throw new ArgumentNullException("item");
            if (string.IsNullOrEmpty(item.Name))
                item.Name = NextUniqueName();
            else if (IndexOf(item.Name) >= 0)
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "A chart element with the name '{0}' already exists in the '{1}'.", item.Name, GetType().Name));
            item.chart = chart;
            base.InsertItem(index, item);
            chart.ElementChanged();
        }

        protected override void SetItem(int index, T item)
        {
            if (item == null) throw new ArgumentNullException("item");
            this[index].chart = null;
            if (string.IsNullOrEmpty(item.Name)) item.Name = NextUniqueName();
            item.chart = chart;
            base.SetItem(index, item);
            chart.ElementChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].chart = null;
            base.RemoveItem(index);
            chart.ElementChanged();
        }

        protected override void ClearItems()
        {
            foreach (T item in this) item.chart = null;
            base.ClearItems();
            chart.ElementChanged();
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart, "ChartArea") { }
    }

    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection(Chart chart) : base(chart, "Legend") { }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart, "Series") { }
    }

    /// <summary>The points of one series.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>Adds a point with the X value and the Y values given; returns its index.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            if (yValue == null || yValue.Length == 0)
                throw new ArgumentException("At least one Y value is needed.", "yValue");
            double[] y = new double[yValue.Length];
            for (int i = 0; i < y.Length; i++)
                y[i] = ToDouble(yValue[i]);
            Add(new DataPoint(xValue, y));
            return Count - 1;
        }

        /// <summary>
        /// Replaces the points by one point for each X value, with the Y values at the same place
        /// of each Y list (0 where a Y list is shorter).
        /// </summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            if (xValue == null) throw new ArgumentNullException("xValue");
            if (yValues == null || yValues.Length == 0)
                throw new ArgumentException("At least one list of Y values is needed.", "yValues");
            Clear();
            IEnumerator[] ys = new IEnumerator[yValues.Length];
            for (int i = 0; i < ys.Length; i++)
                ys[i] = yValues[i].GetEnumerator();
            foreach (object x in xValue)
            {
                double[] y = new double[ys.Length];
                for (int i = 0; i < ys.Length; i++)
                    y[i] = ys[i].MoveNext() ? ToDouble(ys[i].Current) : 0;
                Add(new DataPoint(x, y));
            }
        }

        private static double ToDouble(object v)
        {
            if (v == null || v is DBNull) return 0;
            if (v is DateTime) return ((DateTime)v).ToOADate();
            return Convert.ToDouble(v, CultureInfo.CurrentCulture);
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            if (item == null) throw new ArgumentNullException("item");
            item.series = series;
            base.InsertItem(index, item);
            series.Changed();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            if (item == null) throw new ArgumentNullException("item");
            item.series = series;
            base.SetItem(index, item);
            series.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            series.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Changed();
        }
    }
}
