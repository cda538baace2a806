using Aga.Controls.Tree;
using IxlaVo.ProgramName1.Objects.DataStructures;


namespace IxlaVo.ProgramName1.Objects.Controls
{
    /// <summary>
    /// This model is for binding a project to a project task legend tree
    /// </summary>
    class ProjectTaskLegendTreeModel
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public ProjectTaskLegendTreeModel()
        { }
    }
}
