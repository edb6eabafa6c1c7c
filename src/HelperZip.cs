/*
 * Converts strings to GZip-compressed UTF-8 bytes and back; both directions stream through a
 * private copy loop with a 4096-byte buffer.
 */
namespace rensaren.core
{
    using System.IO;
    using System.IO.Compression;
    using System.Text;

    /// https://stackoverflow.com/questions/1361386/protocol-to-send-data-from-csharp-server-to-java-client
    public static class HelperZip
    {
        public static byte[] Zip(string str)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(str);

            using (var msi = new MemoryStream(bytes))
            using (var mso = new MemoryStream())
            {
                // The GZip stream is closed before ToArray, which writes the final compressed
                // block and trailer into mso; ToArray still works on the closed MemoryStream.
                using (var gs = new GZipStream(mso, CompressionMode.Compress))
                {
                    CopyTo(msi, gs);
                }

                return mso.ToArray();
            }
        }

        public static string Unzip(byte[] bytes)
        {
            using (var msi = new MemoryStream(bytes))
            using (var mso = new MemoryStream())
            {
                // Input that is not valid GZip data makes the read throw, and the exception
                // reaches the caller.
                using (var gs = new GZipStream(msi, CompressionMode.Decompress))
                {
                    CopyTo(gs, mso);
                }

                return Encoding.UTF8.GetString(mso.ToArray());
            }
        }

        private static void CopyTo(Stream src, Stream dest)
        {
            byte[] bytes = new byte[4096];

            int cnt;

            // Read returns 0 only at the end of the stream, so the loop copies chunks of up to
            // 4096 bytes; an empty input writes nothing.
            while ((cnt = src.Read(bytes, 0, bytes.Length)) != 0)
            {
                dest.Write(bytes, 0, cnt);
            }
        }
    }
}
