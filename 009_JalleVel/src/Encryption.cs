/*
 * Encrypts and decrypts strings and files with Rijndael, using a per-machine secret kept in the
 * registry under LocalMachine. Each of the four public methods first calls GetKey, which returns
 * the stored Base64 secret or, on first use, creates and stores a random 32-byte one. Each then
 * passes that secret and a salt made from its length to PasswordDeriveBytes, drawing 32 key bytes
 * and then 16 IV bytes, so all four derive the same key and IV and can reverse one another.
 * Strings travel as UTF-16 bytes with Base64 ciphertext, while files are streamed byte by byte
 * through a CryptoStream.
 */
using System;
using System.Text;

using System.Security.Cryptography;
using System.IO;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JalleVel
{
    public class Encryption
    {
        /// <summary>
        /// Returns Base64 ciphertext of the UTF-16 bytes of InputText; DecryptString can only
        /// reverse it where the registry holds the same secret.
        /// </summary>
        public static string EncryptString(string InputText)
        {
            //Setting the RijndaelManaged class as the variable to manage key
            RijndaelManaged RijndaelCipher = new RijndaelManaged();

            //Registry key.
            string strKey = GetKey();

            //Creating a byte array from the inputted text.
            byte[] PlainText = System.Text.Encoding.Unicode.GetBytes(InputText);

            //------------------PasswordDeriveBytes- will be used to determine KEY and IV using a hash string---//
            //Salt key
            byte[] key = System.Text.Encoding.ASCII.GetBytes(strKey.Length.ToString());
            // The salt is the ASCII digits of the secret's length: a generated 32-byte secret is
            // 44 Base64 characters, so the salt is the two bytes of "44". The two GetBytes calls
            // continue one output sequence, so the key must be taken before the IV, as every
            // method here does.
            PasswordDeriveBytes hashKey = new PasswordDeriveBytes(strKey, key);
            //---------------------------------------------------------------------------------------//


            //Creating the encryptor 
            ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(hashKey.GetBytes(32), hashKey.GetBytes(16));

            MemoryStream memStream = new MemoryStream();
            CryptoStream encStream = new CryptoStream(memStream, Encryptor, CryptoStreamMode.Write);
            encStream.Write(PlainText, 0, PlainText.Length);
            // FlushFinalBlock writes the last padded block into memStream; without it ToArray
            // below would return incomplete ciphertext.
            encStream.FlushFinalBlock();

            //Finally RESULTANT BYTE ARRAY            
            byte[] byteArrEncrypted = memStream.ToArray();
            // The bytes are copied out by ToArray before either stream is closed.
            memStream.Close();
            encStream.Close();

            //Convert to string
            string strEncryptedText = Convert.ToBase64String(byteArrEncrypted);
            return strEncryptedText;
        }

        /// <summary>
        /// Expects Base64 from EncryptString made with the same registry secret; invalid Base64
        /// makes FromBase64String throw, and a different key can throw a CryptographicException
        /// when padding is removed.
        /// </summary>
        public static string DecryptString(string InputText)
        {
            //Setting the RijndaelManaged class as the variable to manage key
            RijndaelManaged RijndaelCipher = new RijndaelManaged();

            //Registry key
            string strKey = GetKey();

            //Creating a byte array from the input
            byte[] EncryptedData = Convert.FromBase64String(InputText);


            //------------------PasswordDeriveBytes- will be used to determine KEY and IV using a hash string---//
            //Salt key
            byte[] key = System.Text.Encoding.ASCII.GetBytes(strKey.Length.ToString());
            // Same salt and same GetBytes order as EncryptString, which is what makes the key and
            // IV match.
            PasswordDeriveBytes hashKey = new PasswordDeriveBytes(strKey, key);
            //---------------------------------------------------------------------------------------//
            ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(hashKey.GetBytes(32), hashKey.GetBytes(16));

            //NOW USING MEMORYSTREAM TO READ THE INPUT BYTEARRAY
            MemoryStream memStream = new MemoryStream(EncryptedData);
            CryptoStream decStream = new CryptoStream(memStream, Decryptor, CryptoStreamMode.Read);
            //Finally RESULTANT BYTE ARRAY            

            byte[] PlainText = new byte[EncryptedData.Length];

            // The buffer is sized to the ciphertext, which padding keeps at least as long as the
            // plaintext; the returned count, not the buffer length, bounds the text decoded below.
            int DecryptedByteCount = decStream.Read(PlainText, 0, PlainText.Length);
            memStream.Close();
            decStream.Close();

            // Unicode must match the encoding used in EncryptString, or the bytes decode to
            // different characters.
            string strDecryptedText = System.Text.Encoding.Unicode.GetString(PlainText, 0, DecryptedByteCount);
            return strDecryptedText;
        }

        /// <summary>
        /// Reads the secret from HKLM\SOFTWARE\ plus the upper-cased product name, value ENKEY. If
        /// that subkey is missing it creates it with a new random secret and returns that same
        /// Base64 string, so later calls get the stored copy.
        /// </summary>
        private static string GetKey()
        {
            string key = @"SOFTWARE\" + System.Windows.Forms.Application.ProductName.ToUpper();
            RegistryKey reg = Registry.LocalMachine;
            RegistryKey keyax = reg.OpenSubKey(key);
            string value = "Enkey";
            if (keyax == null)
            {
                byte[] NewKey = new byte[32];
                new RNGCryptoServiceProvider().GetBytes(NewKey);
                keyax = reg.CreateSubKey(key);
                keyax.SetValue(value.ToUpper(), Convert.ToBase64String(NewKey));
                keyax.Close();
                return Convert.ToBase64String(NewKey);
            }
            else
            {
                try
                {
                    // An existing subkey without the value makes GetValue return null; any
                    // exception during the read or cast also returns null.
                    return (string)keyax.GetValue(value.ToUpper());
                }
                catch
                {
                    return null;
                }
                finally
                {
                    keyax.Close();
                }
            }
        }

        /// <summary>
        /// Writes the encrypted form of FileLocation to FileDestination, replacing any existing
        /// file; the output is raw ciphertext, not Base64, so it is read back with DecryptFile
        /// rather than DecryptString.
        /// </summary>
        internal void EncryptFile (string FileLocation, string FileDestination)
        {
            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            string strKey = GetKey();

            using (FileStream fileStreamInput = new FileStream(FileLocation, FileMode.Open, FileAccess.Read))
            using (FileStream fileStreamOutput = new FileStream(FileDestination, FileMode.Create, FileAccess.Write))
            {
                //------------------PasswordDeriveBytes- will be used to determine KEY and IV using a hash string---//
                //Salt key
                byte[] key = System.Text.Encoding.ASCII.GetBytes(strKey.Length.ToString());
                PasswordDeriveBytes hashKey = new PasswordDeriveBytes(strKey, key);
                //---------------------------------------------------------------------------------------//

                ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(hashKey.GetBytes(32), hashKey.GetBytes(16));
                CryptoStream encStream = new CryptoStream(fileStreamOutput, Encryptor, CryptoStreamMode.Write);

                int data;
                while ((data = fileStreamInput.ReadByte()) != -1)
                {
                    encStream.WriteByte((byte)data);
                }
                // Closing the CryptoStream writes the final padded block into fileStreamOutput, so
                // it has to come before the output stream closes.
                encStream.Close();
                fileStreamInput.Close();
                fileStreamOutput.Close();
            }
        }

        /// <summary>
        /// Reverses EncryptFile: the ciphertext is read through a decrypting CryptoStream and each
        /// plain byte is written to FileDestination, which is created or truncated first.
        /// </summary>
        internal void DecryptFile(string FileLocation, string FileDestination)
        {
            RijndaelManaged RijndaelCipher = new RijndaelManaged();

            string strKey = GetKey();

            using (FileStream fileStreamInput = new FileStream(FileLocation, FileMode.Open, FileAccess.Read))
            using (FileStream fileStreamOutput = new FileStream(FileDestination, FileMode.Create, FileAccess.Write))
            {
                //------------------PasswordDeriveBytes- will be used to determine KEY and IV using a hash string---//
                //Salt key
                byte[] key = System.Text.Encoding.ASCII.GetBytes(strKey.Length.ToString());
                PasswordDeriveBytes hashKey = new PasswordDeriveBytes(strKey, key);
                //---------------------------------------------------------------------------------------//


                ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(hashKey.GetBytes(32), hashKey.GetBytes(16));

                // Opened in Read mode over the input file, so each ReadByte yields decrypted data;
                // padding is checked and stripped when the end of the ciphertext is reached.
                CryptoStream encStream = new CryptoStream(fileStreamInput, Decryptor, CryptoStreamMode.Read);

                int data;
                while ((data = encStream.ReadByte()) != -1)
                {
                    fileStreamOutput.WriteByte((byte)data);
                }
                encStream.Close();
                fileStreamOutput.Close();
                fileStreamInput.Close();
            }
        }

    }
}
