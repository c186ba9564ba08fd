/*
 * A WPF window that serves as a bottom toolbar for a VideoContainer. Its back, home and recent
 * buttons forward clicks to the container's main window and then hand game-key focus back to the
 * container. The Click handlers are attached when the window loads. resizeBottomToolBar picks a
 * style from the orientation and the connected device type and passes it to updateStyle.
 * FullScreenSize docks the window as a 36-pixel strip along the bottom edge of the screen size
 * reported by Utils.
 */
using MultiScreen.velvilix.commonutil;
using MultiScreen.velvilix.distributebuswapper;
using System.Windows;
using System.Windows.Controls;

namespace MultiScreen.velvilix.mainwindow
{
    /// <summary>
    /// VideoBottomToolBar.xaml 的交互逻辑
    /// </summary>
    public partial class VideoBottomToolBar : Window
    {
        /// <summary>
        /// Container given at construction. The click handlers stop early when it is null; when it
        /// is set, they reach the main window through it.
        /// </summary>
        private VideoContainer mVideoContainer;
        public enum BottomBarStyle
        {
            style_mobile_portrait_normal_window,     // 手机竖屏普通窗口
            style_mobile_portrait_max_window,
            style_mobile_landscape_normal_window,
            style_mobile_landscape_max_window,
            style_pad_portrait_normal_window,
            style_pad_portrait_max_window,
            style_pad_landscape_normal_window,
            style_pad_landscape_max_window
        }

        /// <summary>
        /// Starts as the phone portrait normal style.
        /// </summary>
        public BottomBarStyle bottomBarStyle = BottomBarStyle.style_mobile_portrait_normal_window;
        
        public VideoBottomToolBar(VideoContainer videoContainer)
        {
            InitializeComponent();
            this.mVideoContainer = videoContainer;
        }

        /// <summary>
        /// The back action is forwarded only when the container has a main window.
        /// changeGameKeyFocus runs either way, so focus returns to the container after every click
        /// that gets past the null check.
        /// </summary>
        private void btn_back_Click(object sender, RoutedEventArgs e)
        {
            if (null == this.mVideoContainer)
            {
                return;
            }

            if (null != mVideoContainer.getMainWindow())
            {
                mVideoContainer.getMainWindow().backButton_Click(sender, e);
            }
            this.mVideoContainer.changeGameKeyFocus();
        }

        /// <summary>
        /// Same pattern as the back handler, but it forwards to the main window's home handler.
        /// </summary>
        private void btn_home_Click(object sender, RoutedEventArgs e)
        {
            if (null == this.mVideoContainer)
            {
                return;
            }
            if (null != mVideoContainer.getMainWindow())
            {
                mVideoContainer.getMainWindow().homeButton_Click(sender, e);
            }
            this.mVideoContainer.changeGameKeyFocus();
        }

        /// <summary>
        /// Same pattern as the back handler, but it forwards to the main window's recent-apps
        /// handler.
        /// </summary>
        private void btn_recent_Click(object sender, RoutedEventArgs e)
        {
            if (null == this.mVideoContainer)
            {
                return;
            }
            if (null != mVideoContainer.getMainWindow())
            {
                mVideoContainer.getMainWindow().recentButton_Click(sender, e);
            }
            this.mVideoContainer.changeGameKeyFocus();
        }

        public void resizeBottomToolBar(bool isVertical)
        {
            // Portrait style is chosen only when the bar is vertical and the device is a phone; any
            // other combination, including a vertical bar on another type, falls through to
            // landscape. mVideoContainer must not be null here, unlike in the click handlers.
            if (isVertical
                && (this.mVideoContainer.CONNECT_DEVICE_TYPE == (int)DistributeBusStruct.DeviceType.enumDSP_Phone))
            {
                updateStyle(BottomBarStyle.style_mobile_portrait_normal_window);
            }
            else
            {
                updateStyle(BottomBarStyle.style_mobile_landscape_normal_window);
            }
        }

        public void updateStyle(BottomBarStyle style)
        {
            switch (style)
            {
                case BottomBarStyle.style_mobile_portrait_normal_window:
                    // 手机竖屏普通窗口
                    break;
                case BottomBarStyle.style_mobile_portrait_max_window:
                    break;
                case BottomBarStyle.style_mobile_landscape_normal_window:
                    // 手机横屏普通窗口
                    break;
                case BottomBarStyle.style_mobile_landscape_max_window:
                    break;
                case BottomBarStyle.style_pad_portrait_normal_window:
                    break;
                case BottomBarStyle.style_pad_portrait_max_window:
                    break;
                case BottomBarStyle.style_pad_landscape_normal_window:
                    break;
                case BottomBarStyle.style_pad_landscape_max_window:
                    break;
                default:
                    break;
            }
        }

        public void ShowMaxBottomBar()
        {
            
        }

        private void maxBottomToolBar_Loaded(object sender, RoutedEventArgs e)
        {
            // The three buttons are wired here on Loaded, each through a lambda that passes its
            // sender and arguments on to the matching private handler.
            btn_back.Click += (sender, e) => btn_back_Click(sender, e);
            btn_home.Click += (sender, e) => btn_home_Click(sender, e);
            btn_recent.Click += (sender, e) => btn_recent_Click(sender, e);
        }

        // 全屏大小
        public void FullScreenSize()
        {
            this.ShowInTaskbar = false;
            // Top is the screen height minus the bar height, so the 36-high window sits against
            // the bottom edge. For example, a screen 1080 high gives Top = 1044.
            this.Top = Utils.computerScreenSize().Height - 36;
            this.Left = 0;
            this.Width = Utils.computerScreenSize().Width;
            this.Height = 36;
            // The inner maxBottomToolBar element is sized to the window's new width and height so
            // that it fills the whole strip.
            maxBottomToolBar.Width = this.Width;
            maxBottomToolBar.Height = this.Height;
        }
    }
}
