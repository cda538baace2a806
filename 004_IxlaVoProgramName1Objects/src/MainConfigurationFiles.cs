/*
 * The part of Main that finds and reads the two configuration files that SaveConfiguration and
 * SaveServiceConfiguration write beside the program's library. A file that is not there yet gives
 * the default configuration, with the data folder set to the program's folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace IxlaVo.ProgramName1.Objects
{
    public partial class Main
    {
        private static string GetConfigurationPath(string FileName)
        {
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), FileName);
        }

        private static T LoadConfigurationFile<T>(string FileName) where T : class
        {
            string File = GetConfigurationPath(FileName);
            if (!System.IO.File.Exists(File))
                return null;
            using (XmlReader reader = XmlReader.Create(File))
            {
                return new XmlSerializer(typeof(T)).Deserialize(reader) as T;
            }
        }

        private void LoadConfiguration()
        {
            Configuration = LoadConfigurationFile<Configuration.MainConfiguration>(ConfigurationFilename);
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
            ServiceConfiguration = LoadConfigurationFile<Configuration.RemindMeServiceConfiguration>(ServiceConfigurationFilename)
                ?? new Configuration.RemindMeServiceConfiguration();
        }
    }
}
