using MultiScreen.velvilix.commonutil;
using MultiScreen.velvilix.mainwindow;
using System.Windows;

namespace MultiScreen
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // the game list must be filled before anything asks whether a package is a game
            GameApp.initGAMEList();
            new MainWindow().Show();
        }
    }
}
