/*
 * Shows the welcome screen: the subjects and slides of the welcome file that ships beside the
 * program, after which the flag that asks for it is cleared (the caller saves the configuration).
 */
using System;
using System.IO;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.CustomerInformer.DataStructures;

namespace IxlaVo.ProgramName1.Objects.CustomerInformer
{
    public class CustomerInformerManager : IDisposable
    {
        private const string WelcomeFileName = "Welcome.xml";
        private MainConfiguration Configuration;

        public CustomerInformerManager(MainConfiguration Configuration)
        {
            this.Configuration = Configuration;
        }

        /// <summary>
        /// The subjects of the welcome file; none when the file is missing.
        /// </summary>
        private SubjectList LoadSubjects()
        {
            return Database.LoadXMLFile<SubjectList>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, WelcomeFileName)) ?? new SubjectList();
        }

        public void ShowWelcomeForm()
        {
            using (WelcomeForm Form = new WelcomeForm(LoadSubjects()))
            {
                Form.ShowDialog();
            }
            Configuration.CustomerInformer.WelcomeScreenMustBeShowed = false;
        }

        public void Dispose()
        {
        }
    }
}
