using System;

namespace DaldeVia.BusinessLayer.Interfaces
{
    /// <summary>
    /// Automatic synchronization (based on OwnerId) interface
    /// </summary>
    public interface ISynchronizable
    {
        /// <summary>
        /// A record needs syncing when UpdateDateTime is later than SyncDateTime or SyncDateTime is
        /// null.
        /// </summary>
        int? OwnerId { get; set; }
        DateTime? SyncDateTime { get; set; }
        DateTime? UpdateDateTime { get; set; }
    }
}
