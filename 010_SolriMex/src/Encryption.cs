using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace SolriMex
{
    //
    // This class implements the Encryption Mechanism for the Sensitive
    // data in the Melmeza Application, Database Credentionals.
    //
    public class Encryption
    {
        public static string EncryptString(string InputText)
        {
            RijndaelManaged RijndaelCipher = new RijndaelManaged();

            string Key = GetKey();

            byte[] PlainText = System.Text.Encoding.Unicode.GetBytes(InputText);
            byte[] Salt = Encoding.ASCII.GetBytes(Key.Length.ToString());

            PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Key, Salt);

            //Creates a symmetric encryptor object. 
            ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);

            cryptoStream.Write(PlainText, 0, PlainText.Length);
            cryptoStream.FlushFinalBlock();

            byte[] CipherBytes = memoryStream.ToArray();

            memoryStream.Close();
            cryptoStream.Close();

            string EncryptedData = Convert.ToBase64String(CipherBytes);

            return EncryptedData;
 
        }

        public static string DecryptString(string InputText)
        {

            RijndaelManaged RijndaelCipher = new RijndaelManaged();

            string Key = GetKey();

            byte[] EncryptedData = Convert.FromBase64String(InputText);
            byte[] Salt = Encoding.ASCII.GetBytes(Key.Length.ToString());

            PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Key, Salt);

            //Creates a symmetric Decryptor object.
            ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

            MemoryStream memoryStream = new MemoryStream(EncryptedData);
            CryptoStream cryptoStream = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read);
            
            byte[] PlainText = new byte[EncryptedData.Length];

            int DecryptedCount = cryptoStream.Read(PlainText, 0, PlainText.Length);

            memoryStream.Close();
            cryptoStream.Close();

            string DecryptedData = Encoding.Unicode.GetString(PlainText, 0, DecryptedCount);

            return DecryptedData;

        }

        private static string GetKey()
        {
            string SubKeyDirectory = @"SOFTWARE\" + System.Windows.Forms.Application.ProductName.ToUpper();
            Microsoft.Win32.RegistryKey rkLocalMachine = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey rkSubKey = rkLocalMachine;
            Microsoft.Win32.RegistryKey rkEnKey = rkSubKey.OpenSubKey(SubKeyDirectory);
            string EncryptionKeyName = "Enkey";
            //If the Directory/Keyname does not exists , create it with a new random key and return that key.
            if (rkEnKey == null)
            {
                byte[] NewKey = new byte[32];
                new RNGCryptoServiceProvider().GetBytes(NewKey);
                Microsoft.Win32.RegistryKey rkAppkey = rkSubKey.CreateSubKey(SubKeyDirectory);
                rkAppkey.SetValue(EncryptionKeyName.ToUpper(), Convert.ToBase64String(NewKey));
                rkAppkey.Close();
                return Convert.ToBase64String(NewKey);
            }
            else
            {
                try
                {
                    //if the Directory already Exists, Return the value.
                    string KeyValue = (string)rkEnKey.GetValue(EncryptionKeyName.ToUpper());

                    return KeyValue;
                }
                catch
                {
                    return null;
                }
                finally
                {
                    rkEnKey.Close();
                }
            }

        }

        internal void EncryptFile(string FileLocation, string FileDestination)
        {
            //RijndaelManaged object used to encrypt the data.
            RijndaelManaged RijndaelKey = new RijndaelManaged();
            //Input the secret key which you wish to protect.
            string Key = GetKey();
            //FileStream used to read the source file.
            using (FileStream FileInput = new FileStream(FileLocation, FileMode.Open, FileAccess.Read))
            //FileStream used to write the encrypted data.
            using (FileStream FileOutput = new FileStream(FileDestination, FileMode.Create, FileAccess.Write))
            {
                //Read Key from the key variable and make the array of it, used as "salt" 
                byte[] Salt = Encoding.ASCII.GetBytes(Key.Length.ToString());
                //Creates a secret key from a password and a salt.
                PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Key, Salt);
                //Creates a symmetric encryptor object. 
                ICryptoTransform Encryptor = RijndaelKey.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
                //The CryptoStream maintains both a stream object and a cryptographic.
                //transfrom object and coordinates the use of them in tandem to transform the data supplied by the stream.
                CryptoStream cryptoStream = new CryptoStream(FileOutput, Encryptor, CryptoStreamMode.Write);

                int data;
                while ((data = FileInput.ReadByte()) != -1)
                {
                    cryptoStream.WriteByte((byte)data);
                }

                cryptoStream.Close();
                FileInput.Close();
                FileOutput.Close();
            }
        }

        internal void DecryptFile(string FileLocation, string FileDestination)
        {
            //Create object of the RijndaelManaged algorithm.
            RijndaelManaged RijndaelKey = new RijndaelManaged();
            //Read key from the variable.
            string Key = GetKey();
            //FileStream used to read the source (Encrypted Data).
            using (FileStream FileInput = new FileStream(FileLocation, FileMode.Open, FileAccess.Read))
            //FileStream used to write the output in the plain text.
            using (FileStream FileOutput = new FileStream(FileDestination, FileMode.Create, FileAccess.Write))
            {
                //Conert the Key to Array used as "Salt"
                byte[] Salt = Encoding.ASCII.GetBytes(Key.Length.ToString());

                PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Key, Salt);
                //Create a symmetric Decryptor object.
                ICryptoTransform Decryptor = RijndaelKey.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
                //Create a CryptoStream maintains both a stream object and a cryptographic trandform object.
                //and cordinates the use of them in tandem to the transform the data supplied by the stream.
                CryptoStream cryptoStream = new CryptoStream(FileInput, Decryptor, CryptoStreamMode.Read);

                int data;
                while ((data = cryptoStream.ReadByte()) != -1)
                {
                    FileOutput.WriteByte((byte)data);
                }

                cryptoStream.Close();
                FileOutput.Close();
                FileInput.Close();
            }
        }
    }
}
