/*
 * Models a scanned product, identified by barcode and format, whose country, company and price
 * list are resolved on demand, and tracks whether it must be inserted, updated or deleted. The
 * loading constructor reads the row through dalItem and then resets the state to Unchanged, while
 * the constructors that build a new item start in Created. Most property setters move an Unchanged
 * item to Modified through SetModified. ApplyDataChange writes the item, then its company, then
 * each price, all inside one SqlCeTransaction passed by reference, and each write of the item
 * itself returns it to Unchanged.
 */
using System;
using DaldeVia.BusinessLayer.DAL;
using DaldeVia.BusinessLayer.Common;
using System.Data.SqlServerCe;
using DaldeVia.BusinessLayer.Interfaces;
using DaldeVia.Utils;

namespace DaldeVia.BusinessLayer.BLL
{
    public class Item: BaseData, IItem, ISynchronizable
    {
        private string _Barcode;
        private string _BarcodeFormat;
        private string _ItemCountryISO;
        /// <summary>
        /// Country code passed to the price lookup in Prices; the loading constructor replaces it,
        /// and the other constructors keep this default.
        /// </summary>
        private string _SearchCountryISO = "CH";
        private Country _ItemCountry;
        private Company _ItemCompany;
        private Price[] _Prices;
        private string _CompanyName;
        private string _ItemName;
        private string _Author;
        private string _AUrl;
        private string _AImage;
        private string _AImageSmall;
        private Int32? _ItemTypeId;
        private Int32? _OwnerId;
        private DateTime? _SyncDateTime;
        private DateTime? _UpdateDateTime;
        private DataStates _DataState;
        	
        /// <summary>
        /// Starts as Created so that the first ApplyDataChange inserts the row.
        /// </summary>
        public Item()
        {
            this._DataState = DataStates.Created;
        }

        /// <summary>
        /// The state is set last, so setters called during loading and by LoadCountry cannot leave
        /// a freshly loaded item marked Modified.
        /// </summary>
        public Item(string Barcode, string BarcodeFormat, string SearchCountryISO)
        {
            dalItem.loadItem(this, Barcode, BarcodeFormat);
            this._SearchCountryISO = SearchCountryISO;
            this.LoadCountry();
            this._DataState = DataStates.Unchanged;
        }

        /// <summary>
        /// Builds a new item from the given values and capitalizes the company, item and author
        /// names through SharedMethods.Capitalize. The country is resolved from the barcode, and
        /// the item ends as Created whatever the setters did before.
        /// </summary>
        public Item(string Barcode, string BarcodeFormat, string CompanyName, string ItemName, string Author, string AUrl, string AImage, string AImageSmall, Int32? ItemTypeId, Int32? UserId)
        {
            this._Barcode = Barcode;
            this._BarcodeFormat = BarcodeFormat;
            this._CompanyName = SharedMethods.Capitalize(CompanyName);
            this._ItemName = SharedMethods.Capitalize(ItemName);
            this._Author = SharedMethods.Capitalize(Author);
            this._AUrl = AUrl;
            this._AImage = AImage;
            this._AImageSmall = AImageSmall;
            if (ItemTypeId.HasValue)
            {
                this._ItemTypeId = ItemTypeId;
            }
            else
            {
                // A missing type id is stored as Unknown, so ItemTypeId is never null after this
                // constructor.
                this._ItemTypeId = (int)ItemTypes.Unknown;
            }
            this._OwnerId = UserId;
            this._SyncDateTime = null;
            this.LoadCountry();
            this._DataState = DataStates.Created;
        }

