/*
 * Helpers for hashing and DES-transforming strings, converting between DateTime and seconds since
 * the Unix epoch, and finding month boundaries. The methods share no state and each stands alone.
 * EncryptString uses GetCharCount to leave already-encrypted text unchanged.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
namespace IPOS_Common
{
    public  static class ComputerParameter 
    {

        /// <summary>
        /// 用户使用的(不知道钱号管理部门用什么方法)的加密方式
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string UserMd5(string str)
        {
            // The input is hashed as UTF-8 bytes, so non-ASCII text gives a different digest than
            // it would under Unicode.
            string cl = str;
            string pwd = "";
            MD5 md5 = MD5.Create(); //实例化一个md5对像
            // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
            byte[] s = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(cl));
            // 通过使用循环，将字节类型的数组转换为字符串，此字符串是常规字符格式化所得
            for (int i = 0; i < s.Length; i++)
            {
                // 将得到的字符串使用十六进制类型格式。格式后的字符是小写的字母，如果使用大写（X）则格式后的字符是大写字符 
                pwd += s[i].ToString("X2");
            }
            // MD5 gives 16 bytes and "X2" writes each as two uppercase hex digits, so the result
            // is always 32 characters; byte 0x0A becomes "0A".
            return pwd;

        }

        /// <summary>
        /// Output is BitConverter's dash-separated hex of the DES ciphertext, e.g. "3F-A1-...".
        /// </summary>
        public static string EncryptString(string sInputString)
        {
            string Key_64 = "abcdefgh";
 
            // BitConverter output for at least one 8-byte DES block has seven or more dashes, so
            // text that is already encrypted passes through unchanged on a repeat call; any plain
            // input with three or more '-' is returned as is too.
            if (GetCharCount(sInputString) >= 3)
                return sInputString;
            byte[] data = Encoding.UTF8.GetBytes(sInputString);       //转换为byte[]
            DESCryptoServiceProvider sha = new DESCryptoServiceProvider();
            // The ASCII bytes of the same string serve as both key and IV.
            sha.Key = Encoding.ASCII.GetBytes(Key_64);
            sha.IV = Encoding.ASCII.GetBytes(Key_64);
            ICryptoTransform ct = sha.CreateEncryptor();
          
            byte[] fdsa = ct.TransformFinalBlock(data, 0, data.Length);

            return BitConverter.ToString(fdsa);
        }

        /// <summary>
        /// 计算索引字符中,"-"符号出现的次数.
        /// </summary>
        /// <param name="InputValue"></param>
        /// <returns></returns>
        public static int GetCharCount(string InputValue)
        {
            // Splitting on '-' yields one more piece than there are dashes: "a-b--c" splits into 4
            // pieces, giving 3. A null input throws.
            return InputValue.Split('-').Length -1;
        }


        /// <summary>
        /// DES 解密 base64 字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string JMd5(string str)
        {

            string Key_64 = "Key_64";
            string Iv_64 = "Iv_64";

            // Any failure in Base64 parsing or decryption is caught, and its message is returned
            // in place of the plaintext.
            try
            {
                //密钥
                byte[] UndeviceKey = Encoding.ASCII.GetBytes(Key_64);
                //偏移量
                byte[] UndeviceIV = Encoding.ASCII.GetBytes(Iv_64);

                //定义要解密的内容是Base64编码后的字符串
                byte[] UndeviceData = Convert.FromBase64String(str);

                //解密  
                DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
                MemoryStream MStream = new MemoryStream(UndeviceData);
                CryptoStream CStream = new CryptoStream(MStream, DES.CreateDecryptor(UndeviceKey, UndeviceIV), CryptoStreamMode.Read);
                StreamReader SReader = new StreamReader(CStream);
                return SReader.ReadToEnd();

            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 转换成datetime类型
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static DateTime ConvertIntDateTime(double d)
        {
            DateTime time = DateTime.MinValue;
            // Shifts the Unix epoch into the local time zone and adds d seconds; d = 86400 yields
            // one day after the local epoch.
            time = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(d);
            return time;
        }

        /// <summary>
        /// 转换日期为int类型
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static int ConvertDateTimeInt(System.DateTime time)
        {
            double intResult = 0;
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            intResult = (time - startTime).TotalSeconds;
            // Convert.ToInt32 rounds half to even, and a span outside the Int32 range throws
            // OverflowException.
            return Convert.ToInt32(intResult);
        }
        /// <summary>
        /// 输入日期,返回该月第一天
        /// </summary>
        /// <param name="datetime">日期</param>
        /// <returns>传回该月份第一天</returns>
        public static DateTime FirstDayOfMonth(DateTime datetime)
        {
            // Subtracting Day-1 days lands on day 1 and keeps the time of day; the 17th moves back
            // 16 days.
            return datetime.AddDays(1 - datetime.Day);
        }
        /// <summary>
        /// 输入日期,返回该月最后一天
        /// </summary>
        /// <param name="datetime">日期</param>
        /// <returns>传回该月份最后一天</returns>
        public static DateTime LastDayOfMonth(DateTime datetime)
        {
            DateTime dtmResult = datetime.AddDays(1 - datetime.Day);
            dtmResult = dtmResult.AddMonths(1);
            // Goes to the 1st, then to the 1st of the next month, then back one day; for the 15th
            // of a 30-day month this gives the 30th. The time of day is kept.
            return dtmResult.AddDays(-1);
        }
    }
}
