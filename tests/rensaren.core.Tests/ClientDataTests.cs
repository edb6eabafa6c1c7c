/*
 * Checks what the client sends to and gets from the web service by undoing the encryption. Each
 * request is decrypted with the shared AES key and IV and read back as XML. Its fields are then
 * compared with CommonLogic's values and with the arguments given.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using Xunit;

namespace rensaren.core.Tests
{
    public class ClientDataTests
    {
        /// <summary>
        /// Reverses StringEncryptForWebservice: Base64 to bytes, AES decryption with the same key
        /// and IV, UTF-8 to text, then XmlSerializer to the type asked for. Bad padding or XML that
        /// does not match T throws.
        /// </summary>
        private static T DecryptAndDeserialize<T>(string encrypted)
        {
            using (var aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(EncryptionLogic.WebserviceKey, EncryptionLogic.WebserviceIV))
            {
                byte[] bytes = Convert.FromBase64String(encrypted);
                string xml = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length));
                return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
            }
        }

        [Fact]
        public void EncryptedRequestCarriesTheClientData()
        {
            CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
            // Fixes the UI culture so the expected culture code is known: with ru-RU the test
            // expects the request to carry RU.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
            try
            {
                string encrypted = new ClientRequestData().ClientDataEncryptedCreate(AutoplayCoordinator.ClientType.Standard);

                ClientRequestData data = DecryptAndDeserialize<ClientRequestData>(encrypted);
                Assert.Equal(CommonLogic.ClientId.ToString(), data.ClientId);
                Assert.Equal("RU", data.CultureCode);
                Assert.Equal(AutoplayCoordinator.ClientType.Standard, data.AppClientType);
                Assert.False(string.IsNullOrEmpty(data.ClientEnvironmentData));
                Assert.False(string.IsNullOrEmpty(data.ClientApplicationData));
            }
            finally
            {
                // Restored in finally so a failed assertion does not leave ru-RU on the thread for
                // later tests.
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        [Fact]
        public void TwoRequestsDifferThroughTheirRandomNumber()
        {
            var requestData = new ClientRequestData();

            // Encryption with a fixed key and IV maps equal text to equal output, so the two
            // results can differ only if the serialized data itself changes between calls.
            Assert.NotEqual(requestData.ClientDataEncryptedCreate(AutoplayCoordinator.ClientType.Standard), requestData.ClientDataEncryptedCreate(AutoplayCoordinator.ClientType.Standard));
        }

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void PaidAndDebugRequestCarriesBothFlags(bool isPaid, bool isDebug)
        {
            ClientRequestDataToRensarenRu data = DecryptAndDeserialize<ClientRequestDataToRensarenRu>(ClientRequestDataToRensarenRu.ClientDataCreate(isPaid, isDebug));

            Assert.Equal(isPaid, data.IsPaid);
            Assert.Equal(isDebug, data.IsDebug);
        }

        [Fact]
        public void ResponseDescribesItsFourFields()
        {
            var response = new ClientResponseData
            {
                ServerMessage = "Привет",
                ServerMessagePopup = "popup",
                ServerMessageLinkUrl = "http://localhost/news",
                RandomNumber = 42
            };

            Assert.Equal("ServerMessage=Привет; ServerMessagePopup=popup; ServerMessageLinkUrl=http://localhost/news; RandomNumber=42.", response.ToString());
        }
    }
}
