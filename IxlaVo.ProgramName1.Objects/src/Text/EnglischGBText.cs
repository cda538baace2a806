/*
 * Supplies the English wording for every text field declared in TextBase, and GetText hands these
 * texts out by enum value. The class has internal access, so it is created only inside this
 * assembly. All of its work happens in IniatalizeVariables, which the TextBase constructor runs
 * during construction. Every text added to TextBase and GetText needs an assignment here too. If a
 * field is left unassigned, it stays null and its item shows as "*".
 */
using System.Drawing;
using System.Windows.Forms;


namespace IxlaVo.ProgramName1.Objects.Text
{
    class EnglischGBText : TextBase
    {
       
        /// <summary>
        /// The body is empty because the base constructor has already filled every field through
        /// IniatalizeVariables before this body runs.
        /// </summary>
        public EnglischGBText()
            : base()
        {
            
        }

        /// <summary>
        /// Runs from the TextBase constructor, before any constructor body of this class, so it
        /// must not depend on state that a constructor body sets.
        /// </summary>
        protected override void IniatalizeVariables()
        {
            /********************   General  ***********************/

            FormsAndControls_General_Ok = "Ok";
            FormsAndControls_General_Cancel = "Cancel";
            FormsAndControls_General_Close = "Close";
            FormsAndControls_General_Add = "Add";
            FormsAndControls_General_Delete = "Delete";
            FormsAndControls_General_Clear = "Clear";
            // Exit and Close get different texts here, while the Dutch class gives both the same
            // text.
            FormsAndControls_General_Exit = "Exit";

            /********************    Days  ***********************/

            FormsAndControls_Calander_Monday = "Monday";
            FormsAndControls_Calander_Tuesday = "Tuesday";


            /********************  Configuration  ***********************/

            FormsAndControls_Configuration_Title = "Configuration";

            // General
            FormsAndControls_Configuration_General_Title = "General";
            //General
            FormsAndControls_Configuration_General_StartHourLabel = "Start Hour";
            FormsAndControls_Configuration_General_EndHourLabel = "End Hour";
            FormsAndControls_Configuration_General_Project = "Project";
            FormsAndControls_Configuration_General_TaskCategory = "Task Category";
            FormsAndControls_Configuration_General_TrayIcon1 = "Tray Icon 1";
            FormsAndControls_Configuration_General_TrayIcon2 = "Tray Icon 2";
            FormsAndControls_Configuration_General_TrayIcon3 = "Tray Icon 3";

            // Remind me
            FormsAndControls_Configuration_RemindMe_Title = "Remind Me";
            FormsAndControls_Configuration_RemindMe_NrHours = "Number of hours visible in hourbar";
            // The trailing " :" is part of the text itself, unlike every other label in this
            // method.
            FormsAndControls_Configuration_RemindMe_ScreenShotDisplay = "ScreenShot Filters :";

            // Language
            FormsAndControls_Configuration_Language_Title = "Language";
            FormsAndControls_Configuration_Language_UsedLanguage = "Current Language";

            // Calander
            FormsAndControls_Configuration_Calander_Title = "Calendar";

             // Database
             FormsAndControls_Configuration_Database_Title ="Database";

            /********************ScreenShotFilter  ***********************/

            // General
            FormsAndControls_ScreenShotFilter_Title = "Screenshot Filter";
            FormsAndControls_ScreenShotFilter_FilterTitle = "Window Title";
            FormsAndControls_ScreenShotFilter_FilterTitleUsed = "Used";
            FormsAndControls_ScreenShotFilter_Event = "Event";
            FormsAndControls_ScreenShotFilter_Color = "Color";
            FormsAndControls_ScreenShotFilter_PickColor = "Pick Color";

            /********************
         *  Main 
         ***********************/
            // General
            FormsAndControls_Main_Title = "Premember";
            FormsAndControls_Main_Menu_File = "File";
            FormsAndControls_Main_Menu_Import = "Import";
            FormsAndControls_Main_Menu_Export = "Export";
            FormsAndControls_Main_Menu_Configuration = "Configuration";



            /********************
         *  RemindMe 
         ***********************/
            // General
            FormsAndControls_RemindMe_Title = "Remind Me";
        }



     }

}
