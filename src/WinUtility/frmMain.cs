using System;
using System.Windows.Forms;

namespace WinUtility
{
    public partial class frmMain : Form
    {
        const int WM_HOTKEY = 0x0312;
        int m_listId;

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
        /// Id 0 is the Ctrl+Space that Program.Main registers for the window.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY && m.WParam.ToInt32() == 0)
            {
                Show();
                Activate();
            }
            base.WndProc(ref m);
        }
    }
}
