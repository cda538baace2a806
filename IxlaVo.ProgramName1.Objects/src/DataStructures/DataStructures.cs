/*
 * Holds typed property values, cloneable lists of tasks, categories, projects and reminder
 * records, and a time of day with seconds. CustomProperty keeps either a number or a text value,
 * and whichever Set overload ran last decides which; the copy constructors read that flag to copy
 * the right one. Each list's Clone walks its items in order and adds each item's own Clone, so the
 * copy holds new element objects rather than shared ones. RemindMeMetaData clones the date-time it
 * is given, so later changes to the caller's object do not reach it. The id lookups scan from the
 * front and return the first match or -1.
 */
using IxlaVo.ProgramName1;
using System.Data.SqlTypes;

namespace IxlaVo.ProgramName1.Objects.DataStructures
{
    public partial class CustomProperty : BasicProperty
    {

        /// <summary>
        /// Holds the text value. Set(double) empties it, so after a numeric Set GetValue returns
        /// the empty string.
        /// </summary>
        public string StringValue;
        public bool IsString;
        /// <summary>
        /// Holds the numeric value. It only means something while IsValueCalculated is true,
        /// because Set(string) leaves it unchanged rather than clearing it.
        /// </summary>
        private double CalculatedValue;
        private bool IsValueCalculated;

        public Enums.CustomPropertyTypes CustomPropertyType;
        public Enums.CustomPropertyDisplayString CustomPropertyDisplayString;

        /// <summary>
        /// Record id. The constructors that take a name and command, and the parameterless one, set
        /// it to -1. The copy constructor without an id argument keeps the source's id.
        /// </summary>
        public int id;

        /// <summary>
        /// Copies the source property but gives the copy the supplied id. Name and Command are read
        /// through Clone, so a null Name or Command on the source throws NullReferenceException.
        /// The value goes through the matching Set overload, which rebuilds IsString and the
        /// calculated flag instead of copying those fields directly.
        /// </summary>
        public CustomProperty(int id, CustomProperty CustomProp)
        {
            this.id = id;
            Name = CustomProp.Name.Clone() as string;
            Command = CustomProp.Command.Clone() as string;
            CustomPropertyType = CustomProp.CustomPropertyType;
            CustomPropertyDisplayString = CustomProp.CustomPropertyDisplayString;
            if (CustomProp.IsValueACalculatedValue())
            {
                Set(CustomProp.GetCalculatedValue());
            }
            else
            {
                Set(CustomProp.GetValue());
            }
        }

        /// <summary>
        /// Makes the same copy as the id-taking constructor but keeps the source id. Clone uses
        /// this constructor, so a cloned property keeps its id.
        /// </summary>
        public CustomProperty(CustomProperty CustomProp)
        {
            id = CustomProp.id;
            Name = CustomProp.Name.Clone() as string;
            Command = CustomProp.Command.Clone() as string;
            CustomPropertyType = CustomProp.CustomPropertyType;
            CustomPropertyDisplayString = CustomProp.CustomPropertyDisplayString;
            if (CustomProp.IsValueACalculatedValue())
            {
                Set(CustomProp.GetCalculatedValue());
            }
            else
            {
                Set(CustomProp.GetValue());
            }
        }

        /// <summary>
        /// For numeric construction, Set(double) marks the value as calculated and leaves
        /// StringValue empty.
        /// </summary>
        public CustomProperty(string Name, string Command, Enums.CustomPropertyTypes CustomPropertyType, Enums.CustomPropertyDisplayString CustomPropertyDisplayString, double Value)
        {
            id = -1;
            this.Name = Name;
            this.Command = Command;
            this.CustomPropertyType = CustomPropertyType;
            this.CustomPropertyDisplayString = CustomPropertyDisplayString;

            Set(Value);
        }

        /// <summary>
        /// For text construction, Set(string) decides IsString from the given value.
        /// </summary>
        public CustomProperty(string Name, string Command, Enums.CustomPropertyTypes CustomPropertyType, Enums.CustomPropertyDisplayString CustomPropertyDisplayString, string Value)
        {
            id = -1;
            this.Name = Name;
            this.Command = Command;
            this.CustomPropertyType = CustomPropertyType;
            this.CustomPropertyDisplayString = CustomPropertyDisplayString;
            Set(Value);
        }

        /// <summary>
        /// Works like the text constructor above but uses the Default display string.
        /// </summary>
        public CustomProperty(string Name, string Command, Enums.CustomPropertyTypes CustomPropertyType, string Value)
        {
            id = -1;
            this.Name = Name;
            this.Command = Command;
            this.CustomPropertyType = CustomPropertyType;
            this.CustomPropertyDisplayString = Enums.CustomPropertyDisplayString.Default;
            Set(Value);
        }

