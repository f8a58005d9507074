using System.IO;
using System.Windows.Forms;

namespace MEDREC
{
    /// <summary>
    /// Form helpers of the summary sheet.
    /// </summary>
    public class FormUtility
    {
        /// <summary>
        /// Empties the entry controls inside the container.
        /// </summary>
        public void clearValues(Control container)
        {
            foreach (Control control in container.Controls)
            {
                if (control is TextBoxBase)
                    control.Text = "";
                else if (control is ComboBox)
                    ((ComboBox)control).SelectedIndex = -1;
                else if (control is CheckBox)
                    ((CheckBox)control).Checked = false;
                clearValues(control);
            }
        }

        public byte[] convertFileToBinary(string path)
        {
            return File.ReadAllBytes(path);
        }
    }
}
