/*
 * Declares the managed face of a COM control so that C# code can create it and call into it. The
 * runtime creates the object from the class id on the class, and every member here is extern with
 * no managed body, so each call is passed by the runtime into the control through the interfaces
 * the class implements. Each method is tied to a dispatch id. Strings cross as BSTRs and object
 * arguments as VARIANTs, and a failure HRESULT from the control comes back as an exception. Events
 * are exposed as .NET events backed by the control's source interface.
 */
namespace OfficeViewer {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// ComImport with this Guid makes new OfficeViewerClass() ask COM for the object registered
    /// under that class id, so construction throws a COMException when no such class is registered.
    /// ClassInterfaceType.None means no class interface is produced, so the members are reached
    /// through _OfficeViewer, OfficeViewer and the event interface. The ComSourceInterfaces string
    /// lists source interfaces separated by null characters and ends with two of them, which is why
    /// it carries the trailing \0\0.
    /// </summary>
    [ComImport()]
    [Guid("6BA21C22-53A5-463F-BBE8-5CF7FFA0132B")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("OfficeViewer._DOfficeViewerEvents\0\0")]
    public class OfficeViewerClass : _OfficeViewer, OfficeViewer, _DOfficeViewerEvents_Event {
        
        // Methods
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Activate();

        /// <summary>
        /// The string is marshalled as a BSTR, which the runtime allocates for the call and
        /// releases afterwards; a null string reaches the control as a null BSTR pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32)]
        public virtual extern void CreateNew([In, MarshalAs(UnmanagedType.BStr)] string ProgIdOrTemplate);

        /// <summary>
        /// Document is a required VARIANT, so any boxed value can be passed. The three Optional
        /// VARIANTs can be left out with Type.Missing, which marshals as VT_ERROR holding
        /// DISP_E_PARAMNOTFOUND, the usual COM signal for an omitted argument.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Open([In, MarshalAs(UnmanagedType.Struct)] object Document, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ProgId, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebUsername, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebPassword);

        /// <summary>
        /// All four arguments are optional VARIANTs, so a call that passes Type.Missing for each
        /// sends four omitted-argument markers and leaves every choice to the control.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save([In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveAsDocument, [In, Optional, MarshalAs(UnmanagedType.Struct)] object OverwriteExisting, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebUsername, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebPassword);

        /// <summary>
        /// FilePath is a required BSTR and comes first; FileFormat is an optional VARIANT, so a
        /// boxed int or Type.Missing are both accepted on the managed side.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string FilePath, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFormat);

        /// <summary>
        /// Methods with no arguments still go through the runtime and return only an HRESULT, so
        /// the caller learns of failure only from the exception it raises.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(36)]
        public virtual extern void OpenOfficeFileDialog();

        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveOfficeFileDialog();

        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Close();

        /// <summary>
        /// All six arguments are optional VARIANTs, and each keeps the type of the value boxed into
        /// it. For example, passing Copies as 2 sends VT_I4 with value 2, while passing "2" sends a
        /// VT_BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(39)]
        public virtual extern void PrintOut([In, Optional, MarshalAs(UnmanagedType.Struct)] object PromptUser, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrinterName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Copies, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FromPage, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ToPage, [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputFile);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(40)]
        public virtual extern void PrintPreview();

        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PrintPreviewExit();

        /// <summary>
        /// An enum argument marshals as its underlying integer value, so the control receives the
        /// number behind the ShowDialogType member and not its name.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowDialog([In] ShowDialogType DlgType);

        /// <summary>
        /// set_EnableFileCommand and get_EnableFileCommand share dispatch id 47 because they are
        /// the two accessors of one property indexed by FileCommandType. The bool uses the COM
        /// interop default, VARIANT_BOOL, so true travels as -1 and false as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(47)]
        public virtual extern void set_EnableFileCommand([In] FileCommandType Item, [In] bool pbool);

        /// <summary>
        /// The getter takes the same FileCommandType key as the setter, and the VARIANT_BOOL the
        /// control returns is turned back into a managed bool.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool get_EnableFileCommand([In] FileCommandType Item);

