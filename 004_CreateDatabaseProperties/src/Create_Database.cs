using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Create_Database.Properties;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;


internal class TextDecoder
{
    internal static string DecodeBase64(string encoded)
    {
        byte[] bytes = Convert.FromBase64String(encoded);
        return Encoding.Unicode.GetString(bytes, 0, bytes.Length);
    }
}


namespace Create_Database.Properties
{
    [CompilerGenerated]
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceManager;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceStore
        {
            get
            {
                if (object.ReferenceEquals((object) resourceManager, (object) null))
                    resourceManager = new global::System.Resources.ResourceManager("Create_Database.Properties.Resources", typeof (Resources).Assembly);
                return resourceManager;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        internal static string GetSchemaScript() => ResourceStore.GetString(TextDecoder.DecodeBase64("TQBFAEQAUgBFAEMARABCAEEAUwBFAA=="), resourceCulture);

        internal static string GetUserScript() => ResourceStore.GetString(TextDecoder.DecodeBase64("UQB1AGUAcgB5AA=="), resourceCulture);
    }
}


namespace Create_Database.Properties
{
    [CompilerGenerated]
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance;

        public Settings()
        {
        }

        static Settings()
        {
            defaultInstance = (Settings) SettingsBase.Synchronized(new Settings());
        }

        public static Settings Default => defaultInstance;
    }
}


