// Stand-in for the third-party CodeBox control, which no package registry serves: a TextBox whose
// Decorations colour spans of its text. Only what MathPadUI calls is here.
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CodeBoxControl.Decorations;

namespace CodeBoxControl.Decorations
{
    public enum EDecorationType
    {
        Color
    }

    /// <summary>
    /// A span of the text, from Start for Length characters, drawn in Brush.
    /// </summary>
    public class ExplicitDecoration
    {
        public int Start { get; set; }
        public int Length { get; set; }
        public Brush Brush { get; set; }
        public EDecorationType DecorationType { get; set; }
    }
}

namespace CodeBoxControl
{
    /// <summary>
    /// The text box draws its text itself, each decorated span in its brush and the rest in the
    /// caret brush; the text the template draws is transparent, so caret and selection still show.
    /// </summary>
    public class CodeBox : TextBox
    {
        public List<ExplicitDecoration> Decorations { get; } = new List<ExplicitDecoration>();

        public CodeBox()
        {
            Foreground = Brushes.Transparent;
            Background = Brushes.Transparent;
            AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler((sender, e) => InvalidateVisual()));
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            var text = new FormattedText(Text, CultureInfo.CurrentCulture, FlowDirection,
                new Typeface(FontFamily, FontStyle, FontWeight, FontStretch), FontSize,
                CaretBrush ?? Brushes.Black, VisualTreeHelper.GetDpi(this).PixelsPerDip);
            if (TextWrapping != TextWrapping.NoWrap && ViewportWidth > 0) { text.MaxTextWidth = ViewportWidth; }
            foreach (var decoration in Decorations)
            {
                if (decoration.Start >= 0 && decoration.Length > 0 && decoration.Start + decoration.Length <= Text.Length)
                    text.SetForegroundBrush(decoration.Brush, decoration.Start, decoration.Length);
            }
            // The template places the text inside the border and padding, two pixels in from the left.
            var origin = new Point(BorderThickness.Left + Padding.Left + 2 - HorizontalOffset,
                                   BorderThickness.Top + Padding.Top - VerticalOffset);
            drawingContext.PushClip(new RectangleGeometry(new Rect(RenderSize)));
            drawingContext.DrawText(text, origin);
            drawingContext.Pop();
        }
    }
}
