/*
 * Keeps the run type (Light, Trial or Full) and the day the trial began, in a small file beside
 * the configuration, and the limits of the Light version. The serial form is due while no run type
 * has been chosen, and the version decider once the trial has run out. No key check exists in this
 * program, so a Full run type is never taken from the file.
 */
using System;
using System.Globalization;
using System.IO;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace IxlaVo.ProgramName1.Objects
{
    public class RunTypeManager
    {
        /// <summary>
        /// How many days the trial lasts.
        /// </summary>
        public const int TrialDays = 30;
        /// <summary>
        /// The limits of the Light version.
        /// </summary>
        public int LightNroffScreenshotFilters = 5;
        public int LightNroffProjects = 3;
        public int lightNroffTaskCategorys = 5;
        public int LightNroffMaxDaysScreenShotsSaved = 3;

        private const string RunTypeFileName = "RunType.txt";
        private string RunTypeFile;
        private bool RunTypeChosen;
        private RunTypes CurrentRunType;
        private DateTime TrialStart;

        public RunTypeManager()
        {
            RunTypeFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, RunTypeFileName);
            CurrentRunType = RunTypes.Trial;
            TrialStart = DateTime.Today;
            Load();
        }

        /// <summary>
        /// True while no run type has been chosen yet (the first run).
        /// </summary>
        public bool ShowSerialInputForm
        {
            get { return !RunTypeChosen; }
        }

        /// <summary>
        /// True once the trial has run out; a trial start after today counts as run out too.
        /// </summary>
        public bool ShowVersionDeciderForm
        {
            get
            {
                return RunTypeChosen && CurrentRunType == RunTypes.Trial &&
                    (DateTime.Today >= TrialStart.AddDays(TrialDays) || TrialStart > DateTime.Today);
            }
        }

        public RunTypes GetCurrentRunType()
        {
            return CurrentRunType;
        }

        /// <summary>
        /// Chooses the run type and stores it; the trial's start is the day of the first choice.
        /// </summary>
        public void SetRunModus(RunTypes RunType)
        {
            if (!RunTypeChosen)
            {
                TrialStart = DateTime.Today;
            }
            CurrentRunType = RunType;
            RunTypeChosen = true;
            File.WriteAllLines(RunTypeFile, new string[] { RunType.ToString(), TrialStart.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) });
        }

        private void Load()
        {
            if (!File.Exists(RunTypeFile))
            {
                return;
            }
            string[] Lines = File.ReadAllLines(RunTypeFile);
            RunTypes RunType;
            DateTime Start;
            if (Lines.Length >= 2 && Enum.TryParse(Lines[0], out RunType) && RunType != RunTypes.Full &&
                DateTime.TryParseExact(Lines[1], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out Start))
            {
                CurrentRunType = RunType;
                TrialStart = Start;
                RunTypeChosen = true;
            }
        }
    }
}
