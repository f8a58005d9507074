/*-----------------------------------------Zip And Unzip Utility-----------------------------------*/
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;
using System;
using System.IO;

namespace SolriMex
{
    /// <summary>
    /// Inherits GeneralUtility for GetTempPath, GetExactFileName and GetPath.
    /// </summary>
    public class ZipUnzip : GeneralUtility
    {
        /// <summary>
        /// crc and s are shared by ZipDirectory, ZipDirectoryWithPassword and the recursive
        /// zipdir/zipfile pair. Both must be set before zipdir runs.
        /// </summary>
        private Crc32 crc;
        private ZipOutputStream s;

        /*---------------------------------Start Compression of Data----------------------------------*/
        #region Compression
        public ZipUnzip()
        {
        }
        /// <summary>
        /// Copies the source into a ZIP folder under the temp path, reads the copy fully into
        /// memory, and writes it as a single entry named by the bare file name. The temp folder is
        /// then deleted. The local s here hides the field of the same name.
        /// </summary>
        public void ZipFile(string FileToZip, string OutputFile)
        {
            string ZipPath = null;
            ZipOutputStream s = null;
            FileStream fs = null;
            try
            {
                ZipPath = GetTempPath() + "\\ZIP";
                DirectoryInfo DInfo = new DirectoryInfo(ZipPath);
                DInfo.Create();

                string FileName = GetExactFileName(FileToZip);
                File.Copy(FileToZip, ZipPath + "\\" + FileName, true);

                Crc32 crc = new Crc32();
                s = new ZipOutputStream(File.Create(OutputFile));

                // Level 7 on the SharpZipLib scale of 0 to 9.
                s.SetLevel(7); // 0 - store only to 9 - means best compression

                //read file to stream
                fs = File.OpenRead(ZipPath + "\\" + FileName);
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                ZipEntry entry = new ZipEntry(GetExactFileName(FileToZip));

                entry.DateTime = DateTime.Now;
                entry.Size = fs.Length;
                fs.Close();
                crc.Reset();
                // The CRC is computed over the whole buffer and set on the entry before
                // PutNextEntry, so the header carries it.
                crc.Update(buffer);
                entry.Crc = crc.Value;

                //Start Zip Process
                s.PutNextEntry(entry);
                s.Write(buffer, 0, buffer.Length);
                s.Close();

                //Remove Zip Directory 
                Directory.Delete(ZipPath, true);

            }

            catch
            {
                // Releases the streams and temp folder as far as possible, then rethrows the
                // original exception to the caller.
                if (fs != null) fs.Close();
                try { if (s != null) s.Close(); } catch { }
                try { if (ZipPath != null && Directory.Exists(ZipPath)) Directory.Delete(ZipPath, true); } catch { }
                throw;
            }
        }

        public void UnZipFile(string FileToZip, string OutputFile)
        {
            Unzip(FileToZip, OutputFile);
        }
        /// <summary>
        /// Extracts every file entry under output and skips entries for directories only (empty
        /// file name). The entry name is appended straight onto the full output path, so output
        /// needs a trailing separator for files to land inside that folder.
        /// </summary>
        private void Unzip(string input, string output)
        {
            ZipInputStream s = new ZipInputStream(File.OpenRead(input));
            FileStream streamWriter = null;
            try
            {
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    string fileName = Path.GetFileName(theEntry.Name.ToString());

                    if (!Directory.Exists(output)) Directory.CreateDirectory(GetPath(output));

                    if (fileName != String.Empty)
                    {
                        string FolderPath = output;
                        string BasePath = GetPath(output);
                        string FilePath = Path.GetFullPath(BasePath + theEntry.Name.ToString());
                        // Entries whose resolved path lands outside the base folder, such as names
                        // containing "..", are skipped.
                        if (!FilePath.StartsWith(BasePath, StringComparison.OrdinalIgnoreCase)) continue;

                        Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                        streamWriter = File.Create(FilePath);

                        // Zero-size entries still get an empty file, because the file was created
                        // above.
                        if (theEntry.Size != 0)
                        {
                            int size = 2048;
                            byte[] data = new byte[2048];
                            while (true)
                            {
                                // Reads in 2048-byte chunks until Read returns 0, which marks the
                                // end of the current entry.
                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                    streamWriter.Write(data, 0, size);
                                else break;
                            }
                        }
                        streamWriter.Close();
                    }
                }
            }
            finally
            {
                if (streamWriter != null) streamWriter.Close();
                s.Close();
            }
        }


