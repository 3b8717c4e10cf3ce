namespace ConfigEditor
{
    partial class ConfigView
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOpenConfig = new System.Windows.Forms.Button();
            this.btnSaveConfigAs = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tvConfig = new System.Windows.Forms.TreeView();
            this.txtProps = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOpenConfig
            // 
            this.btnOpenConfig.Location = new System.Drawing.Point(4, 4);
            this.btnOpenConfig.Name = "btnOpenConfig";
            this.btnOpenConfig.Size = new System.Drawing.Size(75, 23);
            this.btnOpenConfig.TabIndex = 0;
            this.btnOpenConfig.Text = "&Open...";
            this.btnOpenConfig.UseVisualStyleBackColor = true;
            this.btnOpenConfig.Click += new System.EventHandler(this.btnOpenConfig_Click);
            // 
            // btnSaveConfigAs
            // 
            this.btnSaveConfigAs.Location = new System.Drawing.Point(86, 3);
            this.btnSaveConfigAs.Name = "btnSaveConfigAs";
            this.btnSaveConfigAs.Size = new System.Drawing.Size(75, 23);
            this.btnSaveConfigAs.TabIndex = 1;
            this.btnSaveConfigAs.Text = "&Save as...";
            this.btnSaveConfigAs.UseVisualStyleBackColor = true;
            this.btnSaveConfigAs.Click += new System.EventHandler(this.btnSaveConfigAs_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tvConfig, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtProps, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.72414F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.27586F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(471, 580);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // tvConfig
            // 
            this.tvConfig.AllowDrop = true;
            this.tvConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvConfig.FullRowSelect = true;
            this.tvConfig.Location = new System.Drawing.Point(3, 3);
            this.tvConfig.Name = "tvConfig";
            this.tvConfig.Size = new System.Drawing.Size(465, 380);
            this.tvConfig.TabIndex = 0;
            this.tvConfig.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvConfig_ItemDrag);
            this.tvConfig.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvConfig_AfterSelect);
            this.tvConfig.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvConfig_DragDrop);
            this.tvConfig.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvConfig_DragEnter);
            this.tvConfig.DragOver += new System.Windows.Forms.DragEventHandler(this.tvConfig_DragOver);
            this.tvConfig.DragLeave += new System.EventHandler(this.tvConfig_DragLeave);
            // 
            // txtProps
            // 
            this.txtProps.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProps.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProps.Location = new System.Drawing.Point(3, 389);
            this.txtProps.Multiline = true;
            this.txtProps.Name = "txtProps";
            this.txtProps.ReadOnly = true;
            this.txtProps.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtProps.Size = new System.Drawing.Size(465, 188);
            this.txtProps.TabIndex = 1;
            // 
            // ConfigView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnSaveConfigAs);
            this.Controls.Add(this.btnOpenConfig);
            this.Name = "ConfigView";
            this.Size = new System.Drawing.Size(478, 617);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnOpenConfig;
        private System.Windows.Forms.Button btnSaveConfigAs;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TreeView tvConfig;
        private System.Windows.Forms.TextBox txtProps;
    }
}
