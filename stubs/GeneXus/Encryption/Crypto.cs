// Stand-in for the GeneXus runtime: encryption of values and URL parameters (AES over the key text's SHA-256).
using System;
using System.Security.Cryptography;
using System.Text;

namespace GeneXus.Encryption
{
   public class Crypto
   {
      static readonly string serverKey = NewKey();
      static readonly string encryptionKey = NewKey();

      static string NewKey()
      {
         byte[] bytes = new byte[16];
         using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            rng.GetBytes(bytes);
         return BitConverter.ToString(bytes).Replace("-", "");
      }

      public static string GetServerKey()
      {
         return serverKey;
      }

      public static string GetEncryptionKey()
      {
         return encryptionKey;
      }

      // Key and IV both come from the key text, so equal values encrypt equally (as in GeneXus).
      static SymmetricAlgorithm Cipher(string key)
      {
         byte[] hash;
         using (SHA256 sha = SHA256.Create())
            hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
         Aes aes = Aes.Create();
         aes.Key = hash;
         byte[] iv = new byte[16];
         Array.Copy(hash, 16, iv, 0, 16);
         aes.IV = iv;
         return aes;
      }

      public static string Encrypt64(string value, string key)
      {
         if (string.IsNullOrEmpty(value))
            return "";
         using (SymmetricAlgorithm aes = Cipher(key))
         using (ICryptoTransform enc = aes.CreateEncryptor())
         {
            byte[] plain = Encoding.UTF8.GetBytes(value);
            return Convert.ToBase64String(enc.TransformFinalBlock(plain, 0, plain.Length));
         }
      }

      // Anything that does not decrypt with this key gives "".
      public static string Decrypt64(string value, string key)
      {
         if (string.IsNullOrEmpty(value))
            return "";
         try
         {
            using (SymmetricAlgorithm aes = Cipher(key))
            using (ICryptoTransform dec = aes.CreateDecryptor())
            {
               byte[] data = Convert.FromBase64String(value.Trim());
               return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
            }
         }
         catch (Exception e) when (e is FormatException || e is CryptographicException)
         {
            return "";
         }
      }

      // URL-safe form of Encrypt64: '-' and '_' instead of '+' and '/', no '=' padding.
      public static string UriEncrypt64(string value, string key)
      {
         return Encrypt64(value, key).TrimEnd('=').Replace('+', '-').Replace('/', '_');
      }

      public static string UriDecrypt64(string value, string key)
      {
         string b64 = (value ?? "").Replace('-', '+').Replace('_', '/');
         return Decrypt64(b64.PadRight(b64.Length + (4 - b64.Length % 4) % 4, '='), key);
      }

      // Sum of the characters, as upper-case hex, right-aligned in len characters.
      public static string CheckSum(string s, int len)
      {
         long sum = 0;
         foreach (char c in s ?? "")
            sum += c;
         string hex = sum.ToString("X").PadLeft(len, '0');
         return hex.Substring(hex.Length - len);
      }
   }
}
