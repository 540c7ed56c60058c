namespace PHPClassStubGenerator
{
    partial class Nav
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.button_generate = new DevComponents.DotNetBar.ButtonX();
            this.progressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.button_save = new DevComponents.DotNetBar.ButtonX();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.button_generate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.progressBar, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.button_save, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(150, 150);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // button_generate
            // 
            this.button_generate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_generate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.button_generate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_generate.Location = new System.Drawing.Point(10, 10);
            this.button_generate.Margin = new System.Windows.Forms.Padding(10, 10, 10, 3);
            this.button_generate.Name = "button_generate";
            this.button_generate.Size = new System.Drawing.Size(130, 23);
            this.button_generate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.button_generate.TabIndex = 0;
            this.button_generate.Text = "Generate Stubs";
            // 
            // progressBar
            // 
            // 
            // 
            // 
            this.progressBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar.Location = new System.Drawing.Point(9, 39);
            this.progressBar.Margin = new System.Windows.Forms.Padding(9, 3, 9, 10);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(132, 22);
            this.progressBar.TabIndex = 1;
            this.progressBar.Visible = false;
            // 
            // button_save
            // 
            this.button_save.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_save.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.button_save.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_save.Location = new System.Drawing.Point(10, 81);
            this.button_save.Margin = new System.Windows.Forms.Padding(10);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(130, 23);
            this.button_save.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.button_save.TabIndex = 2;
            this.button_save.Text = "Save";
            this.button_save.Visible = false;
            // 
            // Nav
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Nav";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        internal DevComponents.DotNetBar.ButtonX button_generate;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBar;
        internal DevComponents.DotNetBar.ButtonX button_save;
        
    }
}
