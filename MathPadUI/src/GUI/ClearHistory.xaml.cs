/*
 * Lists saved history headers read from the history file on load and shows the stored input for
 * the header the user selects.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MathEngine.Tools;


namespace MathPadUI.GUI {
    public partial class ClearHistory : Window {
        private readonly MainWindow CalcPadWindow;
        private List<string> Content;

        public ClearHistory(MainWindow calcpad_window){
            InitializeComponent();
            CalcPadWindow = calcpad_window;
            Topmost = CalcPadWindow.Topmost;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            List<string> Headers = FileReadWrite.ReadHeadersFromHistoryFile();
            Content = FileReadWrite.ReadInputFromHistoryFile();
            HistoryListBox.ItemsSource = Headers;
        }

        private void HistoryListBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Content is read alongside the headers and indexed by the same selected position, so
            // both lists must keep the same order.
            HistoryTextBox.Text = Content[HistoryListBox.SelectedIndex];
        }
    }
}
