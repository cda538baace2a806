/*
 * Shows a checkable legend tree with name, colour swatch and time columns, built on a TreeModel
 * that the constructor attaches to the designer's TreeViewAdv. SetClientList lays out an All
 * Clients root, then one node per client, then an Unassigned Projects node, with projects and task
 * categories below each. SetProjectList instead lays out an All Projects root followed by projects
 * and their task categories. Both fill the same model, and on later calls each treats the existing
 * nodes as its own layout and refreshes them in place. Times are minutes summed upward from each
 * task category's first custom property, and ChangeCheckStatusOffNodesWithIds sets check states by
 * id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.Controls;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;


namespace IxlaVo.ProgramName1.Objects.Controls
{
    public partial class LegendTreeviewControl : UserControl
    {
        /// <summary>
        /// Bound in the designer to each node's CheckState. It has no column set, so it shares the
        /// name column with nodeTextBox.
        /// </summary>
        public NodeCheckBox nodeCheckBox;
        private MainConfiguration MainConfiguration;
        /// <summary>
        /// Blank ColorColumnWidth-by-16 bitmaps made by SetImages. ClientImageIcon becomes the icon
        /// of each added client node and stays null until SetConfiguration runs.
        /// </summary>
        private Image ClientImageIcon;
        private Image ProjectImageIcon;
        private Image TaskCatImageIcon;
        /// <summary>
        /// Pixel width of the colour column and of every swatch bitmap. InitializeComponent reads
        /// it for the column width, so it must be set before that call.
        /// </summary>
        private int ColorColumnWidth;
        /// <summary>
        /// The list last passed to SetProjectList.
        /// </summary>
        private ProjectList CompleteProjectList;
        /// <summary>
        /// Root collection shared by both layouts. The positions and ids of its nodes are what the
        /// refresh passes rely on.
        /// </summary>
        private TreeModel model;
 
        public LegendTreeviewControl()
        {
            // Set first because InitializeComponent copies this value into the colour column's
            // Width. If it were assigned afterwards, the column would be created with width 0.
            ColorColumnWidth = 33;

            // Buid this control.
            InitializeComponent();

            // Build and link my own model so that I may draw a custom nodes full of hesiod goodness.
            model = new TreeModel();
            // The designer leaves Model null; from this point on, nodes added to model appear in
            // the tree.
            treeView.Model = model;
        }

        /// <summary>
        /// Should run before SetClientList adds clients, otherwise client nodes get a null icon.
        /// Any exception from SetImages is passed on to the caller.
        /// </summary>
        public void SetConfiguration(MainConfiguration mainconfig)
        {
            Exception ex = null;
            try
            {
                MainConfiguration = mainconfig;
                SetImages();
            }
            catch (Exception exc)
            {
                ex = exc;
                throw ex;
            }
        }

        /// <summary>
        /// -1 acts as a wildcard, but only in the combinations tested below: all three exact,
        /// project alone, client and project, client alone, project and task category, or all
        /// wildcards. For example, (5, -1, -1, Unchecked) unchecks every node whose ClientID is 5.
        /// In the client layout that is the client, its projects and their task categories, since
        /// each of them carries the client id. Other combinations, such as client plus task
        /// category, only match nodes whose three ids equal the arguments exactly.
        /// </summary>
        public void ChangeCheckStatusOffNodesWithIds(Collection<Aga.Controls.Tree.Node> TreeNodeCol, int ClientId, int ProjectId, int TaskCatId, CheckState Desiredcheckstate)
        {
            for (int i = 0; i < TreeNodeCol.Count; i++)
            {
                if ( TreeNodeCol[i].ClientID == ClientId && TreeNodeCol[i].ProjectID == ProjectId && TreeNodeCol[i].TaskCatID == TaskCatId)
                {
                    TreeNodeCol[i].CheckState = Desiredcheckstate;
                }
                
                // Project alone: matches every node with this ProjectID, whatever its client or
                // task category.
                if (-1 == ClientId && TreeNodeCol[i].ProjectID == ProjectId && -1 == TaskCatId)
                {
                    TreeNodeCol[i].CheckState = Desiredcheckstate;
                }
                
                if (TreeNodeCol[i].ClientID == ClientId && TreeNodeCol[i].ProjectID == ProjectId && -1 == TaskCatId)
                {
                    TreeNodeCol[i].CheckState = Desiredcheckstate;
                }
                
                if (TreeNodeCol[i].ClientID == ClientId && -1 == ProjectId && -1 == TaskCatId)
                {
                    TreeNodeCol[i].CheckState = Desiredcheckstate;
                }
                
                if (-1  == ClientId && TreeNodeCol[i].ProjectID == ProjectId && TreeNodeCol[i].TaskCatID == TaskCatId)
                {
                    TreeNodeCol[i].CheckState = Desiredcheckstate;
                }
                
                // All three -1 sets every node, because the recursion below still reaches every
                // child.
                if (-1 == ClientId && -1 == ProjectId && -1 == TaskCatId )
                {
                    TreeNodeCol[i].CheckState = Desiredcheckstate;
                }

                // Recursion runs for every node that has children, whether or not that node
                // matched. This means a matching descendant under a non-matching parent is still
                // reached.
                if (TreeNodeCol[i].Nodes != null && TreeNodeCol[i].Nodes.Count > 0 )
                {
                    ChangeCheckStatusOffNodesWithIds(TreeNodeCol[i].Nodes, ClientId, ProjectId, TaskCatId, Desiredcheckstate);
                }
            }
        }

        /// <summary>
        /// Starts the search from the top-level nodes of the shared model.
        /// </summary>
        public void ChangeCheckStatusOffNodesWithIds(int ClientId, int ProjectId, int TaskCatId, CheckState Desiredcheckstate)
        {
            ChangeCheckStatusOffNodesWithIds(model.Nodes, ClientId, ProjectId, TaskCatId, Desiredcheckstate);
        }

        /// <summary>
        /// Linear search that returns the first index whose project id matches. It returns -1 for a
        /// null list or when no project has that id.
        /// </summary>
        public int GetProjectPosition(int ProjectID, ProjectList ProjList)
        {
            int i;

            if (null == ProjList)
            {
                return -1;
            }

            for (i = 0; i < ProjList.Count; i++)
            {
                if (ProjList[i].id == ProjectID)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// ProjectPosition must be a valid index into ProjList, because it is indexed before any
        /// range check. Returns the first matching task category index, or -1 for a null list, a
        /// null TCL or no match.
        /// </summary>
        public int GetTaskCatPosition(int ProjectPosition, int Taskcatid, ProjectList ProjList)
        {
            int i;

            if ( null == ProjList )
            {
                return -1;
            }

            if (ProjList[ProjectPosition].TCL == null)
            {
                return -1;
            }

            for (i = 0; i < ProjList[ProjectPosition].TCL.Count; i++)
            {
                if (ProjList[ProjectPosition].TCL[i].id == Taskcatid)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Given a client list, this will add all clients to the treview list.
        /// </summary>
        /// <param name="ClList"></param>
        public void SetClientList(ClientList ClList, ProjectList ProjList)
        {
            int i;
            int TotalTime;
            Client NoClient;
            Bitmap myBitMap = null;
            Node TempNode;
            CustomProperty cp;
            Image TempImage;
            Pen coloredpen;
            Graphics graph = null;
            coloredpen = null;
            TempImage = null;
            cp = null;
            TempNode = null;
            NoClient = null;
            // The All Clients swatch is a blank bitmap with a white outline. The pen and graphics
            // are disposed at once, while the bitmap is kept for the node.
            myBitMap = new Bitmap(ColorColumnWidth, 16);
            graph = Graphics.FromImage(myBitMap);
            coloredpen = new Pen(Color.White);
            Rectangle rec = new Rectangle(0, 0, ColorColumnWidth, 16);
            graph.DrawRectangle(coloredpen, rec);
            coloredpen.Dispose();
            graph.Dispose();
            TempImage = myBitMap;

            TotalTime = 0;
            // Create a base custom property for some date formatting help.
            cp = new CustomProperty();

            // A null list returns here, after the swatch is made but before the tree is touched.
            if ((null == ClList || null == ProjList))
            {
                return;
            }
            // Only an empty model gets the root, which has -1 for client, project and task
            // category.
            if (model.Nodes.Count == 0)
            {
                TempNode = new Node("All Clients", "All Clients", "0", TempImage, -1, -1, -1, CheckState.Checked);
                model.Nodes.Add(TempNode);
            }
            Node UnassignedNode = null;
            // Layout is root at 0, clients at 1 to ClList.Count, and Unassigned (ClientID -2)
            // last. When the client list has grown, the Unassigned node is lifted off so new
            // clients are appended ahead of it, then put back. Example: root, two clients and
            // Unassigned make 4 nodes. With three clients, 4 < 5, so Unassigned is removed,
            // clients 1 and 2 are updated, client 3 is appended at index 3, and Unassigned returns
            // at index 4.
            if (model.Nodes.Count < ClList.Count + 2 && model.Nodes[model.Nodes.Count - 1].ClientID == -2)
            {
                UnassignedNode = model.Nodes[model.Nodes.Count - 1];
                model.Nodes.RemoveAt(model.Nodes.Count - 1);
            }
            // Clients are matched to nodes by position, not by id, so the node at i + 1 is
            // refreshed with whichever client is now at i.
            for ( i = 0; i < ClList.Count; i++)
            {
                if (i + 1 < model.Nodes.Count)
                {
                    TotalTime += UpdateClientNode(model.Nodes[i + 1], ClList[i], ProjList);
                }
                else
                {
                    TotalTime += AddClientToTreeNodeCollection(model.Nodes, ClList[i], ProjList);
                }
            }
            if (null != UnassignedNode)
            {
                model.Nodes.Add(UnassignedNode);
            }
            // Projects that no client lists are gathered under a synthetic client with id -2, the
            // marker the removal test above looks for.
            NoClient = new Client();
            NoClient.CompanyName = "Unassigned Projects";
            NoClient.ProjectIdList = ClList.GetUnassignedProjectIDS(ProjList);
            NoClient.id = -2;
            // Once the model holds ClList.Count + 2 nodes, the Unassigned node sits at index
            // ClList.Count + 1 and is refreshed. On the first call it is appended instead.
            if (ClList.Count + 2 <= model.Nodes.Count)
            {
                TotalTime += UpdateClientNode(model.Nodes[ClList.Count + 1], NoClient, ProjList);
            }
            else
            {
                TotalTime += AddClientToTreeNodeCollection(model.Nodes, NoClient, ProjList);
            }

            // Assign the root node on the tree a total sum of all the subtasks and sutbasks inside of them.
            model.Nodes[0].Time = cp.TimeInMinutesToHourMinString(TotalTime);
      
        }

        /// <summary>
        /// Given a client node and a client, updates or adds all subprojects in the tree.
        /// </summary>
        /// <param name="SelectedTreeNode">Node whose subnodes are updated.</param>
        /// <param name="client">Client to add subnodes for.</param>
        public int UpdateClientNode(Node SelectedTreeNode, Client client, ProjectList ProjList)
        {
            int i;
            int TotalTime;
            ProjectList PList = null;
            TotalTime = 0;
            CustomProperty cp = null;
            cp = new CustomProperty();

            // Child project nodes are paired with this client's projects by position, and surplus
            // projects are appended. ProjList is used without a null check, so it must not be
            // null.
            PList = ProjList.GetProjects(client.ProjectIdList);

            for (i = 0; i < PList.Count; i++)
            {
                if (i < SelectedTreeNode.Nodes.Count)
                {
                    TotalTime += UpdateProjectNode(SelectedTreeNode.Nodes[i], PList[i], client.id);
                }
                else
                {
                    TotalTime += AddProjectToTreeNode(SelectedTreeNode.Nodes, PList[i], client.id);
                }
            }
            SelectedTreeNode.Time = cp.TimeInMinutesToHourMinString(TotalTime);
            return TotalTime;
        }

        /// <summary>
        /// Given a treecollection and a client, adds all subprojects to the tree.
        /// </summary>
        /// <param name="TreeNodeCollection">Node to add subnodes to.</param>
        /// <param name="client">Client to add subnodes for.</param>
        public int AddClientToTreeNodeCollection(Collection<Aga.Controls.Tree.Node> TreeNodeCollection, Client client, ProjectList ProjList)
        {
            int i;
            int TotalTime;
            ProjectList PList = null;
            TotalTime = 0;
            CustomProperty cp = null;
            cp = new CustomProperty();

            PList = ProjList.GetProjects(client.ProjectIdList);
            // The client node carries client.id with -1 for project and task category. Its
            // projects are then added under this new last entry.
            TreeNodeCollection.Add(new Node(client.CompanyName, client.CompanyName, "", ClientImageIcon, client.id, -1, -1, CheckState.Checked));

            for (i = 0; i < PList.Count; i++)
            {
                TotalTime += AddProjectToTreeNode(TreeNodeCollection[TreeNodeCollection.Count - 1].Nodes, PList[i], client.id);
            }
            // Example: projects of 30 and 45 minutes give this client node 75 minutes, which is
            // also returned for the caller's running total.
            TreeNodeCollection[TreeNodeCollection.Count - 1].Time = cp.TimeInMinutesToHourMinString(TotalTime);
            return TotalTime;
        }


        public int UpdateProjectNode(Node SelectedTreeNode, Project Proj, int clientid)
        {
            int i;
            int TotalTime;
            CustomProperty cp = null;
            TotalTime = 0;
            cp = new CustomProperty();

            // Task category nodes are paired with Proj.TCL by index. Only their times are
            // refreshed; names and swatches keep the values set when the nodes were added.
            for (i = 0; i < Proj.TCL.Count; i++)
            {
                if (i < SelectedTreeNode.Nodes.Count)
                {
                    TotalTime += UpdateTaskCategoryNode(SelectedTreeNode.Nodes[i], Proj.TCL[i], clientid);
                }
                else
                {
                    TotalTime += AddTaskCategoryToTreeNode(SelectedTreeNode.Nodes, Proj.TCL[i], clientid);
                }
            }

            SelectedTreeNode.Time = cp.TimeInMinutesToHourMinString(TotalTime);
            return TotalTime;
        }

        /// <summary>
        /// Given a project and a node to add, adds the project information to the subcollection.
        /// </summary>
        /// <param name="TreeNodeCollection">Where to start adding nodes.</param>
        /// <param name="Proj">The project to convert to treenodes.</param>
        public int AddProjectToTreeNode(Collection<Aga.Controls.Tree.Node> TreeNodeCollection, Project Proj, int clientid)
        {
            int i;
            int TotalTime;
            CustomProperty cp = null;
            TotalTime = 0;
            cp = new CustomProperty();

            // Project nodes have no icon and carry the client id and project id, with -1 for task
            // category.
            TreeNodeCollection.Add(new Node(Proj.Name, Proj.Name, "", null, clientid, Proj.id, -1, CheckState.Checked));

            for (i = 0; i < Proj.TCL.Count; i++)
            {
                TotalTime += AddTaskCategoryToTreeNode(TreeNodeCollection[TreeNodeCollection.Count - 1].Nodes, Proj.TCL[i], clientid);
            }

            TreeNodeCollection[TreeNodeCollection.Count - 1].Time = cp.TimeInMinutesToHourMinString(TotalTime);
            return TotalTime;
        }


        /// <summary>
        /// The legend has no icon files in the configuration, so clients, projects and task
        /// categories get blank images of the colour column's size.
        /// </summary>
        private void SetImages()
        {
            // All three bitmaps are created blank, with nothing drawn on them.
            ClientImageIcon = new Bitmap(ColorColumnWidth, 16);
            ProjectImageIcon = new Bitmap(ColorColumnWidth, 16);
            TaskCatImageIcon = new Bitmap(ColorColumnWidth, 16);
        }

        /// <summary>
        /// The minutes a task category of ProjectHours holds in its first custom property.
        /// </summary>
        private int GetTaskCategoryMinutes(TaskCategory TaskCat)
        {
            int Minutes = 0;
            // A task category without custom properties counts as 0 minutes. Otherwise only the
            // first property's calculated value is used.
            if (TaskCat.CPL != null && TaskCat.CPL.Count > 0)
            {
                Minutes = System.Convert.ToInt32(TaskCat.CPL[0].GetCalculatedValue());
            }
            return Minutes;
        }

        /// <summary>
        /// A swatch of the task category's fill colour for the colour column.
        /// </summary>
        private Image CreateTaskCategoryImage(TaskCategory TaskCat)
        {
            Bitmap myBitMap = new Bitmap(ColorColumnWidth, 16);
            // The graphics and brush are disposed here. The bitmap itself is returned and held by
            // the node as its swatch.
            using (Graphics graph = Graphics.FromImage(myBitMap))
            using (SolidBrush brush = new SolidBrush(TaskCat.FillColor.GetColor()))
            {
                graph.FillRectangle(brush, new Rectangle(0, 0, ColorColumnWidth, 16));
            }
            return myBitMap;
        }

        /// <summary>
        /// Given a treecollection and a task category, adds the task category with its colour and time.
        /// </summary>
        public int AddTaskCategoryToTreeNode(Collection<Aga.Controls.Tree.Node> TreeNodeCollection, TaskCategory TaskCat, int clientid)
        {
            CustomProperty cp = new CustomProperty();
            int TotalTime = GetTaskCategoryMinutes(TaskCat);
            // Task category nodes carry all three ids, with the project id taken from the task
            // category itself rather than from the parent node.
            TreeNodeCollection.Add(new Node(TaskCat.Name, TaskCat.Name, cp.TimeInMinutesToHourMinString(TotalTime), CreateTaskCategoryImage(TaskCat), clientid, TaskCat.Projectid, TaskCat.id, CheckState.Checked));
            return TotalTime;
        }

        /// <summary>
        /// Updates the time of a task category node.
        /// </summary>
        public int UpdateTaskCategoryNode(Node SelectedTreeNode, TaskCategory TaskCat, int clientid)
        {
            CustomProperty cp = new CustomProperty();
            int TotalTime = GetTaskCategoryMinutes(TaskCat);
            // Only Time is rewritten; the name and swatch stay as they were first created.
            SelectedTreeNode.Time = cp.TimeInMinutesToHourMinString(TotalTime);
            return TotalTime;
        }

        public void SetProjectList(ProjectList ProjList)
        {  
            int i,j,k ;
            Bitmap myBitMap = null;
            int TotalTime;
            Image TempImage;
            int ProjPosition;
            Graphics graph;
            Pen coloredpen;
            CustomProperty cp = null;
            myBitMap = null;
            graph = null;
            coloredpen = null;
            TempImage = null;
            Node TempNode;
            Node TempNode2;
            int TaskCatPosition;
            TempNode2 = null;
            TempNode = null;
            TotalTime = 0;
            ProjPosition = -1;
            TaskCatPosition = -1;
            // An Integer property displayed as hours and minutes. It is used only to format the
            // overall total through Set and ToString.
            cp = new CustomProperty("test", "temp", CustomPropertyTypes.Integer, CustomPropertyDisplayString.HourMin, "0");
            // Stored before the checks below, so a null or empty list still replaces the earlier
            // one.
            CompleteProjectList = ProjList; 

            // Make sure we passed in a decent list.
            if (((null == ProjList) || ProjList.Count == 0 ))
            {
                return;
            }

            // This is to sum totals for display in treeview.
            for (i = 0; i < ProjList.Count; i++)
            {
                // Projects without custom properties add nothing to the total.
                if ( null != ProjList[i].CPL && ProjList[i].CPL.Count > 0)
                {
                TotalTime += System.Convert.ToInt32(ProjList[i].CPL[0].GetCalculatedValue());
                }
            }
            cp.Set(TotalTime);

            // If model has any values in it we just want to update our treenodes with current 
            // Values.
            if (0 != model.Nodes.Count)
            {
                // Refresh pass. Each top-level node is either the All Projects root (ProjectID and
                // TaskCatID -1), which takes the overall total, or a project node that is looked
                // up by id and has its name and time refreshed.
                for (i=0; i < model.Nodes.Count; i++)
                {
                    // The first node is just our choose all or none node. Here just to force that we only go a maximum 
                    // of two levels deep in the treenode.
                    if (model.Nodes[i].ProjectID == -1 && model.Nodes[i].TaskCatID == -1)
                    {
                        model.Nodes[i].Time = cp.ToString();
                    }
                    else
                    {
                        ProjPosition= GetProjectPosition(model.Nodes[i].ProjectID, ProjList);
                        if (-1 == ProjPosition)
                        {
                            // A project that is missing from the new list is skipped together with
                            // its children, so they keep their old names and times.
                            continue;
                        }
                        model.Nodes[i].Name = ProjList[ProjPosition].Name;
                        if ( ProjList[ProjPosition].CPL.Count > 0 )
                        {
                            model.Nodes[i].Time = ProjList[ProjPosition].CPL[0].ToString();
                        }
                        else
                        {
                            model.Nodes[i].Time = "0:00";
                        }
 

                    }
                    // From here we are at the project level which means we can iterate through
                    // our tasks.
                    if ( null != model.Nodes[i].Nodes)
                    {
                        // Task category nodes are looked up by TaskCatID within the project found
                        // above, so reordered categories still receive the right names.
                        for (j = 0; j < model.Nodes[i].Nodes.Count; j++)
                        {
                            // Update the task name in case it has changed,
                            TaskCatPosition = GetTaskCatPosition(ProjPosition, model.Nodes[i].Nodes[j].TaskCatID, ProjList);
                            if (-1 == TaskCatPosition)
                            {
                                continue;
                            }
                            model.Nodes[i].Nodes[j].Name = ProjList[ProjPosition].TCL[TaskCatPosition].Name;
                            if (ProjList[ProjPosition].TCL[TaskCatPosition].CPL.Count > 0)
                            {
                                model.Nodes[i].Nodes[j].Time = ProjList[ProjPosition].TCL[TaskCatPosition].CPL[0].ToString();
                            }
                            else
                            {
                                model.Nodes[i].Nodes[j].Time = "0:00";
                            }

                        }
                    }
                }
            }
            // If we have no nodes we need to add all of the nodes.
            else
            {
                // Add a parent node that allows people to select all as one option.
                myBitMap = new Bitmap(ColorColumnWidth, 16);
                graph = Graphics.FromImage(myBitMap);
                coloredpen = new Pen(Color.White);
                Rectangle rec = new Rectangle(0, 0, ColorColumnWidth, 16);
                graph.DrawRectangle(coloredpen, rec);
                coloredpen.Dispose();
                graph.Dispose();
                TempImage = myBitMap;
            
                // The root uses the seven-argument Node constructor with -1 ids and the formatted
                // overall total.
                TempNode =new Node("All Projects", "All Projects", cp.ToString(),TempImage, -1, -1, CheckState.Checked);
                model.Nodes.Add(TempNode);

                // Each project gets a white-outlined blank swatch and its first custom property as
                // its time, or 0:00 when it has none.
                for (i = 0; i < ProjList.Count; i++)
                {
                    // Here we go through each project and add the project.
                    myBitMap = new Bitmap(ColorColumnWidth, 16);
                    graph = Graphics.FromImage(myBitMap);
                    coloredpen = new Pen(Color.White);
                    Rectangle rec2 = new Rectangle(0, 0, ColorColumnWidth, 16);
                    graph.DrawRectangle(coloredpen, rec2);
                    coloredpen.Dispose();
                    graph.Dispose();
                    TempImage = myBitMap;

                     if (ProjList[i].CPL.Count >= 1)
                     {
                         TempNode2 = new Node(ProjList[i].Name, ProjList[i].Name, ProjList[i].CPL[0].ToString(), TempImage, ProjList[i].id, -1, CheckState.Checked);
                     }
                     else
                     {
                         TempNode2 = new Node(ProjList[i].Name, ProjList[i].Name, "0:00", TempImage, ProjList[i].id, -1, CheckState.Checked);
                     }
                     model.Nodes.Add(TempNode2);
                    
                    // Add all the task cats for that project to project so tasks have parents.
                    TempNode = model.Nodes[model.Nodes.Count-1];

                    // Task category swatches are filled with the category's fill colour. Each
                    // child node is given its project id and its own id.
                    for (j = 0; j < ProjList[i].TCL.Count; j++)
                    {
                        // Create a colored image to use as the icon.
                        myBitMap = new Bitmap(ColorColumnWidth, 16);
                        graph = Graphics.FromImage(myBitMap);
                        Rectangle rec3 = new Rectangle(0, 0, ColorColumnWidth, 16);
                        using (SolidBrush fillbrush = new SolidBrush(ProjList[i].TCL[j].FillColor.GetColor()))
                        {
                            graph.FillRectangle(fillbrush, rec3);
                        }
                        graph.Dispose();
                        TempImage = myBitMap;

                        if (ProjList[i].TCL[j].CPL.Count >= 1)
                        {
                            TempNode.Nodes.Add(new Node(ProjList[i].TCL[j].Name, ProjList[i].TCL[j].Name, ProjList[i].TCL[j].CPL[0].ToString(), TempImage, ProjList[i].id, ProjList[i].TCL[j].id, CheckState.Checked));
                        }
                        else
                        {
                            TempNode.Nodes.Add(new Node(ProjList[i].TCL[j].Name, ProjList[i].TCL[j].Name, "0:00", TempImage, ProjList[i].id, ProjList[i].TCL[j].id, CheckState.Checked));
                        }
                        // Group because that task category is related to a project.
                    }
                }
                // Expansion happens only on the first build; refresh passes leave the expansion
                // state as it is.
                treeView.ExpandAll();
            }

        }
    }


   /// <summary>
   /// Pairs a project id with a task category id.
   /// </summary>
   public class ProjTaskCatIgnore
   {
       public int projectid;
       public int taskcategoryid;
       public ProjTaskCatIgnore(int projid, int taskcatid)
       {
           projectid = projid;
           taskcategoryid = taskcatid;
       }
   }

}
