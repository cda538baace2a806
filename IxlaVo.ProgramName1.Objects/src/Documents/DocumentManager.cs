/*
 * Serves as the single entry point for export documents and the properties and tables they use, on
 * top of a Database and an ExportPluginManager. The constructor builds a fixed catalogue of
 * standard properties and table items that lives as long as the object. Document, custom-property
 * and table calls are passed on to the database. IsPropertyValueValid checks property-value
 * expressions that refer to other properties written as #command#, looking up custom properties
 * first and the standard catalogue second. SetPluginData and CreateDocuments each load a document
 * by id and pass data to the export plugin named by that document's ExportPluginidName.
 */
using System;
using System.Collections.Generic;
using IxlaVo.ProgramName1.Objects.Documents.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Plugin;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Configuration;

namespace IxlaVo.ProgramName1.Objects.Documents
{
    public class DocumentManager : IDisposable
    {
        /// <summary>
        /// Used only to resolve a document's plugin by name in SetPluginData and CreateDocuments;
        /// Dispose sets it to null.
        /// </summary>
        private ExportPluginManager EPM;
        /// <summary>
        /// Every stored document, custom property and table goes through this. Methods that check
        /// it for null return null, -1 or false, or do nothing, while it is null, which includes
        /// after Dispose.
        /// </summary>
        private Database DB;
        private MainConfiguration MC;
        /// <summary>
        /// Standard property catalogue, grouped as general, client, project, task category and
        /// task. It is filled once in the constructor and not changed by this class afterwards.
        /// </summary>
        private DocumentStandardProperties DSP;
        /// <summary>
        /// Table choices offered to the user, each pairing a display label with the command name
        /// that identifies the table.
        /// </summary>
        private intellisenseTextItemList STL;




        /// <summary>
        /// Stores the three collaborators as given, without checking them for null, then builds the
        /// catalogues. Every BasicProperty here pairs display text with a lower-case command, and
        /// GetDocumentStandardProperty and IsPropertyValueValid match against that command.
        /// </summary>
        public DocumentManager(Database DB, IxlaVo.ProgramName1.Objects.Plugin.ExportPluginManager EPM, IxlaVo.ProgramName1.Objects.Configuration.MainConfiguration MC)
        {
            this.DB = DB;
            this.EPM = EPM;
            this.MC = MC;

            DSP = new DocumentStandardProperties();

            // Four table entries: client, project, task category and task, in that order.
            STL = new intellisenseTextItemList();
            STL.Add(new intellisenseTextItem("Client", "clienttable"));
            STL.Add(new intellisenseTextItem("Project", "projecttable"));
            STL.Add(new intellisenseTextItem("Task Category", "taskcategorytable"));
            STL.Add(new intellisenseTextItem("Task", "tasktable"));
            






            // The commands in all five groups are distinct, so the order in which
            // GetDocumentStandardProperty searches the groups does not change which entry it
            // finds.
            DSP.StandardGeneralProperties = new IxlaVo.ProgramName1.Objects.DataStructures.BasicPropertyList();
            DSP.StandardGeneralProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Total Time Spend", "totaltimespent"));
            DSP.StandardGeneralProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Today", "currentdate"));
            DSP.StandardGeneralProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Start Date", "startdate"));
            DSP.StandardGeneralProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("End Date", "enddate"));

            DSP.StandardClientProperties = new IxlaVo.ProgramName1.Objects.DataStructures.BasicPropertyList();
            DSP.StandardClientProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Client Time Spent", "clienttimespent"));
            DSP.StandardClientProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Client Company Name", "clientcompanyname"));
            DSP.StandardClientProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Client Contact Person Given Name", "clientcontactpersongivenname"));
            DSP.StandardClientProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Client Contact Person Sur Name", "clientcontactpersonsurname"));
            DSP.StandardClientProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Client Street Name", "clientstreetname"));
            DSP.StandardClientProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Client Street Number", "clientstreetnumber"));
            DSP.StandardClientProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Client Zipcode", "clientzipcode"));
            DSP.StandardClientProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Client City", "clientcity"));
            DSP.StandardClientProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Client State", "clientstate"));
            DSP.StandardClientProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Client Country", "clientcountry"));
            DSP.StandardClientProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Client id", "clientid"));

