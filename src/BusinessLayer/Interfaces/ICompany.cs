/*
 * Pairs a numeric company code with a name and adds sync fields.
 */
namespace DaldeVia.BusinessLayer.Interfaces
{
    public interface ICompany : ISynchronizable
    {
        int CompanyCode { get; set; }
        string CompanyName { get; set; }
    }
}
