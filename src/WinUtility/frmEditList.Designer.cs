namespace WinUtility
{
    partial class frmEditList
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.HotKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.des = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Action = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GlobalKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GlbHotkeyRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hotkeyId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.lblListName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.bntDelete = new System.Windows.Forms.Button();
            this.cboValuePredefinedList = new System.Windows.Forms.ComboBox();
            this.cboGlbHotkeys = new System.Windows.Forms.ComboBox();
            this.cboLocalHotkeys = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.Color.LightGreen;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HotKey,
            this.des,
            this.Value,
            this.Action,
            this.GlobalKey,
            this.GlbHotkeyRegister,
            this.hotkeyId});
            this.dataGridView1.GridColor = System.Drawing.Color.LawnGreen;
            this.dataGridView1.Location = new System.Drawing.Point(5, 1);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 25;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Size = new System.Drawing.Size(807, 311);
            this.dataGridView1.TabIndex = 6;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_RowHeaderMouseClick);
            // 
            // HotKey
            // 
            this.HotKey.HeaderText = "Hotkey";
            this.HotKey.Name = "HotKey";
            this.HotKey.ReadOnly = true;
            this.HotKey.Width = 45;
            // 
            // des
            // 
            this.des.HeaderText = "Description";
            this.des.Name = "des";
            this.des.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.des.Width = 150;
            // 
            // Value
            // 
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Value.Width = 250;
            // 
            // Action
            // 
            this.Action.HeaderText = "Action";
            this.Action.Name = "Action";
            this.Action.ReadOnly = true;
            this.Action.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Action.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Action.Width = 130;
            // 
            // GlobalKey
            // 
            this.GlobalKey.HeaderText = "Global Hotkey";
            this.GlobalKey.Name = "GlobalKey";
            this.GlobalKey.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.GlobalKey.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // GlbHotkeyRegister
            // 
            this.GlbHotkeyRegister.HeaderText = "Gbl Hotkey Register";
            this.GlbHotkeyRegister.Name = "GlbHotkeyRegister";
            this.GlbHotkeyRegister.ReadOnly = true;
            // 
            // hotkeyId
            // 
            this.hotkeyId.HeaderText = "hotkeyId";
            this.hotkeyId.Name = "hotkeyId";
            this.hotkeyId.Width = 5;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(656, 316);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(75, 23);
            this.cmdSave.TabIndex = 7;
            this.cmdSave.Text = "&Save";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(737, 316);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // lblListName
            // 
            this.lblListName.AutoSize = true;
            this.lblListName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblListName.ForeColor = System.Drawing.Color.Blue;
            this.lblListName.Location = new System.Drawing.Point(12, 319);
            this.lblListName.Name = "lblListName";
            this.lblListName.Size = new System.Drawing.Size(74, 16);
            this.lblListName.TabIndex = 9;
            this.lblListName.Text = "List name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(284, 319);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(217, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Define the frequent used items";
            // 
            // bntDelete
            // 
            this.bntDelete.Enabled = false;
            this.bntDelete.Location = new System.Drawing.Point(575, 316);
            this.bntDelete.Name = "bntDelete";
            this.bntDelete.Size = new System.Drawing.Size(75, 23);
            this.bntDelete.TabIndex = 11;
            this.bntDelete.Text = "&Delete";
            this.bntDelete.UseVisualStyleBackColor = true;
            this.bntDelete.Click += new System.EventHandler(this.bntDelete_Click);
            // 
            // cboValuePredefinedList
            // 
            this.cboValuePredefinedList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValuePredefinedList.FormattingEnabled = true;
            this.cboValuePredefinedList.Location = new System.Drawing.Point(224, 36);
            this.cboValuePredefinedList.Name = "cboValuePredefinedList";
            this.cboValuePredefinedList.Size = new System.Drawing.Size(251, 21);
            this.cboValuePredefinedList.TabIndex = 12;
            this.cboValuePredefinedList.SelectedIndexChanged += new System.EventHandler(this.cboValuePredefinedList_SelectedIndexChange);
            this.cboValuePredefinedList.Leave += new System.EventHandler(this.cboValuePredefinedList_Leave);
            // 
            // cboGlbHotkeys
            // 
            this.cboGlbHotkeys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGlbHotkeys.FormattingEnabled = true;
            this.cboGlbHotkeys.Location = new System.Drawing.Point(604, 36);
            this.cboGlbHotkeys.Name = "cboGlbHotkeys";
            this.cboGlbHotkeys.Size = new System.Drawing.Size(102, 21);
            this.cboGlbHotkeys.TabIndex = 13;
            this.cboGlbHotkeys.SelectedIndexChanged += new System.EventHandler(this.cboGlbHotkeys_SelectedIndexChanged);
            this.cboGlbHotkeys.Leave += new System.EventHandler(this.cboGlbHotkeys_Leave);
            // 
            // cboLocalHotkeys
            // 
            this.cboLocalHotkeys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLocalHotkeys.FormattingEnabled = true;
            this.cboLocalHotkeys.Location = new System.Drawing.Point(28, 36);
            this.cboLocalHotkeys.Name = "cboLocalHotkeys";
            this.cboLocalHotkeys.Size = new System.Drawing.Size(48, 21);
            this.cboLocalHotkeys.TabIndex = 14;
            this.cboLocalHotkeys.SelectedIndexChanged += new System.EventHandler(this.cboLocalHotkey_SelectedIndexChanged);
            this.cboLocalHotkeys.Leave += new System.EventHandler(this.cboLocalHotkey_Leave);
            // 
            // frmEditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 344);
            this.Controls.Add(this.cboLocalHotkeys);
            this.Controls.Add(this.cboGlbHotkeys);
            this.Controls.Add(this.cboValuePredefinedList);
            this.Controls.Add(this.bntDelete);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblListName);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmEditList";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Definition of list";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label lblListName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bntDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn HotKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn des;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Action;
        private System.Windows.Forms.DataGridViewTextBoxColumn GlobalKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn GlbHotkeyRegister;
        private System.Windows.Forms.DataGridViewTextBoxColumn hotkeyId;
        private System.Windows.Forms.ComboBox cboValuePredefinedList;
        private System.Windows.Forms.ComboBox cboGlbHotkeys;
        private System.Windows.Forms.ComboBox cboLocalHotkeys;
    }
}
