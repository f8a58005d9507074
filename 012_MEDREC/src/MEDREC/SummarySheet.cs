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
        if (!EHwyNyxpFL)
        {
          if (resetOpenedFonts)
          {
            foreach (System.Windows.Forms.ListViewItem templateItem in ip.Items)
            {
              if (templateItem.Font.Bold)
              {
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
            string nodeKey = System.Convert.ToDateTime(documentDate).ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQAgAGgAaAA6AG0AbQA6AHMAcwAgAHQAdAA="));
            dateNodes = Gvb0eTPilP.Nodes.Find(nodeKey, true);
            documentNode = new System.Windows.Forms.TreeNode();
            documentNode.Name = documentID.ToString();
            database = new Database();
            documentNode.Text = database.Get_FileName(documentID, hs.ConnectionString);
            documentNode.ForeColor = System.Drawing.Color.Blue;
            extension = System.IO.Path.GetExtension(documentNode.Text);
            if (dateNodes.Length == 0)
            {
              dateNode = new System.Windows.Forms.TreeNode();
              dateNode.Name = nodeKey;
              dateNode.Text = nodeKey;
              dateNode.ForeColor = System.Drawing.Color.Black;
              dateNode.ImageIndex = 0;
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
              Gvb0eTPilP.Nodes.Add(dateNode);
            }
            else
            {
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
            dateNode.Nodes.Add(documentNode);
            EHwyNyxpFL = true;
            TreeNodeUtilities.SortNodes(dateNode, true);
            EHwyNyxpFL = false;
            Gvb0eTPilP.Refresh();
          }
          EHwyNyxpFL = true;
        }
        else
        {
          EHwyNyxpFL = false;
        }
      }
      catch (System.Exception ex)
      {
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
        KDIy1pcGMb.ReadOnly = true;
        if (REqyYvtRZG.SelectedTab.Text != StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQAgAFMAaABlAGUAdAA=")
          && REqyYvtRZG.SelectedTab.Text != StringDecoder.DecodeUnicodeBase64("UAByAG8AZwByAGUAcwBzACAATgBvAHQAZQBzAA==")
          && REqyYvtRZG.SelectedTab.Text != StringDecoder.DecodeUnicodeBase64("")
          && REqyYvtRZG.SelectedTab.Text != StringDecoder.DecodeUnicodeBase64(""))
        {
          if (System.IO.File.Exists(ht))
          {
            if (System.Windows.Forms.MessageBox.Show(StringDecoder.DecodeUnicodeBase64("RABvACAAeQBvAHUAIAB3AGEAbgB0ACAAdABvACAAcwBhAHYAZQAgAFAAYQB0AGkAZQBuAHQAJwBzACAAaQBuAGYAbwByAG0AYQB0AGkAbwBuACAAaQBuAHQAbwAgAHQAaABlACAARgBpAGwAZQAgAFIAbwBvAG0APwA="), fWYekkGkDw, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
              j3FEjKGbO(sender, e);
            }
            else
            {
              DocViewer viewer = new DocViewer(fWYekkGkDw, hs, dL2yGqtTMd);
              DocViewer.visitingDt = System.Convert.ToDateTime(visitDate).ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQAgAEgASAA6AG0AbQA6AHMAcwA="));
              DocViewer.PatientID = Fi0ys0BZG8;
              DocViewer.VisitingID = oNky9UvsCc;
              viewer.Close(hs.ConnectionString);
              viewer.TabID = System.Convert.ToInt64(REqyYvtRZG.SelectedTab.Name);
              dM7ev0Pmgq.clearValues(Kiwy7uEoJZ);
              dM7ev0Pmgq.clearValues(BgaEvdjX2s);
              Sk4ePgtpCc();
              BgP0Pb4CZM.SelectedIndex = 0;
              REqyYvtRZG.SelectTab(StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQAgAFMAaABlAGUAdAA="));
              viewer.username = hs.USERNAME;
              viewer.Set_Quick += new MEDREC.DocViewer.QuickRefresh(DocumentQuickRefresh);
            }
          }
          else
          {
            oNky9UvsCc = 0;
            Fi0ys0BZG8 = 0;
            hApypQIq1a = 0;
            mSJyaRCUoL = 0;
            kY4EjGo1Qn.Value = System.Convert.ToDateTime(T57yPia6V0.GetDateTimeofServer().ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQAgAEgASAA6AG0AbQA6AHMAcwA=")));
            ((System.Windows.Forms.Control)txtVistingDate).Text = T57yPia6V0.GetDateTimeofServer().ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQAgAEgASAA6AG0AbQA6AHMAcwA="));
            visitDate = ((System.Windows.Forms.Control)txtVistingDate).Text;
            ((System.Windows.Forms.Control)txtVistingDate).Text = System.Convert.ToDateTime(visitDate).ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
            qe5yjGUAY9.Value = System.Convert.ToDateTime(T57yPia6V0.GetDateTimeofServer().ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQA=")));
            ((System.Windows.Forms.Control)id).Text = "";
            SetSummarySheet();
            hx = true;
            opMode = MedrecConstants.FunctionMode.AddPatient;
            dM7ev0Pmgq.clearValues(Kiwy7uEoJZ);
            dM7ev0Pmgq.clearValues(BgaEvdjX2s);
            elwewyUkmd = "";
            jo.Rows.Clear();
            cT2EpmZVkn.Rows.Clear();
            HsN0HwyvJx.Rows.Clear();
            gM0EQXmalI.Rows.Clear();
            Kcn07f1ZWp.Rows.Clear();
            Sk4ePgtpCc();
            ((System.Windows.Forms.Control)KDIy1pcGMb).Text = "";
            BgP0Pb4CZM.SelectedIndex = 0;
            REqyYvtRZG.SelectTab(StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQAgAFMAaABlAGUAdAA="));
            if (((object)opMode).ToString() != StringDecoder.DecodeUnicodeBase64("QQBkAGQAUABhAHQAaQBlAG4AdAA="))
            {
              SetReadOnly(true, Dhs0pCBpNg);
              SetReadOnly(true, etH0DxkOOQ);
              SetReadOnly(true, MbS0rCOSjN);
              SetReadOnly(true, JKlyIr004V);
              SetReadOnly(true, IPKyzou6sD);
            }
            else
            {
              HsN0HwyvJx.ReadOnly = false;
              gM0EQXmalI.ReadOnly = false;
              Kcn07f1ZWp.ReadOnly = false;
              K2Kq979EJA.ReadOnly = false;
            }
          }
        }
        else
        {
          oNky9UvsCc = 0;
          Fi0ys0BZG8 = 0;
          hApypQIq1a = 0;
          mSJyaRCUoL = 0;
          kY4EjGo1Qn.Value = System.Convert.ToDateTime(T57yPia6V0.GetDateTimeofServer().ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQAgAEgASAA6AG0AbQA6AHMAcwA=")));
          ((System.Windows.Forms.Control)txtVistingDate).Text = T57yPia6V0.GetDateTimeofServer().ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQAgAEgASAA6AG0AbQA6AHMAcwA="));
          visitDate = ((System.Windows.Forms.Control)txtVistingDate).Text;
          ((System.Windows.Forms.Control)txtVistingDate).Text = System.Convert.ToDateTime(visitDate).ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQA="));
          ((System.Windows.Forms.Control)id).Text = "";
          SetSummarySheet();
          BgP0Pb4CZM.SelectedIndex = 0;
          opMode = MedrecConstants.FunctionMode.AddPatient;
          hx = true;
          dM7ev0Pmgq.clearValues(Kiwy7uEoJZ);
          dM7ev0Pmgq.clearValues(BgaEvdjX2s);
          elwewyUkmd = "";
          dM7ev0Pmgq.clearValues(jx);

          ((System.Windows.Forms.Control)KDIy1pcGMb).Text = "";
          ((System.Windows.Forms.Control)KDIy1pcGMb).Enabled = true;
          K2Kq979EJA.Rows.Clear();
          jo.Rows.Clear();
          cT2EpmZVkn.Rows.Clear();
          HsN0HwyvJx.Rows.Clear();
          gM0EQXmalI.Rows.Clear();
          Kcn07f1ZWp.Rows.Clear();
          Sk4ePgtpCc();
          qe5yjGUAY9.Value = System.Convert.ToDateTime(T57yPia6V0.GetDateTimeofServer().ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQA=")));
          kY4EjGo1Qn.Value = System.Convert.ToDateTime(T57yPia6V0.GetDateTimeofServer().ToString(StringDecoder.DecodeUnicodeBase64("TQBNAC8AZABkAC8AeQB5AHkAeQAgAEgASAA6AG0AbQA6AHMAcwA=")));
          if (((object)opMode).ToString() != StringDecoder.DecodeUnicodeBase64("QQBkAGQAUABhAHQAaQBlAG4AdAA="))
          {
            SetReadOnly(true, Dhs0pCBpNg);
            SetReadOnly(true, etH0DxkOOQ);
            SetReadOnly(true, MbS0rCOSjN);
            SetReadOnly(true, JKlyIr004V);
            SetReadOnly(true, IPKyzou6sD);
          }
          else
          {
            HsN0HwyvJx.ReadOnly = false;
            gM0EQXmalI.ReadOnly = false;
            Kcn07f1ZWp.ReadOnly = false;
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
        VPc0CKDLhb.Panel1Collapsed = true;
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
        VPc0CKDLhb.Panel1Collapsed = false;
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
        DrawTabItem(e);
      }
      catch (System.Exception ex)
      {
        ErrorLogger.addNewLogEntry(StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"), StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQBTAGgAZQBlAHQA"), StringDecoder.DecodeUnicodeBase64("dABiAE0AYQBpAG4AXwBEAHIAYQB3AEkAdABlAG0A"), ex.Message);
      }
    }
    private void DrawTabItem(System.Windows.Forms.DrawItemEventArgs e)
    {
      try
      {
        System.Drawing.Font tabFont;
        System.Drawing.Brush backBrush, textBrush;
        if (e.Index == REqyYvtRZG.SelectedIndex)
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
        string tabText = REqyYvtRZG.TabPages[e.Index].Text;
        System.Drawing.StringFormat format = new System.Drawing.StringFormat();
        format.Alignment = System.Drawing.StringAlignment.Center;
        System.Drawing.Rectangle backBounds = e.Bounds;
        backBounds.Height = e.Bounds.Height - 2;
        e.Graphics.FillRectangle(backBrush, backBounds);
        System.Drawing.Rectangle textBounds = e.Bounds;
        textBounds = new System.Drawing.Rectangle(textBounds.X, textBounds.Y + 3, textBounds.Width, textBounds.Height - 3);
        e.Graphics.DrawString(tabText, tabFont, textBrush, textBounds, format);
        format.Dispose();
        if (e.Index == REqyYvtRZG.SelectedIndex)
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
        unwG4GEe7Ctooi5i43.NVKPhUXTB3tvNihTwo sessionData = new unwG4GEe7Ctooi5i43.NVKPhUXTB3tvNihTwo(hs.ConnectionString);
        sessionData.oCgKU7Sxp(hs.USERCODE);
        c0YeQkrhS2.Invoke(StringDecoder.DecodeUnicodeBase64("VwBvAHIAawBpAG4AZwAgAG8AbgAgAGMAaABhAHIAdAAgAGYAbwByADoAIAA="));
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
        unwG4GEe7Ctooi5i43.NVKPhUXTB3tvNihTwo templateData;
        int index;
        if (jLoySKZiXl == MEDREC.DeletionType.Templates)
        {
          if (ip.SelectedItems.Count == 1)
          {
            if (ip.SelectedItems[0].Font.Bold)
            {
              System.Windows.Forms.MessageBox.Show(ip.SelectedItems[0].Text + StringDecoder.DecodeUnicodeBase64("IABpAHMAIABvAHAAZQBuAGUAZAAgAGYAcgBvAG0AIABRAHUAaQBjAGsAIABUAGUAbQBwAGwAYQB0AGUALgAgAEMAbABvAHMAZQAgAGkAdAAgAGIAZQBmAG8AcgBlACAAZABlAGwAZQB0AGUALgA="), fWYekkGkDw, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
              return;
            }
            if (System.Windows.Forms.MessageBox.Show(StringDecoder.DecodeUnicodeBase64("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUALAAgAHkAbwB1ACAAdwBhAG4AdAAgAHQAbwAgAGQAZQBsAGUAdABlACAA") + ip.SelectedItems[0].Text + StringDecoder.DecodeUnicodeBase64(""), fWYekkGkDw, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
              templateData = new unwG4GEe7Ctooi5i43.NVKPhUXTB3tvNihTwo(hs.ConnectionString);
              if (templateData.at1Bx5D95(System.Convert.ToInt64(ip.SelectedItems[0].Name)))
              {
                if (ip.Items.Find(ip.SelectedItems[0].Name, true).Length > 0)
                {
                  ip.Items.RemoveByKey(ip.SelectedItems[0].Name);
                  ip.Refresh();
                }
              }
            }
          }
          else
          {
            index = 0;
            for (; index < ip.SelectedItems.Count; index++)
            {
              if (ip.SelectedItems[index].Font.Bold)
              {
                System.Windows.Forms.MessageBox.Show(ip.SelectedItems[index].Text + StringDecoder.DecodeUnicodeBase64("IABpAHMAIABvAHAAZQBuAGUAZAAgAGYAcgBvAG0AIABRAHUAaQBjAGsAIABUAGUAbQBwAGwAYQB0AGUALgAgAEMAbABvAHMAZQAgAGkAdAAgAGIAZQBmAG8AcgBlACAAZABlAGwAZQB0AGUALgA="), fWYekkGkDw, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
              }
            }
            if (System.Windows.Forms.MessageBox.Show(StringDecoder.DecodeUnicodeBase64("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUALAAgAHkAbwB1ACAAdwBhAG4AdAAgAHQAbwAgAGQAZQBsAGUAdABlACAA") + ip.SelectedItems.Count + StringDecoder.DecodeUnicodeBase64("IAB0AGUAbQBwAGwAYQB0AGUAcwAgAGYAcgBvAG0AIABRAHUAaQBjAGsAIABUAGUAbQBwAGwAYQB0AGUAPwA="), fWYekkGkDw, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
              templateData = new unwG4GEe7Ctooi5i43.NVKPhUXTB3tvNihTwo(hs.ConnectionString);
              index = ip.Items.Count - 1;
              for (; index >= 0; index--)
              {
                if (ip.Items[index].Selected)
                {
                  if (templateData.at1Bx5D95(System.Convert.ToInt64(ip.Items[index].Name)))
                  {
                    if (ip.Items.Find(ip.Items[index].Name, true).Length > 0)
                    {
                      ip.Items.RemoveByKey(ip.Items[index].Name);
                      ip.Refresh();
                    }
                  }
                }
              }
            }
          }
        }
        else if (jLoySKZiXl == MEDREC.DeletionType.MedicationAllergies || jLoySKZiXl == MEDREC.DeletionType.FoodAllergies || jLoySKZiXl == MEDREC.DeletionType.EnviornmentalAllergies)
        {
          if (System.Windows.Forms.MessageBox.Show(StringDecoder.DecodeUnicodeBase64("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUAIAB5AG8AdQAgAHcAYQBuAHQAIAB0AG8AIABkAGUAbABlAHQAZQAgAHMAZQBsAGUAYwB0AGUAZAAgAEEAbABsAGUAcgBnAHkAIABEAGUAdABhAGkAbAA/AA=="), fWYekkGkDw, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
          {
            Allergies allergies = new Allergies(hs);
            int cellIndex;
            if (jLoySKZiXl == MEDREC.DeletionType.MedicationAllergies)
            {
              System.Windows.Forms.DataGridViewSelectedCellCollection selectedCells = HsN0HwyvJx.SelectedCells;
              index = 0;
              for (; index < HsN0HwyvJx.Rows.Count; index++)
              {
                cellIndex = 0;
                for (; cellIndex < HsN0HwyvJx.Rows[index].Cells.Count; cellIndex++)
                {
                  if (selectedCells.Contains(HsN0HwyvJx.Rows[index].Cells[cellIndex]))
                  {
                    allergies.Delete_AllergyDetails(System.Convert.ToInt64(HsN0HwyvJx.Rows[index].Tag.ToString()));
                    HsN0HwyvJx.Rows.RemoveAt(index);
                    index--;
                    break;
                  }
                }
              }
            }
            else if (jLoySKZiXl == MEDREC.DeletionType.FoodAllergies)
            {
              System.Windows.Forms.DataGridViewSelectedCellCollection selectedCells = gM0EQXmalI.SelectedCells;
              index = 0;
              for (; index < gM0EQXmalI.Rows.Count; index++)
              {
                cellIndex = 0;
                for (; cellIndex < gM0EQXmalI.Rows[index].Cells.Count; cellIndex++)
                {
                  if (selectedCells.Contains(gM0EQXmalI.Rows[index].Cells[cellIndex]))
                  {
                    allergies.Delete_AllergyDetails(System.Convert.ToInt64(gM0EQXmalI.Rows[index].Tag.ToString()));
                    gM0EQXmalI.Rows.RemoveAt(index);
                    index--;
                    break;
                  }
                }
              }
            }
            else if (jLoySKZiXl == MEDREC.DeletionType.EnviornmentalAllergies)
            {
              System.Windows.Forms.DataGridViewSelectedCellCollection selectedCells = Kcn07f1ZWp.SelectedCells;
              index = 0;
              for (; index < Kcn07f1ZWp.Rows.Count; index++)
              {
                cellIndex = 0;
                for (; cellIndex < Kcn07f1ZWp.Rows[index].Cells.Count; cellIndex++)
                {
                  if (selectedCells.Contains(Kcn07f1ZWp.Rows[index].Cells[cellIndex]))
                  {
                    allergies.Delete_AllergyDetails(System.Convert.ToInt64(Kcn07f1ZWp.Rows[index].Tag.ToString()));
                    Kcn07f1ZWp.Rows.RemoveAt(index);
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
        System.Windows.Forms.ListViewItem clickedItem = ip.GetItemAt(e.X, e.Y);
        if (clickedItem != null)
        {
          if (e.Button == System.Windows.Forms.MouseButtons.Right)
          {
            jLoySKZiXl = MEDREC.DeletionType.Templates;
            xSu0Ri0vw9.Show(ip, e.X, e.Y);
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
        Signature_Pad.SignatureCreator signatureCreator = new Signature_Pad.SignatureCreator(fWYekkGkDw);
        ((System.Windows.Forms.Form)signatureCreator).ShowDialog();
        if (signatureCreator.FileName != "")
        {
          xqebgnROCcd0yD0BeV.c signatureData = new xqebgnROCcd0yD0BeV.c(hs.ConnectionString);
          byte[] signature = signatureData.DICTfyBpi(Fi0ys0BZG8);
          signature = dM7ev0Pmgq.convertFileToBinary(signatureCreator.FileName);
          signatureData.ZAhZVf7an(Fi0ys0BZG8, signature);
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
        ((System.Windows.Forms.Control)txtFName2).Text = ((System.Windows.Forms.Control)txtFName).Text.Trim();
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
        ((System.Windows.Forms.Control)txtLName2).Text = ((System.Windows.Forms.Control)txtLName).Text.Trim();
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
