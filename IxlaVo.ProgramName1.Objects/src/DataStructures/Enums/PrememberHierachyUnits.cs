/*
 * Defines hierarchy levels spaced five apart, from All (10) to Task (30); no member is zero.
 */
namespace IxlaVo.ProgramName1.Objects.DataStructures.Enums
{
    public enum PrememberHierachyUnits : int { All = 10, Client = 15, Project = 20, TaskCategory = 25, Task = 30 }
}