        /// <summary>
        /// OLECMDID is a plain 32-bit int. vInParam and vInOutParam are passed by reference, so C#
        /// needs variables for them even when they are left empty, and those variables can be set
        /// to Type.Missing. Only vInOutParam is marked In and Out, so a value the control writes
        /// there is copied back into the caller's variable after the call; vInParam is In only, so
        /// nothing is copied back from it.
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExecOleCommand([In] int OLECMDID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Options, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object vInParam, [Optional, In, Out, MarshalAs(UnmanagedType.Struct)] ref object vInOutParam);

        /// <summary>
        /// The returned VARIANT is converted to a managed object, so the caller must cast it to
        /// whatever type the control placed in it. ClipFormatNameOrNumber is a VARIANT and so
        /// accepts any boxed value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(49)]
        [TypeLibFunc(((short)(0x400)))]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetDataObjectContent([In, MarshalAs(UnmanagedType.Struct)] object ClipFormatNameOrNumber);

        /// <summary>
        /// DataByteArray is a VARIANT, so a managed byte[] passed here is marshalled as a SAFEARRAY
        /// of VT_UI1 wrapped in that VARIANT.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(((short)(0x400)))]
        public virtual extern void SetDataObjectContent([In, MarshalAs(UnmanagedType.Struct)] object ClipFormatNameOrNumber, [In, MarshalAs(UnmanagedType.Struct)] object DataByteArray);

        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HttpInit();

        /// <summary>
        /// Both strings are required BSTRs; Name is the first argument and Value the second.
        /// </summary>
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HttpAddpostString([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Value);

        /// <summary>
        /// LocalFilePath is required, and NewFileName can be omitted with Type.Missing.
        /// </summary>
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HttpAddPostFile([In, MarshalAs(UnmanagedType.BStr)] string LocalFilePath, [In, Optional, MarshalAs(UnmanagedType.Struct)] object NewFileName);

        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HttpAddPostOpenedFile([In, Optional, MarshalAs(UnmanagedType.Struct)] object NewFileName);

        /// <summary>
        /// WebUrl is a required BSTR, and the credentials that follow are optional VARIANTs that
        /// can be omitted with Type.Missing.
        /// </summary>
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HttpPost([In, MarshalAs(UnmanagedType.BStr)] string WebUrl, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebUsername, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebPassword);

        /// <summary>
        /// The result comes back as a VARIANT converted to a managed object, so callers cast it and
        /// should check for null before using it.
        /// </summary>
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object HttpDownloadFileToTempDir([In, MarshalAs(UnmanagedType.BStr)] string WebUrl, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebUsername, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebPassword);

        /// <summary>
        /// Takes the same argument shape as Open apart from a required URL string in place of the
        /// Document VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(57)]
        public virtual extern void HttpOpenFileFromServerDir([In, MarshalAs(UnmanagedType.BStr)] string WebUrl, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ProgId, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebUsername, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebPassword);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(58)]
        public virtual extern void HttpOpenFileFromStream([In, MarshalAs(UnmanagedType.BStr)] string WebUrl, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ProgId, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebUsername, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebPassword);

        /// <summary>
        /// The remaining arguments follow the same credential pattern as the HTTP members: a
        /// required URL BSTR, then two optional VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(59)]
        public virtual extern void FtpConnect([In, MarshalAs(UnmanagedType.BStr)] string WebUrl, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebUsername, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebPassword);

        /// <summary>
        /// The argument order is RemoteFile then LocalFile. FtpUploadFile reverses this to
        /// LocalFile then RemoteFile, so swapping the two strings compiles but passes the paths the
        /// wrong way round.
        /// </summary>
        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FtpDownloadFile([In, MarshalAs(UnmanagedType.BStr)] string RemoteFile, [In, MarshalAs(UnmanagedType.BStr)] string LocalFile);

        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FtpUploadFile([In, MarshalAs(UnmanagedType.BStr)] string LocalFile, [In, MarshalAs(UnmanagedType.BStr)] string RemoteFile);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(62)]
        public virtual extern void FtpDisConnect();

        /// <summary>
        /// The bool crosses as VARIANT_BOOL, so true reaches the control as -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(63)]
        public virtual extern void OfficeObjectVisable([In] bool Visible);

