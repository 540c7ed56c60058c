using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Threading.Tasks;
using System.Xml;
using BelvoRa.RNT.SOAP;

namespace BelvoRa
{
    /// <summary>
    /// The connection to the site's SOAP service. The host creates one and hands it to every
    /// tool. Each call carries the user name and password as a WS-Security UsernameToken over
    /// HTTPS, and runs the operation's synchronous method on a worker thread.
    /// </summary>
    public class RNTSoap
    {
        const String AppID = "Back end";
        const int PageSize = 10000;

        public RightNowSyncPortClient client { get; private set; }

        public bool Connected { get; private set; }

        public event CustomDelegates.ConnectionStatusChangedDelegate ConnectionStatusChanged;

        /// <summary>
        /// Logs in to the site: one metadata call proves the user and password. A failed login
        /// throws the site's message and leaves the connection closed.
        /// </summary>
        public async Task Connect(String host, String user, String password)
        {
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport) { MaxReceivedMessageSize = int.MaxValue };
            client = new RightNowSyncPortClient(binding, new EndpointAddress("https://" + host + "/services/soap/connect/soap"));
            client.ClientCredentials.UserName.UserName = user;
            client.ClientCredentials.UserName.Password = password;
            try
            {
                await GetMetaDataAsync();
            }
            catch
            {
                client.Abort();
                throw;
            }

            Connected = true;
            ConnectionStatusChanged?.Invoke(this, true);
        }

        /// <summary>
        /// Closes the connection. The client is kept, so its endpoint still names the site.
        /// </summary>
        public void Disconnect()
        {
            client?.Abort();
            Connected = false;
            ConnectionStatusChanged?.Invoke(this, false);
        }

        public Task<MetaDataClass[]> GetMetaDataAsync()
        {
            return Call(() => client.GetMetaData(new GetMetaDataRequest { ClientInfoHeader = Header() }).MetaDataClass ?? new MetaDataClass[0]);
        }

        /// <summary>
        /// Creates the object on the site and returns its new ID.
        /// </summary>
        public Task<int> SaveAsync(RNObject rnObject)
        {
            return Call(() => (int)client.Create(new CreateRequest { ClientInfoHeader = Header(), RNObjects = new[] { rnObject } }).RNObjectsResult[0].ID.id);
        }

        /// <summary>
        /// The values that a named-ID field can take, for example "Account.Profile".
        /// </summary>
        public Task<NamedID[]> GetValuesForNamedIDAsync(String fieldName)
        {
            return Call(() => client.GetValuesForNamedID(new GetValuesForNamedIDRequest { ClientInfoHeader = Header(), FieldName = fieldName }).Entry ?? new NamedID[0]);
        }

        /// <summary>
        /// Runs a ROQL query and returns the rows of its first table, one delimited line a row.
        /// </summary>
        public Task<String[]> QueryCSVAsync(String query)
        {
            return Call(() => client.QueryCSV(new QueryCSVRequest { ClientInfoHeader = Header(), Query = query, PageSize = PageSize }).CSVTableSet?.CSVTables?.FirstOrDefault()?.Rows ?? new String[0]);
        }

        static ClientInfoHeader Header()
        {
            return new ClientInfoHeader { AppID = AppID };
        }

        Task<T> Call<T>(Func<T> operation)
        {
            return Task.Run(() =>
            {
                using (new OperationContextScope(client.InnerChannel))
                {
                    OperationContext.Current.OutgoingMessageHeaders.Add(new UsernameTokenHeader(client.ClientCredentials.UserName));
                    return operation();
                }
            });
        }

        /// <summary>
        /// The WS-Security header with the user name and the password as text.
        /// </summary>
        class UsernameTokenHeader : MessageHeader
        {
            const String Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
            const String PasswordText = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";
            readonly UserNamePasswordClientCredential credential;

            public UsernameTokenHeader(UserNamePasswordClientCredential credential)
            {
                this.credential = credential;
            }

            public override String Name => "Security";
            public override String Namespace => Wsse;
            public override bool MustUnderstand => true;

            protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                writer.WriteStartElement("wsse", "UsernameToken", Wsse);
                writer.WriteElementString("wsse", "Username", Wsse, credential.UserName);
                writer.WriteStartElement("wsse", "Password", Wsse);
                writer.WriteAttributeString("Type", PasswordText);
                writer.WriteString(credential.Password);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
