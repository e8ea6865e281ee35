/*
 * Checks program start against the registry and the list editor frmEditList: how a first start
 * writes the config lists, how a later start reads them back and registers global hotkeys, and how
 * saving, deleting, cancelling and cell clicks in the editor change GlobalVar.list, the registry
 * and the main window. Each test begins with TestProgram.Start, which deletes the app key when
 * passed true, so every test sees the same lists. The editor's private handlers are reached by
 * reflection, and its modal forms are answered through AnswerDialogs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WinUtility.Tests
{
    public class StartAndEditTests
    {
        [Fact]
        public void FirstStartWritesTheConfigListsToTheRegistry()
        {
            TestProgram.Start(true);

            // Each entry is a subkey named FUI plus its position, with one named value per field,
            // such as Description and GlobalHotkey.
            Assert.Equal(5, TestProgram.Key("List1").SubKeyCount);
            Assert.Equal("Greeting", TestProgram.Key(@"List1\FUI1").GetValue("Description"));
            Assert.Equal("Ctrl,Alt,Shift-X", TestProgram.Key(@"List1\FUI1").GetValue("GlobalHotkey"));
            Assert.Equal(1, TestProgram.Key("List2").SubKeyCount);
            Assert.Equal(0, TestProgram.Key("List5").SubKeyCount);
        }

        [Fact]
        public void LaterStartReadsTheRegistryAndRegistersEachGlobalHotkey()
        {
            TestProgram.Start(true);
            // A stored value changed between the two starts shows that the later start reads the
            // registry and not the config.
            Program.registryKeyApp.OpenSubKey(@"List1\FUI2", true).SetValue("Description", "Stored");
            // Zeroing sleepTime shows that the later start loads that setting again, expected back
            // at 500.
            GlobalVar.sleepTime = 0;

            frmMain mainForm = TestProgram.Start(false);

            Assert.Equal(500, GlobalVar.sleepTime);
            // Entry 0 of each list and list 0 itself are left out of the count.
            Assert.Equal(6, GlobalVar.list.Skip(1).Sum(l => l.Length - 1));
            // A loaded entry gets seven fields after registering: the five stored ones, the
            // register state and the hotkey id, here 1 because Start resets the id counter.
            Assert.Equal("A;Greeting;Hello from Smart Assistant;Copy to clipboard;Ctrl,Alt,Shift-X;Register OK;1", GlobalVar.list[1][1]);
            // An entry with N as its global hotkey gets empty state and id fields.
            Assert.Equal("N;Stored;notepad.exe;Open file;N;;", GlobalVar.list[1][2]);

            // A second window asking for the same key pair is refused, as Windows refuses it.
            using (Form other = new Form())
            {
                Program.RegisterAllGlobalHotkeys(other);
                // The id counter is not reset here, so the item's new id follows the one handed
                // out at start.
                Assert.EndsWith(";Register not OK;2", GlobalVar.list[1][1]);
            }
        }

        [Fact]
        public void EditorSavesRowsAndDeletesThem()
        {
            // List index 2 makes the main window show list 3, the list that bntEdit_Click opens
            // the editor on.
            frmMain mainForm = TestProgram.Start(true, 2);
            TestProgram.AnswerDialogs(editor =>
            {
                DataGridView editorGrid = TestProgram.Field<DataGridView>(editor, "dataGridView1");
                // An empty global hotkey cell is stored as N with no state or id, as the first
                // expected entry shows.
                editorGrid.Rows.Add("Q", "Quote", "To be", GlobalVar.FUI_ACTION_COPY, "");
                editorGrid.Rows.Add("R", "Rest", "Or not", GlobalVar.FUI_ACTION_COPY, "Ctrl,Alt,Shift-R");
                TestProgram.Call(editor, "cmdSave_Click", null, EventArgs.Empty);
            }, () => TestProgram.Call(mainForm, "bntEdit_Click", null, EventArgs.Empty));

            Assert.Equal(new[] { "Q;Quote;To be;Copy to clipboard;N;;", "R;Rest;Or not;Copy to clipboard;Ctrl,Alt,Shift-R;Register OK;2" }, GlobalVar.list[3].Skip(1));
            Assert.Equal(2, TestProgram.Key("List3").SubKeyCount);
            Assert.Equal("Or not", TestProgram.Key(@"List3\FUI2").GetValue("Value"));
            // The main window shows the saved list once the editor has closed.
            DataGridView mainGrid = TestProgram.Field<DataGridView>(mainForm, "dataGridView1");
            // bntEdit_Click calls frmMain_Activated itself, so the grid refreshes although no
            // Activated event fires in the test.
            Assert.Equal(new object[] { "Q", "R" }, mainGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));

            var deleting = new frmEditList(GlobalVar.list[3], 3);
            DataGridView grid = TestProgram.Field<DataGridView>(deleting, "dataGridView1");
            // Deleting the selected first row before the save removes the Q entry.
            grid.Rows[0].Selected = true;
            TestProgram.Call(deleting, "bntDelete_Click", null, EventArgs.Empty);
            TestProgram.Call(deleting, "cmdSave_Click", null, EventArgs.Empty);

            // Length 2 is entry 0 plus the entry left, and the registry renumbers that entry as
            // FUI1.
            Assert.Equal(2, GlobalVar.list[3].Length);
            Assert.Equal("Rest", TestProgram.Key(@"List3\FUI1").GetValue("Description"));
        }

        [Fact]
        public void EditorCancelPutsBackTheHotkeysOfTheUnchangedList()
        {
            TestProgram.Start(true);
            var editor = new frmEditList(GlobalVar.list[1], 1);
            DataGridView grid = TestProgram.Field<DataGridView>(editor, "dataGridView1");
            grid.Rows[0].Cells[4].Value = "Ctrl,Alt,Shift-C";
            // Leaving the hotkey cell registers the new pair at once, before any save, as the
            // Register OK cell shows.
            TestProgram.Call(editor, "dataGridView1_CellLeave", grid, new DataGridViewCellEventArgs(4, 0));
            Assert.Equal("Register OK", grid.Rows[0].Cells[5].Value);

            // Cancel has to undo that early registration: afterwards the new pair must be free
            // again and the list's own pair held again.
            TestProgram.Call(editor, "cmdCancel_Click", null, EventArgs.Empty);

            using (Form other = new Form())
            {
                Assert.True(Program.RegisterGlobalHotkeyOfFUI(other, "Ctrl,Alt,Shift-C", 50));
                // The C pair is released again so the throwaway window does not keep holding it.
                Program.UnregisterHotKey(other.Handle, 50);
                Assert.False(Program.RegisterGlobalHotkeyOfFUI(other, "Ctrl,Alt,Shift-X", 51));
            }
        }

        [Fact]
        public void EditorOpensSavedEntriesAndItsHotkeyBoxesFillOnlyTheirCell()
        {
            TestProgram.Start(true);
            // Five fields, as cmdSave_Click stores an entry.
            GlobalVar.list[4] = new[] { null, "Q;Quote;To be;Copy to clipboard;Ctrl,Alt,Shift-Q" };
            var editor = new frmEditList(GlobalVar.list[4], 4);
            DataGridView grid = TestProgram.Field<DataGridView>(editor, "dataGridView1");
            // A saved entry with only five fields opens with an empty id cell.
            Assert.Equal("", grid.Rows[0].Cells[6].Value);
            grid.Rows.Add(null, "No hotkey yet");
            // A left click in the given column of row 0, through the private handler that shows
            // the matching hotkey box.
            Action<int> click = column => TestProgram.Call(editor, "dataGridView1_CellMouseClick", grid,
                new DataGridViewCellMouseEventArgs(column, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

            click(0);
            // Picking R in the local box writes it into the clicked cell only.
            TestProgram.Field<ComboBox>(editor, "cboLocalHotkeys").SelectedItem = 'R';
            Assert.Equal("R", grid.Rows[0].Cells[0].Value);

            // A global hotkey picked before stays when the box is shown again.
            click(4);
            Assert.Equal("Ctrl,Alt,Shift-Q", grid.Rows[0].Cells[4].Value);
            // Index 3 of the global box is the C pair, as the assert after the next click shows.
            TestProgram.Field<ComboBox>(editor, "cboGlbHotkeys").SelectedIndex = 3;
            click(4);
            Assert.Equal("Ctrl,Alt,Shift-C", grid.Rows[0].Cells[4].Value);
        }

        [Fact]
        public void EditorRefusesARowWithoutDescription()
        {
            TestProgram.Start(true);
            var editor = new frmEditList(GlobalVar.list[2], 2);
            DataGridView grid = TestProgram.Field<DataGridView>(editor, "dataGridView1");
            grid.Rows.Add("Q", "", "To be", GlobalVar.FUI_ACTION_COPY, "");

            // With no description, the save shows one box and stops, so neither the list nor the
            // registry gains the row.
            Form[] boxes = TestProgram.AnswerDialogs(box => box.Close(), () => TestProgram.Call(editor, "cmdSave_Click", null, EventArgs.Empty));

            Assert.Single(boxes);
            Assert.Equal(2, GlobalVar.list[2].Length);
            Assert.Equal(1, TestProgram.Key("List2").SubKeyCount);
        }

        [Fact]
        public void MainWindowShowsTheChosenList()
        {
            TestProgram.Start(true, 1);
            // Start stores the form it built in Program.m_mainForm, and index 1 shows list 2.
            frmMain mainForm = (frmMain)Program.m_mainForm;
            DataGridView grid = TestProgram.Field<DataGridView>(mainForm, "dataGridView1");

            Assert.Contains("List 2", mainForm.Text);
            Assert.Equal(GlobalVar.listBackgroundColor[1], grid.BackgroundColor);
            // COL_INDEX_DES selects the description column of the single row.
            Assert.Equal("Back to the first list", grid.Rows.Cast<DataGridViewRow>().Single().Cells[GlobalVar.COL_INDEX_DES].Value);
        }
    }
}
