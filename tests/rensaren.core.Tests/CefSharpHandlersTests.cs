/*
 * Checks the two browser handlers through their CefSharp interfaces. It uses small fakes that
 * record what the handlers do: a menu model whose item count drops to zero on Clear, and a
 * download callback that notes Cancel and can pose as disposed.
 */
using CefSharp;
using Xunit;

namespace rensaren.core.Tests
{
    public class CefSharpHandlersTests
    {
        private class MenuModel : IMenuModel
        {
            /// <summary>
            /// Starts above zero so the test can tell that Clear was called.
            /// </summary>
            public int ItemCount = 3;

            public void Clear()
            {
                ItemCount = 0;
            }
        }

        private class DownloadItemCallback : IDownloadItemCallback
        {
            public bool IsDisposed { get; set; }

            public bool IsCancelled { get; private set; }

            public void Cancel()
            {
                IsCancelled = true;
            }
        }

        [Fact]
        public void ContextMenuIsLeftEmpty()
        {
            IContextMenuHandler handler = new BrowserContextMenuHandler();
            var model = new MenuModel();

            // The nulls mean the test expects the handler to touch nothing but the model.
            handler.OnBeforeContextMenu(null, null, null, null, model);

            Assert.Equal(0, model.ItemCount);
            Assert.False(handler.RunContextMenu(null, null, null, null, model, null));
        }

        [Fact]
        public void DownloadIsHandledWithoutStarting()
        {
            IDownloadHandler handler = new DownloadHandler();

            Assert.True(handler.OnBeforeDownload(null, null, new DownloadItem { SuggestedFileName = "setup.exe" }, null));
        }

        [Fact]
        public void DownloadUpdateCancelsOnlyALiveCallback()
        {
            IDownloadHandler handler = new DownloadHandler();
            var liveCallback = new DownloadItemCallback();
            var disposedCallback = new DownloadItemCallback { IsDisposed = true };

            handler.OnDownloadUpdated(null, null, new DownloadItem(), liveCallback);
            handler.OnDownloadUpdated(null, null, new DownloadItem(), disposedCallback);
            // A null callback must not throw, and a disposed one must not be cancelled; only the
            // live one is.
            handler.OnDownloadUpdated(null, null, new DownloadItem(), null);

            Assert.True(liveCallback.IsCancelled);
            Assert.False(disposedCallback.IsCancelled);
        }
    }
}
