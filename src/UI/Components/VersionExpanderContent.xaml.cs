/*
 * Shows the item checkboxes of one MegaCad version with a select-all box. Checking or unchecking
 * select-all sets every box in ItemBoxes the same way. The public methods let a caller change the
 * checked and enabled states of the item boxes and of select-all separately.
 */
using System.Windows;
using System.Windows.Controls;
using settings_exchanger.Models;

namespace settings_exchanger.UI.Components
{
    /// <summary>
    /// Interaktionslogik für VersionExpanderContent.xaml
    /// </summary>
    public partial class VersionExpanderContent : UserControl
    {
        public MegaCad Cad;

        public VersionExpanderContent(MegaCad cad)
        {
            Cad = cad;
            InitializeComponent();
        }

        private void CbSelectAll_OnChecked(object sender, RoutedEventArgs e)
        {
            SelectEverything();
        }

        private void CbSelectAll_OnUnchecked(object sender, RoutedEventArgs e)
        {
            UnselectEverything();
        }

        public void SelectEverything()
        {
            // The foreach casts each child of ItemBoxes to CheckBox, so every child of that panel
            // must be a CheckBox or the loop throws InvalidCastException.
            foreach (CheckBox box in ItemBoxes.Children)
                box.IsChecked = true;
        }

        public void UnselectEverything()
        {
            foreach (CheckBox box in ItemBoxes.Children)
                box.IsChecked = false;
        }

        public void CheckSelectAll()
        {
            // Changing IsChecked from code raises Checked in WPF, so when the box was unchecked
            // this also runs SelectEverything; UncheckSelectAll clears every item box the same
            // way.
            CbSelectAll.IsChecked = true;
        }

        public void UncheckSelectAll()
        {
            CbSelectAll.IsChecked = false;
        }

        public void LockCheckBoxes()
        {
            // Only IsEnabled changes; each box keeps its checked state.
            foreach (CheckBox box in ItemBoxes.Children)
                box.IsEnabled = false;
        }

        public void UnlockCheckBoxes()
        {
            foreach (CheckBox box in ItemBoxes.Children)
                box.IsEnabled = true;
        }

        public void LockSelectAll()
        {
            CbSelectAll.IsEnabled = false;
        }

        public void UnlockSelectAll()
        {
            CbSelectAll.IsEnabled = true;
        }
    }
}
