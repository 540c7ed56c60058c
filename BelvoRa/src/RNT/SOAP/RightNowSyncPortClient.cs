using System.ServiceModel;
using System.ServiceModel.Channels;

namespace BelvoRa.RNT.SOAP
{
    /// <summary>
    /// WCF client of the site's SOAP service, with the operations that the tools call.
    /// </summary>
    public class RightNowSyncPortClient : ClientBase<RightNowSyncPort>
    {
        public RightNowSyncPortClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public CreateResponse Create(CreateRequest request) => Channel.Create(request);

        public GetMetaDataResponse GetMetaData(GetMetaDataRequest request) => Channel.GetMetaData(request);

        public GetValuesForNamedIDResponse GetValuesForNamedID(GetValuesForNamedIDRequest request) => Channel.GetValuesForNamedID(request);

        public QueryCSVResponse QueryCSV(QueryCSVRequest request) => Channel.QueryCSV(request);
    }
}