            DSP.StandardProjectProperties = new IxlaVo.ProgramName1.Objects.DataStructures.BasicPropertyList();
            DSP.StandardProjectProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Project Name", "projectname"));
            DSP.StandardProjectProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Project ID", "projectid"));
            DSP.StandardProjectProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Project Time Spent", "projecttimespent"));

            DSP.StandardTaskCatProperties = new IxlaVo.ProgramName1.Objects.DataStructures.BasicPropertyList();
            DSP.StandardTaskCatProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Task Category Name", "taskcategoryname"));
            DSP.StandardTaskCatProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Task Category ID", "taskcategoryid"));
            DSP.StandardTaskCatProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Task Category Time Spent", "taskcategorytimespent"));

            DSP.StandardTaskProperties = new IxlaVo.ProgramName1.Objects.DataStructures.BasicPropertyList();
            DSP.StandardTaskProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Task Name", "taskname"));
            DSP.StandardTaskProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Task ID", "taskid"));
            DSP.StandardTaskProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Task Start DateTime", "taskstartdate"));
            DSP.StandardTaskProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Task End DateTime", "taskenddate"));
            DSP.StandardTaskProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Task Time Spent", "tasktimespent"));
            DSP.StandardTaskProperties.Add(new IxlaVo.ProgramName1.Objects.DataStructures.BasicProperty("Task Description", "taskdescription"));
        }

        /// <summary>
        /// Persists the custom property lists through the database. Like the two save methods below
        /// it, it does nothing when no database is set.
        /// </summary>
        public void SaveDocumentCustomPropertyList()
        {
            if (this.DB == null)
            {
                return;
            }

            this.DB.SaveDocumentCustomPropertyList();
        }

        public void SaveDocumentProjectList()
        {
            if (this.DB==null)
            {
                return;
            }

            this.DB.SaveDocumentProjectList();
        }

        public void SaveDocumentTableList()
        {
            if (this.DB == null)
            {
                return;
            }

            this.DB.SaveDocumentTableList();
        }

        /// <summary>
        /// Returns the standard property whose Command equals CommandVar exactly, using
        /// case-sensitive string equality. It searches the groups in this order: task, task
        /// category, client, project, general. Example: "clientcity" is not in the task or task
        /// category groups and is found in the client group. "ClientCity" matches nothing, so the
        /// method returns null.
        /// </summary>
        public BasicProperty GetDocumentStandardProperty(string CommandVar)
        {
            BasicProperty Returnvalue;

            for(int i = 0; i < DSP.StandardTaskProperties.Count; i++)
            {
                if (DSP.StandardTaskProperties[i].Command == CommandVar)
                {
                    Returnvalue=DSP.StandardTaskProperties[i];
                    return Returnvalue;
                }
            }
            for (int i = 0; i < DSP.StandardTaskCatProperties.Count; i++)
            {
                if (DSP.StandardTaskCatProperties[i].Command == CommandVar)
                {
                    Returnvalue = DSP.StandardTaskCatProperties[i];
                    return Returnvalue;
                }
            }

            for (int i = 0; i < DSP.StandardClientProperties.Count; i++)
            {
                if (DSP.StandardClientProperties[i].Command == CommandVar)
                {
                    Returnvalue = DSP.StandardClientProperties[i];
                    return Returnvalue;
                }
            }
            for (int i = 0; i < DSP.StandardProjectProperties.Count; i++)
            {
                if (DSP.StandardProjectProperties[i].Command == CommandVar)
                {
                    Returnvalue = DSP.StandardProjectProperties[i];
                    return Returnvalue;
                }
            }
            for (int i = 0; i < DSP.StandardGeneralProperties.Count; i++)
            {
                if (DSP.StandardGeneralProperties[i].Command == CommandVar)
                {
                    Returnvalue = DSP.StandardGeneralProperties[i];
                    return Returnvalue;
                }
            }

            Returnvalue = null;
            return Returnvalue;
        }

