/*
 * The "Remind Me" side of the program. It reads what the capture service records: one file a day,
 * RemindMeConfiguration.MetaDataDirectory/yyyy-MM-dd.xml, the XmlSerializer form of a
 * RemindMeMetaDataList, and the screenshots those records name, in
 * ScreenshotDirectory/yyyy-MM-dd/<ScreenshotName>. It keeps the screenshot display filters (in
 * MainConfiguration.Directory/<ScreenShotDisplayFilterListFileName>) and hands the privacy filters
 * on to the Database. It deletes old days, starts and stops the capture service (here the stand-in
 * of stubs/RemindMeService) and turns the time recorded for linked filters into tasks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace IxlaVo.ProgramName1.Objects.RemindMe
{
    public class RemindMeManager : IDisposable
    {
        /// <summary>
        /// The capture service's program, in the program's own folder.
        /// </summary>
        public const string ServiceFileName = "RemindMeService.exe";
        private const string DayFormat = "yyyy-MM-dd";

        private Database DB;
        private MainConfiguration MC;
        private DateTime CurrentDateTime;
        private RemindMeMetaDataList CurrentDay;
        private RemindMeScreenShotDisplayFilterList ScreenShotFilters;
        private Process ServiceProcess;

        public RemindMeManager(Database DB, MainConfiguration Configuration)
        {
            this.DB = DB;
            MC = Configuration;
            ScreenShotFilters = new RemindMeScreenShotDisplayFilterList();
            ScreenShotFilters = Database.LoadXMLFile<RemindMeScreenShotDisplayFilterList>(GetScreenShotDisplayFilterListPath()) ?? ScreenShotFilters;
            SetCurrentDateTime(DateTime.Today);
        }

        #region The day's records

        public void SetCurrentDateTime(ValueType Day)
        {
            CurrentDateTime = ((DateTime)Day).Date;
            ReloadDay();
        }

        public ValueType GetCurrentDateTime()
        {
            return CurrentDateTime;
        }

        public void ReloadDay()
        {
            CurrentDay = ReadDay(CurrentDateTime);
        }

        /// <summary>
        /// The current day's records, in the order of their time.
        /// </summary>
        public RemindMeMetaDataList GetRemindMeMetaDataList()
        {
            return CurrentDay;
        }

        /// <summary>
        /// The times, from MinHour up to MaxHour o'clock, of the current day's records of the event
        /// (None: any event) whose window title matches Title.
        /// </summary>
        public List<ExtendedPrememberDateTime> GetPrememberDataTimes(int MinHour, int MaxHour, RemindMeEvents Event, string Title)
        {
            List<ExtendedPrememberDateTime> Output = new List<ExtendedPrememberDateTime>();
            foreach (RemindMeMetaData Record in CurrentDay)
            {
                int Seconds = Record.ExtendedPrememberDateTime.TimeToSeconds();
                if (Seconds >= MinHour * 3600 && Seconds <= MaxHour * 3600 && Matches(Record, Event, Title))
                    Output.Add(Record.ExtendedPrememberDateTime);
            }
            return Output;
        }

        /// <summary>
        /// The last record with a screenshot at or before the time of day, or null.
        /// </summary>
        public RemindMeMetaData GetScreenshotAtOrBefore(int Seconds)
        {
            return CurrentDay.LastOrDefault(Record => HasScreenshot(Record) && Record.ExtendedPrememberDateTime.TimeToSeconds() <= Seconds);
        }

        /// <summary>
        /// The record with a screenshot after Current (the first of the day when Current is null), or null.
        /// </summary>
        public RemindMeMetaData GetNextScreenshot(RemindMeMetaData Current)
        {
            return CurrentDay.Skip(CurrentDay.IndexOf(Current) + 1).FirstOrDefault(HasScreenshot);
        }

        /// <summary>
        /// The record with a screenshot before Current, or null.
        /// </summary>
        public RemindMeMetaData GetPreviousScreenshot(RemindMeMetaData Current)
        {
            return CurrentDay.Take(Math.Max(CurrentDay.IndexOf(Current), 0)).LastOrDefault(HasScreenshot);
        }

        /// <summary>
        /// The screenshot of a record of the current day, or null when its file is not there. The
        /// file is read into memory, so it is not held open.
        /// </summary>
        public Image GetScreenshot(RemindMeMetaData Record)
        {
            string FileName = Path.Combine(GetScreenshotDayDirectory(CurrentDateTime), Record.ScreenshotName);
            if (!File.Exists(FileName))
                return null;
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(FileName)));
        }

        /// <summary>
        /// Each window title of the current day once, with the number of its records.
        /// </summary>
        public BasicTitleInfoList GetAllTitlesAndNumber()
        {
            BasicTitleInfoList Output = new BasicTitleInfoList();
            foreach (RemindMeMetaData Record in CurrentDay)
            {
                BasicTitleInfo Info = Output.Find(Title => Title.Title == Record.Title);
                if (Info == null)
                {
                    Info = new BasicTitleInfo(Record.Title, Record.Title, Record.Title, 0);
                    Output.Add(Info);
                }
                Info.Amount++;
            }
            return Output;
        }

        /// <summary>
        /// The titles as a tree with the wildcard at the end, word by word: "Inbox*" holds
        /// "Inbox -*", which in the end holds the whole title.
        /// </summary>
        public BasicTitleInfoList GetTitlesAndNumberWithWildCardsEnd(BasicTitleInfoList Titles)
        {
            return GetTitlesAndNumberWithWildCards(Titles, true);
        }

        /// <summary>
        /// As GetTitlesAndNumberWithWildCardsEnd, from the last word back: "*Thunderbird" holds
        /// "*Mozilla Thunderbird".
        /// </summary>
        public BasicTitleInfoList GetTitlesAndNumberWithWildCardsBegin(BasicTitleInfoList Titles)
        {
            return GetTitlesAndNumberWithWildCards(Titles, false);
        }

        private static BasicTitleInfoList GetTitlesAndNumberWithWildCards(BasicTitleInfoList Titles, bool WildCardAtEnd)
        {
            BasicTitleInfoList Output = new BasicTitleInfoList();
            foreach (BasicTitleInfo Title in Titles)
            {
                string[] Words = Title.Title.Split(' ');
                BasicTitleInfoList Level = Output;
                for (int i = 1; i <= Words.Length; i++)
                {
                    string Part = WildCardAtEnd ? string.Join(" ", Words, 0, i) : string.Join(" ", Words, Words.Length - i, i);
                    string Full = i == Words.Length ? Part : (WildCardAtEnd ? Part + "*" : "*" + Part);
                    BasicTitleInfo Node = Level.Find(Info => Info.FullTitleWithWildCard == Full);
                    if (Node == null)
                    {
                        Node = new BasicTitleInfo(Part, Full, Full, 0);
                        Node.AssignedObject = new BasicTitleInfoList();
                        Level.Add(Node);
                    }
                    Node.Amount += Title.Amount;
                    Level = Node.AssignedObject as BasicTitleInfoList;
                }
            }
            return Output;
        }

        #endregion

        #region Screenshot display filters

        /// <summary>
        /// The filter list itself: changes to it count at once; SaveScreenShotDisplayFilterListFileName stores them.
        /// </summary>
        public RemindMeScreenShotDisplayFilterList GetScreenShotFilters()
        {
            return ScreenShotFilters;
        }

        public void SetScreenShotFilterList(RemindMeScreenShotDisplayFilterList ScreenShotFilters)
        {
            this.ScreenShotFilters = ScreenShotFilters;
        }

        public void SaveScreenShotDisplayFilterListFileName()
        {
            Database.SaveXMLFIle(GetScreenShotDisplayFilterListPath(), ScreenShotFilters, typeof(RemindMeScreenShotDisplayFilterList));
        }

        /// <summary>
        /// Keeps the first Max filters.
        /// </summary>
        public void TrimDownScreenshotFilterList(int Max)
        {
            if (ScreenShotFilters.Count > Max)
                ScreenShotFilters.RemoveRange(Max, ScreenShotFilters.Count - Max);
        }

        #endregion

        #region Privacy filters

        public PrivacyFilterList GetPrivacyFilters()
        {
            return DB.GetPrivacyFilters();
        }

        public int AddPrivacyFilter(PrivacyFilter Filter)
        {
            return DB.InsertPrivacyFilter(Filter);
        }

        public bool UpdatePrivacyFilter(PrivacyFilter Filter, int id)
        {
            return DB.UpdatePrivacyFilter(Filter, id);
        }

        public bool DeletePrivacyFilter(int id)
        {
            return DB.DeletePrivacyFilter(id);
        }

        public void DeleteAllPrivacyFilters()
        {
            DB.DeleteAllPrivacyFilters();
        }

        public void SavePrivacyFilterList()
        {
            DB.SavePrivacyFilterList();
        }

        #endregion

        #region Capture service

        /// <summary>
        /// Starts the capture service's program (under mono where Windows is not), unless it runs.
        /// </summary>
        public void StartService()
        {
            if (ServiceProcess != null && !ServiceProcess.HasExited)
                return;
            string Service = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServiceFileName);
            ProcessStartInfo StartInfo = Environment.OSVersion.Platform == PlatformID.Win32NT
                ? new ProcessStartInfo(Service) : new ProcessStartInfo("mono", "\"" + Service + "\"");
            StartInfo.UseShellExecute = false;
            StartInfo.CreateNoWindow = true;
            ServiceProcess = Process.Start(StartInfo);
        }

        /// <summary>
        /// Stops the capture service that StartService started.
        /// </summary>
        public void StopService()
        {
            if (ServiceProcess == null)
                return;
            if (!ServiceProcess.HasExited)
            {
                ServiceProcess.Kill();
                ServiceProcess.WaitForExit();
            }
            ServiceProcess.Dispose();
            ServiceProcess = null;
        }

        public void RestartService()
        {
            StopService();
            StartService();
        }

        #endregion

        #region Deleting

        /// <summary>
        /// Deletes the screenshot folders of the days up to Date less Keep days, so that Keep days
        /// stay, Date's own among them; 0 keeps none.
        /// </summary>
        public void DeleteScreenshots(DateTime Date, int Keep)
        {
            if (Directory.Exists(MC.RemindMe.ScreenshotDirectory))
                foreach (string Day in DaysToDelete(Directory.GetDirectories(MC.RemindMe.ScreenshotDirectory), Date, Keep))
                    Directory.Delete(Day, true);
        }

        /// <summary>
        /// Deletes the record files of the days up to Date less Keep days, as DeleteScreenshots.
        /// </summary>
        public void DeleteMetadata(DateTime Date, int Keep)
        {
            if (Directory.Exists(MC.RemindMe.MetaDataDirectory))
                foreach (string Day in DaysToDelete(Directory.GetFiles(MC.RemindMe.MetaDataDirectory, "*.xml"), Date, Keep))
                    File.Delete(Day);
            ReloadDay();
        }

        public void DeleteImagesAndMetaData(DateTime Date, int Keep)
        {
            DeleteScreenshots(Date, Keep);
            DeleteMetadata(Date, Keep);
        }

        private static List<string> DaysToDelete(string[] Entries, DateTime Date, int Keep)
        {
            List<string> Output = new List<string>();
            foreach (string Entry in Entries)
            {
                DateTime Day;
                if (DateTime.TryParseExact(Path.GetFileNameWithoutExtension(Entry), DayFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out Day)
                    && Day <= Date.Date.AddDays(-Keep))
                    Output.Add(Entry);
            }
            return Output;
        }

        #endregion

        #region Auto add tasks

        /// <summary>
        /// For each day from FirstDate to LastDate, the time in which the window titles of a filter
        /// linked to a task category were recorded becomes tasks of that category: a record counts
        /// from its time, rounded to the nearest quarter hour, to the next record's, and at least its
        /// own quarter. A quarter goes to the first filter in the list that claims it, and quarters
        /// that already hold a task are left alone. The tasks take the filter's name as title.
        /// </summary>
        public void AutoAddTasks(ValueType FirstDate, ValueType LastDate, TaskManager TaskManager)
        {
            for (DateTime Day = ((DateTime)FirstDate).Date; Day <= ((DateTime)LastDate).Date; Day = Day.AddDays(1))
            {
                RemindMeMetaDataList Records = ReadDay(Day);
                RemindMeScreenShotDisplayFilter[] Quarters = new RemindMeScreenShotDisplayFilter[24 * 4];
                foreach (RemindMeScreenShotDisplayFilter Filter in ScreenShotFilters)
                {
                    if (Filter.Categoryid == -1)
                        continue;
                    for (int i = 0; i < Records.Count; i++)
                    {
                        if (!Matches(Records[i], Filter.RemindMeEvent, Filter.Title))
                            continue;
                        int Begin = GetQuarter(Records[i], TaskManager);
                        int End = i + 1 < Records.Count ? Math.Max(GetQuarter(Records[i + 1], TaskManager), Begin + 1) : Begin + 1;
                        for (int Quarter = Begin; Quarter < End && Quarter < Quarters.Length; Quarter++)
                            if (Quarters[Quarter] == null && TaskManager.GetTaskAtTime(QuarterTime(Day, Quarter)) == null)
                                Quarters[Quarter] = Filter;
                    }
                }
                for (int Quarter = 0; Quarter < Quarters.Length; Quarter++)
                {
                    RemindMeScreenShotDisplayFilter Filter = Quarters[Quarter];
                    if (Filter == null)
                        continue;
                    int Begin = Quarter;
                    while (Quarter + 1 < Quarters.Length && Quarters[Quarter + 1] == Filter)
                        Quarter++;
                    TaskManager.AddTask(new Task(Filter.Projectid, Filter.Categoryid, -1, Filter.Name, "", QuarterTime(Day, Begin), QuarterTime(Day, Quarter + 1)));
                }
            }
        }

        private static int GetQuarter(RemindMeMetaData Record, TaskManager TaskManager)
        {
            return (Record.ExtendedPrememberDateTime.Hour * 60 + TaskManager.ConvertMinuteToNearest15(Record.ExtendedPrememberDateTime.Minute)) / 15;
        }

        private static PrememberDateTime QuarterTime(DateTime Day, int Quarter)
        {
            return new PrememberDateTime(Day.Year, Day.Month, Day.Day, Quarter / 4, Quarter % 4 * 15);
        }

        #endregion

        public void Dispose()
        {
            StopService();
        }

        #region Helpers

        private RemindMeMetaDataList ReadDay(DateTime Day)
        {
            RemindMeMetaDataList Output = new RemindMeMetaDataList();
            string FileName = Path.Combine(MC.RemindMe.MetaDataDirectory, Day.ToString(DayFormat, CultureInfo.InvariantCulture) + ".xml");
            RemindMeMetaDataList Records = Database.LoadXMLFile<RemindMeMetaDataList>(FileName);
            if (Records != null)
                Output.AddRange(Records.OrderBy(Record => Record.ExtendedPrememberDateTime.TimeToSeconds()));
            return Output;
        }

        private string GetScreenshotDayDirectory(DateTime Day)
        {
            return Path.Combine(MC.RemindMe.ScreenshotDirectory, Day.ToString(DayFormat, CultureInfo.InvariantCulture));
        }

        private string GetScreenShotDisplayFilterListPath()
        {
            return Path.Combine(MC.Directory, MC.RemindMe.ScreenShotDisplayFilterListFileName);
        }

        private static bool HasScreenshot(RemindMeMetaData Record)
        {
            return !string.IsNullOrEmpty(Record.ScreenshotName);
        }

        private static bool Matches(RemindMeMetaData Record, RemindMeEvents Event, string Title)
        {
            return (Event == RemindMeEvents.None || Record.RemindMeEvent == Event) && TitleMatches(Title, Record.Title);
        }

        /// <summary>
        /// A leading * lets any text go before the rest of the filter, a trailing * any text after it.
        /// </summary>
        private static bool TitleMatches(string Filter, string Title)
        {
            bool AnyBegin = Filter.StartsWith("*");
            bool AnyEnd = Filter.Length > 1 && Filter.EndsWith("*");
            string Core = Filter.Substring(AnyBegin ? 1 : 0, Filter.Length - (AnyBegin ? 1 : 0) - (AnyEnd ? 1 : 0));
            if (AnyBegin && AnyEnd)
                return Title.Contains(Core);
            if (AnyBegin)
                return Title.EndsWith(Core, StringComparison.Ordinal);
            if (AnyEnd)
                return Title.StartsWith(Core, StringComparison.Ordinal);
            return Title == Core;
        }

        #endregion
    }
}
