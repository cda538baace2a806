/*
 * The pages of the filter wizard and the page shown: first the window title, then the name and the
 * colour. The pages fill in one filter together, which the last page hands out.
 */
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.RemindMe;

namespace IxlaVo.ProgramName1.Objects.Forms.Wizard
{
    public class FilterWizardManager
    {
        private FilterWizardBasePageControlList Pages;
        private int Current;

        public FilterWizardManager(RemindMeManager RemindMeManager, RemindMeConfiguration RemindMeConfig, ProjectList ProjList)
        {
            RemindMeScreenShotDisplayFilter Filter = new RemindMeScreenShotDisplayFilter();
            Pages = new FilterWizardBasePageControlList();
            Pages.Add(new FilterWizardTitlePageControl(Filter, RemindMeManager, RemindMeConfig));
            Pages.Add(new FilterWizardNamePageControl(Filter));
            Current = 0;
        }

        public FilterWizardBasePageControl CurrentPage()
        {
            return Pages[Current];
        }

        public FilterWizardBasePageControl Next()
        {
            Current++;
            return CurrentPage();
        }

        public FilterWizardBasePageControl Previous()
        {
            Current--;
            return CurrentPage();
        }

        public bool IsFirstPage()
        {
            return Current == 0;
        }

        public bool IsLastPage()
        {
            return Current == Pages.Count - 1;
        }

        /// <summary>
        /// Repaints the page shown, for the colour a dialog may have changed meanwhile.
        /// </summary>
        public void RefreshControlIfNeeded()
        {
            CurrentPage().Refresh();
        }
    }
}
