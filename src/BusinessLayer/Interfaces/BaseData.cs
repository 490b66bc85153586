using System;
using System.Data.SqlServerCe;

namespace DaldeVia.BusinessLayer.Interfaces
{
    /// <summary>
    /// Base for tracked data objects. Every method throws unless it is overridden, so a subclass
    /// must override all four before its state can be changed or written.
    /// </summary>
    public class BaseData
    {
        // set a data object as modified
        public virtual void SetModified()
        {
            throw new Exception("SetModified not implemented.");
        }
        
        // set the data state to deleted
        public virtual void MarkForDeletion()
        {
            throw new Exception("MarkForDeletion not implemented.");
        }

        // set data state to unchanged
        public virtual void MarkUnchanged()
        {
            throw new Exception("MarkUnchanged not implemented.");
        }

        // create/update/delete the data object
        public virtual void ApplyDataChange(ref SqlCeTransaction trx)
        {
            throw new Exception("ApplyDataChange not implemented.");
        }
    }
}
