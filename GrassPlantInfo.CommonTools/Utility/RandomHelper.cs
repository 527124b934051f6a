/*
 * Builds random strings of lowercase letters and digits from one shared Random. The lock keeps
 * concurrent callers from using that Random at the same moment, which System.Random does not
 * support.
 */
using System;

namespace GrassPlantInfo.Utility
{
    /// <summary>
    /// 随机字符串
    /// </summary>
    public static class RandomHelper
    {
        private static readonly Random random = new Random();
        private const string Chars = "abcdefghijklmnopqrstuvwxyz0123456789";

        /// <summary>
        /// 指定长度的随机字母数字串
        /// </summary>
        public static string Str_Char(int length)
        {
            // A negative length throws here.
            char[] result = new char[length];
            lock (random)
            {
                for (int i = 0; i < length; i++)
                {
                    result[i] = Chars[random.Next(Chars.Length)];
                }
            }
            return new string(result);
        }
    }
}
