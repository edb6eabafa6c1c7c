/*
 * Suppresses two browser features: every context menu is emptied before it is shown, and every
 * download is refused and cancelled.
 */
using CefSharp;

namespace rensaren.core
{
    public class BrowserContextMenuHandler : IContextMenuHandler
    {
        public void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
            // Clearing the model leaves no entries, so even the default menu handling has nothing
            // to show.
            model.Clear();
        }

        public bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
        {
            return false;
        }

        public void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
        {
        }

        public bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
            // False leaves showing the menu to CefSharp's default handling, which now receives the
            // cleared model.
            return false;
        }
    }

    public class DownloadHandler : CefSharp.Handler.DownloadHandler
    {
        protected override bool OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
        {
            LogHelper.Debug("Блокирована попытка скачать файл: " + downloadItem.SuggestedFileName + ".");
            // True marks the download as handled, and because the callback is never continued, no
            // file is saved.
            return true;
        }

        protected override void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
        {
            // A download that still reports progress is cancelled, but only when its callback
            // exists and is not yet disposed.
            if (callback != null && !callback.IsDisposed)
            {
                callback.Cancel();
            }
        }
    }
}
