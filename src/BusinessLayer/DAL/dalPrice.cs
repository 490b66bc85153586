/*
 * Reads and writes rows of the Prices table in a SQL Server Compact database through the
 * DataAccess helpers. Each method builds a command from one of the SQL constants and adds named
 * parameters; AddParam returns the command, so every call reassigns cmd. Reads copy each row's ten
 * columns into Price objects, converting database nulls with the DBDenullify helpers, and writes
 * convert the other way with DBNullify. Writes and the vendor lookup run on a transaction the
 * caller owns and passes by ref. Create and update stamp UpdateDateTime first, and getUnsyncPrices
 * compares that stamp with SyncDateTime.
 */
using System;
using System.Data.SqlServerCe;
using System.Data;
using DaldeVia.BusinessLayer;
using DaldeVia.BusinessLayer.Common;
using DaldeVia.BusinessLayer.Interfaces;

namespace DaldeVia.BusinessLayer.DAL
{
    using DaldeVia.BusinessLayer.BLL;
    public class dalPrice
    {
        /// <summary>
        /// Selects by primary key; loadPrice(IPrice, int) reads only the first row of the result.
        /// </summary>
        private const string _PRICE_SELECT_BYID = "SELECT * FROM Prices WHERE PriceId=@PriceId";
        /// <summary>
        /// Descending order puts the highest price first, so when one vendor has several rows for a
        /// barcode, loadPrice takes the most expensive one.
        /// </summary>
        private const string _PRICE_SELECT_BYBARCODEVENDOR = "SELECT * FROM Prices WHERE Barcode=@Barcode AND BarcodeFormat=@BarcodeFormat AND VendorId=@VendorId ORDER BY Price DESC";
        /// <summary>
        /// Rows with a price of zero or less are skipped, and the rest come cheapest first, which
        /// lets findBestPrices simply keep the leading rows; this query ignores country.
        /// </summary>
        private const string _PRICES_SELECT_BYBARCODE = "SELECT * FROM Prices WHERE Barcode=@Barcode AND BarcodeFormat=@BarcodeFormat AND Price > 0 ORDER BY Price";
        private const string _PRICES_SELECT_BYBARCODECOUNTRY = "SELECT * FROM Prices WHERE Barcode=@Barcode AND BarcodeFormat=@BarcodeFormat AND CountryISO=@CountryISO AND Price > 0 ORDER BY Price";
        /// <summary>
        /// A row counts as unsynchronized when it changed after its last sync or was never synced
        /// (SyncDateTime NULL); unlike the best-price queries, zero prices are included and no
        /// order is set.
        /// </summary>
        private const string _PRICES_SELECT_UNSYNC_BYBARCODECOUNTRY = "SELECT * FROM Prices WHERE Barcode=@Barcode AND BarcodeFormat=@BarcodeFormat AND CountryISO=@CountryISO AND (UpdateDateTime > SyncDateTime OR SyncDateTime is NULL)";
        /// <summary>
        /// PriceId is left out because the database generates it; CreatePrice reads it back
        /// afterwards.
        /// </summary>
        private const string _PRICE_INSERT = "INSERT INTO Prices(Barcode,BarcodeFormat,VendorId,Price,PurchaseUrl,CountryISO,OwnerId,UpdateDateTime,SyncDateTime) VALUES (@Barcode,@BarcodeFormat,@VendorId,@Price,@PurchaseUrl,@CountryISO,@OwnerId,@UpdateDateTime,@SyncDateTime)";
        /// <summary>
        /// Overwrites every column, including OwnerId and SyncDateTime, so a caller changing one
        /// field must first load the whole row, or the other fields are written as they stand in
        /// refPrice.
        /// </summary>
        private const string _PRICE_UPDATE = "UPDATE Prices SET Barcode=@Barcode,BarcodeFormat=@BarcodeFormat,VendorId=@VendorId,Price=@Price,PurchaseUrl=@PurchaseUrl,CountryISO=@CountryISO,UpdateDateTime=@UpdateDateTime,OwnerId=@OwnerId,SyncDateTime=@SyncDateTime WHERE PriceId=@PriceId";
        private const string _PRICE_DELETE = "DELETE FROM Prices WHERE PriceId=@PriceId";
        private const string _PRICES_DELETEBYVENDOR = "DELETE FROM Prices WHERE VendorId=@VendorId";

