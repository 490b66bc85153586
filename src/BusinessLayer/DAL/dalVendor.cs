/*
 * Static data-access helpers that move vendor records between the Vendors table and IVendor
 * objects, using SQL Server Compact commands built and run through DataAccess. The read methods
 * copy each column of a result row onto a Vendor or a caller-supplied IVendor. getVendors returns
 * an array for one country, and the two loadVendor overloads fill an existing object by
 * name/city/country or by id. The write methods take a ref SqlCeTransaction that they hand to
 * DataAccess. CreateVendor and UpdateVendor refresh UpdateDateTime on the object before binding
 * it, and CreateVendor writes the new identity back onto the object. The class keeps no shared
 * state beyond its constant SQL text.
 */
namespace DaldeVia.BusinessLayer.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlServerCe;
    using DaldeVia.BusinessLayer.BLL;
    using DaldeVia.BusinessLayer.Common;
    using DaldeVia.BusinessLayer.Interfaces;

    /// <summary>
    /// All members are static, so callers use the class directly without creating an instance.
    /// </summary>
    public class dalVendor
    {
        #region SQLVarchar

        /// <summary>
        /// Each statement uses named @ parameters that the methods bind through
        /// DataAccess.AddParam, so a renamed placeholder here must be renamed in the matching
        /// AddParam call as well.
        /// </summary>
        private const string _VENDOR_SELECT_BYID = @"SELECT * FROM Vendors WHERE VendorId=@VendorId";
        private const string _VENDORS_SELECT_BYCOUNTRY = @"SELECT * FROM Vendors WHERE CountryISO=@CountryISO";
        /// <summary>
        /// All three values must match at once. The loadVendor overload that uses this query copies
        /// only the first row when several vendors share a name, city and country.
        /// </summary>
        private const string _VENDOR_SELECT_BYNAMECOUNTRY = @"SELECT * FROM Vendors WHERE VendorName=@VendorName AND City=@City AND CountryISO=@CountryISO";
        /// <summary>
        /// VendorId is absent from the column list because the database assigns it; CreateVendor
        /// reads it back afterwards.
        /// </summary>
        private const string _VENDOR_INSERT = @"INSERT INTO Vendors (VendorName,Address,City,State,CountryISO,OwnerId,UpdateDateTime,SyncDateTime) VALUES (@VendorName,@Address,@City,@State,@CountryISO,@OwnerId,@UpdateDateTime,@SyncDateTime)";
        /// <summary>
        /// Every column except VendorId is overwritten, and the row is chosen only by VendorId.
        /// </summary>
        private const string _VENDOR_UPDATE = @"UPDATE Vendors SET VendorName=@VendorName,Address=@Address,City=@City,State=@State,CountryISO=@CountryISO,OwnerId=@OwnerId,UpdateDateTime=@UpdateDateTime,SyncDateTime=@SyncDateTime WHERE VendorId=@VendorId";
        private const string _VENDOR_DELETE = @"DELETE FROM Vendors WHERE VendorId=@VendorId";

        #endregion


        /// <summary>
        /// Returns the vendors of a country
        /// </summary>
        /// <returns>Array of IVendor, or null if none found</returns>
        public static IVendor[] getVendors( string CountryISO)
        {
            // Fetch Records
            SqlCeCommand cmd = DataAccess.CreateCommand(_VENDORS_SELECT_BYCOUNTRY);
            // The country code goes through DBNullifyString before binding, the same way the write
            // methods prepare string values.
            cmd = DataAccess.AddParam("@CountryISO", DataAccess.DBNullifyString(CountryISO), SqlDbType.NVarChar, cmd);
            DataTable Dt = DataAccess.ExecuteSelect(cmd);
            // An empty result gives null rather than a zero-length array, so callers must test for
            // null before iterating.
            if (Dt.Rows.Count == 0)
                return null;
            int RowsCount = Dt.Rows.Count;
            // The array is sized to the row count, so each index from 0 to RowsCount-1 gets one
            // new Vendor.
            IVendor[] oVendor = new IVendor[RowsCount];
            for (int i = 0; i < RowsCount; i++)
            {
                // Setup return Item;
                oVendor[i] = new Vendor();

                // Copy Data
                oVendor[i].VendorId = Int32.Parse(Dt.Rows[i]["VendorId"].ToString());
                oVendor[i].VendorName = DataAccess.DBDenullifyString(Dt.Rows[i]["VendorName"]);
                oVendor[i].Address = DataAccess.DBDenullifyString(Dt.Rows[i]["Address"]);
                oVendor[i].City = DataAccess.DBDenullifyString(Dt.Rows[i]["City"]);
                oVendor[i].State= DataAccess.DBDenullifyString(Dt.Rows[i]["State"]);
                oVendor[i].CountryISO = DataAccess.DBDenullifyString(Dt.Rows[i]["CountryISO"]);
                oVendor[i].OwnerId= DataAccess.DBDenullifyInt(Dt.Rows[i]["OwnerId"]);
                oVendor[i].UpdateDateTime = DataAccess.DBDenullifyDate(Dt.Rows[i]["UpdateDateTime"]);
                oVendor[i].SyncDateTime = DataAccess.DBDenullifyDate(Dt.Rows[i]["SyncDateTime"]);
                // VendorNameCity is derived only here, never read from the table. For example, a
                // name of "North Depot" and a city of "Porto" give "North Depot - Porto". The
                // loadVendor overloads do not set it.
                oVendor[i].VendorNameCity = oVendor[i].VendorName + " - " + oVendor[i].City;
            }
           
            return oVendor;

        }

        /// <summary>
        /// Fills the caller's refVendor in place instead of returning a new object, and runs the
        /// select with the caller's transaction through ref trx.
        /// </summary>
        public static void loadVendor(IVendor refVendor, string VendorName,string City, string CountryISO, ref SqlCeTransaction trx)
        {
            // Fetch Specific Record
            SqlCeCommand cmd = DataAccess.CreateCommand(_VENDOR_SELECT_BYNAMECOUNTRY);
            cmd = DataAccess.AddParam("@VendorName", DataAccess.DBNullifyString(VendorName), SqlDbType.NVarChar, cmd);
            cmd = DataAccess.AddParam("@City", DataAccess.DBNullifyString(City), SqlDbType.NVarChar, cmd);
            cmd = DataAccess.AddParam("@CountryISO", DataAccess.DBNullifyString(CountryISO), SqlDbType.NVarChar, cmd);
            DataTable Dt = DataAccess.ExecuteSelect(cmd,ref trx);
            // When nothing matches, an ArgumentException is thrown. When several rows match, only
            // Dt.Rows[0] is copied.
            if (Dt.Rows.Count == 0)
                throw new ArgumentException("No Vendor found");
            else
            {
                // Copy Data
                refVendor.VendorId = Int32.Parse(Dt.Rows[0]["VendorId"].ToString());
                refVendor.VendorName = DataAccess.DBDenullifyString(Dt.Rows[0]["VendorName"]);
                refVendor.Address = DataAccess.DBDenullifyString(Dt.Rows[0]["Address"]);
                refVendor.City = DataAccess.DBDenullifyString(Dt.Rows[0]["City"]);
                refVendor.State = DataAccess.DBDenullifyString(Dt.Rows[0]["State"]);
                refVendor.CountryISO = DataAccess.DBDenullifyString(Dt.Rows[0]["CountryISO"]);
                refVendor.OwnerId = DataAccess.DBDenullifyInt(Dt.Rows[0]["OwnerId"]);
                refVendor.UpdateDateTime = DataAccess.DBDenullifyDate(Dt.Rows[0]["UpdateDateTime"]);
                refVendor.SyncDateTime = DataAccess.DBDenullifyDate(Dt.Rows[0]["SyncDateTime"]);
            }

        }


        /// <summary>
        /// Looks a vendor up by id without any transaction. The nullable id is bound as it is, not
        /// through a DBNullify helper.
        /// </summary>
        public static void loadVendor(IVendor refVendor, int? VendorId)
        {
            // Fetch Specific Record
            SqlCeCommand cmd = DataAccess.CreateCommand(_VENDOR_SELECT_BYID);
            cmd = DataAccess.AddParam("@VendorId", VendorId, SqlDbType.Int, cmd);
            DataTable Dt = DataAccess.ExecuteSelect(cmd);
            // A missing id raises ArgumentException rather than leaving refVendor unchanged, so
            // callers need a try/catch when the id may not exist.
            if (Dt.Rows.Count == 0)
                throw new ArgumentException("No Vendor found");
            else
            {
                // Copy Data
                refVendor.VendorId = Int32.Parse( Dt.Rows[0]["VendorId"].ToString());
                refVendor.VendorName = DataAccess.DBDenullifyString(Dt.Rows[0]["VendorName"]);
                refVendor.Address= DataAccess.DBDenullifyString(Dt.Rows[0]["Address"]);
                refVendor.City= DataAccess.DBDenullifyString(Dt.Rows[0]["City"]);
                refVendor.State= DataAccess.DBDenullifyString(Dt.Rows[0]["State"]);
                refVendor.CountryISO= DataAccess.DBDenullifyString(Dt.Rows[0]["CountryISO"]);
                refVendor.OwnerId=DataAccess.DBDenullifyInt(Dt.Rows[0]["OwnerId"]);
                refVendor.UpdateDateTime= DataAccess.DBDenullifyDate(Dt.Rows[0]["UpdateDateTime"]);
                refVendor.SyncDateTime= DataAccess.DBDenullifyDate(Dt.Rows[0]["SyncDateTime"]);
            }

        }

        /// <summary>
        /// Creates a new record using parsed interface refVendor
        /// </summary>
        /// <param name="refVendor">An instance of IVendor to insert as new record</param>
        /// <param name="trx">An instance of SqlCeTransaction to know which transaction to execute this on. Pass NULL if not in transaction.</param>
        public static void CreateVendor(IVendor refVendor, ref SqlCeTransaction trx)
        {
            // The command is created before the try block, so a failure in CreateCommand also
            // reaches the caller directly.
            SqlCeCommand cmd = DataAccess.CreateCommand(_VENDOR_INSERT);
            try
            {
                // The stamp is taken before the parameters are bound, so the value stored in the
                // row is the same one left on refVendor.
                refVendor.UpdateDateTime = DataAccess.UpdateStamp(refVendor);
                cmd = DataAccess.AddParam("@VendorName", DataAccess.DBNullifyString(refVendor.VendorName), SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@Address", DataAccess.DBNullifyString(refVendor.Address), SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@City", DataAccess.DBNullifyString(refVendor.City), SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@State", DataAccess.DBNullifyString(refVendor.State), SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@CountryISO", DataAccess.DBNullifyString(refVendor.CountryISO), SqlDbType.NVarChar, cmd);
                // OwnerId and both dates go through DBNullifyInt and DBNullifyDate here.
                cmd = DataAccess.AddParam("@OwnerId", DataAccess.DBNullifyInt(refVendor.OwnerId), SqlDbType.Int, cmd);
                cmd = DataAccess.AddParam("@UpdateDateTime", DataAccess.DBNullifyDate(refVendor.UpdateDateTime), SqlDbType.DateTime, cmd);
                cmd = DataAccess.AddParam("@SyncDateTime", DataAccess.DBNullifyDate(refVendor.SyncDateTime), SqlDbType.DateTime, cmd);

                // The insert runs on the caller's transaction. Commit or rollback is left to the
                // caller.
                DataAccess.ExecuteNonQuery(cmd, ref trx);

                // get VendorId
                cmd = DataAccess.CreateCommand("Select @@Identity");
                // The identity query runs on the same trx right after the insert and is parsed to
                // int. refVendor therefore gets its new VendorId only after both steps succeed.
                refVendor.VendorId = Int32.Parse(DataAccess.ExecuteScalar(cmd, ref trx).ToString());
            }
            catch (Exception)
            {
                // Any exception propagates to the caller with its stack intact, and nothing is
                // rolled back in this method.
                throw;
            }
        }

        /// <summary>
        /// Updates the record associated with the VendorID in interface refVendor
        /// </summary>
        /// <param name="refVendor">An instance of IVendor to be updated</param>
        /// <param name="trx">An instance of SqlCeTransaction to know which transaction to execute this on. Pass NULL if not in transaction.</param>
        public static void UpdateVendor(IVendor refVendor, ref SqlCeTransaction trx)
        {
            SqlCeCommand cmd = DataAccess.CreateCommand(_VENDOR_UPDATE);
            try
            {
                // As in CreateVendor, refVendor carries the same UpdateDateTime that is written to
                // the row.
                refVendor.UpdateDateTime = DataAccess.UpdateStamp(refVendor);
                // refVendor.VendorId decides which row changes. The method does not check how many
                // rows were affected.
                cmd = DataAccess.AddParam("@VendorId", refVendor.VendorId, SqlDbType.Int, cmd);
                cmd = DataAccess.AddParam("@VendorName", DataAccess.DBNullifyString(refVendor.VendorName), SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@Address", DataAccess.DBNullifyString(refVendor.Address), SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@City", DataAccess.DBNullifyString(refVendor.City), SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@State", DataAccess.DBNullifyString(refVendor.State), SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@CountryISO", DataAccess.DBNullifyString(refVendor.CountryISO), SqlDbType.NVarChar, cmd);
                // OwnerId and the two dates are bound as they are here, not through the DBNullify
                // helpers used in CreateVendor.
                cmd = DataAccess.AddParam("@OwnerId", refVendor.OwnerId, SqlDbType.Int, cmd);
                cmd = DataAccess.AddParam("@UpdateDateTime", refVendor.UpdateDateTime, SqlDbType.DateTime, cmd);
                cmd = DataAccess.AddParam("@SyncDateTime", refVendor.SyncDateTime, SqlDbType.DateTime, cmd);

                // The update runs on the caller's transaction, so it is undone if the caller rolls
                // that transaction back.
                DataAccess.ExecuteNonQuery(cmd, ref trx);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the record associated with the VendorID in interface refVendor
        /// </summary>
        /// <param name="refVendor">An instance of IVendor to be deleted</param>
        /// <param name="trx">An instance of SqlCeTransaction to know which transaction to execute this on. Pass NULL if not in transaction.</param>
        public static void DeleteVendor(IVendor refVendor, ref SqlCeTransaction trx)
        {
            SqlCeCommand cmd = DataAccess.CreateCommand(_VENDOR_DELETE);
            try
            {
                // Only VendorId is read from refVendor. The rest of the object is ignored and left
                // untouched after the delete.
                cmd = DataAccess.AddParam("@VendorId", refVendor.VendorId, SqlDbType.Int, cmd);
                DataAccess.ExecuteNonQuery(cmd, ref trx);
            }
            catch (Exception)
            {
                // Exceptions propagate unchanged, matching CreateVendor and UpdateVendor.
                throw;
            }
        }

    }
}
