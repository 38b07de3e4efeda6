// Stand-in for the NPlot charting library, which no package registry serves here.
// It holds only the members that CW_FREAK_NET.FormGraph uses, written from those callers,
// and draws for real: background, title, grid, line plots scaled to their axes, axes with labels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NPlot
{
    /// <summary>Something that can be drawn on a plot surface.</summary>
    public interface IDrawable
    {
        void Draw(Graphics g, Axis xAxis, Axis yAxis, Rectangle area);
    }

    /// <summary>A drawable that shows data.</summary>
    public interface IPlot : IDrawable
    {
    }

    /// <summary>Holds the axis positions of the plot surface.</summary>
    public class PlotSurface2D
    {
        public enum XAxisPosition { Top, Bottom }
        public enum YAxisPosition { Left, Right }
    }

    /// <summary>A linear axis over world values WorldMin to WorldMax.</summary>
    public class Axis
    {
        public double WorldMin = 0.0;
        public double WorldMax = 1.0;
        public string Label = "";
        public Color LabelColor = Color.Black;
        public string NumberFormat = null;

        /// <summary>Maps a world value to 0..1 along the axis.</summary>
        public double Fraction(double world)
        {
            double span = WorldMax - WorldMin;
            return span == 0.0 ? 0.5 : (world - WorldMin) / span;
        }

        public virtual string TickText(double world)
        {
            if (NumberFormat == null)
            {
                return world.ToString("G4");
            }
            return NumberFormat.Contains("{") ? string.Format(NumberFormat, world) : world.ToString(NumberFormat);
        }

        /// <summary>The world values of the ticks: both ends and the quarters between.</summary>
        public double[] Ticks()
        {
            // This stub always makes five evenly spaced ticks; for example, 0 to 100 gives 0, 25,
            // 50, 75 and 100. NPlot instead chooses the tick spacing from the range.
            double[] ticks = new double[5];
            for (int i = 0; i < ticks.Length; i++)
            {
                ticks[i] = WorldMin + (WorldMax - WorldMin) * i / 4.0;
            }
            return ticks;
        }

        public static double ToWorld(object value)
        {
            return value is DateTime ? (double)((DateTime)value).Ticks : Convert.ToDouble(value);
        }
    }

    /// <summary>An axis of dates; world values are DateTime ticks.</summary>
    public class DateTimeAxis : Axis
    {
        public float TicksLabelAngle = 0.0f;
        public float TicksAngle = 0.0f;

        public DateTimeAxis(DateTime start, DateTime end)
        {
            WorldMin = start.Ticks;
            WorldMax = end.Ticks;
        }

        public override string TickText(double world)
        {
            return new DateTime((long)world).ToString(NumberFormat ?? "yyyy/MM/dd");
        }
    }

    /// <summary>Grid lines at the ticks of the axes.</summary>
    public class Grid : IDrawable
    {
        public enum GridType { None, Coarse, Fine }

        public GridType VerticalGridType = GridType.Coarse;
        public GridType HorizontalGridType = GridType.Coarse;
        public Pen MajorGridPen = new Pen(Color.LightGray);

        public void Draw(Graphics g, Axis xAxis, Axis yAxis, Rectangle area)
        {
            if (VerticalGridType != GridType.None && xAxis != null)
            {
                foreach (double x in lines(xAxis, VerticalGridType))
                {
                    int px = area.Left + (int)(xAxis.Fraction(x) * area.Width);
                    g.DrawLine(MajorGridPen, px, area.Top, px, area.Bottom);
                }
            }
            if (HorizontalGridType != GridType.None && yAxis != null)
            {
                foreach (double y in lines(yAxis, HorizontalGridType))
                {
                    int py = area.Bottom - (int)(yAxis.Fraction(y) * area.Height);
                    g.DrawLine(MajorGridPen, area.Left, py, area.Right, py);
                }
            }
        }

        // Fine adds a line half way between each pair of ticks.
        private static IEnumerable<double> lines(Axis axis, GridType type)
        {
            double[] ticks = axis.Ticks();
            for (int i = 0; i < ticks.Length; i++)
            {
                yield return ticks[i];
                if (type == GridType.Fine && i + 1 < ticks.Length)
                {
                    yield return (ticks[i] + ticks[i + 1]) / 2.0;
                }
            }
        }
    }

    /// <summary>A line through the points (AbscissaData[i], DataSource[i]).</summary>
    public class LinePlot : IPlot
    {
        public string Label = "";
        public object DataSource;
        public object AbscissaData;
        public Pen Pen = new Pen(Color.Black);

        public void Draw(Graphics g, Axis xAxis, Axis yAxis, Rectangle area)
        {
            IList ys = DataSource as IList;
            IList xs = AbscissaData as IList;
            if (ys == null || ys.Count == 0)
            {
                return;
            }
            PointF[] points = new PointF[ys.Count];
            for (int i = 0; i < ys.Count; i++)
            {
                double x = xs != null ? Axis.ToWorld(xs[i]) : i;
                points[i] = new PointF(
                    area.Left + (float)(xAxis.Fraction(x) * area.Width),
                    area.Bottom - (float)(yAxis.Fraction(Axis.ToWorld(ys[i])) * area.Height));
            }
            if (points.Length == 1)
            {
                g.FillEllipse(new SolidBrush(Pen.Color), points[0].X - Pen.Width, points[0].Y - Pen.Width, Pen.Width * 2, Pen.Width * 2);
            }
            else
            {
                g.DrawLines(Pen, points);
            }
        }
    }
}

