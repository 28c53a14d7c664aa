/*
 * Wraps MySQL access behind the IConnection interface: SetDataBase builds the connection string,
 * and the query, execute, update and transaction methods all read it. Most query methods open a
 * fresh MySqlConnection in a using block, store it in FBaseConnection and fill a DataTable or
 * DataSet through FDataAdapter. Execute and scalar calls share one reusable SQLCMD command.
 * LockTransaction opens a connection and binds a transaction to SQLCMD. Later
 * ExecSQL/ExecuteScalar calls reuse that open connection until CommitTransaction or
 * RollbackTransaction calls UnLockTransaction. Most members serialize on the static lockobject, so
 * calls from every instance run one at a time.
 */
using System;
using System.Linq;
using MySql.Data.MySqlClient;
using AlsaRix.Data.Interface;
using System.Data;
using System.Data.Common;
namespace AlsaRix.Data.Connection.MYSQL
{
    public class TConnection : IConnection, IDisposable
    {
        //引用自MySQL.Data.dll，請自行下載並在DLL目錄跟Using目錄下放一份
        #region "私有變數"
        private MySqlConnection FBaseConnection = null;
        /// <summary>
        /// Set only by LockTransaction and cleared by UnLockTransaction; while it is non-null, the
        /// execute methods reuse FBaseConnection instead of opening a new one.
        /// </summary>
        private MySqlTransaction sqltransaction = null;
        /// <summary>
        /// A single command object reused by every ExecSQL and ExecuteScalar call, so its
        /// parameters, text and transaction carry over from one call to the next unless they are
        /// reset.
        /// </summary>
        private MySqlCommand SQLCMD = new MySqlCommand();
        /// <summary>
        /// Replaced by a new adapter, inside a using block, on each query call; the initial
        /// instance is only disposed by CloseDataBase.
        /// </summary>
        private MySqlDataAdapter FDataAdapter = new MySqlDataAdapter();
        private string connectionStringValue;
        private AlsaRix.Data.Interface.TDataBaseParameter parameterValue;
        #endregion
        /// <summary>
        /// Filled by SetDataBase; every method that creates a connection reads it, so SetDataBase
        /// must be called first.
        /// </summary>
        private string FConnectionString
        {
            get { return connectionStringValue; }
            set { connectionStringValue = value; }
        }
        public AlsaRix.Data.Interface.TDataBaseParameter FParameter
        {
            get { return parameterValue; }
            set { parameterValue = value; }
        }

        public string ConnectionType
        {
            get
            {
                return "AlsaRix.Data.Connection.MySQL";
            }
        }

        /// <summary>
        /// A null Parameter is ignored, which keeps any earlier connection string. Otherwise the
        /// string is produced from the static FMSSQLConnectionString template and the parameter by
        /// TFormatConnectionString.GetConnectionString.
        /// </summary>
        public void SetDataBase(TDataBaseParameter Parameter)
        {

            if (Parameter != null)
            {
                FParameter = Parameter;
                FConnectionString = AlsaRix.Data.Interface.TFormatConnectionString.GetConnectionString(FMSSQLConnectionString, FParameter);

            }
        }


        /// <summary>
        /// Uses its own fixed connection string and query rather than FConnectionString, so
        /// SetDataBase has no effect here. The result is loaded into a DataSet table named "hard".
        /// </summary>
        public DataTable GetDataByTable()
        {
                string conStr = "Server=192.168.158.163;Database=Mipos;UserId=app_user;Password=<password>;Charset=utf8;Allow Zero Datetime=true";
                
                string sqlStr = "select djbh,yyrq,zd_id,sl,je from ipos_qtlsd";
                MySqlConnection conn = new MySqlConnection(conStr);
                MySqlDataAdapter ada = new MySqlDataAdapter(sqlStr,conn);
                DataSet datas = new DataSet();
                // The adapter opens and closes the connection itself during Fill, so the rows are
                // already loaded before conn.Open runs.
                ada.Fill(datas, "hard");
                DataTable dt = new DataTable();
                conn.Open();
                dt = datas.Tables["hard"];
                conn.Close();
     
                return dt;
         
        }

