/*
 * The part of LayoutManager that reads a saved layout back (bounds, window state, splitter and the
 * caller's additional numbers) and the two records the layout is written as.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace IxlaVo.ProgramName1.Objects.Forms
{
    public class FormLayoutData
    {
        public int Height;
        public int Top;
        public int Left;
        public int Width;
        public FormWindowState WindowState;
        public List<int> AdditionalData = new List<int>();
        public SplitterLayoutData Splitter;
    }

    public class SplitterLayoutData
    {
        public int Distance;

        public SplitterLayoutData()
        {
        }

        public SplitterLayoutData(int Distance)
        {
            this.Distance = Distance;
        }
    }

    public partial class LayoutManager
    {
        /// <summary>
        /// Reads the layout saved for the form in the folder; null when there is none.
        /// </summary>
        private static FormLayoutData ReadFormLayout(Form Form, String Location)
        {
            String FullPath = Path.Combine(Location, Form.Name + ".xml");
            if (!File.Exists(FullPath))
                return null;
            try
            {
                using (XmlReader reader = XmlReader.Create(FullPath))
                {
                    return new XmlSerializer(typeof(FormLayoutData)).Deserialize(reader) as FormLayoutData;
                }
            }
            catch (Exception e)
            {
                throw new Exception("Failed To Load layout.", e);
            }
        }

        /// <summary>
        /// Puts the form where it was; a form saved minimised comes back in its normal state.
        /// </summary>
        private static List<int> ApplyFormLayout(Form Form, FormLayoutData data)
        {
            if (data == null)
                return new List<int>();
            if (data.WindowState != FormWindowState.Minimized && data.Width > 0 && data.Height > 0)
            {
                Form.StartPosition = FormStartPosition.Manual;
                Form.SetBounds(data.Left, data.Top, data.Width, data.Height);
            }
            Form.WindowState = data.WindowState == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
            return data.AdditionalData ?? new List<int>();
        }

        public static List<int> LoadFormLayout(Form Form, Splitter splitter, String Location)
        {
            FormLayoutData data = ReadFormLayout(Form, Location);
            if (data != null && data.Splitter != null && splitter != null)
                splitter.SplitPosition = data.Splitter.Distance;
            return ApplyFormLayout(Form, data);
        }

        public static List<int> LoadFormLayout(Form Form, SplitContainer splitContainer, String Location)
        {
            FormLayoutData data = ReadFormLayout(Form, Location);
            // Applied once the form is shown: set before, hidden anchored controls keep their design
            // size and the splitter distance is scaled when the container reaches its width (Mono).
            EventHandler Apply = null;
            Apply = delegate
            {
                Form.Shown -= Apply;
                ApplyFormLayout(Form, data);
                if (data.Splitter != null && splitContainer != null && data.Splitter.Distance > 0)
                    splitContainer.SplitterDistance = data.Splitter.Distance;
            };
            if (data != null)
                Form.Shown += Apply;
            return data == null ? new List<int>() : data.AdditionalData ?? new List<int>();
        }
    }
}