        /// <summary>
        /// Resolves ItemCountry from the barcode length. 12 characters use the fixed code "US", 13
        /// or 8 characters use the prefix rules of the Country constructor, and any other length
        /// leaves the country unset. Lookup exceptions are swallowed, so ItemCountry may stay null;
        /// the method returns false only for a null barcode.
        /// </summary>
        private bool LoadCountry()
        {
            if (Barcode == null) return false;
            if (Barcode.Length == 12)
            {
                try
                {
                    // "US" has length 2, so Country takes its plain string lookup rather than the
                    // barcode-prefix path.
                    ItemCountry = new Country("US");
                    if (ItemCountry != null)
                    {
                        ItemCountryISO = ItemCountry.CountryISO;
                    }
                }
                catch (Exception ex)
                {
                    
                }
            }
            if (Barcode.Length == 13 || Barcode.Length == 8)
            {
                try
                {
                    ItemCountry = new Country(Barcode);
                    if (ItemCountry != null)
                    {
                        ItemCountryISO = ItemCountry.CountryISO;
                    }
                }
                catch (Exception ex)
                {
                    
                }
            }
            return true;
        }

        /// <summary>
        /// Derives a company number from the barcode prefix: seven digits for 13 characters and six
        /// for 12, so "4012345678901" gives 4012345. Any other length or a non-numeric prefix keeps
        /// -1 and returns false without touching ItemCompany.
        /// </summary>
        private bool LoadCreateCompany()
        {
            int CompanyNumber = -1;
            if (Barcode == null) return false;
            if (Barcode.Length == 13)
            {
                try
                {
                    CompanyNumber = int.Parse(Barcode.Substring(0, 7));
                }
                catch (Exception ex)
                {

                }
            }
            if (Barcode.Length == 12)
            {
                try
                {
                    CompanyNumber = int.Parse(Barcode.Substring(0, 6));
                }
                catch (Exception ex)
                {

                }
            }
            if (CompanyNumber < 0) { return false; }

            // An existing company is loaded by number. If that throws, a new Company is built from
            // the number and the current _CompanyName, so whatever name is stored at that moment
            // goes into it.
            try
            {
                ItemCompany = new Company(CompanyNumber);
            }
            catch (Exception ex)
            {
                ItemCompany = new Company(CompanyNumber, _CompanyName);
            }
            return true;
        }

        #region Getter / Setter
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

        /// <summary>
        /// Loaded on first read from dalPrice.findBestPrices with this item's barcode, format and
        /// search country. A null result leaves the field null, so the lookup runs again on the
        /// next read.
        /// </summary>
        public Price[] Prices
        {
            get {
                if (_Prices == null)
                {
                    IPrice[] iPrices = dalPrice.findBestPrices(_Barcode, _BarcodeFormat, _SearchCountryISO, 999);
                    if (iPrices != null)
                    {
                        _Prices = new Price[iPrices.Length];
                        for (int i = 0; i < iPrices.Length; i++)
                        {
                            // Each result is cast to Price, so the lookup must return Price
                            // instances or this cast throws.
                            _Prices[i] = (Price)iPrices[i];
                            // Marked Unchanged so that saving the item does not insert the loaded
                            // prices again.
                            _Prices[i].MarkUnchanged();
                        }
                    }
                }
                return _Prices; 
            }
            set
            {
                if (value != _Prices)
                {
                    _Prices = value;
                    this.SetModified();
                }
            }
        }

        public string ItemCountryISO
        {
            get { return _ItemCountryISO; }
            set
            {
                if (value != _ItemCountryISO)
                {
                    _ItemCountryISO = value;
                    this.SetModified();
                }
            }
        }

        public Country ItemCountry
        {
            get { return _ItemCountry; }
            set
            {
                if (value != _ItemCountry)
                {
                    _ItemCountry = value;
                    this.SetModified();
                }
            }
        }

        public Company ItemCompany
        {
            get { return _ItemCompany; }
            set
            {
                if (value != _ItemCompany)
                {
                    _ItemCompany = value;
                    this.SetModified();
                }
            }
        }

        /// <summary>
        /// Reading or setting the name calls LoadCreateCompany while no company is attached. Once a
        /// company is attached, its name replaces the stored field on every read.
        /// </summary>
        public string CompanyName
        {
            get 
            {
                if (ItemCompany == null)
                {
                    LoadCreateCompany();
                }
                if (ItemCompany != null)
                {
                    _CompanyName = ItemCompany.CompanyName;
                }
                return _CompanyName; 
            }
            set
            {
                // The raw value is compared before capitalizing. The capitalized name is also
                // pushed to the attached company, so both carry the same text.
                if (value != _CompanyName)
                {
                    _CompanyName = SharedMethods.Capitalize(value);
                    if (ItemCompany == null)
                    {
                        LoadCreateCompany();
                    }
                    if (ItemCompany != null)
                    {
                        ItemCompany.CompanyName = _CompanyName;
                    }
                    this.SetModified();
                }
            }
        }