        #region "表格查詢控制項"



        /// <summary>
        /// Returns null for null or empty SQL. Each parameter is cast to MySqlParameter, so any
        /// other DbParameter type throws InvalidCastException; null entries are skipped.
        /// </summary>
        public DataTable GetDataByTableNoPrimaryKey(string SQLText, params DbParameter[] ParamsLists)
        {
            if (string.IsNullOrEmpty(SQLText))
            {
                return null;
            }

            DataTable tmpResult = new DataTable();
            try
            {
                lock (lockobject)
                {
                    using (FBaseConnection = new MySqlConnection(FConnectionString))
                    {
                        using (FDataAdapter = new MySqlDataAdapter(SQLText, FBaseConnection))
                        {
                            if (ParamsLists != null)
                            {
                                foreach (MySqlParameter par in ParamsLists)
                                {
                                    if (par != null)
                                        FDataAdapter.SelectCommand.Parameters.Add(par);
                                }
                            }
                            CheckConnectionState();
                            // A CommandTimeout of 0 lets the query run without a time limit.
                            FDataAdapter.SelectCommand.CommandTimeout = 0;
                            try
                            {
                                // The schema is loaded only when the trimmed, upper-cased text
                                // does not begin with CALL. For example, " call sp_list()" gives
                                // index 0, so the stored procedure call skips FillSchema.
                                if (SQLText.ToUpper().Trim().IndexOf("CALL") != 0)
                                {
                                    FDataAdapter.FillSchema(tmpResult, SchemaType.Mapped);
                                    // After FillSchema supplies the column types, constraints and
                                    // the primary key are removed. Fill then appends every
                                    // returned row, including rows that repeat a key value,
                                    // instead of merging them.
                                    tmpResult.Constraints.Clear();
                                    tmpResult.PrimaryKey = null;
                                }
                            }
                            catch { };
                            FDataAdapter.Fill(tmpResult);

                        }
                    }
                }
                return tmpResult;
            }
            finally
            {
                if (tmpResult != null)
                    tmpResult.Dispose();
            }
        }

        /// <summary>
        /// Copies FConnectionString into the connection when its string is empty, and opens the
        /// connection only when it is closed and now has a string.
        /// </summary>
        private void CheckConnectionState()
        {
            if (string.IsNullOrEmpty(FBaseConnection.ConnectionString))
            {
                FBaseConnection.ConnectionString = FConnectionString;
            }


            if (FBaseConnection.State == ConnectionState.Closed && !string.IsNullOrEmpty(FBaseConnection.ConnectionString))
            {
                FBaseConnection.Open();
            }
        }
        #endregion

        #region "關閉連線"
        /// <summary>
        /// 關閉資料庫
        /// </summary>
        public void Dispose()
        {
            //處理關閉資料庫連線
            CloseDataBase();
        }

        /// <summary>
        /// 關閉資料庫
        /// </summary>
        public bool CloseDataBase()
        {

            // Closes an open connection and disposes the shared command and the current adapter.
            // Always returns true.
            lock (lockobject)
            {
                if (FBaseConnection != null && FBaseConnection.State == ConnectionState.Open)
                {
                    FBaseConnection.Close();
                }
                this.SQLCMD.Dispose();
                this.FDataAdapter.Dispose();
                // UnLockTransaction also disposes FBaseConnection, so it runs only when the
                // command still holds a transaction.
                if (SQLCMD.Transaction != null)
                    UnLockTransaction();
                return true;
            }
        }
        /// <summary>
        /// Detaches the transaction from SQLCMD and clears sqltransaction, so later execute calls
        /// go back to opening a connection per call. It also disposes FBaseConnection.
        /// </summary>
        public void UnLockTransaction()
        {
            if (SQLCMD != null && SQLCMD.Transaction != null)
                SQLCMD.Transaction = null;
            sqltransaction = null;


            FBaseConnection.Dispose();

        }
        #endregion

