using System.Drawing;
using System.IO;

namespace PHPClassStubGenerator.Properties
{
    /// <summary>
    /// The tool's resources, embedded from the Resources folder.
    /// </summary>
    internal static class Resources
    {
        internal static Image icon => Image.FromStream(Open("icon.png"));

        /// <summary>
        /// The PHP controller that the tool uploads into the site's development controllers folder.
        /// </summary>
        internal static string generator
        {
            get
            {
                using (StreamReader reader = new StreamReader(Open("generator.php")))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        static Stream Open(string name)
        {
            return typeof(Resources).Assembly.GetManifestResourceStream("PHPClassStubGenerator.Resources." + name);
        }
    }
}