        public string ItemName
        {
            get { return _ItemName; }
            set
            {
                // The comparison uses the capitalized form, so a value that capitalizes to the
                // stored name does not mark the item modified.
                if (SharedMethods.Capitalize(value) != _ItemName)
                {
                    _ItemName =  SharedMethods.Capitalize(value);
                    this.SetModified();
                }
            }
        }

        public string Author
        {
            get { return _Author; }
            set
            {
                // Same rule as ItemName: compared and stored in capitalized form.
                if (SharedMethods.Capitalize(value) != _Author)
                {
                    _Author =  SharedMethods.Capitalize(value);
                    this.SetModified();
                }
            }
        }

        public string AUrl
        {
            get { return _AUrl; }
            set
            {
                if (value != _AUrl)
                {
                    _AUrl = value;
                    this.SetModified();
                }
            }
        }

        public string AImage
        {
            get { return _AImage; }
            set
            {
                if (value != _AImage)
                {
                    _AImage = value;
                    this.SetModified();
                }
            }
        }

        public string AImageSmall
        {
            get { return _AImageSmall; }
            set
            {
                if (value != _AImageSmall)
                {
                    _AImageSmall = value;
                    this.SetModified();
                }
            }
        }

        public Int32? ItemTypeId
        {
            get { return _ItemTypeId; }
            set
            {
                if (value != _ItemTypeId)
                {
                    _ItemTypeId = value;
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

        #endregion

        #endregion

        #region Change-Handling
        /// <summary>
        /// Assignments are ignored. The state changes only through SetModified, MarkForDeletion,
        /// MarkUnchanged and the private write methods.
        /// </summary>
        public DataStates DataState
        {
            get { return _DataState; }
            set { }
        }

        /// <summary>
        /// Only Unchanged moves to Modified. Created and Deleted are kept, so editing a new item
        /// still inserts it and editing a deleted one still deletes it.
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
        /// Writes this item according to its state, then saves the attached company and every price
        /// with the same transaction. Reading Prices here may first load them from the database. A
        /// price whose Vendor resolves to null is marked for deletion before it is applied.
        /// </summary>
        public override void ApplyDataChange(ref SqlCeTransaction trx)
        {
            switch (this._DataState)
            {
                case DataStates.Created:
                    this.Create(ref trx);
                    break;
                case DataStates.Modified:
                    this.Update(ref trx);
                    break;
                case DataStates.Deleted:
                    this.Delete(ref trx);
                    break;
                default:
                    break;
            }
            // The company is applied whatever the item's own state, so company changes are saved
            // even when the item itself is Unchanged.
            if (this.ItemCompany != null)
            {
                this.ItemCompany.ApplyDataChange(ref trx);
            }
            if (this.Prices != null)
            {
                foreach (Price p in this.Prices)
                {
                    if (p.Vendor == null)
                    {
                        p.MarkForDeletion();
                    }
                    p.ApplyDataChange(ref trx);
                }
            }
        }

        /// <summary>
        /// Each write resets the state to Unchanged, so a second ApplyDataChange without further
        /// edits writes nothing for the item itself. After Delete the object no longer counts as
        /// deleted.
        /// </summary>
        private void Create(ref SqlCeTransaction trx)
        {
            dalItem.CreateItem(this, ref trx);
            this._DataState = DataStates.Unchanged;
        }

        private void Update(ref SqlCeTransaction trx)
        {
            dalItem.UpdateItem(this, ref trx);
            this._DataState = DataStates.Unchanged;
        }

        private void Delete(ref SqlCeTransaction trx)
        {
            dalItem.DeleteItem(this, ref trx);
            this._DataState = DataStates.Unchanged;
        }
        #endregion
    }
}
