using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Legal.Launcher
{
    /// <summary>
    /// The "Vista clock" control of the billing timer: an analog clock face that shows the time of day, or, as a
    /// stopwatch, the time counted between Start and Pause. It carries the case (LinkInt) and text (LinkText) the
    /// counted time is billed to.
    /// </summary>
    public class Clock : UserControl
    {
        public enum VistaClockStyle { Silver }

        private readonly Stopwatch watch = new Stopwatch();
        private readonly Timer tick = new Timer { Interval = 1000 };

        public bool IsStopwatch { get; set; }
        public int LinkInt { get; set; }
        public string LinkText { get; set; } = "";
        /// <summary>The second hand springs (jumps) from second to second.</summary>
        public bool SecondSpring { get; set; }
        public bool ShowSecond { get; set; } = true;
        public VistaClockStyle Style { get; set; }

        public Clock()
        {
            DoubleBuffered = true;
            tick.Tick += (s, e) => Invalidate();
            tick.Start();
        }

        public void Start() => watch.Start();
        public void Pause() => watch.Stop();
        public TimeSpan GetStopWatchTimeSpan() => watch.Elapsed;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TimeSpan t = IsStopwatch ? watch.Elapsed : DateTime.Now.TimeOfDay;
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int d = Math.Min(Width, Height) - 4;
            var c = new PointF(Width / 2f, Height / 2f);
            using (var face = new LinearGradientBrush(new Rectangle(2, 2, d, d), Color.WhiteSmoke, Color.Silver, 45f))
                g.FillEllipse(face, 2, 2, d, d);
            g.DrawEllipse(Pens.DimGray, 2, 2, d, d);
            double sec = SecondSpring ? Math.Floor(t.TotalSeconds) : t.TotalSeconds;
            Hand(g, c, t.TotalHours % 12 / 12, d * 0.25f, 4f);
            Hand(g, c, t.TotalMinutes % 60 / 60, d * 0.38f, 3f);
            if (ShowSecond) Hand(g, c, sec % 60 / 60, d * 0.42f, 1f, Color.Firebrick);
            string text = string.Format("{0:00}:{1:00}:{2:00}", (int)t.TotalHours, t.Minutes, t.Seconds);
            var size = g.MeasureString(text, Font);
            g.DrawString(text, Font, Brushes.Black, c.X - size.Width / 2, c.Y + d * 0.18f);
        }

        private static void Hand(Graphics g, PointF c, double turn, float len, float width, Color? color = null)
        {
            double a = turn * 2 * Math.PI;
            using (var p = new Pen(color ?? Color.Black, width))
                g.DrawLine(p, c, new PointF(c.X + (float)(Math.Sin(a) * len), c.Y - (float)(Math.Cos(a) * len)));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tick.Dispose();
            base.Dispose(disposing);
        }
    }
}
