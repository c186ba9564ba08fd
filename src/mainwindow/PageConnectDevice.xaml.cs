/*
 * Page for choosing a device connection by WLAN or USB, shown as two checkboxes that act as tabs.
 * On load the page selects the tab in defaultTabIndex, and on unload it resets that index to 0.
 * changeStyle keeps exactly one box checked.
 */
using MultiScreen.velvilix.commonui;
using MultiScreen.velvilix.commonutil;
using System.Windows;
using System.Windows.Controls;

namespace MultiScreen.velvilix.mainwindow
{
    /// <summary>
    /// PageConnectDevice.xaml 的交互逻辑
    /// </summary>
    public partial class PageConnectDevice : Page
    {
        /// <summary>
        /// Tab selected at load: 0 for WLAN, any other value for USB. Callers set it before the
        /// page loads.
        /// </summary>
        public int defaultTabIndex = 0;

        public PageConnectDevice()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Utils.printMeminfo("PageConnectDevice_Loaded");
            this.changeStyle(this.defaultTabIndex);
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // Reset so the next load opens on WLAN unless a caller sets the index again.
            this.defaultTabIndex = 0;
            Utils.printMeminfo("PageConnectDevice_Unloaded");
        }

        /// <summary>
        /// A click on the other box selects its panel: 0 for WLAN, 1 for USB.
        /// </summary>
        private void cbx_connect_Checked(object sender, RoutedEventArgs e)
        {
            this.changeStyle(sender == cbx_wlan_connect ? 0 : 1);
        }

        internal void changeStyle(int tabIndex)
        {
            if (tabIndex == 0)
            {
                cbx_wlan_connect.IsChecked = true;
                // The checked box stops taking clicks, so the user cannot uncheck it and leave no
                // tab selected. Only the other box can be clicked.
                cbx_wlan_connect.IsHitTestVisible = false;
                cbx_usb_connect.IsChecked = false;
                cbx_usb_connect.IsHitTestVisible = true;
            }
            else
            {
                cbx_wlan_connect.IsChecked = false;
                cbx_wlan_connect.IsHitTestVisible = true;
                cbx_usb_connect.IsChecked = true;
                cbx_usb_connect.IsHitTestVisible = false;
            }
        }
    }
}
