namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    partial class ConditionDataEditorFXV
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
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.closeButton = new System.Windows.Forms.Button();
            this.delButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.mainGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.SuspendLayout();
            this.ShowInTaskbar = false;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.closeButton);
            this.buttonPanel.Controls.Add(this.delButton);
            this.buttonPanel.Controls.Add(this.editButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonPanel.Location = new System.Drawing.Point(614, 11);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(125, 194);
            this.buttonPanel.TabIndex = 0;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(16, 162);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(106, 29);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // delButton
            // 
            this.delButton.Location = new System.Drawing.Point(16, 38);
            this.delButton.Name = "delButton";
            this.delButton.Size = new System.Drawing.Size(106, 29);
            this.delButton.TabIndex = 1;
            this.delButton.Text = "delButton";
            this.delButton.UseVisualStyleBackColor = true;
            this.delButton.Click += new System.EventHandler(this.delButton_Click);
            // 
            // editButton
            // 
            this.editButton.Location = new System.Drawing.Point(16, 3);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(106, 29);
            this.editButton.TabIndex = 0;
            this.editButton.Text = "editButton";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // mainGrid
            // 
            this.mainGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.mainGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.mainGrid.AutoGenerateColumns = false;
            this.mainGrid.ColumnInfo = "1,1,0,0,0,90,Columns:";
            this.mainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainGrid.Location = new System.Drawing.Point(10, 10);
            this.mainGrid.Margin = new System.Windows.Forms.Padding(10);
            this.mainGrid.Name = "ParameterGrid";
            this.mainGrid.Rows.Count = 50;
            this.mainGrid.Rows.DefaultSize = 18;
            this.mainGrid.Size = new System.Drawing.Size(596, 200);
            this.mainGrid.TabIndex = 5;
            this.mainGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.mainGrid.DoubleClick += new System.EventHandler(this.mainGrid_DoubleClick);
            this.mainGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mainGrid_KeyPressEdit);
            // 
            // ConditionDataEditorFXV
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(751, 224);
            this.Controls.Add(this.mainGrid);
            this.Controls.Add(this.buttonPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ConditionDataEditorFXV";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.Text = "ConditionDataEditorFXV";
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button delButton;
        private System.Windows.Forms.Button editButton;
        private C1.Win.C1FlexGrid.C1FlexGrid mainGrid;
    }
}
