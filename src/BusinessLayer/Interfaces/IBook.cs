/*
 * Holds a book's title, authors string and publisher, without sync fields.
 */
namespace DaldeVia.BusinessLayer.Interfaces
{
    /// <summary>
    /// Item IBook
    /// </summary>
    public interface IBook
    {
        string Title { get; set; }
        string Authors { get; set; }
        string Publisher { get; set; }
    }
}
