using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace IPOS_Common
{
    /// <summary>
    /// 专门操作 Ini 文件的 Name 类
    /// 
    /// 用 WritePrivateProfileString 创建 Ini 文件
    /// 用 GetPrivateProfileString 访问 Ini 文件
    /// </summary>
    public static class Common_IniHelper
    {
        /// <summary>
        /// 存储配置文件信息
        /// </summary>
        static string sPath = AppDomain.CurrentDomain.BaseDirectory+ "posdm";
       
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,
            string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
            string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 写到配置文件中
        /// </summary>
        /// <param name="section"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        public static void Write(string section, string key, string value)
        {
            // section=配置节，key=键名，value=键值，path=路径
            if (!File.Exists(sPath))
            {
                File.Create(sPath).Close();
            }
            WritePrivateProfileString(section, key, value, sPath);
        }

        /// <summary>
        /// 读取配置文件的值
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ReadValue(string section, string key)
        {
            StringBuilder tmp = new StringBuilder(255);
            int i = GetPrivateProfileString(section, key, "", tmp, 255,sPath);
            return tmp.ToString();
        }


    }
}
