// Stand-in for the CefSharp browser, which these machines can't get: the WPF control of CefSharp.Wpf with only
// the members that rensaren.core uses. It has no engine behind it: the browser is never initialized, there is
// no IBrowser, and nothing is painted.
using System;
using System.Windows.Controls;

namespace CefSharp.Structs
{
    public struct Rect
    {
        public Rect(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public int X { get; }

        public int Y { get; }

        public int Width { get; }

        public int Height { get; }
    }
}

namespace CefSharp.Wpf
{
    using Rect = CefSharp.Structs.Rect;

    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        public bool IsBrowserInitialized => false;

        public bool IsDisposed => false;

        public IBrowser GetBrowser()
        {
            return null;
        }

        /// <summary>
        /// Null while the control has no browser.
        /// </summary>
        public IBrowserHost GetBrowserHost()
        {
            return GetBrowser()?.GetHost();
        }

        /// <summary>
        /// The size the offscreen renderer paints at: the control's own size.
        /// </summary>
        protected virtual Rect GetViewRect()
        {
            return new Rect(0, 0, (int)Math.Ceiling(ActualWidth), (int)Math.Ceiling(ActualHeight));
        }

        /// <summary>
        /// Called with each painted frame; with no engine, no frame comes.
        /// </summary>
        protected virtual void OnPaint(bool isPopup, Rect dirtyRect, IntPtr buffer, int width, int height)
        {
        }
    }
}
