/*
 * Runs a console demo of the library parts that need no WPF window. It does a gzip round trip,
 * builds an encrypted client request, prints the text form of a server response and shows a
 * curtain view model reporting a property change to a console handler.
 */
using System;

namespace rensaren.core.Example
{
    /// <summary>
    /// Пример использования библиотеки в том, что работает без WPF.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            byte[] zipped = HelperZip.Zip("Привет, rensaren!");
            Console.WriteLine($"HelperZip: {zipped.Length} bytes of gzip -> \"{HelperZip.Unzip(zipped)}\"");

            string request = new ClientRequestData().ClientDataEncryptedCreate(AutoplayCoordinator.ClientType.Standard);
            Console.WriteLine($"ClientRequestData, encrypted: {request}");

            var response = new ClientResponseData { ServerMessage = "Есть новая версия", ServerMessagePopup = "", ServerMessageLinkUrl = "http://localhost/news", RandomNumber = 7 };
            Console.WriteLine($"ClientResponseData: {response}");

            var curtain = new ComblockCurtainViewModel(new ComblockCurtainModel(ComblockCurtainModel.CURTAIN_BLUR_RADIUS_BLURRED));
            // The handler reads the view model's current value, so it prints the radius after the
            // change has been stored.
            curtain.PropertyChanged += (s, e) => Console.WriteLine($"PropertyChanged: {e.PropertyName} = {curtain.CurtainBlurRadius}");
            curtain.CurtainBlurRadius = ComblockCurtainModel.CURTAIN_BLUR_RADIUS_NO_BLURRED;
        }
    }
}
