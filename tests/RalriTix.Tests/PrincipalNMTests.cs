/*
 * Checks the loan schedules PrincipalNM builds, comparing formatted dates and amounts against
 * fixed strings. RUN and RUN2 return one row per monthly payment; an end date stops a schedule
 * early; the array overload fills string and double tables and advances a shared ref index; Ipmt
 * and Ppmt give the split for a single period. The constructor pins the culture so the formatted
 * amounts compare exactly.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;

namespace RalriTix.Tests
{
    /// <summary>
    /// The schedules as MainWindow builds them. Rows are formatted with "{0:#,###}" in the
    /// current culture, so the culture is fixed here.
    /// </summary>
    public class PrincipalNMTests
    {
        public PrincipalNMTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test; without
            // it, "12,000" could come out with another group separator.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void BasicInfo_BuildsBothBanksSchedules()
        {
            // BasicInfoMenuItem_Click: 12 % a year over 1 year, and 6 % for the other bank.
            var rows = new PrincipalNM().RUN(12 * 0.01 / 12, 12 * 1, 1200000, "20240115", "");
            // At 0.005 a month the interest is 6,000, and 103,280 − 6,000 = 97,280.
            var rows2 = new PrincipalNM().RUN2(6 * 0.01 / 12, 12 * 1, 1200000, "20240115", "");

            Assert.Equal(12, rows.Count);
            Assert.Equal(12, rows2.Count);
            Assert.Equal("2024-02-15", rows[0].date);
            Assert.Equal("2025-01-15", rows[11].date);
            Assert.Equal(rows.Select(r => r.date), rows2.Select(r => r.date));
            Assert.Equal(new[] { "0012.000", "12,000", "94,619", "106,619" },
                new[] { rows[0].contractrate, rows[0].rate_real_to_bank, rows[0].reapy_real_to_bank, rows[0].original_rent_pay });
            Assert.Equal(new[] { "0006.000", "6,000", "97,280", "103,280" },
                new[] { rows2[0].contractrate2, rows2[0].rate_real_to_bank2, rows2[0].reapy_real_to_bank2, rows2[0].original_rent_pay2 });
        }

        [Fact]
        public void EarlyRepayment_SegmentEndsAtBoundaryAndNextPaysOnItsOwnDay()
        {
            var first = new PrincipalNM().RUN(0.01, 12, 1200000, "20240115", "20240521");
            var next = new PrincipalNM().RUN(0.01, 8, 900000, "20240521", "");

            // An end date of 21 May stops after the 15 May payment, leaving four rows from
            // February to May.
            Assert.Equal(4, first.Count);
            Assert.Equal("2024-05-15", first[3].date);
            Assert.Equal(8, next.Count);
            Assert.Equal("2024-06-21", next[0].date);
            // The new segment pays on its own day, the 21st, and 900,000 × 0.01 gives 9,000 of
            // interest.
            Assert.Equal("9,000", next[0].rate_real_to_bank);
        }

        [Fact]
        public void ContractDate_MustBeYyyyMMddAndDay31SkipsShortMonths()
        {
            Assert.Throws<FormatException>(() => new PrincipalNM().RUN(0.01, 12, 1200000, "2024-01-15", ""));

            var rows = new PrincipalNM().RUN(0.01, 3, 1200000, "20240131", "");
            // Starting on the 31st, February, April and June are skipped.
            Assert.Equal(new[] { "2024-03-31", "2024-05-31", "2024-07-31" }, rows.Select(r => r.date));
        }

        [Fact]
        public void ArrayRun_WritesEveryPaymentAndEachExtraRepayment()
        {
            int index = 0;
            var str = new string[3, 9999];
            var dbl = new double[11, 9999];
            new PrincipalNM().RUN(0.01, 12, 1200000, "20240115", "20240301", 20, 10000, 1,
                new[] { "20240520" }, new double[] { 100000 }, ref index, ref str, ref dbl);

            var methods = Enumerable.Range(0, index).Select(i => str[1, i]).ToList();
            // The 23 rows are 12 + 1 + 10 across the three method labels.
            Assert.Equal(23, index);
            Assert.Equal(12, methods.Count(m => m == "은행이자출금"));
            Assert.Equal(1, methods.Count(m => m == "특정일자상환"));
            Assert.Equal(10, methods.Count(m => m == "정기일자상환"));
            Assert.Equal("2025-01-15", str[2, index - 1]);
        }

        [Fact]
        public void IpmtAndPpmt_FollowTheBalanceAfterEarlierPayments()
        {
            var principal = new PrincipalNM();

            // The balance after the first payment is 1,200,000 − 94,618.55 = 1,105,381.45, and 1 %
            // of that is 11,053.81; the result is negative.
            Assert.Equal(-11053.81, principal.Ipmt(0.01, 2, 12, 1200000, 0, 0), 2);
            Assert.Equal(-95564.73, principal.Ppmt(0.01, 2, 12, 1200000, 0, 0), 1);
        }
    }
}
