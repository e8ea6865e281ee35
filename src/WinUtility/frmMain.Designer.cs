namespace WinUtility
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.HotKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.des = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Action = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GlobalKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GlbHotkeyRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hotkeyId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bntEdit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HotKey,
            this.des,
            this.Value,
            this.Action,
            this.GlobalKey,
            this.GlbHotkeyRegister,
            this.hotkeyId});
            this.dataGridView1.Location = new System.Drawing.Point(5, 1);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 25;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(807, 311);
            this.dataGridView1.TabIndex = 0;
            // 
            // HotKey
            // 
            this.HotKey.HeaderText = "Hotkey";
            this.HotKey.Name = "HotKey";
            this.HotKey.Width = 45;
            // 
            // des
            // 
            this.des.HeaderText = "Description";
            this.des.Name = "des";
            this.des.Width = 150;
            // 
            // Value
            // 
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.Width = 250;
            // 
            // Action
            // 
            this.Action.HeaderText = "Action";
            this.Action.Name = "Action";
            this.Action.Width = 130;
            // 
            // GlobalKey
            // 
            this.GlobalKey.HeaderText = "Global Hotkey";
            this.GlobalKey.Name = "GlobalKey";
            // 
            // GlbHotkeyRegister
            // 
            this.GlbHotkeyRegister.HeaderText = "Gbl Hotkey Register";
            this.GlbHotkeyRegister.Name = "GlbHotkeyRegister";
            // 
            // hotkeyId
            // 
            this.hotkeyId.HeaderText = "hotkeyId";
            this.hotkeyId.Name = "hotkeyId";
            this.hotkeyId.Width = 5;
            // 
            // bntEdit
            // 
            this.bntEdit.Location = new System.Drawing.Point(737, 316);
            this.bntEdit.Name = "bntEdit";
            this.bntEdit.Size = new System.Drawing.Size(75, 23);
            this.bntEdit.TabIndex = 1;
            this.bntEdit.Text = "&Edit";
            this.bntEdit.UseVisualStyleBackColor = true;
            this.bntEdit.Click += new System.EventHandler(this.bntEdit_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 344);
            this.Controls.Add(this.bntEdit);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Smart Assistant";
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMain_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn HotKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn des;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Action;
        private System.Windows.Forms.DataGridViewTextBoxColumn GlobalKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn GlbHotkeyRegister;
        private System.Windows.Forms.DataGridViewTextBoxColumn hotkeyId;
        private System.Windows.Forms.Button bntEdit;
    }
}
