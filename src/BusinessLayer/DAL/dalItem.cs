/*
 * Maps rows of the Items table to and from IItem objects, using SQL Server Compact commands built
 * through DataAccess. An item is identified by the pair Barcode and BarcodeFormat. The static
 * readers run a select and copy each row either into a new Item or, for loadItem, into an object
 * the caller supplies. The writers bind parameters from an IItem, stamp UpdateDateTime through
 * DataAccess.UpdateStamp on insert and update, and run the statement with a transaction the caller
 * passes by ref.
 */
using System;

using System.Data;
using System.Data.SqlServerCe;

using DaldeVia.BusinessLayer.Common;
using DaldeVia.BusinessLayer.Interfaces;
using DaldeVia.BusinessLayer.BLL;

namespace DaldeVia.BusinessLayer.DAL
{
    public class dalItem
    {
        /// <summary>
        /// Barcode and BarcodeFormat together form the key used by select, update and delete, so
        /// rows that share a barcode but differ in format are addressed separately.
        /// </summary>
        private const string _ITEM_SELECT = @"SELECT * FROM Items WHERE Barcode=@Barcode AND BarcodeFormat=@BarcodeFormat";
        /// <summary>
        /// Returns at most the 20 most recently updated rows, newest first, so getAllItems yields
        /// at most 20 items.
        /// </summary>
        private const string _ITEM_SELECT_ALL = @"SELECT TOP 20 * FROM Items ORDER BY UpdateDateTime DESC";
        /// <summary>
        /// A row counts as unsynchronized when it was updated after its last sync or has never been
        /// synced, and it also has a non-empty CompanyName and ItemName. Under SQL NULL rules, a
        /// NULL name makes Len return NULL, so that row is left out. A row with a SyncDateTime but
        /// a NULL UpdateDateTime is left out too. Example: updated 10:05 and synced 10:00 is
        /// selected; synced 10:10 is not.
        /// </summary>
        private const string _ITEM_SELECT_UNSYNC = @"SELECT * FROM Items WHERE (UpdateDateTime > SyncDateTime OR SyncDateTime is NULL) AND Len(CompanyName) > 0 AND Len(ItemName) > 0";
        private const string _ITEM_INSERT = @"INSERT INTO Items(Barcode,BarcodeFormat,CompanyName,ItemName,AuthorName,AUrl,AImage,ItemTypeId,OwnerId,UpdateDateTime,SyncDateTime) VALUES (@Barcode,@BarcodeFormat,@CompanyName,@ItemName,@AuthorName,@AUrl,@AImage,@ItemTypeId,@OwnerId,@UpdateDateTime,@SyncDateTime)";
        private const string _ITEM_UPDATE = @"UPDATE Items SET CompanyName=@CompanyName, ItemName=@ItemName, AuthorName=@AuthorName, AUrl=@AUrl, AImage=@AImage, ItemTypeId=@ItemTypeId, OwnerId=@OwnerId, UpdateDateTime=@UpdateDateTime, SyncDateTime=@SyncDateTime WHERE Barcode=@Barcode AND BarcodeFormat=@BarcodeFormat";
        private const string _ITEM_DELETE = @"DELETE FROM Items WHERE Barcode=@Barcode AND BarcodeFormat=@BarcodeFormat";

        /// <summary>
        /// Retrieves non-syncronized items
        /// </summary>
        /// <returns>Array of IItem</returns>
        public static IItem[] getUnsyncItems()
        {
            SqlCeCommand cmd = DataAccess.CreateCommand(_ITEM_SELECT_UNSYNC);
            DataTable dt = DataAccess.ExecuteSelect(cmd);

            // With no matching rows the method returns null rather than an empty array, so callers
            // must check for null before iterating.
            if (dt.Rows.Count == 0)
            {
                return null;
            }

            int i, n = dt.Rows.Count;
            IItem[] retItem = new IItem[n];
            for (i = 0; i < n; i++)
            {
                // Only the key, the two names, the type, the owner and the two timestamps are
                // copied. AuthorName, AUrl and AImage are not read here, so those properties keep
                // whatever a new Item starts with.
                retItem[i] = new Item();
                retItem[i].Barcode = DataAccess.DBDenullifyString(dt.Rows[i]["Barcode"]);
                retItem[i].BarcodeFormat = DataAccess.DBDenullifyString(dt.Rows[i]["BarcodeFormat"]);
                retItem[i].CompanyName = DataAccess.DBDenullifyString(dt.Rows[i]["CompanyName"]);
                retItem[i].ItemName = DataAccess.DBDenullifyString(dt.Rows[i]["ItemName"]);
                retItem[i].ItemTypeId = DataAccess.DBDenullifyInt(dt.Rows[i]["ItemTypeId"]);
                retItem[i].OwnerId = DataAccess.DBDenullifyInt(dt.Rows[i]["OwnerId"]);
                retItem[i].UpdateDateTime = DataAccess.DBDenullifyDate(dt.Rows[i]["UpdateDateTime"]);
                retItem[i].SyncDateTime = DataAccess.DBDenullifyDate(dt.Rows[i]["SyncDateTime"]);
            }

            return retItem;
        }

