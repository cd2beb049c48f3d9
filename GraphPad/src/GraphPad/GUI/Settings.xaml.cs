/*
 * Shows and edits graph display and plotting options. When opened, it reads them from the static
 * MathEngine.GraphSettings and from the owner window's MyGraphModel, then writes each change back
 * as the user edits a control. Every handler pairs one setting with a refresh of the owning
 * MainWindow, and the refresh depends on what changed: axis and grid toggles call
 * RedrawBackground, grid number and grid step edits call Redraw, plot style and colour call
 * RedrawForeground, and range, increment and parsing options call Do. Text fields are parsed on
 * each change, and any unparsable or rejected value leaves the stored setting as it was.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace GraphPad.GUI
{
    /// <summary>
    /// Логика взаимодействия для Settings.xaml
    /// </summary>
    public partial class Settings : Window
    {

        /// <summary>
        /// Owning window whose model and redraw methods every handler uses; only the constructor
        /// taking a MainWindow sets it.
        /// </summary>
        private MainWindow TargetWindow;

        public Settings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills each control from the current settings so the dialog opens showing the live
        /// values.
        /// </summary>
        public Settings(MainWindow window)
        {
            InitializeComponent();
            TargetWindow = window;
            numberIncrementTextBox.Text = MathEngine.GraphSettings.GridNumberStep.ToString();
            gridStepTextBox.Text = TargetWindow.MyGraphModel.GridStep.ToString();


             
            // Maps enum values to combo box positions, with index 0 for Discrete and index 1 for
            // Continuous; plotStyleComboBox_SelectionChanged reads the selection back using the
            // same order.
            if (MathEngine.GraphSettings.PlotStyle == MathEngine.PlotStyle.Discrete)
                plotStyleComboBox.SelectedIndex = 0;
            else if (MathEngine.GraphSettings.PlotStyle == MathEngine.PlotStyle.Continuous)
                plotStyleComboBox.SelectedIndex = 1;

            if (MathEngine.GraphSettings.PlotColor == MathEngine.PlotColor.RedGreen)
                plotColorsComboBox.SelectedIndex = 0;
            else if (MathEngine.GraphSettings.PlotColor == MathEngine.PlotColor.ViolentBlack)
                plotColorsComboBox.SelectedIndex = 1;

            // Numbers are turned into text with the current culture, and the TextChanged handlers
            // parse them back with double.Parse in that same culture.
            startIndexTextBox.Text = MathEngine.GraphSettings.StartIndex.ToString();
            endIndexTextBox.Text = MathEngine.GraphSettings.EndIndex.ToString();
            inputIncrementTextBox.Text = MathEngine.GraphSettings.InputIncrement.ToString();

            plotFunctionDefinitionsCheckBox.IsChecked = MathEngine.GraphSettings.PlotFunctionDefinitions;
            
            plotYSyntaxCheckBox.IsChecked = MathEngine.GraphSettings.PlotYSyntax;

            plotExpressionsContainingASingleFunctionCheckBox.IsChecked = MathEngine.GraphSettings.ReturnVectorForExpressionsContainingAtLeastOneFunctionAndASingleInput;


        }

        /// <summary>
        /// Copies the checked state straight into GraphSettings; this setting only affects the grid
        /// and axes, so only the background is redrawn.
        /// </summary>
        private void gridCheckBox_Click(object sender, RoutedEventArgs e)
        {
            MathEngine.GraphSettings.Grid_Show = (sender as CheckBox).IsChecked.Value;
            TargetWindow.RedrawBackground();
        }

        private void xAxisCheckBox_Click(object sender, RoutedEventArgs e)
        {
            MathEngine.GraphSettings.X_Axis_Show = (sender as CheckBox).IsChecked.Value;
            TargetWindow.RedrawBackground();
        }

        private void yAxisCheckBox_Click(object sender, RoutedEventArgs e)
        {
            MathEngine.GraphSettings.Y_Axis_Show = (sender as CheckBox).IsChecked.Value;
            TargetWindow.RedrawBackground();
        }

        private void xAxisNumbersCheckBox_Click(object sender, RoutedEventArgs e)
        {
            MathEngine.GraphSettings.X_Axis_Numbers_Show = (sender as CheckBox).IsChecked.Value;
            TargetWindow.RedrawBackground();
        }

        private void yAxisNumbersCheckBox_Click(object sender, RoutedEventArgs e)
        {
            MathEngine.GraphSettings.Y_Axis_Numbers_Show = (sender as CheckBox).IsChecked.Value;
            TargetWindow.RedrawBackground();
        }

        private void numberIncrementTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Parse failures from partial input such as an empty box or a lone "-" are swallowed,
            // so the last valid step stays in effect while the user is typing.
            try
            {
                MathEngine.GraphSettings.GridNumberStep = double.Parse(numberIncrementTextBox.Text);
                TargetWindow.Redraw();
            }
            catch (Exception)
            {

              
            }
            
        }

        private void gridStepTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                int inputValue = int.Parse(gridStepTextBox.Text);
                // Only steps from 10 to 100 inclusive are applied. For example, "5" or "150" parse
                // but return early, while "40" changes the model's grid step and triggers a
                // redraw.
                if (inputValue > 100 || inputValue < 10)
                    return;
                TargetWindow.MyGraphModel.ChangeGridStep(inputValue);
                TargetWindow.Redraw();
            }
            catch (Exception)
            {


            }
                       
                
  
        }

        private void plotStyleComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any index other than 1, including -1 when nothing is selected, falls back to
            // Discrete.
            int selectedIndex = (sender as ComboBox).SelectedIndex;
            MathEngine.PlotStyle selectedPlotStyle = MathEngine.PlotStyle.Discrete;
            if (selectedIndex == 1)
                selectedPlotStyle = MathEngine.PlotStyle.Continuous;

            // Skips the update and redraw when the selection already matches the setting, such as
            // when the constructor selects the current style.
            if (selectedPlotStyle != MathEngine.GraphSettings.PlotStyle)
            {
                MathEngine.GraphSettings.PlotStyle = selectedPlotStyle;
                TargetWindow.RedrawForeground();

            }

        }

        private void plotColorsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Uses the same mapping as the style box: index 1 is ViolentBlack and anything else is
            // RedGreen.
            int selectedIndex = (sender as ComboBox).SelectedIndex;
            MathEngine.PlotColor selectedPlotColor = MathEngine.PlotColor.RedGreen;
            if (selectedIndex == 1)
                selectedPlotColor = MathEngine.PlotColor.ViolentBlack;

            if (selectedPlotColor != MathEngine.GraphSettings.PlotColor)
            {
                MathEngine.GraphSettings.PlotColor = selectedPlotColor;
                TargetWindow.RedrawForeground();

            }
        }

        private void startIndexTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            double newValue = 0;

            try
            {

                newValue = double.Parse(startIndexTextBox.Text);
                // A parsed zero is ignored rather than stored, so typing "0" keeps the previous
                // start index. A value such as "2.5" is stored, and Do runs again with the new
                // value.
                if (newValue == 0)
                    return;

                MathEngine.GraphSettings.StartIndex = newValue;
                TargetWindow.Do();
            }

            catch (Exception)
            {


            }



        }

        private void endIndexTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {

            double newValue = 0;

            try
            {

                newValue = double.Parse(endIndexTextBox.Text);
                // As with the start index, zero is never stored as the end index.
                if (newValue == 0)
                    return;

                MathEngine.GraphSettings.EndIndex = newValue;
                TargetWindow.Do();
            }

            catch (Exception)
            {


            }
        }

        private void inputIncrementTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {

            double newValue = 0;

            try
            {

                newValue = double.Parse(inputIncrementTextBox.Text);
                // Zero is rejected here as well, leaving the previous increment in place.
                if (newValue == 0)
                    return;

                MathEngine.GraphSettings.InputIncrement = newValue;
                TargetWindow.Do();
            }

            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Like the range fields, these check box options call Do rather than one of the redraw
        /// methods after storing the new value.
        /// </summary>
        private void plotFunctionDefinitionsCheckBox_Click(object sender, RoutedEventArgs e)
        {
            MathEngine.GraphSettings.PlotFunctionDefinitions = (sender as CheckBox).IsChecked.Value;
            TargetWindow.Do();
        }

        private void plotYSyntaxCheckBox_Click(object sender, RoutedEventArgs e)
        {
            MathEngine.GraphSettings.PlotYSyntax = (sender as CheckBox).IsChecked.Value;
            TargetWindow.Do();
        }

        private void plotExpressionsContainingASingleFunctionCheckBox_Click(object sender, RoutedEventArgs e)
        {
            MathEngine.GraphSettings.ReturnVectorForExpressionsContainingAtLeastOneFunctionAndASingleInput = (sender as CheckBox).IsChecked.Value;
            TargetWindow.Do();
        }
    }
    }
