/*
 * Holds CountryISO, name, currency and three optional EAN numbers; it has no sync fields.
 */
namespace DaldeVia.BusinessLayer.Interfaces
{
    public interface ICountry
    {
        string CountryISO { get; set; }
        string CountryName { get; set; }
        string Currency { get; set; }
        int? CurrentEAN { get; set; }
        int? EANFrom { get; set; }
        int? EANTo { get; set; }
    }
}