        /// <summary>
        /// 傳回傳回所有列與資料。
        /// </summary>
        public DataTable GetDataByTable(string SQLText, params DbParameter[] ParamsLists)
        {
            if (string.IsNullOrEmpty(SQLText))
            {
                return null;
            }

            // The flow is the same as GetDataByTableNoPrimaryKey, but the primary key from
            // FillSchema is kept. Fill then merges returned rows that share a key into one row
            // rather than adding duplicates.
            DataTable tmpResult = new DataTable();
            try
            {
                lock (lockobject)
                {
                    using (FBaseConnection = new MySqlConnection(FConnectionString))
                    {
                        using (FDataAdapter = new MySqlDataAdapter(SQLText, FBaseConnection))
                        {
                            if (ParamsLists != null)
                            {
                                foreach (MySqlParameter par in ParamsLists)
                                {
                                    if (par != null)
                                        FDataAdapter.SelectCommand.Parameters.Add(par);
                                }
                            }
                            CheckConnectionState();
                            FDataAdapter.SelectCommand.CommandTimeout = 0;
                            try
                            {
                                if (SQLText.ToUpper().Trim().IndexOf("CALL") != 0)
                                {
                                    FDataAdapter.FillSchema(tmpResult, SchemaType.Mapped);
                                }
                            }
                            catch { };
                            FDataAdapter.Fill(tmpResult);
                        }
                    }
                }

                return tmpResult;
            }
            finally
            {
                if (tmpResult != null)
                    tmpResult.Dispose();
            }
        }

        /// <summary>
        /// Same steps as GetDataByTableNoPrimaryKey, with constraints and primary key cleared, but
        /// this method does not take lockobject around the work.
        /// </summary>
        public DataTable GetDataTable(string SQLText, params DbParameter[] ParamsLists)
        {
            if (string.IsNullOrEmpty(SQLText))
            {
                return null;
            }

            DataTable tmpResult = new DataTable();
            try
            {
                using (FBaseConnection = new MySqlConnection(FConnectionString))
                {
                    using (FDataAdapter = new MySqlDataAdapter(SQLText, FBaseConnection))
                    {
                        if (ParamsLists != null)
                        {
                            foreach (MySqlParameter par in ParamsLists)
                            {
                                if (par != null)
                                    FDataAdapter.SelectCommand.Parameters.Add(par);
                            }
                        }
                        CheckConnectionState();
                        FDataAdapter.SelectCommand.CommandTimeout = 0;
                        try
                        {
                            if (SQLText.ToUpper().Trim().IndexOf("CALL") != 0)
                            {
                                FDataAdapter.FillSchema(tmpResult, SchemaType.Mapped);
                                tmpResult.Constraints.Clear();
                                tmpResult.PrimaryKey = null;
                            }
                        }
                        catch { };
                        FDataAdapter.Fill(tmpResult);
                    }
                }
                return tmpResult;
            }
            finally
            {
                if (tmpResult != null)
                    tmpResult.Dispose();
            }
        }

        #region IConnection 成員


        /// <summary>
        /// Creates the connection when FBaseConnection is null and fills in a missing connection
        /// string. Opening is attempted only when the connection is not open. Any exception from
        /// Open yields false; otherwise the result is whether the state is now Open.
        /// </summary>
        public bool OpenDataBase()
        {


            if (FBaseConnection == null)
            {
                FBaseConnection = new MySqlConnection(FConnectionString);
            }
            if (string.IsNullOrEmpty(FBaseConnection.ConnectionString))
            {
                FBaseConnection.ConnectionString = FConnectionString;
            }
            if (FBaseConnection.State != ConnectionState.Open && !string.IsNullOrEmpty(FBaseConnection.ConnectionString))
            {
                try
                {
                    FBaseConnection.Open();
                }
                catch
                {
                    return false;
                }
            }

            return FBaseConnection.State == ConnectionState.Open;
        }
        #endregion

