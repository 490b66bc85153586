/*
 * Vendor holds one vendor record in memory and tracks a data state that decides what
 * ApplyDataChange writes inside a transaction. The loading constructors fill the fields through
 * dalVendor and start Unchanged. The in-memory constructor starts Created with id -1. Most setters
 * call SetModified, which turns only Unchanged into Modified, so a Created vendor stays Created
 * until it is written. ApplyDataChange sends Created, Modified and Deleted to dalVendor's create,
 * update or delete call, then resets the state to Unchanged.
 */
using System;
using System.Data.SqlServerCe;
using DaldeVia.BusinessLayer.Common;
using DaldeVia.BusinessLayer.DAL;
using DaldeVia.BusinessLayer.Interfaces;
using DaldeVia.Utils;

namespace DaldeVia.BusinessLayer.BLL
{
    public class Vendor : BaseData, IVendor, ISynchronizable
    {
        /// <summary>
        /// -1 means not yet stored; a Created vendor keeps -1 until something sets VendorId.
        /// </summary>
        private int _VendorId;
        private string _VendorName, _Address, _City, _State;
        private Country _Country;
        private string _CountryISO;
        private int? _OwnerId;
        private DateTime? _UpdateDateTime, _SyncDateTime;

        // status data state
        private DataStates _DataState;

        // create an empty vendor - required for generics usage
        public Vendor()
        {
            _DataState = DataStates.Created;
        }
        
        // load  vendor from DAL
        public Vendor(int VendorId)
        {
            dalVendor.loadVendor(this, VendorId);
            _DataState = DataStates.Unchanged;
        }

        // load vendor from DAL in transaction
        public Vendor(string VendorName, string City, string CountryISO, ref SqlCeTransaction trx)
        {
            // Name and city are capitalized before the lookup, matching the form the setters
            // store, so a lowercase search still matches a stored row.
            dalVendor.loadVendor(this, VendorName.Capitalize(), City.Capitalize(), CountryISO, ref trx);
            _DataState = DataStates.Unchanged;
        }

        // create a new vendor (in memory only)
        public Vendor(string VendorName, string Address, string City, string State, string CountryISO, int? OwnerId)
        {
            // a new vendor won't have any ID
            _VendorId = -1;

            _VendorName = VendorName.Capitalize();
            _Address = Address;
            _City = City.Capitalize();
            _State = State;
            _CountryISO = CountryISO;

            _OwnerId = OwnerId;

            // the new vendor has never been synchronized
            _SyncDateTime = null;

            // set the data state to created
            _DataState = DataStates.Created;
        }

        // object properties
        public int VendorId
        {
            get { return _VendorId; }
            // Unlike the other setters this does not call SetModified, so assigning an id never
            // marks the record for an update.
            set { if (value != _VendorId) { _VendorId = value; } }
        }

        public string VendorName
        {
            get { return _VendorName; }
            // Comparison uses the capitalized value, so assigning a name that differs only in
            // letter case from the stored form is not a change and leaves the state alone.
            set { if (value.Capitalize() != _VendorName) { _VendorName = value.Capitalize(); SetModified(); } }
        }

        public string VendorNameCity
        {
            get { return _VendorName + " - " + _City; }
            // Values written here are discarded; the result is always built from name and city,
            // e.g. "Acme" and "Bern" give "Acme - Bern".
            set { /* readonly property */ }
        }

        public string Address
        {
            get { return _Address; }
            set { if (value != _Address) { _Address = value; SetModified(); } }
        }

        public string City
        {
            get { return _City; }
            set { if (value.Capitalize() != _City) { _City = value.Capitalize(); SetModified(); } }
        }

        public string State
        {
            get { return _State; }
            set { if (value != _State) { _State = value; SetModified(); } }
        }

        public string CountryISO
        {
            get { return _CountryISO; }
            // Clearing _Country forces the Country getter to build a fresh object for the new code
            // on its next read.
            set { if (value != _CountryISO) { _CountryISO = value; _Country = null; SetModified(); } }
        }

        public Country Country
        {
            get
            {
                // create Country object (once per CountryISO) if not already loaded from DAL
                if (_Country == null) { try { _Country = new Country(_CountryISO); } catch (Exception) { } }
                // If building the Country throws, the error is swallowed and null is returned; the
                // next read tries again because _Country is still null.
                return _Country;
            }
            set { if (value != _Country) { _Country = value; SetModified(); } }
        }

        public int? OwnerId
        {
            get { return _OwnerId; }
            set { if (value != _OwnerId) { _OwnerId = value; SetModified(); } }
        }

        public DateTime? UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { if (value != _UpdateDateTime) { _UpdateDateTime = value; SetModified(); } }
        }

        public DateTime? SyncDateTime
        {
            get { return _SyncDateTime; }
            set { if (value != _SyncDateTime) { _SyncDateTime = value; SetModified(); } }
        }

        // set this object as modified
        public override void SetModified()
        {
            // only unchanged objects should be set as modified
            if (_DataState == DataStates.Unchanged) { _DataState = DataStates.Modified; }
        }

        // set this object to be deleted
        public override void MarkForDeletion()
        {
            // This overrides any state, including Created, so the next ApplyDataChange calls
            // Delete rather than Create.
            _DataState = DataStates.Deleted;
        }

        // set the object back to unchanged
        public override void MarkUnchanged()
        {
            _DataState = DataStates.Unchanged;
        }

        // apply data changes
        public override void ApplyDataChange(ref SqlCeTransaction trx)
        {
            // Unchanged falls to the default and writes nothing, so calling this twice in a row
            // performs at most one write.
            switch (_DataState)
            {
                case DataStates.Created: Create(ref trx); break;
                case DataStates.Modified: Update(ref trx); break;
                case DataStates.Deleted: Delete(ref trx); break;

                default: break;
            }
        }

        // create/update/delete methods
        private void Create(ref SqlCeTransaction trx)
        {
            dalVendor.CreateVendor(this, ref trx);
            _DataState = DataStates.Unchanged;
        }

        private void Update(ref SqlCeTransaction trx)
        {
            dalVendor.UpdateVendor(this, ref trx);
            _DataState = DataStates.Unchanged;
        }

        private void Delete(ref SqlCeTransaction trx)
        {
            dalVendor.DeleteVendor(this, ref trx);
            // After a delete the state is Unchanged again, so a later ApplyDataChange will not
            // repeat the delete.
            _DataState = DataStates.Unchanged;
        }
    }
}
