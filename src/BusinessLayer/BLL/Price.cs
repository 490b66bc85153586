/*
 * Models one price offer for a barcode: vendor, amount, purchase link, country and owner, with the
 * same Created, Modified, Deleted and Unchanged tracking as Item. Vendor and Country are resolved
 * on demand from VendorId and CountryISO, and lookup failures are swallowed. ApplyDataChange saves
 * the vendor first and copies its VendorId. It then inserts, updates or deletes the price row
 * through dalPrice inside the caller's transaction.
 */
using DaldeVia.BusinessLayer.DAL;
using DaldeVia.BusinessLayer.Common;
using System;
using System.Data.SqlServerCe;
using DaldeVia.BusinessLayer.Interfaces;

namespace DaldeVia.BusinessLayer.BLL
{
    public class Price: BaseData, IPrice, ISynchronizable
    {
        private int _PriceId;
        private string _Barcode;
        private string _BarcodeFormat;
        private Int32? _VendorId;
        private Vendor _Vendor;
        private float? _Price;
        private string _PurchaseUrl;
        private string _CountryISO;
        private Country _Country;
        private Int32? _OwnerId;
        private DateTime? _UpdateDateTime;
        private DateTime? _SyncDateTime;
        private DataStates _DataState;

        #region Konstruktoren
        /// <summary>
        /// Starts as Created so that the first ApplyDataChange inserts the row.
        /// </summary>
        public Price()
        {
            this._DataState = DataStates.Created;
        }

        /// <summary>
        /// The state is set after loading, so any setter calls made during the load cannot leave a
        /// loaded price marked Modified.
        /// </summary>
        public Price(int PriceId)
        {
            dalPrice.loadPrice(this, PriceId);
            this._DataState = DataStates.Unchanged;
        }

        /// <summary>
        /// Loads by barcode, format and vendor id within the caller's transaction and then starts
        /// Unchanged.
        /// </summary>
        public Price(string Barcode, string BarcodeFormat, Int32? VendorId, ref SqlCeTransaction trx)
        {
            dalPrice.loadPrice(this, Barcode, BarcodeFormat, VendorId, ref trx);
            this._DataState = DataStates.Unchanged;
        }

        /// <summary>
        /// Builds a new price. VendorId is copied from the vendor when one is given; otherwise it
        /// stays null, and Vendor can no longer be loaded on demand.
        /// </summary>
        public Price(string Barcode, string BarcodeFormat, Vendor Vendor, float? Price, string PurchaseUrl, string CountryISO, Int32? OwnerId)
        {
            this._Barcode = Barcode;
            this._BarcodeFormat = BarcodeFormat;
            this._Vendor = Vendor;
            if (Vendor != null) { this._VendorId = Vendor.VendorId; }
            this._Price = Price;
            this._PurchaseUrl = PurchaseUrl;
            this._CountryISO = CountryISO;
            this._OwnerId = OwnerId;
            this._SyncDateTime = null;
            this._DataState = DataStates.Created;
        }
        #endregion

        #region Getter/Setter
        /// <summary>
        /// The PriceId, Barcode and BarcodeFormat setters do not call SetModified, so changing only
        /// these fields does not by itself cause an update.
        /// </summary>
        public int PriceId
        {
            get { return _PriceId; }
            set
            {
                if (value != _PriceId)
                {
                    _PriceId = value;
                }
            }
        }

        public string Barcode
        {
            get { return _Barcode; }
            set
            {
                if (value != _Barcode)
                {
                    _Barcode = value;
                }
            }
        }

        public string BarcodeFormat
        {
            get { return _BarcodeFormat; }
            set
            {
                if (value != _BarcodeFormat)
                {
                    _BarcodeFormat = value;
                }
            }
        }

        public Int32? VendorId
        {
            get { return _VendorId; }
            set
            {
                if (value != _VendorId)
                {
                    _VendorId = value;
                    this.SetModified();
                }
            }
        }

