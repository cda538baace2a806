/*
 * Holds a program's three-part version number, a list of integer program parts and the name of the
 * updater file, and gives each of them a Clone that copies it. ProgramInfo bundles one Version and
 * one ProgramParts list. When ProgramInfo is copied it clones both, so the copy shares no
 * changeable part with its source. Only the Updater string reference is shared, and a string
 * cannot be changed in place.
 */
using System;
using System.Collections.Generic;



namespace IxlaVo.ProgramName1.Objects.DataStructures
{
    public class Version: ICloneable 
    {
        /**********************************
         * 
         * Note this object should be replaced
         * if something becomes available in the .NET
         * class library :-)
         * 
         * 
         * 
		**********************************/

        public int Mayor;
        public int Minor;
        public int Built;

       



        /// <summary>
        /// Copies the three parts from another Version; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public Version(Version Version)
        {
            this.Mayor = Version.Mayor;
            this.Minor = Version.Minor;
            this.Built = Version.Built;

        }
        public Version(int Mayor, int Minor, int Built)
        {
            this.Mayor = Mayor;
            this.Minor = Minor;
            this.Built = Built;

        }

        public Version()
        {
            this.Mayor = 0;
            this.Minor = 0;
            this.Built = 0;

        }

     
       




        /// <summary>
        /// Each increment changes only its own part and never resets the lower ones, so
        /// IncrementMayor on 1.2.3 gives 2.2.3.
        /// </summary>
        public void IncrementMayor()
        {
                Mayor++;
        }
        public void IncrementMinor()
        {
               
                Minor++;
        }
        public void IncrementBuilt()
        {
               
                Built++;
        }
        


        // ************* ToString **************//
        public override string ToString()
        {
            string RetString;
            int TempInt;



            // The string is built from the right: for 1, 2, 3 it is first "3", then "2.3", then
            // "1.2.3".
            TempInt = this.Built;
            RetString = TempInt.ToString();

         
            // ********** Sub Version
            TempInt = this.Minor;

            RetString = TempInt.ToString()
                    + "." + RetString;

            // ********** Main Version
            TempInt = this.Mayor;

            RetString = TempInt.ToString() + "." + RetString;




            return RetString;
        }
        // ************* Clone **************//
        public virtual object Clone()
        {

            // Returns a separate object made by the copy constructor, so changing the clone leaves
            // this instance as it was.
            return new Version(this);
        }

       

    }
    public class ProgramParts : List<int> ,ICloneable 
    {

        public virtual object Clone()
        {
            ProgramParts RetList = null;

            RetList = new ProgramParts();




            // The elements are ints, so copying each value gives a list independent of the source;
            // an empty source yields an empty list.
            for (int i = 0; i < Count; ++i)
            {
                RetList.Add(this[i]);

            }

            return RetList;

        }

    }

    public class ProgramInfo
    {

        public Version Version;
        public ProgramParts ProgramParts;
        /// <summary>
        /// The file name of the program that installs this version, beside the update information.
        /// </summary>
        public string Updater;

        /// <summary>
        /// Throws NullReferenceException if the source, its Version or its ProgramParts is null.
        /// </summary>
        public ProgramInfo(ProgramInfo ProgramInfo)
        {
            this.Version = ProgramInfo.Version.Clone() as Version;
            this.ProgramParts = ProgramInfo.ProgramParts.Clone() as ProgramParts;
            this.Updater = ProgramInfo.Updater;
        }

        public ProgramInfo()
        {
            // A new instance starts at 0.0.0 with no parts, and Updater stays null until it is
            // assigned.
            this.Version = new Version();
            this.ProgramParts = new ProgramParts();
        }

        public virtual object Clone()
        {

            return new ProgramInfo(this);
        }



    }
}
