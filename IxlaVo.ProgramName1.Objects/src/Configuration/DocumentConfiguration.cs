/*
 * Declares an internal configuration class whose only member is an empty parameterless
 * constructor.
 */
using IxlaVo.ProgramName1.Objects.Text;

namespace IxlaVo.ProgramName1.Objects.Configuration
{
    class DocumentConfiguration
    {
        #region DocumentConfiguration
        public DocumentConfiguration()
        {
        }
        #endregion
    }
}
