// Stand-in for the NationalInstruments Measurement Studio UI controls, written from this project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    /// <summary>
    /// Draws its visible plots as lines scaled to their axes: X below, Y1 on the left, Y2 on the right
    /// (YAxis.Position). A plot added with no axes gets the first X and Y axes.
    /// </summary>
    public class ScatterGraph : Control, ISupportInitialize
    {
        private GraphCollection<ScatterPlot> m_plots;
        private GraphCollection<XAxis> m_xAxes;
        private GraphCollection<YAxis> m_yAxes;
        /// <summary>
        /// Cursors added here are only kept in the collection: they are never drawn and take no
        /// mouse input, unlike Measurement Studio, where the graph shows each XYCursor and lets the
        /// user move it.
        /// </summary>
        private GraphCollection<XYCursor> m_cursors;
        private string m_szCaption = "";

        public ScatterGraph()
        {
            m_plots = new GraphCollection<ScatterPlot>(this);
            m_xAxes = new GraphCollection<XAxis>(this);
            m_yAxes = new GraphCollection<YAxis>(this);
            m_cursors = new GraphCollection<XYCursor>(this);
            PlotAreaColor = Color.White;
            CaptionForeColor = Color.Black;
            CaptionBackColor = SystemColors.Control;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public GraphCollection<ScatterPlot> Plots { get { return m_plots; } }
        public GraphCollection<XAxis> XAxes { get { return m_xAxes; } }
        public GraphCollection<YAxis> YAxes { get { return m_yAxes; } }
        public GraphCollection<XYCursor> Cursors { get { return m_cursors; } }

        public string Caption { get { return m_szCaption; } set { m_szCaption = value ?? ""; Invalidate(); } }
        public Font CaptionFont { get; set; }
        public Color CaptionForeColor { get; set; }
        public Color CaptionBackColor { get; set; }
        public Color PlotAreaColor { get; set; }
        /// <summary>
        /// SelectionColor, Border, PlotAreaBorder and InteractionMode are only stored in this stub:
        /// painting reads none of them and the control handles no mouse input, whereas the real
        /// graph draws its borders and zooms or pans as InteractionMode sets.
        /// </summary>
        public Color SelectionColor { get; set; }
        public Border Border { get; set; }
        public Border PlotAreaBorder { get; set; }
        public GraphInteractionModes InteractionMode { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        internal void Adopt(object _item)
        {
            ScatterPlot plot = _item as ScatterPlot;
            if (plot != null)
            {
                plot.m_graph = this;
                if (plot.XAxis == null && m_xAxes.Count != 0) plot.XAxis = m_xAxes[0];
                if (plot.YAxis == null && m_yAxes.Count != 0) plot.YAxis = m_yAxes[0];
            }
            Axis axis = _item as Axis;
            if (axis != null)
                axis.m_graph = this;
            Invalidate();
        }

        // Etendue des données des courbes visibles rattachées à l'axe, null sans donnée
        internal Range DataRange(Axis _axis)
        {
            double min = double.MaxValue, max = double.MinValue;
            foreach (ScatterPlot plot in m_plots)
            {
                bool bX = plot.XAxis == _axis;
                if (!plot.Visible || (!bX && plot.YAxis != _axis))
                    continue;
                foreach (double v in bX ? plot.m_lstX : plot.m_lstY)
                {
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            }
            return min <= max ? new Range(min, max) : null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            int iFontH = Font.Height;
            int top = 8, bottom = Height - 8, left = 10, right = Width - 10;

            if (m_szCaption.Length != 0)
            {
                Font fCaption = CaptionFont ?? Font;
                Rectangle rcCaption = new Rectangle(0, 0, Width, fCaption.Height + 6);
                using (Brush br = new SolidBrush(CaptionBackColor))
                    g.FillRectangle(br, rcCaption);
                TextRenderer.DrawText(g, m_szCaption, fCaption, rcCaption, CaptionForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                top = rcCaption.Bottom + 4;
            }

            // Les textes de l'axe X débordent de la moitié de leur largeur aux deux bouts
            XAxis xAxis = m_xAxes.Count != 0 ? m_xAxes[0] : null;
            float fLabelW = 0;
            // Only the first X axis gets ticks and labels here, and below only the first visible
            // left and the first visible right Y axis, while Measurement Studio draws every
            // visible axis of the graph.
            if (xAxis != null && xAxis.Visible)
            {
                bottom -= iFontH + 6;
                fLabelW = g.MeasureString(xAxis.MajorDivisions.LabelFormat.Format(xAxis.Range.Minimum), Font).Width;
                left = Math.Max(left, (int)fLabelW / 2 + 2);
                right = Math.Min(right, Width - (int)fLabelW / 2 - 2);
            }

            // Graduations des axes Y : la largeur de leurs textes donne les marges
            YAxis yLeft = null, yRight = null;
            foreach (YAxis y in m_yAxes)
            {
                if (!y.Visible) continue;
                if (y.Position == YAxisPosition.Left && yLeft == null) yLeft = y;
                if (y.Position == YAxisPosition.Right && yRight == null) yRight = y;
            }
            int iTicksY = Math.Max(1, (bottom - top) / (iFontH * 2));
            List<double> lstLeft = yLeft != null ? Ticks(yLeft, iTicksY) : null;
            List<double> lstRight = yRight != null ? Ticks(yRight, iTicksY) : null;
            if (yLeft != null) left = Math.Max(left, LabelsWidth(g, yLeft, lstLeft) + 8);
            if (yRight != null) right = Math.Min(right, Width - LabelsWidth(g, yRight, lstRight) - 8);

            Rectangle rc = new Rectangle(left, top, right - left, bottom - top);
            if (rc.Width < 2 || rc.Height < 2)
                return;
            using (Brush br = new SolidBrush(PlotAreaColor))
                g.FillRectangle(br, rc);

            g.SetClip(rc);
            foreach (ScatterPlot plot in m_plots)
                DrawPlot(g, plot, rc);
            g.ResetClip();
            g.DrawRectangle(SystemPens.ControlDark, rc);

            Brush brText = SystemBrushes.ControlText;
            if (yLeft != null)
                foreach (double v in lstLeft)
                {
                    string s = yLeft.MajorDivisions.LabelFormat.Format(v);
                    int y = (int)Map(v, yLeft.Range, rc.Bottom, -rc.Height);
                    g.DrawLine(SystemPens.ControlText, rc.Left - 4, y, rc.Left, y);
                    g.DrawString(s, Font, brText, rc.Left - 6 - g.MeasureString(s, Font).Width, y - iFontH / 2);
                }
            if (yRight != null)
                foreach (double v in lstRight)
                {
                    int y = (int)Map(v, yRight.Range, rc.Bottom, -rc.Height);
                    g.DrawLine(SystemPens.ControlText, rc.Right, y, rc.Right + 4, y);
                    g.DrawString(yRight.MajorDivisions.LabelFormat.Format(v), Font, brText, rc.Right + 6, y - iFontH / 2);
                }
            if (xAxis != null && xAxis.Visible)
            {
                // Dates : divisions égales, autant que la largeur en laisse lire
                Range r = xAxis.Range;
                FormatString fmt = xAxis.MajorDivisions.LabelFormat;
                int iTicksX = Math.Max(1, (int)(rc.Width / (fLabelW + 30)));
                List<double> lstX = Ticks(xAxis, iTicksX);
                foreach (double v in lstX)
                {
                    string s = fmt.Format(v);
                    float w = g.MeasureString(s, Font).Width;
                    int x = (int)Map(v, r, rc.Left, rc.Width);
                    g.DrawLine(SystemPens.ControlText, x, rc.Bottom, x, rc.Bottom + 4);
                    g.DrawString(s, Font, brText, x - w / 2, rc.Bottom + 5);
                }
            }
            base.OnPaint(e);
        }

        private void DrawPlot(Graphics g, ScatterPlot _plot, Rectangle _rc)
        {
            if (!_plot.Visible || _plot.XAxis == null || _plot.YAxis == null || _plot.HistoryCount == 0)
                return;
            Range rx = _plot.XAxis.Range, ry = _plot.YAxis.Range;
            PointF[] apt = new PointF[_plot.HistoryCount];
            for (int i = 0; i < apt.Length; i++)
                apt[i] = new PointF(Map(_plot.m_lstX[i], rx, _rc.Left, _rc.Width), Map(_plot.m_lstY[i], ry, _rc.Bottom, -_rc.Height));
            if (apt.Length > 1)
                using (Pen pen = new Pen(_plot.LineColor))
                    g.DrawLines(pen, apt);
            // Any PointStyle other than None gives the same small filled diamond in PointColor in
            // this stub, unlike Measurement Studio, which draws the shape the chosen style names.
            if (_plot.PointStyle != PointStyle.None)
                using (Brush br = new SolidBrush(_plot.PointColor))
                    foreach (PointF p in apt)
                        g.FillPolygon(br, new PointF[] { new PointF(p.X, p.Y - 3), new PointF(p.X + 3, p.Y), new PointF(p.X, p.Y + 3), new PointF(p.X - 3, p.Y) });
        }

        // Position en pixels de _v sur un axe de _r allant de _origin sur _length pixels
        private static float Map(double _v, Range _r, int _origin, int _length)
        {
            double span = _r.Maximum - _r.Minimum;
            double p = _origin + (_v - _r.Minimum) / (span != 0.0 ? span : 1.0) * _length;
            return (float)Math.Max(-1e5, Math.Min(1e5, p));
        }

        // Graduations : pas ronds pour des nombres, divisions égales pour des dates
        private static List<double> Ticks(Axis _axis, int _iMax)
        {
            List<double> lst = new List<double>();
            Range r = _axis.Range;
            double span = r.Maximum - r.Minimum;
            // Plage sans largeur (un seul instant) : une graduation, à son début
            if (span == 0.0)
                lst.Add(r.Minimum);
            if (!(span > 0.0))
                return lst;
            if (_axis.MajorDivisions.LabelFormat.IsDateTime)
            {
                for (int i = 0; i <= _iMax; i++)
                    lst.Add(r.Minimum + span * i / _iMax);
                return lst;
            }
            double step = Axis.NiceStep(span / _iMax);
            for (double k = Math.Ceiling(r.Minimum / step); k * step <= r.Maximum + step * 1e-9; k++)
                lst.Add(k * step);
            return lst;
        }

        private int LabelsWidth(Graphics g, Axis _axis, List<double> _lst)
        {
            float w = 0;
            foreach (double v in _lst)
                w = Math.Max(w, g.MeasureString(_axis.MajorDivisions.LabelFormat.Format(v), Font).Width);
            return (int)w + 6;
        }
    }
}
