/*
 * Shows a window built wholly from its markup, with no added logic.
 */
using System.Windows;

namespace MathPadUI.GUI
{
    public partial class KeyboardShortcuts : Window
    {
        public KeyboardShortcuts()
        {
            InitializeComponent();
        }
    }
}
