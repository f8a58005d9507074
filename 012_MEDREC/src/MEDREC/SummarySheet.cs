/*
 * Keeps the SummarySheet form's document tree and quick template list up to date, starts a new
 * summary sheet, owner-draws the main tabs, and handles deleting templates and allergies,
 * capturing a signature and copying name fields. DocumentQuickRefresh files a document node under
 * a date node, and btnNewPatient_Click attaches it to a DocViewer's Set_Quick event; the shared
 * ignoreQuickRefresh flag makes a call that does the work be followed by one that only clears the
 * flag. QuickTemplateList_MouseUp sets the deletionType field before showing DeleteMenu, and
 * DeleteMenuItem_Click reads that field to decide what to delete. A bold font on a quick template
 * item blocks its deletion until DocumentQuickRefresh is asked to reset fonts. All methods except
 * Control_KeyPress catch every exception and pass its message to ErrorLogger, so failures end the
 * handler early instead of reaching the caller.
 */
namespace MEDREC
{
  public partial class SummarySheet : System.Windows.Forms.Form
  {
    /// <summary>
    /// Adds the refreshed document to the document tree under its date node
    /// </summary>
    /// <param name="documentID"></param>
    /// <param name="resetOpenedFonts"></param>
    /// <param name="documentDate"></param>
    /// <param name="updateMode"></param>
    /// <param name="tabID"></param>
    private void DocumentQuickRefresh(long documentID, bool resetOpenedFonts, string documentDate, bool updateMode, long tabID)
    {
      try
      {
        // The flag works as a toggle. When it is false the call does its work and then sets it
        // true, so the next call only sets it back to false. For example, three calls in a row run
        // as processed, skipped, processed.
        if (!ignoreQuickRefresh)
        {
          // Bold items are the ones DeleteMenuItem_Click refuses to delete, so resetting them to
          // regular style removes that block.
          if (resetOpenedFonts)
          {
            foreach (System.Windows.Forms.ListViewItem templateItem in QuickTemplateList.Items)
            {
              if (templateItem.Font.Bold)
              {
                // The font is rebuilt at 8 points in regular style, using a family name decoded at
                // run time.
                templateItem.Font = new System.Drawing.Font(StringDecoder.DecodeUnicodeBase64("TQBpAGMAcgBvAHMAbwBmAHQAIABTAGEAbgBzACAAUwBlAHIAaQBmAA=="), 8, System.Drawing.FontStyle.Regular);
              }
            }
          }
          System.Windows.Forms.TreeNode[] dateNodes;
          System.Windows.Forms.TreeNode dateNode, documentNode;
          Database database;
          string extension;
          if (updateMode)
          {
            // The date text is parsed and then re-formatted into the key used as both Name and
            // Text of the date node. If documentDate cannot be parsed, Convert throws before the
            // flag is set, the catch logs the error, and the flag stays as it was.
            string nodeKey = System.Convert.ToDateTime(documentDate).ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQAgAGgAaAA6AG0AbQA6AHMAcwAgAHQAdAA="));
            // Find with searchAllChildren set to true matches on node Name at every depth of the
            // tree, not only among the root date nodes.
            dateNodes = DocumentTree.Nodes.Find(nodeKey, true);
            documentNode = new System.Windows.Forms.TreeNode();
            // The document node's Name holds the document ID, so the node can later be found by
            // ID. Its Text holds the file name from the database.
            documentNode.Name = documentID.ToString();
            database = new Database();
            documentNode.Text = database.Get_FileName(documentID, session.ConnectionString);
            documentNode.ForeColor = System.Drawing.Color.Blue;
            // Path.GetExtension keeps the leading dot, so the decoded strings it is compared with
            // are whole extensions including the dot.
            extension = System.IO.Path.GetExtension(documentNode.Text);
            // No date node with this key exists yet, so one is created, given icon 0 and added at
            // the root.
            if (dateNodes.Length == 0)
            {
              dateNode = new System.Windows.Forms.TreeNode();
              dateNode.Name = nodeKey;
              dateNode.Text = nodeKey;
              dateNode.ForeColor = System.Drawing.Color.Black;
              dateNode.ImageIndex = 0;
              // The icon index is chosen from the extension by comparing it with decoded strings.
              // Some tests lower-case the extension first and others compare it as it is. When no
              // test matches, the node keeps its default ImageIndex.
              if (extension == StringDecoder.DecodeUnicodeBase64("") || extension == StringDecoder.DecodeUnicodeBase64(""))
              {
                documentNode.ImageIndex = 2;
              }
              else if (extension == StringDecoder.DecodeUnicodeBase64(""))
              {
                documentNode.ImageIndex = 1;
              }
              else if (extension.ToLower() == StringDecoder.DecodeUnicodeBase64("") || extension.ToLower() == StringDecoder.DecodeUnicodeBase64(""))
              {
                documentNode.ImageIndex = 3;
              }
              // The new date node is added to the tree before the document node is placed under
              // it, which happens after the if/else.
              DocumentTree.Nodes.Add(dateNode);
            }
            else
            {
              // Only the first match is used if several nodes share the key.
              dateNode = dateNodes[0];
              if (extension == StringDecoder.DecodeUnicodeBase64("") || extension == StringDecoder.DecodeUnicodeBase64(""))
              {
                documentNode.ImageIndex = 2;
              }
              else if (extension == StringDecoder.DecodeUnicodeBase64(""))
              {
                documentNode.ImageIndex = 1;
              }
              else if (extension.ToLower() == StringDecoder.DecodeUnicodeBase64("") || extension == StringDecoder.DecodeUnicodeBase64(""))
              {
                documentNode.ImageIndex = 3;
              }
              else if (extension.ToLower() == StringDecoder.DecodeUnicodeBase64("LgBiAG0AcAA="))
              {
                documentNode.ImageIndex = 6;
              }
              else if (extension.ToLower() == StringDecoder.DecodeUnicodeBase64(""))
              {
                documentNode.ImageIndex = 7;
              }
              else if (extension.ToLower() == StringDecoder.DecodeUnicodeBase64("") || extension.ToLower() == StringDecoder.DecodeUnicodeBase64(""))
              {
                documentNode.ImageIndex = 8;
              }
            }
            // The document is added under the date node, and then that node's children are sorted.
            dateNode.Nodes.Add(documentNode);
            // The flag is raised during sorting, so any call into this method while SortNodes runs
            // takes the skip branch.
            ignoreQuickRefresh = true;
            TreeNodeUtilities.SortNodes(dateNode, true);
            ignoreQuickRefresh = false;
            DocumentTree.Refresh();
          }
          // This is reached even when updateMode is false, so a non-update call still uses up the
          // next call's turn.
          ignoreQuickRefresh = true;
        }
        else
        {
          // A skipped call only clears the flag, so the call after it does the work again.
          ignoreQuickRefresh = false;
        }
      }
      catch (System.Exception ex)
      {
        // Exceptions are logged with two fixed decoded strings, a third decoded string and the
        // exception message, and are not rethrown.
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64(""), ex.Message);
      }
    }
    
