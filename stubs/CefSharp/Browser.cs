// Stand-in for the CefSharp browser, which these machines can't get: the browser, its frames and its host,
// with only the members that rensaren.core calls. The engine behind them is not rebuilt.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CefSharp
{
    public interface IWebBrowser
    {
        bool IsBrowserInitialized { get; }

        bool IsDisposed { get; }

        /// <summary>
        /// Null while no browser has been created.
        /// </summary>
        IBrowser GetBrowser();
    }

    public interface IBrowser
    {
        IFrame MainFrame { get; }

        List<string> GetFrameIdentifiers();

        IFrame GetFrameByIdentifier(string identifier);

        IBrowserHost GetHost();
    }

    public interface IFrame
    {
        string Url { get; }

        Task<JavascriptResponse> EvaluateScriptAsync(string script);

        Task<string> GetSourceAsync();
    }

    public interface IBrowserHost
    {
        int WindowlessFrameRate { get; set; }

        void WasResized();
    }

    public class JavascriptResponse
    {
        /// <summary>
        /// False when the script threw inside the page.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// The script's return value, null for undefined or null.
        /// </summary>
        public object Result { get; set; }
    }

    public static class WebBrowserExtensions
    {
        /// <summary>
        /// Null while the control has no browser.
        /// </summary>
        public static IFrame GetMainFrame(this IWebBrowser browser)
        {
            return browser.GetBrowser()?.MainFrame;
        }

        public static Task<string> GetSourceAsync(this IWebBrowser browser)
        {
            IFrame mainFrame = browser.GetMainFrame();
            if (mainFrame == null)
            {
                throw new System.InvalidOperationException("The browser has not been created, so it has no main frame.");
            }

            return mainFrame.GetSourceAsync();
        }
    }
}
