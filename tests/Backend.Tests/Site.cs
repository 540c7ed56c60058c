using System.Threading.Tasks;
using BelvoRa;

namespace Backend.Tests
{
    /// <summary>
    /// The site stand-in that the test command starts (stubs/Site, data in site.json).
    /// </summary>
    static class Site
    {
        public const string Host = "localhost";
        public const string User = "admin";
        public const string Password = "Secret-123";

        public static async Task<RNTSoap> Connect()
        {
            var soap = new RNTSoap();
            await soap.Connect(Host, User, Password);
            return soap;
        }
    }
}