        /// <summary>
        /// ToolbarName is matched by the control as a string; the managed side does not check it
        /// before the call.
        /// </summary>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OfficeToolbarVisible([In, MarshalAs(UnmanagedType.BStr)] string ToolbarName, [In] bool Visible);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(65)]
        public virtual extern void OfficeDisplayRulers([In] bool Visible);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(66)]
        public virtual extern void OfficeDisplayGridLines([In] bool Visible);

        /// <summary>
        /// Password is an optional VARIANT; passing Type.Missing sends the omitted-argument marker,
        /// not an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(67)]
        public virtual extern void OfficeProtectDocument([In, Optional, MarshalAs(UnmanagedType.Struct)] object Password);

        [DispId(68)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OfficeUnProtectDocument([In, Optional, MarshalAs(UnmanagedType.Struct)] object Password);

        /// <summary>
        /// ViewType is a required VARIANT, so any boxed value compiles here and is passed to the
        /// control with its own VARIANT type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(69)]
        public virtual extern void OfficeSwitchViewType([In, MarshalAs(UnmanagedType.Struct)] object ViewType);

        [DispId(70)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OfficeShowRevisions([In] bool bOfficeShowRevisions);

        /// <summary>
        /// ZoomFactor is marshalled as a signed 32-bit integer with no managed range check, so any
        /// int value, including zero or a negative one, is handed to the control unchanged.
        /// </summary>
        [DispId(71)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OfficeViewZoomTo([In] int ZoomFactor);

        [DispId(72)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WordCopyToClipboard();

        [DispId(73)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WordCopyToClipboardAsPicture();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(74)]
        public virtual extern void WordPasteFromClipboard();

        /// <summary>
        /// The WdPasteDataType value crosses as its underlying integer, and the bool crosses as
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(75)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WordPasteSpecialFromClipboard([In] WdPasteDataType lFormatType, [In] bool vFloatOverText);

        [DispId(76)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WordInsertFile([In, MarshalAs(UnmanagedType.BStr)] string FilePath);

        [DispId(77)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WordInsertText([In, MarshalAs(UnmanagedType.BStr)] string Text);

        /// <summary>
        /// The arguments are a required path BSTR followed by a VARIANT_BOOL; nothing on the
        /// managed side checks that the path exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(78)]
        public virtual extern void WordInsertPicture([In, MarshalAs(UnmanagedType.BStr)] string FilePath, [In] bool InlineObject);

        [DispId(79)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WordInsertBreak([In] WdBreakType BreakType);

        /// <summary>
        /// What and Which are enums sent as integers, while Count and Name are optional VARIANTs
        /// that can be omitted with Type.Missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(80)]
        public virtual extern void WordGotoItem([In] WdGoToItem What, [In] WdGoToDirection Which, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Count, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Name);

        /// <summary>
        /// The four arguments are positional: two BSTRs, then the MatchWholeWord and MatchCase
        /// flags as VARIANT_BOOLs, so swapping the two bools compiles silently.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(81)]
        public virtual extern void WordReplace([In, MarshalAs(UnmanagedType.BStr)] string Text, [In, MarshalAs(UnmanagedType.BStr)] string ReplaceText, [In] bool MatchWholeWord, [In] bool MatchCase);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(82)]
        public virtual extern void WordMergeAndCompare([In, MarshalAs(UnmanagedType.BStr)] string TargetFilePath);

        /// <summary>
        /// Index is passed as a raw 32-bit int; the managed side applies no bounds check and no
        /// base adjustment, so the control decides how the number is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(83)]
        public virtual extern void ExcelAddWorkSheet([In] int Index);

        [DispId(84)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExcelDeleteWorkSheet([In] int Index);

        [DispId(85)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExcelActivateWorkSheet([In] int Index);

        /// <summary>
        /// The control's retval out-parameter becomes the method's int return value, and a failure
        /// HRESULT is raised as an exception, not returned as a number.
        /// </summary>
        [DispId(86)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int ExcelGetWorkSheetCount();

        /// <summary>
        /// Column comes before Row. For example, ExcelSetCellValue(2, 5, "x") passes column 2 and
        /// row 5, and ExcelGetCellValue uses the same order.
        /// </summary>
        [DispId(87)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExcelSetCellValue([In] int Column, [In] int Row, [In, MarshalAs(UnmanagedType.BStr)] string Value);

        /// <summary>
        /// The returned BSTR is copied into a managed string and then released by the runtime, so
        /// the caller owns only the managed copy.
        /// </summary>
        [DispId(88)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ExcelGetCellValue([In] int Column, [In] int Row);

        /// <summary>
        /// Height is a 64-bit double passed by value; ExcelSetColumnWidth below takes Column first
        /// and then a double Width in the same way.
        /// </summary>
        [DispId(89)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExcelSetRowHeight([In] int Row, [In] double Height);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(90)]
        public virtual extern void ExcelSetColumnWidth([In] int Column, [In] double Width);

        [DispId(91)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExcelDeleteRow([In] int Row);

        [DispId(92)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExcelDeleteColumn([In] int Column);

        [DispId(93)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExcelInsertRow([In] int Row);

        [DispId(94)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExcelInsertColumn([In] int Column);

        [DispId(95)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExcelInsertPageBreakInRow([In] int Row);

        [DispId(96)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExcelInsertPageBreakInColumn([In] int Column);

        [DispId(97)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExcelCopyToClipboard();

        [DispId(98)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExcelPasteStringToWorksheet([In, MarshalAs(UnmanagedType.BStr)] string bstText);

        /// <summary>
        /// Document is a required VARIANT, followed by four positional bools sent as VARIANT_BOOLs
        /// and then two optional credential VARIANTs. Because the four flags share one type, the
        /// compiler cannot catch them being given in the wrong order.
        /// </summary>
        [DispId(99)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SlideShowOpenAndPlay([In, MarshalAs(UnmanagedType.Struct)] object Document, [In] bool bFullScreen, [In] bool bShowWebToolbar, [In] bool bLoopUntilStopped, [In] bool bShowScrollBar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebUsername, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WebPassword);

        /// <summary>
        /// Takes the same four flags, in the same order, as SlideShowOpenAndPlay.
        /// </summary>
        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SlideShowPlay([In] bool bFullScreen, [In] bool bShowWebToolbar, [In] bool bLoopUntilStopped, [In] bool bShowScrollBar);

        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SlideShowExit();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(102)]
        public virtual extern void SlideGotoFirst();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(103)]
        public virtual extern void SlideGotoPrevious();

        [DispId(104)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SlideGotoNext();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(105)]
        public virtual extern void SlideGotoLast();

        /// <summary>
        /// nPage has no [In] attribute, but a by-value int is only ever passed into the call, so
        /// the effect is the same as for the other int arguments.
        /// </summary>
        [DispId(106)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SlideGotoPage(int nPage);

        /// <summary>
        /// Like ExcelGetWorkSheetCount, the count arrives through the retval out-parameter and is
        /// returned as an int.
        /// </summary>
        [DispId(107)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SlideGetCount();

        /// <summary>
        /// The returned BSTR is copied into a managed string and released by the runtime after the
        /// call.
        /// </summary>
        [DispId(108)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTempFilePath();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(109)]
        public virtual extern void ClearTempFiles();

        [DispId(110)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetOpenedFileExt();

        /// <summary>
        /// The control's integer result is cast to OpenedFileType without validation, so a value
        /// that matches no named member is still returned as that number.
        /// </summary>
        [DispId(111)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern OpenedFileType GetOpenedFileType();

        /// <summary>
        /// Each event is declared extern, so += and -= are carried out by the runtime through the
        /// _DOfficeViewerEvents_Event interface rather than by a managed delegate field. Each
        /// handler delegate type sets the arguments that its notification delivers.
        /// </summary>
        public virtual extern event _DOfficeViewerEvents_OnFileCommandEventHandler OnFileCommand;
        public virtual extern event _DOfficeViewerEvents_OnDocumentOpenedEventHandler OnDocumentOpened;
        public virtual extern event _DOfficeViewerEvents_OnDocumentClosedEventHandler OnDocumentClosed;
        public virtual extern event _DOfficeViewerEvents_OnActivationChangeEventHandler OnActivationChange;
        public virtual extern event _DOfficeViewerEvents_BeforeDocumentClosedEventHandler BeforeDocumentClosed;
        public virtual extern event _DOfficeViewerEvents_BeforeDocumentSavedEventHandler BeforeDocumentSaved;
        public virtual extern event _DOfficeViewerEvents_OnPrintPreviewExitEventHandler OnPrintPreviewExit;
        public virtual extern event _DOfficeViewerEvents_OnSaveCompletedEventHandler OnSaveCompleted;
        public virtual extern event _DOfficeViewerEvents_NotifyCtrlReadyEventHandler NotifyCtrlReady;
    }
}
