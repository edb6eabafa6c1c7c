using System.Diagnostics;

namespace rensaren.core
{
    /// <summary>
    /// Запись сообщений в журнал через System.Diagnostics.Trace.
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// Отладочное сообщение.
        /// </summary>
        public static void Debug(string message)
        {
            Trace.WriteLine(message, "DEBUG");
        }

        /// <summary>
        /// Отладочное предупреждение.
        /// </summary>
        public static void WarnDebug(string message)
        {
            Trace.WriteLine(message, "WARN");
        }
    }
}
