/*
 * Implements the FmPrint._IFmPrinterEvents interface for COM interop and relays each PrintComplete
 * callback to the AxFmPrinter instance given at construction.
 */
namespace AxFmPrint
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxFmPrinterEventMulticaster : FmPrint._IFmPrinterEvents {
        private AxFmPrinter parent;
                
        public AxFmPrinterEventMulticaster(AxFmPrinter parent){
            this.parent = parent;
        }
        
        public virtual void PrintComplete(){
            System.EventArgs e = new System.EventArgs();
            // The parent is passed as sender, so handlers see the AxFmPrinter wrapper rather than
            // this relay object.
            parent.RaiseOnPrintComplete(parent, e);
        }
    }
}
