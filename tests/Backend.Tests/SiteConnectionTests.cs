/*
 * Tests that talk SOAP to the site at Site.Host, so they need that site running. They check that a
 * failed login raises no connection event. They also check that an account saved with custom
 * fields of several data types appears in a CSV query and is refused a second time. The last test
 * checks that the site metadata describes the account custom field package.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using BelvoRa;
using BelvoRa.RNT.SOAP;
using BelvoRa.Tools;
using Xunit;

namespace Backend.Tests
{
    public class SiteConnectionTests
    {
        [Fact]
        public async Task WrongPasswordFailsAndRaisesNoConnectedEvent()
        {
            var soap = new RNTSoap();
            var events = new List<bool>();
            soap.ConnectionStatusChanged += (s, connected) => events.Add(connected);

            var ex = await Assert.ThrowsAnyAsync<Exception>(() => soap.Connect(Site.Host, Site.User, "wrong"));

            Assert.Contains("Access Denied", ex.Message);
            Assert.False(soap.Connected);
            // ConnectionStatusChanged must not fire at all, with either value, when the login
            // fails.
            Assert.Empty(events);
        }

        [Fact]
        public async Task CreatesAccountWithCustomFieldsThenListsItsLoginAndRefusesItAgain()
        {
            RNTSoap soap = await Site.Connect();
            // A random eight-character suffix keeps the login unique between runs, so the first
            // save cannot hit the duplicate check.
            string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var account = new Account
            {
                Login = login,
                Name = new PersonFullName { First = "Ann", Last = "Lee" },
                Profile = new NamedID { ID = new ID { id = 2, idSpecified = true } },
                StaffGroup = new NamedID { ID = new ID { id = 100, idSpecified = true } },
            };
            account.SetCustomField("c$employee_code", "E-1", DataTypeEnum.STRING);
            account.SetCustomField("c$desk", 12, DataTypeEnum.INTEGER);
            account.SetCustomField("c$remote", true, DataTypeEnum.BOOLEAN);
            account.SetCustomField("c$start_date", new DateTime(2026, 1, 5), DataTypeEnum.DATE);
            account.SetCustomField("c$region", 11, DataTypeEnum.NAMED_ID);

            int id = await soap.SaveAsync(account);

            Assert.True(id > 1);
            string[] rows = await soap.QueryCSVAsync("SELECT ID, Login FROM Account");
            // Each CSV row is expected to be the ID and the login joined by a comma, with no
            // quoting.
            Assert.Contains(id + "," + login, rows);
            // Saving the same object again reuses its login, so the site is expected to fault on
            // the duplicate.
            var again = await Assert.ThrowsAsync<FaultException>(() => soap.SaveAsync(account));
            Assert.Contains("already exists", again.Message);
        }

        [Fact]
        public async Task MetaDataListsTheAccountCustomFields()
        {
            RNTSoap soap = await Site.Connect();

            MetaDataClass[] classes = await soap.GetMetaDataAsync();

            // The metadata class name is the container type plus the package letter, and Single
            // fails if it is missing or repeated.
            var fields = classes.Single(c => c.Name.TypeName == "AccountCustomFieldsc").Attributes;
            Assert.Contains(fields, f => f.Name == "region" && f.DataType == DataTypeEnum.NAMED_ID);
            Assert.Equal(7, fields.Length);
        }
    }
}
