using System.IO;
using System.Reflection;
using System.Windows;

namespace CuteMP4
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        // The folder of the exe. MainWindow makes it the working directory.
        public static string AppDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        // The movie file given as the first command-line argument, "" when there is none.
        public static string CommandLineArgs = "";

        // Startup runs before StartupUri creates MainWindow, which reads CommandLineArgs.
        void Application_Startup(object sender, StartupEventArgs e)
        {
            if (e.Args.Length > 0)
            {
                CommandLineArgs = e.Args[0];
            }
        }
    }
}
