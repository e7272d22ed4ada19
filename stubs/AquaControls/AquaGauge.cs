// Stand-in for the AquaControls round gauge control. It draws a dial with a scale from MinValue
// to MaxValue over a 270 degree arc, a needle at Value and DialText below the centre. Setting any
// of these redraws the gauge.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AquaControls
{
    public class AquaGauge : UserControl
    {
        private const float StartAngle = 135f;   // degrees, clockwise from 3 o'clock
        private const float SweepAngle = 270f;

        private float minValue = 0;
        private float maxValue = 100;
        private float value = 0;
        private string dialText = "";

        public AquaGauge()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public float MinValue
        {
            get { return minValue; }
            set { minValue = value; Invalidate(); }
        }

        public float MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; Invalidate(); }
        }

        public float Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        public string DialText
        {
            get { return dialText; }
            set { dialText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            float size = Math.Min(ClientSize.Width, ClientSize.Height) - 2;
            if (size < 20)
                return;
            float r = size / 2;
            PointF c = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);

            // Rim and dial face.
            RectangleF outer = new RectangleF(c.X - r, c.Y - r, size, size);
            using (LinearGradientBrush rim = new LinearGradientBrush(outer, Color.WhiteSmoke, Color.DimGray, 45f))
                g.FillEllipse(rim, outer);
            float face = r * 0.9f;
            RectangleF inner = new RectangleF(c.X - face, c.Y - face, face * 2, face * 2);
            using (LinearGradientBrush dial = new LinearGradientBrush(inner, Color.FromArgb(60, 70, 90), Color.FromArgb(10, 15, 25), 90f))
                g.FillEllipse(dial, inner);
            g.DrawEllipse(Pens.Black, outer);

            float range = maxValue - minValue;
            if (range <= 0)
                range = 1;

            // Scale: minor ticks, major ticks at a round step, with their values.
            float step = NiceStep(range / 10);
            using (Pen tickPen = new Pen(Color.White, Math.Max(1f, r / 60)))
            using (Font font = new Font(Font.FontFamily, Math.Max(5f, r / 9), FontStyle.Regular, GraphicsUnit.Pixel))
            using (StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                for (int i = 0; i <= 50; i++)
                {
                    float a = StartAngle + SweepAngle * i / 50;
                    g.DrawLine(Pens.Silver, Polar(c, face * 0.92f, a), Polar(c, face * 0.86f, a));
                }
                for (double v = Math.Ceiling(minValue / step) * step; v <= maxValue + step / 1000; v += step)
                {
                    float a = Angle((float)v, range);
                    g.DrawLine(tickPen, Polar(c, face * 0.92f, a), Polar(c, face * 0.80f, a));
                    g.DrawString(Math.Round(v, 2).ToString(), font, Brushes.White, Polar(c, face * 0.66f, a), centred);
                }
                if (!string.IsNullOrEmpty(dialText))
                    g.DrawString(dialText, font, Brushes.LightSkyBlue, new PointF(c.X, c.Y + face * 0.45f), centred);
            }

            // Needle and its cap.
            float needle = Angle(Math.Max(minValue, Math.Min(maxValue, value)), range);
            PointF tip = Polar(c, face * 0.85f, needle);
            PointF tail = Polar(c, face * 0.15f, needle + 180);
            PointF left = Polar(c, face * 0.04f, needle - 90);
            PointF right = Polar(c, face * 0.04f, needle + 90);
            using (SolidBrush brush = new SolidBrush(Color.OrangeRed))
                g.FillPolygon(brush, new PointF[] { tip, left, tail, right });
            float cap = face * 0.08f;
            g.FillEllipse(Brushes.DimGray, c.X - cap, c.Y - cap, cap * 2, cap * 2);
        }

        private float Angle(float v, float range)
        {
            return StartAngle + SweepAngle * (v - minValue) / range;
        }

        private static PointF Polar(PointF c, float radius, float degrees)
        {
            double rad = degrees * Math.PI / 180;
            return new PointF(c.X + (float)(radius * Math.Cos(rad)), c.Y + (float)(radius * Math.Sin(rad)));
        }

        /// <summary>The smallest of 1, 2, 2.5 or 5 times a power of ten that is at least rough.</summary>
        private static float NiceStep(float rough)
        {
            double power = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            foreach (double f in new double[] { 1, 2, 2.5, 5, 10 })
            {
                if (f * power >= rough)
                    return (float)(f * power);
            }
            return (float)(10 * power);
        }
    }
}
