/*
 * Static string helpers for parsing, checking and formatting: pulling out letters or digits,
 * testing for integer, bool, letter or Chinese content, and turning times, byte counts,
 * percentages and RGB strings into display text.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
namespace jalriNor.Utils
{
	public class StringUtils
	{
		public StringUtils ()
		{
		}

        /// <summary>
        /// 取得字符串中的字母
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string OnlyLetter(string str)
        {
            // Keeps only ASCII letters, so a1b-2 becomes ab.
            string tempStr = Regex.Replace(str, "[^a-zA-Z]", String.Empty);
            return tempStr;
        }

		/// <summary>
		/// 取得字符串中的数字
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static int OnlyInteger(string str)
		{
			// Joins every digit, so lv12x3 gives 123 and -5 gives 5; a string with no digits
			// leaves an empty string, which int.Parse rejects with a FormatException.
			string tempStr = Regex.Replace(str, "[^0-9]", String.Empty);
			return int.Parse(tempStr);
		}

        public static bool IsInteger(string str)
        {
            // A minus is allowed only at index 0, so -12 passes while 1-2 and a lone minus fail.
            if (string.IsNullOrEmpty(str) || str == "-")
                return false;
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                if (c < '0' || c > '9')
                    if(c != '-' || i != 0)
                        return false;
            }
            return true;
        }

        public static bool IsBool(string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                return str.ToLower().Equals("true") || str.ToLower().Equals("false");
            }

            return false;
        }

        /// <summary>
		/// 判断是否包含字母
        /// </summary>
        /// <param name="str"></param>
		/// <returns>true字母存在</returns>
        public static bool ContainsLetter(string str)
        {
            // Any character other than a digit, dot or minus counts, so 3.5 gives false but 3 5
            // gives true because of the space.
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
					if(c != '.' && c!='-')
						return true;
            }
            return false;
        }


		public static string FloatStrToIntStr(string str)
		{
			if(string.IsNullOrEmpty(str))
				return str;
			// Cuts at the first dot without rounding, so 12.9 becomes 12.
			int dotIndex = str.IndexOf(".");
			if(dotIndex < 0)
				return str;
			return str.Substring(0,dotIndex);
		}


        public static string Name(string str)
        {
            // Removes one non-alphanumeric character followed by whitespace at the end, then
            // trims, so abc! with a trailing space becomes abc.
            string tempStr = Regex.Replace(str, @"[^a-zA-Z0-9]\s$", string.Empty).Trim();
            return tempStr;
        }

        public static bool IsChinese(string str)
        {
            string pattern = "[\\u4e00-\\u9fa5]";
            return Regex.IsMatch(str, pattern);

        }

		public static string ToMinutes(float time)
		{
			// Convert.ToInt32 rounds to nearest with halves to even, so 2.5 seconds becomes 2 and
			// 3.5 becomes 4.
			return ToMinutes (Convert.ToInt32 (time));
		}

		public static string ToMinutesCountDown(float totalTime,float time)
		{
			return ToMinutes (Convert.ToInt32 (totalTime-time));
		}
		
		
		public static string ToSecondsCountDown(float totalTime,float time)
		{
			return ToSeconds (Convert.ToInt32 (totalTime-time));
		}


		public static string ToMinutes(int time)
		{
			// Minutes are total minutes, not capped at 59, so 125 gives 02:05 and 3725 gives
			// 62:05.
			TimeSpan ts = new TimeSpan(0, 0, time);
			int totalMinutes = (int)ts.TotalMinutes;
			string Minutes = totalMinutes >= 10 ? totalMinutes.ToString() : "0" + totalMinutes;
			string Seconds = ts.Seconds >= 10 ? ts.Seconds.ToString() : "0" + ts.Seconds;
			return Minutes + ":" + Seconds;
		}

		public static string ToSeconds(int time)
		{
			return time < 10 ? "0" + time.ToString() : time.ToString() ;
		}

        public static string ToCountDown(long endTime,long now)
        {
            if (now >= endTime)
                return "00:00:00";

            // Times are in milliseconds; 90,000,000 ms is 1 day 1 hour and shows as 1d 1h, while
            // anything under a day shows as hh:mm:ss, e.g. 01:05:09.
            TimeSpan ts = TimeSpan.FromMilliseconds(endTime - now);
			
            if (ts.Days > 0)
            {
                return string.Format("{0}d {1}h", ts.Days, ts.Hours);
            }
            else
            {
                ts = new TimeSpan(ts.Hours, ts.Minutes, ts.Seconds);
                return ts.ToString();
            }
 
            
        }

        public static string ToPercent(float percent)
        {
            return string.Format("{0:P1}",percent);
        }

        public static Color ToColor(string colorStr)
        {
            try
            {
                // Expects three 0 to 255 components separated by commas, so 255,0,0 gives opaque
                // red; any other count or a parse failure falls back to white.
                string[] strs = colorStr.Split(',');
                if (strs.Length == 3)
                {
                    Color c = new Color();
                    c.r = Convert.ToSingle(strs[0]) / 255f;
                    c.g = Convert.ToSingle(strs[1]) / 255f;
                    c.b = Convert.ToSingle(strs[2]) / 255f;
                    c.a = 1;
                    return c;
                }
            }
            catch (Exception)
            {
                
            }

            return Color.white;
        }

        public static string ToHours(double minutes)
        {

              // Hours are not padded and fractions of a minute are dropped: 135.7 gives 2:15.
              return (int)(minutes / 60) + ":" + ((int)minutes % 60).ToString("00");
        }
		
		public static string ToKB(long byteCount)
		{
			return ( byteCount * 1.0f / 1024 ).ToString("0.0")+"KB";
		}
		
		public static string ToMB(long byteCount)
		{
			return ( byteCount * 1.0f / 1024 /1024).ToString("0.0")+"MB";
		}

		public static string ToSize(long byteCount)
		{

			// Switches to MB at 1,048,576 bytes: 1536 shows as 1.5KB and 3,145,728 as 3.0MB.
			if(byteCount >= 1024*1024)
			{
				return ToMB(byteCount);
			}
			else
			{
				return ToKB(byteCount);
			}
		}

        /// <summary>
        /// 转成货币显示，3位就加逗号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string AddComma(int value)
        {
			// Groups digits in threes with the current culture's separator, e.g. 1234567 as
			// 1,234,567.
			return decimal.Parse (value.ToString ()).ToString ("#,##0");
        }
    }
}
