// The DaldeVia service's data types and the body members of its messages, beside the generated client
// (DaldeVia.cs, DaldeViaWCFClient.cs). Item, Price and Vendor carry the business interfaces, so the DAL can
// load them; the members that are not the service's are not sent.
using System.Xml.Serialization;
using DaldeVia.BusinessLayer.Interfaces;

public partial class Item : IItem
{
    public string Barcode { get; set; }
    public string BarcodeFormat { get; set; }
    public string CompanyName { get; set; }
    public string ItemName { get; set; }
    public string Author { get; set; }
    public string AUrl { get; set; }
    public string AImage { get; set; }
    public string AImageSmall { get; set; }
    public int? ItemTypeId { get; set; }
    /// <summary>
    /// XmlSerializer writes ItemTypeId only while this is true, and sets it to true when it reads
    /// the element, so assigning ItemTypeId alone does not put it in an outgoing message.
    /// </summary>
    [XmlIgnore]
    public bool ItemTypeIdSpecified { get; set; }
    public int? OwnerId { get; set; }
    /// <summary>
    /// The same rule holds for OwnerId: it is sent only while OwnerIdSpecified is true.
    /// </summary>
    [XmlIgnore]
    public bool OwnerIdSpecified { get; set; }
    /// <summary>
    /// Each Price holds its own Vendor, so one item message carries its prices and their vendors
    /// together.
    /// </summary>
    public Price[] Prices { get; set; }
    /// <summary>
    /// An item read from the service comes with this set to null, and whatever is assigned here
    /// never leaves this side.
    /// </summary>
    [XmlIgnore]
    public string ItemCountryISO { get; set; }
    /// <summary>
    /// SyncDateTime and UpdateDateTime are kept out of the message in the same way; the item editor
    /// sets UpdateDateTime to the current time just before the item's data change is applied.
    /// </summary>
    [XmlIgnore]
    public System.DateTime? SyncDateTime { get; set; }
    [XmlIgnore]
    public System.DateTime? UpdateDateTime { get; set; }
}

public partial class Price : IPrice
{
    /// <summary>
    /// PriceId is a plain int, so it is always written, as 0 when it was never set.
    /// </summary>
    public int PriceId { get; set; }
    public string Barcode { get; set; }
    public string BarcodeFormat { get; set; }
    /// <summary>
    /// Unlike PriceValue and OwnerId below, VendorId has no Specified partner, so no flag decides
    /// whether it is written.
    /// </summary>
    public int? VendorId { get; set; }
    public float? PriceValue { get; set; }
    /// <summary>
    /// PriceValue is sent only while PriceValueSpecified is true; reading a price that has the
    /// element sets this to true.
    /// </summary>
    [XmlIgnore]
    public bool PriceValueSpecified { get; set; }
    public string PurchaseUrl { get; set; }
    public string CountryISO { get; set; }
    public int? OwnerId { get; set; }
    [XmlIgnore]
    public bool OwnerIdSpecified { get; set; }
    /// <summary>
    /// The vendor travels inside the price, with its own OwnerId and OwnerIdSpecified pair.
    /// </summary>
    public Vendor Vendor { get; set; }
    [XmlIgnore]
    public System.DateTime? SyncDateTime { get; set; }
    [XmlIgnore]
    public System.DateTime? UpdateDateTime { get; set; }
}

public partial class Vendor : IVendor
{
    /// <summary>
    /// VendorId is a plain int and is always written. Price keeps a nullable VendorId beside its
    /// Vendor object, and nothing in these types keeps the two equal.
    /// </summary>
    public int VendorId { get; set; }
    public string VendorName { get; set; }
    public string Address { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public string CountryISO { get; set; }
    public int? OwnerId { get; set; }
    [XmlIgnore]
    public bool OwnerIdSpecified { get; set; }
    /// <summary>
    /// VendorNameCity is neither written nor read, so it is null on a vendor received from the
    /// service.
    /// </summary>
    [XmlIgnore]
    public string VendorNameCity { get; set; }
    [XmlIgnore]
    public System.DateTime? SyncDateTime { get; set; }
    [XmlIgnore]
    public System.DateTime? UpdateDateTime { get; set; }
}

public partial class Company
{
    public string CompanyName { get; set; }
}

public partial class SearchResponse
{
}

public partial class SearchAmazonByTitleRequest
{
    /// <summary>
    /// Order sets where each body member stands inside the request wrapper: Title first, then
    /// countryISO, then pageNum.
    /// </summary>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public string Title;
    
    /// <summary>
    /// The field name becomes the element name, so its spelling and case must stay as they are:
    /// countryISO here, SearchCountry in the other requests.
    /// </summary>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
    public string countryISO;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
    public System.Nullable<int> pageNum;
}

public partial class SearchAmazonByTitleResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public SearchResponse SearchAmazonByTitleResult;
}

public partial class GetAllItemsRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public string SearchCountry;
}

public partial class GetAllItemsResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public Item[] GetAllItemsResult;
}

public partial class GetAllVendorsRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public string SearchCountry;
}

public partial class GetAllVendorsResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public Vendor[] GetAllVendorsResult;
}

public partial class GetAllCompaniesRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public string SearchCountry;
}

public partial class GetAllCompaniesResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public Company[] GetAllCompaniesResult;
}

public partial class GetItemRequest
{
    /// <summary>
    /// Barcode comes first and SearchCountry second; the other barcode requests name their country
    /// member countryISO instead.
    /// </summary>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public string Barcode;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
    public string SearchCountry;
}

public partial class GetItemResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public Item GetItemResult;
}

public partial class GetItemFromAmazonRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public string Barcode;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
    public string countryISO;
}

public partial class GetItemFromAmazonResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public Item GetItemFromAmazonResult;
}

public partial class GetOffersFromEbayRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public string Barcode;
}

public partial class GetOffersFromEbayResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public Price[] GetOffersFromEbayResult;
}

public partial class GetCompanyRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public string Barcode;
}

public partial class GetCompanyResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public Company GetCompanyResult;
}

public partial class DeleteVendorRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public int VendorId;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
    public string Password;
}

public partial class DeleteVendorResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public bool DeleteVendorResult;
}

public partial class PushItemRequest
{
    /// <summary>
    /// The whole item goes in this one member, with its prices and their vendors; the members
    /// marked XmlIgnore on Item, Price and Vendor are left out.
    /// </summary>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public Item ReceivedItem;
}

public partial class PushItemResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public bool PushItemResult;
}
