/*
 * Hosts the keyboard-mapping list in a window whose content is built by a PopupKeyboardManager,
 * which receives this window as its IPopupKeyboardCallback. The on… methods are that callback
 * side: through them the window closes itself, records whether another keyboard may be added,
 * shows the empty-list view, resizes the list border and sets the initial state of the mapping
 * checkbox. The checkbox handlers show or hide the disable masks and enable or disable the add
 * button, then forward the change to the manager. The canAddKeyboard flag, set through
 * onUpdateAddKeyboardEnabled, decides whether the add button starts an add or shows a limit
 * notice.
 */
using MultiScreen.velvilix.commonui;
using MultiScreen.velvilix.commonutil;
using MultiScreen.velvilix.keyboard;
using MultiScreen.velvilix.keyboardmanager;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static MultiScreen.velvilix.mainwindow.PageConnectDevice;

namespace MultiScreen.velvilix.mainwindow
{
    /// <summary>
    /// KeyboardListWindow.xaml 的交互逻辑
    /// </summary>
    public partial class KeyboardListWindow : Window, IPopupKeyboardCallback
    {
        /// <summary>
        /// Starts true, so adding is allowed until the callback reports otherwise.
        /// </summary>
        private bool canAddKeyboard = true;
        private PopupKeyboardManager mPopupKeyboardManager;
        public KeyboardListWindow(KeyboardManager keyboardManager)
        {
            InitializeComponent();
            mPopupKeyboardManager = new PopupKeyboardManager(keyboardManager,contentPanel, this); 

        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            LoggerUtils.Debug("KeyboardListWindow_OnClosed");
        }

        public void showWindow()
        {
            // The manager's showAboveToolbar runs before Show, so its work is done before the
            // window appears.
            this.mPopupKeyboardManager.showAboveToolbar();
            this.Show();
        }

        public void closeWindow()
        {
            // Close is called only while the window is visible; a call on a hidden window does
            // nothing.
            if (this.IsVisible)
            {
                this.Close();
            }
        }

        private void btn_close_window_Click(object sender, RoutedEventArgs e)
        {
            LoggerUtils.Debug("btn_close_window_Click.IsVisible:" + this.IsVisible);
            closeWindow();
         
        }

        private void btn_add_keyboard_Click(object sender, RoutedEventArgs e)
        {
            if (canAddKeyboard)
            {
                // The window is closed first; only then does the manager handle the add.
                onCloseKeyboardPopup();
                mPopupKeyboardManager.add_keyboard_Click();
            }
            else
            {
                // Reached once the callback has set canAddKeyboard to false; a modal notice shows
                // the limit text instead.
                AlertDialog alert = new AlertDialog(AlertDialog.Type.TYPE_NOTIRY);
                alert.changeNoticeDescription(ResourceCluture.GetString("keyboard_size_reach_max"));
                alert.ShowDialog();
            }
        }

        private void cbx_keyboard_Checked(object sender, RoutedEventArgs e)
        {
            this.keyboard_disable_mask.Visibility = Visibility.Hidden;
            this.keyboard_add_btn_disable_mask.Visibility = Visibility.Hidden;
            this.btn_add_keyboard.IsEnabled = true;
            this.tb_keyboard_status.Text = ResourceCluture.GetString("keyboard_map_enable");
            this.mPopupKeyboardManager.cbx_keyboard_Checked();

        }

        private void cbx_keyboard_Unchecked(object sender, RoutedEventArgs e)
        {
            this.keyboard_disable_mask.Visibility = Visibility.Visible;
            this.keyboard_add_btn_disable_mask.Visibility = Visibility.Visible;
            this.tb_keyboard_status.Text = ResourceCluture.GetString("keyboard_map_disable");
            // The mask's height is set to the content panel's height so that it covers the list.
            this.keyboard_disable_mask.Height = contentPanel.Height;
            this.btn_add_keyboard.IsEnabled = false;
            this.mPopupKeyboardManager.cbx_keyboard_Unchecked();
        }

        public void onCloseKeyboardPopup()
        {
            LoggerUtils.Debug("关闭popupKeyboard.IsVisible:"+ this.IsVisible);
            this.closeWindow();
        }

        public void onUpdateAddKeyboardEnabled(bool addEnabled)
        {
            this.canAddKeyboard = addEnabled;
        }

        public void onEmptyKeyboardList()
        {
            // Puts empty_keyboard_ui into the content panel as an extra child.
            this.contentPanel.Children.Add(empty_keyboard_ui);
        }

        public void onKeyboardListHeightChanged(double height)
        {
            this.border_keyboard_list.Height = height;
        }

        public void onInitCheckboxState(bool keyboard_state)
        {
            // IsChecked is set before the handlers are attached, so the initial value does not
            // trigger the handlers or their forwarding to the manager.
            this.cbx_keyboard.IsChecked = keyboard_state;
            this.cbx_keyboard.Checked += new RoutedEventHandler(cbx_keyboard_Checked);
            this.cbx_keyboard.Unchecked += new RoutedEventHandler(cbx_keyboard_Unchecked);
            this.tb_keyboard_status.Text = keyboard_state ? ResourceCluture.GetString("keyboard_map_enable") : ResourceCluture.GetString("keyboard_map_disable");
            if (keyboard_state)
            {
                this.keyboard_disable_mask.Visibility = Visibility.Hidden;
                this.keyboard_add_btn_disable_mask.Visibility = Visibility.Hidden;
                this.btn_add_keyboard.IsEnabled = true;
            }
            else
            {
                this.keyboard_disable_mask.Visibility = Visibility.Visible;
                this.keyboard_add_btn_disable_mask.Visibility = Visibility.Visible;
                // As in the unchecked handler, the mask takes the content panel's height.
                this.keyboard_disable_mask.Height = contentPanel.Height;
                this.btn_add_keyboard.IsEnabled = false;
            }
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button pressed, so other buttons are ignored.
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }

    }
}
