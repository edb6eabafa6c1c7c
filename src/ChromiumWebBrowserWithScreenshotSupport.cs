/*
 * Captures the page shown in an offscreen CefSharp WPF browser as JPEG bytes. The parameterless
 * TakeScreenshot asks the private overload to start a capture, which records the wanted size,
 * lowers the frame rate and forces a resize. CEF then asks GetViewRect for the view size, gets the
 * requested size, and paints a frame into OnPaint on a non-UI thread. OnPaint copies the pixels
 * into a memory section and hands it to the UI thread, which builds an InteropBitmap, completes
 * the shared TaskCompletionSource and restores normal rendering. Meanwhile the caller pumps the
 * dispatcher until the task finishes or a three-second timer fires, then encodes the bitmap.
 */
using CefSharp.Wpf;
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Rect = CefSharp.Structs.Rect;
using Size = System.Windows.Size;
using Timer = System.Timers.Timer;

namespace rensaren.core
{
    /// <summary>
    /// While a capture is active, painted frames go to the capture logic instead of the visible
    /// control, and CEF is told the requested view size.
    /// </summary>
    public class ChromiumWebBrowserWithScreenshotSupport : ChromiumWebBrowser //https://github.com/cefsharp/CefSharp/issues/1650
	{
		/// <summary>
		/// Upper bound on how long the UI thread pumps the dispatcher waiting for the frame; after
		/// that the method gives up and returns null.
		/// </summary>
		private const int SCREENSHOT_EXECUTE_TIMEOUT_MILLISECONDS = 3000;
        /// <summary>
        /// Pbgra32 uses 32 bits, so each pixel takes 4 bytes and a row of width W takes 4·W bytes.
        /// </summary>
        private static readonly PixelFormat _pixelFormat = PixelFormats.Pbgra32;
        private static readonly int _bytesPerPixel = _pixelFormat.BitsPerPixel / 8;

        /// <summary>
        /// Written on the UI thread and read in OnPaint on CEF's paint thread, hence volatile;
        /// while true, GetViewRect and OnPaint switch to capture behaviour.
        /// </summary>
        private volatile bool _isTakingScreenshot;
        private Size? _screenshotSize;
        private int _oldFrameRate;
        /// <summary>
        /// Number of painted frames still to skip before one is captured; OnPaint counts it down.
        /// </summary>
        private int _ignoreFrames;
        /// <summary>
        /// Shared by the starter and OnPaint; a source that has not completed means a capture is in
        /// progress, and new requests are refused.
        /// </summary>
        private TaskCompletionSource<InteropBitmap> _screenshotTaskCompletionSource;


        private CancellationTokenRegistration? _cancellationTokenRegistration;

        [DllImport("kernel32.dll", EntryPoint = "CopyMemory")]
        private static extern void CopyMemory(IntPtr dest, IntPtr src, uint count);

