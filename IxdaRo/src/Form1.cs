/*
 * Hosts the tool plugins in one window that share a single SOAP connection. On load it reads the
 * settings file, applies the usage-tracking choice, loads tool classes from the Plugins folder and
 * the optional DevDir, sorts them and lists them with their icons. Selecting a tool moves its
 * navigation and workspace controls, about text and links into the panels. Connection changes
 * re-colour the list and either drop or re-show the current tool. On closing, any tool can keep
 * the window open; otherwise every tool's settings are written back to the settings file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelvoRa;
using BelvoRa.Tools;
using DevComponents.DotNetBar;
using IxdaRo.Tools;

namespace IxdaRo
{
	/// <summary>
	/// The main window: the site login, the list of tools and the chosen tool's screens.
	/// </summary>
	public partial class Form1 : Form
	{
		/// <summary>
		/// One connection object is handed to every tool through its context, and its
		/// ConnectionStatusChanged event drives the whole connection display.
		/// </summary>
		readonly RNTSoap soap = new RNTSoap();
		readonly List<IToolPlugin> tools = new List<IToolPlugin>();
		/// <summary>
		/// Form1_Load replaces this with what the settings file holds. LoadTool reads each tool's
		/// saved settings from it, so tools must be loaded after the file is read.
		/// </summary>
		HostSettings settings = new HostSettings();
		/// <summary>
		/// The tool whose controls are shown, or null. A tool's StatusChanged updates reach the
		/// status bar only while it is current.
		/// </summary>
		IToolPlugin currentTool;

		public Form1()
		{
			InitializeComponent();
			soap.ConnectionStatusChanged += Soap_ConnectionStatusChanged;
		}

		/// <summary>
		/// A folder of tools in development, loaded as well as the Plugins folder.
		/// </summary>
		public string DevDir { get; set; }

		static string SettingsFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IxdaRo", "settings.xml");

		private void Form1_Load(object sender, EventArgs e)
		{
			settings = HostSettings.Load(File.Exists(SettingsFile) ? File.ReadAllText(SettingsFile) : null);
			// The GUID is made once and then saved when the window closes, so later runs reuse the
			// same anonymous ID.
			if (string.IsNullOrEmpty(settings.AnonUserID))
				settings.AnonUserID = Guid.NewGuid().ToString();
			TrackingClient.Instance.AnonUserID = settings.AnonUserID;
			// If the value changes, setting Checked raises CheckedChanged, which writes the same
			// value back to the settings and the tracking client.
			menuUsageTracking.Checked = settings.TrackingEnabled;
			TrackingClient.Instance.Enabled = settings.TrackingEnabled;

			LoadTools(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins"));
			if (!string.IsNullOrEmpty(DevDir))
				LoadTools(DevDir);
			tools.Sort(new GenericComparer("ToolName"));
			foreach (IToolPlugin tool in tools)
			{
				// A blank 16×16 bitmap stands in for a missing icon, so every item gets an image
				// and Count - 1 is the index of the one just added.
				imageTools.Images.Add(tool.Icon16 ?? new Bitmap(16, 16));
				listTools.Items.Add(new ListViewItem(tool.ToolName, imageTools.Images.Count - 1) { Tag = tool });
			}
			// This runs after the list is filled because it colours the list's items.
			ShowConnection();
			TrackingClient.Instance.Session(true);
		}

		/// <summary>
		/// Loads every tool in the folder's libraries. A library or tool that fails to load or to
		/// initialise is logged and left out.
		/// </summary>
		void LoadTools(string folder)
		{
			if (!Directory.Exists(folder))
				return;
			foreach (string file in Directory.GetFiles(folder, "*.dll"))
			{
				try
				{
					// A library that cannot be loaded, or whose types cannot be read, is logged
					// and skipped. LoadTool catches its own failures, so one bad tool does not
					// stop the rest of its library.
					foreach (Type type in Assembly.LoadFrom(file).GetTypes().Where(t => t.IsClass && !t.IsAbstract && typeof(IToolPlugin).IsAssignableFrom(t)))
						LoadTool(type);
				}
				catch (Exception ex)
				{
					Log("Failed to load tools from " + file, ex);
				}
			}
		}

		void LoadTool(Type type)
		{
			try
			{
				IToolPlugin tool = (IToolPlugin)Activator.CreateInstance(type);
				// The context is set before Initialize so the tool can already use the connection,
				// its tracker and its saved settings, which are null when nothing was saved under
				// its name.
				tool.Context = new PluginContext
				{
					SOAP = soap,
					Settings = settings.Tools.FirstOrDefault(t => t.ToolName == tool.ToolName)?.Settings,
					Tracking = new TrackingClass(tool.ToolName, type.Assembly.GetName().Version.ToString())
				};
				tool.Context.StatusChanged += status =>
				{
					if (tool == currentTool)
						statusTool.Text = status;
				};
				// A tool whose Initialize returns false falls to the catch below, is logged and is
				// never added.
				if (!tool.Initialize())
					throw new Exception("The tool did not initialise.");
				tools.Add(tool);
			}
			catch (Exception ex)
			{
				Log("Failed to load tool " + type.FullName, ex);
			}
		}

		static void Log(string summary, Exception ex)
		{
			Logging.Instance.Log(new Logging.LogEntry { Category = "IxdaRo", Summary = summary, Description = ex.ToString() });
		}

		private void listTools_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The event also fires when the old item is deselected and nothing is selected yet;
			// that call is ignored.
			if (listTools.SelectedItems.Count == 0)
				return;
			IToolPlugin tool = (IToolPlugin)listTools.SelectedItems[0].Tag;
			// The current tool stays shown; only the status line explains why the click did
			// nothing.
			if (tool.RequiresSoap && !soap.Connected)
			{
				statusTool.Text = tool.ToolName + " needs the site: log in first.";
				return;
			}
			ShowTool(tool);
		}

		void ShowTool(IToolPlugin tool)
		{
			currentTool = tool;
			// Clear removes the previous tool's controls without disposing them, so they can be
			// added again when that tool is chosen anew.
			panelNavigation.Controls.Clear();
			panelWorkspace.Controls.Clear();
			flowLinks.Controls.Clear();
			textInfo.Text = "";
			statusTool.Text = "";
			// A null tool, passed when the connection drops, leaves the panels empty and
			// currentTool null.
			if (tool == null)
				return;

			tool.NavigationControl.Dock = DockStyle.Fill;
			panelNavigation.Controls.Add(tool.NavigationControl);
			tool.WorkspaceControl.Dock = DockStyle.Fill;
			panelWorkspace.Controls.Add(tool.WorkspaceControl);
			textInfo.Text = tool.About + Environment.NewLine + Environment.NewLine + tool.Help;
			foreach (var link in tool.Links)
			{
				LinkLabel label = new LinkLabel { Text = link.Title, AutoSize = true };
				label.LinkClicked += (s, e) => Process.Start(link.URL.ToString());
				flowLinks.Controls.Add(label);
			}
			statusTool.Text = tool.Context.Status;
			TrackingClient.Instance.TrackScreen(tool.ToolName);
		}

		/// <summary>
		/// Shows the connection's state; a tool that needs the site is greyed out without it.
		/// </summary>
		void ShowConnection()
		{
			statusConnection.Text = soap.Connected ? "Connected to " + soap.client.Endpoint.Address.Uri.Host : "Not connected";
			buttonConnect.Enabled = !soap.Connected;
			buttonDisconnect.Enabled = soap.Connected;
			foreach (ListViewItem item in listTools.Items)
				item.ForeColor = ((IToolPlugin)item.Tag).RequiresSoap && !soap.Connected ? SystemColors.GrayText : SystemColors.WindowText;
		}

		private void Soap_ConnectionStatusChanged(RNTSoap sender, bool connected)
		{
			ShowConnection();
			// Losing the connection blanks a tool that needs it. Regaining it re-runs the
			// selection handler, so a tool picked while disconnected is shown now.
			if (!connected && currentTool != null && currentTool.RequiresSoap)
				ShowTool(null);
			else if (connected)
				listTools_SelectedIndexChanged(listTools, EventArgs.Empty);
		}

		/// <summary>
		/// Because this is async void, exceptions from Connect must be caught here. Nothing here
		/// updates the display on success; that is left to ConnectionStatusChanged, while a failure
		/// restores the buttons through ShowConnection.
		/// </summary>
		private async void buttonConnect_Click(object sender, EventArgs e)
		{
			buttonConnect.Enabled = false;
			statusConnection.Text = "Connecting to " + textHost.Text + "...";
			try
			{
				await soap.Connect(textHost.Text.Trim(), textUser.Text, textPassword.Text);
			}
			catch (Exception ex)
			{
				// Only the message is logged here, not the full exception text that Log writes.
				Logging.Instance.Log(new Logging.LogEntry { Category = "IxdaRo", Summary = "Failed to log in to " + textHost.Text, Description = ex.Message });
				ShowConnection();
				MessageBoxEx.Show("Failed to log in: " + ex.Message);
			}
		}

		private void buttonDisconnect_Click(object sender, EventArgs e)
		{
			soap.Disconnect();
		}

		private void menuUsageTracking_CheckedChanged(object sender, EventArgs e)
		{
			settings.TrackingEnabled = menuUsageTracking.Checked;
			TrackingClient.Instance.Enabled = menuUsageTracking.Checked;
		}

		/// <summary>
		/// Each tool may keep the window open; then every tool's settings are saved.
		/// </summary>
		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any stops at the first tool that refuses, so tools after it are not asked to close.
			if (tools.Any(t => !t.Closing()))
			{
				e.Cancel = true;
				return;
			}
			foreach (IToolPlugin tool in tools)
			{
				// Removing by name before adding keeps one entry per tool. Entries for tools not
				// loaded in this run stay in the file.
				settings.Tools.RemoveAll(t => t.ToolName == tool.ToolName);
				settings.Tools.Add(new ToolSettings { ToolName = tool.ToolName, Settings = tool.Context.Settings });
			}
			Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
			File.WriteAllText(SettingsFile, settings.Save());
			TrackingClient.Instance.Session(false);
		}
	}
}
