/*
 * Gates use of the program with one per-user registry value under HKEY_CURRENT_USER\Software. The
 * value holds either a small countdown of remaining trial runs or, after activation, an expiry
 * time in Unix seconds. checkAuth reads it, tells the two meanings apart by size, counts down and
 * opens AuthDia when use is blocked. AuthDia passes the typed code to active, which writes the
 * expiry time that later checkAuth calls read.
 */
using Microsoft.Win32;
using System;
using System.Linq;

namespace GarmevexCommon
{
    public class Auth
    {
        /// <summary>
        /// Ten character groups; the position of the group holding a character is the digit that
        /// character stands for in an activation code.
        /// </summary>
        private static readonly string[] codeSet = { "asx7", "ce2l", "3hzw", "b5gj", "6odt", "ivnu", "m1y", "0r9", "pq4", "8fk" };
        //尝试次数
        private const long tryTimes = 6;
        //试用天数  6912000=60*60*24*80
        private const long maxTimes = 60 * 60 * 24 * 80;
        //注册表项
        private const string RegistFileName = "garnoza-pdf-converter";
        //注册表键
        private const string RegistKeyTimes = "times";
        /// <summary>
        /// Returns whether the program may run now. First call finds no value, writes 6 and allows;
        /// the next six calls step 6 down to 0 and allow; the call after that finds 0 and blocks.
        /// Whenever the dialog is shown the result is false, even if activation succeeds in it; the
        /// new expiry is seen on the next call.
        /// </summary>
        public static bool checkAuth()
        {
            //获得注册表数据
            object data = GetRegistData();
            //首次运行
            if (data == null)
            {
                //写入试用次数
                SetRegistData(tryTimes);

                return true;
            }
            long dataTimes = Convert.ToInt64(data);
            // Counters never exceed tryTimes, while seconds since 1970 are far above 100000, so
            // this size test separates an expiry time from a counter.
            if (dataTimes > 100000)
            {
                TimeSpan ts = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0);
                long timestamp = (long)ts.TotalSeconds;
                if (dataTimes <= timestamp)
                {
                    new AuthDia(true).ShowDialog();
                    return false;
                }
                else
                {
                    return true;
                }

            }
            //次数用完
            else if (dataTimes <= 0)
            {
                new AuthDia().ShowDialog();
                return false;
            }
            else
            {
                //继续
                dataTimes--;
                //写回试用次数
                SetRegistData(dataTimes);
                return true;
            }
        }

        public static bool active(String code)
        {
            if (code.Length != 4)
                return false;
            DateTime date = DateTime.Now;

            date = date.ToLocalTime();

            // The twelve characters are year, month, day, hour, minute; indexes 5, 7 and 9 are the
            // units digits of month, day and hour, and index 10 is the tens digit of the minute,
            // so a valid code stays valid for up to ten minutes.
            char[] charc = date.ToString("yyyyMMddHHmm").ToCharArray();
            int i1 = int.Parse(charc[5] + "");
            int i2 = int.Parse(charc[7] + "");
            int i3 = int.Parse(charc[9] + "");
            int i4 = int.Parse(charc[10] + "");
            char[] ic = code.ToCharArray();
            if (i1 == getIndex(ic[0]) && i2 == getIndex(ic[1]) && i3 == getIndex(ic[2]) && i4 == getIndex(ic[3]))
            {
                date = DateTime.Now;
                TimeSpan ts = date.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0);
                long timestamp = (long)ts.TotalSeconds;
                // The stored expiry is 80 days after the moment of activation, in Unix seconds.
                timestamp += maxTimes;
                SetRegistData(timestamp);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Returns the first matching group index, or -1, which equals no digit and so fails the
        /// code; matching is case-sensitive.
        /// </summary>
        private static int getIndex(char c)
        {
            for (int i = 0; i < codeSet.Length; i++)
            {
                if (codeSet[i].Contains(c + ""))
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// 获得注册表数据
        /// </summary>
        /// <returns></returns>
        private static object GetRegistData()
        {
            RegistryKey hkml = Registry.CurrentUser;
            RegistryKey software = hkml.OpenSubKey("Software", true);
            RegistryKey deletekey = software.OpenSubKey(RegistFileName, true);
            if (IsRegeditHasKey(deletekey))
            {
                object obj = deletekey.GetValue(RegistKeyTimes);

                if (obj != null)
                    return obj;
                else
                    return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 写注册表数据
        /// </summary>
        /// <param name="tovalue"></param>
        private static void SetRegistData(Object tovalue)
        {
            RegistryKey hkml = Registry.CurrentUser;
            RegistryKey software = hkml.OpenSubKey("Software", true);
            RegistryKey aimdir = software.CreateSubKey(RegistFileName);
            aimdir.SetValue(RegistKeyTimes, tovalue);
        }

        /// <summary>
        /// 检测某注册表下面名是否存在
        /// </summary>
        /// <param name="aimdir">需要检测注册表文件位置</param>
        /// <returns>是否存在</returns>
        private static Boolean IsRegeditHasKey(RegistryKey aimdir)
        {
            // A missing subkey arrives here as null and counts as no value.
            if (aimdir == null)
                return false;
            String[] keyNames = aimdir.GetValueNames();
            foreach (String temp in keyNames)
            {
                if (temp.Equals(RegistKeyTimes))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
