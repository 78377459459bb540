/*
 * Helpers of the main form that drive the panel of labels, text boxes, combo boxes and buttons
 * used to edit one script line. ClearScriptlineData blanks and hides the panel, and
 * DisplayControls then shows each data control only if it holds text, applies fixed exceptions
 * keyed on the first cell of currentRow, and moves focus. DisplayControls reads the controls'
 * current text, so it belongs after they are filled. cmdEditDate_Click opens a date dialog and
 * writes the accepted date into lblData1, setting valueChanged.
 */
using System;
using System.Windows.Forms;
using SC2_Script_Editor;

namespace SC2WW_Script_Editor
{
  public partial class Main : System.Windows.Forms.Form
  {

    /// <summary>
    /// Rebuilds the list from items, then selects the entry that matches text exactly, ignoring
    /// case. With items {"Marine","Zealot"} and text "zealot", index 1 is selected. With no match,
    /// nothing is selected, because Clear has already emptied the list.
    /// </summary>
    private void SetComboData(ComboBox cboBox, string[] items, string text)
    {
      // Set entries in combo box

      cboBox.Items.Clear();

      foreach (string item in items)
      {
        cboBox.Items.Add(item.ToString());
      }

      int index = cboBox.FindStringExact(text);
      // FindStringExact returns -1 when no entry matches, and assigning -1 is skipped.
      if(index!=-1) cboBox.SelectedIndex = index;
    }

    private void ClearScriptlineData()
    {
      // Clear script data controls

      lblHeading1.Text = "";
      lblHeading2.Text = "";
      lblHeading3.Text = "";
      lblHeading4.Text = "";
      lblHeading5.Text = "";
      lblHeading6.Text = "";
      lblHeading7.Text = "";
      lblTag.Text = "";
      lblData1.Text = "";
      lblData2.Text = "";
      lblData3.Text = "";
      lblData4.Text = "";
      lblData5.Text = "";
      lblData6.Text = "";
      lblData7.Text = "";
      lblData8.Text = "";
      txtData1.Text = "";
      // Resetting Tag stops a "1" flag, which DisplayControls checks, from carrying over to the
      // next line.
      txtData1.Tag = "";
      txtData2.Text = "";
      txtData3.Text = "";
      txtData4.Text = "";
      txtData5.Text = "";
      txtData6.Text = "";
      txtData7.Text = "";
      txtData8.Text = "";
      cboData1.Items.Clear();
      cboData2.Items.Clear();
      cboData3.Items.Clear();
      txtTagComment.Text = "";
      txtScriptComment.Text = "";

      // Hide all 

      lblHeading1.Visible = false;
      lblHeading2.Visible = false;
      lblHeading3.Visible = false;
      lblHeading4.Visible = false;
      lblHeading5.Visible = false;
      lblHeading6.Visible = false;
      lblHeading7.Visible = false;
      lblTag.Visible = false;
      lblData1.Visible = false;
      lblData2.Visible = false;
      lblData3.Visible = false;
      lblData4.Visible = false;
      lblData5.Visible = false;
      lblData6.Visible = false;
      lblData7.Visible = false;
      lblData8.Visible = false;
      txtData1.Visible = false;
      txtData2.Visible = false;
      txtData3.Visible = false;
      txtData4.Visible = false;
      txtData5.Visible = false;
      txtData6.Visible = false;
      txtData7.Visible = false;
      txtData8.Visible = false;
      cboData1.Visible = false;
      cboData2.Visible = false;
      cboData3.Visible = false;
      txtTagComment.Visible = false;
      txtScriptComment.Visible = false;
      lblTagComment.Visible = false;
      lblScriptComment.Visible = false;

      // Of these buttons, only cmdUpdate is made visible again by DisplayControls.
      cmdEditDate.Visible = false;
      cmdUpdate.Visible = false;
      cmdImageSound.Visible = false;
      cmdDeleteFile.Visible = false;
    }

