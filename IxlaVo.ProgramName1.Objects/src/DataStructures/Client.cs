/*
 * Holds client records and lists of them, with copying and project lookups. A Client keeps contact
 * and address text, a gender value, an id, a CustomPropertyList and the ids of the projects tied
 * to it. Its copy constructors clone the property list and build a new project id list. ClientList
 * and TaskCategoryListList clone element by element through each element's Clone. ClientList also
 * finds which projects belong to no client and which client holds a project, by scanning every
 * client's id list in list order.
 */
using IxlaVo.ProgramName1;

namespace IxlaVo.ProgramName1.Objects.DataStructures
{
    /// <summary>
    /// A list of TaskCategoryList whose Clone returns a new list of per-element clones in the same
    /// order.
    /// </summary>
    public class TaskCategoryListList : System.Collections.Generic.List<TaskCategoryList>, System.ICloneable
    {
        public virtual object Clone()
        {
            TaskCategoryListList ViewTo = null;
            ViewTo = new TaskCategoryListList();
            int i = 0;

            while (i < Count)
            {
                // The as cast adds null for any element whose Clone returns some other type.
                ViewTo.Add(this[i].Clone() as TaskCategoryList);
                i++;
            }

            object rViewTo = ViewTo;
            return rViewTo;
        }
    }

    public class Client
    {
        public string CompanyName;
        public string ContactPerson1givenname;
        public string ContactPerson1surname;
        public Enums.GenderTypes ContactPersonGender;
        public string ContactPerson1title;
        public string Street;
        public string Number;
        public string ZipCode;
        public string City;
        public string State;
        public string Country;
        public string Telephone;
        public int id;        
        public System.Collections.Generic.List<int> ProjectIdList;
        public CustomPropertyList CPL;

        /// <summary>
        /// Makes the same copy as Client(Client), except that id comes from the argument instead of
        /// the source.
        /// </summary>
        public Client(int id, Client client)
        {
            // string.Clone returns the same instance, which is harmless because strings can't
            // change. A null text field, CPL or ProjectIdList in the source throws
            // NullReferenceException, so the source needs every one of them set, as the
            // parameterless constructor does.
            CompanyName = client.CompanyName.Clone() as string;
            ContactPerson1givenname = client.ContactPerson1givenname.Clone() as string;
            ContactPerson1surname = client.ContactPerson1surname.Clone() as string;
            ContactPerson1title = client.ContactPerson1title.Clone() as string;
            Street = client.Street.Clone() as string;
            Number = client.Number.Clone() as string;
            City = client.City.Clone() as string;
            State = client.State.Clone() as string;
            Country = client.Country.Clone() as string;
            Telephone = client.Telephone.Clone() as string;
            ZipCode = client.ZipCode.Clone() as string;
            this.id = id;                        
            ContactPersonGender = client.ContactPersonGender;
            CPL = client.CPL.Clone() as CustomPropertyList;

            // A new list filled one int at a time, so adding or removing project ids on the copy
            // leaves the source's list unchanged.
            ProjectIdList = new System.Collections.Generic.List<int>(0);
            int i = 0;
            while (i < client.ProjectIdList.Count)
            {
                ProjectIdList.Add(client.ProjectIdList[i]);
                i++;
            }
        }

        public Client(Client client)
        {
            CompanyName = client.CompanyName.Clone() as string;
            ContactPerson1givenname = client.ContactPerson1givenname.Clone() as string;
            ContactPerson1surname = client.ContactPerson1surname.Clone() as string;
            ContactPerson1title = client.ContactPerson1title.Clone() as string;
            Street = client.Street.Clone() as string;
            Number = client.Number.Clone() as string;
            City = client.City.Clone() as string;
            State = client.State.Clone() as string;
            Country = client.Country.Clone() as string;
            Telephone = client.Telephone.Clone() as string;
            ZipCode = client.ZipCode.Clone() as string;
            id = client.id;                        
            ContactPersonGender = client.ContactPersonGender;
            CPL = client.CPL.Clone() as CustomPropertyList;

            ProjectIdList = new System.Collections.Generic.List<int>(0);

            int i = 0;
            while (i < client.ProjectIdList.Count)
            {
                ProjectIdList.Add(client.ProjectIdList[i]);
                i++;
            }
        }

