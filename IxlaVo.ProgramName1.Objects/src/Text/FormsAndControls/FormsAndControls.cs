namespace IxlaVo.ProgramName1.Objects.Text.FormsAndControls
{
    public enum Main
    {
        Title,
        Menu_File, //File
        Menu_Import, //Import
        Menu_Export, //Export
        Menu_Configuration //Configuration
    }

    public enum General
    {
        Ok, //OK
        Cancel, //Cancel
        Close, //Close
        Add, //Add
        Delete, //Delete
        Clear, //Clear
        Exit //Exit
    }

    public enum RemindMe
    {
        Title //Prememberer: RemindMe Commands
    }

    public enum ScreenShotFilter
    {
        Title, //Prememberer: Filter ScreenShots
        FilterTitle, //Show all ScreenShots {0}. //nr
        FilterTitleUsed, //Show all ScreenShots {0} a day. //nr
        Event, //which events have occured between}
        Color, //Select the color that has to be at least one pixel to enable logging.
        PickColor  //Pick
    }
}