        /// <summary>
        /// Returns null when no database is set. Otherwise returns the database's complete document
        /// list.
        /// </summary>
        public ExportDocumentList GetDocumentList()
        {
            ExportDocumentList Returnvalue;

            if (this.DB == null)
            {
                Returnvalue= null;
            }
            else
            {
                Returnvalue = DB.GetCompleteDocumentList();
            }

            return Returnvalue;
        }

        /// <summary>
        /// Returns -1 when no database is set. Otherwise returns the value InsertExportDocument
        /// gives back.
        /// </summary>
        public int AddDocument(ExportDocument exportdoc)
        {
            int Returnvalue;

            if (this.DB == null)
            {
                Returnvalue= -1;
            }
            else
            {
                Returnvalue = DB.InsertExportDocument(exportdoc);
            }

            return Returnvalue;
        }

        /// <summary>
        /// Returns false when no database is set. Otherwise returns the database's result for
        /// deleting that id.
        /// </summary>
        public bool DeleteDocument(int id)
        {
            bool Returnvalue;

            if (this.DB == null)
            {
                Returnvalue = false;
            }
            else
            {
                Returnvalue = DB.DeleteDocument(id);
            }

            return Returnvalue;
        }

        /// <summary>
        /// Returns null when no database is set. Callers such as SetPluginData and CreateDocuments
        /// treat that null the same as an unknown id.
        /// </summary>
        public ExportDocument GetDocument(int id)
        {
            ExportDocument Returnvalue;

            if (this.DB == null)
            {
                Returnvalue = null;
            }
            else
            {
                Returnvalue = DB.GetExportDocument(id);
            }

            return Returnvalue;
        }

        /// <summary>
        /// Returns false when no database is set. Otherwise returns the database's result for the
        /// update.
        /// </summary>
        public bool UpdateDocument(ExportDocument ExportDoc)
        {
            bool Returnvalue;

            if (this.DB == null)
            {
                Returnvalue = false;
            }
            else
            {
                Returnvalue = DB.UpdateDocument(ExportDoc);
            }

            return Returnvalue;
        }

        public DocumentStandardProperties GetDocumentStandardProperties()
        {
            return this.DSP;
        }

        public intellisenseTextItemList GetTableStandardProperties()
        {
            return this.STL;
        }

        /// <summary>
        /// Runs after a custom property's command is renamed, so stored values that use
        /// OldCommandName can be changed to NewCommandName. FindIndex gives -1 when no property in
        /// that list has IDPropToIgnore, and that -1 is passed on unchanged.
        /// </summary>
        public void UpdatePropertyCommandInsideValues(string NewCommandName,string OldCommandName,PrememberHierachyUnits ListPropToIgnore,int IDPropToIgnore)
        {
            // The database skips the renamed property by its position in its list, not by its id.
            DB.UpdatePropertyCommandInsideValues(ListPropToIgnore, DB.GetDocumentCustomPropertyList(ListPropToIgnore).FindIndex(p => p.id == IDPropToIgnore), NewCommandName,OldCommandName);
        }

        /// <summary>
        /// Position selects which hierarchy level's custom property list is read. The other
        /// custom-property methods below call the database directly, with no null check on it.
        /// </summary>
        public CustomPropertyList GetDocumentCustomPropertyList(PrememberHierachyUnits PropList)
        {
            CustomPropertyList Returnvalue = DB.GetDocumentCustomPropertyList(PropList);

            return Returnvalue;
        }

        public CustomProperty GetDocumentCustomProperty(PrememberHierachyUnits Position, int id)
        {
            CustomProperty Returnvalue = DB.GetDocumentCustomProperty(Position, id);

            return Returnvalue;
        }

        /// <summary>
        /// Returns the custom properties of all levels together as one object; CreateDocuments
        /// passes this object to the plugin.
        /// </summary>
        public DocumentCustomProperties GetDocumentCustomProperties()
        {
            DocumentCustomProperties Returnvalue = DB.GetDocumentCustomProperties();

            return Returnvalue;
        }

        public int AddDocumentCustomProperty(PrememberHierachyUnits Position, CustomProperty CustProp)
        {
            int Returnvalue = DB.InsertDocumentCustomProperty(Position,CustProp);

            return Returnvalue;
        }

