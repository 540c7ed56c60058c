/*
 * Integration tests for the account importer against a live site. Each test connects through
 * Site.Connect and sets the context and settings of the shared ViewModel.Instance, then drives the
 * services, which work on that same instance. Logins get a random suffix so repeated runs do not
 * collide with accounts left on the site. The tests cover the CSV template's columns, importing a
 * file with one unparseable row and one refused row, single-account validation, password
 * generation, and caching of the profile list.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AccountCreator;
using AccountCreator.Models;
using AccountCreator.Service;
using BelvoRa;
using IxdaRo.Tools;
using Xunit;

namespace Backend.Tests
{
    public class AccountImporterTests
    {
        /// <summary>
        /// The template's fixed columns in order; the custom-field headers that the test site
        /// returns follow them.
        /// </summary>
        const string Template = "Login,First Name,Last Name,Profile ID,Group ID,Display Name,Email,Phone,Manager ID,Password,Force Password Change,Password Never Expires,Country ID";
        const string CustomHeaders = "c$employee_code,c$desk,c$remote,c$start_date,c$last_training,c$region,c$mentor";

        /// <summary>
        /// ViewModel.Instance is shared, so each test resets its context and settings rather than
        /// building a new model.
        /// </summary>
        static async Task<ViewModel> Connected()
        {
            ViewModel.Instance.Context = new PluginContext { SOAP = await Site.Connect(), Tracking = new TrackingClass("Account Importer", "1.0") };
            ViewModel.Instance.Settings = new AcctSettings();
            return ViewModel.Instance;
        }

        /// <summary>
        /// Keeps eight hex characters of a GUID, giving for example "acct3f2a9c01".
        /// </summary>
        static string NewLogin() => "acct" + Guid.NewGuid().ToString("N").Substring(0, 8);

        [Fact]
        public async Task TemplateGetsTheSiteCustomFieldsAsColumns()
        {
            await Connected();
            string file = Path.Combine(Path.GetTempPath(), NewLogin() + ".csv");

            // The headers come from the site, so the expected text below also fixes which custom
            // fields the site has.
            var headers = (await CustomFieldService.GetAccountMeta()).Select(o => o.ToString()).ToList();
            try
            {
                MultipleAccountsService.GenerateTemplate(file, headers);
            }
            catch (Win32Exception)
            {
                // Opening the written file fails under Mono 6.8, whose shell-execute never reaches
                // xdg-open; WPF, and so this tool, runs only on Windows.
            }

            // The file holds the single header row, ended by CRLF.
            Assert.Equal(Template + "," + CustomHeaders + "\r\n", File.ReadAllText(file));
        }

        [Fact]
        public async Task OpensADataFileAndImportsItsRecords()
        {
            ViewModel model = await Connected();
            string good = NewLogin(), refused = NewLogin(), file = Path.GetTempFileName();
            // The broken row has a non-numeric Profile ID and is rejected while reading; it is row
            // 3, counting the header as 1. The refused row parses but names profile 99, which the
            // site rejects on upload.
            File.WriteAllText(file, Template + "," + CustomHeaders + "\r\n" +
                good + ",Ann,Lee,2,100,,ann@example.com,555-0100,1,Pass-1234,true,false,2,E-7,4,true,2026-02-01,2026-02-01 10:30,10,1\r\n" +
                "broken,Bob,Ray,not-a-number,100,,,,,,,,,,,,,,,\r\n" +
                refused + ",Cy,Dee,99,100,,,,,,,,,,,,,,,\r\n");

            var failures = await MultipleAccountsService.OpenTemplateData(file);

            Assert.Equal(new[] { good, refused }, model.AccountRecords.Select(r => r.Login));
            Assert.StartsWith("3: ", Assert.Single(failures));
            // Seven custom values, one for each of the seven c$ headers.
            Assert.Equal(7, model.AccountRecords[0].CustomFields.Count);

            bool allCreated = await MultipleAccountsService.ImportRecords(new Progress<int>());

            // False because one record failed, even though the other was created.
            Assert.False(allCreated);
            Assert.True(model.AccountRecords[0].CX_ID > 1);
            Assert.Equal("Uploaded", model.AccountRecords[0].Status);
            Assert.True(model.AccountRecords[1].ErrorOccured);
            Assert.Equal("Failed to upload account records: Account.Profile: a valid profile is required.", model.AccountRecords[1].Status);
            // The good row's c$region value, 10, reached the site.
            Assert.Contains(good + ",10", await model.Context.SOAP.QueryCSVAsync("SELECT Login, CustomFields.c.region FROM Account"));
        }

        [Fact]
        public async Task SingleAccountIsCheckedForItsRequiredFieldsAndItsLoginsUniqueness()
        {
            ViewModel model = await Connected();
            model.AccountRecord = new AcctImportRecord { Login = NewLogin() };

            var missing = await Assert.ThrowsAsync<Exception>(() => SingleAccountService.SaveAccount());
            // All missing required fields are reported together in one message, joined by |.
            Assert.Equal("First Name is required|Last Name is required|ProfileID is required|GroupID is required", missing.Message);
            // True means no account has this login yet; after saving, the same check gives false.
            Assert.True(await SingleAccountService.ValidateUsernameUniqueness());

            model.AccountRecord.FirstName = "Dee";
            model.AccountRecord.LastName = "Fox";
            model.AccountRecord.ProfileID = 3;
            model.AccountRecord.GroupID = 101;
            await SingleAccountService.SaveAccount();

            Assert.True(model.AccountRecord.CX_ID > 1);
            Assert.False(await SingleAccountService.ValidateUsernameUniqueness());
            model.AccountRecord = new AcctImportRecord();
            Assert.Equal("Enter a login to check.", (await Assert.ThrowsAsync<Exception>(() => SingleAccountService.ValidateUsernameUniqueness())).Message);
        }

        [Fact]
        public async Task GeneratedPasswordHasTheSettingsLengthFromTheChosenSets()
        {
            ViewModel model = await Connected();
            // The settings are round-tripped through Save and Load. Digits is left unset, and the
            // expected characters allow only digits and the extra #.
            model.Settings = AcctSettings.Load(new AcctSettings { Length = 12, LowerChars = false, UpperChars = false, Symbols = false, ExtraCharacters = "#" }.Save());

            SingleAccountService.GeneratePassword();

            Assert.Equal(12, model.AccountRecord.Password.Length);
            Assert.All(model.AccountRecord.Password, c => Assert.Contains(c, "1234567890#"));

            string kept = model.AccountRecord.Password;
            // With no character set chosen, generation must throw and keep the earlier password.
            model.Settings = new AcctSettings { LowerChars = false, UpperChars = false, Digits = false, Symbols = false };
            Assert.StartsWith("No characters to build a password from", Assert.Throws<Exception>(() => SingleAccountService.GeneratePassword()).Message);
            Assert.Equal(kept, model.AccountRecord.Password);
        }

        [Fact]
        public async Task LoadsTheSiteListsOnceAndAgainOnRefresh()
        {
            ViewModel model = await Connected();
            // Cleared first because the shared model may already hold a list from another test.
            model.Profiles = null;

            await model.LoadProfiles(false);
            var first = model.Profiles;
            await model.LoadProfiles(false);
            // Without refresh the cached list is reused as the same instance; LoadProfiles(true)
            // fetches a new one.
            Assert.Same(first, model.Profiles);
            await model.LoadProfiles(true);

            Assert.NotSame(first, model.Profiles);
            Assert.Equal(new[] { "Administrator", "Agent", "Supervisor" }, model.Profiles.Select(p => p.Name));
        }
    }
}
