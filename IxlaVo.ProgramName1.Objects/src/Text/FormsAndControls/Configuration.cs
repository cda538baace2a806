namespace IxlaVo.ProgramName1.Objects.Text.FormsAndControls
{
    public enum Configuration
    {
        Title,
        General_Title,
        General_StartHourLabel, //Start Hour
        General_EndHourLabel, //End Hour
        General_Project, //Projects
        General_TaskCategory, //Task categories
        General_TrayIcon1, //Show RemindMe Panel
        General_TrayIcon2, //Go Back Now
        General_TrayIcon3, //Settings
        RemindMe_Title, //RemindMe Commands
        RemindMe_NrHours, //Server shuts down after {0} hours
        RemindMe_ScreenShotDisplay, //Screenshot display nr
        Language_Title, //Language
        Language_UsedLanguage, //Used Language
        Calander_Title, //Calander
        Database_Title //Database
    }
}