        /// <summary>
        /// Requests a capture at the control's current actual size and returns JPEG bytes, or null
        /// when the capture could not start, failed or timed out.
        /// </summary>
        internal byte[] TakeScreenshot()
        {
            LogHelper.Debug("Получение скриншота открытой в браузере страницы.");

            byte[] screenshotContent = null;

            var screenshotSize = new Size(ActualWidth, ActualHeight);

            var screenshotTask = TakeScreenshot(screenshotSize);
            if (screenshotTask == null)
            {
                LogHelper.WarnDebug("Не удалось инициировать получение скриншота.");
                return null;
            }

            // Precondition failures in the overload arrive here as an already completed task with
            // a null result, so this branch returns null without waiting.
            if (screenshotTask.Status == TaskStatus.RanToCompletion)//проверка, чтобы не блокировался UI-поток на ожидании ответа - только если задача была уже выполнена
            {
                try
                {
                    var result = screenshotTask.Result;
                    if (result != null)
                    {
                        using (var memStrm = new MemoryStream()) //https://stackoverflow.com/a/9885827
                        {
                            // Quality 50 trades detail for size; the same encoding is repeated
                            // below for the case that had to wait.
                            var jpegBitmapEncoder = new JpegBitmapEncoder
                                {
                                    QualityLevel = 50
                                };
                            jpegBitmapEncoder.Frames.Add(BitmapFrame.Create(result));
                            jpegBitmapEncoder.Save(memStrm);
                            screenshotContent = memStrm.ToArray();
                        }
                    }
                }
                catch (Exception exception)
                {
                    LogHelper.WarnDebug($"При формировании скриншота произошла ошибка: {exception}");
                }
                return screenshotContent;
            }
            //следующий блок - ожидание результата выполнения задачи только пока будет ответ либо пока не истечёт время, выделенное на ожидание
            var frame = new DispatcherFrame();
            // The continuation runs on the thread pool and only queues the frame stop onto the
            // dispatcher, so the flag is changed on the UI thread.
            screenshotTask.ContinueWith(_ => Dispatcher.BeginInvoke(new Action(() => { frame.Continue = false; })),//приоритет Normal---NB: в случае, когда ответ получен, завершаем обработку кадров
                				TaskScheduler.Default);
            // Fires once because AutoReset is false; its Elapsed handler runs on a pool thread
            // and, like the continuation, only ends the pumped frame, so whichever happens first
            // ends the wait.
            var continueTimer = new Timer(SCREENSHOT_EXECUTE_TIMEOUT_MILLISECONDS) { AutoReset = false };
            continueTimer.Elapsed += (s, e) => Dispatcher.BeginInvoke(new Action(() =>
                {
                        frame.Continue = false; 
                }));//приоритет Normal---NB: в случае, когда вышёл таймаут, тоже завершаем обработку кадров
            // After Start, the code pumps the dispatcher instead of blocking, because OnPaint
            // completes the task through Dispatcher.BeginInvoke, which could never run on a
            // blocked UI thread.
            continueTimer.Start();

            //<для решения сдвигов>
            WebpageHelper.WindowScrollDownBy(this, 30); //чуть спустили
            CommonLogic.WaitWithDoEvents(100);
            WebpageHelper.WindowScrollDownBy(this, -30); //затем вернули на место
            CommonLogic.WaitWithDoEvents(100);
            //</для решения сдвигов> 

            Dispatcher.PushFrame(frame);//блокировка UI-потока до разблокировки, как только прибудет кадр или истечёт таймаут.
            continueTimer.Stop();
            continueTimer.Dispose();
            // A finished task at this point means the frame arrived before the timeout.
            if (screenshotTask.Status == TaskStatus.RanToCompletion)
            {
                try
                {
                    var result = screenshotTask.Result;
                    if (result != null)
                    {
                        using (var memStrm = new MemoryStream()) //https://stackoverflow.com/a/9885827
                        {
                            var jpegBitmapEncoder = new JpegBitmapEncoder
                            {
                                QualityLevel = 50
                            };
                            jpegBitmapEncoder.Frames.Add(BitmapFrame.Create(result));
                            jpegBitmapEncoder.Save(memStrm);
                            screenshotContent = memStrm.ToArray();
                        }
                    }
                }
                catch (Exception exception)
                {
                    LogHelper.WarnDebug($"При формировании скриншота произошла ошибка: {exception}");
                }
                return screenshotContent;
            }
            // In the code shown, cancellation comes only from a caller-supplied token; in either
            // case no bitmap exists.
            if (screenshotTask.IsCanceled || screenshotTask.IsFaulted)
            {
                LogHelper.WarnDebug($"При формировании скриншота произошла ошибка: Unable to capture screenshot."); //этот варнинг стоит писать, чтобы явно видеть в логе, что скриншота не было создано
                return screenshotContent;
            }
            // Reaching here means the timer ended the frame before the task finished, so null is
            // returned.
            LogHelper.Debug($"Превышена допустимая длительность получения скриншота страницы ({SCREENSHOT_EXECUTE_TIMEOUT_MILLISECONDS} ms).");
            return screenshotContent;
        }

        /// <summary>
        /// Starts a capture and returns its task; each refusal logs why and returns a completed
        /// task with a null result rather than null. The defaults set the frame rate to 1 and skip
        /// no frames.
        /// </summary>
        private Task<InteropBitmap> TakeScreenshot(Size screenshotSizeParam, int? frameRate = 1, int? ignoreFramesParam = 0, CancellationToken? cancellationToken = null)
        {
            var result = Task.FromResult<InteropBitmap>(null);

            // Only one capture may run at a time; the shared source is replaced only after the
            // previous one has completed.
            if (_screenshotTaskCompletionSource != null && !_screenshotTaskCompletionSource.Task.IsCompleted)
            {
                LogHelper.WarnDebug("При формировании скриншота произошла ошибка: Screenshot already in progress, you must wait for the previous screenshot to complete");
                return result;
            }

            if (!IsBrowserInitialized)
            {
                LogHelper.WarnDebug("При формировании скриншота произошла ошибка: Browser has not yet finished initializing or is being disposed");
                return result;
            }

            if (!IsLoaded)
            {
                LogHelper.WarnDebug("При формировании скриншота произошла ошибка: Unable to take screenshot while browser is loading");
                return result;
            }

            var host = this.GetBrowserHost();
            if (host == null)
            {
                LogHelper.WarnDebug("При формировании скриншота произошла ошибка: IBrowserHost is null");
                return result;
            }

            // Continuations are not run inline inside TrySetResult, so the dispatcher callback in
            // OnPaint carries on with its cleanup without waiting for them.
            _screenshotTaskCompletionSource = new TaskCompletionSource<InteropBitmap>(TaskCreationOptions.RunContinuationsAsynchronously);

            if (cancellationToken.HasValue)
            {
                // When a token is given, cancelling it cancels the pending task and disposes its
                // own registration.
                _cancellationTokenRegistration = cancellationToken.Value.Register(() =>
                {
                    _screenshotTaskCompletionSource.TrySetCanceled();

                    _cancellationTokenRegistration?.Dispose();
                }, false);
            }

            if (frameRate.HasValue)
            {
                // The old rate is saved so the UI-thread callback in OnPaint can restore it after
                // the frame is captured.
                _oldFrameRate = host.WindowlessFrameRate;
                host.WindowlessFrameRate = frameRate.Value;
            }

            _screenshotSize = screenshotSizeParam; //Размер изображения

            _isTakingScreenshot = true;//взведение флага

            // Null or negative values become 0; for example, -3 skips no frames.
            _ignoreFrames = Math.Max(ignoreFramesParam ?? 0, 0); //Пропуск кадров

            // Resizing makes CEF call GetViewRect again, which now answers with the capture size,
            // and repaint; the flag and size must be set before this call for that frame to be
            // captured.
            host.WasResized();

            result = _screenshotTaskCompletionSource.Task; //Возвращаем задачу

            return result;
        }

