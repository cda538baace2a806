/*
 * Defines the operators the text calculator tracks, with None before any operator.
 */
namespace IxlaVo.ProgramName1.Objects.CustomProperties
{
    public enum CalculationCommand { None, Plus, Minus, Multiplication, Division };
}
