using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using static rensaren.core.AutoplayCoordinator;

namespace rensaren.core
{
	/// <summary>
	/// Данные, которые клиент шлёт серверу с запросом. 
	/// </summary>
	public struct ClientRequestData
	{
		public string ClientId; //Id компьютера пользователя как клиента
        public string ClientEnvironmentData;
        public string ClientApplicationData;
        public string CultureCode;
	    public long RandomNumber;
		public ClientType AppClientType;

		/// <summary>
		/// Builds a new instance from current values and does not use this instance's fields. The
		/// result is serialized to XML, then encrypted.
		/// </summary>
		public string ClientDataEncryptedCreate(ClientType appClientType)
		{
			var dataToServer = new ClientRequestData();
			
			string clientId = CommonLogic.ClientId.ToString();
			string clientEnvironmentData = CommonLogic.ClientEnvironmentDataGenerate(); 
			string clientApplicationData = CommonLogic.ClientApplicationDataGenerate(); 
			// For example, a UI culture whose language is "ru" gives "RU".
			string cultureCode = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToUpper();

			dataToServer.ClientId = clientId;
            dataToServer.ClientEnvironmentData = clientEnvironmentData;
            dataToServer.ClientApplicationData = clientApplicationData;
            dataToServer.CultureCode = cultureCode;
            // A fresh random number makes the serialized XML differ between calls, even when the
            // other data is the same.
            dataToServer.RandomNumber = RandomGenerators.RandomLongGenerate(Int64.MaxValue);
            dataToServer.AppClientType = appClientType;

			// XmlSerializer writes the public fields by name. Renaming a field changes the element
			// the server receives.
			var xmlSerializer = new XmlSerializer(typeof (ClientRequestData));
			var stringBuilder = new StringBuilder();
			var writer = new StringWriter(stringBuilder);

			xmlSerializer.Serialize(writer, dataToServer);
			string xmlDataToServer = stringBuilder.ToString();

			string dataClientEncrypted = EncryptionLogic.StringEncryptForWebservice(xmlDataToServer);
			return dataClientEncrypted;
		}
	}

    public struct ClientRequestDataToRensarenRu
    {
        // Сервер может различать клиентский код платный / бесплатный
        public bool IsPaid; // не следует путать с ClientAccessData.IsPaid.
        public bool IsDebug; //Заготовка для различения запросов разработчика и обычных клиентов
        public long RandomNumber;

        internal static string ClientDataCreate(bool isPaid, bool isDebug)
        {
            var clientReqData = new ClientRequestDataToRensarenRu
            {
                IsPaid = isPaid, 
                IsDebug = isDebug, 
                RandomNumber = RandomGenerators.RandomLongGenerate(Int64.MaxValue)
            };

            // Same serialize-then-encrypt steps as ClientDataEncryptedCreate, but with only the
            // paid, debug and random fields.
            var xmlSerializer = new XmlSerializer(typeof(ClientRequestDataToRensarenRu));
            var stringBuilder = new StringBuilder();
            var writer = new StringWriter(stringBuilder);

            xmlSerializer.Serialize(writer, clientReqData);
            string xmlDataToServer = stringBuilder.ToString();

            string dataClientEncrypted = EncryptionLogic.StringEncryptForWebservice(xmlDataToServer);
            return dataClientEncrypted;
        }
    }

	/// <summary>
	/// Данные, которые клиент получает от сервера.
	/// </summary>
	public struct ClientResponseData
	{
        /// <summary>
        /// Сообщение от сервера.
        /// </summary>
        public string ServerMessage;

        /// <summary>
        /// В случае, если нужно всплывающее сообщение для клиента.
        /// </summary>
        public string ServerMessagePopup;

	    /// <summary>
	    /// Какая ссылка должна открыться, если пользователь щёлкнул по сообщению, всплывающему при работе клиентов.
	    /// </summary>
        public string ServerMessageLinkUrl;

        public long RandomNumber;

        public override string ToString()
        {
            return $"ServerMessage={ServerMessage}; ServerMessagePopup={ServerMessagePopup}; ServerMessageLinkUrl={ServerMessageLinkUrl}; RandomNumber={RandomNumber}.";
       }
	}
}
