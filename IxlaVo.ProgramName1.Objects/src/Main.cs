/*
 * Builds, holds and releases the application's managers and both configurations. A constructor
 * first sets the two XML file names and loads both configurations. It then creates the database
 * from the main configuration and passes it, with the configuration, to the task, reminder and
 * document managers. The document manager also gets the export plugin manager, so these objects
 * must be built in this order. Dispose saves the main configuration and then releases the
 * managers, the database and the configuration. The save methods write each configuration as XML
 * into the program's folder.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;

using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace IxlaVo.ProgramName1.Objects
{
    public partial class Main : IDisposable
    {
        public IxlaVo.ProgramName1.Objects.Documents.DocumentManager DM;
        public TaskManager TM;
        public Configuration.MainConfiguration Configuration;
        public Update.UpdateManager UpdateManager;
        public RemindMe.RemindMeManager RemindMeManager;
        public CustomerInformer.CustomerInformerManager CustomerInformerManager;
        public Text.Text Text;
        public Plugin.ImportPluginManager ImportPluginManager;
        public Plugin.ExportPluginManager ExportPluginManager;

        private Database DB;
        /// <summary>
        /// Set only by a constructor and read through GetCurrenRunType.
        /// </summary>
        private IxlaVo.ProgramName1.Objects.DataStructures.Enums.RunTypes CurrentRunType;
        /// <summary>
        /// This name has no folder; SaveConfiguration puts it in the folder of the running
        /// assembly.
        /// </summary>
        private string ConfigurationFilename;
        public string ServiceConfigurationFilename;

        public Configuration.RemindMeServiceConfiguration ServiceConfiguration;

        public Main(IxlaVo.ProgramName1.Objects.DataStructures.Enums.RunTypes RT)
        {
            try
            {
                ConfigurationFilename = "MainConfiguration.xml";
                ServiceConfigurationFilename = "ServiceConfiguration.xml";
                // Both configurations are loaded before anything else, because the Database and
                // most managers are built from Configuration.
                LoadConfiguration();
                LoadServiceConfiguration();
                CurrentRunType = RT;
                Text = new Text.Text(IxlaVo.ProgramName1.Objects.Text.Language.EnglischGB);
                DB = new Database(Configuration);
                TM = new TaskManager(DB);
                RemindMeManager = new RemindMe.RemindMeManager(DB,Configuration);
                CustomerInformerManager = new IxlaVo.ProgramName1.Objects.CustomerInformer.CustomerInformerManager(Configuration);
                ImportPluginManager = new Plugin.ImportPluginManager();
                ExportPluginManager = new Plugin.ExportPluginManager();
                DM = new Documents.DocumentManager(DB,ExportPluginManager,Configuration);
                // The update manager is created only when a configuration exists, because it reads
                // Configuration.Update.
                if (Configuration!=null)
                    UpdateManager = new IxlaVo.ProgramName1.Objects.Update.UpdateManager(Configuration.Update);

            }
            catch (Exception e)
            {
                // Any failure while building is passed on to the caller.
                throw (e);
            }
        }
	/// <summary>
	/// Builds the same set of objects as the other constructor with the run type fixed to Light. It
	/// creates the update manager without a null check on Configuration and creates the customer
	/// informer last.
	/// </summary>
	public Main()
	{
	    ConfigurationFilename = "MainConfiguration.xml";
	    ServiceConfigurationFilename = "ServiceConfiguration.xml";
            LoadConfiguration();
            LoadServiceConfiguration();
            CurrentRunType = DataStructures.Enums.RunTypes.Light;
	    Text = new Text.Text(IxlaVo.ProgramName1.Objects.Text.Language.EnglischGB);
	    DB = new Database(Configuration);
	    TM = new TaskManager(DB);
            RemindMeManager = new RemindMe.RemindMeManager(DB,Configuration);
	    ImportPluginManager = new Plugin.ImportPluginManager();
	    ExportPluginManager = new Plugin.ExportPluginManager();
	    DM = new Documents.DocumentManager(DB,ExportPluginManager,Configuration);
	    UpdateManager = new IxlaVo.ProgramName1.Objects.Update.UpdateManager(Configuration.Update);
            CustomerInformerManager = new IxlaVo.ProgramName1.Objects.CustomerInformer.CustomerInformerManager(Configuration);
		
	}

        public DataStructures.Enums.RunTypes GetCurrenRunType()
        {
            return (CurrentRunType);
        }



        /// <summary>
        /// Diese Funktion spechert beim schließen der Applikation die Konfiguation
        /// </summary>
        public void SaveConfiguration()
        {
            string File = null;
            XmlWriter writer = null;
            string path = null;
            writer = null;
            XmlSerializer serout = null;
            File = GetConfigurationPath(ConfigurationFilename);
            if (File.Length > 0)
            {
                path = Path.GetDirectoryName(File);
                if (Directory.Exists(path) == false)
                {
                    Directory.CreateDirectory(path);
                }
                if (Configuration == null)
                {
                    // With no loaded configuration, a default one is created, so a file is always
                    // written.
                    Configuration = new Configuration.MainConfiguration();
                }
                writer = XmlWriter.Create(File);
                // The serializer uses the runtime type, so the object is written with the type it
                // actually has.
                serout = new XmlSerializer(Configuration.GetType());
                serout.Serialize(writer, Configuration);
                writer.Close();

            }
        }
        /// <summary>
        /// Diese Funktion speichert die Dienstkonfiguration
        /// </summary>
        public void SaveServiceConfiguration()
        {
            string File = null;
            XmlWriter writer = null;
            string path = null;
            writer = null;
            XmlSerializer serout = null;
            File = GetConfigurationPath(ServiceConfigurationFilename);
            if (File.Length > 0)
            {
                path = Path.GetDirectoryName(File);
                if (Directory.Exists(path) == false)
                {
                    Directory.CreateDirectory(path);
                }
                if (ServiceConfiguration == null)
                {
                    // As in SaveConfiguration, a missing service configuration is replaced by a
                    // default before writing.
                    ServiceConfiguration = new IxlaVo.ProgramName1.Objects.Configuration.RemindMeServiceConfiguration();
                }
                writer = XmlWriter.Create(File);
                serout = new XmlSerializer(ServiceConfiguration.GetType());
                serout.Serialize(writer, ServiceConfiguration);
                writer.Close();

            }
        }
        protected virtual void Dispose(bool disposeManagedResources)
        {
            // The true path runs only from Dispose(). Only the main configuration is saved here;
            // the service configuration is written only when SaveServiceConfiguration is called.
            if (disposeManagedResources)
            {
                // Saving comes first, because Configuration itself is disposed further down.
                SaveConfiguration();
                if (this.CustomerInformerManager!=null)
                {
                    ((IDisposable)this.CustomerInformerManager).Dispose();
                    this.CustomerInformerManager = null;
                }
                if (this.DM!=null)
                    ((IDisposable)this.DM).Dispose();
                if (ImportPluginManager!=null)
                    ImportPluginManager.Dispose();
                if (ExportPluginManager!=null)
                    ExportPluginManager.Dispose();
                if (Text!=null)
                    Text.Dispose();
                if (RemindMeManager!=null)
                    RemindMeManager.Dispose();
                if (TM!=null)
                    TM.Dispose();
                // The database is released after the task and reminder managers that were built on
                // it.
                if (DB!=null)
                    DB.Dispose();
                if (Configuration!=null)
                    Configuration.Dispose();
                if (this.UpdateManager!=null)
                    ((IDisposable)this.UpdateManager).Dispose();
                if (this.CustomerInformerManager!=null)
                    ((IDisposable)this.CustomerInformerManager).Dispose();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Stops the garbage collector from running a finalizer for this object, since
            // Dispose(true) has already released everything.
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
