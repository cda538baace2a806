/*
 * A named command (#Command# in an export template); CustomProperty builds on it.
 */
using System;
using System.Collections.Generic;

namespace IxlaVo.ProgramName1.Objects.DataStructures
{
    public class BasicProperty : ICloneable
    {
        public string Name;
        public string Command;

        public BasicProperty()
        {
        }

        public BasicProperty(string Name, string Command)
        {
            this.Name = Name;
            this.Command = Command;
        }

        public virtual object Clone()
        {
            return new BasicProperty(Name, Command);
        }
    }

    public class BasicPropertyList : List<BasicProperty>, ICloneable
    {
        public virtual object Clone()
        {
            BasicPropertyList List = new BasicPropertyList();
            foreach (BasicProperty Property in this)
                List.Add(Property.Clone() as BasicProperty);
            return List;
        }
    }
}