        /// <summary>
        /// When there is no vendor object but a VendorId is set, the vendor is loaded and marked
        /// Unchanged, so saving the price does not rewrite it. If the load throws, null is returned
        /// and the load is tried again on the next read. Item deletes any price whose vendor stays
        /// null.
        /// </summary>
        public Vendor Vendor
        {
            get 
            {
                if (this._Vendor == null && this._VendorId != null)
                {
                    try
                    {
                        this._Vendor = new Vendor((Int32)this._VendorId);
                        this._Vendor.MarkUnchanged();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                return _Vendor; 
            }
            set
            {
                if (value != _Vendor)
                {
                    _Vendor = value;
                    this.SetModified();
                }
            }
        }

        public float? PriceValue
        {
            get { return _Price; }
            set
            {
                if (value != _Price)
                {
                    _Price = value;
                    this.SetModified();
                }
            }
        }

        public string PurchaseUrl
        {
            get { return _PurchaseUrl; }
            set
            {
                if (value != _PurchaseUrl)
                {
                    _PurchaseUrl = value;
                    this.SetModified();
                }
            }
        }

        public string CountryISO
        {
            get { return _CountryISO; }
            set
            {
                if (value != _CountryISO)
                {
                    _CountryISO = value;
                    // the country is looked up again from the new code
                    _Country = null;
                    this.SetModified();
                }
            }
        }

        /// <summary>
        /// Built on demand from CountryISO by the Country constructor. A null code still yields a
        /// Country object with empty fields, because that constructor returns early on null. A
        /// failing lookup leaves the field null, and the lookup is tried again on the next read.
        /// </summary>
        public Country Country
        {
            get {
                if (_Country == null)
                {
                    try
                    {
                        _Country = new Country(_CountryISO);
                    }
                    catch (Exception ex)
                    {
                    }   
                }
                return _Country; 
            }
            set
            {
                if (value != _Country)
                {
                    _Country = value;
                    this.SetModified();
                }
            }
        }

        public Int32? OwnerId
        {
            get { return _OwnerId; }
            set
            {
                if (value != _OwnerId)
                {
                    _OwnerId = value;
                    this.SetModified();
                }
            }
        }

        #region ISynchronizable Member

        public DateTime? UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                if (value != _UpdateDateTime)
                {
                    _UpdateDateTime = value;
                    this.SetModified();
                }
            }
        }

        public DateTime? SyncDateTime
        {
            get { return _SyncDateTime; }
            set
            {
                if (value != _SyncDateTime)
                {
                    _SyncDateTime = value;
                    this.SetModified();
                }
            }
        }

        #endregion
        #endregion

        #region Change-Handling
        /// <summary>
        /// Only Unchanged becomes Modified, so a new price stays Created and a price marked for
        /// deletion stays Deleted.
        /// </summary>
        public override void SetModified()
        {
            if (this._DataState == DataStates.Unchanged)
                this._DataState = DataStates.Modified;
        }

        public override void MarkForDeletion()
        {
            this._DataState = DataStates.Deleted;
        }

        public override void MarkUnchanged()
        {
            this._DataState = DataStates.Unchanged;
        }

        /// <summary>
        /// The vendor is saved first, and its VendorId is copied into the field directly. This
        /// bypasses the VendorId setter, so the copy does not mark the price Modified. The price
        /// row is then written with that id.
        /// </summary>
        public override void ApplyDataChange(ref SqlCeTransaction trx)
        {
            if(this.Vendor!=null)
            {
                this.Vendor.ApplyDataChange(ref trx);
                this._VendorId = this.Vendor.VendorId;
            }
            switch (this._DataState)
            {
                case DataStates.Created:
                    this.Create(ref trx);
                    break;
                case DataStates.Modified:
                    if (PriceValue == 0)
                    {
                        this.Update(ref trx);
                    }
                    else
                    {
                        this.Update(ref trx);
                    }
                    break;
                case DataStates.Deleted:
                    this.Delete(ref trx);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each write returns the price to Unchanged, so repeated calls write nothing more until
        /// the next change.
        /// </summary>
        private void Create(ref SqlCeTransaction trx)
        {
            dalPrice.CreatePrice(this, ref trx);
            this._DataState = DataStates.Unchanged;
        }

        private void Update(ref SqlCeTransaction trx)
        {
            dalPrice.UpdatePrice(this, ref trx);
            this._DataState = DataStates.Unchanged;
        }

        private void Delete(ref SqlCeTransaction trx)
        {
            dalPrice.DeletePrice(this, ref trx);
            this._DataState = DataStates.Unchanged;
        }
        #endregion
    }
}
