/*
 * Stores connection settings in Melmeza.config next to the executable and rebuilds a connection
 * string from them. ConnecttoDatabase writes the location, user and password, each passed through
 * Encryption.EncryptString; Connectionstring, CheckDatabase, GetConnectionString and
 * getDatabaseLocation read them back through Encryption.DecryptString. Until that file has been
 * written, the readers return an empty string, false or a failure message. The version methods
 * pass the static Connectionstring to IxmeRia helpers for the DATABASE_VERSION table.
 * getNetworkMachines separately lists computer names through the WinNT directory provider.
 */
using System;
using System.DirectoryServices;
using System.Collections;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Data;
using IxmeRia;

namespace JalleVel
{
	/// <summary>
	/// Summary description for Database.
	/// </summary>
	public class Database
	{
		
		/// <summary>
		/// Re-reads the config file on every get and does not check that the database can be
		/// reached. The file must contain all three elements: if one is missing, SelectSingleNode
		/// returns null and reading InnerText throws. The string is built as soon as any one of the
		/// three values is non-empty. If the file is absent or all three are empty, the result is
		/// "".
		/// </summary>
		public static string Connectionstring
		{
			get			{
				string Str = "";
				XmlDocument XmlDoc = new XmlDocument();
				// Setting the resolver to null stops the loader from fetching external DTDs or
				// entities referenced by the file.
				XmlDoc.XmlResolver = null;
				if(File.Exists(Application.StartupPath+@"\Melmeza.config"))
				{
					XmlDoc.Load(Application.StartupPath+@"\Melmeza.config");
					XmlNode DatabaseNode = XmlDoc.SelectSingleNode("Melmeza/Database");
					XmlNode UserNode = XmlDoc.SelectSingleNode("Melmeza/User");
					XmlNode PasswordNode = XmlDoc.SelectSingleNode("Melmeza/Password");
					if(DatabaseNode.InnerText!=""||UserNode.InnerText!=""||PasswordNode.InnerText!="")
					{
				       Str="Database=" + Encryption.DecryptString(DatabaseNode.InnerText) + ";User=" + Encryption.DecryptString(UserNode.InnerText) + ";Password=" + Encryption.DecryptString(PasswordNode.InnerText) + ";"; 
					}
					else
						Str="";
				}
				else
					Str="";
				return Str;
			}
		}

		public int getDatabaseVersion()
		{
			int CurrentVersion=0;
			IxmeRia.FileOperation ObjectFileOperation = new IxmeRia.FileOperation();
			string SQLQuery = "SELECT CURRENT_VERSION FROM DATABASE_VERSION";
			// Takes the first cell of the first row. A null table, no rows or an empty cell all
			// give 0. A value that is not numeric makes Convert.ToInt32 throw a FormatException.
			DataTable DataContent = ObjectFileOperation.GetFileInformation(Connectionstring,SQLQuery);
			if((DataContent!=null)&&(DataContent.Rows.Count>0))
			{	
				if(DataContent.Rows[0][0].ToString()!="")
					CurrentVersion =Convert.ToInt32(DataContent.Rows[0][0].ToString());
				else
					CurrentVersion = 0;
			}
			else
			{
				CurrentVersion = 0;
			}
			return CurrentVersion;
		}
		public void setCurrentDatabaseVersion(int CurrentVersion)
		{
			IxmeRia.Database ObjectDatabase = new IxmeRia.Database();
			// There is no WHERE clause, so every row of DATABASE_VERSION gets the new value.
			string SQLQuery = "UPDATE DATABASE_VERSION SET CURRENT_VERSION="+CurrentVersion.ToString();
			ObjectDatabase.SetDatabaseInformation(Connectionstring,SQLQuery);
		}

		public bool CheckConfigurationFile()
		{
			bool Success = false;
			if(File.Exists(Application.StartupPath+@"\Melmeza.config"))
				Success = true;
			else
				Success = false;
			return Success;
		}
		public void ConnecttoDatabase(string Location,string User,string Password)
		{
			// FirebirdClient reaches a database only through a server (host:path); a bare path is on this machine.
			if(Location.IndexOf(':')<2)
				Location="localhost:"+Location;
			// CreateText overwrites any existing config file. The values go into the XML text
			// unescaped, exactly as EncryptString returns them.
			StreamWriter objWriter=File.CreateText(Application.StartupPath+@"\Melmeza.config");
			objWriter.WriteLine("<Melmeza>"); 
			objWriter.WriteLine("<Database>"+Encryption.EncryptString(Location)+"</Database>");
			objWriter.WriteLine("<User>"+Encryption.EncryptString(User)+"</User>");
			objWriter.WriteLine("<Password>"+Encryption.EncryptString(Password)+"</Password>");
			objWriter.WriteLine("</Melmeza>"); 
			objWriter.Close();
		}