        /// <summary>
        /// Returns the changed or never-synced prices for one barcode in one country, or null
        /// rather than an empty array when there are none, so callers must check for null.
        /// </summary>
        public static IPrice[] getUnsyncPrices(string Barcode, string BarcodeFormat, string CountryISO)
        {
            SqlCeCommand cmd = DataAccess.CreateCommand(_PRICES_SELECT_UNSYNC_BYBARCODECOUNTRY);
            cmd = DataAccess.AddParam("@Barcode", DataAccess.DBNullifyString(Barcode), System.Data.SqlDbType.NVarChar, cmd);
            cmd = DataAccess.AddParam("@BarcodeFormat", DataAccess.DBNullifyString(BarcodeFormat), System.Data.SqlDbType.NVarChar, cmd);
            cmd = DataAccess.AddParam("@CountryISO", DataAccess.DBNullifyString(CountryISO), System.Data.SqlDbType.NVarChar, cmd);

            DataTable dt = DataAccess.ExecuteSelect(cmd);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                // Every matching row is returned; there is no cap here as there is in
                // findBestPrices.
                int numRes = dt.Rows.Count;
                // Each row gets a new Price; the ten columns map one to one onto its properties,
                // with the Price column going to PriceValue.
                IPrice[] prices = new IPrice[numRes];
                for (int i = 0; i < numRes; i++)
                {
                    prices[i] = new Price();
                    // PriceId is read through its string form, so the column must hold a value
                    // that int.Parse accepts.
                    prices[i].PriceId = int.Parse(dt.Rows[i]["PriceId"].ToString());
                    prices[i].Barcode = DataAccess.DBDenullifyString(dt.Rows[i]["Barcode"]);
                    prices[i].BarcodeFormat = DataAccess.DBDenullifyString(dt.Rows[i]["BarcodeFormat"].ToString());
                    prices[i].VendorId = DataAccess.DBDenullifyInt(dt.Rows[i]["VendorId"]);
                    prices[i].PriceValue = DataAccess.DBDenullifyFloat(dt.Rows[i]["Price"]);
                    prices[i].PurchaseUrl = DataAccess.DBDenullifyString(dt.Rows[i]["PurchaseUrl"]);
                    prices[i].CountryISO = DataAccess.DBDenullifyString(dt.Rows[i]["CountryISO"]);
                    prices[i].UpdateDateTime = DataAccess.DBDenullifyDate(dt.Rows[i]["UpdateDateTime"]);
                    prices[i].OwnerId = DataAccess.DBDenullifyInt(dt.Rows[i]["OwnerId"]);
                    prices[i].SyncDateTime = DataAccess.DBDenullifyDate(dt.Rows[i]["SyncDateTime"]);
                }
                return prices;
            }
        }

