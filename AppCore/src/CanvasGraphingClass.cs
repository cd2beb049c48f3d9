/*
 * Draws a graph onto two WPF canvases: the foreground one holds plotted points and circles, and
 * the background one holds grid lines, axes, number labels, text and the default wave. Graph
 * values become pixels through the model's origin (X_Zero, Y_Zero) and GridStep pixels per grid
 * cell, with GraphSettings.GridNumberStep graph units per cell and the y axis flipped. The drawing
 * methods drop shapes whose points fall off the canvas instead of clipping them. DrawBackground
 * rebuilds the whole background from the static GraphSettings flags, and the Clear methods empty
 * one or both canvases so that redraws don't pile up.
 */
using MathEngine;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace AppCore
{
    public class CanvasGraphingClass
    {
        /// <summary>
        /// Foreground canvas; PlotPoint, DrawCircle and the short DrawLine overload add their
        /// shapes here, and only Clear empties it.
        /// </summary>
        private Canvas MyCanvas;
        /// <summary>
        /// Background canvas for the grid, axes, labels and the default wave, so clearing the
        /// plotted points leaves them in place.
        /// </summary>
        private Canvas MyCanvasBackground;

        /// <summary>
        /// Supplies the pixel origin X_Zero, Y_Zero and the pixel spacing GridStep used by every
        /// transform and grid loop.
        /// </summary>
        private GraphModel MyGraphModel;

        /// <summary>
        /// Collects messages about skipped input; each message is appended with no separator.
        /// </summary>
        string Status;

        public CanvasGraphingClass(Canvas foreground, Canvas background, GraphModel model)
        {
            MyCanvas = foreground;
            MyCanvasBackground = background;
            MyGraphModel = model;
        }

        /// <summary>
        /// Picks the plot brush from GraphSettings.PlotColor; count selects the colour only in
        /// ByTraceSequence mode, NoDraw yields null, and any other enum value throws.
        /// </summary>
        private SolidColorBrush GetBrush(int count = 0)
        {
            var plotcolor = MathEngine.GraphSettings.PlotColor;
            switch(plotcolor)
            {
                case PlotColor.ByTraceSequence:
                    return ColorMediaTool.BrushSequence(count);
                case PlotColor.NoDraw:
                    return null;
                case PlotColor.SameColor:
                    return new SolidColorBrush(ColorMediaTool.Black);
                default:
                    throw new Exception("Color type not found!");
            }
        }

        public void PlotPoint(double x, double y)
        {
            PlotPoint(x, y, new SolidColorBrush(GraphSettings.DefaultPointColor));
        }

        public void PlotPoint(double x, double y, SolidColorBrush brush)
        {
            PlotPoint(x, y, GraphSettings.PointSize, brush);
        }

        /// <summary>
        /// Example with GridStep 20, GridNumberStep 1, X_Zero 200, Y_Zero 150: the point (2, 3)
        /// gives x = 2*20/1+200 = 240 and y = 300-(60+150) = 90, which is 150-60, so larger y
        /// values sit higher on screen.
        /// </summary>
        public void PlotPoint(double x, double y, int size, SolidColorBrush brush)
        {
            //Transform to canvas coordinates
            x = x * MyGraphModel.GridStep / MathEngine.GraphSettings.GridNumberStep + MyGraphModel.X_Zero;
            // The y formula reduces to Y_Zero minus the scaled value, because canvas y grows
            // downward.
            y = 2 * MyGraphModel.Y_Zero - (y * MyGraphModel.GridStep / MathEngine.GraphSettings.GridNumberStep + MyGraphModel.Y_Zero);

            //Nullify out of bounds points
            if (x >= MyCanvas.ActualWidth || y >= MyCanvas.ActualHeight || x < 0 || y < 0)
                return;

            //Draw the dot
            DrawCircle(x, y, size, brush);
        }

        /// <summary>
        /// Canvas.SetLeft and SetTop place the top-left corner, so half the width and height are
        /// subtracted first; a 6-pixel dot at (240, 90) goes to (237, 87).
        /// </summary>
        public void DrawCircle(Ellipse circle, double x, double y)
        {
            //Center the dot and draw
            x -= circle.Width / 2;
            y -= circle.Height / 2;
            Canvas.SetLeft(circle, x);
            Canvas.SetTop(circle, y);
            MyCanvas.Children.Add(circle);
        }

        public void DrawCircle(double x, double y, int size, SolidColorBrush brush)
        {
            // Infinite pixel coordinates can't be placed on the canvas, so the dot is skipped and
            // a note is left in Status.
            if (double.IsInfinity(x) || double.IsInfinity(y))
            {
                Status += "Vector(s) containing infinity were found and skipped.";
                return;
            }

            var circle = new Ellipse();
            circle.Height = size;
            circle.Width = size;
            circle.Fill = brush;

            DrawCircle(circle, x, y);
        }

        /// <summary>
        /// Uses the same formula as PlotPoint but without its bounds check, so the result may lie
        /// outside the canvas.
        /// </summary>
        public Point TransformPoint(double x, double y)
        {
            x = x * MyGraphModel.GridStep / MathEngine.GraphSettings.GridNumberStep + MyGraphModel.X_Zero;
            y = 2 * MyGraphModel.Y_Zero - (y * MyGraphModel.GridStep / MathEngine.GraphSettings.GridNumberStep + MyGraphModel.Y_Zero);

            return new Point(x, y);
        }

        public void DrawLine(double x1, double y1, double x2, double y2, SolidColorBrush brush)
        {
            DrawLine(x1, y1, x2, y2, MyCanvas, brush);
        }

        public void DrawLine(double x1, double y1, double x2, double y2, Canvas canvas, SolidColorBrush brush)
        {
            // Both endpoints are converted to pixels first; if either one falls outside the target
            // canvas, the whole segment is dropped rather than cut at the edge.
            Point point = TransformPoint(x1, y1), end = TransformPoint(x2, y2);

            //Nullify out of bounds points
            if (point.X >= canvas.ActualWidth || point.Y >= canvas.ActualHeight || point.X < 0 || point.Y < 0)
                return;
            if (end.X >= canvas.ActualWidth || end.Y >= canvas.ActualHeight || end.X < 0 || end.Y < 0)
                return;

            //Draw the line
            Line line = new Line();
            line.Stroke = brush;
            line.X1 = point.X;
            line.Y1 = point.Y;
            line.X2 = end.X;
            line.Y2 = end.Y;
            canvas.Children.Add(line);
        }

        /// <summary>
        /// The right and bottom limits are 12 pixels inside the canvas, so a label anchored near
        /// those edges is dropped before it can be drawn partly off-canvas.
        /// </summary>
        public void PlotText(double x, double y, string text, SolidColorBrush brush)
        {
            //Nullify out of bounds points
            if (x >= MyCanvas.ActualWidth - 12 || y >= MyCanvas.ActualHeight - 12 || x < 0 || y < 0)
                return;

            //Draw the text
            DrawText(x, y, text, brush);
        }

        /// <summary>
        /// Text goes to the background canvas, so Clear() on the foreground leaves labels in place.
        /// </summary>
        public void DrawText(double x, double y, string text, SolidColorBrush brush)
        {
            TextBlock tb = new TextBlock();
            tb.Text = text;
            tb.Foreground = brush;
            tb.FontFamily = MathEngine.GraphSettings.DefaultFontFamily;
            Canvas.SetLeft(tb, x);
            Canvas.SetTop(tb, y - tb.RenderSize.Height);
            MyCanvasBackground.Children.Add(tb);
        }

        /// <summary>
        /// Children added later are drawn above earlier ones, so the axes and labels appear over
        /// the grid lines.
        /// </summary>
        public void DrawBackground()
        {
            ClearBackground();

            if (MathEngine.GraphSettings.Grid_Show)
                DrawGrid();

            if (MathEngine.GraphSettings.X_Axis_Show)
                DrawAxis_X();
            if (MathEngine.GraphSettings.Y_Axis_Show)
                DrawAxis_Y();

            if (MathEngine.GraphSettings.X_Axis_Numbers_Show)
                DrawAxix_X_Numbers();
            if (MathEngine.GraphSettings.Y_Axis_Numbers_Show)
                DrawAxix_Y_Numbers();
        }

        /// <summary>
        /// Lines start at pixel 0, not at the origin, so they meet the axes only when X_Zero and
        /// Y_Zero are multiples of GridStep; GridStep must be positive or the loops never end.
        /// </summary>
        public void DrawGrid()
        {
            for (var x = 0; x < MyCanvasBackground.ActualWidth; x += MyGraphModel.GridStep)
            {
                Line line = new Line();
                line.Stroke = Brushes.LightGray;
                line.X1 = x;
                line.Y1 = 0;
                line.X2 = x;
                line.Y2 = MyCanvasBackground.ActualHeight;
                MyCanvasBackground.Children.Add(line);
            }

            for (var y = 0; y < MyCanvasBackground.ActualHeight; y += MyGraphModel.GridStep)
            {
                Line line = new Line();
                line.Stroke = Brushes.LightGray;
                line.X1 = 0;
                line.Y1 = y;
                line.X2 = MyCanvasBackground.ActualWidth;
                line.Y2 = y;
                MyCanvasBackground.Children.Add(line);
            }
        }

        public void DrawAxis_X()
        {
            //X Line
            Line xline = new Line();
            xline.Stroke = Brushes.Gray;
            xline.X1 = 0;
            xline.Y1 = MyGraphModel.Y_Zero;
            xline.X2 = MyCanvasBackground.ActualWidth;
            xline.Y2 = MyGraphModel.Y_Zero;
            MyCanvasBackground.Children.Add(xline);
        }

        /// <summary>
        /// Writes 99 labels on each side of the origin at multiples of GridNumberStep, one grid
        /// cell apart, just below the x axis; PlotText drops those that fall off the canvas.
        /// </summary>
        public void DrawAxix_X_Numbers()
        {
            double x = MyGraphModel.X_Zero;
            double y = MyGraphModel.Y_Zero + 1;

            SolidColorBrush gray = new SolidColorBrush(Colors.Gray);

            //Plot X
            for (int i = 1; i < 100; i++)
            {
                //Detect the distance
                string label = $"{i * (MathEngine.GraphSettings.GridNumberStep)}";
                // The indent moves a label left of its tick by an amount set by its length; for
                // example, with GridNumberStep 5 and i = 3 the label "15" has length 2, so indent
                // is 7 and x = X_Zero+3*GridStep-7.
                int indent = label.Length + 3;
                if (label.Length == 2)
                    indent = 7;
                if (label.Length == 3)
                    indent = 12;
                if (label.Length == 4)
                    indent = 14;

                PlotText(x + i * MyGraphModel.GridStep - indent, y, label, gray);
            }
            for (int i = 1; i < 100; i++)
            {
                //Detect the distance
                string label = $"-{i * (MathEngine.GraphSettings.GridNumberStep)}";
                // Negative labels include the minus sign, so "-5" gets 2+7 = 9, "-10" gets 11 and
                // "-100" gets 15.
                int indent = label.Length + 7;
                if (label.Length == 3)
                    indent = 11;
                if (label.Length == 4)
                    indent = 15;

                PlotText(x - i * MyGraphModel.GridStep - indent, y, label, gray);
            }
        }

        public void DrawAxis_Y()
        {
            //Y Line
            Line yline = new Line();
            yline.Stroke = Brushes.Gray;
            yline.X1 = MyGraphModel.X_Zero;
            yline.Y1 = 0;
            yline.X2 = MyGraphModel.X_Zero;
            yline.Y2 = MyCanvasBackground.ActualHeight;
            MyCanvasBackground.Children.Add(yline);
        }

        /// <summary>
        /// Labels start 8 pixels left of the y axis; positive values step upward by subtracting
        /// i*GridStep, negative values step downward, and each is raised by offset 7.
        /// </summary>
        public void DrawAxix_Y_Numbers()
        {
            double x = MyGraphModel.X_Zero - 8;
            double y = MyGraphModel.Y_Zero;

            SolidColorBrush gray = new SolidColorBrush(Colors.Gray);

            //Plot Y
            int offset = 7;
            for (int i = 1; i < 100; i++)
            {
                //Detect the distance
                string label = $"{i * (MathEngine.GraphSettings.GridNumberStep)}";

                // For "-10" in the second loop the length is 3, so indent is 15 and the label
                // starts at X_Zero-8-15; positive labels of 1 to 4 characters get 1, 8, 16 and 23.
                int indent = label.Length;
                if (label.Length == 2)
                    indent = 8;
                if (label.Length == 3)
                    indent = 16;
                if (label.Length == 4)
                    indent = 23;

                PlotText(x - indent, y - i * MyGraphModel.GridStep - offset, label, gray);
            }
            for (int i = 1; i < 100; i++)
            {
                //Detect the distance
                string label = $"-{i * MathEngine.GraphSettings.GridNumberStep}";
                int indent = label.Length + 6;
                if (label.Length == 3)
                    indent = 15;
                if (label.Length == 4)
                    indent = 23;
                if (label.Length == 5)
                    indent = 30;

                PlotText(x - indent, y + i * MyGraphModel.GridStep - offset, label, gray);
            }
        }

        /// <summary>
        /// Connects consecutive points in gray on the background canvas, so n points give n-1
        /// segments, while an empty or one-point list draws only the background; any segment with
        /// an endpoint off the canvas is skipped.
        /// </summary>
        public void DrawBackgroundAndDefaultWave(List<Point> points)
        {
            ClearBackground();
            DrawBackground();

            SolidColorBrush gray = new SolidColorBrush(Colors.Gray);

            for (var i = 0; i < points.Count - 1; i++)
                DrawLine(points[i].X, points[i].Y, points[i + 1].X, points[i + 1].Y, MyCanvasBackground, gray);
        }

        /// <summary>
        /// Removes only the plotted foreground shapes; the grid, axes and labels stay on the
        /// background canvas.
        /// </summary>
        public void Clear()
        {
            MyCanvas.Children.Clear();
        }

        public void ClearBackground()
        {
            MyCanvasBackground.Children.Clear();
        }

        public void ClearBoth()
        {
            Clear();
            ClearBackground();
        }
    }
}
