using System.Drawing;

namespace AccountCreator.Properties
{
    /// <summary>
    /// The tool's resources: images embedded from the Resources folder, and the import template.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Icon16 => Open("Icon16.png");
        internal static Bitmap OK => Open("OK.png");
        internal static Bitmap Error => Open("Error.png");

        /// <summary>
        /// The header row of the import file, in AccountMap's column order.
        /// </summary>
        internal static string AcctTemplate => "Login,First Name,Last Name,Profile ID,Group ID,Display Name,Email,Phone,Manager ID,Password,Force Password Change,Password Never Expires,Country ID\r\n";

        static Bitmap Open(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("AccountCreator.Resources." + name));
        }
    }
}
