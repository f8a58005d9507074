/*
 * Stores and reads database login settings in an XML file named Melmeza.config next to the
 * executable. ConnecttoDatabase writes the Database, User and Password values, each passed through
 * Encryption.EncryptString. The Connectionstring property, CheckDatabase and GetConnectionString
 * each reload that file, decrypt the three elements and build a
 * "Database=...;User=...;Password=...;" string. CheckDatabase hands that string to
 * kdu.Database.VerifyDatabase, and GetConnectionString returns it only when that check passes.
 * getNetworkMachines separately lists computer names through the WinNT directory provider.
 */
using System.IO;
using System.Xml;
using System.Resources;
using System.Windows.Forms;
using System.DirectoryServices;
using kdu = IxmeRia;

namespace SolriMex
{
    public class Database
    {
        /// <summary>
        /// Builds the connection string straight from the config file without verifying it,
        /// returning "" when the file is absent or all three elements are empty. Because the test
        /// uses OR, one non-empty element is enough: with only User filled, the string is still
        /// built, and the other two go through DecryptString as empty text.
        /// </summary>
        public static string Connectionstring
        {
            get
            {
                string ConnectionString="";
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver keeps XmlDocument from fetching external DTDs or entities that
                // the file might reference.
                xmlDoc.XmlResolver = null;
                if (File.Exists(Application.StartupPath + "\\Melmeza.config"))
                {
                    xmlDoc.Load(Application.StartupPath + "\\Melmeza.config");
                    XmlNode nodDatabase, nodUser, nodPassword;
                    // The file must hold all three elements under a Melmeza root, in the layout
                    // ConnecttoDatabase writes; SelectSingleNode returns null for an absent
                    // element, and reading InnerText from it then throws.
                    nodDatabase = xmlDoc.SelectSingleNode("Melmeza/Database");
                    nodUser = xmlDoc.SelectSingleNode("Melmeza/User");
                    nodPassword = xmlDoc.SelectSingleNode("Melmeza/Password");

                    if (nodDatabase.InnerText != "" || nodUser.InnerText != "" || nodPassword.InnerText != "")
                    {
                        ConnectionString = "Database=" + Encryption.DecryptString(nodDatabase.InnerText) + ";User=" + Encryption.DecryptString(nodUser.InnerText) + ";Password=" + Encryption.DecryptString(nodPassword.InnerText) + ";";
                    }
                    else
                        ConnectionString = "";
                }
                else
                    ConnectionString = "";
                return ConnectionString;
            }
        }

        /// <summary>
        /// True whenever the file exists, whatever it contains; only CheckDatabase looks at the
        /// content.
        /// </summary>
        public bool CheckConfigurationFile()
        {
            bool Result = false;
            if(File.Exists(Application.StartupPath + "\\Melmeza.config"))
                Result = true;
            else
                Result = false;
            return Result;
        }

        /// <summary>
        /// File.CreateText truncates any existing file, so every call replaces all three saved
        /// values. The encrypted text is written between the tags as is, in the layout the readers'
        /// XPath expressions expect. Nothing here tests the values; verifyDatabase does that
        /// separately.
        /// </summary>
        public void ConnecttoDatabase(string Location, string User, string Password)
        {
            StreamWriter SourceStream = File.CreateText(Application.StartupPath + "\\Melmeza.config");
            SourceStream.WriteLine("<Melmeza>");
            SourceStream.WriteLine("<Database>" + Encryption.EncryptString(Location) + "</Database>");
            SourceStream.WriteLine("<User>" + Encryption.EncryptString(User) + "</User>");
            SourceStream.WriteLine("<Password>" + Encryption.EncryptString(Password) + "</Password>");
            SourceStream.WriteLine("</Melmeza>");
            SourceStream.Close();
        }