        /// <summary>
        /// Creates an empty property of Calculation type that holds an empty text value.
        /// IsValueACalculatedValue is therefore false even though the type is Calculation.
        /// </summary>
        public CustomProperty()
        {
            id = -1;
            Name = "";
            Command = "";
            CustomPropertyType = Enums.CustomPropertyTypes.Calculation;            
            CustomPropertyDisplayString = Enums.CustomPropertyDisplayString.Default;
            Set("");
        }

        public double GetCalculatedValue()
        {
            double Data = CalculatedValue;
            return Data;
        }

        /// <summary>
        /// Returns the same text as GetStringFromValue. After Set(double) this is the empty string.
        /// </summary>
        public string GetValue()
        {
            string Data = StringValue.Clone() as string;
            return Data;
        }

        public string GetStringFromValue()
        {
            string Data = StringValue.Clone() as string;
            return Data;
        }

        /// <summary>
        /// Switches the property to numeric mode. The text is cleared and IsString is forced to
        /// false, so a number is never reported as a string.
        /// </summary>
        public void Set(double Value)
        {
            CalculatedValue = Value;
            StringValue = "";
            IsValueCalculated = true;
            IsString = false;
        }

        /// <summary>
        /// Switches the property to text mode. A null Value throws NullReferenceException at the
        /// Clone call before any field changes. CalculatedValue keeps whatever it held, so callers
        /// must check IsValueACalculatedValue rather than trust the number.
        /// </summary>
        public void Set(string Value)
        {
            
            StringValue = Value.Clone() as string;
            IsValueCalculated = false;

            // IsString follows IsValueAstring's result for this text and does not depend on
            // CustomPropertyType.
            if (IsValueAstring(Value))
            {
                IsString = true;

            }
            else
            {
                IsString = false;
            }
        }

        public bool IsValueACalculatedValue()
        {
            bool Data = IsValueCalculated;
            return Data;
        }

        /// <summary>
        /// Only the name and command carry over; the type, display string and value are dropped.
        /// </summary>
        public BasicProperty ToBasicProperty()
        {
            BasicProperty BasicProp = new BasicProperty(Name.Clone() as string, Command.Clone() as string);
            return BasicProp;
        }

        /// <summary>
        /// Adds to the number without touching IsValueCalculated. On a property in text mode the
        /// sum is stored, but the copy constructors copy the text instead, so the sum is lost on
        /// clone.
        /// </summary>
        public void AddValueToCalculatedValue(int Value)
        {
            CalculatedValue = CalculatedValue + Value;
        }

        public bool IsValueAString()
        {            
            bool Data = IsString;
            return Data;
        }

        public override object Clone()
        {
            object rCustomProperty = new CustomProperty(this);
            return rCustomProperty;
        }

        /// <summary>
        /// Formats a number for display. Default uses double.ToString with the current culture,
        /// Currency rounds to two places through ArithSym, and any other display value rounds to a
        /// whole number. The cast to decimal throws OverflowException for NaN, infinity or a
        /// magnitude beyond decimal's range. Example: Currency with 12.345 gives ArithSym(12.345,
        /// 2) = 12.35.
        /// </summary>
        public static string ConvertToDisplayValue(Enums.CustomPropertyDisplayString DisplayString, double value)
        {
            string rw;
            switch (DisplayString)
            {
                case Enums.CustomPropertyDisplayString.Default:
                    rw = value.ToString();
                    break;
                case Enums.CustomPropertyDisplayString.Currency:
                    decimal WIP;

                    WIP = ArithSym((decimal)value, 2);

                    rw = WIP.ToString();
                    break;
                default:
                    decimal WIP2;

                    WIP2 = ArithSym((decimal)value, 0);

                    rw = WIP2.ToString();
                    break;
            }
            return rw;
        }

        /// <summary>
        /// Rounds half away from zero. It scales up by 10 per decimal place, moves 0.5 away from
        /// zero, truncates toward zero with an int cast, then scales back. Example with 2 places:
        /// -1.005 becomes -100.5, then -101.0, then -101, then -1.01. A numOfDec of zero or less
        /// skips both loops and rounds to a whole number.
        /// </summary>
        public static decimal ArithSym(decimal numToRound, int numOfDec)
        {
            const int ten = 10;
            const int zero = 0;
            const double point5 = 0.5;
  
            decimal testNum = numToRound;
                  
            for (int i = 1; i <= numOfDec; i++) 
            {
                decimal decmath = (decimal)ten;
                testNum *= decmath;
            }

            // The shift goes to the far side of zero so that the truncation below rounds halves
            // outward on both signs.
            if (testNum < zero) 
	        {
                decimal op = (decimal)point5;
                testNum -= op;
	        }
            else
	        {
                decimal op = (decimal)point5;
                testNum += op;
	        }
    

            // The int cast throws OverflowException when the scaled value exceeds int's range, so
            // with 2 places any magnitude above about 21,474,836 fails.
            testNum = (int)(testNum);
    
            for (int i = 1; i <= numOfDec; i++) 
            {
                decimal decmath = (decimal)ten;
                testNum /= decmath;
            }
            return testNum;
        }

