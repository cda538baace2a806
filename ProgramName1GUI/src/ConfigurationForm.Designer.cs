using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.CustomProperties;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;
using IxlaVo.ProgramName1.Objects.Text;
using DayOfWeek = IxlaVo.ProgramName1.Objects.DataStructures.Enums.DayOfWeek;
using ConfigurationTexts = IxlaVo.ProgramName1.Objects.Text.FormsAndControls.Configuration;
using GeneralTexts = IxlaVo.ProgramName1.Objects.Text.FormsAndControls.General;

namespace ProgramName1GUI
{
    public class ConfigurationForm : Form
    {
        private bool ServiceIsBeingStopped;

        #region Delegates
        public delegate void MetadataDirectoryChangedHandler(string newDirectory);

        public delegate void ScreenshotDirectoryChangedHandler(string newDirectory);
        #endregion

        #region Events
        public event ScreenshotDirectoryChangedHandler ScreenshotDirectoryChanged;

        public event MetadataDirectoryChangedHandler MetadataDirectoryChanged;

        protected void OnScreenshotDirectoryChanged(string newDirectory)
        {
            ScreenshotDirectoryChangedHandler handler = ScreenshotDirectoryChanged;
            if (handler != null)
                handler(newDirectory);
        }

        protected void OnMetadataDirectoryChanged(string newDirectory)
        {
            MetadataDirectoryChangedHandler handler = MetadataDirectoryChanged;
            if (handler != null)
                handler(newDirectory);
        }
        #endregion

        
        public long ScreenshotDirectoryDataSizeOnDiskinBytes;
        public long MetaDirectoryDataSizeOnDiskinBytes;
        

        private BusyForm BFOrm;
        public bool dontrefreshtimenot;
        public bool RepaintCurrentClient;
        public ClientList ClList;


        public MainConfiguration Configuration;

        public RemindMeScreenShotDisplayFilterList ScreenShotDisplayFilterList;
        public Text CurText;
        public TaskManager TaskManager;
        public IxlaVo.ProgramName1.Objects.RemindMe.RemindMeManager RemindMeManager;
        public RunTypeManager RunTypeManager;

        public int SelectedClientid;
        private RemindMeServiceConfiguration ServiceConfiguration;
        public int ScreenshotDirectoryDataSizeOnDiskinMBytes;
        public int MetaDirectoryDataSizeOnDiskinMBytes;
        public string MetaDataDirectory;
        public string ScreenshotDirectory;
        public string SourceFolder;
        public string DestinationFolder;


        #region Constructors

        public ConfigurationForm(RunTypeManager RunTypeManager, MainConfiguration Configuration, RemindMeServiceConfiguration ServiceConfig, RemindMeScreenShotDisplayFilterList ScreenShotDisplayFilterList, TaskManager TaskManager, IxlaVo.ProgramName1.Objects.RemindMe.RemindMeManager RemindMeManager, Text Text)
        {
            try
            {
                InitializeComponent();
                ServiceIsBeingStopped = false;
                Questionmark.SetConfiguration(Configuration);
                questionmarkControl1.SetConfiguration(Configuration);
                questionmarkControl2.SetConfiguration(Configuration);

                RepaintCurrentClient = true;
                this.RunTypeManager = RunTypeManager;
                ServiceConfiguration =
                    ServiceConfig.Clone() as RemindMeServiceConfiguration;
                SelectedClientid = -1;

                
                this.TaskManager = TaskManager;
                this.RemindMeManager = RemindMeManager;
                CurText = Text;
                this.Configuration = Configuration.Clone() as MainConfiguration;
                this.ScreenShotDisplayFilterList =
                    ScreenShotDisplayFilterList.Clone() as RemindMeScreenShotDisplayFilterList;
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
        #endregion

        #region Public Methods

        public RemindMeServiceConfiguration GetServiceConfiguration()
        {
            RemindMeServiceConfiguration result = ServiceConfiguration;
            return result;
        }

        public string MakePathStringIntoAStringOfXcharachters(string FullPath, int x)
        {
            string result;
            if (FullPath == null)
            {
                result = "";
            }
            else if (FullPath.Length < 3)
            {
                result = "";
            }
            else if (FullPath.Length == 3)
            {
                result = FullPath;
            }
            else
            {
                string firstThree = FullPath.Substring(0, 3);
                string rest = FullPath.Substring(3, FullPath.Length - 3);
                string loc = "";
                string looping = "";
                for (int i = (rest.Length - 1); i >= 0; i--)
                {
                    looping = rest[i] + looping;
                    if (rest[i] == '\\' || i == 0)
                    {
                        if (loc.Length + 6 + looping.Length > x)
                        {
                            break;
                        }
                        loc = looping + loc;
                        looping = "";
                        if (i == 0)
                        {
                            result = FullPath;
                            return result;
                        }
                    }
                }
                result = firstThree + @"..." + loc;
            }
            return result;
        }

        public void CopyFolder(string sourceFolder, string destFolder)
        {

            if (!Directory.Exists(destFolder))
                Directory.CreateDirectory(destFolder);
            string[] files = Directory.GetFiles(sourceFolder);
            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                string dest = Path.Combine(destFolder, name);
                File.Copy(file, dest);
            }
            string[] folders = Directory.GetDirectories(sourceFolder);
            foreach (string folder in folders)
            {
                string name = Path.GetFileName(folder);
                string dest = Path.Combine(destFolder, name);
                CopyFolder(folder, dest);
            }
        }

        public void MoveFolder(string sourceFolder, string destFolder)
        {
            if (!Directory.Exists(sourceFolder))
                return;
            if (!Directory.Exists(destFolder))
                Directory.CreateDirectory(destFolder);
            string[] files = Directory.GetFiles(sourceFolder);
            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                string dest = Path.Combine(destFolder, name);
                File.Move(file, dest);
            }
            
            string[] folders = Directory.GetDirectories(sourceFolder);
            foreach (string folder in folders)
            {
                string name = Path.GetFileName(folder);
                string dest = Path.Combine(destFolder, name);
                MoveFolder(folder, dest);
            }
        }