        /// <summary>
        /// True only when the file exists, at least one of the three elements is non-empty, and
        /// kdu.Database.VerifyDatabase accepts the decrypted string; every other path gives false.
        /// </summary>
        public bool CheckDatabase()
        {
            string ConnectionString = "";
            bool Result = false;
            if(CheckConfigurationFile())
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(Application.StartupPath + "\\Melmeza.config");
                XmlNode nodDatabase, nodUser, nodPassword;
                nodDatabase = xmlDoc.SelectSingleNode("Melmeza/Database");
                nodUser = xmlDoc.SelectSingleNode("Melmeza/User");
                nodPassword = xmlDoc.SelectSingleNode("Melmeza/Password");

                if (nodDatabase.InnerText != "" || nodUser.InnerText != "" || nodPassword.InnerText != "")
                {
                    ConnectionString = "Database=" + Encryption.DecryptString(nodDatabase.InnerText) + ";User=" + Encryption.DecryptString(nodUser.InnerText) + ";Password=" + Encryption.DecryptString(nodPassword.InnerText) + ";";
                    kdu.Database DatabaseUtility = new kdu.Database();
                    if(DatabaseUtility.VerifyDatabase(ConnectionString))
                        Result = true;
                    else
                        Result = false;
                }
                else
                {
                    Result = false;
                }
            }
            else
            {
                Result = false;
            }
            return Result;
        }

        public string GetConnectionString()
        {
            string ConnectionString = "";
            // CheckDatabase already loads and decrypts the file once, and this method repeats the
            // work, so the caller gets either a string that passed VerifyDatabase or "".
            if (CheckDatabase())
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(Application.StartupPath + "\\Melmeza.config");
                XmlNode nodDatabase, nodUser, nodPassword;
                nodDatabase = xmlDoc.SelectSingleNode("Melmeza/Database");
                nodUser = xmlDoc.SelectSingleNode("Melmeza/User");
                nodPassword = xmlDoc.SelectSingleNode("Melmeza/Password");

                if (nodDatabase.InnerText != "" || nodUser.InnerText != "" || nodPassword.InnerText != "")
                {
                    ConnectionString = "Database=" + Encryption.DecryptString(nodDatabase.InnerText) + ";User=" + Encryption.DecryptString(nodUser.InnerText) + ";Password=" + Encryption.DecryptString(nodPassword.InnerText) + ";";
                }
                else
                {
                    ConnectionString = "";
                }
            }
            else
            {
                ConnectionString = "";
            }
            return ConnectionString;
        }

        /// <summary>
        /// Enumerates the children of the WinNT: provider root and keeps entries whose schema class
        /// is Domain. For each domain it adds the name of every Computer child to the list, and it
        /// disposes each directory entry as soon as that entry has been read.
        /// </summary>
        public System.Collections.ArrayList getNetworkMachines()
        {            
            System.Collections.ArrayList NetworkPC = new System.Collections.ArrayList();
                DirectoryEntry root = new DirectoryEntry();
                try
                {
                    root.Path = "WinNT:";
                    foreach (DirectoryEntry domains in root.Children)
                    {
                        if (domains.SchemaClassName == "Domain")
                        {
                            DirectoryEntry domain = new DirectoryEntry();
                            domain.Path = "WinNT://" + domains.Name;
                            foreach (DirectoryEntry computer in domain.Children)
                            {
                                if (computer.SchemaClassName == "Computer")
                                    NetworkPC.Add(computer.Name);
                                computer.Dispose();
                            }
                            domain.Dispose();
                        }
                        domains.Dispose();
                    }
                    
                }
                catch
                {
                    // Any directory failure reaches the caller unchanged; the finally block still
                    // disposes the root first.
                    throw;                }
                finally
                {
                    root.Dispose();
                    root = null;
                }
            return NetworkPC;
        }

        /// <summary>
        /// Tests a string supplied by the caller directly, without reading or writing the config
        /// file.
        /// </summary>
        public bool verifyDatabase(string connectionstring)
        {
            kdu.Database DatabaseUtility=new kdu.Database();
            return DatabaseUtility.VerifyDatabase(connectionstring);
        }

        public bool CreateDatabase(string MachineName)
        {
            bool Result = false;
            return Result;
        }
    }
}
