/*
 * The part of Database that reads each list back from the XML file Save writes, falling back to
 * an empty list (or the defaults, for the three document lists) when the file is not there yet;
 * and the task update and command renaming that the rest of the class calls.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;
using PrememberHierachyUnits = IxlaVo.ProgramName1.Objects.DataStructures.Enums.PrememberHierachyUnits;

namespace IxlaVo.ProgramName1.Objects
{
    public partial class Database
    {
        /// <summary>
        /// Reads the file as the given type; null when the file does not exist. The other readers
        /// of the library's XML files use it too.
        /// </summary>
        internal static T LoadXMLFile<T>(string XMLFilePath) where T : class
        {
            if (!File.Exists(XMLFilePath))
            {
                return null;
            }
            try
            {
                using (XmlReader ReadXML_Obj = XmlReader.Create(XMLFilePath))
                {
                    return new XmlSerializer(typeof(T)).Deserialize(ReadXML_Obj) as T;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Failed To Load " + XMLFilePath, ex);
            }
        }

        private void LoadTaskList(string XMLFilePath)
        {
            TL = LoadXMLFile<TaskList>(XMLFilePath) ?? new TaskList();
        }

        private void LoadProjectList(string XMLFilePath)
        {
            PL = LoadXMLFile<ProjectList>(XMLFilePath) ?? new ProjectList();
        }

        private void LoadClientList(string XMLFilePath)
        {
            CL = LoadXMLFile<ClientList>(XMLFilePath) ?? new ClientList();
        }

        private void LoadPrivacyFilterList(string XMLFilePath)
        {
            PFL = LoadXMLFile<PrivacyFilterList>(XMLFilePath) ?? new PrivacyFilterList();
        }

        private void LoadExportDocuments(string XMLFilePath)
        {
            EDL = LoadXMLFile<ExportDocumentList>(XMLFilePath);
            if (EDL == null)
            {
                LoadDefaultDocumentList();
            }
        }

        private void LoadDocumentCustomProperties(string XMLFilePath)
        {
            DCP = LoadXMLFile<DocumentCustomProperties>(XMLFilePath);
            if (DCP == null)
            {
                LoadDefaultCustomPropertyList();
            }
        }

        private void LoadDocumentTableList(string XMLFilePath)
        {
            DTL = LoadXMLFile<DocumentTables>(XMLFilePath);
            if (DTL == null)
            {
                LoadDefaultTableList();
            }
        }

        private void SavePrivacyFilterList(string XMLFilePath)
        {
            if (PFL == null)
            {
                PFL = new PrivacyFilterList();
            }
            SaveXMLFIle(XMLFilePath, PFL, PFL.GetType());
        }

        /// <summary>
        /// Replaces the stored task that has the same id with a copy of the given one. As in
        /// InsertTask, start and end must lie on the same day; false otherwise or when no task has
        /// that id.
        /// </summary>
        public bool UpdateTask(Task task)
        {
            if (TL == null || task == null)
            {
                return false;
            }
            if (task.StartDateTime.Day != task.EndDateTime.Day ||
                task.StartDateTime.Month != task.EndDateTime.Month ||
                task.StartDateTime.Year != task.EndDateTime.Year)
            {
                return false;
            }
            for (int tindex = 0; tindex < TL.Count; tindex++)
            {
                if (TL[tindex].id == task.id)
                {
                    TL[tindex] = task.Clone() as Task;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// In the property list of the given unit, rewrites #OldCommandName# as #NewCommandName# in
        /// every value, except in the property at PositionPropToIgnore of ListPropToIgnore (the one
        /// being renamed).
        /// </summary>
        private void UpdatePropertyCommandInsideValues(
            PrememberHierachyUnits List,
            PrememberHierachyUnits ListPropToIgnore,
            int PositionPropToIgnore,
            string NewCommandName,
            string OldCommandName)
        {
            CustomPropertyList PropList = null;
            if (DCP == null)
            {
                return;
            }
            switch (List)
            {
                case (PrememberHierachyUnits.All):
                    PropList = DCP.GeneralCustomProperties;
                    break;
                case (PrememberHierachyUnits.Client):
                    PropList = DCP.ClientCustomProperties;
                    break;
                case (PrememberHierachyUnits.Project):
                    PropList = DCP.ProjectCustomProperties;
                    break;
                case (PrememberHierachyUnits.TaskCategory):
                    PropList = DCP.TaskCategoryCustomProperties;
                    break;
                case (PrememberHierachyUnits.Task):
                    PropList = DCP.TaskCustomProperties;
                    break;
            }
            if (PropList == null)
            {
                return;
            }
            for (int intpindex = 0; intpindex < PropList.Count; intpindex++)
            {
                if (List == ListPropToIgnore && intpindex == PositionPropToIgnore)
                {
                    continue;
                }
                CustomProperty Prop = PropList[intpindex];
                if (!Prop.IsValueACalculatedValue() && Prop.StringValue != null)
                {
                    Prop.Set(Prop.StringValue.Replace("#" + OldCommandName + "#", "#" + NewCommandName + "#"));
                }
            }
        }
    }
}
