// Stand-in for the Vlc.DotNet library, which NuGet does not serve: it loads no libVLC, so Initialize
// and CloseAll do nothing. The real Vlc.DotNet assemblies take its place to play video.
using System;

namespace Vlc.DotNet.Core
{
    public delegate void VlcEventHandler<TSender, TArgs>(TSender sender, VlcEventArgs<TArgs> e);

    public class VlcEventArgs<T> : EventArgs
    {
        public VlcEventArgs(T data)
        {
            Data = data;
        }

        public T Data { get; }
    }

    public static class VlcContext
    {
        public static string LibVlcDllsPath { get; set; }
        public static string LibVlcPluginsPath { get; set; }
        public static VlcStartupOptions StartupOptions { get; } = new VlcStartupOptions();

        public static void Initialize()
        {
        }

        public static void CloseAll()
        {
        }
    }

    public class VlcStartupOptions
    {
        public bool IgnoreConfig { get; set; }
        public VlcLogOptions LogOptions { get; } = new VlcLogOptions();

        public void AddOption(string option)
        {
        }
    }

    public class VlcLogOptions
    {
        public bool LogInFile { get; set; }
        public bool ShowLoggerConsole { get; set; }
    }
}