        /// <summary>
        /// Overwrites any existing archive, adds the folder tree through zipdir, and closes the
        /// stream in finally even if adding fails.
        /// </summary>
        public void ZipDirectory(string DirToZip, string OutputPath)
        {
            string[] filenames = Directory.GetFiles(DirToZip);
            crc = new Crc32();

            if (File.Exists(OutputPath)) File.Delete(OutputPath);
            s = new ZipOutputStream(File.Create(OutputPath));
            try
            {
                s.SetLevel(7); // 0 - store only to 9 -means best compression
                zipdir(DirToZip);
                s.Finish();
            }
            finally
            {
                s.Close();
            }
        }
        public void ZipDirectoryWithPassword(string DirToZip, string OutputPath, string AttachPass)
        {
            string[] filenames = Directory.GetFiles(DirToZip);
            crc = new Crc32();
            if (File.Exists(OutputPath)) File.Delete(OutputPath);
            s = new ZipOutputStream(File.Create(OutputPath));
            // A password is set only when the text is neither empty nor the placeholder prompt.
            // Unlike ZipDirectory, there is no finally, so an exception leaves the stream open.
            if (AttachPass != "" && AttachPass != "Enter Password Here") s.Password = AttachPass;
            s.SetLevel(7); // 0 - store only to 9 -means best compression
            zipdir(DirToZip);
            s.Finish();
            s.Close();
        }
        /// <summary>
        /// Depth-first: adds the files of a folder, then recurses into each subfolder.
        /// </summary>
        private void zipdir(string DirToZip)
        {

            string[] filenames;
            filenames = Directory.GetFiles(DirToZip);
            //zip all filse in the folder
            foreach (string file in filenames)
            {
                zipfile(file);
            }

            string[] folders;
            folders = Directory.GetDirectories(DirToZip);
            //zip the subfolders of the directory

            foreach (string folder in folders)
            {
                zipdir(folder);
            }
        }
        private void zipfile(string file)
        {
            FileStream fs;
            fs = File.OpenRead(file);
            byte[] buffer = new byte[fs.Length];
            fs.Read(buffer, 0, buffer.Length);
            //create entry with the temp path removed from the name. if this is not replaced, you see the whole directory in the zip extraction. 
            ZipEntry entry = new ZipEntry(file.Replace(GetTempPath(), ""));
            entry.DateTime = DateTime.Now;
            entry.Size = fs.Length;
            fs.Close();
            crc.Reset();
            crc.Update(buffer);
            entry.Crc = crc.Value;
            s.PutNextEntry(entry);
            s.Write(buffer, 0, buffer.Length);
        }
        /// <summary>
        /// Adds only the top-level files of DirToZip, each under its bare name, and ignores
        /// subfolders. File.Create replaces any existing archive.
        /// </summary>
        public void ZipMAINDirectoryOnly(string DirToZip, string OutputPath)
        {
            string[] filenames = Directory.GetFiles(DirToZip);
            Crc32 crc = new Crc32();

            ZipOutputStream s = new ZipOutputStream(File.Create(OutputPath));
            s.SetLevel(7); // 0 - store only to 9 - means best compression

            string[] filenames11 = Directory.GetFiles(DirToZip);
            foreach (string file in filenames11)
            {

                zipFileinDir(file, s, crc);

            }
            s.Finish();
            s.Close();
        }
        /// <summary>
        /// Uses the stream and CRC passed in rather than the shared fields, so it does not depend
        /// on ZipDirectory having run.
        /// </summary>
        private void zipFileinDir(string file, ZipOutputStream s, Crc32 crc)
        {

            FileStream fs;
            fs = File.OpenRead(file);
            byte[] buffer = new byte[fs.Length];
            fs.Read(buffer, 0, buffer.Length);
            //create entry with only file name. if this is not replaced, you see the whole directory in the zip extraction. 
            ZipEntry entry = new ZipEntry(GetExactFileName(file));
            entry.DateTime = DateTime.Now;
            entry.Size = fs.Length;
            fs.Close();
            crc.Reset();
            crc.Update(buffer);
            entry.Crc = crc.Value;
            s.PutNextEntry(entry);
            s.Write(buffer, 0, buffer.Length);
        }
        #endregion
    }
}
