/*
 * Defines four export kinds; Overview is zero and so the default value.
 */
namespace IxlaVo.ProgramName1.Objects.DataStructures.Enums
{
    public enum ExportTypes { Overview, Client, Project, TaskCategory }
}
