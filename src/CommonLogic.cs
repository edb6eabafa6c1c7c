using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Threading;

namespace rensaren.core
{
    /// <summary>
    /// Общие данные о клиенте и общие вспомогательные действия.
    /// </summary>
    public static class CommonLogic
    {
        /// <summary>
        /// Id компьютера пользователя: выводится из имени компьютера, поэтому одинаков при каждом вызове и
        /// каждом запуске, и нигде не хранится.
        /// </summary>
        public static Guid ClientId
        {
            get
            {
                using (var md5 = MD5.Create())
                {
                    // MD5 gives 16 bytes, exactly the size of a Guid.
                    return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName)));
                }
            }
        }

        /// <summary>
        /// Данные об окружении клиента: версия ОС, версия среды выполнения и разрядность ОС.
        /// </summary>
        public static string ClientEnvironmentDataGenerate()
        {
            return $"OS: {Environment.OSVersion}; CLR: {Environment.Version}; 64-bit: {Environment.Is64BitOperatingSystem}";
        }

        /// <summary>
        /// Название и версия приложения: запущенной сборки, а если её нет - этой библиотеки.
        /// </summary>
        public static string ClientApplicationDataGenerate()
        {
            AssemblyName assemblyName = (Assembly.GetEntryAssembly() ?? typeof(CommonLogic).Assembly).GetName();
            return $"{assemblyName.Name} {assemblyName.Version}";
        }

        /// <summary>
        /// Ожидает заданное время, продолжая обрабатывать очередь Dispatcher'а текущего потока (например,
        /// отрисовку после прокрутки страницы).
        /// </summary>
        public static void WaitWithDoEvents(int milliseconds)
        {
            var frame = new DispatcherFrame();
            var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(milliseconds) };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                frame.Continue = false;
            };
            timer.Start();

            // PushFrame runs the dispatcher's queue until the timer ends the frame.
            Dispatcher.PushFrame(frame);
        }
    }
}