        /// <summary>
        /// Retrieves all items
        /// </summary>
        /// <returns>Array of IItem</returns>
        public static IItem[] getAllItems()
        {
            SqlCeCommand cmd = DataAccess.CreateCommand(_ITEM_SELECT_ALL);
            DataTable dt = DataAccess.ExecuteSelect(cmd);

            // Same null-on-empty rule as getUnsyncItems.
            if (dt.Rows.Count == 0)
            {
                return null;
            }

            int i, n = dt.Rows.Count;
            IItem[] retItem = new IItem[n];
            for (i = 0; i < n; i++)
            {
                // Rows are mapped with the same subset of columns as in getUnsyncItems.
                retItem[i] = new Item();
                retItem[i].Barcode = DataAccess.DBDenullifyString(dt.Rows[i]["Barcode"]);
                retItem[i].BarcodeFormat = DataAccess.DBDenullifyString(dt.Rows[i]["BarcodeFormat"]);
                retItem[i].CompanyName = DataAccess.DBDenullifyString(dt.Rows[i]["CompanyName"]);
                retItem[i].ItemName = DataAccess.DBDenullifyString(dt.Rows[i]["ItemName"]);
                retItem[i].ItemTypeId = DataAccess.DBDenullifyInt(dt.Rows[i]["ItemTypeId"]);
                retItem[i].OwnerId = DataAccess.DBDenullifyInt(dt.Rows[i]["OwnerId"]);
                retItem[i].UpdateDateTime = DataAccess.DBDenullifyDate(dt.Rows[i]["UpdateDateTime"]);
                retItem[i].SyncDateTime = DataAccess.DBDenullifyDate(dt.Rows[i]["SyncDateTime"]);
            }

            return retItem;
        }

        /// <summary>
        /// Loads IItem with corresponding database data
        /// </summary>
        /// <param name="refItem">Reference to IItem object to be populated</param>
        /// <param name="Barcode">Barcode</param>
        /// <param name="BarcodeFormat">Barcode Format</param>
        public static void loadItem(IItem refItem, string Barcode, string BarcodeFormat)
        {
            SqlCeCommand cmd = DataAccess.CreateCommand(_ITEM_SELECT);
            cmd = DataAccess.AddParam("@Barcode", Barcode, System.Data.SqlDbType.NVarChar, cmd);
            cmd = DataAccess.AddParam("@BarcodeFormat", BarcodeFormat, SqlDbType.NVarChar, cmd);

            DataTable dt = DataAccess.ExecuteSelect(cmd);
            // A missing item is reported by throwing ArgumentException, not by returning null as
            // the list readers do; refItem is left untouched in that case.
            if (dt.Rows.Count == 0)
            {
                throw new ArgumentException("No Item found");
            }

            // Only the first row is used. Unlike the list readers, this copies every listed column
            // onto refItem, including AuthorName, AImage and AUrl.
            refItem.Barcode = DataAccess.DBDenullifyString(dt.Rows[0]["Barcode"]);
            refItem.BarcodeFormat = DataAccess.DBDenullifyString(dt.Rows[0]["BarcodeFormat"]);
            refItem.CompanyName = DataAccess.DBDenullifyString(dt.Rows[0]["CompanyName"]);
            refItem.ItemName = DataAccess.DBDenullifyString(dt.Rows[0]["ItemName"]);
            refItem.Author = DataAccess.DBDenullifyString(dt.Rows[0]["AuthorName"]);
            refItem.AImage = DataAccess.DBDenullifyString(dt.Rows[0]["AImage"]);
            refItem.AUrl = DataAccess.DBDenullifyString(dt.Rows[0]["AUrl"]);
            refItem.ItemTypeId = DataAccess.DBDenullifyInt(dt.Rows[0]["ItemTypeId"]);
            refItem.OwnerId = DataAccess.DBDenullifyInt(dt.Rows[0]["OwnerId"]);
            refItem.UpdateDateTime = DataAccess.DBDenullifyDate(dt.Rows[0]["UpdateDateTime"]);
            refItem.SyncDateTime = DataAccess.DBDenullifyDate(dt.Rows[0]["SyncDateTime"]);
        }