        /// <summary>
        /// Returns up to numResults of the cheapest positive prices for a barcode, or null when
        /// none exist; with a null CountryISO, every country's prices are searched.
        /// </summary>
        public static IPrice[] findBestPrices(string Barcode, string BarcodeFormat, string CountryISO, int numResults)
        {
            SqlCeCommand cmd;
            // Only the country query has an @CountryISO placeholder, so that parameter is added in
            // this branch alone.
            if (CountryISO == null)
            {
                cmd = DataAccess.CreateCommand(_PRICES_SELECT_BYBARCODE);
            }
            else
            {
                cmd = DataAccess.CreateCommand(_PRICES_SELECT_BYBARCODECOUNTRY);
                cmd = DataAccess.AddParam("@CountryISO", DataAccess.DBNullifyString(CountryISO), System.Data.SqlDbType.NVarChar, cmd);
            }
            cmd = DataAccess.AddParam("@Barcode", DataAccess.DBNullifyString(Barcode), System.Data.SqlDbType.NVarChar, cmd);
            cmd = DataAccess.AddParam("@BarcodeFormat", DataAccess.DBNullifyString(BarcodeFormat), System.Data.SqlDbType.NVarChar, cmd);

            DataTable dt = DataAccess.ExecuteSelect(cmd);
            // An empty result gives null, not an empty array; displayPrices relies on that null to
            // show its no-price message.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                // Caps the result size: with 5 matching rows, numResults 3 gives the 3 cheapest
                // and numResults 10 gives all 5; numResults 0 gives an empty array, not null.
                int numRes = numResults;
                if (dt.Rows.Count < numRes)
                {
                    numRes = dt.Rows.Count;
                }
                IPrice[] prices = new IPrice[numRes];
                for (int i = 0; i < numRes; i++)
                {
                    prices[i] = new Price();
                    prices[i].PriceId = int.Parse(dt.Rows[i]["PriceId"].ToString());
                    prices[i].Barcode = DataAccess.DBDenullifyString(dt.Rows[i]["Barcode"]);
                    prices[i].BarcodeFormat = DataAccess.DBDenullifyString(dt.Rows[i]["BarcodeFormat"].ToString());
                    prices[i].VendorId = DataAccess.DBDenullifyInt(dt.Rows[i]["VendorId"]);
                    prices[i].PriceValue = DataAccess.DBDenullifyFloat(dt.Rows[i]["Price"]);
                    prices[i].PurchaseUrl = DataAccess.DBDenullifyString(dt.Rows[i]["PurchaseUrl"]);
                    prices[i].CountryISO = DataAccess.DBDenullifyString(dt.Rows[i]["CountryISO"]);
                    prices[i].UpdateDateTime = DataAccess.DBDenullifyDate(dt.Rows[i]["UpdateDateTime"]);
                    prices[i].OwnerId = DataAccess.DBDenullifyInt(dt.Rows[i]["OwnerId"]);
                    prices[i].SyncDateTime = DataAccess.DBDenullifyDate(dt.Rows[i]["SyncDateTime"]);
                }
                return prices;
            }
        }

        /// <summary>
        /// Fills refPrice in place from the highest-priced row for this barcode, format and vendor.
        /// The select is run through trx, the caller's transaction, unlike the by-id overload.
        /// </summary>
        public static void loadPrice(IPrice refPrice, string Barcode, string BarcodeFormat, int? VendorId, ref SqlCeTransaction trx)
        {
            SqlCeCommand cmd = DataAccess.CreateCommand(_PRICE_SELECT_BYBARCODEVENDOR);
            cmd = DataAccess.AddParam("@Barcode", DataAccess.DBNullifyString(Barcode), System.Data.SqlDbType.NVarChar, cmd);
            cmd = DataAccess.AddParam("@BarcodeFormat", DataAccess.DBNullifyString(BarcodeFormat), System.Data.SqlDbType.NVarChar, cmd);
            cmd = DataAccess.AddParam("@VendorId", DataAccess.DBNullifyInt(VendorId), System.Data.SqlDbType.Int, cmd);
            DataTable dt = DataAccess.ExecuteSelect(cmd, ref trx);
            // An empty result throws instead of returning, so a caller that only wants to test
            // whether a vendor price exists must catch ArgumentException.
            if (dt.Rows.Count == 0)
            {
                throw new ArgumentException("No Price found");
            }
            else
            {
                // Only row 0 is used; any further rows for the same vendor are ignored.
                refPrice.PriceId = int.Parse(dt.Rows[0]["PriceId"].ToString());
                refPrice.Barcode = DataAccess.DBDenullifyString(dt.Rows[0]["Barcode"]);
                refPrice.BarcodeFormat = DataAccess.DBDenullifyString(dt.Rows[0]["BarcodeFormat"].ToString());
                refPrice.VendorId = DataAccess.DBDenullifyInt(dt.Rows[0]["VendorId"]);
                refPrice.PriceValue = DataAccess.DBDenullifyFloat(dt.Rows[0]["Price"]);
                refPrice.PurchaseUrl = DataAccess.DBDenullifyString(dt.Rows[0]["PurchaseUrl"]);
                refPrice.CountryISO = DataAccess.DBDenullifyString(dt.Rows[0]["CountryISO"]);
                refPrice.UpdateDateTime = DataAccess.DBDenullifyDate(dt.Rows[0]["UpdateDateTime"]);
                refPrice.OwnerId = DataAccess.DBDenullifyInt(dt.Rows[0]["OwnerId"]);
                refPrice.SyncDateTime = DataAccess.DBDenullifyDate(dt.Rows[0]["SyncDateTime"]);
            }
        }

        /// <summary>
        /// Fills refPrice from the row with this PriceId and throws ArgumentException if there is
        /// none; it takes no transaction.
        /// </summary>
        public static void loadPrice(IPrice refPrice, int PriceId)
        {
            SqlCeCommand cmd = DataAccess.CreateCommand(_PRICE_SELECT_BYID);
            cmd = DataAccess.AddParam("@PriceId", PriceId, System.Data.SqlDbType.Int, cmd);
            DataTable dt = DataAccess.ExecuteSelect(cmd);
            if (dt.Rows.Count == 0)
            {
                throw new ArgumentException("No Price found");
            }
            else
            {
                refPrice.PriceId = int.Parse(dt.Rows[0]["PriceId"].ToString());
                refPrice.Barcode = DataAccess.DBDenullifyString(dt.Rows[0]["Barcode"]);
                refPrice.BarcodeFormat = DataAccess.DBDenullifyString(dt.Rows[0]["BarcodeFormat"].ToString());
                refPrice.VendorId = DataAccess.DBDenullifyInt(dt.Rows[0]["VendorId"]);
                refPrice.PriceValue = DataAccess.DBDenullifyFloat(dt.Rows[0]["Price"]);
                refPrice.PurchaseUrl = DataAccess.DBDenullifyString(dt.Rows[0]["PurchaseUrl"]);
                refPrice.CountryISO = DataAccess.DBDenullifyString(dt.Rows[0]["CountryISO"]);
                refPrice.UpdateDateTime = DataAccess.DBDenullifyDate(dt.Rows[0]["UpdateDateTime"]);
                refPrice.OwnerId = DataAccess.DBDenullifyInt(dt.Rows[0]["OwnerId"]);
                refPrice.SyncDateTime = DataAccess.DBDenullifyDate(dt.Rows[0]["SyncDateTime"]);
            }
        }

        /// <summary>
        /// Inserts refPrice and writes the new identity back into PriceId. UpdateDateTime gets the
        /// sync time when the price is being marked synchronized, else the local time, while
        /// SyncDateTime is stored as given.
        /// </summary>
        public static void CreatePrice(IPrice refPrice, ref SqlCeTransaction trx)
        {
            SqlCeCommand cmd = DataAccess.CreateCommand(_PRICE_INSERT);

            try
            {
                // Stamped before the parameters are built, so the same value is both written and
                // left on refPrice for the caller.
                refPrice.UpdateDateTime = DataAccess.UpdateStamp(refPrice);
                cmd = DataAccess.AddParam("@Barcode", DataAccess.DBNullifyString(refPrice.Barcode), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@BarcodeFormat", DataAccess.DBNullifyString(refPrice.BarcodeFormat), System.Data.SqlDbType.NVarChar, cmd);
                // Parameter types follow the table columns: NVarChar for text, Int for ids, Float
                // for the price and DateTime for both stamps.
                cmd = DataAccess.AddParam("@VendorId", DataAccess.DBNullifyInt(refPrice.VendorId), System.Data.SqlDbType.Int, cmd);
                cmd = DataAccess.AddParam("@Price", DataAccess.DBNullifyFloat(refPrice.PriceValue), System.Data.SqlDbType.Float, cmd);
                cmd = DataAccess.AddParam("@PurchaseUrl", DataAccess.DBNullifyString(refPrice.PurchaseUrl), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@CountryISO", DataAccess.DBNullifyString(refPrice.CountryISO), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@UpdateDateTime", DataAccess.DBNullifyDate(refPrice.UpdateDateTime), System.Data.SqlDbType.DateTime, cmd);
                cmd = DataAccess.AddParam("@OwnerId", DataAccess.DBNullifyInt(refPrice.OwnerId), System.Data.SqlDbType.Int, cmd);
                cmd = DataAccess.AddParam("@SyncDateTime", DataAccess.DBNullifyDate(refPrice.SyncDateTime), System.Data.SqlDbType.DateTime, cmd);
                DataAccess.ExecuteNonQuery(cmd, ref trx);

                // Must run right after the insert and on the same transaction, because @@IDENTITY
                // gives the last identity value generated on that connection, which is the new
                // PriceId.
                cmd = DataAccess.CreateCommand("Select @@Identity");
                refPrice.PriceId = int.Parse(DataAccess.ExecuteScalar(cmd, ref trx).ToString());
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes every column for refPrice.PriceId and refreshes UpdateDateTime as CreatePrice
        /// does, so an edited row shows up again in getUnsyncPrices and a synchronized one does not.
        /// </summary>
        public static void UpdatePrice(IPrice refPrice, ref SqlCeTransaction trx)
        {
            SqlCeCommand cmd = DataAccess.CreateCommand(_PRICE_UPDATE);

            try
            {
                refPrice.UpdateDateTime = DataAccess.UpdateStamp(refPrice);
                // PriceId picks the row to overwrite; if it matches no row, the statement changes
                // nothing.
                cmd = DataAccess.AddParam("@PriceId", DataAccess.DBNullifyInt(refPrice.PriceId), System.Data.SqlDbType.Int, cmd);
                cmd = DataAccess.AddParam("@Barcode", DataAccess.DBNullifyString(refPrice.Barcode), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@BarcodeFormat", DataAccess.DBNullifyString(refPrice.BarcodeFormat), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@VendorId", DataAccess.DBNullifyInt(refPrice.VendorId), System.Data.SqlDbType.Int, cmd);
                cmd = DataAccess.AddParam("@Price", DataAccess.DBNullifyFloat(refPrice.PriceValue), System.Data.SqlDbType.Float, cmd);
                cmd = DataAccess.AddParam("@PurchaseUrl", DataAccess.DBNullifyString(refPrice.PurchaseUrl), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@CountryISO", DataAccess.DBNullifyString(refPrice.CountryISO), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@UpdateDateTime", DataAccess.DBNullifyDate(refPrice.UpdateDateTime), System.Data.SqlDbType.DateTime, cmd);
                cmd = DataAccess.AddParam("@OwnerId", DataAccess.DBNullifyInt(refPrice.OwnerId), System.Data.SqlDbType.Int, cmd);
                cmd = DataAccess.AddParam("@SyncDateTime", DataAccess.DBNullifyDate(refPrice.SyncDateTime), System.Data.SqlDbType.DateTime, cmd);
                DataAccess.ExecuteNonQuery(cmd, ref trx);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the single row whose PriceId matches refPrice; the other fields of refPrice are
        /// not read, and refPrice itself is left unchanged.
        /// </summary>
        public static void DeletePrice(IPrice refPrice, ref SqlCeTransaction trx)
        {
            SqlCeCommand cmd = DataAccess.CreateCommand(_PRICE_DELETE);

            try
            {
                cmd = DataAccess.AddParam("@PriceId", DataAccess.DBNullifyInt(refPrice.PriceId), System.Data.SqlDbType.Int, cmd);
                DataAccess.ExecuteNonQuery(cmd, ref trx);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes every price of the vendor, whatever its barcode or country, within the caller's
        /// transaction.
        /// </summary>
        public static void DeletePriceByVendor(int VendorId, ref SqlCeTransaction trx)
        {
            SqlCeCommand cmd = DataAccess.CreateCommand(_PRICES_DELETEBYVENDOR);

            try
            {
                cmd = DataAccess.AddParam("@VendorId", DataAccess.DBNullifyInt(VendorId), System.Data.SqlDbType.Int, cmd);
                DataAccess.ExecuteNonQuery(cmd, ref trx);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
