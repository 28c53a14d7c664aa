/*
 * Turns a connection type name, written as a full type name string, into the string code of the
 * selected database type, with any name it does not know giving "-1".
 */
namespace AlsaRix.BaseDataSourceRule
{
    using AlsaRix.Data;
    using IPOS_Common;
    using AlsaRix.Data.Interface;

    public partial class BaseDataSourceRule
    {
        /// <summary>
        /// DBType与选取的值的转换
        /// </summary>
        /// <returns></returns>
        public static string DBTypeAdpter(string PritaliaDBType)
        {
            // The starting "0" is always replaced, because every path through the switch, default
            // included, assigns a value before the return.
            string selectedDBType = "0";
            // Matching is exact and case-sensitive, and a null argument matches no case and falls
            // to default; for example "AlsaRix.Data.Connection.MSSQL" gives "3" and
            // "AlsaRix.Data.Connection.MSSQL " with a trailing space gives "-1".
            switch (PritaliaDBType)
            {
                case "AlsaRix.Data.Connection.Access":
                    selectedDBType = "0";
                    break;
                case "AlsaRix.Data.Connection.PritaliaWCF":
                    selectedDBType = "6";
                    break;
                case "AlsaRix.Data.Connection.CSVText":
                    selectedDBType = "7";
                    break;
                case "AlsaRix.Data.Connection.ESB":
                    selectedDBType = "11";
                    break;
                case "AlsaRix.Data.Connection.Excel":
                    selectedDBType = "1";
                    break;
                case "AlsaRix.Data.Connection.IBMDB2":
                    selectedDBType = "2";
                    break;
                case "AlsaRix.Data.Connection.IDOCText":
                    selectedDBType = "8";
                    break;
                // IDOCXml and WSXML return the same "-1" as an unmatched name, so a caller cannot
                // tell these two types from unknown input by the code alone.
                case "AlsaRix.Data.Connection.IDOCXml":
                    selectedDBType = "-1";
                    break;
                case "AlsaRix.Data.Connection.MSSQL":
                    selectedDBType = "3";
                    break;
                case "AlsaRix.Data.Connection.MySQL":
                    selectedDBType = "4";
                    break;
                case "AlsaRix.Data.Connection.Oracle":
                    selectedDBType = "5";
                    break;
                case "AlsaRix.Data.Connection.SAP":
                    selectedDBType = "9";
                    break;
                case "AlsaRix.Data.Connection.SAPPI":
                    selectedDBType = "12";
                    break;
                case "AlsaRix.Data.Connection.WSXML":
                    selectedDBType = "-1";
                    break;
                default:
                    selectedDBType = "-1";
                    break;
            }
            return selectedDBType;
        }
    }

}
