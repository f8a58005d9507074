/*
 * Declares a nested enum with two position values, SelectOption and DocumentAsso.
 */
using System.Windows.Forms;

namespace MEDREC {
    public class WizardStatus {
        public enum CurrentPosition {
            SelectOption,
            DocumentAsso
        }
    }
}