        /// <summary>
        /// Formats a minute count as hours plus zero-padded minutes. The loop counts whole hours by
        /// repeated subtraction, then those hours are removed from the original count. Example: 135
        /// gives Hour 2 and Minutes 15, so "2:15", and 65 gives "1:05". A count of zero or less
        /// skips the loop and leaves Hour at 0. The method uses no instance state.
        /// </summary>
        public string TimeInMinutesToHourMinString(int Minutes)
        {
            int Hour = 0;
            string Output;

            int Minutesi = Minutes;

            while(Minutesi > 59)
            {
                Minutesi = Minutesi - 60;
                Hour++;                
            }

            
            Minutes = Minutes - Hour * 60;

            if(Minutes < 10)
            {
                Output = Hour.ToString() + ":0" + Minutes.ToString();
            }
            else
            {
                Output = Hour.ToString() + ":" + Minutes.ToString();
            }

            return Output;
        }
    }

    public class CustomPropertyList : System.Collections.Generic.List<CustomProperty>, System.ICloneable
    {
        /// <summary>
        /// Builds a new list and adds each element's Clone in index order. A null element throws
        /// NullReferenceException.
        /// </summary>
        public virtual object Clone()
        {
            CustomPropertyList ViewTo = null;
            ViewTo = new CustomPropertyList();
            int i = 0;

            while(i < Count)
            {
                ViewTo.Add(this[i].Clone() as CustomProperty);
                i++;
            }

            object rViewTo = ViewTo;
            return rViewTo;
        }

        /// <summary>
        /// Turns each entry into a BasicProperty that holds only its name and command, in the same
        /// order. Values and types are not carried over.
        /// </summary>
        public BasicPropertyList ToBasicPropertyList()
        {
            BasicPropertyList BasicPropertyList_Hesiod = null;
            BasicPropertyList_Hesiod = new BasicPropertyList();
            int i = 0;
            while (i < Count)
            {
                BasicPropertyList_Hesiod.Add(new BasicProperty(this[i].Name.Clone() as string, this[i].Command.Clone() as string));
                i++;
            }
            BasicPropertyList rBasicPropertyList_Hesiod = BasicPropertyList_Hesiod;
            return rBasicPropertyList_Hesiod;
        }
    }

    public class TaskList : System.Collections.Generic.List<Task>, System.ICloneable
    {
        /// <summary>
        /// Adds each task's own Clone in index order, so the copy shares no task objects with this
        /// list.
        /// </summary>
        public virtual object Clone()
        {
            TaskList ViewTo = null;
            ViewTo = new TaskList();
            int i = 0;

            while (i < Count)
            {
                ViewTo.Add(this[i].Clone() as Task);
                i++;
            }

            object rViewTo = ViewTo;
            return rViewTo;
        }
    }

    public class TaskCategoryList : System.Collections.Generic.List<TaskCategory>, System.ICloneable
    {
        public virtual object Clone()
        {
            TaskCategoryList ViewTo = null;
            ViewTo = new TaskCategoryList();
            int i = 0;

            while (i < Count)
            {
                ViewTo.Add(this[i].Clone() as TaskCategory);
                i++;
            }

            object rViewTo = ViewTo;
            return rViewTo;
        }

        /// <summary>
        /// Scans from the front and returns the index of the first category with the given id, or
        /// -1 when none matches. Later entries with the same id are never reached.
        /// </summary>
        public int GetTaskCategoryPositionBasedonTaskCategoryid(int id)
        {
            int i = 0;
            int Output;

            while (i < Count)
            {
                if(this[i].id == id)
                {
                    Output = i;
                    return Output;
                }
                
                i++;                                                               
            }

            Output = -1;

            return Output;
        }
    }

    public class ProjectList : System.Collections.Generic.List<Project>, System.ICloneable
    {
        public virtual object Clone()
        {
            ProjectList ViewTo = null;
            ViewTo = new ProjectList();
            int i = 0;

            while (i < Count)
            {
                ViewTo.Add(this[i].Clone() as Project);
                i++;
            }

            object rViewTo = ViewTo;
            return rViewTo;
        }

