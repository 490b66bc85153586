/*
 * Describes a vendor by numeric id, name, VendorNameCity, address parts and CountryISO, and adds
 * the sync fields.
 */
namespace DaldeVia.BusinessLayer.Interfaces
{
    public interface IVendor : ISynchronizable
    {
        int VendorId { get; set; }
        string VendorName { get; set; }
        string VendorNameCity { get; set; }
        string Address { get; set; }
        string City { get; set; }
        string State { get; set; }
        string CountryISO { get; set; }
    }
}
