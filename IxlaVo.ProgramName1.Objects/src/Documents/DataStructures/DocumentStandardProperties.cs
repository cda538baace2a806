/*
 * Groups five standard property lists for a document: general, client, project, task category and
 * task. None of them is created here, so each stays null until it is assigned.
 */
using IxlaVo.ProgramName1.Objects.DataStructures;

namespace IxlaVo.ProgramName1.Objects.Documents.DataStructures
{
	public class DocumentStandardProperties
	{
       /**********************************
         * General Values
         * 
         * 
		**********************************/
        public BasicPropertyList StandardGeneralProperties;
		public BasicPropertyList StandardClientProperties;
        public BasicPropertyList StandardProjectProperties;
        public BasicPropertyList StandardTaskCatProperties;
        public BasicPropertyList StandardTaskProperties;
	
	}

	
}