        /// <summary>
        /// Returns clones of the projects whose id appears in idlist, in this list's order rather
        /// than idlist's. Each match adds a clone, so a repeated id in idlist adds that project
        /// again, and ids with no project are ignored. Example: projects with ids 3 and 5 and
        /// idlist [5, 3, 5] give clones of 3, 5, 5. A null idlist throws once this list is
        /// non-empty.
        /// </summary>
        public ProjectList GetProjects(System.Collections.Generic.List<int> idlist)
        {
            int j;

            ProjectList Output = null;
            int i = 0;

            Output = new ProjectList();
            while(i < Count)
            {
                j = 0;

                while(j < idlist.Count)
                {
                    if(this[i].id == idlist[j])
                    {
                        Output.Add(this[i].Clone() as Project);
                    }
                    j++;
                }
                i++;
            }

            ProjectList rOutput = Output;
            return rOutput;
        }

        /// <summary>
        /// Uses the same first-match scan as the category lookup and returns -1 when no project has
        /// the id.
        /// </summary>
        public int GetProjectPositionBasedonProjectid(int id)
        {
            int i = 0;
            int Output;

            while (i < Count)
            {
                if (this[i].id == id)
                {
                    Output = i;
                    return Output;
                }

                i++;
            }
            Output = -1;

            return Output;
        }
    }

    public partial class ExtendedPrememberDateTime : PrememberDateTime
    {
        /// <summary>
        /// Seconds of the time, while the base fields hold the rest. The parameterless constructor
        /// leaves this at 0.
        /// </summary>
        public int Second;

        public ExtendedPrememberDateTime(int Year, int Month, int Day, int Hour, int Minute, int Second)
        {
            this.Year = Year;
            this.Month = Month;
            this.Day = Day;
            this.Hour = Hour;
            this.Minute = Minute;
            this.Second = Second;
        }

        public ExtendedPrememberDateTime(ExtendedPrememberDateTime PrememberDateTime)
        {
            Year = PrememberDateTime.Year;
            Month = PrememberDateTime.Month;
            Day = PrememberDateTime.Day;
            Hour = PrememberDateTime.Hour;
            Minute = PrememberDateTime.Minute;
            Second = PrememberDateTime.Second;
        }

        public ExtendedPrememberDateTime()
        { }

        /// <summary>
        /// Builds H:MM:SS. Minutes and seconds below 10 get a leading zero, while an hour below 10
        /// gets two spaces instead. Example: 7:05:03 gives "  7:05:03" and 14:30:09 gives
        /// "14:30:09".
        /// </summary>
        public string ToHourMinuteSecondString()
        {
            string Output;
            string PrememberTime1 = null;
            string PrememberTime3 = null;
            string PrememberTime2 = null;

            PrememberTime1 = "";
            PrememberTime3 = "";
            PrememberTime2 = "";

            if (Second < 10)
            {
                PrememberTime3 = PrememberTime3 + "0";
            }
            PrememberTime3 = PrememberTime3 + Second.ToString();

            if (Minute < 10)
            {
                PrememberTime1 = PrememberTime1 + "0";
            }
            int block1 = Minute;
            PrememberTime1 = PrememberTime1 + block1.ToString();
            if (Hour < 10)
            {
                PrememberTime2 = PrememberTime2 + "  ";
            }
            int block2 = Hour;
            Output = PrememberTime2 + block2.ToString() + ":" + PrememberTime1 + ":" + PrememberTime3;

            return Output;
        }

        /// <summary>
        /// Uses the same layout, but the hour shown and its padding come from
        /// ConvertTo12Hour(Hour). GetAmPmDesignator(Hour) is appended after a space, and both are
        /// called with the stored Hour.
        /// </summary>
        public string ToHourMinuteSecondStringIn12Format()
        {
            string Output;
            string PrememberTime1 = null;
            string PrememberTime3 = null;
            string PrememberTime2 = null;

            PrememberTime1 = "";
            PrememberTime3 = "";
            PrememberTime2 = "";

            if (Second < 10)
            {
                PrememberTime3 = PrememberTime3 + "0";
            }
            PrememberTime3 = PrememberTime3 + Second.ToString();

            if (Minute < 10)
            {
                PrememberTime1 = PrememberTime1 + "0";
            }

            int block1 = Minute;

            PrememberTime1 = PrememberTime1 + block1.ToString();

            if (ConvertTo12Hour(Hour) < 10)
            {
                PrememberTime2 = PrememberTime2 + "  ";
            }
            int block2 = ConvertTo12Hour(Hour);
            Output = PrememberTime2 + block2.ToString() + ":" + PrememberTime1 + ":" + PrememberTime3 + " " +
                GetAmPmDesignator(Hour);


            return Output;
        }

