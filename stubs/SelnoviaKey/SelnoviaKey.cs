// Stand-in for SelnoviaKey, the maker's licence library (machine code, registration check,
// registration numbers). It always refuses: CheckReg is false for every code, GetPCInfo gives a
// code derived from this machine's name, GetRegNo makes no key.
using System;
using System.Security.Cryptography;
using System.Text;

namespace SelnoviaKey
{
    public static class SelnoviaKey
    {
        /// <summary>Machine code: the first 16 hex digits of the MD5 of the machine name.</summary>
        public static string GetPCInfo()
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
                return BitConverter.ToString(hash, 0, 8).Replace("-", "");
            }
        }

        public static bool CheckReg(string pcInfo, string regCode)
        {
            return false;
        }

        public static string GetRegNo(string deviceSN)
        {
            return "";
        }
    }
}
