namespace rensaren.core
{
    /// <summary>
    /// Координатор автоматической работы клиента.
    /// </summary>
    public class AutoplayCoordinator
    {
        /// <summary>
        /// Тип клиента, который передаётся серверу в данных запроса.
        /// </summary>
        public enum ClientType
        {
            /// <summary>
            /// Обычный клиент.
            /// </summary>
            Standard
        }
    }
}
