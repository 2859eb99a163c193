namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    partial class ConditionDataEditDialogFXV
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.infoLabel = new System.Windows.Forms.Label();
            this.itemLabel = new System.Windows.Forms.Label();
            this.itemCombo = new System.Windows.Forms.ComboBox();
            this.paramLabel1 = new System.Windows.Forms.Label();
            this.paramNum1 = new System.Windows.Forms.NumericUpDown();
            this.paramLabel2 = new System.Windows.Forms.Label();
            this.paramNum2 = new System.Windows.Forms.NumericUpDown();
            this.paramLabel3 = new System.Windows.Forms.Label();
            this.paramNum3 = new System.Windows.Forms.NumericUpDown();
            this.paramLabel4 = new System.Windows.Forms.Label();
            this.paramNum4 = new System.Windows.Forms.NumericUpDown();
            this.signalCombo = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.paramNum1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paramNum2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paramNum3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paramNum4)).BeginInit();
            this.SuspendLayout();
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new System.Drawing.Point(12, 12);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(396, 20);
            this.infoLabel.TabIndex = 0;
            // 
            // itemLabel
            // 
            this.itemLabel.Location = new System.Drawing.Point(12, 44);
            this.itemLabel.Name = "itemLabel";
            this.itemLabel.Size = new System.Drawing.Size(80, 20);
            this.itemLabel.TabIndex = 1;
            // 
            // itemCombo
            // 
            this.itemCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.itemCombo.Location = new System.Drawing.Point(100, 41);
            this.itemCombo.Name = "itemCombo";
            this.itemCombo.Size = new System.Drawing.Size(308, 21);
            this.itemCombo.TabIndex = 2;
            this.itemCombo.SelectedIndexChanged += new System.EventHandler(this.itemCombo_SelectedIndexChanged);
            // 
            // paramLabel1
            // 
            this.paramLabel1.Location = new System.Drawing.Point(12, 76);
            this.paramLabel1.Name = "paramLabel1";
            this.paramLabel1.Size = new System.Drawing.Size(80, 20);
            this.paramLabel1.TabIndex = 3;
            // 
            // paramNum1
            // 
            this.paramNum1.Location = new System.Drawing.Point(100, 74);
            this.paramNum1.Name = "paramNum1";
            this.paramNum1.Size = new System.Drawing.Size(150, 20);
            this.paramNum1.TabIndex = 4;
            // 
            // paramLabel2
            // 
            this.paramLabel2.Location = new System.Drawing.Point(12, 106);
            this.paramLabel2.Name = "paramLabel2";
            this.paramLabel2.Size = new System.Drawing.Size(80, 20);
            this.paramLabel2.TabIndex = 5;
            // 
            // paramNum2
            // 
            this.paramNum2.Location = new System.Drawing.Point(100, 104);
            this.paramNum2.Name = "paramNum2";
            this.paramNum2.Size = new System.Drawing.Size(150, 20);
            this.paramNum2.TabIndex = 6;
            // 
            // paramLabel3
            // 
            this.paramLabel3.Location = new System.Drawing.Point(12, 136);
            this.paramLabel3.Name = "paramLabel3";
            this.paramLabel3.Size = new System.Drawing.Size(80, 20);
            this.paramLabel3.TabIndex = 7;
            // 
            // paramNum3
            // 
            this.paramNum3.Location = new System.Drawing.Point(100, 134);
            this.paramNum3.Name = "paramNum3";
            this.paramNum3.Size = new System.Drawing.Size(150, 20);
            this.paramNum3.TabIndex = 8;
            // 
            // paramLabel4
            // 
            this.paramLabel4.Location = new System.Drawing.Point(12, 166);
            this.paramLabel4.Name = "paramLabel4";
            this.paramLabel4.Size = new System.Drawing.Size(80, 20);
            this.paramLabel4.TabIndex = 9;
            // 
            // paramNum4
            // 
            this.paramNum4.Location = new System.Drawing.Point(100, 164);
            this.paramNum4.Name = "paramNum4";
            this.paramNum4.Size = new System.Drawing.Size(150, 20);
            this.paramNum4.TabIndex = 10;
            // 
            // signalCombo
            // 
            this.signalCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.signalCombo.Location = new System.Drawing.Point(100, 73);
            this.signalCombo.Name = "signalCombo";
            this.signalCombo.Size = new System.Drawing.Size(200, 21);
            this.signalCombo.TabIndex = 11;
            this.signalCombo.Visible = false;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(222, 205);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 29);
            this.okButton.TabIndex = 12;
            this.okButton.Text = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(318, 205);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 29);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ConditionDataEditDialogFXV
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(420, 246);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.itemLabel);
            this.Controls.Add(this.itemCombo);
            this.Controls.Add(this.paramLabel1);
            this.Controls.Add(this.paramNum1);
            this.Controls.Add(this.paramLabel2);
            this.Controls.Add(this.paramNum2);
            this.Controls.Add(this.paramLabel3);
            this.Controls.Add(this.paramNum3);
            this.Controls.Add(this.paramLabel4);
            this.Controls.Add(this.paramNum4);
            this.Controls.Add(this.signalCombo);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConditionDataEditDialogFXV";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ConditionDataEditDialogFXV";
            ((System.ComponentModel.ISupportInitialize)(this.paramNum1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paramNum2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paramNum3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paramNum4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Label itemLabel;
        private System.Windows.Forms.ComboBox itemCombo;
        private System.Windows.Forms.Label paramLabel1;
        private System.Windows.Forms.NumericUpDown paramNum1;
        private System.Windows.Forms.Label paramLabel2;
        private System.Windows.Forms.NumericUpDown paramNum2;
        private System.Windows.Forms.Label paramLabel3;
        private System.Windows.Forms.NumericUpDown paramNum3;
        private System.Windows.Forms.Label paramLabel4;
        private System.Windows.Forms.NumericUpDown paramNum4;
        private System.Windows.Forms.ComboBox signalCombo;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
