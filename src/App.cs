using System;
using System.Windows;

namespace settings_exchanger
{
    /// <summary>
    /// Interaktionslogik für "App.xaml"
    /// </summary>
    public class App : Application
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "6.0.0.0")]
        public void InitializeComponent()
        {
            this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
        }
        
        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "6.0.0.0")]
        public static void Main()
        {
            settings_exchanger.App app = new settings_exchanger.App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
