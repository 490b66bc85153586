/*
 * Represents a country record that dalCountry fills in. It can be selected by a barcode prefix, by
 * a code string or by a nullable number. Each constructor passes this object to one of the
 * loadCountry overloads, which fills its fields.
 */
using DaldeVia.BusinessLayer.DAL;
using DaldeVia.BusinessLayer.Interfaces;

namespace DaldeVia.BusinessLayer.BLL
{
    public class Country: BaseData, ICountry
    {
        private string _CountryISO;
        private string _CountryName;
        private string _Currency;
        private int? _currentEAN;
        private int? _EANFrom;
        private int? _EANTo;

        #region Konstruktoren
        public Country()
        {
        }

        /// <summary>
        /// The overload depends on length. A 13- or 8-character string is read as a barcode, and
        /// its leading digits become a numeric country code; any other string goes unchanged to the
        /// string lookup. A null string returns at once and leaves every field null, so the caller
        /// gets an empty Country rather than an exception.
        /// </summary>
        public Country(string SearchString)
        {
            if(SearchString==null)return;
            if (SearchString.Length == 13 || SearchString.Length == 8)
            {
                //first we try to get a 3 digit country code
                int CountryCode = int.Parse(SearchString.Substring(0, 3));
                // Example: for "7612345678901" the prefix 761 is tried first, and 76 is tried only
                // if that load throws. int.Parse throws before any load if the prefix is not
                // numeric, and a failure of the second load also propagates out of the
                // constructor.
                try
                {
                    dalCountry.loadCountry(this, CountryCode);
                }
                catch (System.Exception ex)
                {
                    //if not succesfull we try a 2 digit country code
                    CountryCode = int.Parse(SearchString.Substring(0, 2));
                    dalCountry.loadCountry(this, CountryCode);
                }
            }
            else
            {
                dalCountry.loadCountry(this, SearchString);
            }
        }

        /// <summary>
        /// Loads by the nullable number through the third loadCountry overload; a null value is
        /// passed on as it is.
        /// </summary>
        public Country(int? EANCode)
        {
            dalCountry.loadCountry(this, EANCode);
        }

        #endregion

        #region Properties
        /// <summary>
        /// The setters here only store the value: Country keeps no data state, so changing a field
        /// never marks anything for saving.
        /// </summary>
        public string CountryISO
        {
            get { return _CountryISO; }
            set
            {
                if (value != _CountryISO)
                {
                    _CountryISO = value;
                }
            }
        }

        public string CountryName
        {
            get { return _CountryName; }
            set
            {
                if (value != _CountryName)
                {
                    _CountryName = value;
                }
            }
        }

        public string Currency
        {
            get { return _Currency; }
            set
            {
                if (value != _Currency)
                {
                    _Currency = value;
                }
            }
        }

		public int? CurrentEAN
        {
			get { return this._currentEAN; }
			set 
			{
				if (value != this._currentEAN)
				{
					this._currentEAN = value;
				}
			}
        }

		public int? EANFrom
        {
			get { return this._EANFrom; }
			set 
			{
				if (value != this._EANFrom)
				{
					this._EANFrom = value;
				}
			}
        }

		public int? EANTo
        {
            get { return this._EANTo; }
            set
            {
                if (value != this._EANTo)
                {
                    this._EANTo = value;
                }
            }
        }

        #endregion
    }
}