        public string ConvertMBBytesToGBString(long MBbytes)
        {
            const int GB = 1024;
            const int LargeEnoughMB = 999;
            string result;
            decimal mbefore = (decimal)MBbytes;
            decimal ma = (decimal)GB;
            decimal converted = mbefore/ma;
            var big = (decimal)LargeEnoughMB;
            if (mbefore > big)
            {
                result = converted.ToString("0.00") + @" GB";
            }
            else
                result = mbefore + @" MB";
            return result;
        }

        public long GetDirectorySize(string Directory)
        {
            long result;
            if (System.IO.Directory.Exists(Directory))
            {
                result = GetDirectorySize(new DirectoryInfo(Directory));
            }
            else
                result = 0;
            return result;

        }

        public long GetDirectorySize(DirectoryInfo Directory)
        {
            long size = 0;
            var subdirs = Directory.GetDirectories();
            for (int i = 0; i < subdirs.Length; i++)
            {
                size += GetDirectorySize(subdirs[i]);
            }
            var files = Directory.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
                size += files[i].Length;
            }
            long result = (long) size;
            return result;
        }

        public void InitializeScreenshotandMetaData()
        {
            ScreenshotDirectory = ServiceConfiguration.ScreenshotDirectory;
            ScreenshotDirectorytextBox.Text = MakePathStringIntoAStringOfXcharachters(ScreenshotDirectory, 45);
            
            ScreenshotDirectoryDataSizeOnDiskinBytes = GetDirectorySize(ScreenshotDirectory);
            ScreenshotDirectoryDataSizeOnDiskinMBytes = (int)(ScreenshotDirectoryDataSizeOnDiskinBytes / 1024 / 1024);
            ScreenshotSizeOnDiskLabel.Text = ConvertMBBytesToGBString(ScreenshotDirectoryDataSizeOnDiskinMBytes);

            for (int i = 1; i < 31; i++)
            {
                DaysScreenShotSavedcomboBox.Items.Add(i.ToString());
                if(RunTypeManager.GetCurrentRunType() == RunTypes.Light && RunTypeManager.LightNroffMaxDaysScreenShotsSaved == i)
                    break;
            }
            DaysScreenShotSavedcomboBox.SelectedItem = ServiceConfiguration.DaysScreenshotsSaved.ToString();
            int avSizeInMB = 200;
            
            string GBString = ConvertMBBytesToGBString(avSizeInMB * ServiceConfiguration.DaysScreenshotsSaved);
            if (ServiceConfiguration.DaysScreenshotsSaved < 5)
            {
                DaysScreenShotSavedlabel.Text = ServiceConfiguration.DaysScreenshotsSaved + @" * " + avSizeInMB + @" MB = " + GBString;
            }
            else
            {
                DaysScreenShotSavedlabel.Text = ServiceConfiguration.DaysScreenshotsSaved + @" * " + avSizeInMB + @" MB = " + GBString;
            }

            MetaDataDirectory = ServiceConfiguration.MetaDataDirectory;
            MetaDataDirectorytextBox.Text = MakePathStringIntoAStringOfXcharachters(MetaDataDirectory, 45);
            MetaDirectoryDataSizeOnDiskinBytes = GetDirectorySize(MetaDataDirectory);
            MetaDirectoryDataSizeOnDiskinMBytes = (int)(MetaDirectoryDataSizeOnDiskinBytes/1024/1024);
            MetaDataSizeOnDiskLabel.Text = ConvertMBBytesToGBString(MetaDirectoryDataSizeOnDiskinMBytes);

            for (int i = 1; i < 33; i++)
            {
                DaysMetadataSavedcomboBox.Items.Add(i.ToString());
            }
            DaysMetadataSavedcomboBox.SelectedItem = ServiceConfiguration.DaysMetaDataSaved.ToString();
            avSizeInMB = 1;
            GBString = ConvertMBBytesToGBString(avSizeInMB * ServiceConfiguration.DaysMetaDataSaved);
            DaysMetadataSavedlabel.Text = ServiceConfiguration.DaysMetaDataSaved + @" * " + avSizeInMB + @" MB = " + GBString;

        }

