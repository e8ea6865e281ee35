using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace WinUtility
{
    public partial class frmMain : Form
    {
        const int WM_HOTKEY = 0x0312;
        int m_listId;

        [DllImport("user32.dll")]
        private static extern void mouse_event(int dwFlags, int dx, int dy, int dwData, int dwExtraInfo);

        /// <summary>
        /// p_listIndex is zero-based, as GlobalVar.listBackgroundColor is indexed: 0 shows List 1.
        /// </summary>
        public frmMain(int p_listIndex)
        {
            InitializeComponent();
            ShowList(p_listIndex + 1);
        }

        /// <summary>
        /// Shows GlobalVar.list[p_listId] from entry 1 on, one row an entry and its ';' fields in
        /// the columns in order.
        /// </summary>
        private void ShowList(int p_listId)
        {
            m_listId = p_listId;
            Text = GlobalVar.APP_NAME + " - List " + p_listId;
            dataGridView1.BackgroundColor = GlobalVar.listBackgroundColor[p_listId - 1];
            dataGridView1.Rows.Clear();
            for (int i = 1; i < GlobalVar.list[p_listId].Length; i++)
            {
                dataGridView1.Rows.Add(GlobalVar.list[p_listId][i].Replace("\r", "").Split(';'));
            }
        }

        private void bntEdit_Click(object sender, EventArgs e)
        {
            new frmEditList(GlobalVar.list[m_listId], m_listId).ShowDialog();
            // Under Mono the window is not activated again when the modal editor closes, so the
            // refresh after a Save runs here as well.
            frmMain_Activated(this, EventArgs.Empty);
        }

        /// <summary>
        /// frmEditList's Save clears GlobalVar.frmMainRefreshed, so a saved list shows once the
        /// editor has closed.
        /// </summary>
        private void frmMain_Activated(object sender, EventArgs e)
        {
            if (!GlobalVar.frmMainRefreshed)
            {
                ShowList(m_listId);
                GlobalVar.frmMainRefreshed = true;
            }
        }

        /// <summary>
        /// A typed key performs the item of the shown list whose local hotkey it is, in either
        /// case; a key that no item has does nothing.
        /// </summary>
        private void frmMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            string key = e.KeyChar.ToString().ToUpper();
            for (int i = 1; i < GlobalVar.list[m_listId].Length; i++)
            {
                String[] FUIarr = GlobalVar.list[m_listId][i].Split(';');
                if (FUIarr[GlobalVar.COL_INDEX_LOCAL_HOTKEY].Trim().ToUpper() == key)
                {
                    e.Handled = true;
                    PerformFUI(FUIarr);
                    return;
                }
            }
        }

        /// <summary>
        /// Id 0 is the Ctrl+Space that Program.Main registers for the window; any other id is an
        /// item's global hotkey.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY && m.WParam.ToInt32() == 0)
            {
                Show();
                Activate();
            }
            else if (m.Msg == WM_HOTKEY)
            {
                PerformFUIOfHotkeyId(m.WParam.ToString());
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Performs the item, in any of the lists, whose field 6 holds the id that
        /// Program.RegisterAllGlobalHotkeys registered its global hotkey under.
        /// </summary>
        private void PerformFUIOfHotkeyId(string p_hotkeyId)
        {
            for (int i = 1; i < GlobalVar.list.Length; i++)
            {
                for (int j = 1; j < GlobalVar.list[i].Length; j++)
                {
                    String[] FUIarr = GlobalVar.list[i][j].Split(';');
                    if (FUIarr[GlobalVar.COL_INDEX_GLB_HOTKEY_ID] == p_hotkeyId)
                    {
                        PerformFUI(FUIarr);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Performs an item by its action. Placeholders {0}, {1}, ... in the value are asked for
        /// first; while the free version's uses are spent, nothing is performed.
        /// </summary>
        private void PerformFUI(String[] p_FUIarr)
        {
            if (GlobalVar.freeVersion && GlobalVar.numOfTimesUsed >= GlobalVar.numOfTimesUsedAllowed)
            {
                MessageBox.Show("The free version allows " + GlobalVar.numOfTimesUsedAllowed + " uses.", GlobalVar.APP_NAME);
                return;
            }

            string value = p_FUIarr[GlobalVar.COL_INDEX_VALUE];
            int paraNum = 0;
            foreach (Match placeholder in Regex.Matches(value, @"\{(\d+)\}"))
            {
                paraNum = Math.Max(paraNum, int.Parse(placeholder.Groups[1].Value) + 1);
            }
            if (paraNum > 0)
            {
                FUIParameters frmParameters = new FUIParameters(paraNum);
                frmParameters.ShowDialog();
                if (!frmParameters.m_OK)
                {
                    return;
                }
                for (int i = 0; i < paraNum; i++)
                {
                    value = value.Replace("{" + i + "}", frmParameters.m_para[i]);
                }
            }

            if (GlobalVar.freeVersion)
            {
                GlobalVar.numOfTimesUsed++;
            }

            switch (p_FUIarr[GlobalVar.COL_INDEX_ACTION])
            {
                case GlobalVar.FUI_ACTION_COPY:
                    Clipboard.SetText(value);
                    Hide();
                    break;
                case GlobalVar.FUI_ACTION_OPEN_FILE:
                case GlobalVar.FUI_ACTION_OPEN_FOLDER:
                    try
                    {
                        Process.Start(value);
                        Hide();
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message + ": " + value, GlobalVar.APP_NAME);
                    }
                    break;
                case GlobalVar.FUI_ACTION_OPEN_LIST:
                    ShowList(int.Parse(value));
                    Show();
                    Activate();
                    break;
                case GlobalVar.FUI_ACTION_PASTE_TO_WIN:
                    // The click gives the window under the pointer the focus that Ctrl+V goes to.
                    Clipboard.SetText(value);
                    Hide();
                    Thread.Sleep(GlobalVar.sleepTime);
                    mouse_event(GlobalVar.mainMouseButtonDown, 0, 0, 0, 0);
                    mouse_event(GlobalVar.mainMouseButtonUp, 0, 0, 0, 0);
                    SendKeys.SendWait("^v");
                    break;
            }
        }
    }
}
