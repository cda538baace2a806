/*
 * Keeps the desktop reminder's settings as seven sub-configuration objects, the last used folder
 * and two notation enums. The parameterless constructor gives every sub-object its defaults. The
 * copy constructor and Set rebuild the sub-objects from another instance by calling Clone on each,
 * so the two instances share no sub-object. Clone goes through the copy constructor, and Dispose
 * passes disposal on to every sub-object that implements IDisposable.
 */
using System;

using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using HesiodObjects;

namespace IxlaVo.ProgramName1.Objects.Configuration
{
	/// <summary>
	/// The Main Configuration Class, saves some important things like the colours or the day
	/// </summary>
	public class MainConfiguration : ICloneable, IDisposable
	{
		/// <summary>
		/// The configuration regarding the calander
		/// </summary>
		public CalanderConfiguration Calander;
		/// <summary>
		/// The database configuration
		/// </summary>
		public DatabaseConfiguration Database;
		/// <summary>
		/// configuration regarding the current tray icon
		/// </summary>
		public TrayIconConfiguration TrayIcon;
		/// <summary>
		/// configuration regarding the image
		/// </summary>
		public ImageConfiguration Image;
		/// <summary>
		/// The configuration regarding the remindme system
		/// </summary>
		public RemindMeConfiguration RemindMe;
		/// <summary>
		/// The configuration regarding the detail information of the customer thing
		/// </summary>
		public CustomerInformerConfiguration CustomerInformer;
		/// <summary>
		/// The last directory used in the file dialogs
		/// </summary>
		public String Directory;
		/// <summary>
		/// The time notation of the configuration
		/// </summary>
		public TimeNotation Timenotation;
		/// <summary>
		/// The date Notation as an enum
		/// </summary>
		public DateNotation DateNotation;
		/// <summary>
		/// Configuration regarding updating and automatic updates
		/// </summary>
		public UpdateConfiguration Update;
		#region Constructors
		/// <summary>
		/// The explicit constructor for this configuration
		/// </summary>
		/// <param name="MainConfiguration">The main configuration, from which to take the defintion</param>
		public MainConfiguration(MainConfiguration MainConfiguration)
		{
			// Each sub-object of the source must be non-null, or Clone on it throws
			// NullReferenceException; if a Clone returned another type, the "as" cast would store
			// null instead.
			this.Calander = MainConfiguration.Calander.Clone() as CalanderConfiguration;
			this.Database = MainConfiguration.Database.Clone() as DatabaseConfiguration;
			this.TrayIcon = MainConfiguration.TrayIcon.Clone() as TrayIconConfiguration;
			this.RemindMe = MainConfiguration.RemindMe.Clone() as RemindMeConfiguration;
			this.Image = MainConfiguration.Image.Clone() as ImageConfiguration;
			// Directory is the only reference field checked for null here; strings are immutable,
			// so String.Clone returns the same instance and sharing it is harmless.
			this.Directory = MainConfiguration.Directory != null ? MainConfiguration.Directory.Clone() as String : null;
			this.Update = MainConfiguration.Update.Clone() as UpdateConfiguration;
			this.CustomerInformer = MainConfiguration.CustomerInformer.Clone() as CustomerInformerConfiguration;
			// Enums are value types, so plain assignment already copies them.
			this.Timenotation = MainConfiguration.Timenotation;
			this.DateNotation = MainConfiguration.DateNotation;
		}
		/// <summary>
		/// The default constructor for this configuration
		/// </summary>
		public MainConfiguration()
		{
			// Directory is left null and both notations keep their enum's zero value until they
			// are set.
			this.Calander = new CalanderConfiguration();
			this.Database = new DatabaseConfiguration();
			this.TrayIcon = new TrayIconConfiguration();
			this.RemindMe = new RemindMeConfiguration();
			this.Image = new ImageConfiguration();
			this.Update = new UpdateConfiguration();
			this.CustomerInformer = new CustomerInformerConfiguration();
		}
		#endregion
		#region Helpers
		/// <summary>
		/// Each field goes through "as IDisposable", so sub-objects that do not implement the
		/// interface are skipped, and so are null fields, because "as" on null yields null.
		/// </summary>
		void Destructor()
		{
			IDisposable tempCalander = Calander as IDisposable;
			if (tempCalander != null) tempCalander.Dispose();
			IDisposable tempDatabase = Database as IDisposable;
			if (tempDatabase != null) tempDatabase.Dispose();
			IDisposable tempTrayIcon = TrayIcon as IDisposable;
			if (tempTrayIcon != null) tempTrayIcon.Dispose();
			IDisposable tempRemindMe = RemindMe as IDisposable;
			if (tempRemindMe != null) tempRemindMe.Dispose();
			IDisposable tempImage = Image as IDisposable;
			if (tempImage != null) tempImage.Dispose();
			IDisposable tempUpdate = Update as IDisposable;
			if (tempUpdate != null) tempUpdate.Dispose();
			IDisposable tempInformer = CustomerInformer as IDisposable;
			if (tempInformer != null)
				tempInformer.Dispose();
		}
		/// <summary>
		/// Does the same steps as the copy constructor but on this existing instance, so code
		/// already holding a reference to it sees the new values; the source needs the same
		/// non-null sub-objects.
		/// </summary>
		public void Set(MainConfiguration MainConfiguration)
		{
			this.Calander = MainConfiguration.Calander.Clone() as CalanderConfiguration;
			this.Database = MainConfiguration.Database.Clone() as DatabaseConfiguration;
			this.TrayIcon = MainConfiguration.TrayIcon.Clone() as TrayIconConfiguration;
			this.RemindMe = MainConfiguration.RemindMe.Clone() as RemindMeConfiguration;
			this.Image = MainConfiguration.Image.Clone() as ImageConfiguration;
			this.Directory = MainConfiguration.Directory != null ? MainConfiguration.Directory.Clone() as String : null;
			this.Update = MainConfiguration.Update.Clone() as UpdateConfiguration;
			this.CustomerInformer = MainConfiguration.CustomerInformer.Clone() as CustomerInformerConfiguration;
			this.Timenotation = MainConfiguration.Timenotation;
			this.DateNotation = MainConfiguration.DateNotation;
		}
		#endregion
		#region ICloneable Members
		/// <summary>
		/// Clones this object and returns a deep copy
		/// </summary>
		/// <returns>THe deep copy of this object</returns>
		public virtual object Clone()
		{
			// Builds the copy through the copy constructor, so the result is a plain
			// MainConfiguration unless a derived class overrides this method.
			Object clone = new MainConfiguration(this);
			return clone;
		}
		#endregion
		#region IDisposable Members
		protected virtual void Dispose(Boolean Disposing)
		{
			// Only the true path releases the sub-objects; false is the dispose pattern's
			// finalizer path, where other managed objects are left alone.
			if (Disposing)
				Destructor();
		}
		public void Dispose()
		{
			this.Dispose(true);
			// Tells the garbage collector that this object's finalizer, if any, no longer needs to
			// run, since cleanup already happened.
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
