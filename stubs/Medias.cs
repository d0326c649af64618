// Stand-in for the Vlc.DotNet library, which NuGet does not serve: a media is parsed by nothing, so
// its duration stays zero. The real Vlc.DotNet assemblies take its place to play video.
using System;
using Vlc.DotNet.Core;

namespace Vlc.DotNet.Core.Medias
{
    public abstract class MediaBase
    {
        public event VlcEventHandler<MediaBase, int> ParsedChanged;
        public TimeSpan Duration { get; }
    }

    public class PathMedia : MediaBase
    {
        public PathMedia(string path)
        {
        }
    }
}
