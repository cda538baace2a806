/*
 * Saves a form's size, position and window state to an XML file named after the form, and reads
 * such layouts back. A save can also store a splitter position and a caller-supplied list of
 * integers. Overloads differ by splitter kind and by where the folder comes from: either the
 * caller gives it, or it is built from an application name under the user's local application data
 * folder. The shorter save overloads forward to the versions that take a Form, a splitter control
 * and a folder. The loads delegate to LoadFormLayout overloads of that same shape.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace IxlaVo.ProgramName1.Objects.Forms
{
    public partial class LayoutManager
    {
        public LayoutManager()
        {

        }
        #region Save Layout

        /// <summary>
        /// Copies the form bounds, window state and AdditionalData into a FormLayoutData, adds the
        /// SplitContainer's SplitterDistance when one is passed, and serializes it to
        /// Location\&lt;Form.Name&gt;.xml. A null splitContainer leaves Splitter unset. Every
        /// failure, including a null Form or an IO error, reaches the caller as an Exception with
        /// the message "Failed To Save layout." and the original as its inner exception.
        /// </summary>
        public static void SaveFormLayout(Form Form, SplitContainer splitContainer, String Location, List<int> AdditionalData)
        {
            FormLayoutData data = new FormLayoutData();
            XmlWriter writer = null;
            String DirPath = "";
            String FullPath = "";

            try
            {

                data.Height = Form.Height;
                data.Top = Form.Top;
                data.Left = Form.Left;
                data.Width = Form.Width;
                data.WindowState = Form.WindowState;
                data.AdditionalData = AdditionalData;

                if (splitContainer != null)
                {
                    data.Splitter = new SplitterLayoutData(splitContainer.SplitterDistance);
                }


                // For example, Location C:\Data\App and a form named MainForm give
                // C:\Data\App\MainForm.xml, so two forms with the same Name in one folder write to
                // one file.
                FullPath = Path.Combine(Location, Form.Name + ".xml");

                if (FullPath != string.Empty)
                {
                    // GetDirectoryName recovers the folder part, and CreateDirectory builds every
                    // missing level of it so the first save on a machine can succeed.
                    DirPath = Path.GetDirectoryName(FullPath);

                    if (!Directory.Exists(DirPath))
                    {
                        Directory.CreateDirectory(DirPath);
                    }


                    writer = XmlWriter.Create(FullPath);


                    XmlSerializer serializer =
                          new XmlSerializer(typeof(FormLayoutData));
                    serializer.Serialize(writer, data);
                    writer.Close();
                }
            }
            catch(Exception e)
            {
                throw new Exception("Failed To Save layout.", e);
            }


        }
        /// <summary>
        /// Same steps as the SplitContainer overload above, but AdditionalData is never assigned,
        /// so the file holds whatever FormLayoutData starts with for that member.
        /// </summary>
        public static void SaveFormLayout(Form Form, SplitContainer splitContainer, String Location)
        {
            FormLayoutData data = new FormLayoutData();
            XmlWriter writer = null;
            String DirPath = "";
            String FullPath = "";
            

            try{

            data.Height = Form.Height;
            data.Top = Form.Top;
            data.Left = Form.Left;
            data.Width = Form.Width;
            data.WindowState = Form.WindowState;

            if (splitContainer != null)
            {
                data.Splitter = new SplitterLayoutData(splitContainer.SplitterDistance);
            }
            

                FullPath = Path.Combine(Location, Form.Name + ".xml");

                if (FullPath != string.Empty)
                {
            DirPath = Path.GetDirectoryName(FullPath);

            if (!Directory.Exists(DirPath))
            {
                Directory.CreateDirectory(DirPath);
            }


            writer = XmlWriter.Create(FullPath);


            XmlSerializer serializer =
                  new XmlSerializer(typeof(FormLayoutData));
            serializer.Serialize(writer, data);
            writer.Close();
                }
            }
            catch(Exception e)
            {
                throw new Exception("Failed To Save layout.", e);
            }


        }
        /// <summary>
        /// Same steps as the SplitContainer overload, but the stored splitter value is the Splitter
        /// control's SplitPosition; a null splitter leaves Splitter unset.
        /// </summary>
        public static void SaveFormLayout(Form Form, Splitter splitter, String Location, List<int> AdditionalData)
        {
            FormLayoutData data = new FormLayoutData();
            XmlWriter writer = null;
            String DirPath = "";
            String FullPath = "";

            try{

            data.Height = Form.Height;
            data.Top = Form.Top;
            data.Left = Form.Left;
            data.Width = Form.Width;
            data.WindowState = Form.WindowState;
            data.AdditionalData = AdditionalData;

            if (splitter != null)
            {
                data.Splitter = new SplitterLayoutData(splitter.SplitPosition);
            }
            
                FullPath = Path.Combine(Location, Form.Name + ".xml");

                if (FullPath != string.Empty)
                {
            DirPath = Path.GetDirectoryName(FullPath);

            if (!Directory.Exists(DirPath))
            {
                Directory.CreateDirectory(DirPath);
            }


            writer = XmlWriter.Create(FullPath);


            XmlSerializer serializer =
                  new XmlSerializer(typeof(FormLayoutData));
            serializer.Serialize(writer, data);
            writer.Close();
                }
            }
            catch(Exception e)
            {
                throw new Exception("Failed To Save layout.", e);
            }


        }
        public static void SaveFormLayout(Form Form, Splitter splitter, String Location)
        {
            // An empty list with capacity 0 is passed, so AdditionalData is saved as an empty list
            // rather than left unassigned.
            SaveFormLayout(Form, splitter, Location, new List<int> (0));


        }
        public static void SaveFormLayout(Form Form, String Location, List<int> AdditionalData)
        {
            // A newly created Splitter is not null, so the delegated save still records its
            // SplitPosition as a splitter entry.
            SaveFormLayout(Form, new Splitter(), Location, AdditionalData);
        }


        public static void SaveFormLayout(String ApplicationName, Form Form, List<int> AdditionalData)
        {
            String Location = "";
            // With ApplicationName "App" and a form named Main, the file becomes <local
            // application data>\App\Main.xml.
            Location = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ApplicationName);

            SaveFormLayout(Form, new Splitter(), Location, AdditionalData);
        }
        /// <summary>
        /// Builds the same per-user folder and forwards to the SplitContainer save, so the
        /// container's SplitterDistance is stored too.
        /// </summary>
        public static void SaveFormLayout(String ApplicationName, SplitContainer splitContainer, Form Form, List<int> AdditionalData)
        {

            String Location = "";
            Location = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ApplicationName);

            SaveFormLayout(Form, splitContainer, Location, AdditionalData);
        }
        
        #endregion
        #region Load Layout
        public static List<int> LoadFormLayout(Form Form, String Location)
        {
            // Passes a fresh, unattached Splitter and returns whatever list the Splitter overload
            // produces.
            var data = LoadFormLayout(Form, new Splitter(), Location);

            return data;
        }
        public static List<int> LoadFormLayout(String ApplicationName, Form Form)
        {
            String Location = "";
            // Resolves the same folder the ApplicationName save overloads write to.
            Location = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ApplicationName);

            var data= LoadFormLayout(Form, new Splitter(), Location);

            return data;
        }
        /// <summary>
        /// Counterpart of the ApplicationName save that takes a SplitContainer; the SplitContainer
        /// load overload receives the container.
        /// </summary>
        public static List<int> LoadFormLayout(String ApplicationName, SplitContainer splitContainer, Form Form)
        {
            String Location = "";
            Location = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ApplicationName);

            var data = LoadFormLayout(Form, splitContainer, Location);

            return data;
        }
        #endregion




    }
}
