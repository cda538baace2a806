/*
 * Declares an internal List of FilterWizardBasePageControl that adds only a parameterless
 * constructor; DefaultMember names the indexer Item.
 */
using System.Collections.Generic;

namespace IxlaVo.ProgramName1.Objects.Forms.Wizard
{
    [System.Reflection.DefaultMember("Item")]
    class FilterWizardBasePageControlList : System.Collections.Generic.List<FilterWizardBasePageControl>
    {
        #region FilterWizardBasePageControlList
        public FilterWizardBasePageControlList() : base()
        {
        }
        #endregion
    }
}