        /// <summary>
        /// Empty strings, id -1 and empty lists keep the copy constructors from failing on a
        /// default client; ContactPersonGender stays at its enum default of zero.
        /// </summary>
        public Client()
        {
            CompanyName = "";
            ContactPerson1givenname = "";
            ContactPerson1surname = "";
            ContactPerson1title = "";
            Street = "";
            Number = "";
            City = "";
            State = "";
            Country = "";
            Telephone = "";
            ZipCode = "";
            id = (-1);            
            CPL = new CustomPropertyList();
            ProjectIdList = new System.Collections.Generic.List<int>(0);
        }

        /// <summary>
        /// Copies through Client(Client), so the clone keeps this client's id.
        /// </summary>
        public virtual object Clone()
        {
            object rClient = new Client(this);
            return rClient;
        }

        /// <summary>
        /// The text form is the company name alone.
        /// </summary>
        public override string ToString()
        {
            string i = CompanyName;
            return i;
        }
    }

    public class ClientList : System.Collections.Generic.List<Client>, System.ICloneable
    {
        public virtual object Clone()
        {
            ClientList ViewTo = null;
            ViewTo = new ClientList();
            int i = 0;

            while (i < Count)
            {
                ViewTo.Add(this[i].Clone() as Client);
                i++;
            }

            object rViewTo = ViewTo;
            return rViewTo;
        }
        
        /// <summary>
        /// Returns the ids in ProjList order that no client lists. For example, clients holding
        /// {1,3} and {5} with projects 1, 2, 3 and 4 give [2,4]. A duplicate id in ProjList appears
        /// twice, and with no clients every id is returned.
        /// </summary>
        public System.Collections.Generic.List<int> GetUnassignedProjectIDS(ProjectList ProjList)
        {
            int i = 0;
            System.Collections.Generic.List<int> idlist = null;
            idlist = new System.Collections.Generic.List<int>(0);
            while (i < ProjList.Count)
            {
                if (!IsProjectIDassignedtoaclient(ProjList[i].id))
                {
                    idlist.Add(ProjList[i].id);
                }

                i++;
            }

            System.Collections.Generic.List<int> rGetUnassignedProjectIDS = idlist;
            return rGetUnassignedProjectIDS;
        }

        /// <summary>
        /// Stops at the first match; an empty ClientList, or one whose clients have no project ids,
        /// gives false.
        /// </summary>
        public bool IsProjectIDassignedtoaclient(int id)
        {
            int i = 0;
            while(i < Count)
            {
                int j = 0;

                while(j < this[i].ProjectIdList.Count)
                {               
                    if (this[i].ProjectIdList[j] == id)
                    {
                        return true;
                    }

                    j++;
                }
                i++;
            }        

            return false;
        }

        /// <summary>
        /// Returns the index of the first client in list order whose ids include id, or -1. With
        /// clients [{4},{7,9}], id 9 gives 1; if two clients hold the same id, the lower index
        /// wins.
        /// </summary>
        public int GetClientPositionBasedonProjectid(int id)
        {
            int i = 0;
            int rw;

            while (i < Count)
            {
                int j = 0;

                while (j < this[i].ProjectIdList.Count)
                {
                    if (this[i].ProjectIdList[j] == id)
                    {
                        rw = i;
                        return rw;
                    }

                    j++;
                }
                i++;
            }

            rw = -1;

            int rGetClientPositionBasedonProjectid = rw;
            return rGetClientPositionBasedonProjectid;
        }
    }
}
