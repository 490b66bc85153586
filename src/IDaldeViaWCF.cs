using System.ServiceModel;

/// <summary>
/// WCF Service Interface
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[ServiceContractAttribute]
public interface IDaldeViaWCF
{
    [OperationContract]
    SearchResponse SearchAmazonByTitle(string Title, string countryISO, int? pageNum);

    [OperationContract]
    Item[] GetAllItems(string SearchCountry);

    [OperationContract]
    Vendor[] GetAllVendors(string SearchCountry);

    [OperationContract]
    Company[] GetAllCompanies(string SearchCountry);

    [OperationContract]
    Item GetItem(string Barcode, string SearchCountry);

    [OperationContract]
    Item GetItemFromAmazon(string Barcode, string countryISO);

    [OperationContract]
    Price[] GetOffersFromEbay(string Barcode);

    [OperationContract]
    Company GetCompany(string Barcode);

    [OperationContract]
    bool DeleteVendor(int VendorId, string Password);

    [OperationContract]
    bool PushItem(Item ReceivedItem);
}
