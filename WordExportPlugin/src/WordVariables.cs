/*
 * The kinds of placeholder the Word plug-in knows: the standard variables (their values index
 * Word.CommandTextList, so they run 0 to 29 without gaps) and the four table kinds.
 */
namespace WordExportPlugin
{
    public enum StandardVariables
    {
        TotalTimeSpend, CurrentDate, StartDate, EndDate, ProjectName, ProjectID, ProjectTimeSpend, TaskCatName, TaskCatID, TaskCatTimespend,
        TaskName, TaskID, TaskStartDateTime, TaskEndDateTime, TaskTimeSpend, TaskDescription, ClientCompanyName, ClientContactPerson1givenname,
        ClientContactPerson1surname, ClientContactPersonGender, ClientContactPerson1title, ClientStreet, ClientStreetNumber, ClientZipCode,
        ClientCity, ClientState, ClientCountry, ClientTelephone, ClientID, ClientTimespend
    }

    public enum TableVariables { Client, Project, TaskCat, Task }
}
