using System;
using System.Security.Cryptography;
using System.Text;

namespace rensaren.core
{
    /// <summary>
    /// Шифрование данных, которые клиент отправляет веб-сервису.
    /// </summary>
    public static class EncryptionLogic
    {
        /// <summary>
        /// Ключ AES-256, общий с веб-сервисом.
        /// </summary>
        internal static readonly byte[] WebserviceKey =
        {
            0x3a, 0x91, 0x5c, 0x0e, 0xd7, 0x62, 0xb4, 0x18, 0x7f, 0xe3, 0x25, 0x9a, 0x41, 0xc8, 0x06, 0x6d,
            0xb2, 0x57, 0xf0, 0x1c, 0x88, 0x4e, 0xa3, 0x39, 0xd5, 0x0b, 0x76, 0xec, 0x13, 0x9f, 0x64, 0xc1
        };

        /// <summary>
        /// Вектор инициализации, общий с веб-сервисом.
        /// </summary>
        internal static readonly byte[] WebserviceIV =
        {
            0x5e, 0x27, 0xa9, 0x80, 0x14, 0xcb, 0x73, 0x3d, 0xf6, 0x02, 0x9b, 0x4a, 0xe1, 0x68, 0x35, 0xd0
        };

        /// <summary>
        /// Шифрует текст (UTF-8) по AES постоянными ключом и вектором и возвращает результат в Base64. Одинаковый
        /// текст даёт одинаковый результат.
        /// </summary>
        public static string StringEncryptForWebservice(string text)
        {
            using (var aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(WebserviceKey, WebserviceIV))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }
    }
}
