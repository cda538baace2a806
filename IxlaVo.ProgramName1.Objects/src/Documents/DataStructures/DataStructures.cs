/*
 * Defines the data that describes a document's layout and output: a tree of structure units, table
 * settings and custom property lists grouped by level, and export targets. Each class has a copy
 * constructor that its Clone method wraps, and the container types copy themselves by cloning each
 * list they hold, so cloning a DocumentTables or an ExportDocumentList creates a new element
 * object for every entry. Copy constructors call Clone on the source's strings and lists without
 * null checks, so these must be set; the parameterless constructors fill them with empty strings
 * and empty lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IxlaVo.ProgramName1.Objects.Documents.DataStructures
{
    #region DocumentStructurUnit
    /// <summary>
    /// A node in a tree of structure units; Parent points up and ChildList holds the children in
    /// insertion order.
    /// </summary>
    public class DocumentStructureUnit
    {
        public string Name = null;
        public StructureUnitType UnitType;
        public string LinkedExportDocument = null;
        public DocumentStructureUnit Parent;
        public List<DocumentStructureUnit> ChildList;
        /// <summary>
        /// Copies the whole subtree below DSU: each child is copied recursively and its Parent is
        /// set to the new copy, so the copied nodes link to each other rather than to the source
        /// tree. The copy itself keeps DSU's Parent, so a copied root still points to the original
        /// parent, which this constructor does not add it to. DSU.ChildList must be non-null.
        /// </summary>
        public DocumentStructureUnit(DocumentStructureUnit DSU)
        {
            Name = DSU.Name;
            UnitType = DSU.UnitType;
            LinkedExportDocument = DSU.LinkedExportDocument;
            Parent = DSU.Parent;
            ChildList = new List<DocumentStructureUnit>(0);
            foreach (DocumentStructureUnit child in DSU.ChildList)
            {
                DocumentStructureUnit childCopy = new DocumentStructureUnit(child);
                childCopy.Parent = this;
                ChildList.Add(childCopy);
            }
        }
        public DocumentStructureUnit(string Name, StructureUnitType UnitTyp, string LinkedExportDocument)
        {
            this.Name = Name;
            this.UnitType = UnitTyp;
            this.LinkedExportDocument = LinkedExportDocument;
            ChildList = new List<DocumentStructureUnit>(0);
        }
        /// <summary>
        /// UnitType keeps the default value of its enum type and Parent stays null.
        /// </summary>
        public DocumentStructureUnit()
        {
            Name = "";
            LinkedExportDocument = "";
            ChildList = new List<DocumentStructureUnit>(0);
        }
        /// <summary>
        /// Only appends to ChildList; the child's Parent is left as it was, so the caller sets it
        /// where upward links are needed.
        /// </summary>
        public void AddChild(DocumentStructureUnit DSU)
        {
            ChildList.Add(DSU);
        }
        public virtual object Clone()
        {
            object obj = new DocumentStructureUnit(this);

            return obj;
        }
    }

    #endregion
    #region Document Custom Properties
    public class TableProperties : ICloneable
    {
        public IxlaVo.ProgramName1.Objects.DataStructures.BasicPropertyList UsedPropertiesCommands;
        public bool TitleVisible;
        public bool ShowBorder;
	    public string   Name;
	    public string   Command;
        public int      id;
        /// <summary>
        /// Stores the result of UsedPropertiesCommands.Clone() rather than the caller's list
        /// itself, so the argument must be non-null. ShowBorder starts true in every constructor
        /// that takes settings; only the two copy constructors carry over a false value.
        /// </summary>
        public TableProperties(string Name, string CommandName, IxlaVo.ProgramName1.Objects.DataStructures.BasicPropertyList UsedPropertiesCommands,[MarshalAs(UnmanagedType.U1)] bool TitleVisible,
                               int id)
        {
            this.TitleVisible = TitleVisible;
            this.UsedPropertiesCommands = UsedPropertiesCommands.Clone() as IxlaVo.ProgramName1.Objects.DataStructures.BasicPropertyList;
            this.Name = Name;
            this.Command = CommandName;
            this.id = id;
            this.ShowBorder = true;
        }
        /// <summary>
        /// Same as the constructor above but with id set to -1, the value used whenever no id is
        /// given.
        /// </summary>
        public TableProperties(string Name, string CommandName, IxlaVo.ProgramName1.Objects.DataStructures.BasicPropertyList UsedPropertiesCommands,[MarshalAs(UnmanagedType.U1)] bool TitleVisible)
        {
            this.TitleVisible = TitleVisible;
            this.UsedPropertiesCommands = UsedPropertiesCommands.Clone() as IxlaVo.ProgramName1.Objects.DataStructures.BasicPropertyList;
            this.Name = Name;
            this.Command = CommandName;
            this.id = -1;
            this.ShowBorder = true;
        }
        public TableProperties(IxlaVo.ProgramName1.Objects.DataStructures.BasicPropertyList UsedPropertiesCommands,[MarshalAs(UnmanagedType.U1)] bool TitleVisible)
        {
            this.TitleVisible = TitleVisible;
            this.UsedPropertiesCommands = UsedPropertiesCommands.Clone() as IxlaVo.ProgramName1.Objects.DataStructures.BasicPropertyList;
            this.Name = "";
            this.Command = "";
            this.id = -1;
            this.ShowBorder = true;
        }
        /// <summary>
        /// Copy constructor; the source's Name, Command and UsedPropertiesCommands must be non-null
        /// since Clone is called on each.
        /// </summary>
        public TableProperties(TableProperties TableProp)
        {
            TitleVisible = TableProp.TitleVisible;
            this.UsedPropertiesCommands = TableProp.UsedPropertiesCommands.Clone() as IxlaVo.ProgramName1.Objects.DataStructures.BasicPropertyList;
            this.Name = TableProp.Name.Clone() as string;
            this.Command = TableProp.Command.Clone() as string;
            this.ShowBorder = TableProp.ShowBorder;
            this.id = TableProp.id;
        }
        /// <summary>
        /// Copies every setting of TableProp, but the copy carries the given id instead of
        /// TableProp.id.
        /// </summary>
        public TableProperties(int id, TableProperties TableProp)
        {
            TitleVisible = TableProp.TitleVisible;
            this.UsedPropertiesCommands = TableProp.UsedPropertiesCommands.Clone() as IxlaVo.ProgramName1.Objects.DataStructures.BasicPropertyList;
            this.Name = TableProp.Name.Clone() as string;
            this.Command = TableProp.Command.Clone() as string;
            this.ShowBorder = TableProp.ShowBorder;
            this.id = id;
        }
        public TableProperties()
        {
            this.TitleVisible = true;
            this.UsedPropertiesCommands = new IxlaVo.ProgramName1.Objects.DataStructures.BasicPropertyList();
            this.Name = "";
            this.Command = "";
            this.id = -1;
            this.ShowBorder = true;
        }
        public virtual object Clone()
        {
            object obj = new TableProperties(this);
            return obj;
        }
    }
    #endregion
    #region Export Documents List
    public class ExportDocument : ICloneable
    {
        public int ID;
        public string ExportPluginidName;
        public string Name;
        public string TemplateFileName;
        public string ExportDirectory;
        public string ExportFileName;
        public IxlaVo.ProgramName1.Objects.DataStructures.Enums.ExportTypes SelectedExportType;
        public List<int> idlist1;
        public List<int> idlist2;
        /// <summary>
        /// Copies ExportDoc under a new ID. ExportPluginidName, TemplateFileName, ExportDirectory
        /// and ExportFileName must be non-null since Clone is called on them, while Name is
        /// assigned directly and may be null. The two id lists are copied element by element into
        /// new lists, so adding to or removing from one document's lists leaves the other's
        /// unchanged.
        /// </summary>
        public ExportDocument(int id, ExportDocument ExportDoc)
        {
            this.ID = id;
            this.ExportPluginidName = ExportDoc.ExportPluginidName.Clone() as string;
            this.Name = ExportDoc.Name;
            this.TemplateFileName = ExportDoc.TemplateFileName.Clone() as string;
            this.ExportDirectory = ExportDoc.ExportDirectory.Clone() as string;
            this.ExportFileName = ExportDoc.ExportFileName.Clone() as string;
            this.SelectedExportType = ExportDoc.SelectedExportType;

            this.idlist1 = new List<int>(0);
            for (int i = 0; i < ExportDoc.idlist1.Count; i++)
                this.idlist1.Add(ExportDoc.idlist1[i]);
            this.idlist2 = new List<int>(0);
            for (int i = 0; i < ExportDoc.idlist2.Count; i++)
                this.idlist2.Add(ExportDoc.idlist2[i]);
        }
        /// <summary>
        /// Same copy as the constructor above, but keeps ExportDoc.ID.
        /// </summary>
        public ExportDocument(ExportDocument ExportDoc)
        {
            this.ID = ExportDoc.ID;
            this.ExportPluginidName = ExportDoc.ExportPluginidName.Clone() as string;
            this.Name = ExportDoc.Name;
            this.TemplateFileName = ExportDoc.TemplateFileName.Clone() as string;
            this.ExportDirectory = ExportDoc.ExportDirectory.Clone() as string;
            this.ExportFileName = ExportDoc.ExportFileName.Clone() as string;
            this.SelectedExportType = ExportDoc.SelectedExportType;

            this.idlist1 = new List<int>(0);
            for (int i = 0; i < ExportDoc.idlist1.Count; i++)
                this.idlist1.Add(ExportDoc.idlist1[i]);
            this.idlist2 = new List<int>(0);
            for (int i = 0; i < ExportDoc.idlist2.Count; i++)
                this.idlist2.Add(ExportDoc.idlist2[i]);
        }
        /// <summary>
        /// Stores all arguments as given, so a null string is kept here and would make a later copy
        /// throw; ID starts at -1 and both id lists start empty.
        /// </summary>
        public ExportDocument(string ExportPluginidName, string Name, string TemplateFileName, 
                              string ExportDirectory, string ExportFileName, 
                              IxlaVo.ProgramName1.Objects.DataStructures.Enums.ExportTypes ExportDocumentType)
        {
            this.ID = -1;
            this.ExportPluginidName = ExportPluginidName;
            this.Name = Name;
            this.TemplateFileName = TemplateFileName;
            this.ExportDirectory = ExportDirectory;
            this.ExportFileName = ExportFileName;
            this.SelectedExportType = ExportDocumentType;
            this.idlist1 = new List<int>(0);
            this.idlist2 = new List<int>(0);
        }
        /// <summary>
        /// SelectedExportType keeps the default value of its enum type here.
        /// </summary>
        public ExportDocument()
        {
            this.ID = -1;
            this.ExportPluginidName = "";
            this.Name = "";
            this.TemplateFileName = "";
            this.ExportDirectory =  "";
            this.ExportFileName =   "";
            this.idlist1 = new List<int>(0);
            this.idlist2 = new List<int>(0);
        }
        public virtual object Clone()
        {
            object obj = new ExportDocument(this);
            return obj;
        }
    }
    [System.Reflection.DefaultMember("Item")]
    public class ExportDocumentList : System.Collections.Generic.List<ExportDocument>, ICloneable
    {
        /// <summary>
        /// Clones each ExportDocument in order through the ID-keeping copy constructor, so the new
        /// list holds the same IDs as the source; a null entry throws.
        /// </summary>
        public virtual object Clone()
        {
            // Do a deep clone of all members of the list

            ExportDocumentList Clone = null;
            Clone = new ExportDocumentList();

            for (int i = 0; i < this.Count; i++)
                Clone.Add(this[i].Clone() as ExportDocument);

            return Clone;

        }
    }
    #endregion
    #region Custom Properties List
    public class DocumentCustomProperties : ICloneable
    {
	    public IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList         GeneralCustomProperties;
	    public IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList         ClientCustomProperties;
	    public IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList         ProjectCustomProperties;
	    public IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList         TaskCategoryCustomProperties;
	    public IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList         TaskCustomProperties;
        public DocumentCustomProperties()
        {
            GeneralCustomProperties = new IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList();
            ClientCustomProperties = new IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList();
            ProjectCustomProperties = new IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList();
            TaskCategoryCustomProperties = new IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList();
            TaskCustomProperties = new IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList();
        }
        /// <summary>
        /// Copies each of the five lists through its own Clone; all five must be non-null in WCP.
        /// </summary>
        public DocumentCustomProperties(DocumentCustomProperties WCP)
        {
            GeneralCustomProperties = WCP.GeneralCustomProperties.Clone() as IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList;
            ClientCustomProperties = WCP.ClientCustomProperties.Clone() as IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList;
            ProjectCustomProperties = WCP.ProjectCustomProperties.Clone() as IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList;
            TaskCategoryCustomProperties = WCP.TaskCategoryCustomProperties.Clone() as IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList;
            TaskCustomProperties = WCP.TaskCustomProperties.Clone() as IxlaVo.ProgramName1.Objects.DataStructures.CustomPropertyList;
        }
        public virtual object Clone()
        {
            object obj = new DocumentCustomProperties(this);
            return obj;
        }
    }
    #endregion
    #region Table Properties List
    [System.Reflection.DefaultMember("Item")]
    public class TablePropertiesList : System.Collections.Generic.List<TableProperties>, ICloneable
    {
        /// <summary>
        /// Calls TableProperties.Clone on each entry, so the new list holds new TableProperties
        /// objects with the same ids in the same order; a null entry throws.
        /// </summary>
        public virtual object Clone()
        {
            // Do a deep clone of all members of the list

            TablePropertiesList Clone = null;
            Clone = new TablePropertiesList();

            for (int i = 0; i < this.Count; i++)
                Clone.Add(this[i].Clone() as TableProperties);

            return Clone;

        }
    }
    #endregion
    #region Document Tables
    /// <summary>
    /// Keeps table settings in four separate lists by level; a copy gets cloned lists rather than
    /// references to these.
    /// </summary>
    public class DocumentTables : ICloneable
    {
	    public TablePropertiesList   ClientTables;
	    public TablePropertiesList   ProjectTables;
	    public TablePropertiesList   TaskCategoryTables;
	    public TablePropertiesList   TaskTables;

        /// <summary>
        /// Clones each of the four lists; all must be non-null in DT.
        /// </summary>
        public DocumentTables(DocumentTables DT)
        {
            ClientTables = DT.ClientTables.Clone() as TablePropertiesList;
            ProjectTables = DT.ProjectTables.Clone() as TablePropertiesList;
            TaskCategoryTables = DT.TaskCategoryTables.Clone() as TablePropertiesList;
            TaskTables = DT.TaskTables.Clone() as TablePropertiesList;
        }
        /// <summary>
        /// Starts with four empty lists, so a new object can be copied straight away.
        /// </summary>
        public DocumentTables()
        {
            ClientTables = new TablePropertiesList();
            ProjectTables = new TablePropertiesList();
            TaskCategoryTables = new TablePropertiesList();
            TaskTables = new TablePropertiesList();
        }
        public virtual object Clone()
        {
            object obj = new DocumentTables(this);
            return obj;
        }
    }
    #endregion
}
