/*
 * Tests that run the stub generator tool against a live site without showing its form. Generator
 * builds the tool's Main with a PluginContext, initialises it, then logs the given RNTSoap in.
 * GenerateStubs calls the tool's non-public GenerateStubs by reflection and returns its task. One
 * test checks the generated stub text, the removal of the uploaded controller from the site's
 * WebDAV folder, and the enabled save button. The other disconnects first, then checks the logged
 * failure, the re-enabled generate button and the empty editor, while DialogCloser dismisses the
 * message boxes.
 */
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoRa;
using BelvoRa.Tools;
using IxdaRo.Tools;
using PHPClassStubGenerator;
using WebDav.Client;
using Xunit;

namespace Backend.Tests
{
    public class StubGeneratorTests
    {
        static async Task<Main> Generator(RNTSoap soap)
        {
            // No message loop runs here, so awaits must not wait for the controls' thread.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The caller's RNTSoap goes into the context, so the connect below also logs in the
            // tool's SOAP, and a later Disconnect on that object reaches the tool as well.
            var main = new Main { Context = new PluginContext { SOAP = soap, Tracking = new TrackingClass("PHP Stub Generator", "1.0") } };
            main.Initialize();
            await soap.Connect(Site.Host, Site.User, Site.Password);
            return main;
        }

        static Task GenerateStubs(Main main)
        {
            // Invoke returns object, so the result is cast to Task in order for the caller to
            // await the generation.
            return (Task)typeof(Main).GetMethod("GenerateStubs", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
        }

        [Fact]
        public async Task GeneratesAStubOfEachSiteClassAndRemovesTheUploadedController()
        {
            Main main = await Generator(new RNTSoap());

            await GenerateStubs(main);

            string stubs = main.Controls.Find("textEditor", true)[0].Text;
            Assert.Contains("interface RNObjectInterface", stubs);
            Assert.Contains("class Account extends \\RightNow\\Connect\\v1_3\\RNObject", stubs);
            Assert.Contains("const MAX_LOGIN_LENGTH = 80;", stubs);
            Assert.Contains("public $Login;", stubs);
            Assert.Contains("public static function truncate($text, $length = 100, $suffix = self::ELLIPSIS) {}", stubs);
            var session = new WebDavSession { Credentials = new NetworkCredential(Site.User, Site.Password) };
            var controllers = session.OpenFolder("https://" + Site.Host + "/dav/cp/customer/development/controllers/").GetChildren();
            // Once generation ends, the controller file must be gone from the development
            // controllers folder.
            Assert.DoesNotContain(controllers, c => c.DisplayName == "ZalvaLinDocumentor.php");
            Assert.True(main.NavigationControl.Controls.Find("button_save", true)[0].Enabled);
        }

        [Fact]
        public async Task DisconnectedItStopsAtTheFolderQueryAndGivesTheButtonBack()
        {
            var soap = new RNTSoap();
            Main main = await Generator(soap);
            soap.Disconnect();
            // The log's current length is recorded so that the assertion below only searches text
            // written during this run.
            int logged = System.IO.File.Exists(Logging.Instance.FilePath) ? System.IO.File.ReadAllText(Logging.Instance.FilePath).Length : 0;

            // The failure path shows message boxes that would otherwise block. Disposing the
            // closer after the await stops its timer.
            using (new DialogCloser())
                await GenerateStubs(main);

            Assert.Contains("PHP Stub Generator\tFailed to query webdav root folder", System.IO.File.ReadAllText(Logging.Instance.FilePath).Substring(logged));
            Assert.True(main.NavigationControl.Controls.Find("button_generate", true)[0].Enabled);
            Assert.Equal("", main.Controls.Find("textEditor", true)[0].Text);
        }
    }

    /// <summary>
    /// Closes the message boxes that a failure path shows, as a user would.
    /// </summary>
    sealed class DialogCloser : IDisposable
    {
        readonly System.Threading.Timer timer;

        public DialogCloser()
        {
            // Starting after 200 ms and every 200 ms after that, the timer thread posts Close to
            // each open form through BeginInvoke, so the close runs on the form's own thread.
            timer = new System.Threading.Timer(_ =>
            {
                // ToArray takes a copy first, because closing forms changes Application.OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    form.BeginInvoke(new Action(form.Close));
            }, null, 200, 200);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
