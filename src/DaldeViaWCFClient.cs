using BaseData = DaldeVia.BusinessLayer.Interfaces.BaseData;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class DaldeViaWCFClient : Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>, IDaldeViaWCF {
    
    public DaldeViaWCFClient() : 
            this(CreateDefaultBinding(), EndpointAddress) {
    }
    
    public DaldeViaWCFClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
        this.addProtectionRequirements(binding);
    }
    
    private SearchAmazonByTitleResponse SearchAmazonByTitle(SearchAmazonByTitleRequest request) {
        Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo action = new Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo();
        action.Action = "http://tempuri.org/IDaldeViaWCF/SearchAmazonByTitle";
        action.ExtraTypes = new System.Type[] {
                typeof(BaseData)};
        action.RequestIsWrapped = true;
        action.ReplyAction = "http://tempuri.org/IDaldeViaWCF/SearchAmazonByTitleResponse";
        action.ResponseIsWrapped = true;
        return base.Invoke<SearchAmazonByTitleRequest, SearchAmazonByTitleResponse>(action, request);
    }
    
    public SearchResponse SearchAmazonByTitle(string Title, string countryISO, System.Nullable<int> pageNum) {
        SearchAmazonByTitleRequest inValue = new SearchAmazonByTitleRequest();
        inValue.Title = Title;
        inValue.countryISO = countryISO;
        inValue.pageNum = pageNum;
        SearchAmazonByTitleResponse retVal = this.SearchAmazonByTitle(inValue);
        return retVal.SearchAmazonByTitleResult;
    }
    
    private GetAllItemsResponse GetAllItems(GetAllItemsRequest request) {
        Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo action = new Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo();
        action.Action = "http://tempuri.org/IDaldeViaWCF/GetAllItems";
        action.ExtraTypes = new System.Type[] {
                typeof(BaseData)};
        action.RequestIsWrapped = true;
        action.ReplyAction = "http://tempuri.org/IDaldeViaWCF/GetAllItemsResponse";
        action.ResponseIsWrapped = true;
        return base.Invoke<GetAllItemsRequest, GetAllItemsResponse>(action, request);
    }

    public Item[] GetAllItems(string SearchCountry) {
        GetAllItemsRequest inValue = new GetAllItemsRequest();
        inValue.SearchCountry = SearchCountry;
        GetAllItemsResponse retVal = this.GetAllItems(inValue);
        return retVal.GetAllItemsResult;
    }
    
    private GetAllVendorsResponse GetAllVendors(GetAllVendorsRequest request) {
        Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo action = new Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo();
        action.Action = "http://tempuri.org/IDaldeViaWCF/GetAllVendors";
        action.ExtraTypes = new System.Type[] {
                typeof(BaseData)};
        action.RequestIsWrapped = true;
        action.ReplyAction = "http://tempuri.org/IDaldeViaWCF/GetAllVendorsResponse";
        action.ResponseIsWrapped = true;
        return base.Invoke<GetAllVendorsRequest, GetAllVendorsResponse>(action, request);
    }

    public Vendor[] GetAllVendors(string SearchCountry) {
        GetAllVendorsRequest inValue = new GetAllVendorsRequest();
        inValue.SearchCountry = SearchCountry;
        GetAllVendorsResponse retVal = this.GetAllVendors(inValue);
        return retVal.GetAllVendorsResult;
    }
    
    private GetAllCompaniesResponse GetAllCompanies(GetAllCompaniesRequest request) {
        Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo action = new Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo();
        action.Action = "http://tempuri.org/IDaldeViaWCF/GetAllCompanies";
        action.ExtraTypes = new System.Type[] {
                typeof(BaseData)};
        action.RequestIsWrapped = true;
        action.ReplyAction = "http://tempuri.org/IDaldeViaWCF/GetAllCompaniesResponse";
        action.ResponseIsWrapped = true;
        return base.Invoke<GetAllCompaniesRequest, GetAllCompaniesResponse>(action, request);
    }

    public Company[] GetAllCompanies(string SearchCountry) {
        GetAllCompaniesRequest inValue = new GetAllCompaniesRequest();
        inValue.SearchCountry = SearchCountry;
        GetAllCompaniesResponse retVal = this.GetAllCompanies(inValue);
        return retVal.GetAllCompaniesResult;
    }
    
    private GetItemResponse GetItem(GetItemRequest request) {
        Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo action = new Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo();
        action.Action = "http://tempuri.org/IDaldeViaWCF/GetItem";
        action.ExtraTypes = new System.Type[] {
                typeof(BaseData)};
        action.RequestIsWrapped = true;
        action.ReplyAction = "http://tempuri.org/IDaldeViaWCF/GetItemResponse";
        action.ResponseIsWrapped = true;
        return base.Invoke<GetItemRequest, GetItemResponse>(action, request);
    }

    public Item GetItem(string Barcode, string SearchCountry) {
        GetItemRequest inValue = new GetItemRequest();
        inValue.Barcode = Barcode;
        inValue.SearchCountry = SearchCountry;
        GetItemResponse retVal = this.GetItem(inValue);
        return retVal.GetItemResult;
    }
    
    private GetItemFromAmazonResponse GetItemFromAmazon(GetItemFromAmazonRequest request) {
        Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo action = new Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo();
        action.Action = "http://tempuri.org/IDaldeViaWCF/GetItemFromAmazon";
        action.ExtraTypes = new System.Type[] {
                typeof(BaseData)};
        action.RequestIsWrapped = true;
        action.ReplyAction = "http://tempuri.org/IDaldeViaWCF/GetItemFromAmazonResponse";
        action.ResponseIsWrapped = true;
        return base.Invoke<GetItemFromAmazonRequest, GetItemFromAmazonResponse>(action, request);
    }

    public Item GetItemFromAmazon(string Barcode, string countryISO) {
        GetItemFromAmazonRequest inValue = new GetItemFromAmazonRequest();
        inValue.Barcode = Barcode;
        inValue.countryISO = countryISO;
        GetItemFromAmazonResponse retVal = this.GetItemFromAmazon(inValue);
        return retVal.GetItemFromAmazonResult;
    }
    
    private GetOffersFromEbayResponse GetOffersFromEbay(GetOffersFromEbayRequest request) {
        Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo action = new Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo();
        action.Action = "http://tempuri.org/IDaldeViaWCF/GetOffersFromEbay";
        action.ExtraTypes = new System.Type[] {
                typeof(BaseData)};
        action.RequestIsWrapped = true;
        action.ReplyAction = "http://tempuri.org/IDaldeViaWCF/GetOffersFromEbayResponse";
        action.ResponseIsWrapped = true;
        return base.Invoke<GetOffersFromEbayRequest, GetOffersFromEbayResponse>(action, request);
    }

    public Price[] GetOffersFromEbay(string Barcode) {
        GetOffersFromEbayRequest inValue = new GetOffersFromEbayRequest();
        inValue.Barcode = Barcode;
        GetOffersFromEbayResponse retVal = this.GetOffersFromEbay(inValue);
        return retVal.GetOffersFromEbayResult;
    }
    
    private GetCompanyResponse GetCompany(GetCompanyRequest request) {
        Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo action = new Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo();
        action.Action = "http://tempuri.org/IDaldeViaWCF/GetCompany";
        action.ExtraTypes = new System.Type[] {
                typeof(BaseData)};
        action.RequestIsWrapped = true;
        action.ReplyAction = "http://tempuri.org/IDaldeViaWCF/GetCompanyResponse";
        action.ResponseIsWrapped = true;
        return base.Invoke<GetCompanyRequest, GetCompanyResponse>(action, request);
    }

    public Company GetCompany(string Barcode) {
        GetCompanyRequest inValue = new GetCompanyRequest();
        inValue.Barcode = Barcode;
        GetCompanyResponse retVal = this.GetCompany(inValue);
        return retVal.GetCompanyResult;
    }
    
    private DeleteVendorResponse DeleteVendor(DeleteVendorRequest request) {
        Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo action = new Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo();
        action.Action = "http://tempuri.org/IDaldeViaWCF/DeleteVendor";
        action.ExtraTypes = new System.Type[] {
                typeof(BaseData)};
        action.RequestIsWrapped = true;
        action.ReplyAction = "http://tempuri.org/IDaldeViaWCF/DeleteVendorResponse";
        action.ResponseIsWrapped = true;
        return base.Invoke<DeleteVendorRequest, DeleteVendorResponse>(action, request);
    }

    public bool DeleteVendor(int VendorId, string Password) {
        DeleteVendorRequest inValue = new DeleteVendorRequest();
        inValue.VendorId = VendorId;
        inValue.Password = Password;
        DeleteVendorResponse retVal = this.DeleteVendor(inValue);
        return retVal.DeleteVendorResult;
    }
    
    private PushItemResponse PushItem(PushItemRequest request) {
        Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo action = new Microsoft.Tools.ServiceModel.CFClientBase<IDaldeViaWCF>.CFInvokeInfo();
        action.Action = "http://tempuri.org/IDaldeViaWCF/PushItem";
        action.ExtraTypes = new System.Type[] {
                typeof(BaseData)};
        action.RequestIsWrapped = true;
        action.ReplyAction = "http://tempuri.org/IDaldeViaWCF/PushItemResponse";
        action.ResponseIsWrapped = true;
        return base.Invoke<PushItemRequest, PushItemResponse>(action, request);
    }

    public bool PushItem(Item ReceivedItem) {
        PushItemRequest inValue = new PushItemRequest();
        inValue.ReceivedItem = ReceivedItem;
        PushItemResponse retVal = this.PushItem(inValue);
        return retVal.PushItemResult;
    }
    
    public static System.ServiceModel.Channels.Binding CreateDefaultBinding() {
        System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
        result.Elements.Add(new System.ServiceModel.Channels.TextMessageEncodingBindingElement(System.ServiceModel.Channels.MessageVersion.Soap11, System.Text.Encoding.UTF8));
        result.Elements.Add(new System.ServiceModel.Channels.HttpTransportBindingElement());
        return result;
    }
    
    private void addProtectionRequirements(System.ServiceModel.Channels.Binding binding) {
        if (!IsSecureMessageBinding(binding)) {
            return;
        }
        System.ServiceModel.Security.ChannelProtectionRequirements channelProtectionRequirements = new System.ServiceModel.Security.ChannelProtectionRequirements();
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/SearchAmazonByTitle", channelProtectionRequirements.IncomingSignatureParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/SearchAmazonByTitle", channelProtectionRequirements.IncomingEncryptionParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetAllItems", channelProtectionRequirements.IncomingSignatureParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetAllItems", channelProtectionRequirements.IncomingEncryptionParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetAllVendors", channelProtectionRequirements.IncomingSignatureParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetAllVendors", channelProtectionRequirements.IncomingEncryptionParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetAllCompanies", channelProtectionRequirements.IncomingSignatureParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetAllCompanies", channelProtectionRequirements.IncomingEncryptionParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetItem", channelProtectionRequirements.IncomingSignatureParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetItem", channelProtectionRequirements.IncomingEncryptionParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetItemFromAmazon", channelProtectionRequirements.IncomingSignatureParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetItemFromAmazon", channelProtectionRequirements.IncomingEncryptionParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetOffersFromEbay", channelProtectionRequirements.IncomingSignatureParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetOffersFromEbay", channelProtectionRequirements.IncomingEncryptionParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetCompany", channelProtectionRequirements.IncomingSignatureParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetCompany", channelProtectionRequirements.IncomingEncryptionParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/DeleteVendor", channelProtectionRequirements.IncomingSignatureParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/DeleteVendor", channelProtectionRequirements.IncomingEncryptionParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/PushItem", channelProtectionRequirements.IncomingSignatureParts, true);
        ApplyProtection("http://tempuri.org/IDaldeViaWCF/PushItem", channelProtectionRequirements.IncomingEncryptionParts, true);
        if ((binding.MessageVersion.Addressing == System.ServiceModel.Channels.AddressingVersion.None)) {
            ApplyProtection("*", channelProtectionRequirements.OutgoingSignatureParts, true);
            ApplyProtection("*", channelProtectionRequirements.OutgoingEncryptionParts, true);
        }
        else {
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/SearchAmazonByTitleResponse", channelProtectionRequirements.OutgoingSignatureParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/SearchAmazonByTitleResponse", channelProtectionRequirements.OutgoingEncryptionParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetAllItemsResponse", channelProtectionRequirements.OutgoingSignatureParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetAllItemsResponse", channelProtectionRequirements.OutgoingEncryptionParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetAllVendorsResponse", channelProtectionRequirements.OutgoingSignatureParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetAllVendorsResponse", channelProtectionRequirements.OutgoingEncryptionParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetAllCompaniesResponse", channelProtectionRequirements.OutgoingSignatureParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetAllCompaniesResponse", channelProtectionRequirements.OutgoingEncryptionParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetItemResponse", channelProtectionRequirements.OutgoingSignatureParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetItemResponse", channelProtectionRequirements.OutgoingEncryptionParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetItemFromAmazonResponse", channelProtectionRequirements.OutgoingSignatureParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetItemFromAmazonResponse", channelProtectionRequirements.OutgoingEncryptionParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetOffersFromEbayResponse", channelProtectionRequirements.OutgoingSignatureParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetOffersFromEbayResponse", channelProtectionRequirements.OutgoingEncryptionParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetCompanyResponse", channelProtectionRequirements.OutgoingSignatureParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/GetCompanyResponse", channelProtectionRequirements.OutgoingEncryptionParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/DeleteVendorResponse", channelProtectionRequirements.OutgoingSignatureParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/DeleteVendorResponse", channelProtectionRequirements.OutgoingEncryptionParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/PushItemResponse", channelProtectionRequirements.OutgoingSignatureParts, true);
            ApplyProtection("http://tempuri.org/IDaldeViaWCF/PushItemResponse", channelProtectionRequirements.OutgoingEncryptionParts, true);
        }
        Parameters.Add(channelProtectionRequirements);
    }

    public static System.ServiceModel.EndpointAddress EndpointAddress = new System.ServiceModel.EndpointAddress("http://scanservice.example:8734/DaldeVia.WCF");
}
