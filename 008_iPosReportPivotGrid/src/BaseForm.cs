using System.Data;
using System.Windows.Forms;

namespace iPosReportPivotGrid
{
    /// <summary>
    /// 所有窗体的基类：保存登录用户信息（Login 登录成功后赋值，Main、报表和选择窗体读取）
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// 当前登录用户（Bus_Rule_UsersRule.UesrLoginCheck 返回的行）
        /// </summary>
        public static DataRow UserInfo;
    }
}
