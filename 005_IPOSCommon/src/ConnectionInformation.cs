/*
 * Holds a data source's ID, name and CB_DLLName. Save casts it to DataBaseConnectionInformation,
 * so objects passed there must be of that subtype.
 */
namespace IPOS_Common
{
    public class ConnectionInformation
    {
        private string _ConnectionID;
        public string ConnectionID
        {
            get { return _ConnectionID; }
            set { _ConnectionID = value; }
        }

        private string _CB_DLLName;
        public string CB_DLLName
        {
            get { return _CB_DLLName; }
            set { _CB_DLLName = value; }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

    }
}
