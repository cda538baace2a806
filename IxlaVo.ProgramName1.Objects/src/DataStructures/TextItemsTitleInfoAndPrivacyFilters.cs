/*
 * Holds the data records behind text suggestion items, title statistics and privacy filters, plus
 * list types that copy them. Each record's Clone wraps its copy constructor, and each list's Clone
 * calls Clone on every element in order into a new list of the same type.
 * intellisenseTextItemList.Set turns a BasicTitleInfoList into suggestion items, recursing through
 * nested title lists held in AssignedObject, or turns a string list into items whose display text
 * equals their value.
 */
using System;
using System.Collections.Generic;

namespace IxlaVo.ProgramName1.Objects.DataStructures
{
    #region intellisenseTextItem
    public class intellisenseTextItem
    {
        public string DisplayValue = null;
        public string Value = null;
        public object AssignedObject;
        /// <summary>
        /// Copy constructor: the source's DisplayValue and Value must be non-null, since Clone is
        /// called on them directly. AssignedObject is cloned when it implements ICloneable and
        /// otherwise shared by reference.
        /// </summary>
        public intellisenseTextItem(intellisenseTextItem intellisenseTextItem)
        {
            DisplayValue = intellisenseTextItem.DisplayValue.Clone() as string;
            Value = intellisenseTextItem.Value.Clone() as string;
            AssignedObject = intellisenseTextItem.AssignedObject is ICloneable ? (intellisenseTextItem.AssignedObject as ICloneable).Clone() : intellisenseTextItem.AssignedObject;
        }
        /// <summary>
        /// Stores the arguments as given, so either string may be null here, which the copy
        /// constructor then cannot take.
        /// </summary>
        public intellisenseTextItem(string DValue, string Val)
        {
            DisplayValue = DValue;
            Value = Val;
        }
        public intellisenseTextItem()
        {
            DisplayValue = "";
            Value = "";
        }
        public virtual object Clone()
        {
            object obj = new intellisenseTextItem(this);

            return obj;
        }
        /// <summary>
        /// Returns DisplayValue alone, so code that renders the item through ToString shows the
        /// display text, not Value.
        /// </summary>
        public override string ToString()
        {
            string retStr = this.DisplayValue;
            return retStr;
        }
    }
    #endregion
    #region BasicTitleInfo
    public class BasicTitleInfo : ICloneable
    {
	    public string   Title = null;
	    public string   FullTitleWithWildCard = null;
	    public string   PartialTitle = null;
        public int      Amount = new int();
        public object AssignedObject;
        /// <summary>
        /// Copy constructor; Title, FullTitleWithWildCard and PartialTitle must all be non-null.
        /// AssignedObject follows the same rule as in intellisenseTextItem: cloned if ICloneable,
        /// otherwise shared.
        /// </summary>
        public BasicTitleInfo(BasicTitleInfo BTI)
        {
            Title = BTI.Title.Clone() as string;
            FullTitleWithWildCard = BTI.FullTitleWithWildCard.Clone() as String;
            PartialTitle = BTI.PartialTitle.Clone() as String;
            Amount = BTI.Amount;
            AssignedObject = BTI.AssignedObject is ICloneable ? (BTI.AssignedObject as ICloneable).Clone() : BTI.AssignedObject;
        }
        /// <summary>
        /// The occurrence count is stored in Amount; each string argument must be non-null because
        /// Clone is called on it.
        /// </summary>
        public BasicTitleInfo(string Title, string FullTitleWithWildCard, string PartialTitle, int NrofOccurences)
        {
            this.Title = Title.Clone() as string;
            this.FullTitleWithWildCard = FullTitleWithWildCard.Clone() as string;
            this.PartialTitle = PartialTitle.Clone() as string;
            this.Amount = NrofOccurences;
        }
        /// <summary>
        /// The two other titles become empty strings, so a later copy of this object does not meet
        /// a null string there.
        /// </summary>
        public BasicTitleInfo(string Title, int NrofOccurences)
        {
            this.Title = Title.Clone() as string;
            this.FullTitleWithWildCard = "";
            this.PartialTitle = "";
            this.Amount = NrofOccurences;
        }
        public BasicTitleInfo()
        {
            Title = "";
            FullTitleWithWildCard = "";
            PartialTitle = "";
            Amount = 0;
        }
        public virtual object Clone()
        {
            object obj = new BasicTitleInfo(this);

            return obj;

        }
    }
    [System.Reflection.DefaultMember("Item")]
    public class BasicTitleInfoList : System.Collections.Generic.List<BasicTitleInfo>, ICloneable
    {
        /// <summary>
        /// Element order is kept; a null element makes the call throw, since Clone is called on
        /// each entry.
        /// </summary>
        public virtual object Clone()
        {
            // Do a deep clone of all members of the list

            BasicTitleInfoList Clone = null;
            Clone = new BasicTitleInfoList();

            for (int i = 0; i < this.Count; i++)
                Clone.Add(this[i].Clone() as BasicTitleInfo);

            return Clone;
        }
    }
    [System.Reflection.DefaultMember("Item")]
    public class intellisenseTextItemList : System.Collections.Generic.List<intellisenseTextItem>, ICloneable
    {
        public virtual object Clone()
        {
            // Do a deep clone of all members of the list

            intellisenseTextItemList Clone = null;
            Clone = new intellisenseTextItemList();

            for (int i = 0; i < this.Count; i++)
                Clone.Add(this[i].Clone() as intellisenseTextItem);

            return Clone;
        }
        /// <summary>
        /// Rebuilds this list from a title list: each entry becomes an item displaying PartialTitle
        /// with FullTitleWithWildCard as its value, and null leaves the list empty. Because the
        /// list is cleared first, this[i] is the item just added for BTIL[i]. For example, an entry
        /// "Rep" / "Rep*" whose AssignedObject holds a two-entry BasicTitleInfoList yields one item
        /// displaying "Rep" with a nested two-item list as its AssignedObject.
        /// </summary>
        public void Set(BasicTitleInfoList BTIL)
        {
            this.Clear();

            if (BTIL != null)
            {
                for (int i = 0; i < BTIL.Count; i++)
                {
                    this.Add(new intellisenseTextItem(BTIL[i].PartialTitle, BTIL[i].FullTitleWithWildCard));
                    
                    // A non-null AssignedObject that is not a BasicTitleInfoList becomes null
                    // through the as cast, so the nested list is created but stays empty.
                    if (BTIL[i].AssignedObject != null)
                    {
                        this[i].AssignedObject = new intellisenseTextItemList();
                        (this[i].AssignedObject as intellisenseTextItemList).Set(BTIL[i].AssignedObject as IxlaVo.ProgramName1.Objects.DataStructures.BasicTitleInfoList);
                    }
                }
                    
            }
        }
        /// <summary>
        /// Each string becomes both the display text and the value of its item; a null list or null
        /// element throws.
        /// </summary>
        public void Set(System.Collections.Generic.List<string> StringList)
        {
            this.Clear();

            for (int i = 0; i < StringList.Count; i++)
                this.Add(new intellisenseTextItem(StringList[i].Clone() as string, StringList[i].Clone() as string));
        }
    }
    #endregion
    #region Privacy Filter
    public class PrivacyFilter
    {
	    public string   Title;
	    public string   WindowFilter;
        public int      id;
        /// <summary>
        /// Copies Title and WindowFilter from the source but takes the id from the first argument
        /// instead of the source's id.
        /// </summary>
        public PrivacyFilter(int id, PrivacyFilter PrivacyFilter)
        {
            Title = PrivacyFilter.Title;
            WindowFilter = PrivacyFilter.WindowFilter;

            this.id = id;
        }
        public PrivacyFilter(PrivacyFilter PrivacyFilter)
        {
            Title = PrivacyFilter.Title;
            WindowFilter = PrivacyFilter.WindowFilter;
            this.id = PrivacyFilter.id;
        }
        public PrivacyFilter(string Title, string WindowFilter, int id)
        {
            this.Title = Title;
            this.WindowFilter = WindowFilter;
            this.id = id;
        }
        /// <summary>
        /// -1 is the id set whenever none is given.
        /// </summary>
        public PrivacyFilter(string Title, string WindowFilter)
        {
            this.Title = Title;
            this.WindowFilter = WindowFilter;
            this.id = -1;
        }
        public PrivacyFilter()
        {
            Title = "";
            WindowFilter = "";
            this.id = -1;
        }
        public virtual object Clone()
        {
            object obj = new PrivacyFilter(this);
            return obj;
        }
        public override string ToString()
        {
            string retStr = this.Title;
            return retStr;
        }
    }
    [System.Reflection.DefaultMember("Item")]
    public class PrivacyFilterList : System.Collections.Generic.List<PrivacyFilter>, ICloneable
    {
        public virtual object Clone()
        {
            // Do a deep clone of all members of the list

            PrivacyFilterList Clone = null;
            Clone = new PrivacyFilterList();

            for (int i = 0; i < this.Count; i++)
                Clone.Add(this[i].Clone() as PrivacyFilter);

            return Clone;
        }
    }
    #endregion
}
