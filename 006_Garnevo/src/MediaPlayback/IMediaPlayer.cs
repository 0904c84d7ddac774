/*
 * A disposable player that loads media from a URL and freezes or unfreezes. It captures a Bitmap
 * snapshot and exposes the movie size, loading state and dev tools.
 */
using System;
using System.Drawing;
using Loading;

namespace MediaPlayback
{
    internal interface IMediaPlayer : IDisposable
    {
        void LoadMediaFromUrl(string url);

        void ChangeFreezedState(bool frozen);

        Bitmap MakeSnapShot();

        Size MovieSize { get; }

        ILoadable LoadingState { get; }

        void ShowDevTools();
    }
}
