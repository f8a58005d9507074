// Stand-in for the Office-document viewer ActiveX control (the coclass OfficeViewer.OfficeViewerClass), which needs
// COM and the Office applications; Mono has neither. It is a RichTextBox that opens a document file and shows it as
// text (.rtf as rich text, any other file as plain text), lets it be edited, saves it, and prints it to a file (or
// to a printer through System.Drawing.Printing); it raises the control's document events. Hand it to
// AxOfficeViewer.Attach. Members no job uses throw NotSupportedException.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using OfficeViewer;

namespace OfficeViewerControl
{
	public class StandInViewer : RichTextBox, global::OfficeViewer.OfficeViewer
	{
		string path;

		public event global::OfficeViewer._DOfficeViewerEvents_OnFileCommandEventHandler OnFileCommand;
		public event global::OfficeViewer._DOfficeViewerEvents_OnDocumentOpenedEventHandler OnDocumentOpened;
		public event global::OfficeViewer._DOfficeViewerEvents_OnDocumentClosedEventHandler OnDocumentClosed;
		public event global::OfficeViewer._DOfficeViewerEvents_OnActivationChangeEventHandler OnActivationChange;
		public event global::OfficeViewer._DOfficeViewerEvents_BeforeDocumentClosedEventHandler BeforeDocumentClosed;
		public event global::OfficeViewer._DOfficeViewerEvents_BeforeDocumentSavedEventHandler BeforeDocumentSaved;
		public event global::OfficeViewer._DOfficeViewerEvents_OnPrintPreviewExitEventHandler OnPrintPreviewExit;
		public event global::OfficeViewer._DOfficeViewerEvents_OnSaveCompletedEventHandler OnSaveCompleted;
		public event global::OfficeViewer._DOfficeViewerEvents_NotifyCtrlReadyEventHandler NotifyCtrlReady;

		public void Open(object Document, object ProgId, object WebUsername, object WebPassword)
		{
			string file = Path.GetFullPath((string)Document);
			LoadFile(file, Format(file));
			path = file;
			OnDocumentOpened?.Invoke(file, this);
		}

		public void Save(object SaveAsDocument, object OverwriteExisting, object WebUsername, object WebPassword)
		{
			string file = SaveAsDocument is string name ? Path.GetFullPath(name) : path;
			if (file == null)
				throw new InvalidOperationException("No document is open.");
			if (file != path && File.Exists(file) && !(OverwriteExisting is bool overwrite && overwrite))
				throw new IOException(file + " exists.");
			bool cancel = false;
			BeforeDocumentSaved?.Invoke(this, file, ref cancel);
			if (cancel)
				return;
			SaveFile(file, Format(file));
			path = file;
			OnSaveCompleted?.Invoke(this, Path.GetFileName(file), file);
		}

		public void SaveAs(string FilePath, object FileFormat) => Save(FilePath, true, null, null);

		public void Close()
		{
			if (path == null)
				return;
			bool cancel = false;
			BeforeDocumentClosed?.Invoke(this, ref cancel);
			if (cancel)
				return;
			Clear();
			path = null;
			OnDocumentClosed?.Invoke();
		}

		public void PrintOut(object PromptUser, object PrinterName, object Copies, object FromPage, object ToPage, object OutputFile)
		{
			if (OutputFile is string output)
			{
				File.WriteAllText(output, Text);
				return;
			}
			PrintDocument document = new PrintDocument();
			if (PrinterName is string printer)
				document.PrinterSettings.PrinterName = printer;
			if (Copies is int copies)
				document.PrinterSettings.Copies = (short)copies;
			document.PrintPage += (s, e) => e.Graphics.DrawString(Text, Font, Brushes.Black, e.MarginBounds);
			document.Print();
		}

		public void Activate() => Focus();

		static RichTextBoxStreamType Format(string file) =>
			".rtf".Equals(Path.GetExtension(file), StringComparison.OrdinalIgnoreCase) ? RichTextBoxStreamType.RichText : RichTextBoxStreamType.PlainText;

		static Exception NotHere() => new NotSupportedException("Not in the Office-viewer stand-in.");

