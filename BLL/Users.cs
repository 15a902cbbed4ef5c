/*
 * Passes user queries and inserts straight to one DAL.Users instance, and keeps passwords as
 * salted PBKDF2 hashes, with check reading back exactly the layout that hash writes.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using DAL;
namespace BLL
{
    public class Users
    {
        private DAL.Users us = new DAL.Users();

        public DataTable select(string strWhere)
        {
            return us.select(strWhere);
        }

        public bool insert(Models.Users inst)
        {
            return us.insert(inst);
        }

        // A password is kept as the base64 of a random 16-byte salt followed by its PBKDF2 (SHA-256) hash.
        public static string hash(string pwd)
        {
            Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(pwd, 16, 10000, HashAlgorithmName.SHA256);
            return Convert.ToBase64String(kdf.Salt.Concat(kdf.GetBytes(32)).ToArray());
        }

        public static bool check(string pwd, string stored)
        {
            byte[] b;
            try { b = Convert.FromBase64String(stored); }
            catch (FormatException) { return false; }
            // Any length other than 16 salt bytes plus 32 hash bytes cannot have come from hash,
            // so it fails.
            if (b.Length != 48) return false;
            byte[] h = new Rfc2898DeriveBytes(pwd, b.Take(16).ToArray(), 10000, HashAlgorithmName.SHA256).GetBytes(32);
            int diff = 0;
            // Differences are ORed over all 32 bytes rather than returning at the first mismatch,
            // so the work done does not depend on where the bytes differ.
            for (int i = 0; i < 32; i++) diff |= h[i] ^ b[16 + i];
            return diff == 0;
        }
    }
}