        /// <summary>
        /// Rounding up matches the check in OnPaint: an actual size of 800.4 × 600 becomes an 801 ×
        /// 600 view, and only frames of exactly that size are taken.
        /// </summary>
        protected override Rect GetViewRect()
        {
            if (_isTakingScreenshot)
            {
                // Размер экрана (фрейма), который мы передаём.
                return new Rect(0, 0, (int)Math.Ceiling(_screenshotSize.Value.Width), (int)Math.Ceiling(_screenshotSize.Value.Height));
            }

            return base.GetViewRect();
        }

        // Этот метод вызывается, когда браузер
        // отрисовался на фрейм.
        // Этот метод вызывается из другого потока - не из UI-потока.
        protected override void OnPaint(bool isPopup, Rect dirtyRect, IntPtr buffer, int width, int height)
        {
            // While capturing, base.OnPaint is not called, so these frames do not update the
            // visible control.
            if (_isTakingScreenshot)
            {
                if (_ignoreFrames > 0) //игнорируем какое-то колличество фреймов
                {
                    _ignoreFrames--;
                    return;
                }

                // Если размер фрейма не совпал с запрашиваемым - пропускаем его.
                if (!_screenshotSize.HasValue ||
                    Math.Ceiling(_screenshotSize.Value.Width) != width ||
                    Math.Ceiling(_screenshotSize.Value.Height) != height)
                {
                    return;
                }

                // For example, an 801 × 600 frame gives a stride of 801 × 4 = 3204 bytes and a
                // section of 3204 × 600 = 1,922,400 bytes.
                var stride = width * _bytesPerPixel;
                var memoryMappedFileSize = stride * height;

                MemoryMappedFile mappedFile;

                // The pixels are copied into an unnamed memory-mapped section, which the UI-thread
                // callback later wraps as a bitmap.
                mappedFile = MemoryMappedFile.CreateNew(null, memoryMappedFileSize, MemoryMappedFileAccess.ReadWrite);

                MemoryMappedViewAccessor viewAccessor;

                try
                {
                    viewAccessor = mappedFile.CreateViewAccessor();
                    CopyMemory(viewAccessor.SafeMemoryMappedViewHandle.DangerousGetHandle(), buffer, (uint)memoryMappedFileSize);
                }
                catch (Exception)
                {
                    // If the copy fails, the flag stays set, so a later frame of the right size
                    // gets another attempt.
                    return;
                }

                // Bitmap creation, task completion and restoring the host all run on the UI
                // thread; the flag is cleared only here, after the result is set.
                Dispatcher.BeginInvoke((Action)(() =>
                {
                    var section = mappedFile.SafeMemoryMappedFileHandle.DangerousGetHandle();

                    var interopBitmap = (InteropBitmap)Imaging.CreateBitmapSourceFromMemorySection(section, width, height, _pixelFormat, stride, 0);

                    _screenshotTaskCompletionSource.TrySetResult(interopBitmap);

                    _isTakingScreenshot = false;

                    // Restoring the old frame rate and resizing again returns CEF to the control's
                    // real view size, since GetViewRect now falls through to the base.
                    var browserHost = GetBrowser().GetHost();

                    browserHost.WindowlessFrameRate = _oldFrameRate;

                    browserHost.WasResized();

                    // The view and the section are disposed only after the bitmap has been built
                    // from the section.
                    viewAccessor.Dispose();
                    mappedFile.Dispose();

                    _cancellationTokenRegistration?.Dispose();
                }));
            }
            else
            {
                base.OnPaint(isPopup, dirtyRect, buffer, width, height);
            }
        }

        /// <summary>
        /// Creates the folder when it is missing, then writes the bytes, replacing any file of the
        /// same name.
        /// </summary>
        private static void WriteTaskResultScreenshotToFile(String folderName, String filename, byte[] screenshot)
        {
            if (!Directory.Exists(folderName))
            {
                Directory.CreateDirectory(folderName);
            }

            string imagePath = Path.Combine(folderName, filename);
            File.WriteAllBytes(imagePath, screenshot);
        }

    }
}
