/*
 * Defines two structure unit kinds; Folder is zero and so the default value.
 */
using IxlaVo.ProgramName1.Objects.DataStructures;

namespace IxlaVo.ProgramName1.Objects.Documents.DataStructures
{
    public enum StructureUnitType { Folder, Document }
}
