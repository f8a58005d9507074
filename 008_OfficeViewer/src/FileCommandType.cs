/*
 * File commands numbered 0 to 8, handed to OnFileCommand handlers as item.
 */
namespace OfficeViewer
{
	public enum FileCommandType
	{
		FileNew,
		FileOpen,
		FileClose,
		FileSave,
		FileSaveAs,
		FilePrint,
		FilePageSetup,
		FileProperties,
		FilePrintPreview
	}
}
