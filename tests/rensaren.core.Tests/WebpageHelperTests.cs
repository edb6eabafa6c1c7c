using System.Text.RegularExpressions;
using Xunit;

namespace rensaren.core.Tests
{
    /// <summary>
    /// The rules that every WebpageHelper script rests on: how values are prepared, how comment lines are dropped and
    /// how the injected function is named.
    /// </summary>
    public class WebpageHelperTests
    {
        [Fact]
        public void RemoveExtraWhitespacesCollapsesRunsAndTrims()
        {
            Assert.Equal("Order Total: 5", " \t Order  \r\n\tTotal:\n 5 \n".RemoveExtraWhitespaces());
        }

        [Fact]
        public void RemoveCommentLinesDropsOnlyCommentLines()
        {
            string script = "function f()\r\n{\r\n// top comment\r\n    // indented comment\r\n    var url = \"http://localhost/\";\r\n}";

            Assert.Equal("function f()\r\n{\r\n    var url = \"http://localhost/\";\r\n}", script.RemoveCommentLines());
        }

        [Fact]
        public void InjectedFunctionNameIsAFreshJavaScriptIdentifier()
        {
            string name = WebpageHelper.InjectedFunctionNameGenerate();

            Match match = Regex.Match(name, @"^([A-Za-z])\1\1[A-Za-z]{3,6}([A-Za-z])\2\2$");
            Assert.True(match.Success, name);
            Assert.NotEqual(name, WebpageHelper.InjectedFunctionNameGenerate());
        }
    }
}
