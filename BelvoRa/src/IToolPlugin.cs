using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelvoRa.Models;

namespace BelvoRa
{
    /// <summary>
    /// A tool that the host loads from its Plugins folder. The host sets Context before it calls
    /// Initialize, and asks Closing before the window closes.
    /// </summary>
    public interface IToolPlugin
    {
        string About { get; }
        string Help { get; }
        string ToolName { get; }
        Image Icon16 { get; }
        bool RequiresSoap { get; }
        List<URLWithTitle> Links { get; }
        Control NavigationControl { get; }
        Control WorkspaceControl { get; }
        PluginContext Context { get; set; }

        bool Initialize();

        /// <summary>
        /// False keeps the host window open.
        /// </summary>
        bool Closing();
    }
}
