using System;
using IxlaVo.ProgramName1.Objects.DataStructures;

namespace WordExportPlugin
{
    public class WordCustomProperties : System.ICloneable
    {
        public CustomPropertyList GeneralCustomProperties;                     // Hesiod custom properties for general
        public CustomPropertyList ClientCustomProperties;                      // Hesiod custom properties for the client level tags
        public CustomPropertyList ProjectCustomProperties;                     // Hesiod custom properties for the project level tags
        public CustomPropertyList TaskCategoryCustomProperties;                // Hesiod custom properties for the task category tags
        public CustomPropertyList TaskCustomProperties;                        // Hesiod custom properties for the Tasktag tags
        public WordCustomProperties ()
        {

            GeneralCustomProperties = new CustomPropertyList();
            ClientCustomProperties = new CustomPropertyList();
            ProjectCustomProperties = new CustomPropertyList();
            TaskCategoryCustomProperties = new CustomPropertyList();
            TaskCustomProperties = new CustomPropertyList();
        }

        public WordCustomProperties(WordCustomProperties WCP)
        {
            GeneralCustomProperties = WCP.GeneralCustomProperties.Clone() as CustomPropertyList;
            ClientCustomProperties = WCP.ClientCustomProperties.Clone() as CustomPropertyList;
            ProjectCustomProperties = WCP.ProjectCustomProperties.Clone() as CustomPropertyList;
            TaskCategoryCustomProperties = WCP.TaskCategoryCustomProperties.Clone() as CustomPropertyList;
            TaskCustomProperties = WCP.TaskCustomProperties.Clone() as CustomPropertyList;
        }

        #region ICloneable Members

        public virtual System.Object Clone()
        {
            var PF = new WordCustomProperties (this);
            return PF;
        }

        #endregion
    }
}
