/*
 * Unit tests for the custom field helpers on Account and for GenericComparer, needing no site
 * connection. The first class writes fields with SetCustomField, reads them back with
 * GetCustomField and inspects where values land in the CustomFields container. It also checks
 * which exceptions a missing package, field or container raises, and how blank and NAMED_ID values
 * are converted. The second class sorts plain objects by a property named as a string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelvoRa.RNT.SOAP;
using BelvoRa.Tools;
using Xunit;

namespace Backend.Tests
{
    public class CustomFieldsTests
    {
        [Fact]
        public void SetsIntoANewContainerAnExistingPackageAndOverAnExistingValue()
        {
            var account = new Account();

            // A name without a package prefix is expected to go into package c. The later
            // c$EMPLOYEE_CODE call therefore overwrites this value instead of adding a field, so
            // field names are expected to match regardless of case.
            account.SetCustomField("employee_code", "E-1", DataTypeEnum.STRING);
            account.SetCustomField("c$desk", 12, DataTypeEnum.INTEGER);
            account.SetCustomField("c$EMPLOYEE_CODE", "E-2", DataTypeEnum.STRING);

            Assert.Equal("AccountCustomFields", account.CustomFields.ObjectType.TypeName);
            // One generic field holds the whole c package, so a single entry shows that the
            // prefixless name and the upper-case name both resolved into it.
            Assert.Single(account.CustomFields.GenericFields);
            Assert.Equal("E-2", account.GetCustomField("c$employee_code"));
            Assert.Equal(12, account.GetCustomField("desk"));

            account.SetCustomField("co$budget", 5, DataTypeEnum.INTEGER);
            // A second package adds a second generic field, whose nested object type name is the
            // container type name followed by the package name.
            Assert.Equal("AccountCustomFieldsco", ((GenericObject)account.CustomFields.GenericFields[1].DataValue.Items[0]).ObjectType.TypeName);
        }

        [Fact]
        public void MissingPackageOrFieldThrows()
        {
            var account = new Account();
            account.SetCustomField("c$desk", 12, DataTypeEnum.INTEGER);

            Assert.Equal("Could not find custom field package: other", Assert.Throws<Exception>(() => account.GetCustomField("other$desk")).Message);
            Assert.Equal("Could not find custom field: c$chair", Assert.Throws<Exception>(() => account.GetCustomField("c$chair")).Message);
            // A fresh Account has no CustomFields container at all, which gives a different error
            // from a missing package inside an existing container.
            Assert.Equal("Object doesn't contain custom fields, validate SOAP template", Assert.Throws<Exception>(() => new Account().GetCustomField("c$desk")).Message);
        }

        [Fact]
        public void BlankStringAndBlankNamedIdSendNoValue()
        {
            var account = new Account();

            // An empty string and a whitespace-only NAMED_ID are both expected to store no value,
            // so the reads below give null instead of the blank text.
            account.SetCustomField("c$employee_code", "", DataTypeEnum.STRING);
            account.SetCustomField("c$region", "  ", DataTypeEnum.NAMED_ID);

            Assert.Null(account.GetCustomField("c$employee_code"));
            Assert.Null(account.GetCustomField("c$region"));
        }

        [Fact]
        public void NumericNamedIdBecomesAnId()
        {
            var account = new Account();

            // A numeric NAMED_ID is expected to fill ID.id (11 becomes 11L), while text fills
            // Name.
            account.SetCustomField("c$region", 11, DataTypeEnum.NAMED_ID);
            account.SetCustomField("c$team", "North", DataTypeEnum.NAMED_ID);

            Assert.Equal(11L, ((NamedID)account.GetCustomField("c$region")).ID.id);
            Assert.Equal("North", ((NamedID)account.GetCustomField("c$team")).Name);
        }
    }

    public class GenericComparerTests
    {
        class Row
        {
            public int Number { get; set; }
            public DayOfWeek Day { get; set; }
        }

        [Fact]
        public void OrdersByAPropertyAndEnumsByName()
        {
            var rows = new List<object> { new Row { Number = 3, Day = DayOfWeek.Monday }, new Row { Number = 1, Day = DayOfWeek.Friday }, new Row { Number = 2, Day = DayOfWeek.Sunday } };

            rows.Sort(new GenericComparer("Number"));
            Assert.Equal(new[] { 1, 2, 3 }, rows.ConvertAll(r => ((Row)r).Number).ToArray());

            rows.Sort(new GenericComparer("Day"));
            // Enums compare by name, not by value: Friday, Monday, Sunday is alphabetical, whereas
            // by value Sunday (0) would sort first.
            Assert.Equal(new[] { DayOfWeek.Friday, DayOfWeek.Monday, DayOfWeek.Sunday }, rows.ConvertAll(r => ((Row)r).Day).ToArray());
        }
    }
}
