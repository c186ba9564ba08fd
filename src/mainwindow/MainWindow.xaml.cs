/*
 * Shows the device connection page in the main frame and opens the video window once the main
 * window is loaded. Its three buttons send the phone's back, home and recent-apps keys as shell
 * input keyevent commands over the bus.
 */
using MultiScreen.velvilix.commonutil;
using MultiScreen.velvilix.distributebuswapper;
using MultiScreen.velvilix.keyboard;
using System.Windows;

namespace MultiScreen.velvilix.mainwindow
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            this.Title = ResourceCluture.GetString("main_window_title");
            main_frame.Navigate(new PageConnectDevice());
        }

        /// <summary>
        /// The video window gets this window, so it can reach it later through getMainWindow.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // There is no connection flow here, so the video window stands for the connected
            // phone's.
            new VideoContainer(this).Show();
        }

        //返回
        public void backButton_Click(object sender, RoutedEventArgs e)
        {
            // The cast puts the key code's number, not its enum name, into the command text.
            DistributedBusStaticLoad.ExecuteRDBCommand("shell input keyevent " + (int)AndroidKeycode.AKEYCODE_BACK);
        }

        //主页
        public void homeButton_Click(object sender, RoutedEventArgs e)
        {
            DistributedBusStaticLoad.ExecuteRDBCommand("shell input keyevent " + (int)AndroidKeycode.AKEYCODE_HOME);
        }

        //最近任务
        public void recentButton_Click(object sender, RoutedEventArgs e)
        {
            DistributedBusStaticLoad.ExecuteRDBCommand("shell input keyevent " + (int)AndroidKeycode.AKEYCODE_APP_SWITCH);
        }
    }
}