    private void DisplayControls()
    {
      // Show controls to edit and hide unnecessary ones

      lblHeading1.Visible = lblHeading1.Text != "" ? true : false;
      lblHeading2.Visible = lblHeading2.Text != "" ? true : false;
      lblHeading3.Visible = lblHeading3.Text != "" ? true : false;
      lblHeading4.Visible = lblHeading4.Text != "" ? true : false;
      lblHeading5.Visible = lblHeading5.Text != "" ? true : false;
      lblHeading6.Visible = lblHeading6.Text != "" ? true : false;
      lblHeading7.Visible = lblHeading7.Text != "" ? true : false;
      // The tag label is shown whatever its text.
      lblTag.Visible = true;
      lblData1.Visible = lblData1.Text != "" ? true : false;
      lblData2.Visible = lblData2.Text != "" ? true : false;
      lblData3.Visible = lblData3.Text != "" ? true : false;
      lblData4.Visible = lblData4.Text != "" ? true : false;
      lblData5.Visible = lblData5.Text != "" ? true : false;
      lblData6.Visible = lblData6.Text != "" ? true : false;
      lblData7.Visible = lblData7.Text != "" ? true : false;
      lblData8.Visible = lblData8.Text != "" ? true : false;
      txtData1.Visible = txtData1.Text != "" ? true : false;
      txtData2.Visible = txtData2.Text != "" ? true : false;
      txtData3.Visible = txtData3.Text != "" ? true : false;
      txtData4.Visible = txtData4.Text != "" ? true : false;
      txtData5.Visible = txtData5.Text != "" ? true : false;
      txtData6.Visible = txtData6.Text != "" ? true : false;
      txtData7.Visible = txtData7.Text != "" ? true : false;
      txtData8.Visible = txtData8.Text != "" ? true : false;
      // A combo box with items but no selected or typed text has empty Text and stays hidden
      // unless the Image/Sound rule below applies.
      cboData1.Visible = cboData1.Text != "" ? true : false;
      cboData2.Visible = cboData2.Text != "" ? true : false;
      cboData3.Visible = cboData3.Text != "" ? true : false;

      // A Tag of "1" keeps txtData1 visible even when it is empty.
      if(txtData1.Tag=="1")
      {
        txtData1.Visible = true;
      }

      lblTagComment.Visible = true;
      txtTagComment.Visible = true;
      lblScriptComment.Visible = true;
      txtScriptComment.Visible = true;
      cmdUpdate.Visible = true;

      // Override with special conditions
      if(currentRow.Cells[0].Value.ToString()=="Popup text")
      {
        // Popup text lines always show txtData1, even with no text yet.
        txtData1.Visible = true;
      }

      if(currentRow.Cells[0].Value.ToString()=="Unit")
      {
        // Unit lines always show txtData3.
        txtData3.Visible = true;
      }

      if(currentRow.Cells[0].Value.ToString()=="Image" || currentRow.Cells[0].Value.ToString()=="Sound")
      {
        // Image and Sound lines always show cboData1, even with no selection.
        cboData1.Visible = true;
      }

      // Focus on key controls which have data
      if (currentRow.Cells[0].Value.ToString() == "Unit")
      {
        // Focus goes to cboData1 for Unit and cmdEditDate for Date. Otherwise it goes to txtData1
        // if visible, else to cboData1 if visible.
        cboData1.Focus();
      }
      else if (currentRow.Cells[0].Value.ToString() == "Date")
      {
        cmdEditDate.Focus();
      }
      else if (txtData1.Visible)
      {
        txtData1.Focus();
        // The whole text is selected, so typing replaces the old value.
        txtData1.SelectAll();
      }
      else if (cboData1.Visible)
      {
        cboData1.Focus();
      }

    }

    private void cmdEditDate_Click(object sender, System.EventArgs e)
    {
      // Run a modal dialog for displaying date chooser and only
      // change date values if the dialog is accepted
      SC2_Script_Editor.InputDate frm = new InputDate();
      frm.Message = "Date";
      frm.Text = "Select date";
      // The dialog starts at the script's date, passed through Convert.ToDateTime.
      frm.SelectedDate = System.Convert.ToDateTime(currentScript.date);
      if(frm.ShowDialog() == DialogResult.OK)
      {
        // The date is formatted with spaces and then given literal slashes, because "/" in a
        // format string is the culture's date separator. For example, 5 March 2010 becomes "2010
        // 03 05" and then "2010/03/05".
        string fileDate = frm.SelectedDate.ToString("yyyy MM dd");
        lblData1.Text = fileDate.Replace(" ","/");
        // Only an accepted dialog marks the line as changed; Cancel leaves lblData1 and
        // valueChanged untouched.
        valueChanged = true;
      }
      // A form shown with ShowDialog is not disposed on closing, so it is disposed here.
      frm.Dispose();
    }

  }
}
