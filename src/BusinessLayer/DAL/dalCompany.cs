/*
 * Reads and writes rows of the Companies table keyed by CompanyCode, copying columns to and from
 * an ICompany object through DataAccess's command, parameter and null-conversion helpers. The load
 * runs on its own connection outside any transaction. Create, update and delete share the caller's
 * SqlCeTransaction, passed by ref: the first write given a null transaction opens a connection and
 * starts one, and later writes join it. Committing, rolling back and closing are left to the
 * caller.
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
    /// Company
    /// </summary>
    public class dalCompany
    {
        #region Constants and Fields

        /// <summary>
        /// selectCompany
        /// </summary>
        private const string _COMPANY_SELECT_BYCODE = "SELECT * FROM Companies WHERE CompanyCode=@CompanyCode";

        /// <summary>
        /// insertCompany
        /// </summary>
        private const string _COMPANY_INSERT =
            "INSERT INTO Companies(CompanyCode,CompanyName,OwnerId,UpdateDateTime,SyncDateTime) VALUES " +
            "(@CompanyCode,@CompanyName,@OwnerId,@UpdateDateTime,@SyncDateTime)";

        /// <summary>
        /// updateCompany
        /// </summary>
        private const string _COMPANY_UPDATE =
            "UPDATE Companies SET CompanyName=@CompanyName,OwnerId=@OwnerId,UpdateDateTime=@UpdateDateTime,SyncDateTime=@SyncDateTime " +
            "WHERE CompanyCode=@CompanyCode";

        /// <summary>
        /// deleteCompanies
        /// </summary>
        private const string _COMPANY_DELETE = "DELETE FROM Companies WHERE CompanyCode=@CompanyCode";

        #endregion

        #region Public Methods

        #region Get

        /// <summary>
        ///   Loads a Company from db
        /// </summary>
        public static void loadCompany(DaldeVia.BusinessLayer.Interfaces.ICompany refCompany, int CompanyCode)
        {
            // CreateCommand gives the command a fresh connection on the database file next to the
            // assembly. ExecuteSelect fills through a data adapter, which opens and closes that
            // connection itself.
            SqlCeCommand comm = DataAccess.CreateCommand(_COMPANY_SELECT_BYCODE);
            comm = DataAccess.AddParam("@CompanyCode", CompanyCode, SqlDbType.Int, comm);

            DataTable dt = DataAccess.ExecuteSelect(comm);
            // An unknown code throws ArgumentException instead of leaving refCompany untouched. If
            // several rows share the code, only the first is read.
            if (dt.Rows.Count == 0)
            {
                throw new ArgumentException("No Company found");
            }

            // Parsing the text form accepts whatever numeric type the column comes back as.
            refCompany.CompanyCode = int.Parse(dt.Rows[0]["CompanyCode"].ToString());
            refCompany.CompanyName = DataAccess.DBDenullifyString(dt.Rows[0]["CompanyName"]);
            // DBDenullifyInt maps DBNull to null and accepts int or short, throwing
            // InvalidCastException for any other type.
            refCompany.OwnerId = DataAccess.DBDenullifyInt(dt.Rows[0]["OwnerId"]);
            refCompany.UpdateDateTime = DataAccess.DBDenullifyDate(dt.Rows[0]["UpdateDateTime"]);
            refCompany.SyncDateTime = DataAccess.DBDenullifyDate(dt.Rows[0]["SyncDateTime"]);
        }

        #endregion

        #region Create

        /// <summary>
        /// Creates a new Companies entry in db
        /// </summary>
        public static void CreateCompany(DaldeVia.BusinessLayer.Interfaces.ICompany refCompany, ref SqlCeTransaction trx)
        {
            SqlCeCommand comm = DataAccess.CreateCommand(_COMPANY_INSERT);

            try
            {
                // The stamp is set on the passed object before binding, so after the call
                // refCompany holds exactly the value written. It is the current time whatever
                // SyncDateTime holds.
                refCompany.UpdateDateTime = System.DateTime.Now;

                comm = DataAccess.AddParam("@CompanyCode", refCompany.CompanyCode, SqlDbType.Int, comm);
                // Null strings, ints and dates go through the DBNullify helpers so they bind as
                // DBNull rather than a null value.
                comm = DataAccess.AddParam("@CompanyName", DataAccess.DBNullifyString(refCompany.CompanyName), SqlDbType.NVarChar, comm);
                comm = DataAccess.AddParam("@OwnerId", DataAccess.DBNullifyInt(refCompany.OwnerId), SqlDbType.Int, comm);
                comm = DataAccess.AddParam("@UpdateDateTime", DataAccess.DBNullifyDate(refCompany.UpdateDateTime), SqlDbType.DateTime, comm);
                comm = DataAccess.AddParam("@SyncDateTime", DataAccess.DBNullifyDate(refCompany.SyncDateTime), SqlDbType.DateTime, comm);

                // If trx is null, this opens the command's connection, starts a transaction and
                // hands it back through trx. Otherwise the command is moved onto trx's connection.
                // Nothing is committed here.
                DataAccess.ExecuteNonQuery(comm, ref trx);
            }
            catch (Exception)
            {
                // Rethrowing keeps the original stack trace. No rollback is attempted, so the
                // transaction stays open for the caller to undo.
                throw;
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Update and existing Companies entry in db
        /// </summary>
        public static void UpdateCompany(DaldeVia.BusinessLayer.Interfaces.ICompany refCompany, ref SqlCeTransaction trx)
        {
            SqlCeCommand comm = DataAccess.CreateCommand(_COMPANY_UPDATE);

            try
            {
                // As in create, the object itself is stamped with the current time before it is
                // written.
                refCompany.UpdateDateTime = System.DateTime.Now;

                comm = DataAccess.AddParam("@CompanyCode", refCompany.CompanyCode, SqlDbType.Int, comm);
                comm = DataAccess.AddParam("@CompanyName", DataAccess.DBNullifyString(refCompany.CompanyName), SqlDbType.NVarChar, comm);
                comm = DataAccess.AddParam("@OwnerId", DataAccess.DBNullifyInt(refCompany.OwnerId), SqlDbType.Int, comm);
                comm = DataAccess.AddParam("@UpdateDateTime", DataAccess.DBNullifyDate(refCompany.UpdateDateTime), SqlDbType.DateTime, comm);
                comm = DataAccess.AddParam("@SyncDateTime", DataAccess.DBNullifyDate(refCompany.SyncDateTime), SqlDbType.DateTime, comm);

                // The affected-row count is discarded, so a CompanyCode with no matching row
                // updates nothing and raises no error.
                DataAccess.ExecuteNonQuery(comm, ref trx);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Deletes and existing Companies entry in db
        /// </summary>
        public static void DeleteCompany(DaldeVia.BusinessLayer.Interfaces.ICompany refCompany, ref SqlCeTransaction trx)
        {
            SqlCeCommand comm = DataAccess.CreateCommand(_COMPANY_DELETE);

            try
            {
                comm = DataAccess.AddParam("@CompanyCode", refCompany.CompanyCode, SqlDbType.Int, comm);

                // As with update, deleting a code that does not exist is silent.
                DataAccess.ExecuteNonQuery(comm, ref trx);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #endregion
    }
}
