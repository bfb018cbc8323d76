// Stand-in for the NationalInstruments Measurement Studio UI controls, written from this project's callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using NationalInstruments.UI.WindowsForms;

namespace NationalInstruments.UI
{
    public enum AxisMode { Fixed, AutoScaleLoose }
    public enum FormatStringMode { Numeric, DateTime }
    public enum PointStyle { None, SolidDiamond }
    public enum Border { None, Etched, Sunken }
    public enum LineStyle { Solid, Dash }
    public enum YAxisPosition { Left, Right }

    [Flags]
    public enum GraphInteractionModes { None = 0, ZoomX = 1, ZoomY = 2, ZoomAroundPoint = 4 }

    public class Range
    {
        private double m_min, m_max;

        public Range(double minimum, double maximum) { m_min = minimum; m_max = maximum; }

        public Range(DateTime minimum, DateTime maximum)
            : this((double)DataConverter.Convert(minimum, typeof(double)), (double)DataConverter.Convert(maximum, typeof(double))) { }

        public double Minimum { get { return m_min; } }
        public double Maximum { get { return m_max; } }
    }

    public class FormatString
    {
        private FormatStringMode m_mode;
        private string m_format;

        public FormatString(FormatStringMode mode, string format) { m_mode = mode; m_format = format; }

        // Texte d'une graduation : date si le mode est DateTime, nombre sinon
        internal string Format(double value)
        {
            if (m_mode == FormatStringMode.DateTime)
                return ((DateTime)DataConverter.Convert(value, typeof(DateTime))).ToString(m_format);
            return value.ToString(m_format);
        }

        internal bool IsDateTime { get { return m_mode == FormatStringMode.DateTime; } }
    }

    public class AxisDivisions
    {
        private FormatString m_labelFormat = new FormatString(FormatStringMode.Numeric, "G6");

        public FormatString LabelFormat { get { return m_labelFormat; } set { m_labelFormat = value; } }
    }

    /// <summary>
    /// Fixed keeps Range as set; AutoScaleLoose fits the data of the visible plots on the axis,
    /// rounded out to whole steps. Going to Fixed keeps the range shown at that time.
    /// </summary>
    public abstract class Axis
    {
        internal ScatterGraph m_graph;
        private AxisMode m_mode = AxisMode.AutoScaleLoose;
        private Range m_range = new Range(0.0, 10.0);
        private bool m_bVisible = true;
        private AxisDivisions m_majorDivisions = new AxisDivisions();

        public AxisMode Mode
        {
            get { return m_mode; }
            set
            {
                if (value == AxisMode.Fixed)
                    m_range = Range;
                m_mode = value;
                Changed();
            }
        }

        public Range Range
        {
            get
            {
                if (m_mode == AxisMode.AutoScaleLoose && m_graph != null)
                {
                    Range r = m_graph.DataRange(this);
                    if (r != null)
                        return Loose(r.Minimum, r.Maximum);
                }
                return m_range;
            }
            set { m_range = value; Changed(); }
        }

        public bool Visible { get { return m_bVisible; } set { m_bVisible = value; Changed(); } }
        public AxisDivisions MajorDivisions { get { return m_majorDivisions; } }
        public bool AutoSpacing { get; set; }

        private void Changed()
        {
            if (m_graph != null)
                m_graph.Invalidate();
        }

        private static Range Loose(double min, double max)
        {
            if (max - min <= Math.Abs(max) * 1e-9)
            {
                double d = (min != 0.0) ? Math.Abs(min) * 0.1 : 1.0;
                min -= d;
                max += d;
            }
            double step = NiceStep((max - min) / 5.0);
            return new Range(Math.Floor(min / step) * step, Math.Ceiling(max / step) * step);
        }

        // Pas de 1, 2 ou 5 fois une puissance de 10, au moins égal à _raw
        internal static double NiceStep(double _raw)
        {
            double p = Math.Pow(10.0, Math.Floor(Math.Log10(_raw)));
            double m = _raw / p;
            return (m <= 1.0 ? 1.0 : m <= 2.0 ? 2.0 : m <= 5.0 ? 5.0 : 10.0) * p;
        }
    }

    public class XAxis : Axis { }

    public class YAxis : Axis
    {
        private YAxisPosition m_position = YAxisPosition.Left;

        public YAxisPosition Position { get { return m_position; } set { m_position = value; if (m_graph != null) m_graph.Invalidate(); } }
        public YAxisPosition CaptionPosition { get; set; }
    }

    /// <summary>
    /// Keeps at most HistoryCapacity points; appending beyond drops the oldest.
    /// </summary>
    public class ScatterPlot
    {
        internal ScatterGraph m_graph;
        internal List<double> m_lstX = new List<double>();
        internal List<double> m_lstY = new List<double>();
        private int m_iCapacity = 1000;
        private XAxis m_xAxis;
        private YAxis m_yAxis;
        private bool m_bVisible = true;
        private Color m_lineColor = Color.Red;
        private PointStyle m_pointStyle = PointStyle.None;
        private Color m_pointColor = Color.Red;

        public XAxis XAxis { get { return m_xAxis; } set { m_xAxis = value; Changed(); } }
        public YAxis YAxis { get { return m_yAxis; } set { m_yAxis = value; Changed(); } }
        public bool Visible { get { return m_bVisible; } set { m_bVisible = value; Changed(); } }
        public Color LineColor { get { return m_lineColor; } set { m_lineColor = value; Changed(); } }
        public PointStyle PointStyle { get { return m_pointStyle; } set { m_pointStyle = value; Changed(); } }
        public Color PointColor { get { return m_pointColor; } set { m_pointColor = value; Changed(); } }

        public int HistoryCapacity
        {
            get { return m_iCapacity; }
            set { m_iCapacity = value; Trim(); Changed(); }
        }

        public int HistoryCount { get { return m_lstX.Count; } }

        public void PlotXYAppend(double xValue, double yValue)
        {
            m_lstX.Add(xValue);
            m_lstY.Add(yValue);
            Trim();
            Changed();
        }

        public double[] GetXData() { return m_lstX.ToArray(); }

        public void ClearData()
        {
            m_lstX.Clear();
            m_lstY.Clear();
            Changed();
        }

        private void Trim()
        {
            int iExcess = m_lstX.Count - m_iCapacity;
            if (iExcess > 0)
            {
                m_lstX.RemoveRange(0, iExcess);
                m_lstY.RemoveRange(0, iExcess);
            }
        }

        private void Changed()
        {
            if (m_graph != null)
                m_graph.Invalidate();
        }
    }

    public class XYCursor : ISupportInitialize
    {
        public Color Color { get; set; }
        public Color LabelBackColor { get; set; }
        public Font LabelFont { get; set; }
        public bool LabelVisible { get; set; }
        public LineStyle LineStyle { get; set; }
        public ScatterPlot Plot { get; set; }
        public bool Visible { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// The graph's plots, axes and cursors; an item added is handed to the graph.
    /// </summary>
    public class GraphCollection<T> : Collection<T>
    {
        private ScatterGraph m_graph;

        internal GraphCollection(ScatterGraph _graph) { m_graph = _graph; }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            m_graph.Adopt(item);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            m_graph.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            m_graph.Invalidate();
        }
    }
}
