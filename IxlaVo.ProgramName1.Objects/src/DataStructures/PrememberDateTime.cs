/*
 * A date and a time of day kept as plain numbers, so that it survives XML. Hour may be 24 (the end
 * of a day) and the date may be 0 where only a time is meant; nothing is validated.
 */
using System;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace IxlaVo.ProgramName1.Objects.DataStructures
{
    public class PrememberDateTime : ICloneable
    {
        public int Year;
        public int Month;
        public int Day;
        public int Hour;
        public int Minute;

        public PrememberDateTime()
        {
        }

        /// <summary>
        /// Takes the date and time of a boxed DateTime.
        /// </summary>
        public PrememberDateTime(ValueType DateTime)
        {
            System.DateTime Date = (System.DateTime)DateTime;
            Year = Date.Year;
            Month = Date.Month;
            Day = Date.Day;
            Hour = Date.Hour;
            Minute = Date.Minute;
        }

        public PrememberDateTime(PrememberDateTime PrememberDateTime)
            : this(PrememberDateTime.Year, PrememberDateTime.Month, PrememberDateTime.Day, PrememberDateTime.Hour, PrememberDateTime.Minute)
        {
        }

        public PrememberDateTime(int Year, int Month, int Day, int Hour, int Minute)
        {
            this.Year = Year;
            this.Month = Month;
            this.Day = Day;
            this.Hour = Hour;
            this.Minute = Minute;
        }

        public virtual object Clone()
        {
            return new PrememberDateTime(this);
        }

        /// <summary>
        /// Returns a boxed DateTime; hour 24 rolls over to the next day, and a date of 0 is read as
        /// the first possible date.
        /// </summary>
        public ValueType GetDateTime()
        {
            System.DateTime Date = Year < 1 || Month < 1 || Day < 1 ? System.DateTime.MinValue : new System.DateTime(Year, Month, Day);
            return Date.AddHours(Hour).AddMinutes(Minute);
        }

        /// <summary>
        /// The date only, in the given notation; NonFixed follows the machine's culture.
        /// </summary>
        public string ToString(DateNotation DateNotation)
        {
            string Output;
            if (DateNotation == DateNotation.American)
                Output = Month.ToString("00") + "/" + Day.ToString("00") + "/" + Year.ToString("0000");
            else if (DateNotation == DateNotation.European)
                Output = Day.ToString("00") + "-" + Month.ToString("00") + "-" + Year.ToString("0000");
            else if (DateNotation == DateNotation.International)
                Output = Year.ToString("0000") + "-" + Month.ToString("00") + "-" + Day.ToString("00");
            else
                Output = ((System.DateTime)GetDateTime()).ToShortDateString();
            return Output;
        }

        /// <summary>
        /// The date in the given notation followed by the time in the given notation.
        /// </summary>
        public string ToString(DateNotation DateNotation, TimeNotation TimeNotation)
        {
            string Time;
            if (TimeNotation == TimeNotation.Twelve)
                Time = ConvertTo12Hour(Hour).ToString() + ":" + Minute.ToString("00") + " " + GetAmPmDesignator(Hour);
            else
                Time = Hour.ToString() + ":" + Minute.ToString("00");
            return ToString(DateNotation) + " " + Time;
        }

        /// <summary>
        /// 0 and 12 become 12; 13 to 23 become 1 to 11; 24 (midnight at the end of a day) becomes 12.
        /// </summary>
        public static int ConvertTo12Hour(int Hour)
        {
            int Output = Hour % 12;
            if (Output == 0)
                Output = 12;
            return Output;
        }

        public static string GetAmPmDesignator(int Hour)
        {
            string Output = Hour % 24 < 12 ? "AM" : "PM";
            return Output;
        }
    }
}
