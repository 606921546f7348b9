/*
 * Holds one installed version and the package path chosen for it. The Import view reads both the
 * Cad field and TbImportFilePath when its import button runs.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using settings_exchanger.Models;
using settings_exchanger.Properties;

namespace settings_exchanger.UI.Components
{
    /// <summary>
    /// Interaktionslogik für ImportExpanderContent.xaml
    /// </summary>
    public partial class ImportExpanderContent : UserControl
    {
        public MegaCad Cad;

        public ImportExpanderContent(MegaCad cad)
        {
            // Cad is assigned before InitializeComponent so the instance is complete before any
            // handler can fire.
            Cad = cad;
            InitializeComponent();
        }

        private void BtnChooseFile_OnClick(object sender, RoutedEventArgs e)
        {
            var fileDialog = new System.Windows.Forms.OpenFileDialog();
            // The dialog starts in the default export folder and lists only .zip packages.
            fileDialog.InitialDirectory = Settings.Default.defaultExportPath;
            fileDialog.Filter = "MegaCAD Export Packages (*.zip)|*.zip";
            var result = fileDialog.ShowDialog();
            // The text box changes only on OK, so cancelling keeps any path chosen earlier.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                TbImportFilePath.Text = fileDialog.FileName;
            }
                
        }
    }
}
