/*
 * Lets the user shape the wave y = a·sin(b(x + c)) + d with four text boxes and four sliders, and
 * plots it on a canvas over a fixed sin(x) reference wave. MySineWave holds the current
 * coefficients. Each text or slider handler writes to it, then UpdateView copies it back into
 * every box and slider, recomputes SinePoints from the boxes and redraws. Those writes raise the
 * same change events again, so the Locked flag makes the nested events do nothing. Drawing goes
 * through CGC, which the constructor builds over MyGraphModel, and handlers that run before CGC
 * exists return early.
 */
using AppCore;
using MathEngine;
using SineWaveCalculator.Code;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace SineWaveCalculator
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        CanvasGraphingClass CGC;
        GraphModel MyGraphModel;
        PlotStyle PlotStyle;
        /// <summary>
        /// Set while a handler is pushing values into the controls. The change events raised by
        /// those writes then return at once instead of re-entering the handlers.
        /// </summary>
        bool Locked;
        /// <summary>
        /// Plotted points of the current wave, rebuilt by CalculatePoints. The list is left empty
        /// when any coefficient box fails to parse.
        /// </summary>
        List<Point> SinePoints = new List<Point>();
        /// <summary>
        /// Reference wave sin(x), computed once and drawn with the background by DrawAll.
        /// </summary>
        List<Point> DefaultSinePoints = new List<Point>();
        SineWave MySineWave = new SineWave();
        public MainWindow()
        {
            InitializeComponent();
            GraphSettings.PointSize = 2;
            // The canvas has not been laid out yet, so its actual size is normally zero here.
            // MyCanvas_SizeChanged passes the real size to the model later.
            MyGraphModel = new GraphModel(MyCanvas.ActualWidth, MyCanvas.ActualHeight,
                70, 2, 2);
            MyGraphModel.ChangeAxisLayout(AxisLayoutX.BottomAlign, AxisLayoutY.LeftAlign);
            CGC = new CanvasGraphingClass(MyCanvas, MyCanvasBackground, MyGraphModel);
            CGC.DrawBackground();
            // Fills SinePoints from the initial box text. The first full draw happens when the
            // canvas is first sized.
            CalculatePoints();

            // x runs from 0 to 50 in steps of 0.01, which gives about 5000 points.
            for (double i = 0; i < 50; i+=.01)
            {
                DefaultSinePoints.Add(new Point(i, CalculateY(1,1,0,0,i)));
            }
            
        }

        /// <summary>
        /// Draw all points and lines of graph
        /// </summary>
        private void DrawAll()
        {
            // Redraws the axes and the reference wave, then draws the current wave on top.
            CGC.DrawBackgroundAndDefaultWave(DefaultSinePoints);
            DrawForeground();
        }

        /// <summary>
        /// Draw points that will change depending on sine wave
        /// </summary>
        private void DrawForeground()
        {
            if (CGC == null)
            {
                return;
            }
            
            CGC.Clear();
            DrawSine();
        }

        private void DrawSine()
        {
                SolidColorBrush brush = new SolidColorBrush(GraphSettings.DefaultPointColor);
                DrawSine(brush);
        }

        private void DrawSine(SolidColorBrush brush)
        {
            // Any style other than Points is drawn as connected segments.
            if (PlotStyle == PlotStyle.Points)
            {
                DrawSineAsPoints(brush);
                return;
            }
            DrawSineAsLines(brush);
        }

        private void DrawSineAsPoints(SolidColorBrush brush)
        {
            foreach (Point point in SinePoints)
            {
                CGC.PlotPoint(point.X, point.Y, brush);
            }
        }

        private void DrawSineAsLines(SolidColorBrush brush)
        {
            // Joins each point to the next one, so n points give n − 1 segments, and fewer than
            // two points draw nothing.
            for(int i = 0; i < SinePoints.Count - 1;i++)
            {
                CGC.DrawLine(SinePoints[i].X, SinePoints[i].Y, SinePoints[i + 1].X, SinePoints[i + 1].Y,brush);
            }
        }

        /// <summary>
        /// Callers set Locked first. The text and slider writes below raise TextChanged and
        /// ValueChanged, which would otherwise re-enter the handlers.
        /// </summary>
        public void UpdateView()
        {
            A_TextBox.Text = MySineWave.A.ToString();
            B_TextBox.Text = MySineWave.B.ToString();
            C_TextBox.Text = MySineWave.C.ToString();
            D_TextBox.Text = MySineWave.D.ToString();


            AmplitudeTextBox.Text =  MySineWave.GetAmplitude().ToString();
            PhaseShiftTextBox.Text = MySineWave.GetPhaseShift().ToString();
            // Phase angle is b·c. For example, b = 2 and c = 0.5 give 1.
            PhaseAngleTextBox.Text = (MySineWave.B * MySineWave.C).ToString();
            PeriodTextBox.Text = MySineWave.GetPeriod().ToString();
            FrequencyTextBox.Text = MySineWave.GetFrequency().ToString();
            VerticalShiftTextBox.Text = MySineWave.D.ToString();


            A_Slider.Value = MySineWave.A;
            B_Slider.Value = MySineWave.B;
            C_Slider.Value = MySineWave.C;
            D_Slider.Value = MySineWave.D;
            // Recomputes the points from the text just written, so that SinePoints matches
            // MySineWave.
            CalculatePoints();
            CGC.Clear();
            DrawForeground();
        }

        /// <summary>
        /// Parses the four coefficient boxes. If any of them fails to parse, SinePoints stays empty
        /// and the derived boxes keep their old text.
        /// </summary>
        private void CalculatePoints()
        {
            SinePoints.Clear();
            try
            {

                double a = double.Parse(A_TextBox.Text);
                double b = double.Parse(B_TextBox.Text);
                double c = double.Parse(C_TextBox.Text);
                double d = double.Parse(D_TextBox.Text);

                SetProperties(a, b, c, d);

                double step = .1;

                // When b = 1, x is sampled every 0.1 over [0, 30), about 300 points. Any other b
                // uses a step of 0.02, about 1500 points.
                if (b > 1 || b < 1)
                {
                    step = .02;
                }

                for (double i = 0; i < 30; i += step)
                {
                    SinePoints.Add(new Point(i, CalculateY(a, b, c, d, i)));
                }

            }
            catch (Exception)
            {
                return;
            }
        }

        private Point CalculatePoint(double a, double b, double c, double d, double x)
        {
            double y = CalculateY(a, b, c, d, x);

            return new Point(x,y);
        }

        private double CalculateY(double a, double b, double c, double d, double x)
        {
            // Example: a = 2, b = 1, c = 0, d = 1 at x = π/2 gives 2·1 + 1 = 3.
            return a*Math.Sin(b*(x+c)) + d;
        }

        private void SetProperties(double a, double b, double c, double d)
        {
            AmplitudeTextBox.Text = Math.Abs(a).ToString();
            PhaseShiftTextBox.Text = (-c) .ToString();
            PhaseAngleTextBox.Text = (b*c).ToString();
            // For b = 2 the period is π ≈ 3.1416 and the frequency is 1/π ≈ 0.3183. For b = 0 the
            // period is infinite and the frequency is 0.
            double period = Math.PI*2/b;
            PeriodTextBox.Text = period.ToString();
            FrequencyTextBox.Text = (1/(period)).ToString();
            VerticalShiftTextBox.Text = d.ToString();
        }

        private void SineVariable_TextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {        
            // TextChanged can fire while InitializeComponent applies the XAML text, before the
            // constructor has created CGC.
            if (CGC == null)
            {
                return;
            }

            if (Locked)
            {
                return;
            }

            Locked = true;

            var box = sender as System.Windows.Controls.TextBox;
            string name = box.Name;
            string text = box.Text;
            int caret = box.CaretIndex;
            double value;

            // Unparsable text, such as a lone minus sign, leaves the wave unchanged. UpdateView
            // rewrites every box from MySineWave, and the box being typed in then gets its own
            // text and caret back, so "-" or "1." can be typed on.
            if (double.TryParse(text, out value))
            {
                // The box's Name chooses which coefficient changes. A box with any other name
                // changes nothing but still triggers the refresh below.
                switch (name)
                {
                    case "A_TextBox":
                        MySineWave.A = value;
                        break;
                    case "B_TextBox":
                        MySineWave.B = value;
                        break;
                    case "C_TextBox":
                        MySineWave.C = value;
                        break;
                    case "D_TextBox":
                        MySineWave.D = value;
                        break;
                }
            }

            UpdateView();
            box.Text = text;
            box.CaretIndex = caret;

            Locked = false;
        }

        private void MyCanvas_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            // Resizes the model to the laid-out canvas and redraws everything, including the
            // reference wave.
            MyGraphModel.ChangeSize(MyCanvas.ActualWidth,MyCanvas.ActualHeight);
            DrawAll();
        }

        private void PlotStyleComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var combobox = (sender as System.Windows.Controls.ComboBox);

            // Index 0 selects points, and every other index selects lines.
            if(combobox.SelectedIndex == 0)
            {
                PlotStyle = PlotStyle.Points;
            } else
            {
                PlotStyle = PlotStyle.Lines;
            }

            // Only the foreground is redrawn. DrawForeground returns early if this runs during
            // startup before CGC exists.
            DrawForeground();

        }

        private void A_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Slider events can fire while InitializeComponent applies XAML values, before
            // A_TextBox is assigned. UpdateView would then write to a null box.
            if (A_TextBox == null)
            {
                return;
            }

            if (Locked)
            {
                return;
            }

            Locked = true;
            var slider = (sender as System.Windows.Controls.Slider);
            double newA = slider.Value;

            // Zero becomes 0.1, so the slider never flattens the wave to a line.
            if (newA == 0)
            {
                newA = .1;
            }

            MySineWave.A = newA;
            UpdateView();
            Locked = false;

        }

        private void B_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (B_TextBox == null)
            {
                return;
            }

            if (Locked)
            {
                return;
            }

            Locked = true;
            var slider = (sender as System.Windows.Controls.Slider);
            double newB = slider.Value;

            // Zero becomes 0.1, so the period 2π/b stays finite: 2π/0.1 ≈ 62.83.
            if (newB == 0)
            {
                newB = .1;
            }

            MySineWave.B = newB;
            UpdateView();
            Locked = false;
        }

        private void C_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Locked)
            {
                return;
            }

            Locked = true;
            var slider = (sender as System.Windows.Controls.Slider);
            double newC = slider.Value;

            // A zero value is replaced by 0.1, the same as on the other sliders.
            if (newC == 0)
            {
                newC = .1;
            }

            MySineWave.C = newC;
            UpdateView();
            Locked = false;
        }

        private void D_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Locked)
            {
                return;
            }

            Locked = true;
            var slider = (sender as System.Windows.Controls.Slider);
            double newD = slider.Value;

            if (newD == 0)
            {
                newD = .1;
            }

            MySineWave.D = newD;
            UpdateView();
            Locked = false;
        }

        private void Period_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (B_TextBox == null)
            {
                return;
            }

            if (Locked)
            {
                return;
            }

            Locked = true;
            var slider = (sender as System.Windows.Controls.Slider);
            double period = slider.Value;

            // SetPeriod divides 2π by this value, so zero becomes 0.1, which gives b = 20π ≈
            // 62.83.
            if (period == 0)
            {
                period = .1;
            }

            MySineWave.SetPeriod(period);
            UpdateView();
            Locked = false;
        }

        private void Frequency_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (B_TextBox == null)
            {
                return;
            }


            if (Locked)
            {
                return;
            }

            Locked = true;
            var slider = (sender as System.Windows.Controls.Slider);
            double frequency = slider.Value;

            if (frequency == 0)
            {
                // Zero becomes 0.1, which gives b = 0.2π ≈ 0.628. A value of b = 0 would make the
                // period infinite.
                frequency = .1;
            }

            MySineWave.SetFrequency(frequency);
            UpdateView();
            Locked = false;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Each assignment raises TextChanged with Locked clear, so the wave is updated and
            // redrawn four times, ending at a = 1, b = 1, c = 0, d = 0.
            this.A_TextBox.Text = "1";
            this.B_TextBox.Text = "1";
            this.C_TextBox.Text = "0";
            this.D_TextBox.Text = "0";
        }
    }
}
