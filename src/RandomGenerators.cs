using System;

namespace rensaren.core
{
    /// <summary>
    /// Генераторы случайных значений на одном общем экземпляре Random.
    /// </summary>
    public static class RandomGenerators
    {
        /// <summary>
        /// Латинские буквы: из них составляются имена внедряемых JavaScript-функций.
        /// </summary>
        private const string LATIN_LETTERS = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// Общий генератор. Random не потокобезопасен, а вызовы идут и из UI-потока, и из фоновых потоков,
        /// поэтому каждое обращение берёт блокировку.
        /// </summary>
        private static readonly Random _random = new Random();

        /// <summary>
        /// Случайное число в диапазоне [0, max).
        /// </summary>
        public static long RandomLongGenerate(long max)
        {
            var bytes = new byte[8];
            lock (_random)
            {
                _random.NextBytes(bytes);
            }

            return (long)(BitConverter.ToUInt64(bytes, 0) % (ulong)max);
        }

        /// <summary>
        /// Случайное число в диапазоне [min, max), как у Random.Next.
        /// </summary>
        public static int RandomIntGenerate(int min, int max)
        {
            lock (_random)
            {
                return _random.Next(min, max);
            }
        }

        /// <summary>
        /// Строка из заданного количества случайных латинских букв.
        /// </summary>
        public static string RandomStringGenerate(int length)
        {
            var chars = new char[length];
            lock (_random)
            {
                for (int i = 0; i < length; i++)
                {
                    chars[i] = LATIN_LETTERS[_random.Next(LATIN_LETTERS.Length)];
                }
            }

            return new string(chars);
        }
    }
}
