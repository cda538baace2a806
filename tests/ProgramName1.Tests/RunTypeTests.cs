using System;
using System.IO;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using Xunit;

namespace ProgramName1.Tests
{
    public class RunTypeTests
    {
        static readonly string RunTypeFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RunType.txt");

        [Fact]
        public void SerialFormIsDueOnTheFirstRunThenTheTrialRuns()
        {
            File.Delete(RunTypeFile);
            RunTypeManager RTM = new RunTypeManager();
            Assert.True(RTM.ShowSerialInputForm);
            Assert.False(RTM.ShowVersionDeciderForm);
            RTM.SetRunModus(RunTypes.Trial);

            RunTypeManager NextRun = new RunTypeManager();
            Assert.False(NextRun.ShowSerialInputForm);
            Assert.False(NextRun.ShowVersionDeciderForm);
            Assert.Equal(RunTypes.Trial, NextRun.GetCurrentRunType());
        }

        [Fact]
        public void ATrialThatRanOutOrStartsInTheFutureAsksForTheVersion()
        {
            File.WriteAllLines(RunTypeFile, new[] { "Trial", DateTime.Today.AddDays(-RunTypeManager.TrialDays).ToString("yyyy-MM-dd") });
            Assert.True(new RunTypeManager().ShowVersionDeciderForm);
            File.WriteAllLines(RunTypeFile, new[] { "Trial", DateTime.Today.AddDays(5).ToString("yyyy-MM-dd") });
            Assert.True(new RunTypeManager().ShowVersionDeciderForm);
            File.WriteAllLines(RunTypeFile, new[] { "Full", DateTime.Today.ToString("yyyy-MM-dd") });
            RunTypeManager NotActivated = new RunTypeManager();
            Assert.True(NotActivated.ShowSerialInputForm);
            Assert.NotEqual(RunTypes.Full, NotActivated.GetCurrentRunType());
            File.Delete(RunTypeFile);
        }
    }
}
