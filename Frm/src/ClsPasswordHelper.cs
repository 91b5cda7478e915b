/*
 * Creates random Base64 salts and checks a password against an uppercase SHA-1 hex hash of the
 * password followed by its salt.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Web.Security;
using System.Web.UI;

namespace Frm
{
    class ClsPasswordHelper
    {
        public string CreateSalt(int size)
        {
            System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
            byte[] buff = new byte[size];
            rng.GetBytes(buff);
            // For example, size 16 gives a 24-character Base64 string.
            return Convert.ToBase64String(buff);
        }

        public string CreatePasswordHash(string pwd, string salt)
        {
            string valueIn = pwd + salt;
            return System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(valueIn, "SHA1").ToUpper();
        }

        public bool PasswordMatch(string current, string salt, string savedPasswordHash)
        {
            // This is an exact string comparison, so the saved hash must be the uppercase form
            // made by CreatePasswordHash with the same salt.
            return CreatePasswordHash(current, salt) == savedPasswordHash;
        }

    }
}
