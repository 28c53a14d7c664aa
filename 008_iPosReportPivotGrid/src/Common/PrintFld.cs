/*
 * Holds the display and layout settings for one report field as plain properties with defaults,
 * and most accessors just read or write their backing field. FldID is the exception: it falls back
 * to FldName. ChildNodes lets fields nest into a tree.
 */
using System.Collections.Generic;

namespace iPosReportPivotGrid.Common
{
    public class PrintFld
    {
        private string fldid;
        private string fldname;
        private string caption;
        /// <summary>
        /// Default width is 50 until a caller assigns another value.
        /// </summary>
        private int width = 50;
        private FldDataType fdt = FldDataType.Title; //字段类型 
        private int areaindex = 0;//0左(行区域) 1中(列区域) 2右(值区域)
        /// <summary>
        /// Starts at -1; this class never reads or checks it, so any meaning of -1 comes from its
        /// callers.
        /// </summary>
        private int top = -1;
        /// <summary>
        /// Starts as an empty string rather than null, unlike sortType, which stays null until set.
        /// </summary>
        private string sortfldname = string.Empty;
        private bool istotal = false;//是否是合计列(针对金额合计列)
        private bool isYJHZ = false;//是否是按单合计凭证汇总模式
        private bool isVisible = true;//是否可见
        private string sortType;
        /// <summary>
        /// Stays null until assigned, so code walking the tree must check for null before
        /// iterating.
        /// </summary>
        List<PrintFld> _childNodes = null;
        private bool _AllowMerge = false;//是否合并显示
        private bool _lock = false;//是否锁定
        private EnumColEdit _colEdit = EnumColEdit.DevTextEdit;
        private bool _IsEdit = false;
        private bool _isYPSX = false;//是否用品授信
        
        public string FldID//在Pivot中的字段名
        {
            get
            { 
                // A null or empty fldid is treated as unset, and the current fldname is copied in.
                // The copy sticks: with FldName "Amount" and no FldID, reading FldID returns and
                // stores "Amount", and later setting FldName to "Qty" still leaves FldID as
                // "Amount".
                if (string.IsNullOrEmpty(fldid))
                {
                    fldid = fldname;
                }
                return fldid;
            }
            set
            {
                // Assigning null or an empty string clears the stored id, so the next read copies
                // fldname again.
                fldid = value;
            }
        }
        public string FldName//实际字段名
        {
            get
            {
                return fldname;
            }
            set
            {
                fldname = value;
            }
        }
        public string Caption
        {
            get
            {
                return caption;
            }
            set
            {
                caption = value;
            }
        }
        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }
        public FldDataType FldData
        {
            get { return fdt; }
            set { fdt = value; }
        }
        public int AreaIndex
        {
            get
            {
                return areaindex;
            }
            set
            {
                areaindex = value;
            }
        }
        public int Top
        {
            get
            {
                return top;
            }
            set
            {
                top = value;
            }
        }
        public string SortFldName
        {
            get
            {
                return sortfldname;
            }
            set
            {
                sortfldname = value;
            }
        }
        /// <summary>
        /// 是否启用合计
        /// </summary>
        public bool IsTotal
        {
            get
            { return istotal; }
            set
            { istotal = value; }
        }
        /// <summary>
        /// 是否按单凭证汇总
        /// </summary>
        public bool IsYJHZ
        {
            get { return isYJHZ; }
            set { isYJHZ = value; }
        }
        /// <summary>
        /// 排序方式(升序Asc,降序Desc,不排序None,正序(正序)ZX,倒序DX)
        /// </summary>
        public string SortType
        {
            get { return sortType; }
            set { sortType = value; }
        }
        /// <summary>
        /// 是否可见
        /// </summary>
        public bool Visible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }
        /// <summary>
        /// 子节点集合
        /// </summary>
        public List<PrintFld> ChildNodes
        {
            get { return _childNodes; }
            set { _childNodes = value; }
        }
        /// <summary>
        /// 是否合并显示
        /// </summary>
        public bool AllowMerge
        {
            get { return _AllowMerge; }
            set { _AllowMerge = value; }
        }
        /// <summary>
        /// 是否锁定
        /// </summary>
        public bool Lock
        {
            get { return _lock; }
            set { _lock = value; }
        }
        /// <summary>
        /// 单元格编辑方式
        /// </summary>
        public EnumColEdit ColEdit
        {
            get { return _colEdit; }
            set { _colEdit = value; }
        }
        /// <summary>
        /// 是否允许编辑
        /// </summary>
        public bool IsEdit
        {
            get { return _IsEdit; }
            set { _IsEdit = value; }
        }
        /// <summary>
        /// 是否用品授信
        /// </summary>
        public bool ISYPSX
        {
            get { return _isYPSX; }
            set { _isYPSX = value; }
        }
    }
}
