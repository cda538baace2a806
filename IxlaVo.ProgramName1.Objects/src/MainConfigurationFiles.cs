/*
 * The part of Main that finds and reads the two configuration files that SaveConfiguration and
 * SaveServiceConfiguration write beside the program's library. A file that is not there yet gives
 * the default configuration, with the data folder set to the program's folder.
 */
using System;
using System.IO;
using System.Reflection;

namespace IxlaVo.ProgramName1.Objects
{
    public partial class Main
    {
        private static string GetConfigurationPath(string FileName)
        {
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), FileName);
        }

        private void LoadConfiguration()
        {
            Configuration = Database.LoadXMLFile<Configuration.MainConfiguration>(GetConfigurationPath(ConfigurationFilename));
            if (Configuration == null)
            {
                Configuration = new Configuration.MainConfiguration();
                Configuration.Timenotation = DataStructures.Enums.TimeNotation.TwentyFour;
                Configuration.DateNotation = DataStructures.Enums.DateNotation.European;
            }
            if (string.IsNullOrEmpty(Configuration.Directory))
                Configuration.Directory = AppDomain.CurrentDomain.BaseDirectory;
        }

        private void LoadServiceConfiguration()
        {
            ServiceConfiguration = Database.LoadXMLFile<Configuration.RemindMeServiceConfiguration>(GetConfigurationPath(ServiceConfigurationFilename))
                ?? new Configuration.RemindMeServiceConfiguration();
        }
    }
}
