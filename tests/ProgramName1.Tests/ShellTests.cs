using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Update;
using Xunit;

namespace ProgramName1.Tests
{
    public class ShellTests
    {
        static string UpdateFolderWith(string Version)
        {
            string Folder = TestSupport.NewConfiguration().Directory;
            string[] Parts = Version.Split('.');
            File.WriteAllText(Path.Combine(Folder, "UpdateInfo.xml"),
                "<ProgramInfo><Version><Mayor>" + Parts[0] + "</Mayor><Minor>" + Parts[1] + "</Minor><Built>" + Parts[2] + "</Built></Version><Updater>Updater.exe</Updater></ProgramInfo>");
            return Path.Combine(Folder, "UpdateInfo.xml");
        }

        [Fact]
        public void AnUpdateIsFoundOnlyWhenTheLocationHoldsANewerVersion()
        {
            UpdateConfiguration Configuration = new UpdateConfiguration();
            Assert.False(new UpdateManager(Configuration).IsUpdateAvailable());

            Configuration.UpdateInfoLocation = UpdateFolderWith("1.0.0");
            Assert.False(new UpdateManager(Configuration).IsUpdateAvailable());
            Configuration.UpdateInfoLocation = UpdateFolderWith("1.0.1");
            Assert.True(new UpdateManager(Configuration).IsUpdateAvailable());
            Configuration.UpdateInfoLocation = UpdateFolderWith("0.9.9");
            Assert.False(new UpdateManager(Configuration).IsUpdateAvailable());
        }

        [Fact]
        public void EverySerialIsRefusedAndTheRunTypeStays()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RunType.txt"));
            RunTypeManager RTM = new RunTypeManager();
            DialogResult Result;
            // Enter a serial and press Activate; the refusal is shown (and answered) before the
            // form is cancelled.
            using (var Driver = new DialogDriver(
                d => { DialogDriver.All<TextBox>(d).First().Text = "1234-5678"; DialogDriver.Accept(d); ((Button)d.CancelButton).PerformClick(); },
                DialogDriver.Accept))
            {
                Result = new ActivateFullForm(RTM).ShowDialog();
                Assert.Equal(2, Driver.Seen.Count);
            }
            Assert.NotEqual(DialogResult.OK, Result);
            Assert.True(RTM.ShowSerialInputForm);
            Assert.Equal(RunTypes.Trial, RTM.GetCurrentRunType());
        }
    }
}
