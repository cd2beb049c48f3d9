/*
 * Starts the WPF application. Main builds App, InitializeComponent points StartupUri at
 * MainWindow.xaml, and Run opens that window and runs the message loop until the application shuts
 * down.
 */
#pragma warning disable CS1591

namespace SineWaveCalculator {
    
    
    /// <summary>
    /// App
    /// </summary>
    public partial class App : global::System.Windows.Application {
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
        }
        
        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.STAThreadAttribute()]
        public static void Main() {
            SineWaveCalculator.App app = new SineWaveCalculator.App();
            // StartupUri has to be set before Run, because Run opens the window it names; without
            // it Run starts with no window.
            app.InitializeComponent();
            app.Run();
        }
    }
}

#pragma warning restore CS1591
