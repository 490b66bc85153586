[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IDaldeViaWCF")]
public interface IDaldeViaWCF
{
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDaldeViaWCF/SearchAmazonByTitle", ReplyAction="http://tempuri.org/IDaldeViaWCF/SearchAmazonByTitleResponse")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Item))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Vendor))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Company))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Price))]
    SearchResponse SearchAmazonByTitle(string Title, string countryISO, System.Nullable<int> pageNum);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDaldeViaWCF/GetAllItems", ReplyAction="http://tempuri.org/IDaldeViaWCF/GetAllItemsResponse")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Item))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Vendor))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Company))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Price))]
    Item[] GetAllItems(string SearchCountry);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDaldeViaWCF/GetAllVendors", ReplyAction="http://tempuri.org/IDaldeViaWCF/GetAllVendorsResponse")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Item))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Vendor))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Company))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Price))]
    Vendor[] GetAllVendors(string SearchCountry);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDaldeViaWCF/GetAllCompanies", ReplyAction="http://tempuri.org/IDaldeViaWCF/GetAllCompaniesResponse")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Item))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Vendor))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Company))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Price))]
    Company[] GetAllCompanies(string SearchCountry);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDaldeViaWCF/GetItem", ReplyAction="http://tempuri.org/IDaldeViaWCF/GetItemResponse")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Item))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Vendor))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Company))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Price))]
    Item GetItem(string Barcode, string SearchCountry);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDaldeViaWCF/GetItemFromAmazon", ReplyAction="http://tempuri.org/IDaldeViaWCF/GetItemFromAmazonResponse")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Item))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Vendor))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Company))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Price))]
    Item GetItemFromAmazon(string Barcode, string countryISO);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDaldeViaWCF/GetOffersFromEbay", ReplyAction="http://tempuri.org/IDaldeViaWCF/GetOffersFromEbayResponse")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Item))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Vendor))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Company))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Price))]
    Price[] GetOffersFromEbay(string Barcode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDaldeViaWCF/GetCompany", ReplyAction="http://tempuri.org/IDaldeViaWCF/GetCompanyResponse")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Item))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Vendor))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Company))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Price))]
    Company GetCompany(string Barcode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDaldeViaWCF/DeleteVendor", ReplyAction="http://tempuri.org/IDaldeViaWCF/DeleteVendorResponse")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Item))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Vendor))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Company))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Price))]
    bool DeleteVendor(int VendorId, string Password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDaldeViaWCF/PushItem", ReplyAction="http://tempuri.org/IDaldeViaWCF/PushItemResponse")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Item))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Vendor))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Company))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Price))]
    bool PushItem(Item ReceivedItem);
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="SearchAmazonByTitle", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class SearchAmazonByTitleRequest
{
    public SearchAmazonByTitleRequest()
    {
    }
    
    public SearchAmazonByTitleRequest(string Title, string countryISO, System.Nullable<int> pageNum)
    {
        this.Title = Title;
        this.countryISO = countryISO;
        this.pageNum = pageNum;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="SearchAmazonByTitleResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class SearchAmazonByTitleResponse
{
    public SearchAmazonByTitleResponse()
    {
    }
    
    public SearchAmazonByTitleResponse(SearchResponse SearchAmazonByTitleResult)
    {
        this.SearchAmazonByTitleResult = SearchAmazonByTitleResult;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetAllItems", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class GetAllItemsRequest
{
    public GetAllItemsRequest()
    {
    }
    
    public GetAllItemsRequest(string SearchCountry)
    {
        this.SearchCountry = SearchCountry;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetAllItemsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class GetAllItemsResponse
{
    public GetAllItemsResponse()
    {
    }
    
    public GetAllItemsResponse(Item[] GetAllItemsResult)
    {
        this.GetAllItemsResult = GetAllItemsResult;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetAllVendors", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class GetAllVendorsRequest
{
    public GetAllVendorsRequest()
    {
    }
    
    public GetAllVendorsRequest(string SearchCountry)
    {
        this.SearchCountry = SearchCountry;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetAllVendorsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class GetAllVendorsResponse
{
    public GetAllVendorsResponse()
    {
    }
    
    public GetAllVendorsResponse(Vendor[] GetAllVendorsResult)
    {
        this.GetAllVendorsResult = GetAllVendorsResult;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetAllCompanies", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class GetAllCompaniesRequest
{
    public GetAllCompaniesRequest()
    {
    }
    
    public GetAllCompaniesRequest(string SearchCountry)
    {
        this.SearchCountry = SearchCountry;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetAllCompaniesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class GetAllCompaniesResponse
{
    public GetAllCompaniesResponse()
    {
    }
    
    public GetAllCompaniesResponse(Company[] GetAllCompaniesResult)
    {
        this.GetAllCompaniesResult = GetAllCompaniesResult;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetItem", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class GetItemRequest
{
    public GetItemRequest()
    {
    }
    
    public GetItemRequest(string Barcode, string SearchCountry)
    {
        this.Barcode = Barcode;
        this.SearchCountry = SearchCountry;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetItemResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class GetItemResponse
{
    public GetItemResponse()
    {
    }
    
    public GetItemResponse(Item GetItemResult)
    {
        this.GetItemResult = GetItemResult;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetItemFromAmazon", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class GetItemFromAmazonRequest
{
    public GetItemFromAmazonRequest()
    {
    }
    
    public GetItemFromAmazonRequest(string Barcode, string countryISO)
    {
        this.Barcode = Barcode;
        this.countryISO = countryISO;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetItemFromAmazonResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class GetItemFromAmazonResponse
{
    public GetItemFromAmazonResponse()
    {
    }
    
    public GetItemFromAmazonResponse(Item GetItemFromAmazonResult)
    {
        this.GetItemFromAmazonResult = GetItemFromAmazonResult;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetOffersFromEbay", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class GetOffersFromEbayRequest
{
    public GetOffersFromEbayRequest()
    {
    }
    
    public GetOffersFromEbayRequest(string Barcode)
    {
        this.Barcode = Barcode;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetOffersFromEbayResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class GetOffersFromEbayResponse
{
    public GetOffersFromEbayResponse()
    {
    }
    
    public GetOffersFromEbayResponse(Price[] GetOffersFromEbayResult)
    {
        this.GetOffersFromEbayResult = GetOffersFromEbayResult;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetCompany", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class GetCompanyRequest
{
    public GetCompanyRequest()
    {
    }
    
    public GetCompanyRequest(string Barcode)
    {
        this.Barcode = Barcode;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetCompanyResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class GetCompanyResponse
{
    public GetCompanyResponse()
    {
    }
    
    public GetCompanyResponse(Company GetCompanyResult)
    {
        this.GetCompanyResult = GetCompanyResult;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="DeleteVendor", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class DeleteVendorRequest
{
    public DeleteVendorRequest()
    {
    }
    
    public DeleteVendorRequest(int VendorId, string Password)
    {
        this.VendorId = VendorId;
        this.Password = Password;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="DeleteVendorResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class DeleteVendorResponse
{
    public DeleteVendorResponse()
    {
    }
    
    public DeleteVendorResponse(bool DeleteVendorResult)
    {
        this.DeleteVendorResult = DeleteVendorResult;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="PushItem", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class PushItemRequest
{
    public PushItemRequest()
    {
    }
    
    public PushItemRequest(Item ReceivedItem)
    {
        this.ReceivedItem = ReceivedItem;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="PushItemResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public partial class PushItemResponse
{
    public PushItemResponse()
    {
    }
    
    public PushItemResponse(bool PushItemResult)
    {
        this.PushItemResult = PushItemResult;
    }
}
