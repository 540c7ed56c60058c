/*
 * Declares the WCF message contracts for the operations that the client class calls: Create,
 * GetMetaData, GetValuesForNamedID and QueryCSV. Each request carries a ClientInfoHeader in the
 * SOAP header and its data in a body wrapped in an element named after the operation. Each
 * response comes back wrapped in the operation name plus Response. RNTSoap fills every request,
 * reads only the members declared here and turns a missing array into an empty one.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;

namespace BelvoRa.RNT.SOAP
{
    // Request and response messages (urn:messages) of the operations that the tools call.

    [XmlType(Namespace = "urn:messages.ws.rightnow.com/v1_3")]
    public class ClientInfoHeader
    {
        /// <summary>
        /// RNTSoap sets this to its fixed AppID on every request, through its Header method.
        /// </summary>
        public String AppID { get; set; }
    }

    [MessageContract(WrapperName = "Create", WrapperNamespace = "urn:messages.ws.rightnow.com/v1_3", IsWrapped = true)]
    public class CreateRequest
    {
        [MessageHeader(Namespace = "urn:messages.ws.rightnow.com/v1_3")]
        public ClientInfoHeader ClientInfoHeader;

        /// <summary>
        /// Each object is written as its own RNObjects element with no wrapping element; the
        /// XmlInclude list on RNObject lets an Account go in this array.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:messages.ws.rightnow.com/v1_3", Order = 0)]
        [XmlElement("RNObjects")]
        public RNObject[] RNObjects;
    }

    [MessageContract(WrapperName = "CreateResponse", WrapperNamespace = "urn:messages.ws.rightnow.com/v1_3", IsWrapped = true)]
    public class CreateResponse
    {
        /// <summary>
        /// SaveAsync sends one object, reads the ID of the first entry here and narrows it to int.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:messages.ws.rightnow.com/v1_3", Order = 0)]
        [XmlArrayItem("RNObjects", IsNullable = false)]
        public RNObject[] RNObjectsResult;
    }

    [MessageContract(WrapperName = "GetMetaData", WrapperNamespace = "urn:messages.ws.rightnow.com/v1_3", IsWrapped = true)]
    public class GetMetaDataRequest
    {
        /// <summary>
        /// GetMetaData sends only this header and an empty body wrapper; Connect uses this call to
        /// prove the login.
        /// </summary>
        [MessageHeader(Namespace = "urn:messages.ws.rightnow.com/v1_3")]
        public ClientInfoHeader ClientInfoHeader;
    }

    [MessageContract(WrapperName = "GetMetaDataResponse", WrapperNamespace = "urn:messages.ws.rightnow.com/v1_3", IsWrapped = true)]
    public class GetMetaDataResponse
    {
        [MessageBodyMember(Namespace = "urn:messages.ws.rightnow.com/v1_3", Order = 0)]
        [XmlElement("MetaDataClass")]
        public MetaDataClass[] MetaDataClass;
    }

    [MessageContract(WrapperName = "GetValuesForNamedID", WrapperNamespace = "urn:messages.ws.rightnow.com/v1_3", IsWrapped = true)]
    public class GetValuesForNamedIDRequest
    {
        [MessageHeader(Namespace = "urn:messages.ws.rightnow.com/v1_3")]
        public ClientInfoHeader ClientInfoHeader;

        /// <summary>
        /// A field path such as Account.Profile, Account.StaffGroup or Account.Country, as
        /// ViewModel asks for.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:messages.ws.rightnow.com/v1_3", Order = 0)]
        public String FieldName;
    }

    [MessageContract(WrapperName = "GetValuesForNamedIDResponse", WrapperNamespace = "urn:messages.ws.rightnow.com/v1_3", IsWrapped = true)]
    public class GetValuesForNamedIDResponse
    {
        /// <summary>
        /// Each value arrives as a repeated Entry element; when there are none, the array stays
        /// null, which RNTSoap maps to an empty one.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:messages.ws.rightnow.com/v1_3", Order = 0)]
        [XmlElement("Entry")]
        public NamedID[] Entry;
    }

    [MessageContract(WrapperName = "QueryCSV", WrapperNamespace = "urn:messages.ws.rightnow.com/v1_3", IsWrapped = true)]
    public class QueryCSVRequest
    {
        [MessageHeader(Namespace = "urn:messages.ws.rightnow.com/v1_3")]
        public ClientInfoHeader ClientInfoHeader;

        [MessageBodyMember(Namespace = "urn:messages.ws.rightnow.com/v1_3", Order = 0)]
        public String Query;

        /// <summary>
        /// RNTSoap always sends 10000, written after Query as Order 1 requires.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:messages.ws.rightnow.com/v1_3", Order = 1)]
        public int PageSize;
    }

    [MessageContract(WrapperName = "QueryCSVResponse", WrapperNamespace = "urn:messages.ws.rightnow.com/v1_3", IsWrapped = true)]
    public class QueryCSVResponse
    {
        /// <summary>
        /// The set, its tables or the first table's rows may each be missing; QueryCSVAsync checks
        /// each one and returns an empty array in that case.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:messages.ws.rightnow.com/v1_3", Order = 0)]
        public CSVTableSet CSVTableSet;
    }

    [XmlType(Namespace = "urn:messages.ws.rightnow.com/v1_3")]
    public class CSVTableSet
    {
        [XmlArrayItem("CSVTable", IsNullable = false)]
        public CSVTable[] CSVTables { get; set; }
    }

    [XmlType(Namespace = "urn:messages.ws.rightnow.com/v1_3")]
    public class CSVTable
    {
        [XmlElement(Order = 0)]
        public String Name { get; set; }

        /// <summary>
        /// Column names of the table as one text line; QueryCSVAsync returns only Rows, so its
        /// callers get no header line.
        /// </summary>
        [XmlElement(Order = 1)]
        public String Columns { get; set; }

        /// <summary>
        /// One delimited string for each row, written as Row elements inside a Rows element.
        /// </summary>
        [XmlArray(Order = 2)]
        [XmlArrayItem("Row", IsNullable = false)]
        public String[] Rows { get; set; }
    }

    // Faults that the contract declares; the tools read only the fault's message.
    [XmlType(Namespace = "urn:faults.ws.rightnow.com/v1_3")] public class RNFault { }
    [XmlType(Namespace = "urn:faults.ws.rightnow.com/v1_3")] public class RequestErrorFaultType : RNFault { }
    [XmlType(Namespace = "urn:faults.ws.rightnow.com/v1_3")] public class RequestErrorFaultDetailType : RNFault { }
    [XmlType(Namespace = "urn:faults.ws.rightnow.com/v1_3")] public class ServerErrorFaultType : RNFault { }
    [XmlType(Namespace = "urn:faults.ws.rightnow.com/v1_3")] public class UnexpectedErrorFaultType : RNFault { }
    /// <summary>
    /// Declared without members, so no search filter can be built from it.
    /// </summary>
    [XmlType(Namespace = "urn:messages.ws.rightnow.com/v1_3")] public class AnalyticsReportSearchFilter { }

    // Messages of the operations that no tool calls.
    public class SendIncidentResponseRequest { }
    public class SendIncidentResponseResponse { }
    /// <summary>
    /// Each of these classes is empty, so none of these operations can be sent with any data.
    /// </summary>
    public class GetRequest { }
    public class GetResponse { }
    public class UpdateRequest { }
    public class UpdateResponse { }
    public class DestroyRequest { }
    public class DestroyResponse { }
    public class QueryObjectsRequest { }
    public class QueryObjectsResponse { }
    public class RunAnalyticsReportRequest { }
    public class RunAnalyticsReportResponse { }
    public class ExecuteMarketingFlowRequest { }
    public class ExecuteMarketingFlowResponse { }
    public class GetFileDataRequest { }
    public class GetFileDataResponse { }
    public class ResetContactPasswordRequest { }
    public class ResetContactPasswordResponse { }
    public class SendMailingToContactRequest { }
    public class SendMailingToContactResponse { }
    public class TransferSubObjectsRequest { }
    public class TransferSubObjectsResponse { }
    public class BatchRequest { }
    public class BatchResponse { }
    public class GetMetaDataForClassRequest { }
    public class GetMetaDataForClassResponse { }
    public class GetMetaDataForOperationRequest { }
    public class GetMetaDataForOperationResponse { }
    public class GetMetaDataLastChangeTimeRequest { }
    public class GetMetaDataLastChangeTimeResponse { }
    public class GetPrimaryClassNamesRequest { }
    public class GetPrimaryClassNamesResponse { }
    public class GetValuesForNamedIDHierarchyRequest { }
    public class GetValuesForNamedIDHierarchyResponse { }
    public class GetSubscribableObjectsRequest { }
    public class GetSubscribableObjectsResponse { }
    public class ConvertGenericToObjectRequest { }
    public class ConvertGenericToObjectResponse { }
    public class ConvertObjectToGenericRequest { }
    public class ConvertObjectToGenericResponse { }
}
