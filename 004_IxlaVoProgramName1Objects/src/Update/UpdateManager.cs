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
    public class UpdateManager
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
            ProgramDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            
            ProgramDirectory = ProgramDirectory.Substring(6);
        }
        public void LoadUpdateProgramInfo()
        {
            XmlReader xReader;
            string ProgramInfoSchema;

            xReader = null;
            ProgramInfoSchema = null;
            XmlSerializer UPISerializer;
            UPISerializer = null;

            ProgramInfoSchema = ProgramDirectory + "\\" + Configuration.UpdateInfoFilename;

            if (File.Exists(ProgramInfoSchema))
            {
                xReader = XmlReader.Create(ProgramInfoSchema);
                UpdateProgramInfo = new ProgramInfo();
                UPISerializer = new XmlSerializer(UpdateProgramInfo.GetType());
                UpdateProgramInfo = UPISerializer.Deserialize(xReader) as ProgramInfo;
                xReader.Close();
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
        #endregion

    }
}
