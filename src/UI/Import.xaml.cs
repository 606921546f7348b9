/*
 * Lists each installed version with an ImportExpanderContent where a package file is chosen. The
 * import button imports every version whose chosen path points to an existing file. When the
 * backup box is ticked, that version is first exported with the flagged settings into the default
 * backup folder, and only then is its package imported. A success message follows the loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using settings_exchanger.Models;
using settings_exchanger.UI.Components;
using CheckBox = System.Windows.Controls.CheckBox;
using UserControl = System.Windows.Controls.UserControl;
using settings_exchanger.Structs;
using settings_exchanger.Properties;

namespace settings_exchanger.UI
{
    /// <summary>
    /// Interaction logic for Import.xaml
    /// </summary>
    public partial class Import : UserControl
    {
        public List<Expander> ImportExpanders = new List<Expander>();

        public Import()
        {
            InitializeComponent();
            SetUp();
        }

        public void SetUp()
        {
            var cads = MegaCad.getInstalledMccVersions();
            foreach (var cad in cads)
            {
                var exp = new Expander();
                exp.Header = cad.Version;
                exp.Content = new ImportExpanderContent(cad);
                ImportExpanders.Add(exp);
                VersionStack.Children.Add(exp);
            }
        }

        /// <summary>
        /// The default backup folder is created if absent, before exporting into it. The path that
        /// Export returns is not used here.
        /// </summary>
        private void CreateBackup(MegaCad cad)
        {
            var stte = new SettingsToExport();
            stte.Allstl = true;
            stte.Dimval = true;
            stte.Keymapping = true;
            stte.LastMacFactor = true;
            stte.Laygrp = true;
            stte.Linetyp = true;
            stte.Lstyle = true;
            stte.Material = true;
            stte.Txtval = true;
            stte.Menu = true;
            stte.Views = true;
            stte.Xhatch = true;
            var backup = new ExportPackage(cad, stte);
            if (!Directory.Exists(Settings.Default.defaultBackupPath))
                Directory.CreateDirectory(Settings.Default.defaultBackupPath);
            backup.Export(Settings.Default.defaultBackupPath);
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            foreach (var expander in ImportExpanders)
            {
                var ctrl = (ImportExpanderContent)expander.Content;
                // An empty box, or a path whose file does not exist, skips this version without a
                // message, and no backup is made for it either.
                if (ctrl.TbImportFilePath.Text != "" && File.Exists(ctrl.TbImportFilePath.Text))
                {
                    if (CbCreateBackup.IsChecked == true)
                    {
                        // The backup is written before the ImportPackage for this version is
                        // created and run.
                        CreateBackup(ctrl.Cad);
                    }

                    var package = new ImportPackage(ctrl.Cad, ctrl.TbImportFilePath.Text);
                    package.Import();
                }
            }

            // The message depends only on at least one version being listed, not on whether any
            // file was actually imported.
            if (ImportExpanders.Count > 0)
            {
                MessageBox.Show("Der Import wurde erfolgreich abgeschlossen!",
                    "Import erfolgreich", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }
    }
}
