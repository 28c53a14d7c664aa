/*
 * Holds database connection settings and the contract that database connection classes implement.
 * TDataBaseParameter is filled from a DataRow or a dictionary, and splits a pipe-delimited
 * ParameterItem value into an ordered list. TFormatConnectionString puts those list items into a
 * template connection string, decrypting the password item first. IConnection declares the
 * operations an implementation offers: opening, querying, batch updates, execution, transaction
 * control and parameter creation, with its parameters supplied through FParameter or SetDataBase.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace AlsaRix.Data.Interface
{
    /// <summary>
    /// 数据库参数类
    /// </summary>
    public class TDataBaseParameter
    {
        public string MID = "";
        public string PID = "";
        public string Code = "";
        public string Name = "";
        public string DLLName = "";
        /// <summary>
        /// GetConnectionString reads these items by position: 0 server, 1 port, 2 database, 3 user
        /// id, 4 DES-encrypted password in hex.
        /// </summary>
        public List<string> ParameterItem = new List<string>();

        public TDataBaseParameter()
        { }

        public TDataBaseParameter(DataRow dr)
        {
            if (dr != null)
            {
                // The row's table must contain ConnectionID, CB_DLLName and ParameterItem columns,
                // or the indexer throws; only Name is checked for before it is read.
                this.MID = (dr["ConnectionID"] == null) ? string.Empty : dr["ConnectionID"].ToString();
                if (dr.Table.Columns.Contains("Name"))
                {
                    this.Name = (dr["Name"] == null) ? string.Empty : dr["Name"].ToString();
                }
                this.DLLName = (dr["CB_DLLName"] == null) ? string.Empty : dr["CB_DLLName"].ToString();
                // For example, "srv|1433|db|sa|0A-FF" gives five items in order; an empty value
                // gives a single empty item.
                string[] Str = (dr["ParameterItem"] != null) ? dr["ParameterItem"].ToString().Split('|') : null;
                if (Str != null)
                {
                    foreach (string T in Str)
                    {
                        this.ParameterItem.Add(T);
                    }
                }
            }
        }

        public TDataBaseParameter(Dictionary<string, string> ParameterInfo)
        {
            // A null or empty dictionary leaves every field at its default, and any missing key
            // leaves that field empty.
            if (ParameterInfo != null && ParameterInfo.Count > 0)
            {
                this.MID = (ParameterInfo.ContainsKey("ConnectionID")) ? ParameterInfo["ConnectionID"].ToString() : string.Empty;
                this.Name = (ParameterInfo.ContainsKey("Name")) ? ParameterInfo["Name"].ToString() : string.Empty;
                this.DLLName = (ParameterInfo.ContainsKey("CB_DLLName")) ? ParameterInfo["CB_DLLName"].ToString() : string.Empty;

                string[] Str = (ParameterInfo.ContainsKey("ParameterItem")) ? ParameterInfo["ParameterItem"].ToString().Split('|') : null;
                if (Str != null)
                {
                    foreach (string T in Str)
                    {
                        this.ParameterItem.Add(T);
                    }
                }
            }
        }
    }

    public static class TFormatConnectionString
    {
        //格式化连接字符串
        public static string GetConnectionString(string FConnectionString, TDataBaseParameter FParameter)
        {
            string ConnectionString = FConnectionString;
            // ParameterItem must hold at least five entries, or indexing throws; each Replace is
            // case-sensitive and replaces every match of its placeholder.
            ConnectionString = ConnectionString.Replace("@Server", FParameter.ParameterItem[0].ToString());
            ConnectionString = ConnectionString.Replace("@Port", FParameter.ParameterItem[1].ToString());
            ConnectionString = ConnectionString.Replace("@DataBase", FParameter.ParameterItem[2].ToString());
            ConnectionString = ConnectionString.Replace("@UID", FParameter.ParameterItem[3].ToString());
            // Only the password item is decrypted before it is substituted; the other items go in
            // as they are.
            ConnectionString = ConnectionString.Replace("@PWD", DecryptString(FParameter.ParameterItem[4].ToString()));
            return ConnectionString;
        }

        /// <summary>
        /// 解密
        /// </summary>
        public static string DecryptString(string sInputString)
        {
            string sKey = "abcdefgh";
            // The input is hyphen-separated hex bytes, so "0A-FF" becomes the bytes 10 and 255;
            // any part that is not hex throws a FormatException.
            string[] sInput = sInputString.Split("-".ToCharArray());
            byte[] data = new byte[sInput.Length];
            for (int i = 0; i < sInput.Length; i++)
            {
                data[i] = Byte.Parse(sInput[i], System.Globalization.NumberStyles.HexNumber);
            }
            System.Security.Cryptography.DESCryptoServiceProvider DES = new System.Security.Cryptography.DESCryptoServiceProvider();
            // The same eight ASCII characters serve as both the DES key and the IV, which gives
            // the 8 bytes DES needs. With the provider's default CBC mode and PKCS7 padding, input
            // whose length is not a multiple of 8 makes TransformFinalBlock throw.
            DES.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            DES.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            System.Security.Cryptography.ICryptoTransform desDecrypt = DES.CreateDecryptor();
            byte[] result = desDecrypt.TransformFinalBlock(data, 0, data.Length);
            // The decrypted bytes are read back as UTF-8 text.
            return System.Text.UnicodeEncoding.UTF8.GetString(result);
        }
    }

    /// <summary>
    /// Implementations are IDisposable, so callers can release the connection with a using block.
    /// </summary>
    public interface IConnection : IDisposable
    {
        string ConnectionType { get; }
        TDataBaseParameter FParameter { get; set; }
        //打开数据库
        bool OpenDataBase();
        /// <summary>
        /// 获取某条SQL语句返回的DataSet数据源
        /// </summary>
        /// <param name="SQLText">某条SQL语句</param>
        /// <returns>返回某DataSet数据源</returns>
        DataSet GetData(string SQLText);
        /// <summary>
        /// 根据某条Sql语句获取DataSet数据源
        /// </summary>
        /// <param name="SQLText">Sql语句</param>
        /// <param name="ParamsLists">参数集合</param>
        DataSet GetData(string SQLText, params DbParameter[] ParamsLists);

        /// <summary>
        /// 根据某条SQL语句返回某Table的DataTable数据源
        /// </summary>
        /// <param name="sqltext">某条SQL语句</param>
        /// <returns>返回某Table的DataTable数据源</returns>
        DataTable GetDataByTable(string sqltext, params DbParameter[] ParamsLists);
        DataTable GetDataTable(string sqltext, params DbParameter[] ParamsLists);

        /// <summary>
        /// 根据某条SQL语句返回某Table的DataTable数据源, 并且去除主健
        /// </summary>
        /// <param name="sqltext">某条SQL语句</param>
        /// <returns>返回某Table的DataTable数据源, 并且去除主健</returns>
        DataTable GetDataByTableNoPrimaryKey(string sqltext, params DbParameter[] ParamsLists);

        //根据某条Sql语句获取某Table的DataSource数据源结构
        DataTable GetDataSchemaByTable(string SQLText, params DbParameter[] ParamsLists);
        //更新批量数据
        string UpdateData(string SQLText, DataSet FDataSet);
        string UpdateData(string SQLText, DataTable FDataTable);
        string ExecSQL(string SQLText);
        object ExecuteScalar(string SQLText);
        string ExecSQL(string SQLText, params DbParameter[] ParamsLists);
        object ExecuteScalar(string SQLText, params DbParameter[] ParamsLists);
        /// <summary>
        /// The transaction methods return nothing; how they pair up and in what order they are
        /// called is left to the implementing class.
        /// </summary>
        void LockTransaction();
        void UnLockTransaction();
        void CommitTransaction();
        void RollbackTransaction();
        /// <summary>
        /// Takes the same parameter type that FParameter exposes.
        /// </summary>
        void SetDataBase(TDataBaseParameter Parameter);
        /// <summary>
        /// The parameter type is given as a string, and the implementation maps it to its own
        /// provider's DbParameter.
        /// </summary>
        DbParameter CreateParameter(string ParameterName, string ParameterType);
    }
}
