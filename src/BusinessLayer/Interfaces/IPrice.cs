/*
 * Holds one price record: a numeric id, the item's barcode and format, an optional vendor id and
 * value, PurchaseUrl, CountryISO and sync fields.
 */
namespace DaldeVia.BusinessLayer.Interfaces
{
    /// <summary>
    /// Item IPrice
    /// </summary>
    public interface IPrice : ISynchronizable
    {
        int PriceId { get; set; }
        string Barcode { get; set; }
        string BarcodeFormat { get; set; }
        int? VendorId { get; set; }
        float? PriceValue { get; set; }
        string PurchaseUrl { get; set; }
        string CountryISO { get; set; }
    }
}
