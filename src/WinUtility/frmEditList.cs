/*
 * Edits one list of entries held in GlobalVar.list, where element 0 is kept as it is and each
 * later element is one entry of semicolon-separated fields. The entries are loaded into the grid
 * one row each. Clicking the value, global hotkey or local hotkey column lays a matching combo box
 * over the cell, and its selection writes into the row held in m_selectedFUI. Leaving a global
 * hotkey cell registers that hotkey at once. Saving validates every row, rewrites the list's
 * entries from the grid and re-registers all global hotkeys, while cancelling only re-registers
 * them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace WinUtility
{
    public partial class frmEditList : Form
    {
        /// <summary>
        /// Returned by the row checks when no cell of the row is wrong; any other result is the
        /// column index of the first bad cell.
        /// </summary>
        const int NO_ATTRIBUTE_WRONG = -1;
        string[] list;
        string configKey;
        /// <summary>
        /// m_selectedFUI is the grid row that the visible combo box writes into;
        /// ShowComboboxFUIValue sets it from the clicked cell.
        /// </summary>
        int m_listId, m_selectedFUI;
        bool m_dataEntryOK = true;
        public frmEditList(string[] p_list, int p_listId)
        {                
            InitializeComponent();
            dataGridView1.Width = this.Width;
            dataGridView1.Left = this.Left;
            m_listId = p_listId;
            list = p_list;
            configKey = "list" + p_listId;
            loadListToGridView(dataGridView1, p_listId);

            lblListName.Text = "List " + p_listId;
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;

            dataGridView1.Left = this.Left;
            dataGridView1.Top = this.Top;
            dataGridView1.Width = this.Width;

            dataGridView1.RowsDefaultCellStyle.BackColor = Color.LightGray;
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.DarkGray;
            // The colour table is read at p_listId - 1, so list 1 takes its first colour and
            // p_listId must be at least 1.
            dataGridView1.BackgroundColor = GlobalVar.listBackgroundColor[p_listId-1];

            // initialize cboValuePredefList
            cboValuePredefinedList.Items.Add("Please set a file, folder or text");
            // Item indexes matter: cboValuePredefinedList_SelectedIndexChange switches on them,
            // with 1 to 3 picking a file, folder or text and 4 to 7 opening another list, while
            // item 0 only prompts.
            cboValuePredefinedList.Items.Add("Select a file to open...");
            cboValuePredefinedList.Items.Add("Select a folder to open...");
            cboValuePredefinedList.Items.Add("Set a frequently used text...");
            cboValuePredefinedList.Items.Add("Open list 2");
            cboValuePredefinedList.Items.Add("Open list 3");
            cboValuePredefinedList.Items.Add("Open list 4");
            cboValuePredefinedList.Items.Add("Open list 5");
            // All three combo boxes stay hidden until dataGridView1_CellMouseClick shows one over
            // the clicked cell.
            cboValuePredefinedList.Visible = false;

            char ch = 'A';
            cboGlbHotkeys.Items.Add("");
            cboLocalHotkeys.Items.Add("");
            // Each box starts with an empty item, which its handler skips. The global box then
            // gets 26 items from "Ctrl,Alt,Shift-A" to "Ctrl,Alt,Shift-Z" and the local box gets A
            // to Z; the loop below adds the digits 0 to 9, for 37 local items in all.
            for (int i = 0; i < 26; i++)
            {
                cboGlbHotkeys.Items.Add("Ctrl,Alt,Shift-" + Convert.ToChar(ch + i));
                cboLocalHotkeys.Items.Add(Convert.ToChar(ch + i));
            }
            for (int i = 0; i < 10; i++)
            {
                // Digits are added as int items, but the handler reads the box's Text, so 7
                // arrives as "7".
                cboLocalHotkeys.Items.Add(i);
            }
            cboGlbHotkeys.Visible = false;
            cboLocalHotkeys.Visible = false;            
        }

        /// <summary>
        /// Replaces every grid row with the entries of GlobalVar.list[listId], reading from element
        /// 1 on; when that list is null the grid is left untouched.
        /// </summary>
        public void loadListToGridView(DataGridView p_ListView, int listId)
        {
            string[] rowString;
            if (GlobalVar.list[listId] != null)
            {
                p_ListView.Rows.Clear();
                for (int i = 1; i < GlobalVar.list[listId].Length; i++)
                {
                    DataGridViewRow dRow = new DataGridViewRow();
                    // Carriage returns and tabs are removed before the split on ';'. The fields
                    // through COL_INDEX_GLB_HOTKEYS must exist, or the indexing below throws.
                    rowString = GlobalVar.list[listId][i].Replace("\r", "").Replace("\t","").Split(';');
                    dRow.CreateCells(dataGridView1);

                    dRow.Cells[GlobalVar.COL_INDEX_LOCAL_HOTKEY].Value = rowString[GlobalVar.COL_INDEX_LOCAL_HOTKEY];
                    dRow.Cells[GlobalVar.COL_INDEX_DES].Value = rowString[GlobalVar.COL_INDEX_DES];
                    dRow.Cells[GlobalVar.COL_INDEX_VALUE].Value = rowString[GlobalVar.COL_INDEX_VALUE];
                    dRow.Cells[GlobalVar.COL_INDEX_ACTION].Value = rowString[GlobalVar.COL_INDEX_ACTION];
                    // cmdSave_Click stores an empty global hotkey as "N", which is shown again
                    // here as an empty cell.
                    dRow.Cells[GlobalVar.COL_INDEX_GLB_HOTKEYS].Value = rowString[GlobalVar.COL_INDEX_GLB_HOTKEYS].Equals("N") ? string.Empty : rowString[GlobalVar.COL_INDEX_GLB_HOTKEYS];
                    // A saved entry holds five fields until RegisterAllGlobalHotkeys appends the
                    // registration status and id.
                    dRow.Cells[GlobalVar.COL_INDEX_GLB_RESULT].Value = (rowString.Length <= GlobalVar.COL_INDEX_GLB_RESULT) ? "" : rowString[GlobalVar.COL_INDEX_GLB_RESULT];
                    dRow.Cells[GlobalVar.COL_INDEX_GLB_HOTKEY_ID].Value = (rowString.Length <= GlobalVar.COL_INDEX_GLB_HOTKEY_ID) ? "" : rowString[GlobalVar.COL_INDEX_GLB_HOTKEY_ID];

                    p_ListView.Rows.Add(dRow);
                }
            }
        }

        private void txtServer_KeyPress(object sender, KeyPressEventArgs e)
        {
            // check for <Enter>
            if (e.KeyChar == (char)Keys.Return)
                Close();
        }

        /// <summary>
        /// Saves only when every row passes CheckValidFUI; otherwise the first bad cell is reported
        /// and the form stays open.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            int[] iFuiResult = CheckValidFUIList(ref dataGridView1);
            if (iFuiResult[0] == -1)            
            {
                // Shrinking to length 1 keeps element 0 and drops every old entry; each valid row
                // i is then appended as element i + 1.
                Array.Resize(ref GlobalVar.list[m_listId], 1);
                int i = 0;
                // RowCount - 1 skips the grid's empty new row. i advances only when the row
                // passes, which the whole-list check above has already ensured for each row.
                while (i < (dataGridView1.RowCount-1))
                {
                    if (CheckValidFUI(ref dataGridView1, i) == -1)
                    {
                        Array.Resize(ref GlobalVar.list[m_listId], GlobalVar.list[m_listId].Length + 1);            
                        for (int j = 0; j < GlobalVar.MAX_FUI_ATTRIBUTE; j++)
                        {
                            // A cell counts as empty when it is null or blank after trimming. Only
                            // the global hotkey column gets a substitute, "N"; any other empty
                            // cell falls through and is written as it is.
                            if (dataGridView1.Rows[i].Cells[j].Value == null || (dataGridView1.Rows[i].Cells[j].Value != null && dataGridView1.Rows[i].Cells[j].Value.ToString().Trim().Length == 0))
                            {
                                // global hotkeys can be empty
                                if (j == GlobalVar.COL_INDEX_GLB_HOTKEYS)
                                {
                                    GlobalVar.list[m_listId][i + 1] = GlobalVar.list[m_listId][i + 1] + "N" + ";";
                                    continue;
                                }
                            }
                            // Example: with local hotkey "A" and an empty global hotkey, the
                            // element grows as "A;", then "N;" at that column, and so on, one
                            // field and ';' per column below MAX_FUI_ATTRIBUTE. The element starts
                            // as null, which concatenation treats as empty.
                            GlobalVar.list[m_listId][i + 1] = GlobalVar.list[m_listId][i + 1] + dataGridView1.Rows[i].Cells[j].Value + ";";
                        }
                        // Drops the trailing ';' left by the last field.
                        GlobalVar.list[m_listId][i + 1] = GlobalVar.list[m_listId][i + 1].Substring(0, GlobalVar.list[m_listId][i + 1].Length - 1);
                        i = i + 1;
                    }
                }
                Program.CreateRegistryForList(m_listId);
                
                // All global hotkeys, including those registered during editing in
                // dataGridView1_CellLeave, are unregistered before the id counter returns to 0 and
                // RegisterAllGlobalHotkeys runs again.
                Program.UnregisterAllGlobalHotkey(Program.m_mainForm);
                GlobalVar.hotkeyIds = 0;
                GlobalVar.frmMainRefreshed = false;
                Program.RegisterAllGlobalHotkeys(Program.m_mainForm);

                Close();
            }
            else
            {
                // Row and column are shown counted from 1, so an iFuiResult of {0, 2} reads as
                // cell (1, 3).
                MessageBox.Show("There is something wrong at the cell (" + (iFuiResult[0] + 1) + ", " + (iFuiResult[1] + 1) + "). Either hotkey has more than one char or other column is empty, please check again.", GlobalVar.APP_NAME);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Hotkeys registered or dropped in CellLeave are put back as the unchanged list has
            // them, as cmdSave_Click does for the saved one.
            Program.UnregisterAllGlobalHotkey(Program.m_mainForm);
            GlobalVar.hotkeyIds = 0;
            Program.RegisterAllGlobalHotkeys(Program.m_mainForm);
            // close
            Close();
        }

        /// <summary>
        /// Returns NO_ATTRIBUTE_WRONG when row p_rowID is valid, or else the column index of its
        /// first bad cell. The local hotkey must be exactly one character after trimming: " b "
        /// passes, while "Ab" or a blank fails. Only when it passes are the columns from
        /// COL_INDEX_DES up to, but not including, COL_INDEX_GLB_HOTKEYS checked, and each of them
        /// must be non-blank.
        /// </summary>
        private int CheckValidFUI(ref DataGridView p_dataGridView, int p_rowID)
        {
            int iResult = NO_ATTRIBUTE_WRONG;

            if (p_dataGridView.Rows[p_rowID].Cells[GlobalVar.COL_INDEX_LOCAL_HOTKEY].Value != null) // "if null" means there is a cell null in datagridview
            {
                // check hotkeys, if it is invalid
                if (p_dataGridView.Rows[p_rowID].Cells[GlobalVar.COL_INDEX_LOCAL_HOTKEY].Value.ToString().Trim().Length > 1 || p_dataGridView.Rows[p_rowID].Cells[GlobalVar.COL_INDEX_LOCAL_HOTKEY].Value.ToString().Trim() == "")                
                {
                    iResult = GlobalVar.COL_INDEX_LOCAL_HOTKEY;
                }
            }
            else
            {
                iResult = GlobalVar.COL_INDEX_LOCAL_HOTKEY;
            }

            // Here iResult is still NO_ATTRIBUTE_WRONG unless the hotkey failed.
            if (iResult != GlobalVar.COL_INDEX_LOCAL_HOTKEY)
            {
                for (int i = GlobalVar.COL_INDEX_DES; i < GlobalVar.COL_INDEX_GLB_HOTKEYS; i++)
                {
                    if (p_dataGridView.Rows[p_rowID].Cells[i].Value != null)
                    {   // check description, value, action if they are empty
                        if (p_dataGridView.Rows[p_rowID].Cells[i].Value.ToString().Trim() == "")
                        {
                            iResult = i;
                            break;
                        }
                    }
                    else
                    {
                        iResult = i;
                        break;
                    }

                }
            }

            return iResult;
        }

        /// <summary>
        /// Checks rows in order, skipping the new row, and returns {row, column} of the first bad
        /// cell. It returns {-1, -1} when all rows pass, including when the grid holds no rows
        /// besides the new one; saving then empties the list.
        /// </summary>
        private int[] CheckValidFUIList(ref DataGridView p_dataGridView)
        {
            int[] iResult = { NO_ATTRIBUTE_WRONG, NO_ATTRIBUTE_WRONG };
            for (int i = 0; i < (p_dataGridView.Rows.Count - 1); i++)
            {
                iResult[1] = CheckValidFUI(ref p_dataGridView, i);
                if (iResult[1] > NO_ATTRIBUTE_WRONG)
                {
                    iResult[0] = i;
                    break;
                }
            }
            return iResult;
        }
        // delete a row
        private void bntDelete_Click(object sender, EventArgs e)
        {
            // Removes each selected row except the grid's empty new row, which the grid does not
            // allow to be removed. It then disables the button until the next row header click.
            foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
            {
                if (!selectedRow.IsNewRow)
                {
                    dataGridView1.Rows.Remove(selectedRow);
                }
                bntDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the combo box that matches the clicked column over the cell and hides the other
        /// two; a click in any other column hides all three.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == GlobalVar.COL_INDEX_VALUE)
            {
                ShowComboboxFUIValue(cboValuePredefinedList, e.RowIndex, e.ColumnIndex);
                cboGlbHotkeys.Visible = false;
                cboLocalHotkeys.Visible = false;
                return;
            }
            if (e.ColumnIndex == GlobalVar.COL_INDEX_GLB_HOTKEYS)
            {
                ShowComboboxFUIValue(cboGlbHotkeys, e.RowIndex, e.ColumnIndex);
                cboValuePredefinedList.Visible = false;
                cboLocalHotkeys.Visible = false;
                return;
            }
            if (e.ColumnIndex == GlobalVar.COL_INDEX_LOCAL_HOTKEY)
            {
                ShowComboboxFUIValue(cboLocalHotkeys, e.RowIndex, e.ColumnIndex);
                cboGlbHotkeys.Visible = false;
                cboValuePredefinedList.Visible = false;
                return;
            }
            cboGlbHotkeys.Visible = false;
            cboLocalHotkeys.Visible = false;
            cboValuePredefinedList.Visible = false;
        }

        /// <summary>
        /// Acts on the row in m_selectedFUI. Picking a file or folder writes its path to the value
        /// cell and the matching action, and leaves both cells alone when the dialog is cancelled.
        /// Item 3 hides the box and starts editing, so the text is typed straight into the grid.
        /// </summary>
        private void cboValuePredefinedList_SelectedIndexChange(object sender, EventArgs e)
        {
            DialogResult ret;
            switch (cboValuePredefinedList.SelectedIndex)
            {
                case 1:
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();
                    ret = openFileDialog1.ShowDialog();
                    if (ret == DialogResult.OK)
                    {
                        dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_VALUE].Value = openFileDialog1.FileName;
                        dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_ACTION].Value = GlobalVar.FUI_ACTION_OPEN_FILE;
                    }
                    break;
                case 2:
                    FolderBrowserDialog folderBrowser1 = new FolderBrowserDialog();
                    ret = folderBrowser1.ShowDialog();
                    if (ret == DialogResult.OK)
                    {
                        dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_VALUE].Value = folderBrowser1.SelectedPath;
                        dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_ACTION].Value = GlobalVar.FUI_ACTION_OPEN_FOLDER;
                    }
                    break;
                case 3:
                    cboValuePredefinedList.Visible = false;
                    // dataGridView1_CellClick does not read its arguments; the call only begins
                    // editing the current cell.
                    dataGridView1_CellClick(dataGridView1, new DataGridViewCellEventArgs(m_selectedFUI, 2));
                    dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_ACTION].Value = GlobalVar.FUI_ACTION_COPY;
                    break;
                case 4:
                    // Items 4 to 7 keep the last character of their text as the value, so "Open
                    // list 4" gives "4".
                    dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_VALUE].Value = cboValuePredefinedList.Text.Substring(cboValuePredefinedList.Text.Length - 1,1);
                    dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_ACTION].Value = GlobalVar.FUI_ACTION_OPEN_LIST;
                    break;
                case 5:
                    dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_VALUE].Value = cboValuePredefinedList.Text.Substring(cboValuePredefinedList.Text.Length - 1, 1);
                    dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_ACTION].Value = GlobalVar.FUI_ACTION_OPEN_LIST;
                    break;
                case 6:
                    dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_VALUE].Value = cboValuePredefinedList.Text.Substring(cboValuePredefinedList.Text.Length - 1, 1);
                    dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_ACTION].Value = GlobalVar.FUI_ACTION_OPEN_LIST;
                    break;
                case 7:
                    dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_VALUE].Value = cboValuePredefinedList.Text.Substring(cboValuePredefinedList.Text.Length - 1, 1);
                    dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_ACTION].Value = GlobalVar.FUI_ACTION_OPEN_LIST;
                    break;
                default:
                    break;
            }
        }
        
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Puts the clicked cell into edit mode on a single click; false leaves its existing
            // text unselected.
            dataGridView1.BeginEdit(false);  
        }

        /// <summary>
        /// Lays p_ComboBox over cell (p_ColIndex, p_RowIndex) and records the row in m_selectedFUI.
        /// The top is derived from row 0 and assumes that all rows share its height: with row 0 at
        /// top 23 and 22 high, row 3 gives 23 + 22 * 3 = 89.
        /// </summary>
        private void ShowComboboxFUIValue(ComboBox p_ComboBox, int p_RowIndex, int p_ColIndex)
        {
            if (p_ComboBox.Items.Count > 0)
            {
                // set individual left value            
                int left, top, rowTop, rowHeight;
                left = dataGridView1.GetCellDisplayRectangle(p_ColIndex, 0,true).Left;

                top = dataGridView1.GetCellDisplayRectangle(p_ColIndex, 0, true).Top;
                rowHeight = dataGridView1.GetCellDisplayRectangle(p_ColIndex, 0, true).Height;
                rowTop = top + rowHeight * p_RowIndex;
                m_selectedFUI = p_RowIndex;
                if (p_RowIndex < 0)
                {
                    // it seems that data grid view will raise a event cell_mouse_click when I click the rows which don't exist, the rowindex will be -1
                    p_ComboBox.Visible = false; 
                }
                else
                {
                    p_ComboBox.Visible = true;
                    // Setting index 0 raises SelectedIndexChanged only when the index actually
                    // changes. Index 0 does nothing in the value box and is skipped by both hotkey
                    // boxes. The reset also lets the same item be chosen again later.
                    p_ComboBox.SelectedIndex = 0;
                    p_ComboBox.Left = left;
                    p_ComboBox.Top = rowTop;                    
                }
            }
        }
        
        private void cboGlbHotkeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cell is only filled here; the hotkey is registered when the cell is left, in
            // dataGridView1_CellLeave. The empty item is skipped, as the reset to it in
            // ShowComboboxFUIValue must leave the cell alone.
            if (cboGlbHotkeys.Text == "")
            {
                return;
            }
            dataGridView1.BeginEdit(false);
            dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_GLB_HOTKEYS].Value = cboGlbHotkeys.Text;
            dataGridView1.EndEdit();
            cboGlbHotkeys.Visible = false;
        }
        
        private void cboValuePredefinedList_Leave(object sender, EventArgs e)
        {
            cboValuePredefinedList.Visible = false;
        }

        private void cboGlbHotkeys_Leave(object sender, EventArgs e)
        {
            cboGlbHotkeys.Visible = false;
        }

        /// <summary>
        /// Writes the chosen character into the local hotkey cell and hides the box. It then looks
        /// for another row, excluding the new row, whose trimmed hotkey equals it. A duplicate only
        /// draws a warning and selects the cell; the value stays, and CheckValidFUI does not reject
        /// it either.
        /// </summary>
        private void cboLocalHotkey_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i;

            // The empty item, which ShowComboboxFUIValue selects on every show, writes nothing.
            if (cboLocalHotkeys.Text != "")
            {
                dataGridView1.BeginEdit(false);
                dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_LOCAL_HOTKEY].Value = cboLocalHotkeys.Text;
                dataGridView1.EndEdit();

                cboLocalHotkeys.Visible = false;
                for (i = 0; i < (dataGridView1.RowCount - 1); i++)
                {
                    if (Convert.ToString(dataGridView1.Rows[i].Cells[GlobalVar.COL_INDEX_LOCAL_HOTKEY].Value).Trim() == cboLocalHotkeys.Text && i != m_selectedFUI)
                    {
                        MessageBox.Show("\"" + cboLocalHotkeys.Text + "\" hotkey is existing, it's recommended to choose a unique one, otherwise it doesn't function as expectation.", GlobalVar.APP_NAME);
                        dataGridView1.Rows[m_selectedFUI].Cells[GlobalVar.COL_INDEX_LOCAL_HOTKEY].Selected = true;
                        break;
                    }
                }
            }
        }

        private void cboLocalHotkey_Leave(object sender, EventArgs e)
        {
            cboLocalHotkeys.Visible = false;
        }

        /// <summary>
        /// Runs on every cell leave but acts only for the global hotkey column. The row's previous
        /// id is unregistered first, and then a non-empty hotkey is registered under a fresh id
        /// from GlobalVar.hotkeyIds, even when it did not change. Example: a row with id 4 whose
        /// hotkey cell is left while the counter is 7 drops 4 and, on success, stores 8.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            string lastHotkeyId;
            lastHotkeyId = dataGridView1.Rows[e.RowIndex].Cells[GlobalVar.COL_INDEX_GLB_HOTKEY_ID].Value != null ? dataGridView1.Rows[e.RowIndex].Cells[GlobalVar.COL_INDEX_GLB_HOTKEY_ID].Value.ToString() : string.Empty;

            if (e.ColumnIndex == GlobalVar.COL_INDEX_GLB_HOTKEYS) // global hotkeys
            {                
                if (lastHotkeyId != string.Empty) // remove the last
                {
                    Program.UnregisterHotKey(Program.m_mainForm.Handle, Convert.ToInt32(lastHotkeyId));                    
                }

                if (dataGridView1.Rows[e.RowIndex].Cells[GlobalVar.COL_INDEX_GLB_HOTKEYS].Value != null && dataGridView1.Rows[e.RowIndex].Cells[GlobalVar.COL_INDEX_GLB_HOTKEYS].Value.ToString().Length > 0)
                {
                    GlobalVar.hotkeyIds++;

                    // On failure the id cell is cleared, so the next leave has nothing to
                    // unregister; the counter keeps the number it used.
                    if (Program.RegisterGlobalHotkeyOfFUI(Program.m_mainForm, dataGridView1.Rows[e.RowIndex].Cells[GlobalVar.COL_INDEX_GLB_HOTKEYS].Value.ToString().Trim(), GlobalVar.hotkeyIds))
                    {
                        dataGridView1.Rows[e.RowIndex].Cells[GlobalVar.COL_INDEX_GLB_RESULT].Value = "Register OK";
                        dataGridView1.Rows[e.RowIndex].Cells[GlobalVar.COL_INDEX_GLB_HOTKEY_ID].Value = GlobalVar.hotkeyIds;
                    }
                    else
                    {
                        dataGridView1.Rows[e.RowIndex].Cells[GlobalVar.COL_INDEX_GLB_RESULT].Value = "Register not OK";
                        dataGridView1.Rows[e.RowIndex].Cells[GlobalVar.COL_INDEX_GLB_HOTKEY_ID].Value = string.Empty;
                    }
                }
                else
                {
                    // A cleared global hotkey cell also clears the result text for a row that held
                    // an id.
                    if (lastHotkeyId != string.Empty)
                    {
                        Program.UnregisterHotKey(Program.m_mainForm.Handle, Convert.ToInt32(lastHotkeyId));
                        dataGridView1.Rows[e.RowIndex].Cells[GlobalVar.COL_INDEX_GLB_RESULT].Value = string.Empty;
                    }
                }
            }

        }

        /// <summary>
        /// Under the grid's default selection mode, a row header click selects the whole row, which
        /// is the selection that bntDelete_Click removes; the button is enabled for it.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            bntDelete.Enabled = true;
        }
       
    }
}
