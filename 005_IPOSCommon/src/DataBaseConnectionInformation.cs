/*
 * Holds the settings of one database connection as strings and converts them to and from data
 * rows. The two row constructors read ConnectionID, CB_DLLName and SimpleName directly and take
 * server, port, database name, user name and password from a single pipe-separated ParameterItem
 * column; ChangeDataBaseConnectionInformationToDataSet joins the same five fields back in that
 * order into a one-row table.
 */
using System;
using System.Data;

namespace IPOS_Common
{
    /// <summary>
    /// ConnectionID and CB_DLLName come from the ConnectionInformation base, not from fields
    /// declared here.
    /// </summary>
    public class DataBaseConnectionInformation : ConnectionInformation
    {
        /// <summary>
        /// 服务器
        /// </summary>
        private string _TB_Server;

        public string TB_Server
        {
            get { return _TB_Server; }
            set { _TB_Server = value; }
        }

        private string _TB_SimpleName;

        public string TB_SimpleName
        {
            get { return _TB_SimpleName; }
            set { _TB_SimpleName = value; }
        }
        /// <summary>
        /// 连接名称
        /// </summary>
        private string _TB_Name;

        public string TB_Name
        {
            get { return _TB_Name; }
            set { _TB_Name = value; }
        }
        /// <summary>
        /// 数据库名称
        /// </summary>
        private string _TB_DBName;

        public string TB_DBName
        {
            get { return _TB_DBName; }
            set { _TB_DBName = value; }
        }

        /// <summary>
        /// 端口
        /// </summary>
        private string _TB_Port;

        public string TB_Port
        {
            get { return _TB_Port; }
            set { _TB_Port = value; }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        private string _TB_UserName;

        public string TB_UserName
        {
            get { return _TB_UserName; }
            set { _TB_UserName = value; }
        }

        /// <summary>
        /// 密码
        /// </summary>
        private string _TB_Password;

        public string TB_Password
        {
            get { return _TB_Password; }
            set { _TB_Password = value; }
        }



        public DataBaseConnectionInformation()
        {

        }

        /// <summary>
        /// Fields are taken from ParameterItem by position: "srv|1433|shop|admin|pw" gives server
        /// srv, port 1433, database shop, user admin, password pw. Fewer than five pieces throws
        /// IndexOutOfRangeException, extra pieces are ignored, and values must not contain '|'
        /// since that would move every later field.
        /// </summary>
        public DataBaseConnectionInformation(DataRowView dr)
        {
            this.ConnectionID = dr["ConnectionID"].ToString();

            this.CB_DLLName = dr["CB_DLLName"].ToString();

            string[] Parameter = dr["ParameterItem"].ToString().Split('|');

            this.TB_SimpleName = dr["SimpleName"].ToString();
            this.TB_Server = Parameter[0];
            this.TB_Port = Parameter[1];
            this.TB_DBName = Parameter[2];
            this.TB_UserName = Parameter[3];
            this.TB_Password = Parameter[4];
        }

        /// <summary>
        /// Same mapping as the DataRowView constructor, for a plain DataRow; TB_Name is left unset
        /// by both.
        /// </summary>
        public DataBaseConnectionInformation(DataRow dr)
        {
            this.ConnectionID = dr["ConnectionID"].ToString();

            this.CB_DLLName = dr["CB_DLLName"].ToString();

            string[] Parameter = dr["ParameterItem"].ToString().Split('|');

            this.TB_SimpleName = dr["SimpleName"].ToString();
            this.TB_Server = Parameter[0];
            this.TB_Port = Parameter[1];
            this.TB_DBName = Parameter[2];
            this.TB_UserName = Parameter[3];
            this.TB_Password = Parameter[4];
        }

        public DataSet ChangeDataBaseConnectionInformationToDataSet()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();

            // The table has a Name column but no SimpleName column, which the row constructors
            // read, and the database name appears both in DataBaseName and inside ParameterItem.
            dt.Columns.Add("ConnectionID");
            dt.Columns.Add("Name");
            dt.Columns.Add("DataBaseName");
            dt.Columns.Add("CB_DLLName");
            dt.Columns.Add("ParameterItem");

            DataRow dr = dt.NewRow();
            dr["ConnectionID"] = ConnectionID;
            dr["Name"] = TB_Name;
            dr["DataBaseName"] = TB_DBName;
            dr["CB_DLLName"] = CB_DLLName;
            // Null fields join as empty strings, so a missing port gives "srv||shop|admin|pw" and
            // the five positions still line up for the constructors.
            dr["ParameterItem"] = TB_Server + "|" + TB_Port + "|" + TB_DBName + "|" + TB_UserName + "|" + TB_Password;

            dt.Rows.Add(dr);
            ds.Tables.Add(dt);

            return ds;

        }
    }



}
