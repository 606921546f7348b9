/*
 * Shows a modal info window whose version line is filled in, at construction, from the running
 * assembly's version.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using settings_exchanger.Models;

namespace settings_exchanger.UI
{
    /// <summary>
    /// Interaktionslogik für InfoWindow.xaml
    /// </summary>
    public partial class InfoWindow : Window
    {
        public InfoWindow()
        {
            InitializeComponent();
            LbVersion.Text = $"Version: {Assembly.GetExecutingAssembly().GetName().Version}";
        }
    }
}