    /// <summary>
    /// Method to Create new Summary Sheet document
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void btnNewPatient_Click(object sender, System.EventArgs e)
    {
      try
      {
        // KDIy1pcGMb is made read-only before either branch runs. The outer else branch later
        // enables it and empties its text.
        KDIy1pcGMb.ReadOnly = true;
        // The selected tab's Text is compared with four decoded strings. The first uses the same
        // encoded string that is later passed to SelectTab.
        if (MainTabs.SelectedTab.Text != StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQAgAFMAaABlAGUAdAA=")
          && MainTabs.SelectedTab.Text != StringDecoder.DecodeUnicodeBase64("UAByAG8AZwByAGUAcwBzACAATgBvAHQAZQBzAA==")
          && MainTabs.SelectedTab.Text != StringDecoder.DecodeUnicodeBase64("")
          && MainTabs.SelectedTab.Text != StringDecoder.DecodeUnicodeBase64(""))
        {
          // File.Exists returns false rather than throwing when ht is null or not a usable path,
          // so that case falls to the reset branch.
          if (System.IO.File.Exists(ht))
          {
            // If the user answers Yes, j3FEjKGbO is called with the same sender and event args,
            // and none of the reset steps below run.
            if (System.Windows.Forms.MessageBox.Show(StringDecoder.DecodeUnicodeBase64("RABvACAAeQBvAHUAIAB3AGEAbgB0ACAAdABvACAAcwBhAHYAZQAgAFAAYQB0AGkAZQBuAHQAJwBzACAAaQBuAGYAbwByAG0AYQB0AGkAbwBuACAAaQBuAHQAbwAgAHQAaABlACAARgBpAGwAZQAgAFIAbwBvAG0APwA="), title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
              j3FEjKGbO(sender, e);
            }
            else
            {
              DocViewer viewer = new DocViewer(title, session, dL2yGqtTMd);
              // visitingDt, PatientID and VisitingID are set through the DocViewer type, not the
              // viewer instance, so every DocViewer shares them. They are set before viewer.Close
              // runs.
              DocViewer.visitingDt = System.Convert.ToDateTime(visitDate).ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQAgAEgASAA6AG0AbQA6AHMAcwA="));
              DocViewer.PatientID = patientID;
              DocViewer.VisitingID = visitID;
              viewer.Close(session.ConnectionString);
              // The selected tab's Name must parse as a 64-bit integer. Otherwise Convert throws,
              // the catch logs it, and the clearing and tab selection below are skipped.
              viewer.TabID = System.Convert.ToInt64(MainTabs.SelectedTab.Name);
              formUtility.clearValues(NameGroup);
              formUtility.clearValues(NameCopyGroup);
              LoadTemplatesAndAllergies();
              BgP0Pb4CZM.SelectedIndex = 0;
              // SelectTab with a string argument selects the tab page whose Name matches that
              // string.
              MainTabs.SelectTab(StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQAgAFMAaABlAGUAdAA="));
              viewer.username = session.USERNAME;
              // DocumentQuickRefresh is subscribed so that the viewer's Set_Quick event can add
              // refreshed documents to this form's tree.
              viewer.Set_Quick += new MEDREC.DocViewer.QuickRefresh(DocumentQuickRefresh);
            }
          }
          else
          {
            // The visit and patient IDs and two other counters are set to zero for the new sheet.
            // SaveSignature_Click later saves under whatever patientID holds.
            visitID = 0;
            patientID = 0;
            hApypQIq1a = 0;
            mSJyaRCUoL = 0;
            // The server time is turned into a string and parsed back. This cuts the value to the
            // precision of the format before it goes into the picker.
            kY4EjGo1Qn.Value = System.Convert.ToDateTime(generalUtility.GetDateTimeofServer().ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQAgAEgASAA6AG0AbQA6AHMAcwA=")));
            txtVistingDate.Text = generalUtility.GetDateTimeofServer().ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQAgAEgASAA6AG0AbQA6AHMAcwA="));
            // visitDate keeps the long-format text, and then the box is rewritten with a second,
            // shorter format string parsed from that same value.
            visitDate = txtVistingDate.Text;
            txtVistingDate.Text = System.Convert.ToDateTime(visitDate).ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
            qe5yjGUAY9.Value = System.Convert.ToDateTime(generalUtility.GetDateTimeofServer().ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQA=")));
            id.Text = "";
            SetSummarySheet();
            hx = true;
            opMode = MedrecConstants.FunctionMode.AddPatient;
            formUtility.clearValues(NameGroup);
            formUtility.clearValues(NameCopyGroup);
            elwewyUkmd = "";
            // The grids are emptied before LoadTemplatesAndAllergies so that its rows are not
            // added after stale ones.
            jo.Rows.Clear();
            cT2EpmZVkn.Rows.Clear();
            MedicationAllergyGrid.Rows.Clear();
            FoodAllergyGrid.Rows.Clear();
            EnvironmentalAllergyGrid.Rows.Clear();
            LoadTemplatesAndAllergies();
            KDIy1pcGMb.Text = "";
            BgP0Pb4CZM.SelectedIndex = 0;
            MainTabs.SelectTab(StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQAgAFMAaABlAGUAdAA="));
            // opMode was just set to AddPatient. Which branch runs depends on whether its name
            // matches the decoded string.
            if (opMode.ToString() != StringDecoder.DecodeUnicodeBase64("QQBkAGQAUABhAHQAaQBlAG4AdAA="))
            {
              SetReadOnly(true, MedicationAllergyGroup);
              SetReadOnly(true, FoodAllergyGroup);
              SetReadOnly(true, EnvironmentalAllergyGroup);
              SetReadOnly(true, JKlyIr004V);
              SetReadOnly(true, IPKyzou6sD);
            }
            else
            {
              // In this branch only the grids are made editable directly. The other branch locks
              // whole groups through SetReadOnly.
              MedicationAllergyGrid.ReadOnly = false;
              FoodAllergyGrid.ReadOnly = false;
              EnvironmentalAllergyGrid.ReadOnly = false;
              K2Kq979EJA.ReadOnly = false;
            }
          }
        }
        else
        {
          // This branch runs when the selected tab's text matched one of the four strings. It
          // resets like the branch above, and also clears jx and the K2Kq979EJA rows and enables
          // KDIy1pcGMb.
          visitID = 0;
          patientID = 0;
          hApypQIq1a = 0;
          mSJyaRCUoL = 0;
          kY4EjGo1Qn.Value = System.Convert.ToDateTime(generalUtility.GetDateTimeofServer().ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQAgAEgASAA6AG0AbQA6AHMAcwA=")));
          txtVistingDate.Text = generalUtility.GetDateTimeofServer().ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQAgAEgASAA6AG0AbQA6AHMAcwA="));
          visitDate = txtVistingDate.Text;
          txtVistingDate.Text = System.Convert.ToDateTime(visitDate).ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
          id.Text = "";
          SetSummarySheet();
          BgP0Pb4CZM.SelectedIndex = 0;
          opMode = MedrecConstants.FunctionMode.AddPatient;
          hx = true;
          formUtility.clearValues(NameGroup);
          formUtility.clearValues(NameCopyGroup);
          elwewyUkmd = "";
          formUtility.clearValues(jx);

          KDIy1pcGMb.Text = "";
          KDIy1pcGMb.Enabled = true;
          K2Kq979EJA.Rows.Clear();
          jo.Rows.Clear();
          cT2EpmZVkn.Rows.Clear();
          MedicationAllergyGrid.Rows.Clear();
          FoodAllergyGrid.Rows.Clear();
          EnvironmentalAllergyGrid.Rows.Clear();
          LoadTemplatesAndAllergies();
          qe5yjGUAY9.Value = System.Convert.ToDateTime(generalUtility.GetDateTimeofServer().ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQA=")));
          // The picker is set a second time from a new server time read, after the templates and
          // allergies are reloaded.
          kY4EjGo1Qn.Value = System.Convert.ToDateTime(generalUtility.GetDateTimeofServer().ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQAgAEgASAA6AG0AbQA6AHMAcwA=")));
          if (opMode.ToString() != StringDecoder.DecodeUnicodeBase64("QQBkAGQAUABhAHQAaQBlAG4AdAA="))
          {
            SetReadOnly(true, MedicationAllergyGroup);
            SetReadOnly(true, FoodAllergyGroup);
            SetReadOnly(true, EnvironmentalAllergyGroup);
            SetReadOnly(true, JKlyIr004V);
            SetReadOnly(true, IPKyzou6sD);
          }
          else
          {
            MedicationAllergyGrid.ReadOnly = false;
            FoodAllergyGrid.ReadOnly = false;
            EnvironmentalAllergyGrid.ReadOnly = false;
            K2Kq979EJA.ReadOnly = false;
          }
        }
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64(""), ex.Message);
      }
    }
    
    /// <summary>
    /// To hide SidepagePanel
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void HideSidePanel_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Collapsing Panel1 gives the whole split container to the other panel.
        // ShowSidePanel_Click undoes it.
        SidePanelSplit.Panel1Collapsed = true;
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64(""), ex.Message);
      }
    }
    
    /// <summary>
    /// To Show Sidepagepanel
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ShowSidePanel_Click(object sender, System.EventArgs e)
    {
      try
      {
        SidePanelSplit.Panel1Collapsed = false;
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64(""), ex.Message);
      }
    }
    
    /// <summary>
    /// To draw the system tabs
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MainTabs_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
    {
      try
      {
        // DrawItem is raised only when the tab control's DrawMode is owner-draw. This handler only
        // adds error logging around DrawTabItem.
        DrawTabItem(e);
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64("dABiAE0AYQBpAG4AXwBEAHIAYQB3AEkAdABlAG0A"), ex.Message);
      }
    }
    /// <summary>
    /// Paints one tab header. The selected tab gets a bold 8-point font from a decoded family name,
    /// a yellow background and crimson text; other tabs use the event's font, a transparent
    /// background and midnight-blue text. The fill is 2 pixels shorter than the bounds, and the
    /// text box starts 3 pixels lower and is 3 pixels shorter, centered horizontally. For example,
    /// bounds (10, 2, 80, 20) give a fill of (10, 2, 80, 18) and a text box of (10, 5, 80, 17). The
    /// font is disposed only when it was created here, because e.Font belongs to the event args.
    /// </summary>
    private void DrawTabItem(System.Windows.Forms.DrawItemEventArgs e)
    {
      try
      {
        System.Drawing.Font tabFont;
        System.Drawing.Brush backBrush, textBrush;
        if (e.Index == MainTabs.SelectedIndex)
        {
          tabFont = new System.Drawing.Font(StringDecoder.DecodeUnicodeBase64("TQBpAGMAcgBvAHMAbwBmAHQAIABTAGEAbgBzACAAUwBlAHIAaQBmAA=="), 8, System.Drawing.FontStyle.Bold);
          backBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
          textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Crimson);
        }
        else
        {
          tabFont = e.Font;
          backBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Transparent);
          textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.MidnightBlue);
        }
        string tabText = MainTabs.TabPages[e.Index].Text;
        System.Drawing.StringFormat format = new System.Drawing.StringFormat();
        format.Alignment = System.Drawing.StringAlignment.Center;
        System.Drawing.Rectangle backBounds = e.Bounds;
        backBounds.Height = e.Bounds.Height - 2;
        e.Graphics.FillRectangle(backBrush, backBounds);
        System.Drawing.Rectangle textBounds = e.Bounds;
        textBounds = new System.Drawing.Rectangle(textBounds.X, textBounds.Y + 3, textBounds.Width, textBounds.Height - 3);
        e.Graphics.DrawString(tabText, tabFont, textBrush, textBounds, format);
        format.Dispose();
        if (e.Index == MainTabs.SelectedIndex)
        {
          tabFont.Dispose();
          backBrush.Dispose();
        }
        else
        {
          backBrush.Dispose();
          textBrush.Dispose();
        }
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64(""), ex.Message);
      }
    }
    
    /// <summary>
    /// Event OnKeyPress set the handled
    /// property to false
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Control_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Leaving Handled false lets the key go on to the control's normal processing.
      e.Handled = false;
    }
    
    /// <summary>
    /// Writes the session log for the user and
    /// notifies the listener on close
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SummarySheet_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      try
      {
        // The user's session is closed in the database first. If that throws, the status listener
        // is not invoked. e.Cancel is never set, so the form still closes.
        SummarySheetData sessionData = new SummarySheetData(session.ConnectionString);
        sessionData.CloseUserSession(session.USERCODE);
        statusListener.Invoke(StringDecoder.DecodeUnicodeBase64("VwBvAHIAawBpAG4AZwAgAG8AbgAgAGMAaABhAHIAdAAgAGYAbwByADoAIAA="));
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64(""), ex.Message);
      }
    }
    
    /// <summary>
    /// Method to select the type of deletion
    /// Templates can be removed from Quick
    /// Refresh
    /// Allegies can be removed from Medical Condition Page
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DeleteMenuItem_Click(object sender, System.EventArgs e)
    {
      try
      {
        SummarySheetData templateData;
        int index;
        // deletionType must be set before the menu item is clicked. QuickTemplateList_MouseUp sets
        // it to Templates.
        if (deletionType == MEDREC.DeletionType.Templates)
        {
          if (QuickTemplateList.SelectedItems.Count == 1)
          {
            // A bold item cannot be deleted. The user is told so, and the handler returns without
            // deleting anything.
            if (QuickTemplateList.SelectedItems[0].Font.Bold)
            {
              System.Windows.Forms.MessageBox.Show(QuickTemplateList.SelectedItems[0].Text + StringDecoder.DecodeUnicodeBase64("IABpAHMAIABvAHAAZQBuAGUAZAAgAGYAcgBvAG0AIABRAHUAaQBjAGsAIABUAGUAbQBwAGwAYQB0AGUALgAgAEMAbABvAHMAZQAgAGkAdAAgAGIAZQBmAG8AcgBlACAAZABlAGwAZQB0AGUALgA="), title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
              return;
            }
            if (System.Windows.Forms.MessageBox.Show(StringDecoder.DecodeUnicodeBase64("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUALAAgAHkAbwB1ACAAdwBhAG4AdAAgAHQAbwAgAGQAZQBsAGUAdABlACAA") + QuickTemplateList.SelectedItems[0].Text + StringDecoder.DecodeUnicodeBase64(""), title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
              templateData = new SummarySheetData(session.ConnectionString);
              // The item is removed from the list only if DeleteTemplate reports success and the
              // item's key is still found. The item's Name must parse as a 64-bit ID.
              if (templateData.DeleteTemplate(System.Convert.ToInt64(QuickTemplateList.SelectedItems[0].Name)))
              {
                if (QuickTemplateList.Items.Find(QuickTemplateList.SelectedItems[0].Name, true).Length > 0)
                {
                  QuickTemplateList.Items.RemoveByKey(QuickTemplateList.SelectedItems[0].Name);
                  QuickTemplateList.Refresh();
                }
              }
            }
          }
          else
          {
            // This branch also runs when nothing is selected. Then the bold check loop does
            // nothing, the prompt shows a count of 0, and nothing is deleted.
            index = 0;
            // A single bold item in the selection cancels the whole multi-delete before any prompt
            // is shown.
            for (; index < QuickTemplateList.SelectedItems.Count; index++)
            {
              if (QuickTemplateList.SelectedItems[index].Font.Bold)
              {
                System.Windows.Forms.MessageBox.Show(QuickTemplateList.SelectedItems[index].Text + StringDecoder.DecodeUnicodeBase64("IABpAHMAIABvAHAAZQBuAGUAZAAgAGYAcgBvAG0AIABRAHUAaQBjAGsAIABUAGUAbQBwAGwAYQB0AGUALgAgAEMAbABvAHMAZQAgAGkAdAAgAGIAZQBmAG8AcgBlACAAZABlAGwAZQB0AGUALgA="), title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
              }
            }
            if (System.Windows.Forms.MessageBox.Show(StringDecoder.DecodeUnicodeBase64("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUALAAgAHkAbwB1ACAAdwBhAG4AdAAgAHQAbwAgAGQAZQBsAGUAdABlACAA") + QuickTemplateList.SelectedItems.Count + StringDecoder.DecodeUnicodeBase64("IAB0AGUAbQBwAGwAYQB0AGUAcwAgAGYAcgBvAG0AIABRAHUAaQBjAGsAIABUAGUAbQBwAGwAYQB0AGUAPwA="), title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
              templateData = new SummarySheetData(session.ConnectionString);
              // Items are walked from the last one down, so removing an item never shifts one that
              // has not been visited yet. For example, with items 0 to 4 and items 1 and 3
              // selected, the order is 4, 3 (removed), 2, 1 (removed), 0.
              index = QuickTemplateList.Items.Count - 1;
              for (; index >= 0; index--)
              {
                if (QuickTemplateList.Items[index].Selected)
                {
                  if (templateData.DeleteTemplate(System.Convert.ToInt64(QuickTemplateList.Items[index].Name)))
                  {
                    if (QuickTemplateList.Items.Find(QuickTemplateList.Items[index].Name, true).Length > 0)
                    {
                      QuickTemplateList.Items.RemoveByKey(QuickTemplateList.Items[index].Name);
                      QuickTemplateList.Refresh();
                    }
                  }
                }
              }
            }
          }
        }
        else if (deletionType == MEDREC.DeletionType.MedicationAllergies || deletionType == MEDREC.DeletionType.FoodAllergies || deletionType == MEDREC.DeletionType.EnviornmentalAllergies)
        {
          if (System.Windows.Forms.MessageBox.Show(StringDecoder.DecodeUnicodeBase64("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUAIAB5AG8AdQAgAHcAYQBuAHQAIAB0AG8AIABkAGUAbABlAHQAZQAgAHMAZQBsAGUAYwB0AGUAZAAgAEEAbABsAGUAcgBnAHkAIABEAGUAdABhAGkAbAA/AA=="), title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
          {
            // Only the grid that matches deletionType is scanned. A row counts as selected if any
            // one of its cells is in the selected-cell collection.
            Allergies allergies = new Allergies(session);
            int cellIndex;
            if (deletionType == MEDREC.DeletionType.MedicationAllergies)
            {
              System.Windows.Forms.DataGridViewSelectedCellCollection selectedCells = MedicationAllergyGrid.SelectedCells;
              index = 0;
              // After a row is removed, index is stepped back so the row that moves into that slot
              // is checked. For example, with rows A, B, C and B and C selected, B goes at index
              // 1, index returns to 1, C goes, and the loop ends with one row left.
              for (; index < MedicationAllergyGrid.Rows.Count; index++)
              {
                cellIndex = 0;
                for (; cellIndex < MedicationAllergyGrid.Rows[index].Cells.Count; cellIndex++)
                {
                  if (selectedCells.Contains(MedicationAllergyGrid.Rows[index].Cells[cellIndex]))
                  {
                    // The row's Tag must hold the allergy detail ID as text. A null Tag throws,
                    // and rows already deleted before that stay deleted.
                    allergies.Delete_AllergyDetails(System.Convert.ToInt64(MedicationAllergyGrid.Rows[index].Tag.ToString()));
                    MedicationAllergyGrid.Rows.RemoveAt(index);
                    index--;
                    // The break stops checking the removed row's remaining cells, so a row with
                    // several selected cells is deleted once.
                    break;
                  }
                }
              }
            }
            else if (deletionType == MEDREC.DeletionType.FoodAllergies)
            {
              System.Windows.Forms.DataGridViewSelectedCellCollection selectedCells = FoodAllergyGrid.SelectedCells;
              index = 0;
              for (; index < FoodAllergyGrid.Rows.Count; index++)
              {
                cellIndex = 0;
                for (; cellIndex < FoodAllergyGrid.Rows[index].Cells.Count; cellIndex++)
                {
                  if (selectedCells.Contains(FoodAllergyGrid.Rows[index].Cells[cellIndex]))
                  {
                    // This is the same delete-and-step-back pattern, applied to the food allergy
                    // grid.
                    allergies.Delete_AllergyDetails(System.Convert.ToInt64(FoodAllergyGrid.Rows[index].Tag.ToString()));
                    FoodAllergyGrid.Rows.RemoveAt(index);
                    index--;
                    break;
                  }
                }
              }
            }
            else if (deletionType == MEDREC.DeletionType.EnviornmentalAllergies)
            {
              System.Windows.Forms.DataGridViewSelectedCellCollection selectedCells = EnvironmentalAllergyGrid.SelectedCells;
              index = 0;
              for (; index < EnvironmentalAllergyGrid.Rows.Count; index++)
              {
                cellIndex = 0;
                for (; cellIndex < EnvironmentalAllergyGrid.Rows[index].Cells.Count; cellIndex++)
                {
                  if (selectedCells.Contains(EnvironmentalAllergyGrid.Rows[index].Cells[cellIndex]))
                  {
                    // This is the same delete-and-step-back pattern, applied to the environmental
                    // allergy grid.
                    allergies.Delete_AllergyDetails(System.Convert.ToInt64(EnvironmentalAllergyGrid.Rows[index].Tag.ToString()));
                    EnvironmentalAllergyGrid.Rows.RemoveAt(index);
                    index--;
                    break;
                  }
                }
              }
            }
          }
        }
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64(""), ex.Message);
      }
    }
    
    /// <summary>
    /// To give popups for quick refresh
    /// Right Click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void QuickTemplateList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      try
      {
        // GetItemAt returns null when the point is not over an item. A click on empty space
        // therefore shows no menu and leaves deletionType unchanged.
        System.Windows.Forms.ListViewItem clickedItem = QuickTemplateList.GetItemAt(e.X, e.Y);
        if (clickedItem != null)
        {
          // Only a right click sets the deletion mode and opens the context menu at the mouse
          // position within the list.
          if (e.Button == System.Windows.Forms.MouseButtons.Right)
          {
            deletionType = MEDREC.DeletionType.Templates;
            DeleteMenu.Show(QuickTemplateList, e.X, e.Y);
          }
        }
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64("bAB2AFEAdQBpAGMAawBUAGUAbQBwAGwAYQB0AGUAXwBNAG8AdQBzAGUAVQBwAA=="), ex.Message);
      }
    }
    
    /// <summary>
    /// to save the signature for the sum sheet
    /// This is for making changes to update and save existing signature
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SaveSignature_Click(object sender, System.EventArgs e)
    {
      try
      {
        // ShowDialog blocks until the signature window closes, so FileName is read only after the
        // user is done.
        Signature_Pad.SignatureCreator signatureCreator = new Signature_Pad.SignatureCreator(title);
        ((System.Windows.Forms.Form)signatureCreator).ShowDialog();
        if (signatureCreator.FileName != "")
        {
          PatientSignature signatureData = new PatientSignature(session.ConnectionString);
          byte[] signature = signatureData.GetSignature(patientID);
          // The file chosen in the dialog is read into bytes, and those bytes are what get saved.
          signature = formUtility.convertFileToBinary(signatureCreator.FileName);
          // The signature is stored under the current patientID.
          signatureData.SaveSignature(patientID, signature);
        }
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64(""), ex.Message);
      }
    }
    
    /// <summary>
    /// to change the texchanged event of txtFName
    /// Set the text to cross referenced textboxes (cross reference)
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FirstNameCopy_TextChanged(object sender, System.EventArgs e)
    {
      try
      {
        // The trimmed first name is always read from txtFName, whichever control raised the event.
        txtFName2.Text = txtFName.Text.Trim();
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64(""), ex.Message);
      }
    }
   
    /// <summary>
    /// First name Text box crossreference
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FirstNameCrossReference_TextChanged(object sender, System.EventArgs e)
    {
      try
      {
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64("dAB4AHQATQBOAGEAbQBlAF8AVABlAHgAdABDAGgAYQBuAGcAZQBkAA=="), ex.Message);
      }
    }
    
    /// <summary>
    /// to change the texchanged event of txtLname
    /// Last name Text box cross reference
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LastNameCopy_TextChanged(object sender, System.EventArgs e)
    {
      try
      {
        // The trimmed last name is always read from txtLName, whichever control raised the event.
        txtLName2.Text = txtLName.Text.Trim();
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64("dAB4AHQATABOAGEAbQBlAF8AVABlAHgAdABDAGgAYQBuAGcAZQBkAA=="), ex.Message);
      }
    }
    
    /// <summary>
    /// Text box cross reference
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CrossReference_TextChanged(object sender, System.EventArgs e)
    {
      try
      {
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64("dAB4AHQAQQBnAGUAXwBUAGUAeAB0AEMAaABhAG4AZwBlAGQA"), ex.Message);
      }
    }
    
    /// <summary>
    /// CrossReference for Address
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void AddressCrossReference_TextChanged(object sender, System.EventArgs e)
    {
      try
      {
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64("dAB4AHQAQQBkAGQAcgBlAHMAcwBfAFQAZQB4AHQAQwBoAGEAbgBnAGUAZAA="), ex.Message);
      }
    }
    
    /// <summary>
    /// City Cross Referenece
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CityCrossReference_TextChanged(object sender, System.EventArgs e)
    {
      try
      {
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64("dAB4AHQAQwBpAHQAeQBfAFQAZQB4AHQAQwBoAGEAbgBnAGUAZAA="), ex.Message);
      }
    }
    
    /// <summary>
    /// zipcode cross reference for the demographics page
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ZipCodeCrossReference_TextChanged(object sender, System.EventArgs e)
    {
      try
      {
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64("dAB4AHQAWgBpAHAAQwBvAGQAZQBfAFQAZQB4AHQAQwBoAGEAbgBnAGUAZAA="), ex.Message);
      }
    }
    
    /// <summary>
    /// Marital Status cross reference for demographics page
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MaritalStatusCrossReference_Changed(object sender, System.EventArgs e)
    {
      try
      {
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64(""), ex.Message);
      }
    }
  }
}
