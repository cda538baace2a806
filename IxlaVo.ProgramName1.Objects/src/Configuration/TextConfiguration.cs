/*
 * Holds text settings, made up of the chosen language alone, and copies them either through the
 * copy constructor or through Clone.
 */
using System;
using IxlaVo.ProgramName1.Objects.Text;

namespace IxlaVo.ProgramName1.Objects.Configuration
{
    public class TextConfiguration : ICloneable
    {
        #region Free Variables
        public Language UsedLanguage;
        #endregion

        #region TextConfiguration
        public TextConfiguration() : base()
        {
        }
        public TextConfiguration(TextConfiguration TextConfiguration)
            : base()
        {
            // Only the language is copied from the given instance; passing null throws a
            // NullReferenceException.
            UsedLanguage = TextConfiguration.UsedLanguage;
        }
        #endregion

        #region Clone
        public virtual object Clone()
        {
            // MemberwiseClone makes a shallow copy, and because Language is an enum the clone's
            // UsedLanguage is independent of the original.
            object clone = this.MemberwiseClone();
            return clone;
        }
        #endregion
    }
}
