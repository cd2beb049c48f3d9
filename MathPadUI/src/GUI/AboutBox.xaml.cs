/*
 * A dialog that shows the version number of the assembly holding it and closes when OK is clicked.
 */
using System.Windows;

namespace MathPadUI.GUI
{
    public partial class AboutBox : Window
    {
        public AboutBox()
        {
            InitializeComponent();
            VersionText.Text = "Version " + typeof(AboutBox).Assembly.GetName().Version;
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
