/*
 * Asks the user for a given number of text values in a borderless dialog, with one text box per
 * value and OK and Cancel below the last box. The first box is prefilled with the clipboard text
 * and selected. A caller reads m_OK to learn whether the dialog was accepted, and m_para for the
 * texts, which AssignParameters copies from the boxes.
 */
using System;
using System.Windows.Forms;

namespace WinUtility
{
    public partial class FUIParameters : Form
    {
        public int m_paraNum;
        public string[] m_para = new string[0];
        myTextBox[] txtBoxes = new myTextBox[0];
        public bool m_OK = true;

        /// <summary>
        /// p_paraNum must be at least 1, because the buttons are placed from the last box,
        /// txtBoxes[p_paraNum - 1].
        /// </summary>
        public FUIParameters(int p_paraNum)
        {
            InitializeComponent();
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            this.KeyPreview = true;
            this.Width = 220;

            m_paraNum = p_paraNum;

            int i;
            for (i = 0; i < p_paraNum; i++)
            {
                Array.Resize(ref txtBoxes, txtBoxes.Length + 1);
                txtBoxes[i] = new myTextBox(this);
                txtBoxes[i].Top = txtBoxes[i].Height * i;
                txtBoxes[i].Left = this.Left;
                txtBoxes[i].Width = 220;
                txtBoxes[i].Height = 100;
                txtBoxes[i].TabIndex = i;
                this.Controls.Add(txtBoxes[i]);
            }
            this.Height = txtBoxes[p_paraNum - 1].Bottom + 30;
            bntOK.Top = txtBoxes[p_paraNum - 1].Bottom + 5;
            bntCancel.Top = bntOK.Top;
            // After the loop i equals p_paraNum, so the buttons come after the boxes in tab order.
            bntOK.TabIndex = i;
            bntCancel.TabIndex = i + 1;
            txtBoxes[0].Focus();                        
            txtBoxes[0].Text = Clipboard.GetText();
            txtBoxes[0].SelectAll();
        }

        private void bntCancel_Click(object sender, EventArgs e)
        {
            m_OK = false;
            Close();
        }

        private void bntOK_Click(object sender, EventArgs e)
        {
            m_OK = true;
            AssignParameters();
            Close();
        }        

        private void FUIParameters_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                m_OK = false;
                Close();
            }

            // Return only copies the texts into m_para; unlike OK, it leaves the dialog open and
            // m_OK unchanged.
            if (e.KeyChar == (char)Keys.Return)
            {
                AssignParameters();
            }
        }

        /// <summary>
        /// Grows m_para by one slot per box and stores the text of box i at index i.
        /// </summary>
        public void AssignParameters()
        {
            for (int i = 0; i < m_paraNum; i++)
            {
                Array.Resize(ref m_para, m_para.Length + 1);
                m_para[i] = txtBoxes[i].Text;
            }
        }
    }
}
