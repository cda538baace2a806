/*
 * The dialog that picks a range of dates (the Export menu asks it for the period of the documents).
 */
using System;
using System.Windows.Forms;

namespace IxlaVo.ProgramName1.Objects.Forms
{
    public class DateSelectorForm : ClientProjectTaskCategoryFormBase
    {
        private DateTimePicker StartdateTimePicker;
        private DateTimePicker EnddateTimePicker;

        public DateSelectorForm(DateTime StartDate, DateTime EndDate) : base("Select the dates")
        {
            StartdateTimePicker = AddRow("Start date", new DateTimePicker());
            StartdateTimePicker.Value = StartDate;
            EnddateTimePicker = AddRow("End date", new DateTimePicker());
            EnddateTimePicker.Value = EndDate;
        }

        /// <summary>
        /// The start date (a DateTime without its time).
        /// </summary>
        public ValueType SelectedStartDate()
        {
            return StartdateTimePicker.Value.Date;
        }

        /// <summary>
        /// The end date (a DateTime without its time).
        /// </summary>
        public ValueType SelectedEndDate()
        {
            return EnddateTimePicker.Value.Date;
        }
    }
}
