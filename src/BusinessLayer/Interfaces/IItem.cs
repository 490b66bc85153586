/*
 * Describes a product keyed by barcode text and format, with names, author, link and image
 * strings, ItemCountryISO, a nullable type id and sync fields.
 */
namespace DaldeVia.BusinessLayer.Interfaces
{
    public interface IItem : ISynchronizable
    {
        string Barcode { get; set; }
        string BarcodeFormat { get; set; }
        string CompanyName { get; set; }
        string ItemName { get; set; }
        string Author { get; set; }
        string AUrl { get; set; }
        string AImage { get; set; }
        string AImageSmall { get; set; }
        string ItemCountryISO { get; set; }
        int? ItemTypeId { get; set; }
    }
}