		public void CreateNew(string ProgIdOrTemplate) => throw NotHere();
		public void OpenOfficeFileDialog() => throw NotHere();
		public void SaveOfficeFileDialog() => throw NotHere();
		public void PrintPreview() => throw NotHere();
		public void PrintPreviewExit() => throw NotHere();
		public void ShowDialog(ShowDialogType DlgType) => throw NotHere();
		public void set_EnableFileCommand(FileCommandType Item, bool pbool) => throw NotHere();
		public bool get_EnableFileCommand(FileCommandType Item) => throw NotHere();
		public void ExecOleCommand(int OLECMDID, object Options, ref object vInParam, ref object vInOutParam) => throw NotHere();
		public object GetDataObjectContent(object ClipFormatNameOrNumber) => throw NotHere();
		public void SetDataObjectContent(object ClipFormatNameOrNumber, object DataByteArray) => throw NotHere();
		public void HttpInit() => throw NotHere();
		public void HttpAddpostString(string Name, string Value) => throw NotHere();
		public void HttpAddPostFile(string LocalFilePath, object NewFileName) => throw NotHere();
		public void HttpAddPostOpenedFile(object NewFileName) => throw NotHere();
		public void HttpPost(string WebUrl, object WebUsername, object WebPassword) => throw NotHere();
		public object HttpDownloadFileToTempDir(string WebUrl, object WebUsername, object WebPassword) => throw NotHere();
		public void HttpOpenFileFromServerDir(string WebUrl, object ProgId, object WebUsername, object WebPassword) => throw NotHere();
		public void HttpOpenFileFromStream(string WebUrl, object ProgId, object WebUsername, object WebPassword) => throw NotHere();
		public void FtpConnect(string WebUrl, object WebUsername, object WebPassword) => throw NotHere();
		public void FtpDownloadFile(string RemoteFile, string LocalFile) => throw NotHere();
		public void FtpUploadFile(string LocalFile, string RemoteFile) => throw NotHere();
		public void FtpDisConnect() => throw NotHere();
		public void OfficeObjectVisable(bool Visible) => throw NotHere();
		public void OfficeToolbarVisible(string ToolbarName, bool Visible) => throw NotHere();
		public void OfficeDisplayRulers(bool Visible) => throw NotHere();
		public void OfficeDisplayGridLines(bool Visible) => throw NotHere();
		public void OfficeProtectDocument(object Password) => throw NotHere();
		public void OfficeUnProtectDocument(object Password) => throw NotHere();
		public void OfficeSwitchViewType(object ViewType) => throw NotHere();
		public void OfficeShowRevisions(bool bOfficeShowRevisions) => throw NotHere();
		public void OfficeViewZoomTo(int ZoomFactor) => throw NotHere();
		public void WordCopyToClipboard() => throw NotHere();
		public void WordCopyToClipboardAsPicture() => throw NotHere();
		public void WordPasteFromClipboard() => throw NotHere();
		public void WordPasteSpecialFromClipboard(WdPasteDataType lFormatType, bool vFloatOverText) => throw NotHere();
		public void WordInsertFile(string FilePath) => throw NotHere();
		public void WordInsertText(string Text) => throw NotHere();
		public void WordInsertPicture(string FilePath, bool InlineObject) => throw NotHere();
		public void WordInsertBreak(WdBreakType BreakType) => throw NotHere();
		public void WordGotoItem(WdGoToItem What, WdGoToDirection Which, object Count, object Name) => throw NotHere();
		public void WordReplace(string Text, string ReplaceText, bool MatchWholeWord, bool MatchCase) => throw NotHere();
		public void WordMergeAndCompare(string TargetFilePath) => throw NotHere();
		public void ExcelAddWorkSheet(int Index) => throw NotHere();
		public void ExcelDeleteWorkSheet(int Index) => throw NotHere();
		public void ExcelActivateWorkSheet(int Index) => throw NotHere();
		public int ExcelGetWorkSheetCount() => throw NotHere();
		public void ExcelSetCellValue(int Column, int Row, string Value) => throw NotHere();
		public string ExcelGetCellValue(int Column, int Row) => throw NotHere();
		public void ExcelSetRowHeight(int Row, double Height) => throw NotHere();
		public void ExcelSetColumnWidth(int Column, double Width) => throw NotHere();
		public void ExcelDeleteRow(int Row) => throw NotHere();
		public void ExcelDeleteColumn(int Column) => throw NotHere();
		public void ExcelInsertRow(int Row) => throw NotHere();
		public void ExcelInsertColumn(int Column) => throw NotHere();
		public void ExcelInsertPageBreakInRow(int Row) => throw NotHere();
		public void ExcelInsertPageBreakInColumn(int Column) => throw NotHere();
		public void ExcelCopyToClipboard() => throw NotHere();
		public void ExcelPasteStringToWorksheet(string bstText) => throw NotHere();
		public void SlideShowOpenAndPlay(object Document, bool bFullScreen, bool bShowWebToolbar, bool bLoopUntilStopped, bool bShowScrollBar, object WebUsername, object WebPassword) => throw NotHere();
		public void SlideShowPlay(bool bFullScreen, bool bShowWebToolbar, bool bLoopUntilStopped, bool bShowScrollBar) => throw NotHere();
		public void SlideShowExit() => throw NotHere();
		public void SlideGotoFirst() => throw NotHere();
		public void SlideGotoPrevious() => throw NotHere();
		public void SlideGotoNext() => throw NotHere();
		public void SlideGotoLast() => throw NotHere();
		public void SlideGotoPage(int nPage) => throw NotHere();
		public int SlideGetCount() => throw NotHere();
		public string GetTempFilePath() => throw NotHere();
		public void ClearTempFiles() => throw NotHere();
		public string GetOpenedFileExt() => throw NotHere();
		public OpenedFileType GetOpenedFileType() => throw NotHere();
	}
}
