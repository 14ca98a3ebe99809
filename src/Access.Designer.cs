namespace SBWC2
{
    partial class Access
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_Voyeur = new System.Windows.Forms.CheckBox();
            this.checkBox_All = new System.Windows.Forms.CheckBox();
            this.textBox_Add = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listBox_Access = new System.Windows.Forms.ListBox();
            this.button_Add = new System.Windows.Forms.Button();
            this.button_Del = new System.Windows.Forms.Button();
            this.textBox_Search = new System.Windows.Forms.TextBox();
            this.listBox_Search = new System.Windows.Forms.ListBox();
            this.button_Search = new System.Windows.Forms.Button();
            this.button_confirm = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBox_Voyeur
            // 
            this.checkBox_Voyeur.AutoSize = true;
            this.checkBox_Voyeur.Location = new System.Drawing.Point(12, 12);
            this.checkBox_Voyeur.Name = "checkBox_Voyeur";
            this.checkBox_Voyeur.Size = new System.Drawing.Size(112, 17);
            this.checkBox_Voyeur.TabIndex = 1;
            this.checkBox_Voyeur.Text = "im Voyeur sichtbar";
            this.checkBox_Voyeur.UseVisualStyleBackColor = true;
            this.checkBox_Voyeur.CheckedChanged += new System.EventHandler(this.checkBox_Voyeur_CheckedChanged);
            // 
            // checkBox_All
            // 
            this.checkBox_All.AutoSize = true;
            this.checkBox_All.Location = new System.Drawing.Point(12, 35);
            this.checkBox_All.Name = "checkBox_All";
            this.checkBox_All.Size = new System.Drawing.Size(97, 17);
            this.checkBox_All.TabIndex = 2;
            this.checkBox_All.Text = "für alle sichtbar";
            this.checkBox_All.UseVisualStyleBackColor = true;
            this.checkBox_All.CheckedChanged += new System.EventHandler(this.checkBox_All_CheckedChanged);
            // 
            // textBox_Add
            // 
            this.textBox_Add.Location = new System.Drawing.Point(12, 81);
            this.textBox_Add.Name = "textBox_Add";
            this.textBox_Add.Size = new System.Drawing.Size(137, 20);
            this.textBox_Add.TabIndex = 3;
            this.textBox_Add.TextChanged += new System.EventHandler(this.textBox_Add_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "sichtbar für:";
            // 
            // listBox_Access
            // 
            this.listBox_Access.FormattingEnabled = true;
            this.listBox_Access.Location = new System.Drawing.Point(12, 107);
            this.listBox_Access.Name = "listBox_Access";
            this.listBox_Access.Size = new System.Drawing.Size(137, 212);
            this.listBox_Access.Sorted = true;
            this.listBox_Access.TabIndex = 5;
            this.listBox_Access.SelectedIndexChanged += new System.EventHandler(this.listBox_Access_SelectedIndexChanged);
            // 
            // button_Add
            // 
            this.button_Add.Enabled = false;
            this.button_Add.Location = new System.Drawing.Point(155, 81);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(75, 23);
            this.button_Add.TabIndex = 6;
            this.button_Add.Text = "&Hinzufügen";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // button_Del
            // 
            this.button_Del.Enabled = false;
            this.button_Del.Location = new System.Drawing.Point(155, 110);
            this.button_Del.Name = "button_Del";
            this.button_Del.Size = new System.Drawing.Size(75, 23);
            this.button_Del.TabIndex = 7;
            this.button_Del.Text = "&Löschen";
            this.button_Del.UseVisualStyleBackColor = true;
            this.button_Del.Click += new System.EventHandler(this.button_Del_Click);
            // 
            // textBox_Search
            // 
            this.textBox_Search.Location = new System.Drawing.Point(236, 81);
            this.textBox_Search.Name = "textBox_Search";
            this.textBox_Search.Size = new System.Drawing.Size(137, 20);
            this.textBox_Search.TabIndex = 8;
            this.textBox_Search.TextChanged += new System.EventHandler(this.textBox_Search_TextChanged);
            this.textBox_Search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Search_KeyDown);
            // 
            // listBox_Search
            // 
            this.listBox_Search.FormattingEnabled = true;
            this.listBox_Search.Location = new System.Drawing.Point(236, 107);
            this.listBox_Search.Name = "listBox_Search";
            this.listBox_Search.Size = new System.Drawing.Size(137, 212);
            this.listBox_Search.Sorted = true;
            this.listBox_Search.TabIndex = 9;
            this.listBox_Search.Click += new System.EventHandler(this.listBox_Search_Click);
            // 
            // button_Search
            // 
            this.button_Search.Enabled = false;
            this.button_Search.Location = new System.Drawing.Point(379, 81);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(75, 23);
            this.button_Search.TabIndex = 10;
            this.button_Search.Text = "&Suchen";
            this.button_Search.UseVisualStyleBackColor = true;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            // 
            // button_confirm
            // 
            this.button_confirm.Location = new System.Drawing.Point(354, 325);
            this.button_confirm.Name = "button_confirm";
            this.button_confirm.Size = new System.Drawing.Size(100, 23);
            this.button_confirm.TabIndex = 13;
            this.button_confirm.Text = "Übernehmen";
            this.button_confirm.UseVisualStyleBackColor = true;
            this.button_confirm.Click += new System.EventHandler(this.button_confirm_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(248, 325);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(100, 23);
            this.button_cancel.TabIndex = 12;
            this.button_cancel.Text = "&Abbruch";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(142, 325);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(100, 23);
            this.button_ok.TabIndex = 11;
            this.button_ok.Text = "&OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // Access
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 358);
            this.Controls.Add(this.button_confirm);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_Search);
            this.Controls.Add(this.listBox_Search);
            this.Controls.Add(this.textBox_Search);
            this.Controls.Add(this.button_Del);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.listBox_Access);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_Add);
            this.Controls.Add(this.checkBox_All);
            this.Controls.Add(this.checkBox_Voyeur);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Access";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zugriff";
            this.Shown += new System.EventHandler(this.Access_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_Voyeur;
        private System.Windows.Forms.CheckBox checkBox_All;
        private System.Windows.Forms.TextBox textBox_Add;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listBox_Access;
        private System.Windows.Forms.Button button_Add;
        private System.Windows.Forms.Button button_Del;
        private System.Windows.Forms.TextBox textBox_Search;
        private System.Windows.Forms.ListBox listBox_Search;
        private System.Windows.Forms.Button button_Search;
        private System.Windows.Forms.Button button_confirm;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
    }
}
