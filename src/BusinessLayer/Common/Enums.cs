/*
 * Defines item categories, log severities and the pending-change states of business objects, each
 * with an explicit int value.
 */
namespace DaldeVia.BusinessLayer.Common
{
    public enum ItemTypes : int
    {
        //Book, CD, DVD
        Unknown = 0,
        Book = 1,
        CD = 2,
        DVD = 3,
        Software = 10,
        Hardware = 20,
        Accessory = 30,
        Consumables = 40,
        Food = 50,
        Other = 99
    }

    public enum LogTypes : int
    {
        Information = 1,
        Warning = 2,
        Error = 3
    }

    public enum DataStates : int
    {
        /// <summary>
        /// Created is 0, the value an unset DataStates field holds.
        /// </summary>
        Created = 0,
        Unchanged = 1,
        Modified = 2,
        Deleted = 3
    }
}
