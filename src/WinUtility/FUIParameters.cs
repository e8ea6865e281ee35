using System;
using System.Windows.Forms;

namespace WinUtility
{
    public partial class FUIParameters : Form
    {
        public int m_paraNum;
        public string[] m_para = new string[0];
        myTextBox[] txtBox1 = new myTextBox[0];
        public bool m_OK = true;

        /// <summary>
        /// Builds p_paraNum stacked text boxes. p_paraNum must be at least 1, because the first and
        /// last boxes are indexed directly.
        /// </summary>
        public FUIParameters(int p_paraNum)
        {
            InitializeComponent();
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            // Lets the form's KeyPress see Escape and Return typed in the boxes.
            this.KeyPreview = true;
            this.Width = 220;

            m_paraNum = p_paraNum;

            int i;
            for (i = 0; i < p_paraNum; i++)
            {
                Array.Resize(ref txtBox1, txtBox1.Length + 1);
                txtBox1[i] = new myTextBox(this);
                // Top is computed from the box's height before it is set to 100 below.
                txtBox1[i].Top = txtBox1[i].Height * i;
                txtBox1[i].Left = this.Left;
                txtBox1[i].Width = 220;
                txtBox1[i].Height = 100;
                txtBox1[i].TabIndex = i;
                this.Controls.Add(txtBox1[i]);
            }
            this.Height = txtBox1[p_paraNum - 1].Bottom + 30;
            bntOK.Top = txtBox1[p_paraNum - 1].Bottom + 5;
            bntCancel.Top = bntOK.Top;
            bntOK.TabIndex = i;
            bntCancel.TabIndex = i + 1;
            txtBox1[0].Focus();                        
            // Clipboard.GetText returns an empty string when the clipboard holds no text.
            // Selecting all lets typing replace the prefill.
            txtBox1[0].Text = Clipboard.GetText();
            txtBox1[0].SelectAll();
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

            // Return only collects the values and leaves the dialog open; m_OK is left unchanged.
            if (e.KeyChar == (char)Keys.Return)
            {
                AssignParameters();
            }
        }

        /// <summary>
        /// m_para is never cleared. Each call adds m_paraNum slots but fills only the first
        /// m_paraNum, so read just those.
        /// </summary>
        public void AssignParameters()
        {
            for (int i = 0; i < m_paraNum; i++)
            {
                Array.Resize(ref m_para, m_para.Length + 1);
                m_para[i] = txtBox1[i].Text;
            }
        }
    }
}
