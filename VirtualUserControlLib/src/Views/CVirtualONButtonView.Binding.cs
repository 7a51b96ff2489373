using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using VirtualUserControlLib.ViewModels;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// The button view of a CButtonViewModel (its DataContext): background, caption, font size and
    /// enable state come from the view model, and left press/release go to it.
    /// </summary>
    public partial class CVirtualONButtonView
    {
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            SetBinding(BackgroundProperty, new Binding("ButtonBackGround"));
            SetBinding(ContentProperty, new Binding("ButtonCaption"));
            SetBinding(FontSizeProperty, new Binding("SetFontSize"));
            SetBinding(IsEnabledProperty, new Binding("IsBtnEnable"));
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            ((CButtonViewModel)DataContext).vOnMouseButton(true);
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            ((CButtonViewModel)DataContext).vOnMouseButton(false);
        }
    }
}