        #region "執行SQL敘述"

              /// <summary>
              /// Returns the affected row count as a string, or string.Empty when the connection
              /// cannot be opened. Without a transaction, a new connection is used and disposed per
              /// call; within a transaction, the open transaction connection is reused.
              /// </summary>
              public string ExecSQL(string SQLText, params DbParameter[] ParamsLists)
        {
            lock (lockobject)
            {
                if (sqltransaction == null)
                {
                    using (FBaseConnection = new MySqlConnection(FConnectionString))
                    {
                        // Parameters from the previous call on the shared command are cleared
                        // before the new ones are added.
                        SQLCMD.Parameters.Clear();
                        SQLCMD.Connection = FBaseConnection;
                        if (ParamsLists != null)
                        {
                            foreach (MySqlParameter par in ParamsLists)
                            {
                                if (par != null)
                                    SQLCMD.Parameters.Add(par);
                            }
                        }
                        SQLCMD.CommandText = SQLText;
                        if (OpenDataBase())
                        {
                            return SQLCMD.ExecuteNonQuery().ToString();
                        }
                        return string.Empty;
                    }
                }

                // This branch runs only while a transaction is open. A null connection is
                // recreated here, and the command is rebound only when its connection string
                // differs from FBaseConnection's.
                if (FBaseConnection == null)
                    FBaseConnection = new MySqlConnection(FConnectionString);
                if (SQLCMD.Parameters.Count > 0) SQLCMD.Parameters.Clear();
                if (SQLCMD.Connection == null || SQLCMD.Connection.ConnectionString != FBaseConnection.ConnectionString)
                {
                    SQLCMD.Connection = FBaseConnection;
                }

                if (ParamsLists != null)
                {
                    foreach (MySqlParameter par in ParamsLists)
                    {
                        if (par != null)
                            SQLCMD.Parameters.Add(par);
                    }
                }

                if (SQLCMD.CommandText != SQLText) SQLCMD.CommandText = SQLText;
                if (OpenDataBase())
                {
                    // Attaches the active transaction when the command has none, so the statement
                    // joins the work begun by LockTransaction.
                    if (SQLCMD.Transaction == null && sqltransaction != null)
                        SQLCMD.Transaction = sqltransaction;
                    return SQLCMD.ExecuteNonQuery().ToString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Same connection handling as ExecSQL. Returns the first column of the first row, or
        /// string.Empty when opening fails. Parameters already on the shared command are not
        /// cleared here, so any left from an earlier call are sent again.
        /// </summary>
        public object ExecuteScalar(string SQLText)
        {
            lock (lockobject)
            {
                if (sqltransaction == null)
                {
                    using (FBaseConnection = new MySqlConnection(FConnectionString))
                    {
                        SQLCMD.Connection = FBaseConnection;

                        SQLCMD.CommandText = SQLText.ToString();
                        if (OpenDataBase())
                            return SQLCMD.ExecuteScalar();
                        return string.Empty;
                    }
                }
                if (FBaseConnection == null)
                    FBaseConnection = new MySqlConnection(FConnectionString);

                if (SQLCMD.Connection == null || SQLCMD.Connection.ConnectionString != FBaseConnection.ConnectionString)
                    SQLCMD.Connection = FBaseConnection;
                SQLCMD.CommandText = SQLText.ToString();
                if (OpenDataBase())
                    return SQLCMD.ExecuteScalar();
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the affected row count as a string. The command timeout is set to 300 seconds,
        /// and that value stays on the shared command for later calls.
        /// </summary>
        public string ExecSQL(string SQLText)
        {
            lock (lockobject)
            {
                if (sqltransaction == null)
                {
                    using (FBaseConnection = new MySqlConnection(FConnectionString))
                    {
                        SQLCMD.Connection = FBaseConnection;
                        SQLCMD.CommandText = SQLText.ToString();
                        SQLCMD.CommandTimeout = 300;
                        if (OpenDataBase())
                            return SQLCMD.ExecuteNonQuery().ToString();
                        return string.Empty;
                    }
                }
                if (FBaseConnection == null)
                    FBaseConnection = new MySqlConnection(FConnectionString);

                if (SQLCMD.Connection == null || SQLCMD.Connection.ConnectionString != FBaseConnection.ConnectionString)
                    SQLCMD.Connection = FBaseConnection;
                SQLCMD.CommandText = SQLText.ToString();
                SQLCMD.CommandTimeout = 300;
                if (OpenDataBase())
                    return SQLCMD.ExecuteNonQuery().ToString();
                return string.Empty;
            }
        }
        #endregion

        #region "其他IConnection成員"
        /// <summary>
        /// Passes a null parameter array, which the overload treats as no parameters.
        /// </summary>
        public DataSet GetData(string SQLText)
        {
            return GetData(SQLText, null);
        }

        /// <summary>
        /// Unlike the DataTable methods, null or empty SQL returns an empty DataSet rather than
        /// null. Each result set of the query becomes its own table, with no schema pre-load or
        /// CALL check.
        /// </summary>
        public DataSet GetData(string SQLText, params DbParameter[] ParamsLists)
        {
            DataSet tmpResult = new DataSet();
            if (string.IsNullOrEmpty(SQLText))
            {
                return tmpResult;
            }
            lock (lockobject)
            {
                using (FBaseConnection = new MySqlConnection(FConnectionString))
                {
                    using (FDataAdapter = new MySqlDataAdapter(SQLText, FBaseConnection))
                    {
                        if (ParamsLists != null)
                        {
                            foreach (MySqlParameter par in ParamsLists)
                            {
                                if (par != null)
                                    FDataAdapter.SelectCommand.Parameters.Add(par);
                            }
                        }
                        CheckConnectionState();
                        FDataAdapter.SelectCommand.CommandTimeout = 0;
                        FDataAdapter.Fill(tmpResult);
                    }
                }
            }
            return tmpResult;
        }

        /// <summary>
        /// Runs only FillSchema, so the returned table has the columns, types and key information
        /// of the query but no rows.
        /// </summary>
        public DataTable GetDataSchemaByTable(string SQLText, params DbParameter[] ParamsLists)
        {
            DataTable tmpResult = new DataTable();
            lock (lockobject)
            {
                using (FBaseConnection = new MySqlConnection(FConnectionString))
                {
                    using (FDataAdapter = new MySqlDataAdapter(SQLText, FBaseConnection))
                    {
                        if (ParamsLists != null)
                        {
                            foreach (MySqlParameter par in ParamsLists)
                            {
                                if (par != null)
                                    FDataAdapter.SelectCommand.Parameters.Add(par);
                            }
                        }
                        CheckConnectionState();
                        FDataAdapter.FillSchema(tmpResult, SchemaType.Mapped);
                    }
                }
            }
            return tmpResult;
        }

        /// <summary>
        /// Only the first table of the DataSet is saved.
        /// </summary>
        public string UpdateData(string SQLText, DataSet FDataSet)
        {
            return UpdateData(SQLText, FDataSet.Tables[0]);
        }

        /// <summary>
        /// SQLText must be the SELECT the table was loaded from. The MySqlCommandBuilder attaches
        /// to the adapter and derives the insert, update and delete commands from it, even though
        /// the variable is not read again. Returns the number of rows saved as a string.
        /// </summary>
        public string UpdateData(string SQLText, DataTable FDataTable)
        {
            lock (lockobject)
            {
                using (FBaseConnection = new MySqlConnection(FConnectionString))
                {
                    using (FDataAdapter = new MySqlDataAdapter(SQLText, FBaseConnection))
                    {
                        MySqlCommandBuilder builder = new MySqlCommandBuilder(FDataAdapter);
                        CheckConnectionState();
                        return FDataAdapter.Update(FDataTable).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Parameterised form of ExecuteScalar; it clears earlier parameters first. Within a
        /// transaction, it attaches sqltransaction just as ExecSQL does.
        /// </summary>
        public object ExecuteScalar(string SQLText, params DbParameter[] ParamsLists)
        {
            lock (lockobject)
            {
                if (sqltransaction == null)
                {
                    using (FBaseConnection = new MySqlConnection(FConnectionString))
                    {
                        SQLCMD.Parameters.Clear();
                        SQLCMD.Connection = FBaseConnection;
                        if (ParamsLists != null)
                        {
                            foreach (MySqlParameter par in ParamsLists)
                            {
                                if (par != null)
                                    SQLCMD.Parameters.Add(par);
                            }
                        }
                        SQLCMD.CommandText = SQLText;
                        if (OpenDataBase())
                            return SQLCMD.ExecuteScalar();
                        return string.Empty;
                    }
                }
                if (FBaseConnection == null)
                    FBaseConnection = new MySqlConnection(FConnectionString);
                SQLCMD.Parameters.Clear();
                if (SQLCMD.Connection == null || SQLCMD.Connection.ConnectionString != FBaseConnection.ConnectionString)
                    SQLCMD.Connection = FBaseConnection;
                if (ParamsLists != null)
                {
                    foreach (MySqlParameter par in ParamsLists)
                    {
                        if (par != null)
                            SQLCMD.Parameters.Add(par);
                    }
                }
                SQLCMD.CommandText = SQLText;
                if (OpenDataBase())
                {
                    if (SQLCMD.Transaction == null && sqltransaction != null)
                        SQLCMD.Transaction = sqltransaction;
                    return SQLCMD.ExecuteScalar();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Replaces FBaseConnection with a new connection outside any using block, so it stays open
        /// for the execute calls that follow. When opening fails, no transaction is started and
        /// sqltransaction stays null.
        /// </summary>
        public void LockTransaction()
        {
            lock (lockobject)
            {
                FBaseConnection = new MySqlConnection(FConnectionString);
                if (OpenDataBase())
                {
                    sqltransaction = FBaseConnection.BeginTransaction();
                    SQLCMD.Connection = FBaseConnection;
                    SQLCMD.Transaction = sqltransaction;
                }
            }
        }

        /// <summary>
        /// Commits only when a transaction exists, but always calls UnLockTransaction, which
        /// disposes the transaction connection.
        /// </summary>
        public void CommitTransaction()
        {
            lock (lockobject)
            {
                if (sqltransaction != null)
                    sqltransaction.Commit();
                UnLockTransaction();
            }
        }

        /// <summary>
        /// Mirrors CommitTransaction: it rolls back when a transaction exists, then always releases
        /// it and disposes the connection.
        /// </summary>
        public void RollbackTransaction()
        {
            lock (lockobject)
            {
                if (sqltransaction != null)
                    sqltransaction.Rollback();
                UnLockTransaction();
            }
        }

        /// <summary>
        /// The type name is parsed case-insensitively into MySqlDbType; for example, "varchar"
        /// becomes MySqlDbType.VarChar. A name that matches no member makes Enum.Parse throw, and a
        /// null or empty name leaves the default type.
        /// </summary>
        public DbParameter CreateParameter(string ParameterName, string ParameterType)
        {
            MySqlParameter par = new MySqlParameter();
            par.ParameterName = ParameterName;
            if (!string.IsNullOrEmpty(ParameterType))
                par.MySqlDbType = (MySqlDbType)Enum.Parse(typeof(MySqlDbType), ParameterType, true);
            return par;
        }
        #endregion

        #region Local Private Variables
        /// <summary>
        /// Template that SetDataBase passes to TFormatConnectionString.GetConnectionString together
        /// with the database parameter.
        /// </summary>
        private static string FMSSQLConnectionString = "Server=@Server;Database=@DataBase;UserId=@UID;Password=@PWD;Charset=utf8;Allow Zero Datetime=true";
        /// <summary>
        /// Static, so the lock covers every TConnection instance, not just one.
        /// </summary>
        private static object lockobject = new object();
        #endregion
    }
}