        public bool UpdateDocumentCustomProperty(PrememberHierachyUnits Position, CustomProperty CustProp)
        {
            bool Returnvalue = DB.UpdateDocumentCustomProperty(Position, CustProp);

            return Returnvalue;
        }

        public bool DeleteDocumentCustomProperty(PrememberHierachyUnits Position, int id)
        {
            bool Returnvalue = DB.DeleteDocumentCustomProperty(Position, id);

            return Returnvalue;
        }






        /// <summary>
        /// The table methods mirror the custom-property ones: PrememberHierachyUnits selects the
        /// level, and each call goes straight to the database.
        /// </summary>
        public TablePropertiesList GetDocumentTablePropertiesList(PrememberHierachyUnits TableList)
        {
            TablePropertiesList Returnvalue = DB.GetDocumentTablePropertiesList(TableList);

            return Returnvalue;
        }

        public TableProperties GetDocumentTableProperties(PrememberHierachyUnits TableList,int id)
        {
            TableProperties Returnvalue = DB.GetDocumentTableProperties(TableList, id);

            return Returnvalue;
        }

        public DocumentTables GetDocumentTables()
        {
            DocumentTables Returnvalue = DB.GetDocumentTables();

            return Returnvalue;
        }

        /// <summary>
        /// Returns the value InsertDocumentTable gives back for the new table definition.
        /// </summary>
        public int AddDocumentTablePropery(PrememberHierachyUnits Position, TableProperties TableProp)
        {
            int Returnvalue = DB.InsertDocumentTable(Position, TableProp);

            return Returnvalue;
        }

        public bool UpdateDocumentTablePropery(PrememberHierachyUnits Position, TableProperties TableProp)
        {
            bool Returnvalue = DB.UpdateDocumentTableProperty(Position, TableProp);

            return Returnvalue;
        }

        public bool DeleteDocumentTablePropery(PrememberHierachyUnits Position, int id)
        {
            bool Returnvalue = DB.DeleteDocumentTableProperty(Position, id);

            return Returnvalue;
        }

