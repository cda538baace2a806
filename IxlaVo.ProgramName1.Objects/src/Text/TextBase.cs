/*
 * Holds one translated string per UI item and looks it up by enum value. A language subclass fills
 * the protected fields in IniatalizeVariables, which the constructor calls. Callers then pass
 * GetText an enum type from FormsAndControls and one of its values. GetText picks a group of
 * fields by comparing the type, then picks the field by comparing the value. It returns "*"
 * whenever no non-empty text is found, so a missing translation shows as an asterisk instead of an
 * empty label or null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace IxlaVo.ProgramName1.Objects.Text
{
    /// <summary>
    /// The class is abstract, so a language is chosen by creating one of its subclasses; each field
    /// name follows FormsAndControls_&lt;group&gt;_&lt;item&gt;, matching the enum type and value
    /// that GetText maps it from.
    /// </summary>
    public abstract class TextBase
    {
        /***************** GENERAL ********************/

        protected string FormsAndControls_General_Ok;
        /// <summary>
        /// Each field is null until a subclass assigns it in IniatalizeVariables; GetText reads the
        /// fields by name in explicit branches, so every new field also needs its own branch there.
        /// </summary>
        protected string FormsAndControls_General_Cancel;
        protected string FormsAndControls_General_Close;
        protected string FormsAndControls_General_Add;
        protected string FormsAndControls_General_Delete;
        protected string FormsAndControls_General_Clear;
        protected string FormsAndControls_General_Exit;

        /********************* Calendar *******************/

        protected string FormsAndControls_Calander_Monday;
        /// <summary>
        /// Only two calendar days have fields, and GetText maps exactly these two.
        /// </summary>
        protected string FormsAndControls_Calander_Tuesday;


        /********************  Configuration  ***********************/

        protected string FormsAndControls_Configuration_Title;

              // General
        protected string FormsAndControls_Configuration_General_Title;
                        // General
        protected string FormsAndControls_Configuration_General_StartHourLabel;
        protected string FormsAndControls_Configuration_General_EndHourLabel;
        protected string FormsAndControls_Configuration_General_Project;
        protected string FormsAndControls_Configuration_General_TaskCategory;
        protected string FormsAndControls_Configuration_General_TrayIcon1;
        protected string FormsAndControls_Configuration_General_TrayIcon2;
        protected string FormsAndControls_Configuration_General_TrayIcon3;

              // Remind me
        protected string FormsAndControls_Configuration_RemindMe_Title;
        /// <summary>
        /// These are settings-page texts for the RemindMe section, separate from
        /// FormsAndControls_RemindMe_Title below, which GetText maps from a different enum.
        /// </summary>
        protected string FormsAndControls_Configuration_RemindMe_NrHours;
        protected string FormsAndControls_Configuration_RemindMe_ScreenShotDisplay;
        
             // Language
        protected string FormsAndControls_Configuration_Language_Title;
        protected string FormsAndControls_Configuration_Language_UsedLanguage;

             // Calander
        protected string FormsAndControls_Configuration_Calander_Title;

              // Database
        protected string FormsAndControls_Configuration_Database_Title;

        /********************ScreenShotFilter  ***********************/

              // General
        protected string FormsAndControls_ScreenShotFilter_Title;
        protected string FormsAndControls_ScreenShotFilter_FilterTitle;
        protected string FormsAndControls_ScreenShotFilter_FilterTitleUsed;
        protected string FormsAndControls_ScreenShotFilter_Event;
        protected string FormsAndControls_ScreenShotFilter_Color;
        protected string FormsAndControls_ScreenShotFilter_PickColor;

        /********************
     *  Main 
     ***********************/
        // General
        protected string FormsAndControls_Main_Title;
        /// <summary>
        /// These are the main window title and menu texts, looked up through the
        /// FormsAndControls.Main enum.
        /// </summary>
        protected string FormsAndControls_Main_Menu_File;
        protected string FormsAndControls_Main_Menu_Import;
        protected string FormsAndControls_Main_Menu_Export;
        protected string FormsAndControls_Main_Menu_Configuration;



        /********************
     *  RemindMe 
     ***********************/
        // General
        protected string FormsAndControls_RemindMe_Title;


        /// <summary>
        /// Called once from the constructor; this is where a subclass assigns its texts.
        /// </summary>
        protected abstract void IniatalizeVariables();
        

        /// <summary>
        /// Calls the abstract IniatalizeVariables from the base constructor, so the override runs
        /// after the subclass's field initializers but before its constructor body. The texts are
        /// therefore ready as soon as construction finishes, and a value set in a subclass
        /// constructor body would overwrite them.
        /// </summary>
        public TextBase()
        {
            IniatalizeVariables();
        }


        /// <summary>
        /// enumtype selects the group and item is the boxed enum value, and both must match. The
        /// type test picks the branch, and Equals on a boxed enum is true only for the same enum
        /// type and value. For example, typeof(FormsAndControls.General) with
        /// FormsAndControls.General.Ok returns the Ok field. Passing the boxed int of Ok, or a
        /// Calander value with the General type, matches nothing and returns "*".
        /// </summary>
        public string GetText(Type enumtype, object item)
        {
           string RetString = null;

           // A null type or null item skips every lookup and falls through to the final else,
           // which gives "*".
           if ((item != null) && (enumtype!=null))

           {
               // The type checks are separate ifs rather than else-if, but enumtype can equal only
               // one of these types, so at most one block runs.
               if (enumtype == typeof(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.General))
               {
                   // Within a block, every value is tested even after a match; item equals at most
                   // one value, so at most one assignment happens and the order of the tests does
                   // not matter.
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.General.Ok))
                   {
                       RetString = FormsAndControls_General_Ok;
                   }


                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.General.Cancel))
                   {
                       RetString = FormsAndControls_General_Cancel;
                   }

                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.General.Close))
                   {
                       RetString = FormsAndControls_General_Close;
                   }

                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.General.Add))
                   {
                       RetString = FormsAndControls_General_Add;
                   }

                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.General.Delete))
                   {
                       RetString = FormsAndControls_General_Delete;
                   }

                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.General.Clear))
                   {
                       RetString = FormsAndControls_General_Clear;
                   }

                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.General.Exit))
                   {
                       RetString = FormsAndControls_General_Exit;
                   }


               }

               // A Calander value other than Monday or Tuesday leaves RetString null, and that
               // null becomes "*" below.
               if (enumtype == typeof(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Calander))
               {
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Calander.Monday))
                   {
                       RetString = FormsAndControls_Calander_Monday;
                   }


                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Calander.Tuesday))
                   {
                       RetString = FormsAndControls_Calander_Tuesday;
                   }

               }


               // Configuration items are flat enum values with prefixes such as General_,
               // RemindMe_ and Language_; each one maps to the field whose name has the same
               // suffix after FormsAndControls_Configuration_.
               if (enumtype == typeof(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration))
               {
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.Title))
                   {
                       RetString = FormsAndControls_Configuration_Title;
                   }

                   // Genearal
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.General_Title))
                   {
                       RetString = FormsAndControls_Configuration_General_Title;
                   }

                   // General
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.General_StartHourLabel))
                   {
                       RetString = FormsAndControls_Configuration_General_StartHourLabel;
                   }

                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.General_EndHourLabel))
                   {
                       RetString = FormsAndControls_Configuration_General_EndHourLabel;
                   }

                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.General_Project))
                   {
                       RetString = FormsAndControls_Configuration_General_Project;
                   }

                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.General_TaskCategory))
                   {
                       RetString = FormsAndControls_Configuration_General_TaskCategory;
                   }

                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.General_TrayIcon1))
                   {
                       RetString = FormsAndControls_Configuration_General_TrayIcon1;
                   }

                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.General_TrayIcon2))
                   {
                       RetString = FormsAndControls_Configuration_General_TrayIcon2;
                   }

                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.General_TrayIcon3))
                   {
                       RetString = FormsAndControls_Configuration_General_TrayIcon3;
                   }

                   // Remind me
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.RemindMe_Title))
                   {
                       RetString = FormsAndControls_Configuration_RemindMe_Title;
                   }

                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.RemindMe_NrHours))
                   {
                       RetString = FormsAndControls_Configuration_RemindMe_NrHours;
                   }

                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.RemindMe_ScreenShotDisplay))
                   {
                       RetString = FormsAndControls_Configuration_RemindMe_ScreenShotDisplay;
                   }

                   // language
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.Language_Title))
                   {
                       RetString = FormsAndControls_Configuration_Language_Title;
                   }

                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.Language_UsedLanguage))
                   {
                       RetString = FormsAndControls_Configuration_Language_UsedLanguage;
                   }

                   // Calander
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.Calander_Title))
                   {
                       RetString = FormsAndControls_Configuration_Calander_Title;
                   }

                   // Database
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration.Database_Title))
                   {
                       RetString = FormsAndControls_Configuration_Database_Title;
                   }

               }

               // Each ScreenShotFilter value maps to the field named after it; a value of this
               // enum with no branch here returns "*".
               if (enumtype == typeof(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.ScreenShotFilter))
               {
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.ScreenShotFilter.Title))
                   {
                       RetString = FormsAndControls_ScreenShotFilter_Title;
                   }

                   // Filter
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.ScreenShotFilter.FilterTitle))
                   {
                       RetString = FormsAndControls_ScreenShotFilter_FilterTitle;
                   }

                   // Used
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.ScreenShotFilter.FilterTitleUsed))
                   {
                       RetString = FormsAndControls_ScreenShotFilter_FilterTitleUsed;
                   }

                   // Event
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.ScreenShotFilter.Event))
                   {
                       RetString = FormsAndControls_ScreenShotFilter_Event;
                   }

                   // Color
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.ScreenShotFilter.Color))
                   {
                       RetString = FormsAndControls_ScreenShotFilter_Color;
                   }


                   // Pick Color
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.ScreenShotFilter.PickColor))
                   {
                       RetString = FormsAndControls_ScreenShotFilter_PickColor;
                   }

               }

               // Main covers the window title and the four top menu entries: Menu_File,
               // Menu_Import, Menu_Export and Menu_Configuration.
               if (enumtype == typeof(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Main))
               {
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Main.Title))
                   {
                       RetString = FormsAndControls_Main_Title;
                   }

                   // File
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Main.Menu_File))
                   {
                       RetString = FormsAndControls_Main_Menu_File;
                   }

                   // Import
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Main.Menu_Import))
                   {
                       RetString = FormsAndControls_Main_Menu_Import;
                   }

                   // Export
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Main.Menu_Export))
                   {
                       RetString = FormsAndControls_Main_Menu_Export;
                   }

                   // Configuration
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Main.Menu_Configuration))
                   {
                       RetString = FormsAndControls_Main_Menu_Configuration;
                   }
               }


               // RemindMe has one mapped value, Title, which is kept apart from
               // Configuration.RemindMe_Title, since that one has its own field.
               if (enumtype == typeof(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.RemindMe))
               {

                   // Title
                   if (item.Equals(IxlaVo.ProgramName1.Objects.Text.FormsAndControls.RemindMe.Title))
                   {
                       RetString = FormsAndControls_RemindMe_Title;
                   }

               }

              
               // A null result means either no type or value matched, or the matching field was
               // never assigned; in both cases it becomes "*".
               if ( RetString == null)
               {
                  RetString = "*";
               }
               else if ( RetString.Length == 0)
               {
                   // A field that is assigned but empty is treated like a missing one, so callers
                   // never get an empty label from this method.
                   RetString = "*";
               }

            }
            else 
           {
               // Reached only when enumtype or item is null.
               RetString = "*";
           }
           // At this point RetString is always non-null and non-empty: either a found text or "*".
           return RetString;
        }


     }
}
