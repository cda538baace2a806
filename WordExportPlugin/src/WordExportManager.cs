/*
 * Keeps the Word plug-in's own export projects and custom properties, in two XML files beside
 * the plug-in: read when it is made, written by Save.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace WordExportPlugin
{
    public class WordExportManager : IDisposable
    {
        private WordExportProjectList ProjectList = new WordExportProjectList();
        private WordCustomProperties CustomProperties = new WordCustomProperties();
        private readonly string Folder = Path.GetDirectoryName(typeof(WordExportManager).Assembly.Location);

        public WordExportManager()
        {
            if (File.Exists(Path.Combine(Folder, "WordExportProjects.xml")))
                ProjectList = Read(typeof(WordExportProjectList), "WordExportProjects.xml") as WordExportProjectList;
            if (File.Exists(Path.Combine(Folder, "WordCustomProperties.xml")))
                CustomProperties = Read(typeof(WordCustomProperties), "WordCustomProperties.xml") as WordCustomProperties;
        }

        public WordExportProjectList GetWordExportProjectList()
        {
            return ProjectList;
        }

        public WordCustomProperties GetWordCustomProperties()
        {
            return CustomProperties;
        }

        public void SetWordExportProjectList(WordExportProjectList List)
        {
            ProjectList = List;
        }

        public void SetWordCustomProperties(WordCustomProperties Properties)
        {
            CustomProperties = Properties;
        }

        public void Save()
        {
            Write(ProjectList, "WordExportProjects.xml");
            Write(CustomProperties, "WordCustomProperties.xml");
        }

        public void Dispose()
        {
            ProjectList = null;
            CustomProperties = null;
        }

        private object Read(Type Kind, string FileName)
        {
            using (FileStream Stream = File.OpenRead(Path.Combine(Folder, FileName)))
                return new XmlSerializer(Kind).Deserialize(Stream);
        }

        private void Write(object Data, string FileName)
        {
            using (FileStream Stream = File.Create(Path.Combine(Folder, FileName)))
                new XmlSerializer(Data.GetType()).Serialize(Stream, Data);
        }
    }
}
