/*
 * Declares, for the .NET runtime, the shape of a COM interface that a native component already
 * implements, so managed code can call it through the runtime-callable wrapper of any COM object
 * cast to this type. No member has a body. Each member's position in the declaration gives its
 * interface slot, its DispId gives its late-bound dispatch number, and its parameter attributes
 * decide how strings, VARIANTs and booleans are converted at the boundary. The interface keeps no
 * managed state, so anything remembered between calls lives inside the native object.
 */
namespace OfficeViewer
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// ComImport together with the Guid makes a cast to this interface issue a QueryInterface for
    /// that IID, and the cast fails if the native object does not answer it. The TypeLibType value
    /// is copied as given and should be left as it stands.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("F70AFF97-47E4-4E45-A21A-F90C9418C37A")]
    [TypeLibTypeAttribute(((short)(4176)))]
    public interface _OfficeViewer {
        
        /// <summary>
        /// With no InterfaceType attribute, an imported interface defaults to dual, so early-bound
        /// calls go through interface slots in declaration order. Inserting, removing or reordering
        /// members here shifts every later slot and makes calls reach the wrong native method, even
        /// though the DispIds stay correct. The DispIds do not run in an unbroken sequence and must
        /// not be renumbered.
        /// </summary>
        [DispIdAttribute(28)]
        void Activate();
        
        [DispIdAttribute(32)]
        void CreateNew([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string ProgIdOrTemplate);
        
        /// <summary>
        /// Document is marshaled as a VARIANT, so it may carry any type the native side accepts.
        /// The three trailing parameters are marked optional, so C# callers may omit them.
        /// </summary>
        [DispIdAttribute(33)]
        void Open([MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object Document, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object ProgId, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebUsername, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebPassword);
        
        /// <summary>
        /// Every parameter here is an optional VARIANT, so a bare Save() call is valid from C# and
        /// each omitted argument is passed as missing.
        /// </summary>
        [DispIdAttribute(34)]
        void Save([OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object SaveAsDocument, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object OverwriteExisting, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebUsername, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebPassword);
        
        [DispIdAttribute(35)]
        void SaveAs([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string FilePath, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object FileFormat);
        
        [DispIdAttribute(36)]
        void OpenOfficeFileDialog();
        
        [DispIdAttribute(37)]
        void SaveOfficeFileDialog();
        
        [DispIdAttribute(38)]
        void Close();
        
        /// <summary>
        /// All six print settings are optional VARIANTs, so callers can supply only the ones they
        /// need by name.
        /// </summary>
        [DispIdAttribute(39)]
        void PrintOut([OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object PromptUser, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object PrinterName, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object Copies, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object FromPage, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object ToPage, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object OutputFile);
        
        [DispIdAttribute(40)]
        void PrintPreview();
        
        [DispIdAttribute(41)]
        void PrintPreviewExit();
        
        [DispIdAttribute(46)]
        void ShowDialog([InAttribute()] ShowDialogType DlgType);
        
        /// <summary>
        /// This setter and the getter below share DispId 47 and together act as one indexed
        /// property keyed by Item. Their declaration order fixes their slots, so the setter has to
        /// stay before the getter.
        /// </summary>
        [DispIdAttribute(47)]
        void set_EnableFileCommand([InAttribute()] FileCommandType Item, [InAttribute()] bool pbool);
        
        /// <summary>
        /// The boolean crosses the boundary as a COM VARIANT_BOOL, which is the default for bool in
        /// a COM interface, and the runtime converts it back to a .NET bool.
        /// </summary>
        [DispIdAttribute(47)]
        bool get_EnableFileCommand([InAttribute()] FileCommandType Item);
        
        /// <summary>
        /// Both VARIANT parameters are passed by reference, but only vInOutParam also carries the
        /// Out attribute. That means only its value is copied back after the call, while changes
        /// the callee makes to vInParam are not returned. OLECMDID is passed through as a plain
        /// int.
        /// </summary>
        [DispIdAttribute(48)]
        void ExecOleCommand([InAttribute()] int OLECMDID, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object Options, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] ref object vInParam, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] [OutAttribute()] ref object vInOutParam);
        
        /// <summary>
        /// The extra TypeLibFunc flag does not change how the call is dispatched or marshaled. The
        /// VARIANT result comes back as a boxed object, so callers must check its runtime type
        /// before using it.
        /// </summary>
        [TypeLibFuncAttribute(((short)(1024)))]
        [DispIdAttribute(49)]
        [return: MarshalAsAttribute(UnmanagedType.Struct)]
        object GetDataObjectContent([InAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object ClipFormatNameOrNumber);
        
        /// <summary>
        /// Both arguments are VARIANTs, so the clipboard format can be passed as either a string or
        /// a number, and the data can be passed as an array boxed into an object.
        /// </summary>
        [TypeLibFuncAttribute(((short)(1024)))]
        [DispIdAttribute(50)]
        void SetDataObjectContent([InAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object ClipFormatNameOrNumber, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object DataByteArray);
        
        /// <summary>
        /// None of these Http members is PreserveSig, so a failing HRESULT from the native side
        /// reaches the caller as an exception instead of a return code.
        /// </summary>
        [DispIdAttribute(51)]
        void HttpInit();
        
        [DispIdAttribute(52)]
        void HttpAddpostString([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string Name, [MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string Value);
        
        [DispIdAttribute(53)]
        void HttpAddPostFile([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string LocalFilePath, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object NewFileName);
        
        [DispIdAttribute(54)]
        void HttpAddPostOpenedFile([OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object NewFileName);
        
        [DispIdAttribute(55)]
        void HttpPost([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string WebUrl, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebUsername, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebPassword);
        
        /// <summary>
        /// The result is an [out, retval] VARIANT that the runtime unboxes into an object. Nothing
        /// here declares its concrete type.
        /// </summary>
        [DispIdAttribute(56)]
        [return: MarshalAsAttribute(UnmanagedType.Struct)]
        object HttpDownloadFileToTempDir([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string WebUrl, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebUsername, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebPassword);
        
        [DispIdAttribute(57)]
        void HttpOpenFileFromServerDir([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string WebUrl, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object ProgId, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebUsername, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebPassword);
        
        [DispIdAttribute(58)]
        void HttpOpenFileFromStream([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string WebUrl, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object ProgId, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebUsername, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebPassword);
        
        [DispIdAttribute(59)]
        void FtpConnect([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string WebUrl, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebUsername, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebPassword);
        
        [DispIdAttribute(60)]
        void FtpDownloadFile([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string RemoteFile, [MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string LocalFile);
        
        [DispIdAttribute(61)]
        void FtpUploadFile([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string LocalFile, [MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string RemoteFile);
        
        [DispIdAttribute(62)]
        void FtpDisConnect();
        
        /// <summary>
        /// This bool, like every bool in this interface, is marshaled as a VARIANT_BOOL.
        /// </summary>
        [DispIdAttribute(63)]
        void OfficeObjectVisable([InAttribute()] bool Visible);
        
        [DispIdAttribute(64)]
        void OfficeToolbarVisible([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string ToolbarName, [InAttribute()] bool Visible);
        
        [DispIdAttribute(65)]
        void OfficeDisplayRulers([InAttribute()] bool Visible);
        
        [DispIdAttribute(66)]
        void OfficeDisplayGridLines([InAttribute()] bool Visible);
        
        [DispIdAttribute(67)]
        void OfficeProtectDocument([OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object Password);
        
        [DispIdAttribute(68)]
        void OfficeUnProtectDocument([OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object Password);
        
        [DispIdAttribute(69)]
        void OfficeSwitchViewType([MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object ViewType);
        
        [DispIdAttribute(70)]
        void OfficeShowRevisions([InAttribute()] bool bOfficeShowRevisions);
        
        /// <summary>
        /// ZoomFactor is passed unchanged as a 32-bit integer. This declaration puts no limit on
        /// its range.
        /// </summary>
        [DispIdAttribute(71)]
        void OfficeViewZoomTo([InAttribute()] int ZoomFactor);
        
        [DispIdAttribute(72)]
        void WordCopyToClipboard();
        
        [DispIdAttribute(73)]
        void WordCopyToClipboardAsPicture();
        
        [DispIdAttribute(74)]
        void WordPasteFromClipboard();
        
        [DispIdAttribute(75)]
        void WordPasteSpecialFromClipboard([InAttribute()] WdPasteDataType lFormatType, [InAttribute()] bool vFloatOverText);
        
        [DispIdAttribute(76)]
        void WordInsertFile([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string FilePath);
        
        [DispIdAttribute(77)]
        void WordInsertText([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string Text);
        
        [DispIdAttribute(78)]
        void WordInsertPicture([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string FilePath, [InAttribute()] bool InlineObject);
        
        [DispIdAttribute(79)]
        void WordInsertBreak([InAttribute()] WdBreakType BreakType);
        
        /// <summary>
        /// What and Which are enum values passed by value. Count and Name are optional VARIANTs, so
        /// a caller may supply either one, both or neither.
        /// </summary>
        [DispIdAttribute(80)]
        void WordGotoItem([InAttribute()] WdGoToItem What, [InAttribute()] WdGoToDirection Which, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object Count, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object Name);
        
        [DispIdAttribute(81)]
        void WordReplace([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string Text, [MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string ReplaceText, [InAttribute()] bool MatchWholeWord, [InAttribute()] bool MatchCase);
        
        [DispIdAttribute(82)]
        void WordMergeAndCompare([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string TargetFilePath);
        
        [DispIdAttribute(83)]
        void ExcelAddWorkSheet([InAttribute()] int Index);
        
        [DispIdAttribute(84)]
        void ExcelDeleteWorkSheet([InAttribute()] int Index);
        
        [DispIdAttribute(85)]
        void ExcelActivateWorkSheet([InAttribute()] int Index);
        
        /// <summary>
        /// The count comes from the native [out, retval] slot. A failing call raises an exception
        /// instead of returning a value.
        /// </summary>
        [DispIdAttribute(86)]
        int ExcelGetWorkSheetCount();
        
        /// <summary>
        /// Arguments are column first, then row, and ExcelGetCellValue below uses the same order.
        /// Swapping them writes to a different cell without raising any error.
        /// </summary>
        [DispIdAttribute(87)]
        void ExcelSetCellValue([InAttribute()] int Column, [InAttribute()] int Row, [MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string Value);
        
        /// <summary>
        /// The BSTR result is converted to a .NET string, and the runtime frees the native buffer.
        /// </summary>
        [DispIdAttribute(88)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string ExcelGetCellValue([InAttribute()] int Column, [InAttribute()] int Row);
        
        [DispIdAttribute(89)]
        void ExcelSetRowHeight([InAttribute()] int Row, [InAttribute()] double Height);
        
        [DispIdAttribute(90)]
        void ExcelSetColumnWidth([InAttribute()] int Column, [InAttribute()] double Width);
        
        [DispIdAttribute(91)]
        void ExcelDeleteRow([InAttribute()] int Row);
        
        [DispIdAttribute(92)]
        void ExcelDeleteColumn([InAttribute()] int Column);
        
        [DispIdAttribute(93)]
        void ExcelInsertRow([InAttribute()] int Row);
        
        [DispIdAttribute(94)]
        void ExcelInsertColumn([InAttribute()] int Column);
        
        [DispIdAttribute(95)]
        void ExcelInsertPageBreakInRow([InAttribute()] int Row);
        
        [DispIdAttribute(96)]
        void ExcelInsertPageBreakInColumn([InAttribute()] int Column);
        
        [DispIdAttribute(97)]
        void ExcelCopyToClipboard();
        
        [DispIdAttribute(98)]
        void ExcelPasteStringToWorksheet([MarshalAsAttribute(UnmanagedType.BStr)][InAttribute()] string bstText);
        
        /// <summary>
        /// The four display flags are required and the credentials are optional. Because the flags
        /// come before the optional VARIANTs, all four have to be given in every call.
        /// </summary>
        [DispIdAttribute(99)]
        void SlideShowOpenAndPlay([MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object Document, [InAttribute()] bool bFullScreen, [InAttribute()] bool bShowWebToolbar, [InAttribute()] bool bLoopUntilStopped, [InAttribute()] bool bShowScrollBar, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebUsername, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)][InAttribute()] object WebPassword);
        
        [DispIdAttribute(100)]
        void SlideShowPlay([InAttribute()] bool bFullScreen, [InAttribute()] bool bShowWebToolbar, [InAttribute()] bool bLoopUntilStopped, [InAttribute()] bool bShowScrollBar);
        
        [DispIdAttribute(101)]
        void SlideShowExit();
        
        [DispIdAttribute(102)]
        void SlideGotoFirst();
        
        [DispIdAttribute(103)]
        void SlideGotoPrevious();
        
        [DispIdAttribute(104)]
        void SlideGotoNext();
        
        [DispIdAttribute(105)]
        void SlideGotoLast();
        
        /// <summary>
        /// Unlike its neighbours, nPage has no In attribute, but for an int passed by value the
        /// marshaling is the same either way.
        /// </summary>
        [DispIdAttribute(106)]
        void SlideGotoPage(int nPage);
        
        [DispIdAttribute(107)]
        int SlideGetCount();
        
        /// <summary>
        /// The path comes back as a BSTR converted to a .NET string.
        /// </summary>
        [DispIdAttribute(108)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string GetTempFilePath();
        
        [DispIdAttribute(109)]
        void ClearTempFiles();
        
        [DispIdAttribute(110)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string GetOpenedFileExt();
        
        /// <summary>
        /// The enum is returned through the native [out, retval] slot and converted to
        /// OpenedFileType. Because it is the last member, adding new members after it leaves all
        /// existing slots unchanged.
        /// </summary>
        [DispIdAttribute(111)]
        OpenedFileType GetOpenedFileType();
    }
}
