using System;

namespace GrassPlantInfo.Utility
{
    /// <summary>
    /// 常用类型转换扩展
    /// </summary>
    public static class Extension
    {
        /// <summary>
        /// 转为字符串，null 为空串
        /// </summary>
        public static string ToStr(this object obj)
        {
            return obj == null ? string.Empty : obj.ToString();
        }

        /// <summary>
        /// 转为布尔值，"true"/"1" 为 true，其余为 false
        /// </summary>
        public static bool ToBool(this object obj)
        {
            string s = obj.ToStr().Trim();
            bool result;
            return s == "1" || (bool.TryParse(s, out result) && result);
        }

        /// <summary>
        /// 字符串不为 null 也不为空
        /// </summary>
        public static bool IsNotNullOrEmpty(this string str)
        {
            return !string.IsNullOrEmpty(str);
        }
    }
}
