/*
 * Receives the control's COM event calls through the _DFaxManEvents interface and forwards each
 * one to a matching public delegate field. Each event method checks its own delegate field and
 * calls it only when that field is set, so an event with no handler is dropped without error. Code
 * elsewhere assigns the delegate fields, which start out null. The class also holds an integer
 * cookie that starts at zero.
 */
#pragma warning disable 1591

namespace FaxManCtrl
{
    using System.Runtime.InteropServices;


    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM sees only the
    /// implemented _DFaxManEvents interface. FHidden marks the type as hidden in type library
    /// browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DFaxManEvents_SinkHelper : _DFaxManEvents
    {
        
        /// <summary>
        /// Each delegate field below serves the event method of the same name. If the field is null
        /// when that event arrives, the event is ignored.
        /// </summary>
        public _DFaxManEvents_ColWidthChangedEventHandler m_ColWidthChangedDelegate;
        
        public _DFaxManEvents_FaxReceivedEventHandler m_FaxReceivedDelegate;
        
        public _DFaxManEvents_FaxStatusEventHandler m_FaxStatusDelegate;
        
        public _DFaxManEvents_ClickRowEventHandler m_ClickRowDelegate;
        
        public _DFaxManEvents_FaxLogAddEventHandler m_FaxLogAddDelegate;
        
        public _DFaxManEvents_ConfigurationDoneEventHandler m_ConfigurationDoneDelegate;
        
        public _DFaxManEvents_FaxLogRemoveEventHandler m_FaxLogRemoveDelegate;
        
        public _DFaxManEvents_MouseDownEventHandler m_MouseDownDelegate;
        
        public _DFaxManEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        
        public _DFaxManEvents_MouseUpEventHandler m_MouseUpDelegate;
        
        public _DFaxManEvents_ClickEventHandler m_ClickDelegate;
        
        public _DFaxManEvents_DblClickEventHandler m_DblClickDelegate;
        
        /// <summary>
        /// The constructor sets this to 0 and nothing in this class reads it. It is public so other
        /// code can store a value here and read it back.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Because column is passed by ref, a handler that assigns to it changes the value the
        /// caller sees once this method returns.
        /// </summary>
        public void ColWidthChanged(ref short column)
        {
            if ((this.m_ColWidthChangedDelegate != null))
            {
                this.m_ColWidthChangedDelegate(ref column);
            }
        }
        
        /// <summary>
        /// Both the file name and the port are passed by reference, so the handler can overwrite
        /// either one before control goes back to the caller.
        /// </summary>
        public void FaxReceived(ref string fileName, ref short port)
        {
            if ((this.m_FaxReceivedDelegate != null))
            {
                this.m_FaxReceivedDelegate(ref fileName, ref port);
            }
        }
        
        public void FaxStatus(ref short port, ref short status)
        {
            if ((this.m_FaxStatusDelegate != null))
            {
                this.m_FaxStatusDelegate(ref port, ref status);
            }
        }
        
        /// <summary>
        /// This event and the ones after it take parameters by value, so a handler's changes to
        /// them never reach the caller.
        /// </summary>
        public void ClickRow(int row)
        {
            if ((this.m_ClickRowDelegate != null))
            {
                this.m_ClickRowDelegate(row);
            }
        }
        
        public void FaxLogAdd(short kind, int entryId, int row)
        {
            if ((this.m_FaxLogAddDelegate != null))
            {
                this.m_FaxLogAddDelegate(kind, entryId, row);
            }
        }
        
        public void ConfigurationDone()
        {
            if ((this.m_ConfigurationDoneDelegate != null))
            {
                this.m_ConfigurationDoneDelegate();
            }
        }
        
        public void FaxLogRemove(int entryId)
        {
            if ((this.m_FaxLogRemoveDelegate != null))
            {
                this.m_FaxLogRemoveDelegate(entryId);
            }
        }
        
        /// <summary>
        /// MouseDown, MouseMove and MouseUp have the same signature but separate fields. Setting
        /// one handler leaves the other two unset.
        /// </summary>
        public void MouseDown(short button, short shift, int x, int y)
        {
            if ((this.m_MouseDownDelegate != null))
            {
                this.m_MouseDownDelegate(button, shift, x, y);
            }
        }
        
        public void MouseMove(short button, short shift, int x, int y)
        {
            if ((this.m_MouseMoveDelegate != null))
            {
                this.m_MouseMoveDelegate(button, shift, x, y);
            }
        }
        
        public void MouseUp(short button, short shift, int x, int y)
        {
            if ((this.m_MouseUpDelegate != null))
            {
                this.m_MouseUpDelegate(button, shift, x, y);
            }
        }
        
        public void Click()
        {
            if ((this.m_ClickDelegate != null))
            {
                this.m_ClickDelegate();
            }
        }
        
        public void DblClick()
        {
            if ((this.m_DblClickDelegate != null))
            {
                this.m_DblClickDelegate();
            }
        }
        
        /// <summary>
        /// Only code in this assembly can construct the helper. The explicit zero and null
        /// assignments give the same values the fields would have by default.
        /// </summary>
        internal _DFaxManEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ColWidthChangedDelegate = null;
            this.m_FaxReceivedDelegate = null;
            this.m_FaxStatusDelegate = null;
            this.m_ClickRowDelegate = null;
            this.m_FaxLogAddDelegate = null;
            this.m_ConfigurationDoneDelegate = null;
            this.m_FaxLogRemoveDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_ClickDelegate = null;
            this.m_DblClickDelegate = null;
        }
    }
}
