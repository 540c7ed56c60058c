/*
 * Integration tests that open the real main form on the test output folder and drive it through
 * its controls. Open points Form1 at the base directory and shows it, which loads the tools found
 * there. SettingsTool records the last initialised instance, so a test can reach the PluginContext
 * the form gave it. FailingTool throws from Initialize to show that a broken tool is logged and
 * left out. Dispose deletes the shared settings file after each test, so settings written by one
 * test do not reach the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelvoRa;
using BelvoRa.Models;
using BelvoRa.Tools;
using IxdaRo;
using IxdaRo.Tools;
using Xunit;

namespace Backend.Tests
{
    public class ProgramTests : IDisposable
    {
        static readonly string SettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IxdaRo", "settings.xml");

        public void Dispose()
        {
            File.Delete(SettingsFile);
        }

        static Form1 Open()
        {
            var form = new Form1 { DevDir = AppDomain.CurrentDomain.BaseDirectory };
            form.Show();
            return form;
        }

        [Fact]
        public void LoadsToolsFromTheFolderAndLeavesOutOneThatFailsToInitialise()
        {
            Form1 form = Open();
            string[] names = ((ListView)form.Controls.Find("listTools", true)[0]).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            form.Close();

            // FailingTool sits in the same folder but is absent, because its Initialize throws;
            // had it loaded, its inherited name would appear as a second Settings Tool.
            Assert.Equal(new[] { "PHP Stub Generator", "Settings Tool" }, names);
            Assert.Contains("Failed to load tool Backend.Tests.FailingTool", File.ReadAllText(Logging.Instance.FilePath));
        }

        [Fact]
        public void KeepsEachToolsSettingsForTheNextStart()
        {
            // A GUID makes the value unique, so a match cannot come from settings saved by an
            // earlier run.
            string kept = "<kept " + Guid.NewGuid() + "/>";
            Form1 first = Open();
            // Closing the first form is expected to save this value, and the second form must hand
            // it back to its new tool instance.
            SettingsTool.Last.Context.Settings = kept;
            first.Close();

            Form1 second = Open();
            string handedBack = SettingsTool.Last.Context.Settings;
            second.Close();

            Assert.Equal(kept, handedBack);
        }

        [Fact]
        public void AToolThatNeedsTheSiteIsRefusedBeforeLoginAndShownOnceTheLoginSucceeds()
        {
            Form1 form = Open();
            try
            {
                ListViewItem item = ((ListView)form.Controls.Find("listTools", true)[0]).Items.Cast<ListViewItem>().First(i => i.Text == "PHP Stub Generator");
                Control workspace = ((IToolPlugin)item.Tag).WorkspaceControl;
                item.Selected = true;
                // The generator requires SOAP, so selecting it before any login must not place its
                // workspace on the form.
                Assert.False(form.Contains(workspace));

                form.Controls.Find("textHost", true)[0].Text = Site.Host;
                form.Controls.Find("textUser", true)[0].Text = Site.User;
                form.Controls.Find("textPassword", true)[0].Text = Site.Password;
                ((Button)form.Controls.Find("buttonConnect", true)[0]).PerformClick();
                // The login completes asynchronously, so messages are pumped for up to ten seconds
                // (100 rounds of 100 ms) until the workspace appears.
                for (int i = 0; i < 100 && !form.Contains(workspace); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.True(form.Contains(workspace));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ATrackedActionLogsTheEventBodyWhenLogIsOn()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            // Settings written before the form opens turn tracking on with a fixed anonymous ID,
            // which then appears as both cid and uid in the expected body.
            File.WriteAllText(SettingsFile, new HostSettings { TrackingEnabled = true, AnonUserID = "anon-42" }.Save());
            Form1 form = Open();
            TrackingClient.Instance.Log = true;
            try
            {
                SettingsTool.Last.Context.Tracking.TrackAction("Run", "Label", 3);

                // The category is the tool name, URL-encoded, and action, label and value follow
                // the TrackAction arguments.
                string body = "cid=anon-42&uid=anon-42&t=event&ec=Settings%20Tool&ea=Run&el=Label&ev=3";
                // The event is not written during the call itself, so the log is polled for up to
                // five seconds.
                for (int i = 0; i < 50 && !File.ReadAllText(Logging.Instance.FilePath).Contains(body); i++)
                    Thread.Sleep(100);
                Assert.Contains(body, File.ReadAllText(Logging.Instance.FilePath));
            }
            finally
            {
                // TrackingClient is a shared instance, so its Log and Enabled flags are reset here
                // for the tests that follow.
                TrackingClient.Instance.Log = false;
                form.Close();
                TrackingClient.Instance.Enabled = false;
            }
        }
    }

    /// <summary>
    /// A tool that the tests load through the program; it keeps the last instance made.
    /// </summary>
    public class SettingsTool : IToolPlugin
    {
        public static SettingsTool Last;

        public string About => "";
        public string Help => "";
        public string ToolName => "Settings Tool";
        public System.Drawing.Image Icon16 => null;
        /// <summary>
        /// False lets this tool show its workspace without any login.
        /// </summary>
        public bool RequiresSoap => false;
        public System.Collections.Generic.List<URLWithTitle> Links => new System.Collections.Generic.List<URLWithTitle>();
        public Control NavigationControl { get; } = new Panel();
        public Control WorkspaceControl { get; } = new Panel();
        public PluginContext Context { get; set; }

        public bool Initialize()
        {
            // Last is set here and not in the constructor, so it only ever holds a tool that
            // initialised successfully.
            Last = this;
            return true;
        }

        public bool Closing() => true;
    }

    /// <summary>
    /// Listing IToolPlugin again maps the interface's Initialize to this hiding method, so a call
    /// through the interface throws instead of running the base version.
    /// </summary>
    public class FailingTool : SettingsTool, IToolPlugin
    {
        public new bool Initialize() => throw new InvalidOperationException("cannot start");
    }
}
