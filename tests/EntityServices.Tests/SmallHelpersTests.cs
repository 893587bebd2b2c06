/*
 * Unit tests for small utilities: natural string comparison, end-of-day and start-of-month dates,
 * typed reads from an object array with fallbacks past its end, and per-form labels loaded from a
 * language file on disk. The language test writes its own file into a uniquely named folder and
 * removes the folder afterwards even when an assert fails.
 */
using System;
using System.IO;
using System.Linq;
using EntityServices.Utilities;
using RT2_5.Models.Unmapped;
using Xunit;

namespace EntityServices.Tests
{
    // The small helpers other jobs rest on.
    public class SmallHelpersTests
    {
        [Fact]
        public void NaturalSortOrdersDigitRunsByValue()
        {
            // Digit runs compare by value, so 2 sorts before 10, whereas a plain ordinal
            // comparison would put "A10" first.
            Assert.True(NaturalSort.NatCompare("A2", "A10") < 0);
            Assert.True(NaturalSort.NatCompare("-5", "3") < 0);
            Assert.Equal(0, NaturalSort.NatCompare("x", "x"));
        }

        [Fact]
        public void EndDateRunsToTheLastMomentOfTheDay()
        {
            var end = DateUtility.FormatEndDate(new DateTime(2024, 3, 5, 10, 0, 0));
            Assert.Equal(new DateTime(2024, 3, 5), end.Date);
            // Only a lower bound is checked, so any time from 23:59:58 up to the day's last tick
            // passes.
            Assert.True(end.TimeOfDay > new TimeSpan(23, 59, 58));
            Assert.Equal(new DateTime(2024, 3, 1), DateUtility.getStartOfMonth(new DateTime(2024, 3, 17)));
        }

        [Fact]
        public void ItemArrayReadsTypedValuesAndDefaultsPastTheEnd()
        {
            var items = new ItemArrayUtilities(new object[] { true, "2024-01-02" });
            Assert.True(items.GetBoolean(0));
            // Reading past the end returns a default instead of throwing: false for a boolean, and
            // the fixed date asserted below for a date.
            Assert.False(items.GetBoolean(5));
            Assert.Equal(new DateTime(2024, 1, 2), items.GetDateTime(1));
            Assert.Equal(new DateTime(2022, 1, 1), items.GetDateTime(9));
        }

        [Fact]
        public void LanguageFileGivesEachFormItsNameAndLabels()
        {
            // A random code keeps the folder unique, so leftovers from an earlier run cannot be
            // read.
            string code = "t" + Guid.NewGuid().ToString("N");
            // The service is expected to read Languages/<code>/data.json under the current
            // directory.
            string dir = Path.Combine(Environment.CurrentDirectory, "Languages", code);
            Directory.CreateDirectory(dir);
            try
            {
                File.WriteAllText(Path.Combine(dir, "data.json"), "[{\"Name\":\"frmLogin\",\"Labels\":{\"btnOk\":\"Aceptar\"}},{\"Name\":\"frmSales\",\"Labels\":{\"lblTotal\":\"Total\",\"btnPay\":\"Pagar\"}}]");
                // TestLogger takes anything the service logs; nothing here asserts on it.
                var forms = LanguageService.GetLanguageLabels(code, new TestLogger(), new ExCoreInfo());
                Assert.Equal(new[] { "frmLogin", "frmSales" }, forms.Select(f => f.Name));
                Assert.Equal("Aceptar", forms[0].Labels["btnOk"]);
                Assert.Equal("Pagar", forms[1].Labels["btnPay"]);
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
