using System;
using AnyUtilsLib;
using PeriodCalc;
using Xunit;

namespace Tests
{
    public class PeriodCalcTests
    {
        public PeriodCalcTests()
        {
            // As in Program.Main: Settings builds its links from the program's version.
            VerInfo.Initialize(typeof(PeriodLog).Assembly.Location);
        }

        [Fact]
        public void TrialCountsDownAndEndsWhenTheClockIsSetBack()
        {
            PeriodCalc.Properties.Settings stored = PeriodCalc.Properties.Settings.Default;
            DateTime now = DateTime.UtcNow;
            try
            {
                stored.FirstRunTime = now;
                stored.LastRunTime = now;
                Assert.Equal(15, Settings.GetTrialDaysLeft());
                stored.FirstRunTime = now.AddDays(-3).AddHours(-20);
                Assert.Equal(12, Settings.GetTrialDaysLeft());
                stored.FirstRunTime = now.AddDays(-16);
                Assert.Equal(-1, Settings.GetTrialDaysLeft());

                stored.FirstRunTime = now;
                stored.LastRunTime = now.AddDays(1);
                Settings.UpdateLastRunTime();
                stored.LastRunTime = now;
                Assert.Equal(0, Settings.GetTrialDaysLeft());
            }
            finally
            {
                stored.LastRunTime = DateTime.UtcNow;
            }
        }

        [Fact]
        public void LicenceCodesThatBreakTheRulesAreRefused()
        {
            string[] codes =
            {
                "0001",
                "ZZZZ" + new string('0', 32),
                "0001" + new string('0', 32),
            };
            try
            {
                foreach (string code in codes)
                {
                    Settings.LicenseCode = code;
                    Assert.False(Settings.IsRegistered(), code);
                }
            }
            finally
            {
                Settings.LicenseCode = "";
            }
        }

        [Fact]
        public void PeriodLogIsKeptConsistentAndSurvivesAReload()
        {
            PeriodLog log = new PeriodLog();
            log.StartDates.Add(new DateTime(2026, 3, 5, 10, 0, 0));
            log.StartDates.Add(new DateTime(2026, 1, 1));
            log.StartDates.Add(new DateTime(2026, 3, 5, 8, 0, 0));
            Settings.PeriodLog = log;
            Settings.PeriodLog.EnforceConsistency();
            DateTime[] expected = { new DateTime(2026, 1, 1), new DateTime(2026, 3, 5) };
            Assert.Equal(expected, Settings.PeriodLog.StartDates);

            Settings.Save();
            PeriodCalc.Properties.Settings.Default.Reload();
            Assert.Equal(expected, Settings.PeriodLog.StartDates);
        }

        [Fact]
        public void LinksCarryTheProgramVersion()
        {
            Assert.Equal(Settings.SITE + "buy.php?directFrom=program&fullVersion=1.0.0", Settings.URL_BUY);
            Assert.EndsWith("fullVersion=1.0.0", Settings.URL_HELP);
            Assert.EndsWith("fullVersion=1.0.0", Settings.URL_FEEDBACK);
        }
    }
}
