/*
 * A WPF main window that evaluates the text of a math page with a CalcPad, shows the textual
 * results and plots the numeric ones. Edits or button clicks go through Do into Calculate, which
 * evaluates the page, writes the output box, clears MyCanvas and redraws results on it. Grid, axes
 * and axis labels live on MyCanvasBackground, so they are cleared and redrawn separately from
 * results. Every drawing converts graph coordinates to canvas pixels using MyGraphModel's GridStep
 * and origin (X_Zero, Y_Zero) together with GraphSettings.GridNumberStep. Zooming and resizing
 * change MyGraphModel first and then redraw, so drawing always reads the updated model.
 */
using AppCore;
using GraphPad.GUI;
using MathEngine;
using MathEngine.CalcPadItems;
using MathEngine.DataTypes;
using MathEngine.Tokens;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GraphPad
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Index of the CalcPad page that is evaluated and drawn; nothing here changes it from 0.
        /// </summary>
        private int PageNumber = 0;

        /// <summary>
        /// Holds the evaluated pages; Calculate compares its stored page text with the box text to
        /// choose between a refresh and a full evaluation.
        /// </summary>
        private CalcPad MyMathPad = new CalcPad();
        private TextBox CurrentTextBox;
        private TextBox CurrentOutputBox;

        /// <summary>
        /// When true, Do swallows any exception from Calculate and reports it only in the status
        /// box.
        /// </summary>
        private bool CatchErrors = true;
        private bool IsMouseLeftButtonDown = false;

        private Settings MySettingsWindow;

        /// <summary>
        /// Shared by Calculate and DrawOutput; each resets it before timing its own phase.
        /// </summary>
        private Stopwatch Clock = new Stopwatch();
        private string MathTime = string.Empty;
        private string DrawTime = string.Empty;

        public GraphModel MyGraphModel;

        public MainWindow()
        {
            // The canvas has not been laid out yet, so the sizes handed to the model here are
            // those of an unmeasured control; MyCanvas_SizeChanged later passes the real ones
            // through ChangeSize.
            this.InitializeComponent();

            CurrentTextBox = MathPageBox;
            CurrentOutputBox = MathPageOutput;

            MyMathPad.Page[0].EvalMode = EvalMode.Precision;
            MyGraphModel = new GraphModel(this.MyCanvas.ActualWidth, this.MyCanvas.ActualHeight, 70, 2, 2);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // By Loaded the window has been laid out, so the background canvas has the dimensions
            // the grid loops use.
            DrawBackground();
            SetInfo();

        }
        private void Window_Closed(object sender, EventArgs e)
        {
            // Only the most recently opened settings window is tracked, so only that one is closed
            // with this window.
            if (MySettingsWindow != null)
            {
                MySettingsWindow.Close();
            }
        }

        /// <summary>
        /// Do calculations with/without try/catch
        /// </summary>
        public void Do()
        {
            if (CatchErrors)
            {
                try
                {
                    Calculate();
                }
                catch (Exception)
                {
                    // Whatever was drawn or written before the exception stays on screen.
                    StatusBox.Text = "Failure!";
                }
            }
            else
            {
                Calculate();
            }
        }


        /// <summary>
        /// Do maths and draw output
        /// </summary>
        public void Calculate()
        {
            string text = CurrentTextBox.Text;
            // Cleared first so messages appended while drawing are not mixed with the previous
            // run's status.
            StatusBox.Clear();

            Clock.Reset();
            Clock.Start();
            // Unchanged text is computed again, since the graph settings may have changed.
            if (text == MyMathPad.Page[PageNumber].Text) { MyMathPad.Page[PageNumber].RefreshEvaluation(); }
            else { MyMathPad.Page[PageNumber].EvaluateFullPage(text); }
            Clock.Stop();
            MathTime = Clock.ElapsedMilliseconds.ToString();

            // Output text for the whole page is read only after evaluation so it reflects the
            // current results.
            string FullOutputText = MyMathPad.ToStringPageOutput(PageNumber);
            CurrentOutputBox.Text = FullOutputText;

            // Old result shapes are removed before drawing; the background canvas is left as it
            // is.
            Clear();
            DrawOutput();

            // DrawTime was set by DrawOutput just above, so both timings belong to this run.
            StatusBox.Text = string.Format("Math: {0}ms, Draw: {1}ms", MathTime, DrawTime);
        }

        public void SetInfo()
        {
            // Shows the upper corner first, then the lower corner of the visible graph range.
            InfoBox.Text = string.Format("(X: {0}, Y: {1}) (X: {2}, Y: {3})", MyGraphModel.X_Max, MyGraphModel.Y_Max, MyGraphModel.X_Min, MyGraphModel.Y_Min);
        }


        /// <summary>
        /// Draw whole math page output
        /// </summary>
        private void DrawOutput()
        {
            // Counts loop lines drawn so far; it selects the colour in sequence mode, so the first
            // loop line gets index 1 and the second index 2.
            int count = 0;

            Clock.Reset();
            Clock.Start();

            SolidColorBrush brush;

            foreach (var item in MyMathPad.Page[PageNumber])
            {
                // Only BigData lines holding loop results and Data lines whose result is a 2D vector
                // produce drawings; other lines, summations among them, are shown as text only.
                if (item.Type == MathLineType.BigData && item is LoopLine)
                {
                    count++;
                    brush = GetBrush(count);

                    LoopLine MyLine = (LoopLine)item;

                    if (GraphSettings.PlotStyle == PlotStyle.Points)
                    {
                        DrawOutputAsPoints(MyLine, brush);
                    }
                    else if (GraphSettings.PlotStyle == PlotStyle.Line)
                    {
                        DrawOutputAsLines(MyLine, brush);
                    }
                }
                else if (item.Type == MathLineType.Data)
                {
                    // Single 2D-vector results use the default point colour and the big point
                    // size, regardless of PlotColor.
                    brush = new SolidColorBrush(GraphSettings.DefaultPointColor);

                    LiteralToken MyOutput = (item as ExpressionLine).MathOutput.Result;

                    if (MyOutput.Type == SpecificType.Vector2DToken)
                    {
                        Vector2D Output = ((MathEngine.Tokens.LiteralTokens.Vector2DLiteralToken)MyOutput).Value;
                        PlotPoint(Output.X, Output.Y, GraphSettings.BigPointSize, brush);
                    }
                }
            }

            Clock.Stop();
            DrawTime = Clock.ElapsedMilliseconds.ToString();
        }

        /// <summary>
        /// Draw line output points as points in plane
        /// </summary>
        /// <param name="line">loopLine</param>
        /// <param name="brush"></param>
        private void DrawOutputAsPoints(LoopLine line, SolidColorBrush brush)
        {
            // A loop line without results draws nothing.
            if (line.Results != null)
            {
                foreach (var item in line.Results)
                {
                    PlotPoint(item.X, item.Y, brush);
                }
            }
        }

        /// <summary>
        /// Draw line output points as connected lines
        /// </summary>
        /// <param name="line"></param>
        /// <param name="brush"></param>
        private void DrawOutputAsLines(LoopLine line, SolidColorBrush brush)
        {
            if (line.Results != null)
            {
                // Each consecutive pair of results forms one segment, so n results give n - 1
                // segments; with 0 or 1 result the loop does not run.
                for (int i = 0; i < line.Results.Count - 1; i++)
                {
                    DrawLine(line.Results[i].X, line.Results[i].Y, line.Results[i + 1].X, line.Results[i + 1].Y, brush);
                }
            }
        }

        /// <summary>
        /// Chooses the brush for one loop line from GraphSettings.PlotColor; Sequence varies with
        /// count, Same yields no brush (null), Black is fixed, and any other value throws.
        /// </summary>
        private SolidColorBrush GetBrush(int count = 0)
        {
            switch (GraphSettings.PlotColor)
            {
                case PlotColor.Sequence:
                    return ColorMediaTool.BrushSequence(count);
                case PlotColor.Same:
                    return null;
                case PlotColor.Black:
                    return new SolidColorBrush(ColorMediaTool.Black);
                default:
                    throw new Exception("Color type not found!");
            }
        }


        /// <summary>
        /// Draw one point
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="size"></param>
        /// <param name="brush"></param>
        private void PlotPoint(double x, double y)
        {
            PlotPoint(x, y, new SolidColorBrush(GraphSettings.DefaultPointColor));
        }
        private void PlotPoint(double x, double y, SolidColorBrush brush)
        {
            PlotPoint(x, y, GraphSettings.PointSize, brush);
        }
        /// <summary>
        /// Converts to canvas pixels and skips points outside the canvas; the range is half-open,
        /// so a point exactly at ActualWidth or ActualHeight is dropped.
        /// </summary>
        private void PlotPoint(double x, double y, int size, SolidColorBrush brush)
        {
            // One grid cell of GridStep pixels spans GridNumberStep graph units. With GridStep 70,
            // GridNumberStep 2 and X_Zero 300, graph x = 4 maps to 4 * 70 / 2 + 300 = 440.
            x = x * MyGraphModel.GridStep / GraphSettings.GridNumberStep + MyGraphModel.X_Zero;
            // Canvas y grows downward, so the value is mirrored about Y_Zero. With Y_Zero 200,
            // graph y = 4 gives 400 - (140 + 200) = 60, that is 140 pixels above the origin.
            y = 2 * MyGraphModel.Y_Zero - (y * MyGraphModel.GridStep / GraphSettings.GridNumberStep + MyGraphModel.Y_Zero);

            if (x >= MyCanvas.ActualWidth || y >= MyCanvas.ActualHeight || x < 0 || y < 0)
            {
                return;
            }

            DrawCircle(x, y, size, brush);
        }

        /// <summary>
        /// Draw a circle in the center.
        /// </summary>
        /// <param name="circle"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void DrawCircle(System.Windows.Shapes.Ellipse circle, double x, double y)
        {
            // Shifts by half the size so the circle is centred on the point; a size-6 circle at
            // (100, 50) gets left 97 and top 47.
            x -= circle.Width / 2;
            y -= circle.Height / 2;

            Canvas.SetLeft(circle, x);
            Canvas.SetTop(circle, y);
            MyCanvas.Children.Add(circle);
        }
        private void DrawCircle(double x, double y, int size, SolidColorBrush brush)
        {
            // A circle with an infinite coordinate is not added; a note is appended to the status
            // text instead.
            if (double.IsInfinity(x) || double.IsInfinity(y))
            {
                StatusBox.Text += "Vector(s) containing infinity were found and skipped.";
                return;
            }
            System.Windows.Shapes.Ellipse circle = new System.Windows.Shapes.Ellipse();
            circle.Height = size;
            circle.Width = size;
            circle.Fill = brush;
            DrawCircle(circle, x, y);
        }


        /// <summary>
        /// Transform graph coordinates into canvas coordinates
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private Point TransformPoint(double x, double y)
        {
            // Same mapping as PlotPoint, without the bounds check, so callers must clip the
            // returned point themselves.
            x = x * MyGraphModel.GridStep / GraphSettings.GridNumberStep + MyGraphModel.X_Zero;
            y = 2 * MyGraphModel.Y_Zero - (y * MyGraphModel.GridStep / GraphSettings.GridNumberStep + MyGraphModel.Y_Zero);
            return new Point(x, y);
        }

        /// <summary>
        /// Draw a line segment
        /// </summary>
        private void DrawLine(double x1, double y1, double x2, double y2, SolidColorBrush brush)
        {
            Point p1 = TransformPoint(x1, y1);
            Point p2 = TransformPoint(x2, y2);
            double X1 = p1.X;
            double Y1 = p1.Y;
            double X2 = p2.X;
            double Y2 = p2.Y;

            // If either end lies outside the canvas the whole segment is dropped rather than
            // clipped at the edge, so a curve leaving the view simply ends at the last pair fully
            // inside.
            if (X1 >= MyCanvas.ActualWidth || Y1 >= MyCanvas.ActualHeight || X1 < 0 || Y1 < 0)
            {
                return;
            }
            if (X2 >= MyCanvas.ActualWidth || Y2 >= MyCanvas.ActualHeight || X2 < 0 || Y2 < 0)
            {
                return;
            }

            System.Windows.Shapes.Line line = new System.Windows.Shapes.Line();
            line.Stroke = brush;
            line.X1 = X1;
            line.Y1 = Y1;
            line.X2 = X2;
            line.Y2 = Y2;
            MyCanvas.Children.Add(line);
        }

        /// <summary>
        /// Write text at postion defined by coordinates
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="text"></param>
        /// <param name="brush"></param>
        private void PlotText(double x, double y, string text, SolidColorBrush brush)
        {
            // The 12-pixel margin on the right and bottom drops labels that would start too close
            // to those edges.
            if (x >= MyCanvas.ActualWidth - 12 || y >= MyCanvas.ActualHeight - 12 || x < 0 || y < 0)
            {
                return;
            }

            DrawText(x, y, text, brush);
        }

        /// <summary>
        /// Draw text at desired location.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="text"></param>
        /// <param name="brush"></param>
        private void DrawText(double x, double y, string text, SolidColorBrush brush)
        {
            TextBlock Text = new TextBlock();
            Text.Text = text;
            Text.Foreground = brush;
            Text.FontFamily = GraphSettings.DefaultFontFamily;

            Canvas.SetLeft(Text, x);
            Canvas.SetTop(Text, y - Text.RenderSize.Height);
            // Labels go to the background canvas, so they survive Clear and are removed only by
            // ClearBackground.
            MyCanvasBackground.Children.Add(Text);
        }
        
        /// <summary>
        /// Draw background: grid, axix and numbers
        /// </summary>
        private void DrawBackground()
        {
            // Children added later paint over earlier ones, so the order grid, axes, numbers keeps
            // the axes and labels on top of the grid lines.
            if (GraphSettings.Grid_Show)
            {
                DrawGrid();
            }
            if (GraphSettings.X_Axis_Show)
            {
                DrawAxis_X();
            }
            if (GraphSettings.Y_Axis_Show)
            {
                DrawAxis_Y();
            }
            if (GraphSettings.X_Axis_Numbers_Show)
            {
                DrawAxix_X_Numbers();
            }
            if (GraphSettings.Y_Axis_Numbers_Show)
            {
                DrawAxix_Y_Numbers();
            }
        }
        
        /// <summary>
        /// Draw a grid: x lines and y lines
        /// </summary>
        private void DrawGrid()
        {
            // Vertical lines start at the left edge and repeat every GridStep pixels; this loop
            // and the next add lines while the coordinate is below the canvas size.
            for (int i = 0; i < MyCanvasBackground.ActualWidth; i += MyGraphModel.GridStep)
            {
                System.Windows.Shapes.Line gridLine = new System.Windows.Shapes.Line();
                gridLine.Stroke = System.Windows.Media.Brushes.LightGray;
                gridLine.X1 = i;
                gridLine.Y1 = 0;
                gridLine.X2 = i;
                gridLine.Y2 = MyCanvasBackground.ActualHeight;
                MyCanvasBackground.Children.Add(gridLine);
            }
            for (int j = 0; j < MyCanvasBackground.ActualHeight; j += MyGraphModel.GridStep)
            {
                System.Windows.Shapes.Line gridLine = new System.Windows.Shapes.Line();
                gridLine.Stroke = System.Windows.Media.Brushes.LightGray;
                gridLine.X1 = 0;
                gridLine.Y1 = j;
                gridLine.X2 = MyCanvasBackground.ActualWidth;
                gridLine.Y2 = j;
                MyCanvasBackground.Children.Add(gridLine);
            }
        }
        
        /// <summary>
        /// Draw x axis.
        /// </summary>
        private void DrawAxis_X()
        {
            System.Windows.Shapes.Line xLine = new System.Windows.Shapes.Line();
            xLine.Stroke = System.Windows.Media.Brushes.Gray;
            xLine.X1 = 0;
            // The x axis is the horizontal line through the origin's canvas y.
            xLine.Y1 = MyGraphModel.Y_Zero;
            xLine.X2 = MyCanvasBackground.ActualWidth;
            xLine.Y2 = MyGraphModel.Y_Zero;
            MyCanvasBackground.Children.Add(xLine);
        }
        
        /// <summary>
        /// Draw y axis.
        /// </summary>
        private void DrawAxis_Y()
        {
            System.Windows.Shapes.Line yLine = new System.Windows.Shapes.Line();
            yLine.Stroke = System.Windows.Media.Brushes.Gray;
            yLine.X1 = MyGraphModel.X_Zero;
            yLine.Y1 = 0;
            yLine.X2 = MyGraphModel.X_Zero;
            yLine.Y2 = MyCanvasBackground.ActualHeight;
            MyCanvasBackground.Children.Add(yLine);
        }

        /// <summary>
        /// Draw x axis numbers.
        /// </summary>
        private void DrawAxix_X_Numbers()
        {
            // Labels sit one pixel below the x axis.
            double x = MyGraphModel.X_Zero;
            double y = MyGraphModel.Y_Zero + 1;

            SolidColorBrush MyBrush = new SolidColorBrush(Colors.Gray);

            // Labels for 99 cells on each side are generated; those beyond the canvas are dropped
            // by PlotText.
            for (int i = 1; i < 100; i++)
            {
                string myText = string.Format("{0}", i * GraphSettings.GridNumberStep);
                
                // s moves the label left according to its character count so it ends near its grid
                // line. With GridNumberStep 1, "5" gives s = 4 and "10" gives s = 7.
                int s = myText.Length + 3;
                if (myText.Length == 2) s = 7;
                if (myText.Length == 3) s = 12;
                if (myText.Length == 4) s = 14;

                PlotText(x + i * MyGraphModel.GridStep - s, y, myText, MyBrush);
            }
            for (int i = 1; i < 100; i++)
            {
                string myText = string.Format("-{0}", i * GraphSettings.GridNumberStep);

                // Negative labels are one character longer because of the minus sign; "-5" gives s
                // = 9 and "-10" gives s = 11.
                int s = myText.Length + 7;
                if (myText.Length == 3) s = 11;
                if (myText.Length == 4) s = 15;

                PlotText(x - i * MyGraphModel.GridStep - s, y, myText, MyBrush);
            }
        }

        /// <summary>
        /// Draw y axis numbers.
        /// </summary>
        private void DrawAxix_Y_Numbers()
        {
            // Labels end 8 pixels left of the y axis before the length offset s is subtracted.
            double x = MyGraphModel.X_Zero - 8;
            double y = MyGraphModel.Y_Zero;
            SolidColorBrush MyBrush = new SolidColorBrush(Colors.Gray);

            // m shifts every label up by 7 pixels relative to its grid line.
            int m = 7; //Offset

            for (int i = 1; i < 100; i++)
            {
                string myText = string.Format("{0}", i * GraphSettings.GridNumberStep);

                int s = myText.Length;
                if (myText.Length == 2) s = 8;
                if (myText.Length == 3) s = 16;
                if (myText.Length == 4) s = 23;

                // Positive values go upward, so their canvas y decreases by one GridStep per
                // label.
                PlotText(x - s, y - i * MyGraphModel.GridStep - m, myText, MyBrush);
            }
            for (int i = 1; i < 100; i++)
            {
                string myText = string.Format("-{0}", i * GraphSettings.GridNumberStep);
                int s = myText.Length + 6;
                if (myText.Length == 3) s = 15;
                if (myText.Length == 4) s = 23;
                if (myText.Length == 5) s = 30;

                // Negative values go downward on the canvas, the opposite direction to the
                // positive labels.
                PlotText(x - s, y + i * MyGraphModel.GridStep - m, myText, MyBrush);
        }
        }
        
        /// <summary>
        /// Redraw foreground and background
        /// </summary>
        public void Redraw()
        {
            // Both canvases are cleared and redrawn, which is needed after GridStep changes
            // because both results and grid depend on it.
            RedrawForeground();
            RedrawBackground();
        }

        /// <summary>
        /// Clear and redraw foreground.
        /// </summary>
        public void RedrawForeground()
        {
            Clear();
            DrawOutput();
        }

        /// <summary>
        /// Clear and redraw background.
        /// </summary>
        public void RedrawBackground()
        {
            ClearBackground();
            DrawBackground();
        }
        
        /// <summary>
        /// Clear foreground.
        /// </summary>
        private void Clear()
        {
            MyCanvas.Children.Clear();
        }
        
        /// <summary>
        /// Clear background.
        /// </summary>
        private void ClearBackground()
        {
            MyCanvasBackground.Children.Clear();
        }

        /// <summary>
        /// Cleat all
        /// </summary>
        private void ClearBoth()
        {
            Clear();
            ClearBackground();
        }


        /// <summary>
        /// With AutoCalc on, each text change evaluates and redraws the page immediately.
        /// </summary>
        private void MathPageBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if (GraphSettings.AutoCalc) Do();
        }

        private void CalculateButton_Click(object sender, RoutedEventArgs e)
        {
            Do();
        }

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            // Removes only the plotted results; the grid, axes and labels on the background canvas
            // stay.
            Clear();
        }

        private void SettingsButton_Click(object sender, RoutedEventArgs e)
        {
            // A new settings window is created on every click; the field keeps only the latest
            // one, which receives this window.
            MySettingsWindow = new Settings(this);

            MySettingsWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // Mirrors this window's Topmost so the settings window is not hidden behind it.
            if (this.Topmost)
            {
                MySettingsWindow.Topmost = true;
            }

            MySettingsWindow.Show();
        }

        private void ExampleButton_Click(object sender, RoutedEventArgs e)
        {
            // Each assignment to Text raises TextChanged, so with AutoCalc on the page is also
            // evaluated after every line; the explicit Calculate below runs once more on the
            // finished text.
            MathPageBox.Text = "loop(x,sec(x),0,100,+0.1)" + Environment.NewLine;
            MathPageBox.Text += "plot sinx" + Environment.NewLine;
            MathPageBox.Text += "plot cosx" + Environment.NewLine;
            MathPageBox.Text += "graph tanx" + Environment.NewLine;
            // Called directly rather than through Do, so an exception here is not caught.
            Calculate();
        }



        private void ZoomInButton_Click(object sender, RoutedEventArgs e)
        {
            ZoomIn();
        }

        private void ZoomOutButton_Click(object sender, RoutedEventArgs e)
        {
            ZoomOut();
        }
        
        private void MyCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Resizing is ignored while the left mouse button is flagged as down.
            if (IsMouseLeftButtonDown) return;

            // The model gets the new size before Do so the results are drawn with the updated
            // origin.
            MyGraphModel.ChangeSize(MyCanvas.ActualWidth, MyCanvas.ActualHeight);

            Do();
            // The grid and labels depend on canvas size, so the background is rebuilt after the
            // model changes.
            ClearBackground();
            DrawBackground();

            // The visible range changes with the canvas size, so the info text is refreshed.
            SetInfo();
        }
        
        private void MyCanvas_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // A positive wheel delta zooms in; zero or negative zooms out.
            if (e.Delta > 0)
            {
                ZoomIn();
            }
            else
            {
                ZoomOut();
            }
        }

        
        private void ZoomIn()
        {
            // GridStep grows in steps of 10 while below 100; starting at 90, one step reaches 100
            // and the check below disables the zoom-in button.
            if (MyGraphModel.GridStep < 100)
            {
                ZoomInButton.IsEnabled = true;
                ZoomOutButton.IsEnabled = true;
                MyGraphModel.ChangeGridStep(MyGraphModel.GridStep + 10);
            }
            if (MyGraphModel.GridStep >= 100)
            {
                ZoomInButton.IsEnabled = false;
            }
            Redraw();
        }

        private void ZoomOut()
        {
            // Mirrors ZoomIn: GridStep shrinks by 10 while above 20, and reaching 20 or less
            // disables the zoom-out button.
            if (MyGraphModel.GridStep > 20)
            {
                ZoomOutButton.IsEnabled = true;
                ZoomInButton.IsEnabled = true;
                MyGraphModel.ChangeGridStep(MyGraphModel.GridStep - 10);
            }
            if (MyGraphModel.GridStep <= 20)
            {
                ZoomOutButton.IsEnabled = false;
            }
            // Redraws even when the step did not change, for example when GridStep was already at
            // its limit.
            Redraw();
        }
    }
}
