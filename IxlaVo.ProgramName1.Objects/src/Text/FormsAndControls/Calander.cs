namespace IxlaVo.ProgramName1.Objects.Text.FormsAndControls
{
    public enum Calander
    {
        Monday, //Main Calander, Left Button (First Day)
        Tuesday //Main Calander, Right Button (Last Day)
    }
}
