/*
 * The names of the seven XML data files, each written in MainConfiguration.Directory.
 */
using System;

namespace IxlaVo.ProgramName1.Objects.Configuration
{
	public class DatabaseConfiguration : ICloneable
	{
		public string TasksXMLFileName = "Tasks.xml";
		public string ProjectsXMLFileName = "Projects.xml";
		public string ClientsXMLFileName = "Clients.xml";
		public string ExportDocumentListXMLFileName = "ExportDocuments.xml";
		public string DocumentCustomPropertiesXMLFileName = "DocumentCustomProperties.xml";
		public string DocumentTablesXMLFileName = "DocumentTables.xml";
		public string PrivacyFilterXMLFileName = "PrivacyFilters.xml";

		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}
}
