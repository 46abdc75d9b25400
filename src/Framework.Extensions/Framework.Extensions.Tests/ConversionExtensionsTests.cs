/*
 * Tests the conversion helpers for strings, ints, enums, lists, fault exceptions and ChangeType.
 * Null input either passes through as null or turns into a default, and bad text gives a fallback
 * value instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using Xunit;

namespace Framework.Extensions.Tests
{
    public class ConversionExtensionsTests
    {
        [Fact]
        public void ToSafeStringAndToSafeInt_HandleNullAndNonIntegers()
        {
            Assert.Equal("42", 42.ToSafeString());
            Assert.Null(((object)null).ToSafeString());
            Assert.Equal(42, "42".ToSafeInt());
            // Text that is not an integer gives int.MinValue instead of throwing, so callers must
            // check for that value.
            Assert.Equal(int.MinValue, "forty".ToSafeInt());
        }

        [Fact]
        public void ToClause_QuotesAndEscapesUnlessAskedNotTo()
        {
            var items = new[] { "a", "O'Neil" };

            // Each item is wrapped in single quotes, and any single quote inside an item is
            // doubled, so O'Neil becomes 'O''Neil'.
            Assert.Equal("'a','O''Neil'", items.ToClause());
            Assert.Equal("a,O'Neil", items.ToClause(addQuotes: false));
        }

        [Fact]
        public void ConvertFault_ConvertsDetailAndKeepsReasonCodeAndAction()
        {
            // The fault is built with an int detail, a reason, a code and an action, so each part
            // can be checked after the conversion.
            var fault = new FaultException<int>(7, new FaultReason("broken"), new FaultCode("Sender"), "urn:act");

            var converted = fault.ConvertFault(x => x.ToString());

            Assert.Equal("7", converted.Detail);
            Assert.Equal("broken", converted.Reason.ToString());
            Assert.Equal("Sender", converted.Code.Name);
            Assert.Equal("urn:act", converted.Action);
            // A null fault gives null back, and the converter is never called.
            Assert.Null(((FaultException<int>)null).ConvertFault(x => x.ToString()));
        }

        [Fact]
        public void ToEnum_ParsesNameOrGivesDefault()
        {
            Assert.Equal(DayOfWeek.Friday, "Friday".ToEnum<DayOfWeek>());
            // A name that is not in the enum gives the default that was passed in.
            Assert.Equal(DayOfWeek.Monday, "Someday".ToEnum(DayOfWeek.Monday));
            // Null text also gives the passed default rather than throwing.
            Assert.Equal(DayOfWeek.Monday, ((string)null).ToEnum(DayOfWeek.Monday));
        }

        [Fact]
        public void ConvertList_ConvertsEachItemAndKeepsNull()
        {
            Assert.Equal(new List<string> { "1", "2" }, new List<int> { 1, 2 }.ConvertList(x => x.ToString()));
            Assert.Null(((List<int>)null).ConvertList(x => x.ToString()));
        }

        [Fact]
        public void ChangeType_UsesInvariantCultureNullablesAndEnumNames()
        {
            // Under de-DE the comma is the decimal separator, so "3.5" only parses as 3.5 if
            // ChangeType uses the invariant culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");

            Assert.Equal(3.5, "3.5".ChangeType<double>());
            Assert.Equal(12, "12".ChangeType<int?>());
            // The mixed-case name still maps to Sunday, so enum parsing ignores case.
            Assert.Equal(DayOfWeek.Sunday, "sUNDAY".ChangeType<DayOfWeek>());
        }
    }
}
