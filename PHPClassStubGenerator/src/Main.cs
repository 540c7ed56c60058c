/*
 * Adds a PHP stub generator to the host's plugin interface. When the SOAP connection comes up, it
 * opens a WebDAV session with the same user name and password. Generating writes the bundled
 * generator script to a temp file and checks the site's WebDAV root to choose between the CP3 and
 * CP2 layouts. It then uploads the script to the development controllers folder, calls it over
 * HTTP with a dev-mode cookie, deletes the remote copy and shows the returned PHP text in the
 * editor, which can then be saved to disk. Initialize must run after Context is assigned, because
 * it subscribes to the connection event that creates the session.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;
using BelvoRa.Models;
using BelvoRa;
using static BelvoRa.Tools.Logging;
using BelvoRa.Tools;
using DevComponents.DotNetBar;
using WebDav.Client;

namespace PHPClassStubGenerator
{
    public partial class Main : UserControl, BelvoRa.IToolPlugin
    {
        /// <summary>
        /// Holds the generated PHP; Save writes whatever text it contains, including any edits made
        /// after generation, since it is not read-only.
        /// </summary>
        private ICSharpCode.TextEditor.TextEditorControl textEditor;
        /// <summary>
        /// Created in the constructor with its button handlers wired there, and handed to the host
        /// through NavigationControl.
        /// </summary>
        private Nav navControl;
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Null until the SOAP connection reports connected, and reset to null on disconnect;
        /// GetOutput also reuses its credentials for the HTTP calls.
        /// </summary>
        private WebDavSession client;

        /// <summary>
        /// The CP3 constants are used when the WebDAV root has a matching directory, otherwise the
        /// CP2 constants; the controller path and the cookie path are always chosen together by the
        /// same flag.
        /// </summary>
        private const string CP2_CONTROLLER_PATH = "/dav/euf/development/controllers/";
        private const string CP3_CONTROLLER_PATH = "/dav/cp/customer/development/controllers/";
        private const string CP2_COOKIE_PATH = "/ci/admin/set_cookie/development/default";
        private const string CP3_COOKIE_PATH = "/ci/admin/overview/set_cookie/development/default";
        /// <summary>
        /// Name of the uploaded script; GetOutput strips its extension to build the controller URL.
        /// </summary>
        private const string GENERATOR_NAME = "ZalvaLinDocumentor.php";

        public Main()
        {
            this.InitializeComponent();

            navControl = new Nav();
            navControl.button_generate.Click += button_generate_Click;
            navControl.button_save.Click += button_save_Click;
        }

        public string About
        {
            get { return "The class stub generator uses information from your site to generate a PHP class stub file that provides auto-complete when included in your development project."; }
        }

        public bool Closing()
        {
            return true;
        }

        public PluginContext Context
        {
            get;
            set;
        }

        public string Help
        {
            get { return "For additional information visit the links below"; }
        }

        public Image Icon16
        {
            get { return PHPClassStubGenerator.Properties.Resources.icon; }
        }

        /// <summary>
        /// Hooks the connection event; a new session is only created on a later status change, not
        /// for a connection that is already open.
        /// </summary>
        public bool Initialize()
        {
            Context.SOAP.ConnectionStatusChanged += SOAP_ConnectionStatusChanged;
            return true;
        }

        /// <summary>
        /// Each connect builds a fresh session from the SOAP client's current user name and
        /// password, so changed login details are picked up on reconnect.
        /// </summary>
        private void SOAP_ConnectionStatusChanged(RNTSoap sender, bool connected)
        {
            if (connected)
            {
                client = new WebDavSession();
                client.Credentials = new NetworkCredential(Context.SOAP.client.ClientCredentials.UserName.UserName, Context.SOAP.client.ClientCredentials.UserName.Password);
            }
            else
            {
                client = null;
            }
        }
        
        public System.Collections.Generic.List<BelvoRa.Models.URLWithTitle> Links
        {
            get
            {
                return new List<URLWithTitle>()
                {
                    new URLWithTitle()
                    {
                        Title = "Tutorial",
                        URL = new Uri("http://devtools.example/article/toolbox-php-stub-generator")
                    }
                };
            }
        }

        public Control NavigationControl
        {
            get { return navControl; }
        }

        public bool RequiresSoap
        {
            get { return true; }
        }

        public string ToolName
        {
            get { return "PHP Stub Generator"; }
        }

        public Control WorkspaceControl
        {
            get { return this; }
        }

        /// <summary>
        /// Async void because it is an event handler; GenerateStubs catches its own failures, so
        /// the dialogs shown there are the main error reporting.
        /// </summary>
        private async void button_generate_Click(object sender, EventArgs e)
        {
            await GenerateStubs();
        }

        private async Task GenerateStubs()
        {
            // Both buttons are disabled so that a second run cannot overlap this one. Generate is
            // re-enabled in the finally block, while Save is re-enabled only after output reaches
            // the editor.
            navControl.button_generate.Enabled = false;
            navControl.button_save.Enabled = false;

            // Generate a temporary name for our output file
            string tempName = System.IO.Path.GetTempFileName();
            // Only the extension changes. The .php path is what gets written, uploaded and deleted
            // in the finally block, with the empty file made under the first name.
            string tempPath = Path.ChangeExtension(tempName, ".php");

            try
            {
                navControl.ShowProgress_CrossThread(true);
                navControl.SetProgress_CrossThread(0);

                // Determine our site host
                string host = "https://" + Context.SOAP.client.Endpoint.Address.Uri.Host;
                // Set inside the first background task and later passed to GetOutput to choose the
                // cookie path.
                bool cp3 = false;

                // Write out the stub generator file to our temp file
                File.WriteAllText(tempPath, PHPClassStubGenerator.Properties.Resources.generator);

                //Query the webdav root
                string controllerFolder = "";
                try
                {
                    await Task.Run(() =>
                    {
                        IFolder webDavRootFolder = client.OpenFolder(host + "/dav");
                        // Any child directory whose display name contains "cp" (case-sensitive)
                        // counts. For example, a child directory "cp" gives host +
                        // CP3_CONTROLLER_PATH, and a root with no such directory gives host +
                        // CP2_CONTROLLER_PATH.
                        cp3 = webDavRootFolder.GetChildren().Count(o => o.DisplayName.Contains("cp") && o.ItemType == ItemType.Directory) > 0;
                        if (cp3)
                        {
                            controllerFolder = host + CP3_CONTROLLER_PATH;
                            Context.Tracking.TrackAction("Generate Stubs", "CP3");
                        }
                        else
                        {
                            controllerFolder = host + CP2_CONTROLLER_PATH;
                            Context.Tracking.TrackAction("Generate Stubs", "CP2");
                        }
                    });
                }
                catch (Exception ex)
                {
                    Context.Log(new LogEntry()
                    {
                        Category = ToolName,
                        Summary = "Failed to query webdav root folder",
                        Description = ex.Message,
                    });
                    Context.Status = ex.Message;

                    MessageBoxEx.Show("Failed to query webdav root folder");
                    // Returning from inside the outer try still runs the finally block, so the
                    // local temp files are removed and Generate is re-enabled.
                    return;
                }

                // Progress moves through 0, 20, 40, 60, 80 and 100. The calls made from worker
                // threads go through the Nav helpers, which marshal them to the UI thread.
                navControl.SetProgress_CrossThread(20);

                //Upload the generator to the dev controller directory
                IResource resorce = null;
                try
                {
                    await Task.Run(() =>
                    {
                        IFolder controllerWebDavPath = client.OpenFolder(controllerFolder);
                        // Stored in the outer variable so that both the error path and the cleanup
                        // step can delete the remote file later.
                        resorce = controllerWebDavPath.CreateResource(GENERATOR_NAME);

                        navControl.SetProgress_CrossThread(40);
                        resorce.Upload(tempPath);
                        navControl.SetProgress_CrossThread(60);
                    });
                }
                catch (Exception ex)
                {
                    Context.Log(new LogEntry()
                    {
                        Category = ToolName,
                        Summary = "Failed to upload stub file",
                        Description = ex.Message,
                    });
                    Context.Status = ex.Message;

                    MessageBoxEx.Show("Failed to upload stub file");
                    return;
                }

                //Call the uploaded generator. The result will be returned as the HTTP content
                string results = "";
                try
                {
                    // Runs after the upload succeeds, because the HTTP request executes the
                    // uploaded file on the site.
                    results = await GetOutput(host, GENERATOR_NAME, cp3);
                }
                catch (Exception ex)
                {
                    Context.Log(new LogEntry()
                    {
                        Category = ToolName,
                        Summary = "Failed to execute stub file",
                        Description = "Verify that the current user has access to CP dev mode. "+host+"/ci/admin\r\n" + ex.Message,
                    });
                    Context.Status = ex.Message;

                    MessageBoxEx.Show("Failed to execute stub file. Verify that the current user has access to CP dev mode. " + host + "/ci/admin");
                    // The uploaded generator is removed before returning; a failed delete is caught below.
                    await Task.Run(() => resorce.Delete());
                    return;
                }
                navControl.SetProgress_CrossThread(80);

                //Cleanup: Delete the temp file in webdav
                try
                {
                    // The remote delete runs before the results are shown; if it fails, the error
                    // is only logged and the output is still displayed.
                    await Task.Run(() =>
                    {
                        if (resorce != null)
                        {
                            resorce.Delete();
                        }
                    });
                }
                catch (Exception ex)
                {
                    Context.Log(new LogEntry()
                    {
                        Category = ToolName,
                        Summary = "Failed to delete stub file",
                        Description = ex.Message,
                    });
                    Context.Status = ex.Message;
                }
                navControl.SetProgress_CrossThread(100);

                //Output the results to the editor
                textEditor.Text = results;
                // Applied after the text is set so that the PHP rules colour the new content.
                textEditor.SetHighlighting("PHP");
                navControl.button_save.Visible = true;
                navControl.button_save.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show("Failed to generate stubs: " + ex.Message);
                Context.Log(new LogEntry()
                {
                    Category = ToolName,
                    Summary = "Failed to generate stubs",
                    Description = ex.Message,
                });
                Context.Status = ex.Message;
            }
            finally
            {
                //ALWAYS delete our temp file
                try
                {
                    // The .php copy and the empty file created by GetTempFileName are deleted
                    // separately; errors are swallowed so cleanup never hides the result or
                    // earlier messages.
                    if (File.Exists(tempPath))
                    {
                        File.Delete(tempPath);
                    }
                    File.Delete(tempName);
                }
                catch { }

                //Always hide the progress bar
                navControl.button_generate.Enabled = true;
                // Runs on every exit path, including the early returns after logged failures.
                navControl.ShowProgress_CrossThread(false);
            }
        }

        /// <summary>
        /// Writes the editor text exactly as it is; a cancelled dialog writes nothing and is not
        /// tracked.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Context.Tracking.TrackAction("Save to Disk", "");
                File.WriteAllText(saveFileDialog1.FileName, textEditor.Text);
            }
        }

        private async Task<string> GetOutput(string site, string filename, bool cp3)
        {
            // The handler carries the WebDAV session's credentials, so the cookie request and the
            // generator call use the same login as the upload.
            using var webClient = new HttpClient(new HttpClientHandler()
            {
                Credentials = this.client.Credentials,
            });
            
            string cookieUrl = site;
            if (cp3)
            {
                cookieUrl += CP3_COOKIE_PATH;
            } else {
                cookieUrl += CP2_COOKIE_PATH;
            }
            //The _must_ be a set_cookie acction sent them on all the admin action. Run it manually as it is hard to pick off the cookie properly.
            using HttpResponseMessage result = await webClient.GetAsync(cookieUrl);
            // Each Set-Cookie value from the cookie response is added as a default Cookie header,
            // so the following request to the controller carries the development-mode cookie.
            foreach (KeyValuePair<string, IEnumerable<string>> s in result.Headers.Where(o => o.Key == "Set-Cookie"))
            {
                webClient.DefaultRequestHeaders.Add("Cookie", s.Value);
            }

            // The controller is called by file name without extension: "ZalvaLinDocumentor.php"
            // gives host + "/cc/ZalvaLinDocumentor/all".
            filename = Path.GetFileNameWithoutExtension(filename);
            string url = site + "/cc/" + filename + "/all";

            using HttpResponseMessage response = await webClient.GetAsync(url);
            // The response body text becomes the stub output that GenerateStubs places in the
            // editor.
            return await response.Content.ReadAsStringAsync();
        }

    }
}
