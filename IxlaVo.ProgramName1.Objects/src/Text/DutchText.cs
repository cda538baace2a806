/*
 * Supplies the Dutch wording for every text field declared in TextBase, and GetText then hands
 * these texts out by enum value. The class has internal access, so it can be created only inside
 * this assembly. All of its work happens in IniatalizeVariables, which the TextBase constructor
 * calls. To add a new text, declare the field in TextBase, map it in GetText, and assign it here
 * and in every other language class. An entry left unassigned stays null, and GetText returns "*"
 * for it.
 */
using System.Windows.Forms;


namespace IxlaVo.ProgramName1.Objects.Text
{
    class DutchText : TextBase
    {
        

        /// <summary>
        /// The body is empty because the base constructor has already filled every field through
        /// IniatalizeVariables before this body runs.
        /// </summary>
        public DutchText()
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
            FormsAndControls_General_Cancel = "Annuleren";
            FormsAndControls_General_Close = "Sluiten";
            FormsAndControls_General_Add = "Toevoegen";
            FormsAndControls_General_Delete = "Verwijderen";
            FormsAndControls_General_Clear = "Schoonmaken";
            // Exit and Close get the same Dutch text here, so those two items read alike on
            // screen.
            FormsAndControls_General_Exit = "Sluiten";

            /********************    Days  ***********************/

            FormsAndControls_Calander_Monday = "Maandag";
            FormsAndControls_Calander_Tuesday = "Dinsdag";


            /********************  Configuration  ***********************/

            FormsAndControls_Configuration_Title = "Configuratie";

            // General
            FormsAndControls_Configuration_General_Title = "Algemeen";
            //General
            FormsAndControls_Configuration_General_StartHourLabel = "Start uur";
            FormsAndControls_Configuration_General_EndHourLabel = "Eind uur";
            FormsAndControls_Configuration_General_Project = "Project";
            FormsAndControls_Configuration_General_TaskCategory = "Taak Categorie";
            FormsAndControls_Configuration_General_TrayIcon1 = "1e taak icoon";
            FormsAndControls_Configuration_General_TrayIcon2 = "2e taak icoon";
            FormsAndControls_Configuration_General_TrayIcon3 = "3e taak icoon";

            // Remind me
            FormsAndControls_Configuration_RemindMe_Title = "Herinner Mij";
             FormsAndControls_Configuration_RemindMe_NrHours = "Aantal uren";
            FormsAndControls_Configuration_RemindMe_ScreenShotDisplay = "Scherm Afbeeldingen Filter";
             

            // Language
            FormsAndControls_Configuration_Language_Title ="Taal";
            // Each string is assigned once to its own field, and the fields keep these values for
            // the life of the object, since nothing shown reassigns them.
            FormsAndControls_Configuration_Language_UsedLanguage = "Huidige Taal";

            // Calander
            FormsAndControls_Configuration_Calander_Title = "kalander";

             // Database
             FormsAndControls_Configuration_Database_Title ="Database";

            /********************ScreenShotFilter  ***********************/

            // General
            FormsAndControls_ScreenShotFilter_Title = "Scherm Afbeelding Filter";
            FormsAndControls_ScreenShotFilter_FilterTitle ="Titel";
            FormsAndControls_ScreenShotFilter_FilterTitleUsed = "Gebruikt";
            FormsAndControls_ScreenShotFilter_Event = "Gebeurtenis";
            FormsAndControls_ScreenShotFilter_Color = "Kleur";
            FormsAndControls_ScreenShotFilter_PickColor = "Kies Kleur";

            /********************
         *  Main 
         ***********************/
            // General
            FormsAndControls_Main_Title = "Premember";
            FormsAndControls_Main_Menu_File = "Bestand";
            FormsAndControls_Main_Menu_Import = "Importeren";
            FormsAndControls_Main_Menu_Export = "Exporteren";
            FormsAndControls_Main_Menu_Configuration = "Configuratie";



            /********************
         *  RemindMe 
         ***********************/
            // General
            FormsAndControls_RemindMe_Title = "Herinner Mij";
        }



     }
}
