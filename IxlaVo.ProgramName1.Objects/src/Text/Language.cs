/*
 * Defines two languages; EnglischGB is zero, so a new TextConfiguration starts with it.
 */
namespace IxlaVo.ProgramName1.Objects.Text
{
    public enum Language { EnglischGB, Dutch }
}
