using IxlaVo.ProgramName1.Objects.DataStructures;

namespace WordExportPlugin
{
    public class WordStandardProperties
    {
        public BasicPropertyList StandardGeneralProperties;                     // The "standard" properties chosen to be shown from general
        public BasicPropertyList StandardClientProperties;                      // The "standard" properties chosen to be shown from the client level
        public BasicPropertyList StandardProjectProperties;                     // The "standard" properties chosen to be shown from the project level
        public BasicPropertyList StandardTaskCatProperties;                     // The "standard" properties chosen to be shown from the task category level
        public BasicPropertyList StandardTaskProperties;                        // The "standard" properties chosen to be shown from the task level
    }
}
