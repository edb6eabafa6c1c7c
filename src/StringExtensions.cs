using System.Linq;
using System.Text.RegularExpressions;

namespace rensaren.core
{
    /// <summary>
    /// Подготовка строк для внедряемых JavaScript-функций.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Заменяет каждую последовательность пробельных символов одним пробелом и обрезает пробелы по краям, как
        /// .replace(/\s+/g,' ').trim() на стороне страницы.
        /// </summary>
        public static string RemoveExtraWhitespaces(this string text)
        {
            return Regex.Replace(text, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Удаляет строки, первые непробельные символы которых - "//". Остальные строки остаются как есть.
        /// </summary>
        public static string RemoveCommentLines(this string text)
        {
            return string.Join("\n", text.Split('\n').Where(line => !line.TrimStart().StartsWith("//")));
        }
    }
}
