using AccountCreator.Models;
using BelvoRa.RNT.SOAP;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace AccountCreator.Service
{
    /// <summary>
    /// The single-account screen's jobs, on ViewModel.Instance.AccountRecord.
    /// </summary>
    static class SingleAccountService
    {
        internal static void GeneratePassword()
        {
            ViewModel.Instance.Context.Tracking.TrackAction("Generate Password", "Single");
            PasswordService.GeneratePassword(ViewModel.Instance.AccountRecord);
        }

        /// <summary>
        /// True when no account on the site has the record's login. The site's logins are listed
        /// and compared here, so the login goes into no query text.
        /// </summary>
        internal static async Task<bool> ValidateUsernameUniqueness()
        {
            string login = ViewModel.Instance.AccountRecord.Login;
            if (string.IsNullOrWhiteSpace(login))
                throw new Exception("Enter a login to check.");

            string[] logins = await ViewModel.Instance.Context.SOAP.QueryCSVAsync("SELECT Login FROM Account");
            return !logins.Any(o => string.Equals(o, login, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Creates the account on the site. The required fields, those whose display names end in
        /// "*", are checked first: the missing ones are joined by '|' in one exception.
        /// </summary>
        internal static async Task SaveAccount()
        {
            AcctImportRecord record = ViewModel.Instance.AccountRecord;
            var missing = typeof(AcctImportRecord).GetProperties()
                .Select(p => new { Property = p, Name = p.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName })
                .Where(o => o.Name != null && o.Name.EndsWith("*") && IsBlank(o.Property.GetValue(record)))
                .Select(o => o.Name.TrimEnd('*', ' ') + " is required")
                .ToList();
            if (missing.Count > 0)
                throw new Exception(string.Join("|", missing));

            ViewModel.Instance.Context.Tracking.TrackAction("Account Create", "Single");
            try
            {
                record.CX_ID = await ViewModel.Instance.Context.SOAP.SaveAsync((Account)record);
                record.Status = "Uploaded";
                record.ErrorOccured = false;
            }
            catch (Exception ee)
            {
                ViewModel.Instance.Context.LogException(ee, "Failed to create account", record);
                throw;
            }
        }

        static bool IsBlank(object value)
        {
            return value == null || (value is string && string.IsNullOrWhiteSpace((string)value)) || (value is long && (long)value == 0);
        }
    }
}
