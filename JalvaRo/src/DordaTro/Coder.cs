/*
 * Encrypts and decrypts byte arrays with Rijndael in CBC mode, under a 256-bit key derived from a
 * caller-supplied password through PasswordDeriveBytes, with the salt, hash name, iteration count
 * and IV held as class constants. Code and Decode derive the key the same way, so bytes from Code
 * come back from Decode when given the same password. Both return null for null or empty input,
 * and any exception from the crypto calls reaches the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace DordaTro
{
    public class Coder
    {
        private const string sl = "SALT_PLACEHOLDER";
        private const string crAlg = "SHA1";
        /// <summary>
        /// The ASCII bytes of this constant are the CBC IV; Rijndael's default block size is 128
        /// bits, so it must encode to exactly 16 bytes.
        /// </summary>
        private const string inVec = "IV_PLACEHOLDER16"; //initial value
        /// <summary>
        /// Salt, hash name, iteration count and key size must match between Code and Decode, or
        /// Decode derives a different key.
        /// </summary>
        private const int passIt = 2;
        private const int kSize = 256;

        public static byte[] Code(Byte[] ishTextB, Byte[] passw)
        {
                          
            if (ishTextB == null || ishTextB.Length < 1) return null;
            
            byte[] ivStringBytes = Encoding.ASCII.GetBytes(inVec);
           
            byte[] saltStringBytes = Encoding.ASCII.GetBytes(sl);
            var password = new PasswordDeriveBytes(passw, saltStringBytes, crAlg, passIt);
           
            // 256 / 8 = 32 key bytes are requested from the derivation.
            byte[] keyBytes = password.GetBytes(kSize /8);
           
            var symmetricKey = new RijndaelManaged();
            symmetricKey.Mode = CipherMode.CBC;
            byte[] cipherTextBytes = null;
            using (var encryptor = symmetricKey.CreateEncryptor(keyBytes, ivStringBytes))
            {
                using (var memoryStream = new MemoryStream())
                {
                    using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                    {
                       
                        cryptoStream.Write(ishTextB, 0, ishTextB.Length);
                      
                        // Writes the final padded block, so the output is the input rounded up to
                        // the next multiple of 16, e.g. 20 bytes give 32 and 16 give 32; reading
                        // the stream before this would miss that block.
                        cryptoStream.FlushFinalBlock();
                        
                        cipherTextBytes = memoryStream.ToArray();
                       
                        memoryStream.Close();
                        cryptoStream.Close();
                    }
                }
            }
            symmetricKey.Clear();

            return cipherTextBytes;
        }

       

        public static byte[] Decode(byte[] cipherTextBytes, byte[] passw)
        {

            if (cipherTextBytes == null || cipherTextBytes.Length < 1) return null;

            byte[] ivStringBytes = Encoding.ASCII.GetBytes(inVec);
        
            byte[] saltStringBytes = Encoding.ASCII.GetBytes(sl);
            var password = new PasswordDeriveBytes(passw, saltStringBytes, crAlg, passIt);
           
            byte[] keyBytes = password.GetBytes(kSize / 8);
          
            var symmetricKey = new RijndaelManaged();
            symmetricKey.Mode = CipherMode.CBC;
            // Padding is removed on decryption, so the plaintext is never longer than the
            // ciphertext and this buffer always fits it.
            byte[] plainTextBytes = new byte[cipherTextBytes.Length];
            int decryptedByteCount = 0;
            using (var decryptor = symmetricKey.CreateDecryptor(keyBytes, ivStringBytes))
            {
                using (var memoryStream = new MemoryStream(cipherTextBytes))
                {
                    using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                    {
                       
                        int readCount;
                        // A single Read may return fewer bytes than asked, so the loop keeps
                        // reading until it gets 0, and decryptedByteCount ends as the real
                        // plaintext length.
                        while ((readCount = cryptoStream.Read(plainTextBytes, decryptedByteCount, plainTextBytes.Length - decryptedByteCount)) > 0)
                            decryptedByteCount += readCount;
                        memoryStream.Close();
                        cryptoStream.Close();
                    }
                }
            }
            symmetricKey.Clear();
            // Trims the buffer to the bytes actually produced, e.g. 32 ciphertext bytes from a
            // 20-byte input give 20.
            byte[] retVal = new byte[decryptedByteCount];
            for (int i = 0;i < decryptedByteCount; i++) retVal[i] = plainTextBytes[i];
            return retVal;
        }
    }
}
