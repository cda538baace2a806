/*
 * Declares an empty public class whose only member is a parameterless constructor.
 */
namespace IxlaVo.ProgramName1.Objects
{
    public class Class1
    {
        public Class1()
        {
        }
    }
}