namespace NPlot.Windows
{
    /// <summary>The plot control: draws its drawables and axes in OnPaint.</summary>
    public class PlotSurface2D : System.Windows.Forms.Control
    {
        private const int MARGIN_LEFT = 70;
        private const int MARGIN_RIGHT = 60;
        private const int MARGIN_TOP = 30;
        private const int MARGIN_BOTTOM = 60;

        private class Entry
        {
            public IDrawable drawable;
            public NPlot.PlotSurface2D.XAxisPosition x;
            public NPlot.PlotSurface2D.YAxisPosition y;
        }

        private List<Entry> drawables = new List<Entry>();

        public bool AutoScaleAutoGeneratedAxes { get; set; }
        public bool AutoScaleTitle { get; set; }
        public bool DateTimeToolTip { get; set; }
        /// <summary>
        /// Legend, LegendZOrder, RightMenu and ShowCoordinates are only stored in this stub,
        /// whereas NPlot uses them and, for example, draws a Legend when one is set.
        /// </summary>
        public object Legend { get; set; }
        public int LegendZOrder { get; set; }
        public object RightMenu { get; set; }
        public bool ShowCoordinates { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = new Font("Arial", 14F, GraphicsUnit.Pixel);
        public Color TitleColor { get; set; } = Color.Black;
        public Color PlotBackColor { get; set; } = Color.White;
        public Axis XAxis1 { get; set; }
        public Axis XAxis2 { get; set; }
        public Axis YAxis1 { get; set; }
        public Axis YAxis2 { get; set; }

        public PlotSurface2D()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        /// <summary>Adds a drawable on the bottom and left axes.</summary>
        public void Add(IDrawable drawable)
        {
            Add(drawable, NPlot.PlotSurface2D.XAxisPosition.Bottom, NPlot.PlotSurface2D.YAxisPosition.Left);
        }

        /// <summary>Adds a drawable on the named axes, making each axis that is still null.</summary>
        public void Add(IDrawable drawable, NPlot.PlotSurface2D.XAxisPosition xp, NPlot.PlotSurface2D.YAxisPosition yp)
        {
            drawables.Add(new Entry { drawable = drawable, x = xp, y = yp });
            if (drawable is IPlot)
            {
                if (xp == NPlot.PlotSurface2D.XAxisPosition.Bottom && XAxis1 == null) XAxis1 = new Axis();
                if (xp == NPlot.PlotSurface2D.XAxisPosition.Top && XAxis2 == null) XAxis2 = new Axis();
                if (yp == NPlot.PlotSurface2D.YAxisPosition.Left && YAxis1 == null) YAxis1 = new Axis();
                if (yp == NPlot.PlotSurface2D.YAxisPosition.Right && YAxis2 == null) YAxis2 = new Axis();
            }
            Invalidate();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode;
            g.Clear(BackColor);

            Rectangle area = new Rectangle(MARGIN_LEFT, MARGIN_TOP,
                Math.Max(1, Width - MARGIN_LEFT - MARGIN_RIGHT), Math.Max(1, Height - MARGIN_TOP - MARGIN_BOTTOM));
            using (Brush brush = new SolidBrush(PlotBackColor))
            {
                g.FillRectangle(brush, area);
            }
            using (Brush brush = new SolidBrush(TitleColor))
            {
                SizeF size = g.MeasureString(Title, TitleFont);
                g.DrawString(Title, TitleFont, brush, (Width - size.Width) / 2, (MARGIN_TOP - size.Height) / 2);
            }

            foreach (Entry entry in drawables)
            {
                Axis x = entry.x == NPlot.PlotSurface2D.XAxisPosition.Bottom ? XAxis1 : XAxis2;
                Axis y = entry.y == NPlot.PlotSurface2D.YAxisPosition.Left ? YAxis1 : YAxis2;
                if (entry.drawable is IPlot && (x == null || y == null))
                {
                    continue;
                }
                entry.drawable.Draw(g, x, y, area);
            }

            g.DrawRectangle(Pens.Black, area);
            // XAxis2 is never drawn as an axis in this stub, unlike NPlot, which draws a top axis
            // when one is set.
            drawXAxis(g, XAxis1, area);
            drawYAxis(g, YAxis1, area, area.Left, -1);
            drawYAxis(g, YAxis2, area, area.Right, 1);
            base.OnPaint(e);
        }

        private void drawXAxis(Graphics g, Axis axis, Rectangle area)
        {
            if (axis == null)
            {
                return;
            }
            float angle = axis is DateTimeAxis ? ((DateTimeAxis)axis).TicksLabelAngle : 0.0f;
            foreach (double tick in axis.Ticks())
            {
                int px = area.Left + (int)(axis.Fraction(tick) * area.Width);
                g.DrawLine(Pens.Black, px, area.Bottom, px, area.Bottom + 4);
                GraphicsState state = g.Save();
                g.TranslateTransform(px, area.Bottom + 6);
                g.RotateTransform(angle);
                g.DrawString(axis.TickText(tick), Font, Brushes.Black, 0, 0);
                g.Restore(state);
            }
            using (Brush brush = new SolidBrush(axis.LabelColor))
            {
                SizeF size = g.MeasureString(axis.Label, Font);
                g.DrawString(axis.Label, Font, brush, area.Left + (area.Width - size.Width) / 2, Height - size.Height - 2);
            }
        }

        // side -1 draws the labels left of the x position, 1 right of it.
        private void drawYAxis(Graphics g, Axis axis, Rectangle area, int x, int side)
        {
            if (axis == null)
            {
                return;
            }
            using (Brush brush = new SolidBrush(axis.LabelColor))
            {
                foreach (double tick in axis.Ticks())
                {
                    int py = area.Bottom - (int)(axis.Fraction(tick) * area.Height);
                    string text = axis.TickText(tick);
                    SizeF size = g.MeasureString(text, Font);
                    g.DrawLine(Pens.Black, x, py, x + 4 * side, py);
                    g.DrawString(text, Font, Brushes.Black, side < 0 ? x - 6 - size.Width : x + 6, py - size.Height / 2);
                }
                SizeF label_size = g.MeasureString(axis.Label, Font);
                g.DrawString(axis.Label, Font, brush, side < 0 ? 2 : Width - label_size.Width - 2, area.Top - label_size.Height - 2);
            }
        }
    }
}
