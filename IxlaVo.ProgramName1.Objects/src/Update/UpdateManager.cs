/*
 * Checks for and launches program updates. IsUpdateAvailable downloads the update information file
 * into the program's folder, deserializes it into a ProgramInfo and compares its version with this
 * assembly's. Update then relies on that loaded ProgramInfo, so IsUpdateAvailable or
 * LoadUpdateProgramInfo must run first. Dispose removes the downloaded information file.
 */
using System;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Net;
using System.Security.Cryptography;
using System.Reflection;

namespace IxlaVo.ProgramName1.Objects.Update
{
    public class UpdateManager : IDisposable
    {

        #region Data members

        private UpdateConfiguration Configuration;
        private ProgramInfo UpdateProgramInfo;
        private ProgramInfo ProgramInfo;
        private string ProgramDirectory; 
        #endregion
        #region Public methods

        public UpdateManager(UpdateConfiguration Configuration)
        {
            this.Configuration = Configuration;
            // Files are read from and written to the folder of the executing assembly, so the
            // update information and the updater land beside this library.
            ProgramDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }
        public void LoadUpdateProgramInfo()
        {
            XmlReader xReader;
            string ProgramInfoSchema;

            xReader = null;
            ProgramInfoSchema = null;
            XmlSerializer UPISerializer;
            UPISerializer = null;

            ProgramInfoSchema = Path.Combine(ProgramDirectory, Configuration.UpdateInfoFilename);

            // If the file is missing nothing is read and UpdateProgramInfo keeps its previous
            // value.
            if (File.Exists(ProgramInfoSchema))
            {
                xReader = XmlReader.Create(ProgramInfoSchema);
                try
                {
                    UpdateProgramInfo = new ProgramInfo();
                    UPISerializer = new XmlSerializer(UpdateProgramInfo.GetType());
                    UpdateProgramInfo = UPISerializer.Deserialize(xReader) as ProgramInfo;
                }
                finally
                {
                    // The reader is closed even when deserialization throws; the exception still
                    // reaches the caller.
                    xReader.Close();
                }
            }
        }
        public void DownloadFile(string Url, string FileLocation)
        {
            WebClient Client = null;
            try
            {
                Client = new WebClient();
                
                Client.DownloadFile(Url, FileLocation);
            }//try
            catch (Exception)
            {
                throw;
            }//catch (Exception)
        }
        public void DeleteFile(string FileName)
        {
            try
            {
                if (File.Exists(FileName) == true)
                {
                    File.Delete(FileName);
                }
            }//try
            catch (Exception)
            {
                throw;
            }//catch
        } 

        /// <summary>
        /// The program's own version (the version of this library, built with the program).
        /// </summary>
        public DataStructures.Version GetMainProgramVersion()
        {
            // Only major, minor and build are kept, so the revision number never affects the
            // update comparison.
            System.Version Own = Assembly.GetExecutingAssembly().GetName().Version;
            return new DataStructures.Version(Own.Major, Own.Minor, Own.Build);
        }

        /// <summary>
        /// Fetches the update information from the location the configuration names (a folder,
        /// file or server) and tells whether its version is newer than the program's. False when
        /// no location is set.
        /// </summary>
        public bool IsUpdateAvailable()
        {
            if (string.IsNullOrEmpty(Configuration.UpdateInfoLocation))
            {
                return false;
            }
            // The download overwrites the same file that LoadUpdateProgramInfo then reads; a
            // failed download throws out of this method.
            DownloadFile(Configuration.UpdateInfoLocation, Path.Combine(ProgramDirectory, Configuration.UpdateInfoFilename));
            LoadUpdateProgramInfo();
            DataStructures.Version Own = GetMainProgramVersion();
            DataStructures.Version New = UpdateProgramInfo.Version;
            // Parts are compared in order and the first differing one decides: own 1.4.2 against
            // new 1.5.0 differs at minor, 5.CompareTo(4) is positive, so an update is reported;
            // equal versions give 0 and false.
            int Order = New.Mayor != Own.Mayor ? New.Mayor.CompareTo(Own.Mayor) : New.Minor != Own.Minor ? New.Minor.CompareTo(Own.Minor) : New.Built.CompareTo(Own.Built);
            return Order > 0;
        }

        /// <summary>
        /// Fetches the updater the update information names, from beside the update information,
        /// into the program's folder and starts it.
        /// </summary>
        public void Update()
        {
            string Updater = Path.Combine(ProgramDirectory, UpdateProgramInfo.Updater);
            // Resolving the updater name against the information location as a base URI replaces
            // the last path segment, so the updater is fetched from the same folder as the
            // information file.
            DownloadFile(new Uri(new Uri(Configuration.UpdateInfoLocation), UpdateProgramInfo.Updater).AbsoluteUri, Updater);
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // On Unix the updater runs through mono, with the path quoted so a folder name
                // with spaces stays one argument.
                System.Diagnostics.Process.Start("mono", "\"" + Updater + "\"");
            }
            else
            {
                System.Diagnostics.Process.Start(Updater);
            }
        }

        /// <summary>
        /// Removes the update information fetched into the program's folder.
        /// </summary>
        public void Dispose()
        {
            // Deleting a file that is absent is skipped, so Dispose can run even when no
            // information was ever downloaded.
            DeleteFile(Path.Combine(ProgramDirectory, Configuration.UpdateInfoFilename));
        }
        #endregion

    }
}
