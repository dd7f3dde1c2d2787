/*
 * A WinForms label that draws NewText itself, rotated by RotateAngle; it handles only 0, 90, 180
 * and 270 degrees, and any other angle draws no rotated text. CheckSize fits the control to the
 * rotated text, CalculateLocationPreview places it so an anchor point lands at the text's origin
 * corner, and CalculateCoordinates reverses that placement. All of them measure through
 * MeasureText, which adds 10 pixels of width. After the transform is reset, base.OnPaint still
 * runs the Label's own painting.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BelteNia.Datalayer{
    class GKlabel : Label
    {
        public int RotateAngle { get; set; }
        public string NewText { get; set; }
        
        /// <summary>
        /// Rotation turns about the origin, so each case first translates by the measured size to
        /// keep the text inside the control. For example, with 60×15 text at 90°, the translation
        /// is (15, 0), and the text fills x 0–15 and y 0–60.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            BackColor = Color.Transparent;
            Size text = MeasureText(NewText, Font);
            Brush brush = new SolidBrush(ForeColor);
            if (RotateAngle.Equals(90))
            {
                e.Graphics.TranslateTransform(text.Height, 0);
                e.Graphics.RotateTransform(RotateAngle);
                e.Graphics.DrawString(NewText, Font, brush, new RectangleF(0, 0, text.Width, text.Height));
            }
            else if (RotateAngle.Equals(180))
            {
                e.Graphics.TranslateTransform(text.Width, text.Height);
                e.Graphics.RotateTransform(RotateAngle);
                e.Graphics.DrawString(NewText, Font, brush, new RectangleF(0, 0, text.Width, text.Height));
            }
            else if (RotateAngle.Equals(270))
            {
                e.Graphics.TranslateTransform(0, text.Width);
                e.Graphics.RotateTransform(RotateAngle);
                e.Graphics.DrawString(NewText, Font, brush, new RectangleF(0, 0, text.Width, text.Height));
            }
            else if (RotateAngle.Equals(0))
            {
                e.Graphics.TranslateTransform(0, 0);
                e.Graphics.RotateTransform(RotateAngle);
                e.Graphics.DrawString(NewText, Font, brush, new RectangleF(0, 0, text.Width, text.Height));
            }
            // The transform is reset before base.OnPaint, so the base painting is not rotated.
            brush.Dispose();
            e.Graphics.ResetTransform();
            base.OnPaint(e);
        }
        /// <summary>
        /// Swaps width and height for 90° and 270°, but returns the unrotated measured size;
        /// callers rely on that to compute offsets.
        /// </summary>
        public Size CheckSize() {
            Size text = MeasureText(NewText, Font);

            if (RotateAngle.Equals(90))
            {
                Height = text.Width;
                Width = text.Height;
            }
            else if (RotateAngle.Equals(180))
            {
                Height = text.Height;
                Width = text.Width;
            }
            else if (RotateAngle.Equals(270))
            {
                Height = text.Width;
                Width = text.Height;
            }
            else if (RotateAngle.Equals(0))
            {
                Height = text.Height;
                Width = text.Width;
            }
            return text;
        }
        /// <summary>
        /// For example, 60×15 text at 90° with anchor (100, 50) gives Location (85, 50), so the
        /// text's rotated start sits at the anchor.
        /// </summary>
        internal void CalculateLocationPreview(int x, int y) {  
            Size text = CheckSize();

            if (RotateAngle.Equals(90))
            {
                Location = new Point(x - text.Height, y);
            }
            else if (RotateAngle.Equals(180))
            {
                Location = new Point(x - text.Width, y - text.Height);
            }
            else if (RotateAngle.Equals(270))
            {
                Location = new Point(x, y - text.Width);
            }
            else if (RotateAngle.Equals(0))
            {
                Location = new Point(x, y);
            }
            Invalidate();
        }
        /// <summary>
        /// Gives back the anchor point from the current Location. It measures as
        /// CalculateLocationPreview does, so a round trip gives back the same point.
        /// </summary>
        internal void CalculateCoordinates(out int xOut, out int yOut)
        {
            var size = MeasureText(NewText, Font);
            // Starts from Location itself, which is what an angle outside the four cases returns.
            xOut = Location.X;
            yOut = Location.Y;

            if (RotateAngle.Equals(90))
            {
                xOut = Location.X + size.Height;
                yOut = Location.Y;
            }
            else if (RotateAngle.Equals(180))
            {
                xOut = Location.X + size.Width;
                yOut = Location.Y + size.Height;
            }
            else if (RotateAngle.Equals(270))
            {
                xOut = Location.X;
                yOut = Location.Y + size.Width;
            }
            else if (RotateAngle.Equals(0))
            {
                xOut = Location.X;
                yOut = Location.Y;
            }
        }
        /// <summary>
        /// NoPrefix keeps "&amp;" as a literal character. The unbounded proposed size sets no width
        /// limit, and the extra 10 pixels widen every measurement.
        /// </summary>
        public static Size MeasureText(string Text, Font Font)
        {
            TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;
            Size proposedSize = new Size(int.MaxValue, int.MaxValue);

            Size customTextSize = TextRenderer.MeasureText(Text, Font, proposedSize, flags);

            return new Size(customTextSize.Width + 10, customTextSize.Height);
        }
    }
}
