/*
 * Entry point the host uses for the Account Importer tool. Initialize builds the WPF main and
 * navigation views, wraps each in a Windows Forms ElementHost, and loads the saved AcctSettings
 * into the shared ViewModel. Closing writes those settings back into the context. Context must be
 * assigned before Initialize, because both the main control and the settings load read it.
 */
using AccountCreator.Controls;
using AccountCreator.Models;
using BelvoRa;
using BelvoRa.Models;
using BelvoRa.Tools;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AccountCreator
{
    public class Plugin : IToolPlugin
    {
        AcctSettings settings;
        AccountCreator.Controls.MainControl _main;
        AccountCreator.Controls.NavControl _nav;

        public bool Initialize()
        {
            _main = new Controls.MainControl(Context);
            _nav = new NavControl();
            // ElementHost lets the WPF controls be placed where the host expects Windows Forms
            // controls.
            this.NavigationControl = new System.Windows.Forms.Integration.ElementHost() { Child = _nav };
            this.WorkspaceControl = new System.Windows.Forms.Integration.ElementHost() { Child = _main };

            // The same AcctSettings object is handed to the ViewModel, so changes made to it there
            // are what Closing saves.
            settings = AcctSettings.Load(Context.Settings);
            ViewModel.Instance.Settings = settings;
            return true;
        }

        public bool Closing()
        {
            Context.Settings = settings.Save();
            return true;
        }

        public System.Windows.Forms.Control NavigationControl { get; private set; }

        public System.Windows.Forms.Control WorkspaceControl { get; private set; }

        public PluginContext Context { get; set; }

        public string About => "Allows for the creation of a single account or can import many at once from a CSV file";

        /// <summary>
        /// Custom column headers must exactly match the "ns$field" text produced by
        /// SimpleMeta.ToString, apart from surrounding spaces, which are trimmed.
        /// </summary>
        public string Help => "Use of the template is encouraged to ensure that the file can be parsed.\r\n" +
                              "The following fields are required:\r\n" +
                              "    * Login\r\n" +
                              "    * First Name\r\n" +
                              "    * Last Name\r\n" +
                              "    * Profile ID\r\n" +
                              "    * Group ID\r\n" +
                              "\r\n" +
                              "Custom Fields can by added by creating additional columns at the end of the default template. The column name should be of the form: c$fieldName";

        public string ToolName => "Account Importer";

        public System.Drawing.Image Icon16 => Properties.Resources.Icon16;

        public bool RequiresSoap => true;

        public List<URLWithTitle> Links => new List<URLWithTitle>();
    }
}
