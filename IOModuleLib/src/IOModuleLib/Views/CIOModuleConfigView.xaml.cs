/*
 * Code-behind of the I/O module window that passes context menu choices, as the clicked item's
 * header text, to the slot or stage box slot view model the menu is bound to, and passes range
 * checkbox clicks to the slot card.
 */
using System.Windows;
using System.Windows.Controls;
using IOModuleLib.ViewModels;

namespace IOModuleLib.Views
{
    /// <summary>
    /// The I/O module window; forwards menu choices and range clicks to the view models.
    /// </summary>
    public partial class CIOModuleConfigView : Window
    {
        public CIOModuleConfigView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The menu's DataContext must be a CIOSlotCardViewModel, and the Header must be the menu
        /// string itself, because vOnMenuSelect looks the entry up by its text.
        /// </summary>
        private void vOnSlotMenuClick(object sender, RoutedEventArgs e)
        {
            ((CIOSlotCardViewModel)((ContextMenu)sender).DataContext).vOnMenuSelect((string)((MenuItem)e.OriginalSource).Header);
        }

        private void vOnStageBoxSlotMenuClick(object sender, RoutedEventArgs e)
        {
            ((CIOStageBoxSlotViewModel)((ContextMenu)sender).DataContext).vOnMenuSelect((string)((MenuItem)e.OriginalSource).Header);
        }

        private void vOnRangeClick(object sender, RoutedEventArgs e)
        {
            // Tag must hold the owning slot card and DataContext the range, whose Number is its
            // index into Ranges.
            CheckBox cbRange = (CheckBox)sender;
            ((CIOSlotCardViewModel)cbRange.Tag).vToggleRange(((CIORangeViewModel)cbRange.DataContext).Number);
        }
    }
}