        /// <summary>
        /// Creates new Item in database
        /// </summary>
        /// <param name="refItem">Reference to IItem object that contains values to be saved to database</param>
        public static void CreateItem(IItem refItem, ref SqlCeTransaction trx)
        {
            SqlCeCommand cmd = DataAccess.CreateCommand(_ITEM_INSERT);
            try
            {
                // A sync mark keeps the row synchronized, any other write marks it for the next
                // sync (DataAccess.UpdateStamp).
                refItem.UpdateDateTime = DataAccess.UpdateStamp(refItem);

                // Each value goes through a DataAccess DBNullify helper before binding, and each
                // parameter gets an explicit NVarChar, Int or DateTime type.
                cmd = DataAccess.AddParam("@Barcode", DataAccess.DBNullifyString(refItem.Barcode), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@BarcodeFormat", DataAccess.DBNullifyString(refItem.BarcodeFormat), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@CompanyName", DataAccess.DBNullifyString(refItem.CompanyName), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@ItemName", DataAccess.DBNullifyString(refItem.ItemName), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@AuthorName", DataAccess.DBNullifyString(refItem.Author), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@AImage", DataAccess.DBNullifyString(refItem.AImage), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@AUrl", DataAccess.DBNullifyString(refItem.AUrl), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@ItemTypeId", DataAccess.DBNullifyInt(refItem.ItemTypeId), System.Data.SqlDbType.Int, cmd);
                cmd = DataAccess.AddParam("@OwnerId", DataAccess.DBNullifyInt(refItem.OwnerId), System.Data.SqlDbType.Int, cmd);
                // This reads back the stamp just written to refItem.UpdateDateTime, so the stamp
                // must be assigned before this line for the stored row to carry it.
                cmd = DataAccess.AddParam("@UpdateDateTime", DataAccess.DBNullifyDate(refItem.UpdateDateTime), System.Data.SqlDbType.DateTime, cmd);
                cmd = DataAccess.AddParam("@SyncDateTime", DataAccess.DBNullifyDate(refItem.SyncDateTime), System.Data.SqlDbType.DateTime, cmd);

                // trx is passed by ref, so the statement runs with the caller's transaction and
                // the caller sees any transaction ExecuteNonQuery assigns to it.
                DataAccess.ExecuteNonQuery(cmd, ref trx);
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its original stack trace, so errors
                // reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Updates Item in database
        /// </summary>
        /// <param name="refItem">Reference to IItem object that contains values to be saved to database</param>
        public static void UpdateItem(IItem refItem, ref SqlCeTransaction trx)
        {
            SqlCeCommand cmd = DataAccess.CreateCommand(_ITEM_UPDATE);
            try
            {
                // As in CreateItem: a sync mark keeps the row synchronized, any other update
                // marks it for the next sync.
                refItem.UpdateDateTime = DataAccess.UpdateStamp(refItem);

                // Barcode and BarcodeFormat appear only in the WHERE clause, so an update cannot
                // change an item's key; changing them on refItem makes the statement target a
                // different row.
                cmd = DataAccess.AddParam("@Barcode", DataAccess.DBNullifyString(refItem.Barcode), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@BarcodeFormat", DataAccess.DBNullifyString(refItem.BarcodeFormat), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@CompanyName", DataAccess.DBNullifyString(refItem.CompanyName), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@ItemName", DataAccess.DBNullifyString(refItem.ItemName), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@AuthorName", DataAccess.DBNullifyString(refItem.Author), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@AImage", DataAccess.DBNullifyString(refItem.AImage), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@AUrl", DataAccess.DBNullifyString(refItem.AUrl), System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@ItemTypeId", DataAccess.DBNullifyInt(refItem.ItemTypeId), System.Data.SqlDbType.Int, cmd);
                cmd = DataAccess.AddParam("@OwnerId", DataAccess.DBNullifyInt(refItem.OwnerId), System.Data.SqlDbType.Int, cmd);
                cmd = DataAccess.AddParam("@UpdateDateTime", DataAccess.DBNullifyDate(refItem.UpdateDateTime), System.Data.SqlDbType.DateTime, cmd);
                cmd = DataAccess.AddParam("@SyncDateTime", DataAccess.DBNullifyDate(refItem.SyncDateTime), System.Data.SqlDbType.DateTime, cmd);

                // If no row has that key, the UPDATE statement changes no row; it does not insert
                // one.
                DataAccess.ExecuteNonQuery(cmd, ref trx);

            }
            catch (Exception)
            {
                // As in CreateItem, the exception reaches the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Deletes Item from database
        /// </summary>
        /// <param name="refItem">Reference to IItem object that contains value of the Barcode and BarcodeFormat to search for</param>
        public static void DeleteItem(IItem refItem, ref SqlCeTransaction trx)
        {
            SqlCeCommand cmd = DataAccess.CreateCommand(_ITEM_DELETE);
            try
            {
                // Unlike create and update, the key values are bound as they are, without the
                // DBNullify helpers.
                cmd = DataAccess.AddParam("@Barcode", refItem.Barcode, System.Data.SqlDbType.NVarChar, cmd);
                cmd = DataAccess.AddParam("@BarcodeFormat", refItem.BarcodeFormat, System.Data.SqlDbType.NVarChar, cmd);

                // Deletion sets no update stamp; it only removes the row matching the key.
                DataAccess.ExecuteNonQuery(cmd, ref trx);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
