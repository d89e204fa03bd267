/*
 * Converts strings to and from Base64 text holding Rijndael CBC ciphertext. The 256-bit key is
 * derived with Rfc2898DeriveBytes from the fixed password and salt fields, and the third field
 * supplies the IV. EncryptIt pads with zero bytes, while DecryptIt reads with no padding and
 * strips trailing NUL characters, so the two only work as a pair. Both return their input
 * unchanged when it is null or empty, or when any step throws.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace CyviRix
{
    internal static class Encryption
    {
        private static readonly string PasswordHash = "PASSWORD_PLACEHOLDER";
        private static readonly string SaltKey = "SALT_PLACEHOLDER";
        /// <summary>
        /// Used as the IV through its ASCII bytes, so it must encode to exactly 16 bytes to match
        /// Rijndael's default 128-bit block.
        /// </summary>
        private static readonly string VIKey = "IV_PLACEHOLDER16";

        internal static string EncryptIt(string plainText)
        {
            try
            {
                if (!string.IsNullOrEmpty(plainText))
                {
                    byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);

                    Rfc2898DeriveBytes password = new Rfc2898DeriveBytes(PasswordHash, Encoding.ASCII.GetBytes(SaltKey));
                    // Asking for 256 / 8 = 32 bytes selects a 256-bit key; DecryptIt repeats the
                    // same derivation, so both sides get the same key.
                    byte[] keyBytes = password.GetBytes(256 / 8);

                    // Zero padding fills out the last block, so a 5-byte input becomes one 16-byte
                    // block and a 16-byte input gets no extra block.
                    RijndaelManaged symmetricKey = new RijndaelManaged { Mode = CipherMode.CBC, Padding = PaddingMode.Zeros };

                    ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, Encoding.ASCII.GetBytes(VIKey));
                    byte[] cipherTextBytes;
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                            cryptoStream.FlushFinalBlock();
                            // Read only after FlushFinalBlock, so the padded last block is in the
                            // array.
                            cipherTextBytes = memoryStream.ToArray();
                            cryptoStream.Close();
                        }

                        memoryStream.Close();
                    }

                    return Convert.ToBase64String(cipherTextBytes);
                }
                return plainText;
            }
            catch { return plainText; }
        }

        internal static string DecryptIt(string encryptedText)
        {
            try
            {
                if (!string.IsNullOrEmpty(encryptedText))
                {
                    byte[] cipherTextBytes = Convert.FromBase64String(encryptedText);

                    Rfc2898DeriveBytes password = new Rfc2898DeriveBytes(PasswordHash, Encoding.ASCII.GetBytes(SaltKey));
                    byte[] keyBytes = password.GetBytes(256 / 8);

                    RijndaelManaged symmetricKey = new RijndaelManaged { Mode = CipherMode.CBC, Padding = PaddingMode.None };

                    ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, Encoding.ASCII.GetBytes(VIKey));

                    MemoryStream memoryStream = new MemoryStream(cipherTextBytes);
                    CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);

                    // Sized to the ciphertext length, since the decrypted output can never be
                    // longer than that.
                    var plainTextBytes = new byte[cipherTextBytes.Length];

                    int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                    memoryStream.Close();
                    cryptoStream.Close();

                    return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount).TrimEnd("\0".ToCharArray());
                }
                return encryptedText;
            }
            catch { return encryptedText; }
        }
    }
}