        /// <summary>
        /// Checks a property value expression before it is stored. PropertyValue must not be null,
        /// because its Length is read. The first pass checks that parentheses balance. The second
        /// pass splits the text into tokens and checks each #command# token. An empty string passes
        /// both passes and returns true.
        /// </summary>
        public bool IsPropertyValueValid(string PropertyValue, string CommandName)
        {
            string CurrentPropertyValue = null;
            BasicProperty CurrentBasicProp = null;
            char CurrentChar;
            bool Returnvalue;
            int WithinSpecialText = 0;
            string PropertyString = null;
            PropertyString = null;
            CurrentBasicProp = null;
            WithinSpecialText = 0;
            CurrentPropertyValue = "";

            PropertyString = PropertyValue;
            // Tracks nesting depth. A ')' that takes the depth below zero fails at once, so "(a))"
            // fails at its last character. A depth left above zero after the loop fails in the
            // check below, so "((a)" ends at depth 1 and returns false.
            for (int i = 0; i < PropertyString.Length;i++)
            {
                char CurrChar=PropertyString[i];
                if (CurrChar == '(')
                {
                    WithinSpecialText = WithinSpecialText + 1;
                }
                if (CurrChar == ')')
                {
                    WithinSpecialText = WithinSpecialText - 1;
                    if (WithinSpecialText < 0)
                    {
                        return false;
                    }
                }
            }



            if (WithinSpecialText != 0)
            {
                return false;
            }

            PropertyString = PropertyValue;
            // Builds tokens from every character except space and parentheses, which end the
            // current token. Other symbols do not split tokens: "#a#+#b#" is one token, and after
            // its outer marks are stripped it is looked up as "a#+#b".
            for (int i = 0; i < PropertyString.Length; i++)
            {
                CurrentChar = PropertyString[i];
                switch (CurrentChar)
                {
                    case ' ':
                        break;
                    case '(':
                        break;
                    case ')':
                        break;
                    default:
                        CurrentPropertyValue = CurrentPropertyValue + CurrentChar;
                        break;
                }

                if ((CurrentChar == ' ') || (CurrentChar == '(') || (CurrentChar == ')'))
                {
                    // A token of the form #name# has its marks removed and must name an existing
                    // property. The custom-property lookup runs first and the standard catalogue
                    // is only a fallback, so a custom command that equals a standard one is the
                    // one found. An unknown name fails the check.
                    if (IsPropertyText(CurrentPropertyValue) == true)
                    {
                        CurrentPropertyValue = CurrentPropertyValue.Substring(1, CurrentPropertyValue.Length - 2);

                        CurrentBasicProp = DB.GetDocumentCustomProperty(CurrentPropertyValue);
                        if (CurrentBasicProp == null)
                        {
                            CurrentBasicProp = GetDocumentStandardProperty(CurrentPropertyValue);
                            if (CurrentBasicProp==null)
                            {
                                return false;
                            }
                        }
                        // A value that refers to the property being edited (CommandName) is
                        // rejected, so a property cannot be defined in terms of itself.
                        if (CurrentBasicProp.Command == CommandName)
                        {
                            return false;
                        }
                    }
                    // The token is cleared after every separator, whether or not it was a property
                    // reference, so "(" followed by "#x#" starts a new token.
                    CurrentPropertyValue = "";

                }




                

            }

            // The last token is checked here because no separator follows it. Example:
            // "(#taskname# #clientcity#)" with CommandName "total". The space ends "#taskname#",
            // which resolves to the standard "taskname". The ")" ends "#clientcity#", which
            // resolves to "clientcity". The final token is empty, so the method returns true.
            if (IsPropertyText(CurrentPropertyValue) == true)
            {
                CurrentPropertyValue = CurrentPropertyValue.Substring(1, CurrentPropertyValue.Length - 2);

                CurrentBasicProp = DB.GetDocumentCustomProperty(CurrentPropertyValue);
                if (CurrentBasicProp == null)
                {
                    CurrentBasicProp = GetDocumentStandardProperty(CurrentPropertyValue);
                    if (CurrentBasicProp == null)
                    {
                        return false;
                    }
                }
                if (CurrentBasicProp.Command == CommandName)
                {
                    return false;
                }
            }                
            

            Returnvalue = true;
            return Returnvalue;
        }

        /// <summary>
        /// Decides whether CommandValue can be used as the command of the custom property with
        /// CurrentPropid in PropList. The name is free when no custom property has it. It is also
        /// accepted when CurrentPropid matches nothing in that list.
        /// </summary>
        public bool IsPropertyCommandValueValid(string CommandValue, PrememberHierachyUnits PropList, int CurrentPropid)
        {
            bool Returnvalue;

            CustomProperty CurrentCustomProperty = null;
            CustomProperty FoundCustomProperty = null;

            CurrentCustomProperty = null;

            FoundCustomProperty = DB.GetDocumentCustomProperty(CommandValue);

            if(FoundCustomProperty == null)
            {
                return true;
            }

            CurrentCustomProperty = DB.GetDocumentCustomProperty(PropList, CurrentPropid);


            if (CurrentCustomProperty == null)
            {
                return true;
            }

            // If the property that holds the name has the same command as the one being edited,
            // the name is the edited property's own, so keeping it is allowed. Any other holder
            // makes the name unavailable.
            if (CurrentCustomProperty.Command == FoundCustomProperty.Command)
            {
                return true;
            }




            Returnvalue = false;
            return Returnvalue;
        }

        /// <summary>
        /// Applies the same three acceptance rules as IsPropertyCommandValueValid, but to table
        /// definitions looked up by command and by id.
        /// </summary>
        public bool IsTableCommandValueValid(string CommandValue, PrememberHierachyUnits PropList, int CurrentTabid)
        {
            bool Returnvalue;

            TableProperties CurrentTabProperty = null;
            TableProperties FoundTabProperty = null;

            CurrentTabProperty = null;

            FoundTabProperty = DB.GetDocumentTableProperties(CommandValue);

            if (FoundTabProperty == null)
            {
                return true;
            }

            CurrentTabProperty = DB.GetDocumentTableProperties(PropList, CurrentTabid);


            if (CurrentTabProperty == null)
            {
                return true;
            }

            if (CurrentTabProperty.Command == FoundTabProperty.Command)
            {
                return true;
            }




            Returnvalue = false;
            return Returnvalue;
        }