        private void InitializeTrayIconControls()
        {
            ProjectList pl = null;
            
            pl = TaskManager.GetAllProjects();

            ClList = TaskManager.GetAllClients();
            TrayItem1ClientProjectTaskCatPickerControl.Set(ClList, pl);
            TrayItem2ClientProjectTaskCatPickerControl.Set(ClList, pl);
            TrayItem3ClientProjectTaskCatPickerControl.Set(ClList, pl);

            TrayItem1ClientProjectTaskCatPickerControl.SetSelectedProject(Configuration.TrayIcon.Item1Project);
            TrayItem2ClientProjectTaskCatPickerControl.SetSelectedProject(Configuration.TrayIcon.Item2Project);
            TrayItem3ClientProjectTaskCatPickerControl.SetSelectedProject(Configuration.TrayIcon.Item3Project);

            TrayItem1ClientProjectTaskCatPickerControl.SetSelectedTaskCategory(Configuration.TrayIcon.Item1CatTask);
            TrayItem2ClientProjectTaskCatPickerControl.SetSelectedTaskCategory(Configuration.TrayIcon.Item2CatTask);
            TrayItem3ClientProjectTaskCatPickerControl.SetSelectedTaskCategory(Configuration.TrayIcon.Item3CatTask);

            TrayItem1ClientProjectTaskCatPickerControl.Enabled = Configuration.TrayIcon.Item1Used;
            TrayItem2ClientProjectTaskCatPickerControl.Enabled = Configuration.TrayIcon.Item2Used;
            TrayItem3ClientProjectTaskCatPickerControl.Enabled = Configuration.TrayIcon.Item3Used;

            if (pl.Count == 0)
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
                TrayIcon1UsedcheckBox.Checked = Configuration.TrayIcon.Item1Used;
                TrayIcon2UsedcheckBox.Checked = Configuration.TrayIcon.Item2Used;
                TrayIcon3UsedcheckBox.Checked = Configuration.TrayIcon.Item3Used;
            }
        }

        private void InitializeControls()
        {
            TimeNotationcomboBox.DataSource = global::System.Enum.GetValues(typeof(TimeNotation));

            dontrefreshtimenot = true;
            for (int i = 0; i < TimeNotationcomboBox.Items.Count; i++)
            {
                if (TimeNotationcomboBox.Items[i].ToString() ==
                    global::System.Enum.GetName(typeof(TimeNotation), Configuration.Timenotation))
                {
                    TimeNotationcomboBox.SelectedIndex = i;
                }
            }
            dontrefreshtimenot = false;

            InitializeTrayIconControls();

            NrVisibleDayscomboBox.Items.Add("5");
            NrVisibleDayscomboBox.Items.Add("7");
            
            int tag = Configuration.Calander.NrOfVisibleDays;
            NrVisibleDayscomboBox.SelectedItem = tag.ToString();
            AdvancedTitleSelectioncheckBox.Checked = Configuration.RemindMe.AdvancedTitleSelection;
            
            for (int i = 1; i < 9; i++)
            {
                NrVisbleHourscomboBox.Items.Add(i.ToString());
            }

            FirstDayOfWeekcomboBox.DataSource = global::System.Enum.GetValues(typeof(DayOfWeek));

            for (int i = 0; i < FirstDayOfWeekcomboBox.Items.Count; i++)
            {
                if (FirstDayOfWeekcomboBox.Items[i].ToString() ==
                    global::System.Enum.GetName(typeof(DayOfWeek), Configuration.Calander.StartDayOfWeek))
                {
                    FirstDayOfWeekcomboBox.SelectedIndex = i;
                }
            }

            InitializeScreenshotandMetaData();

        }

        private void SetTexts()
        {
            Text = CurText.GetText(typeof (ConfigurationTexts), ConfigurationTexts.Title);
            GeneralPage.Text = CurText.GetText(ConfigurationTexts.General_Title);
            RemindMePage.Text = CurText.GetText(ConfigurationTexts.RemindMe_Title);
            CalanderPage.Text = CurText.GetText(ConfigurationTexts.Calander_Title);
            Okbutton.Text = CurText.GetText(typeof(GeneralTexts), GeneralTexts.Ok);
            Cancelbutton.Text = CurText.GetText(GeneralTexts.Cancel);
        }

        #endregion

        #region Eventhandlers

        private void AddFilterbutton_Click(object sender, EventArgs e)
        {
           
        }

        private void Okbutton_Click(object sender, EventArgs e)
        {
            TaskCategory SelectedTaskCategory = null;
            Project SelectedProject = null;
            if (DaysScreenShotSavedcomboBox.SelectedItem != null)
            {
                Configuration.RemindMe.DaysScreenshotsSaved = Convert.ToInt32(DaysScreenShotSavedcomboBox.SelectedItem);
                ServiceConfiguration.DaysScreenshotsSaved = Convert.ToInt32(DaysScreenShotSavedcomboBox.SelectedItem);
            }
            
            if (DaysMetadataSavedcomboBox.SelectedItem != null)
                ServiceConfiguration.DaysMetaDataSaved = Convert.ToInt32(DaysMetadataSavedcomboBox.SelectedItem);

            Configuration.RemindMe.ScreenshotDirectory = ScreenshotDirectory.Clone() as string;
            ServiceConfiguration.ScreenshotDirectory = ScreenshotDirectory.Clone() as string;
            Configuration.RemindMe.MetaDataDirectory = MetaDataDirectory.Clone() as string;
            ServiceConfiguration.MetaDataDirectory = MetaDataDirectory.Clone() as string;

            Configuration.RemindMe.AdvancedTitleSelection = AdvancedTitleSelectioncheckBox.Checked;

            Configuration.TrayIcon.Item1Used = TrayIcon1UsedcheckBox.Checked;
            if (TrayIcon1UsedcheckBox.Checked)
            {
                SelectedProject = TrayItem1ClientProjectTaskCatPickerControl.GetSeletedProject();
                SelectedTaskCategory = TrayItem1ClientProjectTaskCatPickerControl.GetSeletedTaskCategory();
                if (SelectedProject == null || SelectedTaskCategory == null)
                {
                    MessageBox.Show("Select a valid Project and or task Category for trayicon 1 or set used to false.");
                    DialogResult = DialogResult.None;
                    return;
                }
                Configuration.TrayIcon.Item1Project = SelectedProject.id;
                Configuration.TrayIcon.Item1CatTask = SelectedTaskCategory.id;
            }

            Configuration.TrayIcon.Item2Used = TrayIcon2UsedcheckBox.Checked;

            if (TrayIcon2UsedcheckBox.Checked)
            {
                SelectedProject = TrayItem2ClientProjectTaskCatPickerControl.GetSeletedProject();
                SelectedTaskCategory = TrayItem2ClientProjectTaskCatPickerControl.GetSeletedTaskCategory();
                if (SelectedProject == null || SelectedTaskCategory == null)
                {
                    MessageBox.Show("Select a valid Project and or task Category for trayicon 2 or set used to false.");
                    DialogResult = DialogResult.None;
                    return;
                }
                Configuration.TrayIcon.Item2Project = SelectedProject.id;
                Configuration.TrayIcon.Item2CatTask = SelectedTaskCategory.id;
            }

            Configuration.TrayIcon.Item3Used = TrayIcon3UsedcheckBox.Checked;

            if (TrayIcon3UsedcheckBox.Checked)
            {
                SelectedProject = TrayItem3ClientProjectTaskCatPickerControl.GetSeletedProject();
                SelectedTaskCategory = TrayItem3ClientProjectTaskCatPickerControl.GetSeletedTaskCategory();
                if (SelectedProject == null || SelectedTaskCategory == null)
                {
                    MessageBox.Show("Select a valid Project and or task Category for trayicon 3 or set used to false.");
                    DialogResult = DialogResult.None;
                    return;
                }
                
                Configuration.TrayIcon.Item3Project = SelectedProject.id;
                Configuration.TrayIcon.Item3CatTask = SelectedTaskCategory.id;
            }

            Configuration.Calander.NrOfVisibleDays = Convert.ToInt32(NrVisibleDayscomboBox.SelectedItem);
            Configuration.Calander.StartDayOfWeek = (DayOfWeek)global::System.Enum.Parse(typeof(DayOfWeek),
                                                                         FirstDayOfWeekcomboBox.Text, true);

            Configuration.Timenotation =
                (TimeNotation)
                global::System.Enum.Parse(typeof(TimeNotation), TimeNotationcomboBox.Text, true);
            DialogResult = DialogResult.OK;
        }

        private void ConfigurationForm_Load(object sender, EventArgs e)
        {
        }

        private void DeleteRemindMeDatabutton_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            RemindMeManager.DeleteImagesAndMetaData(dt, 3);
        }

        private void ConfigurationForm_Paint(object sender, PaintEventArgs e)
        {
        }

        private void RemindMeWizardbutton_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            CustomPropCalculation calc = null;


            calc = new CustomPropCalculation();
            double reslt = calc.GetCalculationFromText("((3+7)*(13-3))");
            MessageBox.Show(reslt.ToString());
        }

        private void TimeNotationcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!dontrefreshtimenot)
            {
                TimeNotation lastselectioninprevioustime =
                    (TimeNotation)
                    global::System.Enum.Parse(typeof(TimeNotation), TimeNotationcomboBox.Text, true);
                
                
            }
        }


        private void button1_Click_1(object sender, EventArgs e)
        {
            double test = 515.4444;
            decimal testd = (decimal) test;
            decimal the = ArithSym(testd, 2);
            MessageBox.Show(the.ToString());
        }

        public decimal ArithSym(decimal numToRound, int numOfDec)
        {
            const int ten = 10;
            const int zero = 0;
            const double point5 = 0.5;
            decimal D = numToRound;

            for (int i = 1; i <= numOfDec; i++)
                D = D * ten;

            if (D < zero)
            {
                D = D - (decimal) point5;
            }
            else
            {
                D = D + (decimal) point5;
            }
            D = (decimal) (int) D;
            for (int i = 1; i <= numOfDec; i++)
            {
                D = D/ten;

            }
            decimal result = D;
            return result;
        }

        private void EditFilterbutton_Click(object sender, EventArgs e)
        {
                     
        }

        private void AdvancedTitleSelectioncheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Configuration.RemindMe.AdvancedTitleSelection = AdvancedTitleSelectioncheckBox.Checked;
        }

        private void ClienttabPage_Click(object sender, EventArgs e)
        {
        }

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
        

        private void SelectMetaDataDirectorybutton_Click(object sender, EventArgs e)
        {
            string DriveOfInitialString = null;
            string NewDrive = null;
            string newmetapath = null;
            Thread thr = null;
            DriveOfInitialString = Directory.GetDirectoryRoot(MetaDataDirectory);
            folderBrowserDialog1.SelectedPath = MetaDataDirectory;
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            else
            {
                newmetapath = folderBrowserDialog1.SelectedPath;
                
                NewDrive = Directory.GetDirectoryRoot(newmetapath);
                if (DriveOfInitialString != NewDrive && WindowsInteraction.GetFreeDiskSpace(NewDrive) <= MetaDirectoryDataSizeOnDiskinMBytes)
                {
                    MessageBox.Show("Not enough hdd space on the destination location.");
                    return;
                }
                else
                {
                    
                    
                    
                    SourceFolder = MetaDataDirectory.Clone() as string;
                    DestinationFolder = newmetapath.Clone() as string;
                    MetaDataDirectorytextBox.Text = MakePathStringIntoAStringOfXcharachters(DestinationFolder, 45);
                    BFOrm = new BusyForm("Move MetaData","Service is being stopped.");
                    thr = new Thread(MoveMetaData);
                    thr.IsBackground = true;
                    thr.Start();
                    BFOrm.ShowDialog();
                    
                }

            }
        }

        private void SelectScreenshotDirectorybutton_Click(object sender, EventArgs e)
        {
            string DriveOfInitialString = null;
            string NewDrive = null;
            string newmetapath = null;
            Thread thr = null;

            DriveOfInitialString = Directory.GetDirectoryRoot(ScreenshotDirectory);
            
            folderBrowserDialog1.SelectedPath = ScreenshotDirectory;
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            else
            {
                newmetapath = folderBrowserDialog1.SelectedPath;
                
                NewDrive = Directory.GetDirectoryRoot(newmetapath);
                if (DriveOfInitialString != NewDrive &&
                    WindowsInteraction.GetFreeDiskSpace(NewDrive) <= ScreenshotDirectoryDataSizeOnDiskinMBytes)
                {
                    MessageBox.Show("Not enough hdd space on the destination location.");
                    return;
                }
                else
                {
                    SourceFolder = ScreenshotDirectory.Clone() as string;
                    DestinationFolder = newmetapath.Clone() as string;
                    ScreenshotDirectorytextBox.Text = MakePathStringIntoAStringOfXcharachters(DestinationFolder, 45);
                    BFOrm = new BusyForm("Move MetaData", "Service is being stopped.");
                    thr = new Thread(MoveScreenshots);
                    thr.IsBackground = true;
                    thr.Start();

                    BFOrm.ShowDialog();
                }

            }
        }

        private void MoveScreenshots()
        {
            RemindMeManager.StopService();
            BFOrm.Message = "Screenshots are being moved.";
            MoveFolder(SourceFolder, DestinationFolder);
            
            OnScreenshotDirectoryChanged(DestinationFolder.Clone() as string);
            RemindMeManager.StartService();
            ScreenshotDirectory = DestinationFolder.Clone() as string;
            BFOrm.ShouldCloseNow = true;
        }

        private void MoveMetaData()
        {
            RemindMeManager.StopService();
            BFOrm.Message = "MetaData is being moved.";
            MoveFolder(SourceFolder, DestinationFolder);
            
            
            OnMetadataDirectoryChanged(DestinationFolder.Clone() as string);
            RemindMeManager.StartService();
            MetaDataDirectory = DestinationFolder.Clone() as string;
            BFOrm.ShouldCloseNow = true;
        }

        private void DeleteMetaData()
        {
            RemindMeManager.StopService();
            BFOrm.Message = "MetaData is being deleted.";
            DateTime dt = DateTime.Now;
            RemindMeManager.DeleteMetadata(dt, 0);
            BFOrm.Message = "Service is being started.";
            RemindMeManager.StartService();
            MetaDirectoryDataSizeOnDiskinMBytes = 0;
            MetaDirectoryDataSizeOnDiskinBytes = 0;
            BeginInvoke((MethodInvoker)delegate { MetaDataSizeOnDiskLabel.Text = "0 MB"; });
            BFOrm.ShouldCloseNow = true;
        }

        private void DeleteScreenshots()
        {
            DateTime dt = DateTime.Now;
            RemindMeManager.DeleteScreenshots(dt, 0);
            ScreenshotDirectoryDataSizeOnDiskinMBytes = 0;
            ScreenshotDirectoryDataSizeOnDiskinBytes = 0;
            BeginInvoke((MethodInvoker)delegate { ScreenshotSizeOnDiskLabel.Text = "0 MB"; });
            BFOrm.ShouldCloseNow = true;
        }

        private void DeleteMetaData_Click(object sender, EventArgs e)
        {
            Thread thr = null;
            if (
                MessageBox.Show("Are you sure you want to delete the Metadata?", "Delete MetaData",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }
            else
            {
                BFOrm = new BusyForm("Delete MetaData", "Service is being stopped.");
                thr = new Thread(DeleteMetaData);
                thr.IsBackground = true;
                thr.Start();
                BFOrm.ShowDialog();
            }
        }

        private void DeleteScreenshot_Click(object sender, EventArgs e)
        {
            Thread thr = null;
            if (
                MessageBox.Show("Are you sure you want to delete the Screenshots?", "Delete Screenshots",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }
            else
            {
                BFOrm = new BusyForm("Delete Screenshots", "Screenshots are being deleted.");
                thr = new Thread(DeleteScreenshots);
                thr.IsBackground = true;
                thr.Start();
                BFOrm.ShowDialog();
            }
        }

        private void DaysMetadataSavedcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ServiceConfiguration.DaysMetaDataSaved = Convert.ToInt32(DaysMetadataSavedcomboBox.SelectedItem);
            int avSizeInMB = 1;
            string GBString = ConvertMBBytesToGBString(avSizeInMB * ServiceConfiguration.DaysMetaDataSaved);
            DaysMetadataSavedlabel.Text = ServiceConfiguration.DaysMetaDataSaved + @" * " + avSizeInMB +
                                          @" MB = " + GBString;
        }

        private void DaysScreenShotSavedcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ServiceConfiguration.DaysScreenshotsSaved = Convert.ToInt32(DaysScreenShotSavedcomboBox.SelectedItem);
            int avSizeInMB = 200;
            string GBString = ConvertMBBytesToGBString(avSizeInMB * ServiceConfiguration.DaysScreenshotsSaved);
            if (ServiceConfiguration.DaysScreenshotsSaved < 5)
            {
                DaysScreenShotSavedlabel.Text = ServiceConfiguration.DaysScreenshotsSaved + @" * " + avSizeInMB +
                                                @" MB = " + GBString;
            }
            else
            {
                DaysScreenShotSavedlabel.Text = ServiceConfiguration.DaysScreenshotsSaved + @" * " + avSizeInMB +
                                                @" MB = " + GBString;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!(components == null))
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.CheckBox TrayIcon3UsedcheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox NrVisbleHourscomboBox;
        private System.Windows.Forms.ComboBox NrVisibleDayscomboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox TimeNotationcomboBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox FirstDayOfWeekcomboBox;
        private IxlaVo.ProgramName1.Objects.Controls.QuestionmarkControl Questionmark;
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
        private System.Windows.Forms.TabPage RemindMePage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label DaysScreenShotSavedlabel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox DaysScreenShotSavedcomboBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button SelectScreenshotDirectorybutton;
        private System.Windows.Forms.TextBox ScreenshotDirectorytextBox;
        private System.Windows.Forms.GroupBox MetaDataGroupBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox DaysMetadataSavedcomboBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button SelectMetaDataDirectorybutton;
        private System.Windows.Forms.TextBox MetaDataDirectorytextBox;
        private IxlaVo.ProgramName1.Objects.Controls.QuestionmarkControl questionmarkControl1;
        private System.Windows.Forms.CheckBox AdvancedTitleSelectioncheckBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button DeleteScreenshotbutton;
        private System.Windows.Forms.Label DaysMetadataSavedlabel;
        private System.Windows.Forms.Button DeleteMetaDatabutton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label ScreenshotSizeOnDiskLabel;
        private System.Windows.Forms.Label MetaDataSizeOnDiskLabel;
        private System.Windows.Forms.Timer Waittimer;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage CalanderPage;
        private System.Windows.Forms.Button Okbutton;
        private System.Windows.Forms.Button Cancelbutton;
        private System.Windows.Forms.TabPage GeneralPage;
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.TimeNotationcomboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.RemindMePage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ScreenshotSizeOnDiskLabel = new System.Windows.Forms.Label();
            this.DeleteScreenshotbutton = new System.Windows.Forms.Button();
            this.DaysScreenShotSavedlabel = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.DaysScreenShotSavedcomboBox = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.SelectScreenshotDirectorybutton = new System.Windows.Forms.Button();
            this.ScreenshotDirectorytextBox = new System.Windows.Forms.TextBox();
            this.MetaDataGroupBox = new System.Windows.Forms.GroupBox();
            this.MetaDataSizeOnDiskLabel = new System.Windows.Forms.Label();
            this.DaysMetadataSavedlabel = new System.Windows.Forms.Label();
            this.DeleteMetaDatabutton = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.DaysMetadataSavedcomboBox = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SelectMetaDataDirectorybutton = new System.Windows.Forms.Button();
            this.MetaDataDirectorytextBox = new System.Windows.Forms.TextBox();
            this.questionmarkControl1 = new IxlaVo.ProgramName1.Objects.Controls.QuestionmarkControl();
            this.AdvancedTitleSelectioncheckBox = new System.Windows.Forms.CheckBox();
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
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.Waittimer = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.GeneralPage.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.TrayIcon1tabPage.SuspendLayout();
            this.TrayIcon2tabPage.SuspendLayout();
            this.TrayIcon3tabPage.SuspendLayout();
            this.RemindMePage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.MetaDataGroupBox.SuspendLayout();
            this.CalanderPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.GeneralPage);
            this.tabControl1.Controls.Add(this.RemindMePage);
            this.tabControl1.Controls.Add(this.CalanderPage);
            this.tabControl1.Location = new System.Drawing.Point(2, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(458, 349);
            this.tabControl1.TabIndex = 0;
            // 
            // GeneralPage
            // 
            this.GeneralPage.Controls.Add(this.tabControl2);
            this.GeneralPage.Controls.Add(this.Questionmark);
            this.GeneralPage.Controls.Add(this.TimeNotationcomboBox);
            this.GeneralPage.Controls.Add(this.label6);
            this.GeneralPage.Location = new System.Drawing.Point(4, 22);
            this.GeneralPage.Name = "GeneralPage";
            this.GeneralPage.Padding = new System.Windows.Forms.Padding(3);
            this.GeneralPage.Size = new System.Drawing.Size(450, 323);
            this.GeneralPage.TabIndex = 4;
            this.GeneralPage.Text = "General";
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.TrayIcon1tabPage);
            this.tabControl2.Controls.Add(this.TrayIcon2tabPage);
            this.tabControl2.Controls.Add(this.TrayIcon3tabPage);
            this.tabControl2.Location = new System.Drawing.Point(6, 77);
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
            this.Questionmark.Location = new System.Drawing.Point(424, 6);
            this.Questionmark.Name = "Questionmark";
            this.Questionmark.Size = new System.Drawing.Size(20, 20);
            this.Questionmark.TabIndex = 20;
            this.Questionmark.TabStop = false;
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
            this.label6.Location = new System.Drawing.Point(7, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "Time notation";
            // 
            // RemindMePage
            // 
            this.RemindMePage.Controls.Add(this.groupBox1);
            this.RemindMePage.Controls.Add(this.MetaDataGroupBox);
            this.RemindMePage.Controls.Add(this.questionmarkControl1);
            this.RemindMePage.Controls.Add(this.AdvancedTitleSelectioncheckBox);
            this.RemindMePage.Controls.Add(this.label1);
            this.RemindMePage.Location = new System.Drawing.Point(4, 22);
            this.RemindMePage.Name = "RemindMePage";
            this.RemindMePage.Padding = new System.Windows.Forms.Padding(3);
            this.RemindMePage.Size = new System.Drawing.Size(450, 323);
            this.RemindMePage.TabIndex = 0;
            this.RemindMePage.Text = "Remind Me ";
            this.RemindMePage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ScreenshotSizeOnDiskLabel);
            this.groupBox1.Controls.Add(this.DeleteScreenshotbutton);
            this.groupBox1.Controls.Add(this.DaysScreenShotSavedlabel);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.DaysScreenShotSavedcomboBox);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.SelectScreenshotDirectorybutton);
            this.groupBox1.Controls.Add(this.ScreenshotDirectorytextBox);
            this.groupBox1.Location = new System.Drawing.Point(6, 165);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(435, 124);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Screenshots";
            // 
            // ScreenshotSizeOnDiskLabel
            // 
            this.ScreenshotSizeOnDiskLabel.AutoSize = true;
            this.ScreenshotSizeOnDiskLabel.Location = new System.Drawing.Point(72, 95);
            this.ScreenshotSizeOnDiskLabel.Name = "ScreenshotSizeOnDiskLabel";
            this.ScreenshotSizeOnDiskLabel.Size = new System.Drawing.Size(32, 13);
            this.ScreenshotSizeOnDiskLabel.TabIndex = 32;
            this.ScreenshotSizeOnDiskLabel.Text = "0 MB";
            // 
            // DeleteScreenshotbutton
            // 
            this.DeleteScreenshotbutton.Location = new System.Drawing.Point(354, 95);
            this.DeleteScreenshotbutton.Name = "DeleteScreenshotbutton";
            this.DeleteScreenshotbutton.Size = new System.Drawing.Size(75, 23);
            this.DeleteScreenshotbutton.TabIndex = 31;
            this.DeleteScreenshotbutton.Text = "Delete";
            this.DeleteScreenshotbutton.UseVisualStyleBackColor = true;
            this.DeleteScreenshotbutton.Click += new System.EventHandler(this.DeleteScreenshot_Click);
            // 
            // DaysScreenShotSavedlabel
            // 
            this.DaysScreenShotSavedlabel.AutoSize = true;
            this.DaysScreenShotSavedlabel.Location = new System.Drawing.Point(223, 61);
            this.DaysScreenShotSavedlabel.Name = "DaysScreenShotSavedlabel";
            this.DaysScreenShotSavedlabel.Size = new System.Drawing.Size(70, 13);
            this.DaysScreenShotSavedlabel.TabIndex = 30;
            this.DaysScreenShotSavedlabel.Text = "300 mb * 3 = ";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 95);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 13);
            this.label13.TabIndex = 29;
            this.label13.Text = "Size on disk:";
            // 
            // DaysScreenShotSavedcomboBox
            // 
            this.DaysScreenShotSavedcomboBox.FormattingEnabled = true;
            this.DaysScreenShotSavedcomboBox.Location = new System.Drawing.Point(75, 58);
            this.DaysScreenShotSavedcomboBox.Name = "DaysScreenShotSavedcomboBox";
            this.DaysScreenShotSavedcomboBox.Size = new System.Drawing.Size(142, 21);
            this.DaysScreenShotSavedcomboBox.TabIndex = 28;
            this.DaysScreenShotSavedcomboBox.SelectedIndexChanged += new System.EventHandler(this.DaysScreenShotSavedcomboBox_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 61);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 13);
            this.label14.TabIndex = 27;
            this.label14.Text = "Days saved";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 28);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(49, 13);
            this.label15.TabIndex = 24;
            this.label15.Text = "Directory";
            // 
            // SelectScreenshotDirectorybutton
            // 
            this.SelectScreenshotDirectorybutton.Location = new System.Drawing.Point(354, 23);
            this.SelectScreenshotDirectorybutton.Name = "SelectScreenshotDirectorybutton";
            this.SelectScreenshotDirectorybutton.Size = new System.Drawing.Size(75, 23);
            this.SelectScreenshotDirectorybutton.TabIndex = 25;
            this.SelectScreenshotDirectorybutton.Text = "Select";
            this.SelectScreenshotDirectorybutton.UseVisualStyleBackColor = true;
            this.SelectScreenshotDirectorybutton.Click += new System.EventHandler(this.SelectScreenshotDirectorybutton_Click);
            // 
            // ScreenshotDirectorytextBox
            // 
            this.ScreenshotDirectorytextBox.Enabled = false;
            this.ScreenshotDirectorytextBox.Location = new System.Drawing.Point(75, 25);
            this.ScreenshotDirectorytextBox.Name = "ScreenshotDirectorytextBox";
            this.ScreenshotDirectorytextBox.Size = new System.Drawing.Size(269, 20);
            this.ScreenshotDirectorytextBox.TabIndex = 26;
            // 
            // MetaDataGroupBox
            // 
            this.MetaDataGroupBox.Controls.Add(this.MetaDataSizeOnDiskLabel);
            this.MetaDataGroupBox.Controls.Add(this.DaysMetadataSavedlabel);
            this.MetaDataGroupBox.Controls.Add(this.DeleteMetaDatabutton);
            this.MetaDataGroupBox.Controls.Add(this.label11);
            this.MetaDataGroupBox.Controls.Add(this.label10);
            this.MetaDataGroupBox.Controls.Add(this.DaysMetadataSavedcomboBox);
            this.MetaDataGroupBox.Controls.Add(this.label9);
            this.MetaDataGroupBox.Controls.Add(this.label5);
            this.MetaDataGroupBox.Controls.Add(this.SelectMetaDataDirectorybutton);
            this.MetaDataGroupBox.Controls.Add(this.MetaDataDirectorytextBox);
            this.MetaDataGroupBox.Location = new System.Drawing.Point(6, 35);
            this.MetaDataGroupBox.Name = "MetaDataGroupBox";
            this.MetaDataGroupBox.Size = new System.Drawing.Size(435, 124);
            this.MetaDataGroupBox.TabIndex = 27;
            this.MetaDataGroupBox.TabStop = false;
            this.MetaDataGroupBox.Text = "MetaData";
            // 
            // MetaDataSizeOnDiskLabel
            // 
            this.MetaDataSizeOnDiskLabel.AutoSize = true;
            this.MetaDataSizeOnDiskLabel.Location = new System.Drawing.Point(72, 95);
            this.MetaDataSizeOnDiskLabel.Name = "MetaDataSizeOnDiskLabel";
            this.MetaDataSizeOnDiskLabel.Size = new System.Drawing.Size(32, 13);
            this.MetaDataSizeOnDiskLabel.TabIndex = 34;
            this.MetaDataSizeOnDiskLabel.Text = "0 MB";
            // 
            // DaysMetadataSavedlabel
            // 
            this.DaysMetadataSavedlabel.AutoSize = true;
            this.DaysMetadataSavedlabel.Location = new System.Drawing.Point(223, 61);
            this.DaysMetadataSavedlabel.Name = "DaysMetadataSavedlabel";
            this.DaysMetadataSavedlabel.Size = new System.Drawing.Size(58, 13);
            this.DaysMetadataSavedlabel.TabIndex = 33;
            this.DaysMetadataSavedlabel.Text = "1 mb * 3 = ";
            // 
            // DeleteMetaDatabutton
            // 
            this.DeleteMetaDatabutton.Location = new System.Drawing.Point(354, 90);
            this.DeleteMetaDatabutton.Name = "DeleteMetaDatabutton";
            this.DeleteMetaDatabutton.Size = new System.Drawing.Size(75, 23);
            this.DeleteMetaDatabutton.TabIndex = 32;
            this.DeleteMetaDatabutton.Text = "Delete";
            this.DeleteMetaDatabutton.UseVisualStyleBackColor = true;
            this.DeleteMetaDatabutton.Click += new System.EventHandler(this.DeleteMetaData_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(241, 61);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(0, 13);
            this.label11.TabIndex = 30;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 95);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 13);
            this.label10.TabIndex = 29;
            this.label10.Text = "Size on disk:";
            // 
            // DaysMetadataSavedcomboBox
            // 
            this.DaysMetadataSavedcomboBox.FormattingEnabled = true;
            this.DaysMetadataSavedcomboBox.Location = new System.Drawing.Point(75, 58);
            this.DaysMetadataSavedcomboBox.Name = "DaysMetadataSavedcomboBox";
            this.DaysMetadataSavedcomboBox.Size = new System.Drawing.Size(142, 21);
            this.DaysMetadataSavedcomboBox.TabIndex = 28;
            this.DaysMetadataSavedcomboBox.SelectedIndexChanged += new System.EventHandler(this.DaysMetadataSavedcomboBox_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 13);
            this.label9.TabIndex = 27;
            this.label9.Text = "Days saved";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Directory";
            // 
            // SelectMetaDataDirectorybutton
            // 
            this.SelectMetaDataDirectorybutton.Location = new System.Drawing.Point(354, 23);
            this.SelectMetaDataDirectorybutton.Name = "SelectMetaDataDirectorybutton";
            this.SelectMetaDataDirectorybutton.Size = new System.Drawing.Size(75, 23);
            this.SelectMetaDataDirectorybutton.TabIndex = 25;
            this.SelectMetaDataDirectorybutton.Text = "Select";
            this.SelectMetaDataDirectorybutton.UseVisualStyleBackColor = true;
            this.SelectMetaDataDirectorybutton.Click += new System.EventHandler(this.SelectMetaDataDirectorybutton_Click);
            // 
            // MetaDataDirectorytextBox
            // 
            this.MetaDataDirectorytextBox.Enabled = false;
            this.MetaDataDirectorytextBox.Location = new System.Drawing.Point(75, 25);
            this.MetaDataDirectorytextBox.Name = "MetaDataDirectorytextBox";
            this.MetaDataDirectorytextBox.Size = new System.Drawing.Size(273, 20);
            this.MetaDataDirectorytextBox.TabIndex = 26;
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
            this.AdvancedTitleSelectioncheckBox.Location = new System.Drawing.Point(6, 295);
            this.AdvancedTitleSelectioncheckBox.Name = "AdvancedTitleSelectioncheckBox";
            this.AdvancedTitleSelectioncheckBox.Size = new System.Drawing.Size(141, 17);
            this.AdvancedTitleSelectioncheckBox.TabIndex = 12;
            this.AdvancedTitleSelectioncheckBox.Text = "Advanced title Selection";
            this.AdvancedTitleSelectioncheckBox.UseVisualStyleBackColor = true;
            this.AdvancedTitleSelectioncheckBox.CheckedChanged += new System.EventHandler(this.AdvancedTitleSelectioncheckBox_CheckedChanged);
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
            this.CalanderPage.Size = new System.Drawing.Size(450, 323);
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
            this.label3.Location = new System.Drawing.Point(7, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Number of visible days";
            // 
            // NrVisibleDayscomboBox
            // 
            this.NrVisibleDayscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NrVisibleDayscomboBox.FormattingEnabled = true;
            this.NrVisibleDayscomboBox.Location = new System.Drawing.Point(126, 43);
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
            this.Okbutton.Location = new System.Drawing.Point(281, 373);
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
            this.Cancelbutton.Location = new System.Drawing.Point(377, 373);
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
            // Waittimer
            // 
            this.Waittimer.Enabled = true;
            // 
            // ConfigurationForm
            // 
            this.AcceptButton = this.Okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancelbutton;
            this.ClientSize = new System.Drawing.Size(462, 404);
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
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.MetaDataGroupBox.ResumeLayout(false);
            this.MetaDataGroupBox.PerformLayout();
            this.CalanderPage.ResumeLayout(false);
            this.CalanderPage.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
