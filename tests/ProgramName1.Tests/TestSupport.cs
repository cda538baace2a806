using System;
using System.IO;
using IxlaVo.ProgramName1.Objects.Configuration;
using Xunit;

// The tests share the program's folder (configuration, run type) and one display: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProgramName1.Tests
{
    /// <summary>
    /// A main configuration whose data files go to a fresh temporary folder.
    /// </summary>
    static class TestSupport
    {
        public static MainConfiguration NewConfiguration()
        {
            MainConfiguration Configuration = new MainConfiguration();
            Configuration.Directory = Path.Combine(Path.GetTempPath(), "pn1tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Configuration.Directory);
            return Configuration;
        }
    }
}
