/*
 * Handles the main window's menu. The export-folder and backup-folder items each take their path
 * from the application settings, create the folder if it is missing, and then open it in Explorer.
 * The info item opens a modal info window.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using settings_exchanger.UI;
using settings_exchanger.Properties;

namespace settings_exchanger
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void MiExportFolder_OnClick(object sender, RoutedEventArgs e)
        {
            // The folder is created first so that Explorer, started from the WINDIR path, always
            // gets a folder that exists. Without this, a fresh install with no exports yet would
            // have nothing to open.
            if (!Directory.Exists(Settings.Default.defaultExportPath))
                Directory.CreateDirectory(Settings.Default.defaultExportPath);

            Process.Start(Environment.GetEnvironmentVariable("WINDIR") + @"\explorer.exe", Settings.Default.defaultExportPath);
        }

        private void MiBackupFolder_OnClick(object sender, RoutedEventArgs e)
        {
            if (!Directory.Exists(Settings.Default.defaultBackupPath))
                Directory.CreateDirectory(Settings.Default.defaultBackupPath);

            Process.Start(Environment.GetEnvironmentVariable("WINDIR") + @"\explorer.exe", Settings.Default.defaultBackupPath);
        }

        private void MiInfo_OnClick(object sender, RoutedEventArgs e)
        {
            InfoWindow infoWindow = new InfoWindow();
            infoWindow.ShowDialog();
        }
    }
}
