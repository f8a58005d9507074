namespace MEDREC
{
  public partial class SummarySheet
  {
    private UserContext session;
    private System.Action<string> statusListener;
    private string title = "";
    private string ht = "";
    private string visitDate = "";
    private string elwewyUkmd = "";
    private long patientID, visitID, hApypQIq1a, mSJyaRCUoL;
    private long dL2yGqtTMd;
    private bool ignoreQuickRefresh, hx;
    private MedrecConstants.FunctionMode opMode;
    private MEDREC.DeletionType deletionType;
    private FormUtility formUtility = new FormUtility();
    private JalleVel.GeneralUtility generalUtility = new JalleVel.GeneralUtility();

    /// <summary>
    /// The summary sheet of one patient for the signed-in user; listener receives the status text.
    /// </summary>
    public SummarySheet(UserContext session, string title, System.Action<string> listener, long patientID)
    {
      InitializeComponent();
      this.session = session;
      this.title = title;
      statusListener = listener;
      this.patientID = patientID;
      Text = title;
      id.Text = patientID.ToString();
    }

    private void SummarySheet_Load(object sender, System.EventArgs e)
    {
      SidePanelSplit.SplitterDistance = 200;
      LoadTemplatesAndAllergies();
    }

    /// <summary>
    /// Sets the sheet up for the patient and visit in the fields
    /// </summary>
    private void SetSummarySheet()
    {
      Text = title + " - " + txtVistingDate.Text;
      SetReadOnly(false, NameGroup);
      SetReadOnly(false, NameCopyGroup);
    }

    /// <summary>
    /// Makes the entry controls inside the container read-only or editable
    /// </summary>
    private void SetReadOnly(bool readOnly, System.Windows.Forms.Control container)
    {
      foreach (System.Windows.Forms.Control control in container.Controls)
      {
        if (control is System.Windows.Forms.TextBoxBase)
        {
          ((System.Windows.Forms.TextBoxBase)control).ReadOnly = readOnly;
        }
        else if (control is System.Windows.Forms.DataGridView)
        {
          ((System.Windows.Forms.DataGridView)control).ReadOnly = readOnly;
        }
        SetReadOnly(readOnly, control);
      }
    }

    /// <summary>
    /// Loads the quick templates and the patient's allergies
    /// </summary>
    private void LoadTemplatesAndAllergies()
    {
      try
      {
        Database database = new Database();
        QuickTemplateList.Items.Clear();
        System.Data.DataTable templates = database.getData("SELECT TEMPLATECODE, TEMPLATENAME FROM TEMPLATE ORDER BY TEMPLATENAME", session.ConnectionString);
        if (templates != null)
        {
          foreach (System.Data.DataRow row in templates.Rows)
          {
            QuickTemplateList.Items.Add(row[0].ToString(), row[1].ToString(), -1);
          }
        }
        MedicationAllergyGrid.Rows.Clear();
        FoodAllergyGrid.Rows.Clear();
        EnvironmentalAllergyGrid.Rows.Clear();
        System.Data.DataTable allergies = database.getData("SELECT ALLERGYID, ALLERGYTYPE, ALLERGY FROM PATIENTALLERGY WHERE PATIENTID=@p0 ORDER BY ALLERGYID", session.ConnectionString, patientID);
        if (allergies != null)
        {
          foreach (System.Data.DataRow row in allergies.Rows)
          {
            System.Windows.Forms.DataGridView grid = AllergyGrid((MEDREC.DeletionType)System.Convert.ToInt32(row[1]));
            int index = grid.Rows.Add(row[2].ToString());
            grid.Rows[index].Tag = row[0];
          }
        }
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), "LoadTemplatesAndAllergies", ex.Message);
      }
    }

    private System.Windows.Forms.DataGridView AllergyGrid(MEDREC.DeletionType type)
    {
      if (type == MEDREC.DeletionType.MedicationAllergies)
      {
        return MedicationAllergyGrid;
      }
      return type == MEDREC.DeletionType.FoodAllergies ? FoodAllergyGrid : EnvironmentalAllergyGrid;
    }

    /// <summary>
    /// Run on Yes to the prompt before a new visit. What it is to do is told only by that prompt, a hidden
    /// string, so nothing is done here (see README).
    /// </summary>
    private void j3FEjKGbO(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Right click on an allergy grid: marks the allergy type for deletion and shows the Delete menu
    /// </summary>
    private void AllergyGrid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (e.Button == System.Windows.Forms.MouseButtons.Right)
      {
        deletionType = sender == MedicationAllergyGrid ? MEDREC.DeletionType.MedicationAllergies : sender == FoodAllergyGrid ? MEDREC.DeletionType.FoodAllergies : MEDREC.DeletionType.EnviornmentalAllergies;
        DeleteMenu.Show((System.Windows.Forms.Control)sender, e.X, e.Y);
      }
    }
  }
}
