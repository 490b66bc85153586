/*
 * Looks up rows of the Countries table. It returns either all of them as a raw DataTable, or a
 * single country copied into an ICountry, found by ISO code or by an EAN number inside the
 * country's EANFrom–EANTo range. Every query runs on its own connection outside any transaction.
 * Each lookup that finds no row throws ArgumentException.
 */
namespace DaldeVia.BusinessLayer.DAL
{
    #region

    using System;
    using System.Data;
    using System.Data.SqlServerCe;

    using DaldeVia.BusinessLayer.Common;
    using DaldeVia.BusinessLayer.Interfaces;

    #endregion

    /// <summary>
    ///   Country
    /// </summary>
    public class dalCountry
    {
        #region Constants and Fields

        /// <summary>
        /// Only three columns are selected, sorted by name; the EAN range columns are left out.
        /// </summary>
        private const string _COUNTRY_SELECT_ALL =
            "SELECT CountryISO,CountryName,Currency FROM Countries ORDER BY CountryName";

        private const string _COUNTRY_SELECT_BYISO = "SELECT * FROM Countries WHERE CountryISO=@CountryISO";

        /// <summary>
        /// Both bounds are inclusive: with EANFrom 400 and EANTo 440, codes 400 through 440 match
        /// and 441 does not.
        /// </summary>
        private const string _COUNTRY_SELECT_BYEAN =
            "SELECT * FROM Countries WHERE EANTo>=@EANCode AND EANFrom<=@EANCode";

        #endregion

        #region Public Methods

        /// <summary>
        /// Load List of countries from db
        /// </summary>
        public static DataTable loadCountryList()
        {
            SqlCeCommand comm = DataAccess.CreateCommand(_COUNTRY_SELECT_ALL);
            DataTable dt = DataAccess.ExecuteSelect(comm);
            // An empty table throws instead of being returned, so callers never receive zero rows.
            if (dt.Rows.Count == 0)
            {
                throw new ArgumentException("No Country found");
            }

            return dt;
        }

        /// <summary>
        ///   Loads a Country from db
        /// </summary>
        public static void loadCountry(ICountry refCountry, string CountryISO)
        {
            SqlCeCommand comm = DataAccess.CreateCommand(_COUNTRY_SELECT_BYISO);
            comm = DataAccess.AddParam("@CountryISO", CountryISO, SqlDbType.NVarChar, comm);

            DataTable dt = DataAccess.ExecuteSelect(comm);
            if (dt.Rows.Count == 0)
            {
                throw new ArgumentException("No Country found");
            }

            // Calling ToString first turns a DBNull column into an empty string, so these three
            // properties are never set to null.
            refCountry.CountryISO = DataAccess.DBDenullifyString(dt.Rows[0]["CountryISO"].ToString());
            refCountry.CountryName = DataAccess.DBDenullifyString(dt.Rows[0]["CountryName"].ToString());
            refCountry.Currency = DataAccess.DBDenullifyString(dt.Rows[0]["Currency"].ToString());
            // The range bounds go to DBDenullifyInt without ToString, so a NULL bound becomes
            // null, and a type other than int or short throws InvalidCastException.
            refCountry.EANFrom = DataAccess.DBDenullifyInt(dt.Rows[0]["EANFrom"]);
            refCountry.EANTo = DataAccess.DBDenullifyInt(dt.Rows[0]["EANTo"]);
        }

        /// <summary>
        ///   Loads Country from db
        /// </summary>
        public static void loadCountry(ICountry refCountry, Nullable<int> EANCode)
        {
            SqlCeCommand comm = DataAccess.CreateCommand(_COUNTRY_SELECT_BYEAN);
            comm = DataAccess.AddParam("@EANCode", EANCode, SqlDbType.Int, comm);

            // With no ORDER BY, when ranges overlap the database decides which matching row comes
            // first, and only that row is copied.
            DataTable dt = DataAccess.ExecuteSelect(comm);
            if (dt.Rows.Count == 0)
            {
                throw new ArgumentException("No Country found");
            }

            refCountry.CountryISO = DataAccess.DBDenullifyString(dt.Rows[0]["CountryISO"].ToString());
            refCountry.CountryName = DataAccess.DBDenullifyString(dt.Rows[0]["CountryName"].ToString());
            refCountry.Currency = DataAccess.DBDenullifyString(dt.Rows[0]["Currency"].ToString());
            refCountry.EANFrom = DataAccess.DBDenullifyInt(dt.Rows[0]["EANFrom"]);
            refCountry.EANTo = DataAccess.DBDenullifyInt(dt.Rows[0]["EANTo"]);
        }

        #endregion
    }
}
