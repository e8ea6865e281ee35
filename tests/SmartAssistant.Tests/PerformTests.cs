/*
 * Drives frmMain's private key, hotkey and perform paths through TestProgram's reflection helpers,
 * then checks what each item action leaves on the clipboard, in the window's visibility and in the
 * use counter. Each test builds a fresh main window with TestProgram.Start, which rewrites the
 * config lists, and StartShown can swap the shown list for a single item. AnswerDialogs plays the
 * user at every modal form that PerformFUI opens, so parameter prompts and message boxes neither
 * block a test nor go unseen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WinUtility.Tests
{
    public class PerformTests
    {
        /// <summary>
        /// Calls the private KeyPress handler directly, as a typed character would, so the window
        /// needs no keyboard focus.
        /// </summary>
        static void Type(frmMain p_mainForm, char p_key)
        {
            TestProgram.Call(p_mainForm, "frmMain_KeyPress", p_mainForm, new KeyPressEventArgs(p_key));
        }

        /// <summary>
        /// Sends WndProc a WM_HOTKEY message whose WParam is the hotkey id; id 0 would show the
        /// window instead of performing an item.
        /// </summary>
        static void Hotkey(frmMain p_mainForm, int p_hotkeyId)
        {
            TestProgram.Call(p_mainForm, "WndProc", Message.Create(p_mainForm.Handle, 0x0312, (IntPtr)p_hotkeyId, IntPtr.Zero));
        }

        static frmMain StartShown(int p_listIndex, string p_item = null)
        {
            frmMain mainForm = TestProgram.Start(true, p_listIndex);
            if (p_item != null)
            {
                // The item replaces the list after the form is built, so the grid still shows the
                // old rows while KeyPress and PerformFUI read the new one; entry 0 is never read,
                // hence the null.
                GlobalVar.list[p_listIndex + 1] = new[] { null, p_item };
            }
            mainForm.Show();
            // A known clipboard text lets a test see that an action left the clipboard alone.
            Clipboard.SetText("before");
            return mainForm;
        }

        [Fact]
        public void LocalHotkeyCopiesItsValueAndHidesTheWindow()
        {
            frmMain mainForm = StartShown(0);
            int used = GlobalVar.numOfTimesUsed;

            // 'z' matches no local hotkey of list 1, so nothing is performed and the window stays
            // shown.
            Type(mainForm, 'z');
            Assert.True(mainForm.Visible);

            // Lower-case 'a' reaches the 'A' item because frmMain_KeyPress upper-cases both the
            // key and the field.
            Type(mainForm, 'a');
            Assert.Equal("Hello from Smart Assistant", Clipboard.GetText());
            Assert.False(mainForm.Visible);
            // PerformFUI counts a use only when GlobalVar.freeVersion is set, so this compare
            // relies on that setting.
            Assert.Equal(used + 1, GlobalVar.numOfTimesUsed);
        }

        [Fact]
        public void OpenListItemShowsThatList()
        {
            frmMain mainForm = StartShown(0);

            // The 'L' item opens a list by number, so ShowList re-titles the window, takes that
            // list's colour and shows its single row.
            Type(mainForm, 'L');

            DataGridView grid = TestProgram.Field<DataGridView>(mainForm, "dataGridView1");
            Assert.Contains("List 2", mainForm.Text);
            Assert.Equal(GlobalVar.listBackgroundColor[1], grid.BackgroundColor);
            Assert.Equal("B", grid.Rows.Cast<DataGridViewRow>().Single().Cells[0].Value);
        }

        [Fact]
        public void GlobalHotkeyPerformsItsItemAlsoAfterAnotherListWasSaved()
        {
            frmMain mainForm = StartShown(0);
            foreach (int listId in new[] { 3, 2 })
            {
                var editor = new frmEditList(GlobalVar.list[listId], listId);
                // The key suffix is the list id, so the two saved items ask for different global
                // hotkeys.
                TestProgram.Field<DataGridView>(editor, "dataGridView1").Rows.Add("Q", "Item", "From list " + listId, GlobalVar.FUI_ACTION_COPY, "Ctrl,Alt,Shift-" + listId);
                TestProgram.Call(editor, "cmdSave_Click", null, EventArgs.Empty);
            }

            // Ids now run 1 (list 1), 2 (list 2) and 3 (list 3), which was saved first.
            Hotkey(mainForm, 3);
            Assert.Equal("From list 3", Clipboard.GetText());
            // Seven fields mean the save gave the entry back its register state and id, the field
            // PerformFUIOfHotkeyId compares.
            Assert.Equal(7, GlobalVar.list[3][1].Split(';').Length);
        }

        [Fact]
        public void PlaceholdersAreAskedForFirst()
        {
            // Placeholders {0} and {1} give paraNum 2, so PerformFUI asks through a FUIParameters
            // form with two boxes.
            frmMain mainForm = StartShown(3, "P;Greet;Hello {0} and {1};Copy to clipboard;N;;");
            Clipboard.SetText("Ann");
            using (var typing = new FUIParameters(1))
            {
                TestProgram.Call(typing, "FUIParameters_KeyPress", typing, new KeyPressEventArgs('\u044F'));
                Assert.True(typing.m_OK);
            }

            Form[] asked = TestProgram.AnswerDialogs(parameters =>
            {
                // Only the second box is set; the expected text shows that the first one holds the
                // clipboard text put there above.
                TestProgram.Field<myTextBox[]>(parameters, "txtBoxes")[1].Text = "Bob";
                TestProgram.Call(parameters, "bntOK_Click", null, EventArgs.Empty);
            }, () => Type(mainForm, 'p'));

            Assert.IsType<FUIParameters>(asked.Single());
            Assert.Equal("Hello Ann and Bob", Clipboard.GetText());

            // The copy hid the window, so it is shown again for the cancel case to prove that it
            // stays shown.
            mainForm.Show();
            // Cancel leaves m_OK false, so PerformFUI returns before any action and the clipboard
            // keeps the earlier copy.
            TestProgram.AnswerDialogs(parameters => TestProgram.Call(parameters, "bntCancel_Click", null, EventArgs.Empty), () => Type(mainForm, 'p'));
            Assert.Equal("Hello Ann and Bob", Clipboard.GetText());
            Assert.True(mainForm.Visible);
        }

        [Fact]
        public void FreeVersionRefusesTheUseAfterTheAllowedOnes()
        {
            frmMain mainForm = StartShown(0);
            int used = GlobalVar.numOfTimesUsed;
            // With the counter at the limit, PerformFUI shows its refusal box and returns before
            // any action or count.
            GlobalVar.numOfTimesUsed = GlobalVar.numOfTimesUsedAllowed;
            try
            {
                Form[] boxes = TestProgram.AnswerDialogs(box => box.Close(), () => Type(mainForm, 'a'));

                Assert.Single(boxes);
                Assert.Equal("before", Clipboard.GetText());
                Assert.True(mainForm.Visible);
                Assert.Equal(GlobalVar.numOfTimesUsedAllowed, GlobalVar.numOfTimesUsed);
            }
            finally
            {
                // The counter is shared static state, so the tests that follow need it put back.
                GlobalVar.numOfTimesUsed = used;
            }
        }

        [Fact]
        public void AValueThatCannotBeOpenedLeavesTheProgramRunning()
        {
            // The value names no existing file, so Process.Start throws and PerformFUI shows the
            // error in a box instead of hiding the window.
            frmMain mainForm = StartShown(3, "O;Missing;/no/such/file.txt;Open file;N;;");

            Form[] boxes = TestProgram.AnswerDialogs(box => box.Close(), () => Type(mainForm, 'o'));

            Assert.Single(boxes);
            Assert.True(mainForm.Visible);
            Assert.False(mainForm.IsDisposed);
        }
    }
}