		public bool CheckDatabase()
		{
			string ConnectionString ="";
			bool Exists = false;
			if(CheckConfigurationFile())
			{
				XmlDocument ObjectXmlDocument = new XmlDocument();
				ObjectXmlDocument.XmlResolver = null;
				ObjectXmlDocument.Load(Application.StartupPath+@"\Melmeza.config");
				XmlNode DatabaseNode = ObjectXmlDocument.SelectSingleNode("Melmeza/Database");
				XmlNode UserNode = ObjectXmlDocument.SelectSingleNode("Melmeza/User");
				XmlNode PasswordNode = ObjectXmlDocument.SelectSingleNode("Melmeza/Password");
				if(DatabaseNode.InnerText!=""||UserNode.InnerText!=""||PasswordNode.InnerText!="")
				{
				ConnectionString="Database=" + Encryption.DecryptString(DatabaseNode.InnerText) + ";User=" + Encryption.DecryptString(UserNode.InnerText) + ";Password=" + Encryption.DecryptString(PasswordNode.InnerText) + ";"; 
				IxmeRia.Database DatabaseUtility = new IxmeRia.Database();
				// Reports true only when the file exists, at least one field is non-empty and
				// IxmeRia verifies the built string.
				if(DatabaseUtility.VerifyDatabase(ConnectionString))
					Exists = true;
				else
					Exists = false;				
				}
				else
				{
					Exists =false;
				}
			}
			else
			{
				Exists = false;
			}
			return Exists;
		}
		public string GetConnectionString()
		{
			string DatabaseConnectionString ="";
			// Runs CheckDatabase first, so the file is parsed twice. Unlike the static
			// Connectionstring, this returns "" whenever verification fails.
			if(CheckDatabase())
			{	
			XmlDocument ObjectXmlDocument = new XmlDocument();
			ObjectXmlDocument.XmlResolver = null;
			ObjectXmlDocument.Load(Application.StartupPath+@"\Melmeza.config");
			XmlNode DatabaseNode = ObjectXmlDocument.SelectSingleNode("Melmeza/Database");
			XmlNode UserNode = ObjectXmlDocument.SelectSingleNode("Melmeza/User");
			XmlNode PasswordNode = ObjectXmlDocument.SelectSingleNode("Melmeza/Password");
			if(DatabaseNode.InnerText!=""||UserNode.InnerText!=""||PasswordNode.InnerText!="")
			{
				DatabaseConnectionString="Database=" + Encryption.DecryptString(DatabaseNode.InnerText) + ";User=" + Encryption.DecryptString(UserNode.InnerText) + ";Password=" + Encryption.DecryptString(PasswordNode.InnerText) + ";"; 
			}
			else
				DatabaseConnectionString="";
			}
			else
			{
				DatabaseConnectionString ="";
			}
			return DatabaseConnectionString;
		}
		public static string getDatabaseLocation()
		{
			string DatabaseLocation = "";
			try
			{
				XmlDocument ObjectXmlDocument = new XmlDocument();
				ObjectXmlDocument.XmlResolver = null;
				if(File.Exists(Application.StartupPath+@"\Melmeza.config"))
				{
                    ObjectXmlDocument.Load(Application.StartupPath+@"\Melmeza.config");
                    XmlNode DatabaseNode = ObjectXmlDocument.SelectSingleNode("Melmeza/Database");  
                    DatabaseLocation=Encryption.DecryptString(DatabaseNode.InnerText);
				}
				else
				{
					// On failure the method returns this message in place of a path, so callers
					// can tell the two apart only by comparing the text.
					DatabaseLocation = "Failed to display the database path";
				}
			}
			catch
			{
				// Swallows every exception, including a missing Database element or a failed
				// decryption.
				DatabaseLocation = "Failed to display the database path";
			}
			return DatabaseLocation;
		}
		public ArrayList getNetworkMachines()
		{
			ArrayList Computers= new ArrayList();
			DirectoryEntry Root = new DirectoryEntry();
			try
			{
				// The root "WinNT:" lists domains and workgroups. Each entry of class Domain is
				// opened by name, and only its children of class Computer are collected, as plain
				// name strings.
				Root.Path="WinNT:";
				foreach(DirectoryEntry Entry in Root.Children)
				{
					switch(Entry.SchemaClassName)
					{
						case "Domain":
							DirectoryEntry Domain = new DirectoryEntry();
							Domain.Path="WinNT://"+Entry.Name;
							foreach(DirectoryEntry DomainEntry in Domain.Children)
							{
								switch(DomainEntry.SchemaClassName)
								{
									case "Computer":
										Computers.Add(DomainEntry.Name);
										break;
									default:
										break;
								}
								// Each enumerated entry is disposed right after use, and the root
								// is disposed in finally even when enumeration throws. The catch
								// only rethrows.
								DomainEntry.Dispose();
							}
							Domain.Dispose();
							break;
						default:
							break;
					}
					Entry.Dispose();
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				Root.Dispose();
				Root=null;
			}
			return Computers;
		}

		public bool verifyDatabase(string connectionstring)
		{
			IxmeRia.Database ObjectDatabase = new IxmeRia.Database();
			return ObjectDatabase.VerifyDatabase(connectionstring);
		}

		public bool CreateDatabase(string MachineName)
		{
			bool Success = false;
			return Success;
		}
	}
}
