using MultiScreen.velvilix.commonutil;
using MultiScreen.velvilix.distributebuswapper;
using MultiScreen.velvilix.keyboard.keyui;
using System;
using System.Windows;

namespace MultiScreen.velvilix.mainwindow
{
    /// <summary>
    /// VideoContainer.xaml 的交互逻辑
    /// </summary>
    public partial class VideoContainer : Window
    {
        /// <summary>
        /// The connected device's DistributeBusStruct.DeviceType.
        /// </summary>
        public int CONNECT_DEVICE_TYPE = (int)DistributeBusStruct.DeviceType.enumDSP_Phone;

        private MainWindow mMainWindow;
        private VideoBottomToolBar mBottomToolBar;
        private PageNFrame mPageNFrame;
        /// <summary>
        /// Null until the first size is known, so the bar gets its style then.
        /// </summary>
        private bool? mIsVertical = null;

        public VideoContainer(MainWindow mainWindow)
        {
            InitializeComponent();
            this.mMainWindow = mainWindow;
            btn_key_map.Content = ResourceCluture.GetString("video_menu_item_keymap");

            mBottomToolBar = new VideoBottomToolBar(this);
            mPageNFrame = new PageNFrame(this);
            video_panel.Children.Add(mPageNFrame);
        }

        public MainWindow getMainWindow()
        {
            return mMainWindow;
        }

        public VideoBottomToolBar getBottomToolBar()
        {
            return mBottomToolBar;
        }

        public void changeGameKeyFocus()
        {
            // keyboard focus lives in the active window, and a bar click activated the bar
            this.Activate();
            mPageNFrame.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // An owned window stays above its owner and is closed with it. The owner must have
            // been shown before it is set.
            mBottomToolBar.Owner = this;
            mBottomToolBar.SizeToContent = SizeToContent.Height;
            mBottomToolBar.Show();
            placeBottomToolBar();
        }

        private void Window_LocationChanged(object sender, EventArgs e)
        {
            placeBottomToolBar();
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            placeBottomToolBar();

            bool isVertical = e.NewSize.Height > e.NewSize.Width;
            if (mIsVertical != isVertical)
            {
                mIsVertical = isVertical;
                mBottomToolBar.resizeBottomToolBar(isVertical);
            }
        }

        //底部工具栏紧贴在视频窗口下方
        private void placeBottomToolBar()
        {
            mBottomToolBar.Left = this.Left;
            mBottomToolBar.Top = this.Top + this.ActualHeight;
            mBottomToolBar.Width = this.ActualWidth;
        }

        //按键映射
        private void btn_key_map_Click(object sender, RoutedEventArgs e)
        {
            mPageNFrame.showKeyboardList();
        }
    }
}
