/*
 * Builds one expander for each installed version, each holding a VersionExpanderContent with
 * checkboxes, and turns the ticked boxes into export packages. The export-all checkbox drives
 * every expander's select, check and lock methods at once. The export button can first ask for a
 * target folder. It then exports each version that has at least one box ticked, passing the path
 * returned by one export on to the next, and can open the final folder in Explorer afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using settings_exchanger.Models;
using settings_exchanger.Structs;
using settings_exchanger.UI.Components;
using CheckBox = System.Windows.Controls.CheckBox;
using UserControl = System.Windows.Controls.UserControl;
using settings_exchanger.Properties;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;

namespace settings_exchanger.UI
{
    /// <summary>
    /// Interaction logic for Export.xaml
    /// </summary>
    public partial class Export : UserControl
    {
        /// <summary>
        /// Kept alongside VersionStack so the handlers can reach each VersionExpanderContent
        /// without walking the visual tree. Entries are added only in SetUp.
        /// </summary>
        public List<Expander> MegaCadExpanders = new List<Expander>();
        public Export()
        {
            InitializeComponent();
            SetUp();
        }

        /// <summary>
        /// Called from the constructor after InitializeComponent, because VersionStack must exist
        /// before expanders are added to it. With no installed versions, both the list and the
        /// stack stay empty.
        /// </summary>
        public void SetUp()
        {
            var cads = MegaCad.getInstalledMccVersions();
            foreach (var cad in cads)
            {
                var exp = new Expander();
                exp.Header = cad.Version;
                exp.Content = new VersionExpanderContent(cad);
                MegaCadExpanders.Add(exp);
                VersionStack.Children.Add(exp);
            }
        }

        /// <summary>
        /// Selecting everything also locks the individual boxes, while each version's select-all
        /// box stays usable. The unchecked handler reverses each of the four steps.
        /// </summary>
        private void CbExportAll_OnChecked(object sender, RoutedEventArgs e)
        {
            foreach (var expander in MegaCadExpanders)
            {
                var content = (VersionExpanderContent)expander.Content;
                content.SelectEverything();
                content.CheckSelectAll();
                content.LockCheckBoxes();
                content.UnlockSelectAll();
            }
        }

        private void CbExportAll_OnUnchecked(object sender, RoutedEventArgs e)
        {
            foreach (var expander in MegaCadExpanders)
            {
                var content = (VersionExpanderContent)expander.Content;
                content.UnselectEverything();
                content.UncheckSelectAll();
                content.UnlockCheckBoxes();
                content.LockSelectAll();
            }
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // Stays null unless the custom-path box is ticked and the folder dialog is confirmed
            // with OK. Cancelling leaves it null, so the first export receives null.
            string customPath = null;
            if (CbCustomFilePath.IsChecked == true)
            {
                var d = new FolderBrowserDialog();
                var result = d.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    customPath = d.SelectedPath;
                }
            }

            bool anyActivated = false;
            foreach (var expander in MegaCadExpanders)
            {
                var content = (VersionExpanderContent)expander.Content;
                // Each flag copies one checkbox of this version's content. A fresh instance is
                // used per version, so choices never carry over between versions.
                var stte = new SettingsToExport();
                stte.Allstl = (bool)content.CbAllstl.IsChecked;
                stte.Dimval = (bool)content.CbDimval.IsChecked;
                stte.Keymapping = (bool)content.CbKeymapping.IsChecked;
                stte.LastMacFactor = (bool)content.CbLastMacFactor.IsChecked;
                stte.PartsList = (bool)content.CbPartsListFolder.IsChecked;
                stte.Laygrp = (bool)content.CbLaygrp.IsChecked;
                stte.LaygrpSw = (bool)content.CbLayGrpSw.IsChecked;
                stte.Linetyp = (bool)content.CbLinetyp.IsChecked;
                stte.Lstyle = (bool)content.CbLstyle.IsChecked;
                stte.Material = (bool)content.CbMaterial.IsChecked;
                stte.Txtval = (bool)content.CbTxtval.IsChecked;
                stte.Menu = (bool)content.CbMenu.IsChecked;
                stte.Views = (bool)content.CbViews.IsChecked;
                stte.Xhatch = (bool)content.CbXhatch.IsChecked;

                if (stte.AnyActivated())
                {
                    var export = new ExportPackage(content.Cad, stte);
                    // The returned path replaces customPath and is passed to the next version's
                    // export. For example, when two versions have selections and no folder was
                    // chosen, the first receives null and the second receives whatever the first
                    // returned. The last returned path is the one opened afterwards.
                    customPath = export.Export(customPath);
                }

                // The flag accumulates across versions, so the message appears when at least one
                // version had something ticked, even if later versions had none.
                anyActivated = anyActivated || stte.AnyActivated();
            }

            if (MegaCadExpanders.Count > 0 && anyActivated)
            {
                MessageBox.Show("Der Export wurde erfolgreich abgeschlossen!",
                    "Export erfolgreich!", MessageBoxButton.OK, MessageBoxImage.Information);
            }

            // customPath is still null when nothing was exported and no folder was chosen, so there
            // is no folder to open.
            if (CbOpenFolderAfterExport.IsChecked == true && customPath != null)
            {
                Process.Start(Environment.GetEnvironmentVariable("WINDIR") + @"\explorer.exe", customPath);
            }
        }
    }
}
