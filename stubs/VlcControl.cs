// Stand-in for the Vlc.DotNet library, which NuGet does not serve: the control decodes and shows
// nothing. It keeps what is set on it, setting Media raises Playing, and Pause() switches between
// Paused and Playing. The real Vlc.DotNet assemblies take its place to play video.
using System;
using System.Windows;
using System.Windows.Media;
using Vlc.DotNet.Core;
using Vlc.DotNet.Core.Medias;

namespace Vlc.DotNet.Wpf
{
    public class VlcControl : FrameworkElement
    {
        private MediaBase media;
        private bool isPlaying;

        public event VlcEventHandler<VlcControl, float> PositionChanged;
        public event VlcEventHandler<VlcControl, TimeSpan> TimeChanged;
        public event VlcEventHandler<VlcControl, EventArgs> EndReached;
        public event VlcEventHandler<VlcControl, EventArgs> Paused;
        public event VlcEventHandler<VlcControl, EventArgs> Playing;

        public ImageSource VideoSource { get; }
        public VlcVideoProperties VideoProperties { get; } = new VlcVideoProperties();
        public VlcAudioProperties AudioProperties { get; } = new VlcAudioProperties();
        public float Position { get; set; }
        public float Rate { get; set; } = 1;

        public MediaBase Media
        {
            get { return media; }
            set
            {
                media = value;
                isPlaying = true;
                Playing?.Invoke(this, new VlcEventArgs<EventArgs>(EventArgs.Empty));
            }
        }

        public void Pause()
        {
            isPlaying = !isPlaying;
            (isPlaying ? Playing : Paused)?.Invoke(this, new VlcEventArgs<EventArgs>(EventArgs.Empty));
        }
    }

    public class VlcVideoProperties
    {
        public float Scale { get; set; }
        // No video is decoded, so the size is the main window's design size.
        public Size Size { get; } = new Size(640, 360);
    }

    public class VlcAudioProperties
    {
        public int Volume { get; set; }
        public int Track { get; set; }
        public int TrackCount { get; }
        public bool IsMute { get; set; }
    }
}
