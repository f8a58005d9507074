/*
 * Carries the arguments of the fax-manager control's events to .NET handlers. Each event has a
 * small class whose public fields are filled once by its constructor, and a delegate that takes
 * the sender plus an instance of that class. Values pass through in the type and order the control
 * gives them, so a status or button code means whatever the control reports. Every handler of one
 * event receives the same instance, so a field changed by one handler is what later handlers see.
 */
namespace AxFaxManCtrl {
    
    // The event data and (sender, e) delegates of AxFaxMan's events, one pair for each control event with arguments.
    
    public class _DFaxManEvents_ColWidthChangedEvent {
        
        /// <summary>
        /// Held as short, while ClickRow's row is an int; widening short to int is implicit, but
        /// going the other way needs a cast.
        /// </summary>
        public short column;
        
        public _DFaxManEvents_ColWidthChangedEvent(short column) {
            this.column = column;
        }
    }
    
    public delegate void _DFaxManEvents_ColWidthChangedEventHandler(object sender, _DFaxManEvents_ColWidthChangedEvent e);
    
    public class _DFaxManEvents_FaxReceivedEvent {
        
        /// <summary>
        /// The file name and status arrive together. Nothing here checks that the name is non-null
        /// or that status lies in any range.
        /// </summary>
        public string recvFilename;
        public short status;
        
        public _DFaxManEvents_FaxReceivedEvent(string recvFilename, short status) {
            this.recvFilename = recvFilename;
            this.status = status;
        }
    }
    
    public delegate void _DFaxManEvents_FaxReceivedEventHandler(object sender, _DFaxManEvents_FaxReceivedEvent e);
    
    public class _DFaxManEvents_FaxStatusEvent {
        
        public short device;
        public short status;
        
        public _DFaxManEvents_FaxStatusEvent(short device, short status) {
            this.device = device;
            this.status = status;
        }
    }
    
    public delegate void _DFaxManEvents_FaxStatusEventHandler(object sender, _DFaxManEvents_FaxStatusEvent e);
    
    public class _DFaxManEvents_ClickRowEvent {
        
        public int row;
        
        public _DFaxManEvents_ClickRowEvent(int row) {
            this.row = row;
        }
    }
    
    public delegate void _DFaxManEvents_ClickRowEventHandler(object sender, _DFaxManEvents_ClickRowEvent e);
    
    public class _DFaxManEvents_FaxLogAddEvent {
        
        public short logType;
        public int faxID;
        public int logIndex;
        
        public _DFaxManEvents_FaxLogAddEvent(short logType, int faxID, int logIndex) {
            this.logType = logType;
            this.faxID = faxID;
            this.logIndex = logIndex;
        }
    }
    
    public delegate void _DFaxManEvents_FaxLogAddEventHandler(object sender, _DFaxManEvents_FaxLogAddEvent e);
    
    public class _DFaxManEvents_FaxLogRemoveEvent {
        
        /// <summary>
        /// A removal comes with only the fax ID and no log index, so a handler finds the entry to
        /// drop by matching this ID.
        /// </summary>
        public int faxID;
        
        public _DFaxManEvents_FaxLogRemoveEvent(int faxID) {
            this.faxID = faxID;
        }
    }
    
    public delegate void _DFaxManEvents_FaxLogRemoveEventHandler(object sender, _DFaxManEvents_FaxLogRemoveEvent e);
    
    public class _DFaxManEvents_MouseDownEvent {
        
        /// <summary>
        /// MouseDown, MouseMove and MouseUp carry the same four fields in separate classes, so code
        /// shared among their handlers must copy the fields out rather than take one argument type.
        /// </summary>
        public short button;
        public short shift;
        public int x;
        public int y;
        
        public _DFaxManEvents_MouseDownEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    public delegate void _DFaxManEvents_MouseDownEventHandler(object sender, _DFaxManEvents_MouseDownEvent e);
    
    public class _DFaxManEvents_MouseMoveEvent {
        
        public short button;
        public short shift;
        public int x;
        public int y;
        
        public _DFaxManEvents_MouseMoveEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    public delegate void _DFaxManEvents_MouseMoveEventHandler(object sender, _DFaxManEvents_MouseMoveEvent e);
    
    public class _DFaxManEvents_MouseUpEvent {
        
        public short button;
        public short shift;
        public int x;
        public int y;
        
        public _DFaxManEvents_MouseUpEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    public delegate void _DFaxManEvents_MouseUpEventHandler(object sender, _DFaxManEvents_MouseUpEvent e);
}
