namespace BelvoRa.RNT.SOAP {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:wsdl.ws.rightnow.com/v1_3", ConfigurationName="RNT.SOAP.RightNowSyncPort")]
    public interface RightNowSyncPort {
        
        [System.ServiceModel.OperationContractAttribute(Action="SendIncidentResponse", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="SendIncidentResponse", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="SendIncidentResponse", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="SendIncidentResponse", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        SendIncidentResponseResponse SendIncidentResponse(SendIncidentResponseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="SendIncidentResponse", ReplyAction="*")]
        System.Threading.Tasks.Task<SendIncidentResponseResponse> SendIncidentResponseAsync(SendIncidentResponseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Create", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="Create", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultDetailType), Action="Create", Name="RequestErrorFaultDetail", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="Create", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="Create", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        CreateResponse Create(CreateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Create", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateResponse> CreateAsync(CreateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Get", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="Get", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultDetailType), Action="Get", Name="RequestErrorFaultDetail", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="Get", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="Get", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        GetResponse Get(GetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Get", ReplyAction="*")]
        System.Threading.Tasks.Task<GetResponse> GetAsync(GetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Update", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="Update", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultDetailType), Action="Update", Name="RequestErrorFaultDetail", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="Update", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="Update", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        UpdateResponse Update(UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Update", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateResponse> UpdateAsync(UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Destroy", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="Destroy", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultDetailType), Action="Destroy", Name="RequestErrorFaultDetail", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="Destroy", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="Destroy", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        DestroyResponse Destroy(DestroyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Destroy", ReplyAction="*")]
        System.Threading.Tasks.Task<DestroyResponse> DestroyAsync(DestroyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="QueryObjects", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="QueryObjects", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="QueryObjects", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="QueryObjects", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        QueryObjectsResponse QueryObjects(QueryObjectsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="QueryObjects", ReplyAction="*")]
        System.Threading.Tasks.Task<QueryObjectsResponse> QueryObjectsAsync(QueryObjectsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="QueryCSV", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="QueryCSV", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="QueryCSV", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="QueryCSV", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        QueryCSVResponse QueryCSV(QueryCSVRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="QueryCSV", ReplyAction="*")]
        System.Threading.Tasks.Task<QueryCSVResponse> QueryCSVAsync(QueryCSVRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="RunAnalyticsReport", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="RunAnalyticsReport", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="RunAnalyticsReport", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="RunAnalyticsReport", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        RunAnalyticsReportResponse RunAnalyticsReport(RunAnalyticsReportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="RunAnalyticsReport", ReplyAction="*")]
        System.Threading.Tasks.Task<RunAnalyticsReportResponse> RunAnalyticsReportAsync(RunAnalyticsReportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ExecuteMarketingFlow", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="ExecuteMarketingFlow", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="ExecuteMarketingFlow", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="ExecuteMarketingFlow", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        ExecuteMarketingFlowResponse ExecuteMarketingFlow(ExecuteMarketingFlowRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ExecuteMarketingFlow", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecuteMarketingFlowResponse> ExecuteMarketingFlowAsync(ExecuteMarketingFlowRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetFileData", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="GetFileData", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="GetFileData", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="GetFileData", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        GetFileDataResponse GetFileData(GetFileDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetFileData", ReplyAction="*")]
        System.Threading.Tasks.Task<GetFileDataResponse> GetFileDataAsync(GetFileDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ResetContactPassword", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="ResetContactPassword", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="ResetContactPassword", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="ResetContactPassword", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        ResetContactPasswordResponse ResetContactPassword(ResetContactPasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ResetContactPassword", ReplyAction="*")]
        System.Threading.Tasks.Task<ResetContactPasswordResponse> ResetContactPasswordAsync(ResetContactPasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="SendMailingToContact", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="SendMailingToContact", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="SendMailingToContact", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="SendMailingToContact", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        SendMailingToContactResponse SendMailingToContact(SendMailingToContactRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="SendMailingToContact", ReplyAction="*")]
        System.Threading.Tasks.Task<SendMailingToContactResponse> SendMailingToContactAsync(SendMailingToContactRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="TransferSubObjects", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="TransferSubObjects", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="TransferSubObjects", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="TransferSubObjects", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        TransferSubObjectsResponse TransferSubObjects(TransferSubObjectsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="TransferSubObjects", ReplyAction="*")]
        System.Threading.Tasks.Task<TransferSubObjectsResponse> TransferSubObjectsAsync(TransferSubObjectsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Batch", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="Batch", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultDetailType), Action="Batch", Name="RequestErrorFaultDetail", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="Batch", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="Batch", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        BatchResponse Batch(BatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Batch", ReplyAction="*")]
        System.Threading.Tasks.Task<BatchResponse> BatchAsync(BatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetMetaData", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="GetMetaData", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="GetMetaData", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="GetMetaData", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        GetMetaDataResponse GetMetaData(GetMetaDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetMetaData", ReplyAction="*")]
        System.Threading.Tasks.Task<GetMetaDataResponse> GetMetaDataAsync(GetMetaDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetMetaDataForClass", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="GetMetaDataForClass", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="GetMetaDataForClass", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="GetMetaDataForClass", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        GetMetaDataForClassResponse GetMetaDataForClass(GetMetaDataForClassRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetMetaDataForClass", ReplyAction="*")]
        System.Threading.Tasks.Task<GetMetaDataForClassResponse> GetMetaDataForClassAsync(GetMetaDataForClassRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetMetaDataForOperation", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="GetMetaDataForOperation", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="GetMetaDataForOperation", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="GetMetaDataForOperation", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        GetMetaDataForOperationResponse GetMetaDataForOperation(GetMetaDataForOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetMetaDataForOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<GetMetaDataForOperationResponse> GetMetaDataForOperationAsync(GetMetaDataForOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetMetaDataLastChangeTime", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="GetMetaDataLastChangeTime", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="GetMetaDataLastChangeTime", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="GetMetaDataLastChangeTime", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        GetMetaDataLastChangeTimeResponse GetMetaDataLastChangeTime(GetMetaDataLastChangeTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetMetaDataLastChangeTime", ReplyAction="*")]
        System.Threading.Tasks.Task<GetMetaDataLastChangeTimeResponse> GetMetaDataLastChangeTimeAsync(GetMetaDataLastChangeTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetPrimaryClassNames", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="GetPrimaryClassNames", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="GetPrimaryClassNames", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="GetPrimaryClassNames", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        GetPrimaryClassNamesResponse GetPrimaryClassNames(GetPrimaryClassNamesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetPrimaryClassNames", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPrimaryClassNamesResponse> GetPrimaryClassNamesAsync(GetPrimaryClassNamesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetValuesForNamedID", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="GetValuesForNamedID", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="GetValuesForNamedID", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="GetValuesForNamedID", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        GetValuesForNamedIDResponse GetValuesForNamedID(GetValuesForNamedIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetValuesForNamedID", ReplyAction="*")]
        System.Threading.Tasks.Task<GetValuesForNamedIDResponse> GetValuesForNamedIDAsync(GetValuesForNamedIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetValuesForNamedIDHierarchy", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="GetValuesForNamedIDHierarchy", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="GetValuesForNamedIDHierarchy", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="GetValuesForNamedIDHierarchy", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        GetValuesForNamedIDHierarchyResponse GetValuesForNamedIDHierarchy(GetValuesForNamedIDHierarchyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetValuesForNamedIDHierarchy", ReplyAction="*")]
        System.Threading.Tasks.Task<GetValuesForNamedIDHierarchyResponse> GetValuesForNamedIDHierarchyAsync(GetValuesForNamedIDHierarchyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetSubscribableObjects", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="GetSubscribableObjects", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="GetSubscribableObjects", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="GetSubscribableObjects", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        GetSubscribableObjectsResponse GetSubscribableObjects(GetSubscribableObjectsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetSubscribableObjects", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSubscribableObjectsResponse> GetSubscribableObjectsAsync(GetSubscribableObjectsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ConvertGenericToObject", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="ConvertGenericToObject", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="ConvertGenericToObject", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="ConvertGenericToObject", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        ConvertGenericToObjectResponse ConvertGenericToObject(ConvertGenericToObjectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ConvertGenericToObject", ReplyAction="*")]
        System.Threading.Tasks.Task<ConvertGenericToObjectResponse> ConvertGenericToObjectAsync(ConvertGenericToObjectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ConvertObjectToGeneric", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RequestErrorFaultType), Action="ConvertObjectToGeneric", Name="RequestErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServerErrorFaultType), Action="ConvertObjectToGeneric", Name="ServerErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFaultType), Action="ConvertObjectToGeneric", Name="UnexpectedErrorFault", Namespace="urn:faults.ws.rightnow.com/v1_3")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.RNFault))]
        [System.ServiceModel.ServiceKnownType(typeof(BelvoRa.RNT.SOAP.AnalyticsReportSearchFilter))]
        ConvertObjectToGenericResponse ConvertObjectToGeneric(ConvertObjectToGenericRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ConvertObjectToGeneric", ReplyAction="*")]
        System.Threading.Tasks.Task<ConvertObjectToGenericResponse> ConvertObjectToGenericAsync(ConvertObjectToGenericRequest request);
    }
}
