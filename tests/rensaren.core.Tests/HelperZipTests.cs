/*
 * Checks that HelperZip's gzip round trip returns the text unchanged, for empty text too, and that
 * unzipping bytes that are not gzip throws.
 */
using System;
using System.IO;
using Xunit;

namespace rensaren.core.Tests
{
    public class HelperZipTests
    {
        [Theory]
        [InlineData("Шторка закрыта; curtain closed.")]
        [InlineData("")]
        public void ZipThenUnzipGivesTheTextBack(string text)
        {
            Assert.Equal(text, HelperZip.Unzip(HelperZip.Zip(text)));
        }

        [Fact]
        public void UnzipOfDataThatIsNotGzipThrows()
        {
            // Record.Exception catches the throw so the assertion can accept either exception
            // type.
            Exception exception = Record.Exception(() => HelperZip.Unzip(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }));

            // .NET Framework's GZipStream throws InvalidDataException here; Mono's throws IOException.
            Assert.True(exception is InvalidDataException || exception is IOException, exception?.ToString());
        }
    }
}
