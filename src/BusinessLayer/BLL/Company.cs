/*
 * Represents one company record that tracks its own pending database change as a DataStates value.
 * The constructors start it as Created, or load it through dalCompany and mark it Unchanged. The
 * setters for name, owner and the two timestamps call SetModified only when the value actually
 * changes. ApplyDataChange later runs the matching dalCompany insert, update or delete with the
 * caller's transaction, and then returns the object to Unchanged.
 */
using System;
using DaldeVia.BusinessLayer.Common;
using DaldeVia.BusinessLayer.Interfaces;
using DaldeVia.BusinessLayer.DAL;
using DaldeVia.Utils;

namespace DaldeVia.BusinessLayer.BLL
{
    public class Company : BaseData, ICompany, ISynchronizable
    {
        private int _CompanyCode;
        private string _CompanyName;
        private int? _OwnerId;
        private DateTime? _UpdateDateTime;
        private DateTime? _SyncDateTime;
        private DataStates _DataState;

        /// <summary>
        /// Default (and invalid) Company Constructor
        /// </summary>
        public Company()
        {
            _DataState = DataStates.Created;
        }

        /// <summary>
        /// Company Constructor (existing Company)
        /// </summary>
        public Company(int CompanyCode) 
        {
            // Until the next line runs, _DataState still holds its default, Created (0). Since
            // SetModified acts only on Unchanged, any property sets made while loading do not mark
            // the object Modified, and the next line then leaves it Unchanged.
            dalCompany.loadCompany(this, CompanyCode);
            _DataState = DataStates.Unchanged;
        }

        /// <summary>
        /// Company Constructor (new Company)
        /// </summary>
        public Company(int CompanyCode, string CompanyName)
        {
            _CompanyCode = CompanyCode;
            _CompanyName = SharedMethods.Capitalize(CompanyName);
            _OwnerId = -1;
            _SyncDateTime = null;
            
            _DataState = DataStates.Created;
        }

        public int CompanyCode
        {
            get
            {
                return _CompanyCode;
            }
            set
            {
                // Changing the code never touches _DataState, so ApplyDataChange does not write
                // back a loaded company whose only change is its code.
                if(value != _CompanyCode)
                {
                    _CompanyCode = value;
                    //no change state modification, Company Cannot change his _CompanyCode
                }
            }
        }

        public string CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                // Both sides are compared after SharedMethods.Capitalize, so a value whose
                // capitalized form equals the stored name counts as no change and does not call
                // SetModified.
                if(SharedMethods.Capitalize(value) != _CompanyName)
                {
                    _CompanyName = SharedMethods.Capitalize(value);
                    SetModified();    
                }
            }
        }

        public int? OwnerId
        {
            get
            {
                return _OwnerId;
            }
            set
            {
                if(value != _OwnerId)
                {
                    _OwnerId = value;
                    SetModified();
                }
            }
        }

        public DateTime? SyncDateTime
        {
            get
            {
                return _SyncDateTime;
            }
            set
            {
                if(value != _SyncDateTime)
                {
                    _SyncDateTime = value;
                    SetModified();
                }
            }
        }

        public DateTime? UpdateDateTime
        {
            get
            {
                return _UpdateDateTime;
            }
            set
            {
                if(value != _UpdateDateTime)
                {
                    _UpdateDateTime = value;
                    SetModified();
                }
            }
        }

        public override void SetModified()
        {
            // Only Unchanged moves to Modified: a Created company stays Created so that it is
            // still inserted, and a Deleted one stays Deleted.
            if (_DataState == DataStates.Unchanged)
            {
                _DataState = DataStates.Modified;
            }
        }

        public override void MarkForDeletion()
        {
            _DataState = DataStates.Deleted;
        }

        public override void MarkUnchanged()
        {
            _DataState = DataStates.Unchanged;
        }

        /// <summary>
        /// An Unchanged company issues no statement. trx is passed on by ref, so the caller sees
        /// any transaction the DAL call assigns to it.
        /// </summary>
        public override void ApplyDataChange(ref System.Data.SqlServerCe.SqlCeTransaction trx)
        {
            switch (_DataState)
            {
                case DataStates.Created:
                    Create(ref trx);
                    break;
                case DataStates.Modified:
                    Update(ref trx);
                    break;
                case DataStates.Deleted:
                    Delete(ref trx);
                    break;
                default: //Unchanged
                    break;
            }
        }

        // Database operations

        private void Create(ref System.Data.SqlServerCe.SqlCeTransaction trx)
        {
            dalCompany.CreateCompany(this, ref trx);
            // The state is reset only after the DAL call returns; if the call throws, the state is
            // kept and a later ApplyDataChange repeats the same operation.
            _DataState = DataStates.Unchanged;
        }

        private void Update(ref System.Data.SqlServerCe.SqlCeTransaction trx)
        {
            dalCompany.UpdateCompany(this, ref trx);
            _DataState = DataStates.Unchanged;
        }

        private void Delete(ref System.Data.SqlServerCe.SqlCeTransaction trx)
        {
            dalCompany.DeleteCompany(this, ref trx);
            // After a delete the object also reads Unchanged, so a second ApplyDataChange issues
            // no statement.
            _DataState = DataStates.Unchanged;
        }
    }
}
