/*
 * Builds a filled WPF circle: an Ellipse of equal width and height that uses the same brush for
 * its fill and for a stroke of thickness 1.
 */
using System.Windows.Media;
using System.Windows.Shapes;

namespace MathEngine.Tools
{
    public static class GraphTool
    {
        public static Ellipse CreateCircle(SolidColorBrush brush, int size = 4, int strokeThickness = 0)
        {
            return new Ellipse
            {
                Height = size,
                Width = size,
                Stroke = brush,
                StrokeThickness = 1,
                Fill = brush
            };
        }
    }
}
