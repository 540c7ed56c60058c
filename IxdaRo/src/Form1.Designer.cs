namespace IxdaRo
{
	partial class Form1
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
			this.components = new System.ComponentModel.Container();
			this.menuMain = new System.Windows.Forms.MenuStrip();
			this.menuOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.menuUsageTracking = new System.Windows.Forms.ToolStripMenuItem();
			this.panelLogin = new System.Windows.Forms.FlowLayoutPanel();
			this.labelHost = new System.Windows.Forms.Label();
			this.textHost = new System.Windows.Forms.TextBox();
			this.labelUser = new System.Windows.Forms.Label();
			this.textUser = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textPassword = new System.Windows.Forms.TextBox();
			this.buttonConnect = new System.Windows.Forms.Button();
			this.buttonDisconnect = new System.Windows.Forms.Button();
			this.statusMain = new System.Windows.Forms.StatusStrip();
			this.statusTool = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusConnection = new System.Windows.Forms.ToolStripStatusLabel();
			this.splitMain = new System.Windows.Forms.SplitContainer();
			this.splitLeft = new System.Windows.Forms.SplitContainer();
			this.listTools = new System.Windows.Forms.ListView();
			this.imageTools = new System.Windows.Forms.ImageList(this.components);
			this.panelNavigation = new System.Windows.Forms.Panel();
			this.splitRight = new System.Windows.Forms.SplitContainer();
			this.panelWorkspace = new System.Windows.Forms.Panel();
			this.textInfo = new System.Windows.Forms.TextBox();
			this.flowLinks = new System.Windows.Forms.FlowLayoutPanel();
			this.menuMain.SuspendLayout();
			this.panelLogin.SuspendLayout();
			this.statusMain.SuspendLayout();
			this.splitMain.Panel1.SuspendLayout();
			this.splitMain.Panel2.SuspendLayout();
			this.splitMain.SuspendLayout();
			this.splitLeft.Panel1.SuspendLayout();
			this.splitLeft.Panel2.SuspendLayout();
			this.splitLeft.SuspendLayout();
			this.splitRight.Panel1.SuspendLayout();
			this.splitRight.Panel2.SuspendLayout();
			this.splitRight.SuspendLayout();
			this.SuspendLayout();
			//
			// menuMain
			//
			this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuOptions });
			this.menuMain.Name = "menuMain";
			//
			// menuOptions
			//
			this.menuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuUsageTracking });
			this.menuOptions.Name = "menuOptions";
			this.menuOptions.Text = "Options";
			//
			// menuUsageTracking
			//
			this.menuUsageTracking.CheckOnClick = true;
			this.menuUsageTracking.Name = "menuUsageTracking";
			this.menuUsageTracking.Text = "Send anonymous usage data";
			this.menuUsageTracking.CheckedChanged += new System.EventHandler(this.menuUsageTracking_CheckedChanged);
			//
			// panelLogin
			//
			this.panelLogin.AutoSize = true;
			this.panelLogin.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelHost, this.textHost, this.labelUser, this.textUser, this.labelPassword, this.textPassword, this.buttonConnect, this.buttonDisconnect });
			this.panelLogin.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelLogin.Name = "panelLogin";
			this.labelHost.AutoSize = true;
			this.labelHost.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.labelHost.Text = "Site";
			this.textHost.Name = "textHost";
			this.textHost.Size = new System.Drawing.Size(180, 20);
			this.labelUser.AutoSize = true;
			this.labelUser.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.labelUser.Text = "User";
			this.textUser.Name = "textUser";
			this.textUser.Size = new System.Drawing.Size(100, 20);
			this.labelPassword.AutoSize = true;
			this.labelPassword.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.labelPassword.Text = "Password";
			this.textPassword.Name = "textPassword";
			this.textPassword.PasswordChar = '*';
			this.textPassword.Size = new System.Drawing.Size(100, 20);
			this.buttonConnect.AutoSize = true;
			this.buttonConnect.Name = "buttonConnect";
			this.buttonConnect.Text = "Connect";
			this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
			this.buttonDisconnect.AutoSize = true;
			this.buttonDisconnect.Name = "buttonDisconnect";
			this.buttonDisconnect.Text = "Disconnect";
			this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
			//
			// statusMain
			//
			this.statusMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.statusTool, this.statusConnection });
			this.statusMain.Name = "statusMain";
			this.statusTool.Name = "statusTool";
			this.statusTool.Spring = true;
			this.statusTool.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.statusConnection.Name = "statusConnection";
			//
			// splitMain
			//
			this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitMain.Name = "splitMain";
			this.splitMain.Panel1.Controls.Add(this.splitLeft);
			this.splitMain.Panel2.Controls.Add(this.splitRight);
			this.splitMain.Size = new System.Drawing.Size(884, 512);
			this.splitMain.SplitterDistance = 220;
			//
			// splitLeft
			//
			this.splitLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitLeft.Name = "splitLeft";
			this.splitLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitLeft.Panel1.Controls.Add(this.listTools);
			this.splitLeft.Panel2.Controls.Add(this.panelNavigation);
			this.splitLeft.Size = new System.Drawing.Size(220, 512);
			this.splitLeft.SplitterDistance = 180;
			//
			// listTools
			//
			this.listTools.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listTools.HideSelection = false;
			this.listTools.MultiSelect = false;
			this.listTools.Name = "listTools";
			this.listTools.SmallImageList = this.imageTools;
			this.listTools.View = System.Windows.Forms.View.List;
			this.listTools.SelectedIndexChanged += new System.EventHandler(this.listTools_SelectedIndexChanged);
			//
			// imageTools
			//
			this.imageTools.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageTools.ImageSize = new System.Drawing.Size(16, 16);
			//
			// panelNavigation
			//
			this.panelNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelNavigation.Name = "panelNavigation";
			//
			// splitRight
			//
			this.splitRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitRight.Name = "splitRight";
			this.splitRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitRight.Panel1.Controls.Add(this.panelWorkspace);
			this.splitRight.Panel2.Controls.Add(this.textInfo);
			this.splitRight.Panel2.Controls.Add(this.flowLinks);
			this.splitRight.Size = new System.Drawing.Size(660, 512);
			this.splitRight.SplitterDistance = 400;
			//
			// panelWorkspace
			//
			this.panelWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWorkspace.Name = "panelWorkspace";
			//
			// textInfo
			//
			this.textInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textInfo.Multiline = true;
			this.textInfo.Name = "textInfo";
			this.textInfo.ReadOnly = true;
			this.textInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			//
			// flowLinks
			//
			this.flowLinks.AutoSize = true;
			this.flowLinks.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flowLinks.Name = "flowLinks";
			//
			// Form1
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(884, 561);
			this.Controls.Add(this.splitMain);
			this.Controls.Add(this.statusMain);
			this.Controls.Add(this.panelLogin);
			this.Controls.Add(this.menuMain);
			this.MainMenuStrip = this.menuMain;
			this.Name = "Form1";
			this.Text = "Back end";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.menuMain.ResumeLayout(false);
			this.menuMain.PerformLayout();
			this.panelLogin.ResumeLayout(false);
			this.panelLogin.PerformLayout();
			this.statusMain.ResumeLayout(false);
			this.statusMain.PerformLayout();
			this.splitMain.Panel1.ResumeLayout(false);
			this.splitMain.Panel2.ResumeLayout(false);
			this.splitMain.ResumeLayout(false);
			this.splitLeft.Panel1.ResumeLayout(false);
			this.splitLeft.Panel2.ResumeLayout(false);
			this.splitLeft.ResumeLayout(false);
			this.splitRight.Panel1.ResumeLayout(false);
			this.splitRight.Panel2.ResumeLayout(false);
			this.splitRight.Panel2.PerformLayout();
			this.splitRight.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip menuMain;
		private System.Windows.Forms.ToolStripMenuItem menuOptions;
		private System.Windows.Forms.ToolStripMenuItem menuUsageTracking;
		private System.Windows.Forms.FlowLayoutPanel panelLogin;
		private System.Windows.Forms.Label labelHost;
		private System.Windows.Forms.TextBox textHost;
		private System.Windows.Forms.Label labelUser;
		private System.Windows.Forms.TextBox textUser;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textPassword;
		private System.Windows.Forms.Button buttonConnect;
		private System.Windows.Forms.Button buttonDisconnect;
		private System.Windows.Forms.StatusStrip statusMain;
		private System.Windows.Forms.ToolStripStatusLabel statusTool;
		private System.Windows.Forms.ToolStripStatusLabel statusConnection;
		private System.Windows.Forms.SplitContainer splitMain;
		private System.Windows.Forms.SplitContainer splitLeft;
		private System.Windows.Forms.ListView listTools;
		private System.Windows.Forms.ImageList imageTools;
		private System.Windows.Forms.Panel panelNavigation;
		private System.Windows.Forms.SplitContainer splitRight;
		private System.Windows.Forms.Panel panelWorkspace;
		private System.Windows.Forms.TextBox textInfo;
		private System.Windows.Forms.FlowLayoutPanel flowLinks;
	}
}