        /// <summary>
        /// True only for text of at least three characters that starts and ends with '#', so at
        /// least one character lies between the marks. "#a#" passes, "##" fails, and "#a" fails. A
        /// null argument would throw when Length is read.
        /// </summary>
        public bool IsPropertyText(string CurrentCommandVar)
        {
            bool Returnvalue;

            if ((CurrentCommandVar.Length >= 3) && (CurrentCommandVar[0] == '#') && (CurrentCommandVar[CurrentCommandVar.Length-1] == '#'))
            {
                Returnvalue = true;
            }
            else
            {
                Returnvalue = false;
            }

            return Returnvalue;
        }

        /// <summary>
        /// The database derives the returned command name from Name, and PreviousCommandName is
        /// passed along with it. GetValidTableCommandName does the same for tables.
        /// </summary>
        public string GetValidPropertyCommandName(string Name, string PreviousCommandName)
        {
            string Returnvalue = DB.GetValidPropertyCommandName(Name, PreviousCommandName);

            return Returnvalue;
        }

        public string GetValidTableCommandName(string Name, string PreviousCommandName)
        {
            string Returnvalue = DB.GetValidTableCommandName(Name, PreviousCommandName);
            
            return Returnvalue;
        }






        public List<DocumentStructureUnit> GetDocumentStructure()
        {
            List<DocumentStructureUnit> Returnvalue=null;


            return Returnvalue;
        }

        /// <summary>
        /// Loads the document by id; an unknown id, or no database, makes the method return without
        /// doing anything. It then looks up the plugin by the document's ExportPluginidName and
        /// passes it the client, project and task lists plus the time and date notation. The export
        /// itself happens separately, in CreateDocuments.
        /// </summary>
        public void SetPluginData(int docid,IxlaVo.ProgramName1.Objects.DataStructures.ClientList ClieList, IxlaVo.ProgramName1.Objects.DataStructures.ProjectList ProjList, IxlaVo.ProgramName1.Objects.DataStructures.TaskList TaskList, IxlaVo.ProgramName1.Objects.DataStructures.Enums.TimeNotation TimeNotation, IxlaVo.ProgramName1.Objects.DataStructures.Enums.DateNotation DateNotation)
        {
            ExportDocument CurrentExportDoc = null;
            ExportPluginBase RelatedPlugin = null;

            CurrentExportDoc = GetDocument(docid);
            if (CurrentExportDoc == null)
            {
                return;
            }

            RelatedPlugin = this.EPM.GetPlugin(CurrentExportDoc.ExportPluginidName);

            RelatedPlugin.Set(ClieList, ProjList, TaskList, TimeNotation, DateNotation);

        }

        /// <summary>
        /// Resolves the document and its plugin the same way SetPluginData does, then hands the
        /// plugin the document, the table definitions and custom properties freshly read from the
        /// database, the standard catalogue, and the date range. The dates are passed on as the
        /// ValueType values received, and the plugin interprets them.
        /// </summary>
        public void CreateDocuments(int docid, ValueType startdate, ValueType enddate)
        {
            ExportDocument CurrentExportDoc = null;
            ExportPluginBase RelatedPlugin = null;

            CurrentExportDoc = GetDocument(docid);
            if (CurrentExportDoc == null)
            {
                return;
            }

            RelatedPlugin = this.EPM.GetPlugin(CurrentExportDoc.ExportPluginidName);

            RelatedPlugin.ExportDoc(CurrentExportDoc, this.GetDocumentTables(), this.GetDocumentCustomProperties(), this.DSP, startdate, enddate);
        }

        /// <summary>
        /// Lets go of the database and the plugin manager; their owner disposes them.
        /// </summary>
        public void Dispose()
        {
            // After this, the null-checked methods return their fallback values instead of
            // reaching the database.
            DB = null;
            EPM = null;
        }


    }
}
