/*
 * The Word plug-in's own export projects, edited in its configuration screens: a name, a template,
 * an export folder and type, the selected ids and the tables it uses.
 */
using System;
using System.Collections.Generic;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;
using Enums = IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace WordExportPlugin
{
    public class WordExportProject : ICloneable
    {
        public string Name = "";
        public string TemplateFile = "";
        public string ExportDirectory = "";
        public Enums.ExportTypes SelectedExportType;
        public TableProperties TaskTableProperties = new TableProperties();
        public TableProperties TaskCatTableProperties = new TableProperties();
        public TableProperties ProjectTableProperties = new TableProperties();
        public TableProperties ClientTableProperties = new TableProperties();
        public List<int> idlist1 = new List<int>();
        public List<int> idlist2 = new List<int>();

        public virtual object Clone()
        {
            WordExportProject Copy = MemberwiseClone() as WordExportProject;
            Copy.TaskTableProperties = TaskTableProperties.Clone() as TableProperties;
            Copy.TaskCatTableProperties = TaskCatTableProperties.Clone() as TableProperties;
            Copy.ProjectTableProperties = ProjectTableProperties.Clone() as TableProperties;
            Copy.ClientTableProperties = ClientTableProperties.Clone() as TableProperties;
            Copy.idlist1 = new List<int>(idlist1);
            Copy.idlist2 = new List<int>(idlist2);
            return Copy;
        }

        /// <summary>
        /// The name, as the configuration screen's combo box shows it.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    public class WordExportProjectList : List<WordExportProject>, ICloneable
    {
        public virtual object Clone()
        {
            WordExportProjectList Copy = new WordExportProjectList();
            foreach (WordExportProject Project in this)
                Copy.Add(Project.Clone() as WordExportProject);
            return Copy;
        }
    }
}
