/*
 * Edits settings in a dialog. It works on clones of the main configuration, the RemindMe service
 * configuration and the screenshot display filter list, so closing with Cancel leaves the caller's
 * objects as they were. The constructor clones those inputs, fills the controls from the copies
 * and then sets the localized captions. The Ok handler writes control values back into the clones,
 * and keeps the dialog open with DialogResult.None when a used tray icon item has no valid project
 * or task category. The caller reads the result from the public Configuration field and from
 * GetServiceConfiguration. Each filter list edit changes the cloned list and then rebuilds the
 * list view from it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.RemindMe;
using IxlaVo.ProgramName1.Objects.Text;
using IxlaVo.ProgramName1.Objects.Text.FormsAndControls;
using Image=System.Drawing.Image;
using IxlaVo.ProgramName1.Objects.CustomProperties;
using DayOfWeek=IxlaVo.ProgramName1.Objects.DataStructures.Enums.DayOfWeek;
using ConfigurationText=IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration;
using GeneralText=IxlaVo.ProgramName1.Objects.Text.FormsAndControls.General;

namespace ProgramName1GUI
{
	/// <summary>
	/// Dialog with three tab pages (general, RemindMe, calendar). The general page holds a nested
	/// tab control with one project and task-category picker per tray icon item.
	/// </summary>
	public class ConfigurationForm : Form
	{
		/// <summary>
		/// Set while InitializeControls selects the stored time notation, so
		/// TimeNotationcomboBox_SelectedIndexChanged ignores the selection changes it causes.
		/// </summary>
		public bool dontrefreshtimenot;
		public bool RepaintCurrentClient;
		/// <summary>
		/// Filled by InitializeTrayIconControls from TaskManager and handed to all three tray
		/// pickers.
		/// </summary>
		public ClientList ClList;
		/// <summary>
		/// Working copy of the caller's configuration. Handlers write to it, and the caller reads
		/// it back once the dialog is closed.
		/// </summary>
		public MainConfiguration Configuration;
		/// <summary>
		/// Cloned filter list that backs ScreenShotFilterlistView. Up, Down, Delete and Clear
		/// change this list and then refill the view from it.
		/// </summary>
		public RemindMeScreenShotDisplayFilterList ScreenShotDisplayFilterList;
		public IxlaVo.ProgramName1.Objects.Text.Text CurText;
		public TaskManager TaskManager;
		public RemindMeManager RemindMeManager;
		public RunTypeManager RunTypeManager;
		public int SelectedClientid;
		private System.Windows.Forms.CheckBox TrayIcon3UsedcheckBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox NrVisbleHourscomboBox;
		private System.Windows.Forms.ComboBox NrVisibleDayscomboBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox TimeNotationcomboBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button RemindMeWizardbutton;
		private System.Windows.Forms.ComboBox DaysScreenShotSavedcomboBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button EditFilterbutton;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox FirstDayOfWeekcomboBox;
		private System.Windows.Forms.CheckBox AdvancedTitleSelectioncheckBox;
		private IxlaVo.ProgramName1.Objects.Controls.QuestionmarkControl Questionmark;
		private IxlaVo.ProgramName1.Objects.Controls.QuestionmarkControl questionmarkControl1;
		private IxlaVo.ProgramName1.Objects.Controls.QuestionmarkControl questionmarkControl2;
		private System.Windows.Forms.TabControl tabControl2;
		private System.Windows.Forms.TabPage TrayIcon1tabPage;
		private System.Windows.Forms.TabPage TrayIcon2tabPage;
		private System.Windows.Forms.TabPage TrayIcon3tabPage;
		private IxlaVo.ProgramName1.Objects.Controls.ClientProjectTaskCatPickerControl TrayItem2ClientProjectTaskCatPickerControl;
		private System.Windows.Forms.CheckBox TrayIcon1UsedcheckBox;
		private IxlaVo.ProgramName1.Objects.Controls.ClientProjectTaskCatPickerControl TrayItem1ClientProjectTaskCatPickerControl;
		private System.Windows.Forms.CheckBox TrayIcon2UsedcheckBox;
		private IxlaVo.ProgramName1.Objects.Controls.ClientProjectTaskCatPickerControl TrayItem3ClientProjectTaskCatPickerControl;
		private System.Windows.Forms.Button DeleteRemindMeDatabutton;
		/// <summary>
		/// Clone of the service configuration passed to the constructor. Only DaysScreenshotsSaved
		/// is written back, in the Ok handler.
		/// </summary>
		private RemindMeServiceConfiguration ServiceConfiguration;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage RemindMePage;
		private System.Windows.Forms.TabPage CalanderPage;
		private System.Windows.Forms.Button Okbutton;
		private System.Windows.Forms.Button Cancelbutton;
		private System.Windows.Forms.ComboBox VisibleHourscomboBox;
		private System.Windows.Forms.Label VisibleHourslabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage GeneralPage;
		private System.Windows.Forms.Label DisplayFilterlabel;
		private System.Windows.Forms.ListView ScreenShotFilterlistView;
		private System.Windows.Forms.Button Upbutton;
		private System.Windows.Forms.Button Downbutton;
		private System.Windows.Forms.Button DeleteFilterbutton;
		private System.Windows.Forms.Button AddFilterbutton;
		private System.Windows.Forms.Button Clearbutton;
		private System.ComponentModel.Container components;

		/// <summary>
		/// The order of steps matters. InitializeControls reads Configuration, CurText, TaskManager
		/// and RunTypeManager, so all of them are assigned before it runs. If any step throws, the
		/// form is disposed and the exception is rethrown, so the caller gets no half-built form.
		/// </summary>
		public ConfigurationForm(RunTypeManager RunTypeManager,MainConfiguration Configuration,
			RemindMeServiceConfiguration ServiceConfig,
			RemindMeScreenShotDisplayFilterList ScreenShotDisplayFilterList, TaskManager TaskManager,
			RemindMeManager RemindMeManager, IxlaVo.ProgramName1.Objects.Text.Text Text)
		{
			try
			{
				//ui initialisation
				InitializeComponent();

				Questionmark.SetConfiguration(Configuration);
				questionmarkControl1.SetConfiguration(Configuration);
				questionmarkControl2.SetConfiguration(Configuration);
				RepaintCurrentClient = true;
				this.RunTypeManager=RunTypeManager;
				// The service configuration, main configuration and filter list are cloned, so
				// edits reach the caller only through the public fields and the getter. The
				// originals are never touched.
				ServiceConfiguration = ServiceConfig.Clone() as RemindMeServiceConfiguration;
				SelectedClientid = -1;
				this.TaskManager = TaskManager;
				this.RemindMeManager = RemindMeManager;
				CurText = Text;

				this.Configuration = Configuration.Clone() as MainConfiguration;
				this.ScreenShotDisplayFilterList = ScreenShotDisplayFilterList.Clone() as RemindMeScreenShotDisplayFilterList;

				InitializeControls();
				SetTexts();
				Questionmark.SetTopic("WindowConfiguration");
				questionmarkControl1.SetTopic("WindowConfiguration");
				questionmarkControl2.SetTopic("WindowConfiguration");
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		/// <summary>
		/// Returns the cloned service configuration, which holds the days-saved value from the last
		/// successful Ok click.
		/// </summary>
		public RemindMeServiceConfiguration GetServiceConfiguration()
		{
			return ServiceConfiguration;
		}

		/// <summary>
		/// Loads all clients and projects into each of the three tray pickers. It then restores
		/// each item's stored project, task category and "used" flag.
		/// </summary>
		private void InitializeTrayIconControls()
		{
			ProjectList LPrList;


			LPrList = TaskManager.GetAllProjects();
			ClList=TaskManager.GetAllClients();


			TrayItem1ClientProjectTaskCatPickerControl.Set(ClList,LPrList);
			TrayItem2ClientProjectTaskCatPickerControl.Set(ClList, LPrList);
			TrayItem3ClientProjectTaskCatPickerControl.Set(ClList, LPrList);

			TrayItem1ClientProjectTaskCatPickerControl.SetSelectedProject(Configuration.TrayIcon.Item1Project);
			TrayItem2ClientProjectTaskCatPickerControl.SetSelectedProject(Configuration.TrayIcon.Item2Project);
			TrayItem3ClientProjectTaskCatPickerControl.SetSelectedProject(Configuration.TrayIcon.Item3Project);

			TrayItem1ClientProjectTaskCatPickerControl.SetSelectedTaskCategory(Configuration.TrayIcon.Item1CatTask);
			TrayItem2ClientProjectTaskCatPickerControl.SetSelectedTaskCategory(Configuration.TrayIcon.Item2CatTask);
			TrayItem3ClientProjectTaskCatPickerControl.SetSelectedTaskCategory(Configuration.TrayIcon.Item3CatTask);


			TrayItem1ClientProjectTaskCatPickerControl.Enabled = Configuration.TrayIcon.Item1Used;
			TrayItem2ClientProjectTaskCatPickerControl.Enabled = Configuration.TrayIcon.Item2Used;
			TrayItem3ClientProjectTaskCatPickerControl.Enabled = Configuration.TrayIcon.Item3Used;

			// With no projects there is nothing valid to pick. The "used" boxes are therefore
			// unchecked and locked, which makes the Ok handler skip validation for every item.
			if (LPrList.Count==0)
			{
				TrayIcon1UsedcheckBox.Checked = false;
				TrayIcon2UsedcheckBox.Checked = false;
				TrayIcon3UsedcheckBox.Checked = false;

				TrayIcon1UsedcheckBox.Enabled = false;
				TrayIcon2UsedcheckBox.Enabled = false;
				TrayIcon3UsedcheckBox.Enabled = false;
			}
			else
			{
				TrayIcon1UsedcheckBox.Enabled = true;
				TrayIcon2UsedcheckBox.Enabled = true;
				TrayIcon3UsedcheckBox.Enabled = true;

				// Checking a box raises CheckStateChanged, and its handler sets the matching
				// picker's Enabled to the same state.
				TrayIcon1UsedcheckBox.Checked = Configuration.TrayIcon.Item1Used;
				TrayIcon2UsedcheckBox.Checked = Configuration.TrayIcon.Item2Used;
				TrayIcon3UsedcheckBox.Checked = Configuration.TrayIcon.Item3Used;
			}

		}

		/// <summary>
		/// Fills every combo box and then selects the stored value in each. Items are matched by
		/// their string form, not by index, except for VisibleHourscomboBox.
		/// </summary>
		private void InitializeControls()
		{
			FillScreenShotFilterlistView();

			for (int I = 1; I < 4; I++)
			{
				VisibleHourscomboBox.Items.Add(I.ToString());
			}

			// The items are "1" to "3", so stored hours map to index hours-1. For example, 2
			// selects index 1, which is "2". A stored 0 gives -1, which means no selection. A
			// value above 3 makes SelectedIndex throw, and the constructor's catch then disposes
			// the form.
			VisibleHourscomboBox.SelectedIndex = Configuration.RemindMe.NrVisibleHours - 1;

			// Binding to the enum values lets each item's ToString be compared with Enum.GetName
			// of the stored value.
			TimeNotationcomboBox.DataSource= Enum.GetValues(typeof (TimeNotation));
			
			dontrefreshtimenot=true;
			for (int I = 0; I < TimeNotationcomboBox.Items.Count; I++)
			{
				if (TimeNotationcomboBox.Items[I].ToString()==
					Enum.GetName(typeof(TimeNotation),Configuration.Timenotation))
				{
					TimeNotationcomboBox.SelectedIndex = I;
				}
			}
			dontrefreshtimenot = false;

			// Offers 1 to 30 days. Under the LightNrOff run type the loop stops right after adding
			// the allowed maximum. For example, a maximum of 7 leaves items "1" to "7".
			for (int I = 1; I < 31; I++)
			{
				DaysScreenShotSavedcomboBox.Items.Add(I.ToString());

				if (RunTypeManager.GetCurrentRunType()==RunTypes.LightNrOff &&
					RunTypeManager.LightNroffMaxDaysScreenShotsSaved==I)
				{
					break;
				}
			}

			// If the stored day count is not among the offered items, nothing is selected. The Ok
			// handler then leaves DaysScreenshotsSaved unchanged, because it only writes when
			// SelectedItem is not null.
			DaysScreenShotSavedcomboBox.SelectedItem = Configuration.RemindMe.DaysScreenshotsSaved.ToString();

			InitializeTrayIconControls();

			// The calendar offers only 5 or 7 visible days, and a stored value is selected by its
			// text.
			NrVisibleDayscomboBox.Items.Add("5");
			NrVisibleDayscomboBox.Items.Add("7");
			NrVisibleDayscomboBox.SelectedItem = Configuration.Calander.NrOfVisibleDays.ToString();

			AdvancedTitleSelectioncheckBox.Checked=Configuration.RemindMe.AdvancedTitleSelection;


			// The hour items 1 to 8 get no stored selection, and the combo box is hidden in the
			// designer.
			for (int I = 1; I < 9; I++)
			{
				NrVisbleHourscomboBox.Items.Add(I.ToString());
			}
			FirstDayOfWeekcomboBox.DataSource = Enum.GetValues(typeof (DayOfWeek));

			for (int I = 0; I < FirstDayOfWeekcomboBox.Items.Count; I++)
			{
				if (FirstDayOfWeekcomboBox.Items[I].ToString() ==
					Enum.GetName(typeof(DayOfWeek),Configuration.Calander.StartDayOfWeek))
				{
					FirstDayOfWeekcomboBox.SelectedIndex = I;
				}
			}

		}

		/// <summary>
		/// Rebuilds the list view from the cloned filter list. selectedrow is the row to select
		/// afterwards, or -1 for none. Any other value must be a valid row index, or the Items
		/// indexer throws.
		/// </summary>
		private void FillScreenShotFilterlistView(int selectedrow)
		{
			ListViewItem Item;
			ListViewItem.ListViewSubItem LKind;
			ScreenShotFilterlistView.Items.Clear();

			ScreenShotFilterlistView.View = View.Details;
			// Columns are created only on the first fill, so repeated refills do not add duplicate
			// headers. A width of -2 sizes each column to its header text.
			if (ScreenShotFilterlistView.Columns.Count==0)
			{

				ScreenShotFilterlistView.Columns.Add("Name", -2, HorizontalAlignment.Left);
				ScreenShotFilterlistView.Columns.Add(CurText.GetText(typeof(ScreenShotFilter),ScreenShotFilter.Left),-2,HorizontalAlignment.Left );
				ScreenShotFilterlistView.Columns.Add(CurText.GetText(ScreenShotFilter.Right),-2,HorizontalAlignment.Left);
				ScreenShotFilterlistView.Columns.Add(CurText.GetText(ScreenShotFilter.Color),-2,HorizontalAlignment.Left);
			}
			for (int I = 0; I < ScreenShotDisplayFilterList.Count; I++)
			{
				// A null Name or Title is shown as an empty cell.
				if (ScreenShotDisplayFilterList[I].Name == null)
				{
					Item =	new	ListViewItem ("");	
				}
				else
				{
					Item =	new ListViewItem (ScreenShotDisplayFilterList[I].Name);	
				}
				if (ScreenShotDisplayFilterList[I].Title == null)
				{
					Item.SubItems.Add("");
				}
				else
				{
					Item.SubItems.Add(ScreenShotDisplayFilterList[I].Title);
				}
				Item.SubItems.Add(Enum.GetName(typeof(RemindMeEvents),ScreenShotDisplayFilterList[I].RemindMeEvent));
				// The colour cell gets the filter's colour as both foreground and background, so
				// it shows as a solid swatch.
				LKind=Item.SubItems.Add(ScreenShotDisplayFilterList[I].Color.ToString());
				LKind.ForeColor = ScreenShotDisplayFilterList[I].Color.GetColor();
				LKind.BackColor = ScreenShotDisplayFilterList[I].Color.GetColor();

				// The filter object is kept in Tag, so the Up and Down handlers can insert the
				// same instance again.
				Item.Tag = ScreenShotDisplayFilterList[I];
				// Without this, the row's style would override the per-cell colours set above.
				Item.UseItemStyleForSubItems = false;
				ScreenShotFilterlistView.Items.Add(Item);

			}
			if (selectedrow == -1)
			{
				
				return;
			}
			// Select() gives the list view focus so the selected row shows as highlighted after
			// the rebuild.
			ScreenShotFilterlistView.Items[selectedrow].Selected = true;
			ScreenShotFilterlistView.Select();

		}

		private void FillScreenShotFilterlistView()
		{
			FillScreenShotFilterlistView(-1);
		}

		/// <summary>
		/// Replaces the designer captions with localized text from CurText for the title, the tab
		/// pages, labels and buttons.
		/// </summary>
		private void SetTexts()
		{
			Text = CurText.GetText(typeof(ConfigurationText), ConfigurationText.Title);
			GeneralPage.Text = CurText.GetText(ConfigurationText.General);	
			RemindMePage.Text = CurText.GetText(ConfigurationText.RemindMe);
			VisibleHourslabel.Text = CurText.GetText(ConfigurationText.Visiblehours);
			DisplayFilterlabel.Text = CurText.GetText(ConfigurationText.DisplayFilter);
			CalanderPage.Text = CurText.GetText(ConfigurationText.Calander);
			Okbutton.Text = CurText.GetText(typeof(GeneralText), GeneralText.OK);
			Cancelbutton.Text = CurText.GetText(GeneralText.Cancel);
			Clearbutton.Text = CurText.GetText(GeneralText.Clear);
			AddFilterbutton.Text = CurText.GetText(GeneralText.Add);
			DeleteFilterbutton.Text = CurText.GetText(GeneralText.Delete);


		}


		/// <summary>
		/// Disposes the designer component container when it exists, then the form itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.GeneralPage = new System.Windows.Forms.TabPage();
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.TrayIcon1tabPage = new System.Windows.Forms.TabPage();
			this.TrayIcon1UsedcheckBox = new System.Windows.Forms.CheckBox();
			this.TrayItem1ClientProjectTaskCatPickerControl = new IxlaVo.ProgramName1.Objects.Controls.ClientProjectTaskCatPickerControl();
			this.TrayIcon2tabPage = new System.Windows.Forms.TabPage();
			this.TrayIcon2UsedcheckBox = new System.Windows.Forms.CheckBox();
			this.TrayItem2ClientProjectTaskCatPickerControl = new IxlaVo.ProgramName1.Objects.Controls.ClientProjectTaskCatPickerControl();
			this.TrayIcon3tabPage = new System.Windows.Forms.TabPage();
			this.TrayItem3ClientProjectTaskCatPickerControl = new IxlaVo.ProgramName1.Objects.Controls.ClientProjectTaskCatPickerControl();
			this.TrayIcon3UsedcheckBox = new System.Windows.Forms.CheckBox();
			this.Questionmark = new IxlaVo.ProgramName1.Objects.Controls.QuestionmarkControl();
			this.DaysScreenShotSavedcomboBox = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.TimeNotationcomboBox = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.DeleteRemindMeDatabutton = new System.Windows.Forms.Button();
			this.RemindMePage = new System.Windows.Forms.TabPage();
			this.questionmarkControl1 = new IxlaVo.ProgramName1.Objects.Controls.QuestionmarkControl();
			this.AdvancedTitleSelectioncheckBox = new System.Windows.Forms.CheckBox();
			this.EditFilterbutton = new System.Windows.Forms.Button();
			this.RemindMeWizardbutton = new System.Windows.Forms.Button();
			this.Clearbutton = new System.Windows.Forms.Button();
			this.Upbutton = new System.Windows.Forms.Button();
			this.Downbutton = new System.Windows.Forms.Button();
			this.DeleteFilterbutton = new System.Windows.Forms.Button();
			this.AddFilterbutton = new System.Windows.Forms.Button();
			this.DisplayFilterlabel = new System.Windows.Forms.Label();
			this.ScreenShotFilterlistView = new System.Windows.Forms.ListView();
			this.VisibleHourscomboBox = new System.Windows.Forms.ComboBox();
			this.VisibleHourslabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.CalanderPage = new System.Windows.Forms.TabPage();
			this.questionmarkControl2 = new IxlaVo.ProgramName1.Objects.Controls.QuestionmarkControl();
			this.label8 = new System.Windows.Forms.Label();
			this.FirstDayOfWeekcomboBox = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.NrVisibleDayscomboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.NrVisbleHourscomboBox = new System.Windows.Forms.ComboBox();
			this.Okbutton = new System.Windows.Forms.Button();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tabControl1.SuspendLayout();
			this.GeneralPage.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.TrayIcon1tabPage.SuspendLayout();
			this.TrayIcon2tabPage.SuspendLayout();
			this.TrayIcon3tabPage.SuspendLayout();
			this.RemindMePage.SuspendLayout();
			this.CalanderPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.GeneralPage);
			this.tabControl1.Controls.Add(this.RemindMePage);
			this.tabControl1.Controls.Add(this.CalanderPage);
			this.tabControl1.Location = new System.Drawing.Point(2, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(458, 278);
			this.tabControl1.TabIndex = 0;
			// 
			// GeneralPage
			// 
			this.GeneralPage.Controls.Add(this.tabControl2);
			this.GeneralPage.Controls.Add(this.Questionmark);
			this.GeneralPage.Controls.Add(this.DaysScreenShotSavedcomboBox);
			this.GeneralPage.Controls.Add(this.label7);
			this.GeneralPage.Controls.Add(this.TimeNotationcomboBox);
			this.GeneralPage.Controls.Add(this.label6);
			this.GeneralPage.Controls.Add(this.DeleteRemindMeDatabutton);
			this.GeneralPage.Location = new System.Drawing.Point(4, 22);
			this.GeneralPage.Name = "GeneralPage";
			this.GeneralPage.Padding = new System.Windows.Forms.Padding(3);
			this.GeneralPage.Size = new System.Drawing.Size(450, 252);
			this.GeneralPage.TabIndex = 4;
			this.GeneralPage.Text = "General";
			this.GeneralPage.UseVisualStyleBackColor = true;
			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.TrayIcon1tabPage);
			this.tabControl2.Controls.Add(this.TrayIcon2tabPage);
			this.tabControl2.Controls.Add(this.TrayIcon3tabPage);
			this.tabControl2.Location = new System.Drawing.Point(6, 112);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(438, 125);
			this.tabControl2.TabIndex = 6;
			// 
			// TrayIcon1tabPage
			// 
			this.TrayIcon1tabPage.Controls.Add(this.TrayIcon1UsedcheckBox);
			this.TrayIcon1tabPage.Controls.Add(this.TrayItem1ClientProjectTaskCatPickerControl);
			this.TrayIcon1tabPage.Location = new System.Drawing.Point(4, 22);
			this.TrayIcon1tabPage.Name = "TrayIcon1tabPage";
			this.TrayIcon1tabPage.Padding = new System.Windows.Forms.Padding(3);
			this.TrayIcon1tabPage.Size = new System.Drawing.Size(430, 99);
			this.TrayIcon1tabPage.TabIndex = 0;
			this.TrayIcon1tabPage.Text = "Tray Icon item 1";
			this.TrayIcon1tabPage.UseVisualStyleBackColor = true;
			// 
			// TrayIcon1UsedcheckBox
			// 
			this.TrayIcon1UsedcheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TrayIcon1UsedcheckBox.AutoSize = true;
			this.TrayIcon1UsedcheckBox.Location = new System.Drawing.Point(376, 6);
			this.TrayIcon1UsedcheckBox.Name = "TrayIcon1UsedcheckBox";
			this.TrayIcon1UsedcheckBox.Size = new System.Drawing.Size(51, 17);
			this.TrayIcon1UsedcheckBox.TabIndex = 8;
			this.TrayIcon1UsedcheckBox.Text = "Used";
			this.TrayIcon1UsedcheckBox.UseVisualStyleBackColor = true;
			this.TrayIcon1UsedcheckBox.CheckStateChanged += new System.EventHandler(this.TrayIcon1UsedcheckBox_CheckStateChanged);
			// 
			// TrayItem1ClientProjectTaskCatPickerControl
			// 
			this.TrayItem1ClientProjectTaskCatPickerControl.Location = new System.Drawing.Point(0, 3);
			this.TrayItem1ClientProjectTaskCatPickerControl.Name = "TrayItem1ClientProjectTaskCatPickerControl";
			this.TrayItem1ClientProjectTaskCatPickerControl.Size = new System.Drawing.Size(370, 89);
			this.TrayItem1ClientProjectTaskCatPickerControl.TabIndex = 7;
			// 
			// TrayIcon2tabPage
			// 
			this.TrayIcon2tabPage.Controls.Add(this.TrayIcon2UsedcheckBox);
			this.TrayIcon2tabPage.Controls.Add(this.TrayItem2ClientProjectTaskCatPickerControl);
			this.TrayIcon2tabPage.Location = new System.Drawing.Point(4, 22);
			this.TrayIcon2tabPage.Name = "TrayIcon2tabPage";
			this.TrayIcon2tabPage.Padding = new System.Windows.Forms.Padding(3);
			this.TrayIcon2tabPage.Size = new System.Drawing.Size(430, 99);
			this.TrayIcon2tabPage.TabIndex = 1;
			this.TrayIcon2tabPage.Text = "Tray Icon item 2";
			this.TrayIcon2tabPage.UseVisualStyleBackColor = true;
			// 
			// TrayIcon2UsedcheckBox
			// 
			this.TrayIcon2UsedcheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TrayIcon2UsedcheckBox.AutoSize = true;
			this.TrayIcon2UsedcheckBox.Location = new System.Drawing.Point(376, 6);
			this.TrayIcon2UsedcheckBox.Name = "TrayIcon2UsedcheckBox";
			this.TrayIcon2UsedcheckBox.Size = new System.Drawing.Size(51, 17);
			this.TrayIcon2UsedcheckBox.TabIndex = 8;
			this.TrayIcon2UsedcheckBox.Text = "Used";
			this.TrayIcon2UsedcheckBox.UseVisualStyleBackColor = true;
			this.TrayIcon2UsedcheckBox.CheckStateChanged += new System.EventHandler(this.TrayIcon2UsedcheckBox_CheckStateChanged);
			// 
			// TrayItem2ClientProjectTaskCatPickerControl
			// 
			this.TrayItem2ClientProjectTaskCatPickerControl.Location = new System.Drawing.Point(0, 3);
			this.TrayItem2ClientProjectTaskCatPickerControl.Name = "TrayItem2ClientProjectTaskCatPickerControl";
			this.TrayItem2ClientProjectTaskCatPickerControl.Size = new System.Drawing.Size(370, 89);
			this.TrayItem2ClientProjectTaskCatPickerControl.TabIndex = 7;
			// 
			// TrayIcon3tabPage
			// 
			this.TrayIcon3tabPage.Controls.Add(this.TrayItem3ClientProjectTaskCatPickerControl);
			this.TrayIcon3tabPage.Controls.Add(this.TrayIcon3UsedcheckBox);
			this.TrayIcon3tabPage.Location = new System.Drawing.Point(4, 22);
			this.TrayIcon3tabPage.Name = "TrayIcon3tabPage";
			this.TrayIcon3tabPage.Padding = new System.Windows.Forms.Padding(3);
			this.TrayIcon3tabPage.Size = new System.Drawing.Size(430, 99);
			this.TrayIcon3tabPage.TabIndex = 2;
			this.TrayIcon3tabPage.Text = "Tray Icon item 3";
			this.TrayIcon3tabPage.UseVisualStyleBackColor = true;
			// 
			// TrayItem3ClientProjectTaskCatPickerControl
			// 
			this.TrayItem3ClientProjectTaskCatPickerControl.Location = new System.Drawing.Point(0, 3);
			this.TrayItem3ClientProjectTaskCatPickerControl.Name = "TrayItem3ClientProjectTaskCatPickerControl";
			this.TrayItem3ClientProjectTaskCatPickerControl.Size = new System.Drawing.Size(370, 89);
			this.TrayItem3ClientProjectTaskCatPickerControl.TabIndex = 7;
			// 
			// TrayIcon3UsedcheckBox
			// 
			this.TrayIcon3UsedcheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TrayIcon3UsedcheckBox.AutoSize = true;
			this.TrayIcon3UsedcheckBox.Location = new System.Drawing.Point(376, 6);
			this.TrayIcon3UsedcheckBox.Name = "TrayIcon3UsedcheckBox";
			this.TrayIcon3UsedcheckBox.Size = new System.Drawing.Size(51, 17);
			this.TrayIcon3UsedcheckBox.TabIndex = 8;
			this.TrayIcon3UsedcheckBox.Text = "Used";
			this.TrayIcon3UsedcheckBox.UseVisualStyleBackColor = true;
			this.TrayIcon3UsedcheckBox.CheckStateChanged += new System.EventHandler(this.TrayIcon3UsedcheckBox_CheckStateChanged);
			// 
			// Questionmark
			// 
			this.Questionmark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Questionmark.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Questionmark.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Questionmark.Location = new System.Drawing.Point(418, 6);
			this.Questionmark.Name = "Questionmark";
			this.Questionmark.Size = new System.Drawing.Size(20, 20);
			this.Questionmark.TabIndex = 20;
			this.Questionmark.TabStop = false;
			// 
			// DaysScreenShotSavedcomboBox
			// 
			this.DaysScreenShotSavedcomboBox.FormattingEnabled = true;
			this.DaysScreenShotSavedcomboBox.Location = new System.Drawing.Point(146, 75);
			this.DaysScreenShotSavedcomboBox.Name = "DaysScreenShotSavedcomboBox";
			this.DaysScreenShotSavedcomboBox.Size = new System.Drawing.Size(142, 21);
			this.DaysScreenShotSavedcomboBox.TabIndex = 4;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(16, 73);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(125, 13);
			this.label7.TabIndex = 27;
			this.label7.Text = "Days Screenshots saved";
			// 
			// TimeNotationcomboBox
			// 
			this.TimeNotationcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TimeNotationcomboBox.FormattingEnabled = true;
			this.TimeNotationcomboBox.Location = new System.Drawing.Point(146, 38);
			this.TimeNotationcomboBox.Name = "TimeNotationcomboBox";
			this.TimeNotationcomboBox.Size = new System.Drawing.Size(294, 21);
			this.TimeNotationcomboBox.TabIndex = 3;
			this.TimeNotationcomboBox.SelectedIndexChanged += new System.EventHandler(this.TimeNotationcomboBox_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(16, 38);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(71, 13);
			this.label6.TabIndex = 23;
			this.label6.Text = "Time notation";
			// 
			// DeleteRemindMeDatabutton
			// 
			this.DeleteRemindMeDatabutton.Location = new System.Drawing.Point(305, 73);
			this.DeleteRemindMeDatabutton.Name = "DeleteRemindMeDatabutton";
			this.DeleteRemindMeDatabutton.Size = new System.Drawing.Size(135, 23);
			this.DeleteRemindMeDatabutton.TabIndex = 5;
			this.DeleteRemindMeDatabutton.Text = "Delete Screenshots";
			this.DeleteRemindMeDatabutton.UseVisualStyleBackColor = true;
			this.DeleteRemindMeDatabutton.Click += new System.EventHandler(this.DeleteRemindMeDatabutton_Click);
			// 
			// RemindMePage
			// 
			this.RemindMePage.Controls.Add(this.questionmarkControl1);
			this.RemindMePage.Controls.Add(this.AdvancedTitleSelectioncheckBox);
			this.RemindMePage.Controls.Add(this.EditFilterbutton);
			this.RemindMePage.Controls.Add(this.RemindMeWizardbutton);
			this.RemindMePage.Controls.Add(this.Clearbutton);
			this.RemindMePage.Controls.Add(this.Upbutton);
			this.RemindMePage.Controls.Add(this.Downbutton);
			this.RemindMePage.Controls.Add(this.DeleteFilterbutton);
			this.RemindMePage.Controls.Add(this.AddFilterbutton);
			this.RemindMePage.Controls.Add(this.DisplayFilterlabel);
			this.RemindMePage.Controls.Add(this.ScreenShotFilterlistView);
			this.RemindMePage.Controls.Add(this.VisibleHourscomboBox);
			this.RemindMePage.Controls.Add(this.VisibleHourslabel);
			this.RemindMePage.Controls.Add(this.label1);
			this.RemindMePage.Location = new System.Drawing.Point(4, 22);
			this.RemindMePage.Name = "RemindMePage";
			this.RemindMePage.Padding = new System.Windows.Forms.Padding(3);
			this.RemindMePage.Size = new System.Drawing.Size(450, 252);
			this.RemindMePage.TabIndex = 0;
			this.RemindMePage.Text = "Remind Me ";
			this.RemindMePage.UseVisualStyleBackColor = true;
			// 
			// questionmarkControl1
			// 
			this.questionmarkControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.questionmarkControl1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.questionmarkControl1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.questionmarkControl1.Location = new System.Drawing.Point(424, 6);
			this.questionmarkControl1.Name = "questionmarkControl1";
			this.questionmarkControl1.Size = new System.Drawing.Size(20, 20);
			this.questionmarkControl1.TabIndex = 20;
			this.questionmarkControl1.TabStop = false;
			// 
			// AdvancedTitleSelectioncheckBox
			// 
			this.AdvancedTitleSelectioncheckBox.AutoSize = true;
			this.AdvancedTitleSelectioncheckBox.Location = new System.Drawing.Point(9, 19);
			this.AdvancedTitleSelectioncheckBox.Name = "AdvancedTitleSelectioncheckBox";
			this.AdvancedTitleSelectioncheckBox.Size = new System.Drawing.Size(141, 17);
			this.AdvancedTitleSelectioncheckBox.TabIndex = 12;
			this.AdvancedTitleSelectioncheckBox.Text = "Advanced title Selection";
			this.AdvancedTitleSelectioncheckBox.UseVisualStyleBackColor = true;
			this.AdvancedTitleSelectioncheckBox.CheckedChanged += new System.EventHandler(this.AdvancedTitleSelectioncheckBox_CheckedChanged);
			// 
			// EditFilterbutton
			// 
			this.EditFilterbutton.Location = new System.Drawing.Point(250, 254);
			this.EditFilterbutton.Name = "EditFilterbutton";
			this.EditFilterbutton.Size = new System.Drawing.Size(68, 23);
			this.EditFilterbutton.TabIndex = 11;
			this.EditFilterbutton.Text = "Edit";
			this.EditFilterbutton.UseVisualStyleBackColor = true;
			this.EditFilterbutton.Visible = false;
			this.EditFilterbutton.Click += new System.EventHandler(this.EditFilterbutton_Click);
			// 
			// RemindMeWizardbutton
			// 
			this.RemindMeWizardbutton.Location = new System.Drawing.Point(90, 254);
			this.RemindMeWizardbutton.Name = "RemindMeWizardbutton";
			this.RemindMeWizardbutton.Size = new System.Drawing.Size(75, 23);
			this.RemindMeWizardbutton.TabIndex = 10;
			this.RemindMeWizardbutton.Text = "Wizard";
			this.RemindMeWizardbutton.UseVisualStyleBackColor = true;
			this.RemindMeWizardbutton.Visible = false;
			this.RemindMeWizardbutton.Click += new System.EventHandler(this.RemindMeWizardbutton_Click);
			// 
			// Clearbutton
			// 
			this.Clearbutton.Location = new System.Drawing.Point(324, 254);
			this.Clearbutton.Name = "Clearbutton";
			this.Clearbutton.Size = new System.Drawing.Size(88, 23);
			this.Clearbutton.TabIndex = 9;
			this.Clearbutton.Text = "Clear";
			this.Clearbutton.UseVisualStyleBackColor = true;
			this.Clearbutton.Visible = false;
			this.Clearbutton.Click += new System.EventHandler(this.Clearbutton_Click);
			// 
			// Upbutton
			// 
			this.Upbutton.Location = new System.Drawing.Point(416, 92);
			this.Upbutton.Name = "Upbutton";
			this.Upbutton.Size = new System.Drawing.Size(28, 23);
			this.Upbutton.TabIndex = 8;
			this.Upbutton.Text = "/\\";
			this.Upbutton.UseVisualStyleBackColor = true;
			this.Upbutton.Visible = false;
			this.Upbutton.Click += new System.EventHandler(this.Upbutton_Click);
			// 
			// Downbutton
			// 
			this.Downbutton.Location = new System.Drawing.Point(416, 216);
			this.Downbutton.Name = "Downbutton";
			this.Downbutton.Size = new System.Drawing.Size(28, 23);
			this.Downbutton.TabIndex = 7;
			this.Downbutton.Text = "\\/";
			this.Downbutton.UseVisualStyleBackColor = true;
			this.Downbutton.Visible = false;
			this.Downbutton.Click += new System.EventHandler(this.Downbutton_Click);
			// 
			// DeleteFilterbutton
			// 
			this.DeleteFilterbutton.Location = new System.Drawing.Point(169, 254);
			this.DeleteFilterbutton.Name = "DeleteFilterbutton";
			this.DeleteFilterbutton.Size = new System.Drawing.Size(75, 23);
			this.DeleteFilterbutton.TabIndex = 6;
			this.DeleteFilterbutton.Text = "Delete";
			this.DeleteFilterbutton.UseVisualStyleBackColor = true;
			this.DeleteFilterbutton.Visible = false;
			this.DeleteFilterbutton.Click += new System.EventHandler(this.DeleteFilterbutton_Click);
			// 
			// AddFilterbutton
			// 
			this.AddFilterbutton.Location = new System.Drawing.Point(9, 254);
			this.AddFilterbutton.Name = "AddFilterbutton";
			this.AddFilterbutton.Size = new System.Drawing.Size(75, 23);
			this.AddFilterbutton.TabIndex = 5;
			this.AddFilterbutton.Text = "Add";
			this.AddFilterbutton.UseVisualStyleBackColor = true;
			this.AddFilterbutton.Visible = false;
			this.AddFilterbutton.Click += new System.EventHandler(this.AddFilterbutton_Click);
			// 
			// DisplayFilterlabel
			// 
			this.DisplayFilterlabel.AutoSize = true;
			this.DisplayFilterlabel.Location = new System.Drawing.Point(18, 297);
			this.DisplayFilterlabel.Name = "DisplayFilterlabel";
			this.DisplayFilterlabel.Size = new System.Drawing.Size(133, 13);
			this.DisplayFilterlabel.TabIndex = 4;
			this.DisplayFilterlabel.Text = "Screenshot display filter list";
			this.DisplayFilterlabel.Visible = false;
			// 
			// ScreenShotFilterlistView
			// 
			this.ScreenShotFilterlistView.Location = new System.Drawing.Point(8, 92);
			this.ScreenShotFilterlistView.Name = "ScreenShotFilterlistView";
			this.ScreenShotFilterlistView.Size = new System.Drawing.Size(404, 147);
			this.ScreenShotFilterlistView.TabIndex = 3;
			this.ScreenShotFilterlistView.UseCompatibleStateImageBehavior = false;
			this.ScreenShotFilterlistView.Visible = false;
			// 
			// VisibleHourscomboBox
			// 
			this.VisibleHourscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.VisibleHourscomboBox.FormattingEnabled = true;
			this.VisibleHourscomboBox.Location = new System.Drawing.Point(302, 284);
			this.VisibleHourscomboBox.Name = "VisibleHourscomboBox";
			this.VisibleHourscomboBox.Size = new System.Drawing.Size(121, 21);
			this.VisibleHourscomboBox.TabIndex = 2;
			this.VisibleHourscomboBox.Visible = false;
			// 
			// VisibleHourslabel
			// 
			this.VisibleHourslabel.AutoSize = true;
			this.VisibleHourslabel.Location = new System.Drawing.Point(121, 284);
			this.VisibleHourslabel.Name = "VisibleHourslabel";
			this.VisibleHourslabel.Size = new System.Drawing.Size(167, 13);
			this.VisibleHourslabel.TabIndex = 1;
			this.VisibleHourslabel.Text = "Number of hours visible in hourbar";
			this.VisibleHourslabel.Visible = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(0, 13);
			this.label1.TabIndex = 0;
			// 
			// CalanderPage
			// 
			this.CalanderPage.Controls.Add(this.questionmarkControl2);
			this.CalanderPage.Controls.Add(this.label8);
			this.CalanderPage.Controls.Add(this.FirstDayOfWeekcomboBox);
			this.CalanderPage.Controls.Add(this.button1);
			this.CalanderPage.Controls.Add(this.label3);
			this.CalanderPage.Controls.Add(this.NrVisibleDayscomboBox);
			this.CalanderPage.Controls.Add(this.label2);
			this.CalanderPage.Controls.Add(this.NrVisbleHourscomboBox);
			this.CalanderPage.Location = new System.Drawing.Point(4, 22);
			this.CalanderPage.Name = "CalanderPage";
			this.CalanderPage.Padding = new System.Windows.Forms.Padding(3);
			this.CalanderPage.Size = new System.Drawing.Size(450, 252);
			this.CalanderPage.TabIndex = 1;
			this.CalanderPage.Text = "Calander";
			this.CalanderPage.UseVisualStyleBackColor = true;
			// 
			// questionmarkControl2
			// 
			this.questionmarkControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.questionmarkControl2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.questionmarkControl2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.questionmarkControl2.Location = new System.Drawing.Point(424, 6);
			this.questionmarkControl2.Name = "questionmarkControl2";
			this.questionmarkControl2.Size = new System.Drawing.Size(20, 20);
			this.questionmarkControl2.TabIndex = 20;
			this.questionmarkControl2.TabStop = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 103);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(87, 13);
			this.label8.TabIndex = 6;
			this.label8.Text = "First day of week";
			this.label8.Visible = false;
			// 
			// FirstDayOfWeekcomboBox
			// 
			this.FirstDayOfWeekcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FirstDayOfWeekcomboBox.FormattingEnabled = true;
			this.FirstDayOfWeekcomboBox.Location = new System.Drawing.Point(145, 103);
			this.FirstDayOfWeekcomboBox.Name = "FirstDayOfWeekcomboBox";
			this.FirstDayOfWeekcomboBox.Size = new System.Drawing.Size(125, 21);
			this.FirstDayOfWeekcomboBox.TabIndex = 5;
			this.FirstDayOfWeekcomboBox.Visible = false;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(19, 136);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 4;
			this.button1.Text = "make ";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click_1);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 13);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(113, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Number of visible days";
			// 
			// NrVisibleDayscomboBox
			// 
			this.NrVisibleDayscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.NrVisibleDayscomboBox.FormattingEnabled = true;
			this.NrVisibleDayscomboBox.Location = new System.Drawing.Point(125, 6);
			this.NrVisibleDayscomboBox.Name = "NrVisibleDayscomboBox";
			this.NrVisibleDayscomboBox.Size = new System.Drawing.Size(70, 21);
			this.NrVisibleDayscomboBox.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(54, 194);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Number of visible hours ";
			this.label2.Visible = false;
			// 
			// NrVisbleHourscomboBox
			// 
			this.NrVisbleHourscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.NrVisbleHourscomboBox.FormattingEnabled = true;
			this.NrVisbleHourscomboBox.Location = new System.Drawing.Point(200, 194);
			this.NrVisbleHourscomboBox.Name = "NrVisbleHourscomboBox";
			this.NrVisbleHourscomboBox.Size = new System.Drawing.Size(70, 21);
			this.NrVisbleHourscomboBox.TabIndex = 0;
			this.NrVisbleHourscomboBox.Visible = false;
			// 
			// Okbutton
			// 
			this.Okbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Okbutton.Location = new System.Drawing.Point(281, 302);
			this.Okbutton.Name = "Okbutton";
			this.Okbutton.Size = new System.Drawing.Size(75, 23);
			this.Okbutton.TabIndex = 15;
			this.Okbutton.Text = "Ok";
			this.Okbutton.UseVisualStyleBackColor = true;
			this.Okbutton.Click += new System.EventHandler(this.Okbutton_Click);
			// 
			// Cancelbutton
			// 
			this.Cancelbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancelbutton.Location = new System.Drawing.Point(377, 302);
			this.Cancelbutton.Name = "Cancelbutton";
			this.Cancelbutton.Size = new System.Drawing.Size(75, 23);
			this.Cancelbutton.TabIndex = 16;
			this.Cancelbutton.Text = "Cancel";
			this.Cancelbutton.UseVisualStyleBackColor = true;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// ConfigurationForm
			// 
			this.AcceptButton = this.Okbutton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancelbutton;
			this.ClientSize = new System.Drawing.Size(462, 333);
			this.ControlBox = false;
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.Okbutton);
			this.Controls.Add(this.tabControl1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(470, 489);
			this.MinimizeBox = false;
			this.Name = "ConfigurationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Configuration";
			this.Load += new System.EventHandler(this.ConfigurationForm_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ConfigurationForm_Paint);
			this.tabControl1.ResumeLayout(false);
			this.GeneralPage.ResumeLayout(false);
			this.GeneralPage.PerformLayout();
			this.tabControl2.ResumeLayout(false);
			this.TrayIcon1tabPage.ResumeLayout(false);
			this.TrayIcon1tabPage.PerformLayout();
			this.TrayIcon2tabPage.ResumeLayout(false);
			this.TrayIcon2tabPage.PerformLayout();
			this.TrayIcon3tabPage.ResumeLayout(false);
			this.TrayIcon3tabPage.PerformLayout();
			this.RemindMePage.ResumeLayout(false);
			this.RemindMePage.PerformLayout();
			this.CalanderPage.ResumeLayout(false);
			this.CalanderPage.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void AddFilterbutton_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Asks for confirmation, then empties the cloned filter list and the view. The caller's
		/// list is untouched until it takes the clone.
		/// </summary>
		private void Clearbutton_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to delete all Filters ?","Delete Filters",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation)==
				DialogResult.Yes)
			{
				ScreenShotDisplayFilterList.Clear();
				FillScreenShotFilterlistView();
			}

		}

		/// <summary>
		/// Copies control values into the cloned configuration. Okbutton has DialogResult.OK, so
		/// the form closes when the handler returns normally. Setting DialogResult to None on a
		/// validation failure keeps it open. Because values are written in order, settings before
		/// the failing tray item are already written to the clone when that happens.
		/// </summary>
		private void Okbutton_Click(object sender, EventArgs e)
		{
			Project LPr;
			TaskCategory TaskCat;

			//setting variables in configuration structure

			LPr = null;
			TaskCat = null;

			if (DaysScreenShotSavedcomboBox.SelectedItem != null)
			{
				// The same day count is written to both configurations, so the service and the
				// main settings stay in step.
				Configuration.RemindMe.DaysScreenshotsSaved = Convert.ToInt32(DaysScreenShotSavedcomboBox.SelectedItem);
				ServiceConfiguration.DaysScreenshotsSaved = Convert.ToInt32(DaysScreenShotSavedcomboBox.SelectedItem);
			}
			Configuration.RemindMe.AdvancedTitleSelection = AdvancedTitleSelectioncheckBox.Checked;

			// The "used" flag is stored even when the item is invalid. The project and category
			// ids are stored only when both are picked.
			Configuration.TrayIcon.Item1Used = TrayIcon1UsedcheckBox.Checked;
			if (TrayIcon1UsedcheckBox.Checked)
			{
				LPr = TrayItem1ClientProjectTaskCatPickerControl.GetSeletedProject();
				TaskCat = TrayItem1ClientProjectTaskCatPickerControl.GetSeletedTaskCategory();
				if (LPr == null || TaskCat == null)
				{
					MessageBox.Show(
						"Select a valid Project and or task Category for trayicon 1 or set used to false.");
					DialogResult = DialogResult.None;
					return;
				}
				Configuration.TrayIcon.Item1Project = LPr.id;
				Configuration.TrayIcon.Item1CatTask = TaskCat.id;
			}

			Configuration.TrayIcon.Item2Used = TrayIcon2UsedcheckBox.Checked;
			if (TrayIcon2UsedcheckBox.Checked)
			{
				LPr = TrayItem2ClientProjectTaskCatPickerControl.GetSeletedProject();
				TaskCat = TrayItem2ClientProjectTaskCatPickerControl.GetSeletedTaskCategory();
				if (LPr == null || TaskCat == null)
				{
					MessageBox.Show(
						"Select a valid Project and or task Category for trayicon 2 or set used to false.");
					DialogResult = DialogResult.None;
					return;
				}

				Configuration.TrayIcon.Item2Project = LPr.id;
				Configuration.TrayIcon.Item2CatTask = TaskCat.id;
			}

			Configuration.TrayIcon.Item3Used = TrayIcon3UsedcheckBox.Checked;
			if (TrayIcon3UsedcheckBox.Checked)
			{
				LPr = TrayItem3ClientProjectTaskCatPickerControl.GetSeletedProject();
				TaskCat = TrayItem3ClientProjectTaskCatPickerControl.GetSeletedTaskCategory();
				if (LPr == null || TaskCat == null)
				{
					MessageBox.Show(
						"Select a valid Project and or task Category for trayicon 3 or set used to false.");
					DialogResult = DialogResult.None;
					return;
				}

				Configuration.TrayIcon.Item3Project = LPr.id;
				Configuration.TrayIcon.Item3CatTask = TaskCat.id;
			}
		
			// Enum.Parse with ignoreCase true turns the displayed enum names back into values.
			Configuration.Calander.NrOfVisibleDays=Convert.ToInt32(NrVisibleDayscomboBox.SelectedItem);
			Configuration.Calander.StartDayOfWeek=(DayOfWeek) Enum.Parse(typeof (DayOfWeek), FirstDayOfWeekcomboBox.Text, true);
			Configuration.Timenotation=(TimeNotation)Enum.Parse(typeof (TimeNotation), TimeNotationcomboBox.Text, true);
		}

		private void ConfigurationForm_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Calls RemindMeManager straight away with the current time and the value 3. The deletion
		/// happens at once and is not undone by Cancel.
		/// </summary>
		private void DeleteRemindMeDatabutton_Click(object sender, EventArgs e)
		{
			DateTime Dat;

			Dat = DateTime.Now;
			
			RemindMeManager.DeleteImagesAndMetaData(Dat, 3);
		}

		private void ConfigurationForm_Paint(object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// Deletes the first selected filter from the cloned list and refills the view with nothing
		/// selected. An empty selection returns early.
		/// </summary>
		private void DeleteFilterbutton_Click(object sender, EventArgs e)
		{
			if (ScreenShotFilterlistView.SelectedIndices == null)
			{
				
				return;
			}
			if (ScreenShotFilterlistView.SelectedIndices.Count  <1)
			{
				
				return;
			}
			if (ScreenShotFilterlistView.SelectedIndices[0] <0)
			{
				return;
			}
			ScreenShotDisplayFilterList.RemoveAt(ScreenShotFilterlistView.SelectedIndices[0]);
		
			FillScreenShotFilterlistView();
		

		}

		/// <summary>
		/// Moves the selected filter one place up by inserting its Tag instance before the previous
		/// row, then removing the original, which has shifted down one. For example, with [A,B,C,D]
		/// and C (2) selected: inserting at 1 gives [A,C,B,C,D], and removing at 3 gives [A,C,B,D].
		/// Row 0 cannot move up.
		/// </summary>
		private void Upbutton_Click(object sender, EventArgs e)
		{

			if (ScreenShotFilterlistView.SelectedIndices == null)
			{
				return;
			}
			if (ScreenShotFilterlistView.SelectedIndices.Count  <1)
			{
				return;
			}
			if (ScreenShotFilterlistView.SelectedIndices[0] <=0)
			{
				return;
			}
		
			ScreenShotDisplayFilterList.Insert(ScreenShotFilterlistView.SelectedIndices[0]-1,ScreenShotFilterlistView.SelectedItems[0].Tag as RemindMeScreenShotDisplayFilter);
			
			ScreenShotDisplayFilterList.RemoveAt(ScreenShotFilterlistView.SelectedIndices[0]+1);

			// The new row index is computed before the refill clears the view, so row 1 in the
			// example ends up selected.
			FillScreenShotFilterlistView(ScreenShotFilterlistView.SelectedIndices[0]-1);
			
		}

		/// <summary>
		/// Moves the selected filter one place down by inserting a second reference after the next
		/// row, then removing the original. For example, with [A,B,C,D] and B (1) selected:
		/// inserting at 3 gives [A,B,C,B,D], and removing at 1 gives [A,C,B,D]. The filter is now
		/// at index 2, and that row is selected.
		/// </summary>
		private void Downbutton_Click(object sender, EventArgs e)
		{
			if (ScreenShotFilterlistView.SelectedIndices == null)
			{
				return;
			}
			if (ScreenShotFilterlistView.SelectedIndices.Count  <1)
			{
				return;
			}
			if (ScreenShotFilterlistView.SelectedIndices[0] <0)
			{
				return;
			}
			if (ScreenShotFilterlistView.SelectedIndices[0]==ScreenShotDisplayFilterList.Count-1)
			{
				//do nothing, at back
				return;
			}

			ScreenShotDisplayFilterList.Insert(ScreenShotFilterlistView.SelectedIndices[0]+2,ScreenShotFilterlistView.SelectedItems[0].Tag as RemindMeScreenShotDisplayFilter);
			ScreenShotDisplayFilterList.RemoveAt(ScreenShotFilterlistView.SelectedIndices[0]);
		
			FillScreenShotFilterlistView(ScreenShotFilterlistView.SelectedIndices[0]+1);
		}

		private void RemindMeWizardbutton_Click(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// Hands a fixed arithmetic expression to CustomPropCalculation and shows the returned
		/// number in a message box.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			CustomPropCalculation ProcCal;
		
			ProcCal=new CustomPropCalculation();
			double o=ProcCal.GetCalculationFromText("((3+7)*(13-3))");

			MessageBox.Show(o.ToString());
		}

		/// <summary>
		/// Parsing runs only when the user changes the selection, not while InitializeControls sets
		/// it up.
		/// </summary>
		private void TimeNotationcomboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (dontrefreshtimenot==false)
			{
				TimeNotation TimeNot=(TimeNotation) Enum.Parse (typeof(TimeNotation),TimeNotationcomboBox.Text,true);
			}
		}

		/// <summary>
		/// Rounds 515.4444 to two decimals with ArithSym and shows the result, which is 515.44.
		/// </summary>
		private void button1_Click_1(object sender, EventArgs e)
		{
		

			double numToRound=515.4444;
			decimal dec = (decimal)numToRound;


			decimal hg = ArithSym(dec, 2);

			MessageBox.Show(hg.ToString());
		}

		/// <summary>
		/// Rounds to numOfDec decimals, with halves going away from zero. The value is scaled up by
		/// 10 per decimal and shifted by 0.5 toward its sign. The int cast then drops the fraction
		/// (toward zero), and the value is scaled back down. For example, with numOfDec 2: 515.4444
		/// becomes 51544.44, then 51544.94, then 51544, then 515.44. Likewise, -1.235 becomes
		/// -123.5, then -124.0, then -124, then -1.24.
		/// </summary>
		public decimal ArithSym(decimal numToRound, int numOfDec)
		{

			int factor =10;
			int zero = 0;
			double roundX = 0.5;
			double downX = 0.5;

			decimal numInDec = numToRound;
			for (int i = 1; i <= numOfDec; i++)
			{
				numInDec = numInDec * (decimal)factor;
			}
			if (numInDec < (decimal)zero)
			{
				numInDec = numInDec - (decimal)downX; 
			}
			else
			{
				numInDec = numInDec + (decimal)roundX;
			}
			// Casting to int truncates toward zero. That is why negative values get 0.5 subtracted
			// rather than added.
			numInDec = (int)numInDec;      
			for (int i = 1; i <= numOfDec; i++)
			{
				numInDec = numInDec / (decimal)factor;
			}
			return numInDec;
		}

		private void EditFilterbutton_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Writes the flag into the cloned configuration at once. The Ok handler writes the same
		/// value again.
		/// </summary>
		private void AdvancedTitleSelectioncheckBox_CheckedChanged(object sender, EventArgs e)
		{
			Configuration.RemindMe.AdvancedTitleSelection = AdvancedTitleSelectioncheckBox.Checked;
		}

		private void ClienttabPage_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Keeps the picker for tray item 1 enabled only while its "used" box is checked. The
		/// handlers for items 2 and 3 do the same for their own pickers.
		/// </summary>
		private void TrayIcon1UsedcheckBox_CheckStateChanged(object sender, EventArgs e)
		{
			TrayItem1ClientProjectTaskCatPickerControl.Enabled = TrayIcon1UsedcheckBox.Checked;
		}

		private void TrayIcon2UsedcheckBox_CheckStateChanged(object sender, EventArgs e)
		{
			TrayItem2ClientProjectTaskCatPickerControl.Enabled = TrayIcon2UsedcheckBox.Checked;	
		}

		private void TrayIcon3UsedcheckBox_CheckStateChanged(object sender, EventArgs e)
		{
			TrayItem3ClientProjectTaskCatPickerControl.Enabled = TrayIcon3UsedcheckBox.Checked;
		}
	}

}
