using System.Windows;

namespace RootsCalculator;
/// <summary>
/// Interaction logic for App.xaml
/// </summary>
public partial class App : Application
{
}
