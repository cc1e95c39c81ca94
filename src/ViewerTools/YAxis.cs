using System;
using System.Collections.Generic;
using System.Drawing;

namespace FileViewer.ViewerTools
{
    /// <summary>
    /// The value axis of a viewer, from MinValue at the bottom to MaxValue at the top.
    /// </summary>
    public abstract class YAxis
    {
        public float MaxValue { get; protected set; } = 1;
        public float MinValue { get; protected set; } = -1;

        /// <summary>
        /// Decimals shown in the labels.
        /// </summary>
        public int ScaleExponent { get; protected set; }

        /// <summary>
        /// Sets the range; without minValue the axis runs from -maxValue to maxValue.
        /// </summary>
        public virtual void UpdateYAxis(float maxValue, int width, int height, int scaleExponent, float minValue = float.NaN)
        {
            MaxValue = maxValue;
            MinValue = float.IsNaN(minValue) ? -maxValue : minValue;
            ScaleExponent = Math.Max(scaleExponent, 0);
        }

        /// <summary>
        /// Where a value stands, from 0 at the top to 1 at the bottom.
        /// </summary>
        public float ToFraction(float value) => MaxValue == MinValue ? 0.5f : (MaxValue - value) / (MaxValue - MinValue);

        /// <summary>
        /// The labels and the heights they stand at, as fractions of the height.
        /// </summary>
        public abstract IEnumerable<(string Label, float Fraction)> Labels { get; }

        /// <summary>
        /// Draws a tick at every label, and the label where it does not run into one drawn before.
        /// </summary>
        public void Draw(Graphics graphics, int width, int height)
        {
            var drawn = new List<(float Top, float Bottom)>();
            foreach (var (label, fraction) in Labels)
            {
                var y = fraction * (height - 1);
                graphics.DrawLine(Pens.Black, width - 5, y, width, y);
                var size = graphics.MeasureString(label, SystemFonts.DefaultFont);
                var top = Math.Min(Math.Max(y - size.Height / 2, 0), height - size.Height);
                if (drawn.Exists(other => top < other.Bottom && other.Top < top + size.Height)) continue;
                graphics.DrawString(label, SystemFonts.DefaultFont, Brushes.Black, Math.Max(width - 6 - size.Width, 0), top);
                drawn.Add((top, top + size.Height));
            }
        }
    }
}
