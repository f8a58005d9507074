/*
 * On Load, the document's bytes are written to a temporary file named from its ID and stored file
 * name, and that file is opened in the viewer. Close shuts the file and notifies subscribers once.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace MEDREC
{
    /// <summary>
    /// Shows a stored document of the patient's visit through the Office-viewer part (AxOfficeViewer). Its content is loaded through FileContentData;
    /// closing the document reports it through Set_Quick, so the summary sheet files it under the visit date.
    /// </summary>
    public class DocViewer : Form
    {
        public delegate void QuickRefresh(long documentID, bool resetOpenedFonts, string documentDate, bool updateMode, long tabID);
        public event QuickRefresh Set_Quick;

        /// <summary>
        /// Static, so every DocViewer shares one visit date, patient and visit ID; setting them for
        /// one form sets them for all.
        /// </summary>
        public static string visitingDt = "";
        public static long PatientID;
        public static long VisitingID;
        public long TabID;
        public string username = "";

        private readonly UserContext session;
        private readonly long documentID;
        private string documentFile = "";
        private OfficeViewerControl.StandInViewer viewerControl;
        private AxOfficeViewer.AxOfficeViewer viewer;

        public DocViewer(string title, UserContext session, long documentID)
        {
            InitializeComponent();
            this.session = session;
            this.documentID = documentID;
            Text = title;
            // Must follow InitializeComponent, which creates both controls. Attach gives the
            // wrapper the docked viewerControl, which Open and Close then act on.
            viewer.Attach(viewerControl);
        }

        private void InitializeComponent()
        {
            this.viewerControl = new OfficeViewerControl.StandInViewer();
            this.viewer = new AxOfficeViewer.AxOfficeViewer();
            // 
            // viewerControl
            // 
            this.viewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // DocViewer
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.viewerControl);
            this.Load += new System.EventHandler(this.DocViewer_Load);
        }

        private void DocViewer_Load(object sender, EventArgs e)
        {
            OpenDocument();
        }

        private void OpenDocument()
        {
            if (documentID == 0)
            {
                return;
            }
            DataTable content = new FileContentData(session.ConnectionString).GetFileContent(documentID);
            // Nothing opens when the ID is 0, when no row comes back, or when the cell is not a
            // byte array; a database NULL arrives as DBNull.
            if (content == null || content.Rows.Count == 0 || !(content.Rows[0][0] is byte[]))
            {
                return;
            }
            // ID 42 with stored name C:\docs\scan.docx gives <temp>\42_scan.docx, because
            // GetFileName drops the folder. WriteAllBytes overwrites any earlier file of that
            // name.
            documentFile = Path.Combine(Path.GetTempPath(), documentID + "_" + Path.GetFileName(new Database().Get_FileName(documentID, session.ConnectionString)));
            File.WriteAllBytes(documentFile, (byte[])content.Rows[0][0]);
            viewer.Open(documentFile);
        }

        /// <summary>
        /// Closes the open document and reports it for the visit date.
        /// </summary>
        public void Close(string conn)
        {
            if (documentFile == "")
            {
                return;
            }
            viewer.Close();
            // Cleared before Set_Quick fires, so a second Close returns at once.
            documentFile = "";
            if (Set_Quick != null)
            {
                Set_Quick(documentID, true, visitingDt, true, TabID);
            }
        }
    }
}