        /// <summary>
        /// Counts seconds from hour, minute and second only; the date fields are ignored. Example:
        /// 1:02:03 gives 3723.
        /// </summary>
        public int TimeToSeconds()
        {
            int Output = Hour * 3600 + Minute * 60 + Second;
            return Output;
        }

        /// <summary>
        /// Returns a copy of all six fields made through the copy constructor.
        /// </summary>
        public override object Clone()
        {
            object rExtendedPrememberDateTime = new ExtendedPrememberDateTime(this);
            return rExtendedPrememberDateTime;
        }
    }

    public class RemindMeMetaData : System.ICloneable
    {
        public string Title;
        public string ScreenshotName;
        public ExtendedPrememberDateTime ExtendedPrememberDateTime;
        public Enums.RemindMeEvents RemindMeEvent;


        /// <summary>
        /// Stores a clone of the date-time, so later edits to the caller's object do not change
        /// this record. A null title, time or screenshot name throws NullReferenceException.
        /// </summary>
        public RemindMeMetaData(string Title, ExtendedPrememberDateTime ExtendedPrememberDateTime,
            Enums.RemindMeEvents RemindMeEvent, string Screenshotname)
        {
            this.Title = Title.Clone() as string;
            this.ExtendedPrememberDateTime = ExtendedPrememberDateTime.Clone() as ExtendedPrememberDateTime;
            this.RemindMeEvent = RemindMeEvent;
            ScreenshotName = Screenshotname.Clone() as string;
        }

        /// <summary>
        /// Without a screenshot, ScreenshotName is set to the empty string rather than left null,
        /// so the copy constructor can still read it through Clone.
        /// </summary>
        public RemindMeMetaData(string Title, ExtendedPrememberDateTime ExtendedPrememberDateTime,
            Enums.RemindMeEvents RemindMeEvent)
        {
            this.Title = Title.Clone() as string;
            this.ExtendedPrememberDateTime = ExtendedPrememberDateTime.Clone() as ExtendedPrememberDateTime;
            this.RemindMeEvent = RemindMeEvent;
            ScreenshotName = "";
        }

        /// <summary>
        /// Copy constructor used by Clone. Every reference field is read through Clone, so a source
        /// built with the parameterless constructor, whose fields stay null, throws
        /// NullReferenceException here.
        /// </summary>
        public RemindMeMetaData(RemindMeMetaData RemindMeMetaData)
        {
            Title = RemindMeMetaData.Title.Clone() as string;
            ExtendedPrememberDateTime = RemindMeMetaData.ExtendedPrememberDateTime.Clone() as ExtendedPrememberDateTime;
            RemindMeEvent = RemindMeMetaData.RemindMeEvent;
            ScreenshotName = RemindMeMetaData.ScreenshotName.Clone() as string;
        }

        public RemindMeMetaData()
        { }

        public virtual object Clone()
        {
            object rRemindMeMetaData = new RemindMeMetaData(this);
            return rRemindMeMetaData;
        }
    }

    public class RemindMeMetaDataList : System.Collections.Generic.List<RemindMeMetaData>, System.ICloneable
    {
        /// <summary>
        /// Clones each record in order, so each record in the copy owns its own date-time object.
        /// </summary>
        public virtual object Clone()
        {
            RemindMeMetaDataList ViewTo = null;
            ViewTo = new RemindMeMetaDataList();
            int i = 0;

            while(i < Count)
            {
                ViewTo.Add(this[i].Clone() as RemindMeMetaData);
                i++;
            }

            RemindMeMetaDataList rViewTo = ViewTo;
            return rViewTo;
        }
    }

    public class RemindMeScreenShotDisplayFilterList : System.Collections.Generic.List<RemindMeScreenShotDisplayFilter>, System.ICloneable
    {
        /// <summary>
        /// Adds each filter's own Clone in index order. A null entry throws NullReferenceException.
        /// </summary>
        public virtual object Clone()
        {
            RemindMeScreenShotDisplayFilterList ViewTo = null;
            ViewTo = new RemindMeScreenShotDisplayFilterList();
            int i = 0;

            while(i < Count)
            {
                ViewTo.Add(this[i].Clone() as RemindMeScreenShotDisplayFilter);
                i++;
            }

            RemindMeScreenShotDisplayFilterList rViewTo = ViewTo;
            return rViewTo;
        }
    }
}