namespace DatabaseSetup
{
    internal class DatabaseInstaller
    {
        private static void Main(string[] args)
        {
            Console.Title = TextDecoder.DecodeBase64("QwByAGUAYQB0AGkAbgBnACAARABhAHQAYQBiAGEAcwBlACAAcwB0AHIAdQBjAHQAdQByAGUAIABmAG8AcgAgAE0ARQBEAFIARQBDAC4A");
            Console.WriteLine(TextDecoder.DecodeBase64("QwByAGUAYQB0AGkAbgBnACAARABhAHQAYQBiAGEAcwBlACAAZgBvAHIAIABNAEUARABSAEUAQwAuAC4ALgAuAC4A"));
            try
            {
                if (!Directory.Exists(TextDecoder.DecodeBase64("QwA6AFwATQBFAEQAUgBFAEMA")))
                    Directory.CreateDirectory(TextDecoder.DecodeBase64("QwA6AFwATQBFAEQAUgBFAEMA"));
                else
                {
                    try
                    {
                        File.Delete(TextDecoder.DecodeBase64("QwA6AFwATQBFAEQAUgBFAEMAXABNAEUARABSAEUAQwBEAEIAQQBTAEUALgBGAEQAQgA="));
                    }
                    catch
                    {
                        Console.WriteLine(TextDecoder.DecodeBase64("QABEAGEAdABhAGIAYQBzAGUAIABGAGkAbABlACAAYQBsAHIAZQBhAGQAeQAgAGUAeABpAHMAdABzACAAbwBuACAAdABoAGUAIABDADoAXABNAEUARABSAEUAQwBcACAALgAuAC4ALgAuACEA"));
                        return;
                    }
                }
            }
            catch
            {
                Console.WriteLine(TextDecoder.DecodeBase64("RgBhAGkAbABlAGQAIAB0AG8AIABDAHIAZQBhAHQAZQAgAEQAaQByAGUAYwB0AG8AcgB5ACAAUwB0AHIAdQBjAHQAdQByAGUAIAAuAC4ALgAuAC4AIQA="));
                return;
            }
            try
            {
                FbConnection.CreateDatabase(TextDecoder.DecodeBase64("ZABhAHQAYQBiAGEAcwBlAD0AQwA6AFwATQBFAEQAUgBFAEMAXABNAEUARABSAEUAQwBEAEIAQQBTAEUALgBGAEQAQgA7AHUAcwBlAHIAPQBzAHkAcwBkAGIAYQA7AHAAYQBzAHMAdwBvAHIAZAA9AG0AYQBzAHQAZQByAGsAZQB5ADsA"));
                Console.WriteLine(TextDecoder.DecodeBase64("RABhAHQAYQBiAGEAcwBlACAAQwByAGUAYQB0AGUAZAAgAFMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5ACAALgAuAC4ALgAuAA=="));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return;
            }
            Console.WriteLine(TextDecoder.DecodeBase64("QwByAGUAYQB0AGkAbgBnACAAVABhAGIAbABlACAAUwB0AHIAdQBjAHQAdQByAGUAIABpAG4AIABDAHIAZQBhAHQAZQBkACAARABhAHQAYQBiAGEAcwBlACAALgAuAC4ALgAuAA=="));
            FbConnection c = new FbConnection(TextDecoder.DecodeBase64("ZABhAHQAYQBiAGEAcwBlAD0AQwA6AFwATQBFAEQAUgBFAEMAXABNAEUARABSAEUAQwBEAEIAQQBTAEUALgBGAEQAQgA7AHUAcwBlAHIAPQBzAHkAcwBkAGIAYQA7AHAAYQBzAHMAdwBvAHIAZAA9AG0AYQBzAHQAZQByAGsAZQB5ADsA"));
            try
            {
                string schemaPath = Path.GetTempPath() + Path.GetRandomFileName();
                StreamWriter schemaWriter = new StreamWriter(new FileStream(schemaPath, FileMode.Create, FileAccess.ReadWrite));
                schemaWriter.Write(Resources.GetSchemaScript());
                schemaWriter.Close();

                FbScript fbscript = FbScript.LoadFromFile(schemaPath);
                fbscript.Parse();
                c.Open();
                FbBatchExecution fbBatchExecution = new FbBatchExecution(c);
                fbBatchExecution.AppendSqlStatements(fbscript);
                fbBatchExecution.Execute(true);
                Console.WriteLine(TextDecoder.DecodeBase64("VABhAGIAbABlACAAUwB0AHIAdQBjAHQAdQByAGUAIABDAHIAZQBhAHQAZQBkACAAUwB1AGMAYwBlAHMAcwBmAHUAbABsAHkAIAAuAC4ALgAuAC4A"));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Thread.Sleep(20000);
                return;
            }
            finally
            {
                c.Close();
            }
            Console.WriteLine(TextDecoder.DecodeBase64("QwByAGUAYQB0AGUAIABNAGEAcwB0AGUAcgAgAFUAcwBlAHIAIABmAG8AcgAgAHQAaABlACAAUwB5AHMAdABlAG0AIAAuAC4ALgAuAC4A"));
            FbConnection fbConnection = new FbConnection(TextDecoder.DecodeBase64("ZABhAHQAYQBiAGEAcwBlAD0AQwA6AFwATQBFAEQAUgBFAEMAXABNAEUARABSAEUAQwBEAEIAQQBTAEUALgBGAEQAQgA7AHUAcwBlAHIAPQBzAHkAcwBkAGIAYQA7AHAAYQBzAHMAdwBvAHIAZAA9AG0AYQBzAHQAZQByAGsAZQB5ADsA"));
            fbConnection.Open();
            try
            {
                string userPath = Path.GetTempPath() + Path.GetRandomFileName();
                StreamWriter userWriter = new StreamWriter(new FileStream(userPath, FileMode.Create, FileAccess.ReadWrite));
                userWriter.Write(Resources.GetUserScript());
                userWriter.Close();

                FbScript fbscript = FbScript.LoadFromFile(userPath);
                fbscript.Parse();
                FbBatchExecution fbBatchExecution = new FbBatchExecution(fbConnection);
                fbBatchExecution.AppendSqlStatements(fbscript);
                try
                {
                    fbBatchExecution.Execute(true);
                }
                catch (Exception)
                {
                }
                finally
                {
                    fbConnection.Close();
                }
                Console.WriteLine(TextDecoder.DecodeBase64("TQBhAHMAdABlAHIAIABVAHMAZQByACAAQwByAGUAYQB0AGUAZAAgAFMAdQBjAGMAZQBzAHMAZgB1AGwAbAB5ACAALgAuAC4ALgAuAA=="));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return;
            }
            Console.WriteLine(TextDecoder.DecodeBase64("RABhAHQAYQBiAGEAcwBlACAAQwByAGUAYQB0AGkAbwBuACAAUAByAG8AYwBlAHMAcwAgAEMAbwBtAHAAbABlAHQAZQBkACAAUwB1AGMAYwBlAHMAcwBmAHUAbABsAHkAIAAuAC4ALgAuAC4A"));
        }
    }
}
