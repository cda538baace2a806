/*
 * Shows a checkable tree of clients, their projects and those projects' task categories, built
 * from a client list and a project list, so the user can pick what to export. Callers pass the
 * lists in with SetClientList and SetProjectList, then call setexporttype, which rebuilds the tree
 * through PaintTree to the depth that export type needs. After that, SetSelectedids can pre-check
 * nodes, ChangeCheckStatusOffNodesWithProjectClientId can set check states in bulk, and
 * GetSelectedids1 and GetSelectedids2 read the checked ids back as parallel lists. Every method
 * reads and writes the one TreeModel held in model, which the tree view displays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using IxlaVo.ProgramName1.Objects.DataStructures;
using IxlaVo.ProgramName1.Objects.Configuration;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace IxlaVo.ProgramName1.Objects.Controls
{
    public partial class ClientProjectTaskCategorySelectTreeviewControl : UserControl
    {
        /// <summary>
        /// The three icons stay null until SetConfiguration runs, so nodes built before that call
        /// have no image.
        /// </summary>
        private Image ClientImageIcon = null;
        private Image ProjectImageIcon = null;
        private Image TaskCatImageIcon = null;

        private MainConfiguration MainConfiguration;

        /// <summary>
        /// Public rather than private because the designer code creates it and binds it to each
        /// node's CheckState property.
        /// </summary>
        public NodeCheckBox nodeCheckBox;

        private ClientList clientlist;

        private ProjectList projectlist;

        /// <summary>
        /// Picks how deep PaintTree builds the tree and which level the selection methods read or
        /// write; Overview builds no nodes.
        /// </summary>
        private ExportTypes SelectedExportType;

        /// <summary>
        /// Created once here and never replaced, so the tree view stays bound to it; PaintTree
        /// clears its nodes and refills them.
        /// </summary>
        private TreeModel model;

        public ClientProjectTaskCategorySelectTreeviewControl()
        {
            InitializeComponent();
            model = new TreeModel();
            treeView.Model = model;
        }

        /// <summary>
        /// Keeps the configuration and makes the icons; call it before setexporttype if nodes
        /// should carry icons.
        /// </summary>
        public void SetConfiguration(MainConfiguration Mainconfig)
        {
            MainConfiguration = Mainconfig;
            SetImages();
        }

        /// <summary>
        /// There are no icon files for clients, projects and task categories in the
        /// configuration, so they get blank images.
        /// </summary>
        private void SetImages()
        {
            ClientImageIcon = new Bitmap(16, 16);
            ProjectImageIcon = new Bitmap(16, 16);
            TaskCatImageIcon = new Bitmap(16, 16);
        }

        /// <summary>
        /// Only stores the list reference; the tree is not rebuilt until setexporttype or PaintTree
        /// runs.
        /// </summary>
        public void SetClientList(ClientList Clist)
        {
            clientlist = Clist;
        }

        public void SetProjectList(ProjectList Plist)
        {
            projectlist = Plist;
        }

        /// <summary>
        /// Rebuilds the tree straight away, so both lists should already be set or PaintTree
        /// returns without changing the tree.
        /// </summary>
        public void setexporttype(ExportTypes exporttype)
        {
            SelectedExportType = exporttype;
            PaintTree();
        }

        /// <summary>
        /// Marks as checked the nodes whose ids appear in the lists, at the level the export type
        /// selects; it only ever checks and never unchecks, so call it on a freshly painted tree.
        /// The two lists take the shape that GetSelectedids1 and GetSelectedids2 produce.
        /// </summary>
        public void SetSelectedids(List<int> idlist1, List<int> idlist2)
        {
            if (SelectedExportType != ExportTypes.Overview)
            {
                for (int i = 0; i < model.Nodes.Count; i++)
                {
                    // Client export: top-level nodes are compared against idlist1 as client ids.
                    if (SelectedExportType==ExportTypes.Client)
                    {
                        for (int x = 0; x < idlist1.Count; x++)
                        {
                            if (model.Nodes[i].ClientID == idlist1[x])
                            {
                                model.Nodes[i].CheckState = CheckState.Checked;
                            }
                        }
                    }
                    if (SelectedExportType != ExportTypes.Client)
                    {
                        for (int j = 0; j < model.Nodes[i].Nodes.Count; j++)
                        {
                            // Project export: second-level nodes are compared against idlist1 as
                            // project ids.
                            if (SelectedExportType==ExportTypes.Project)
                            {
                                for (int x = 0; x < idlist1.Count; x++)
                                {
                                    if (model.Nodes[i].Nodes[j].ProjectID==idlist1[x])
                                    {
                                        model.Nodes[i].Nodes[j].CheckState = CheckState.Checked;
                                    }
                                }
                            }
                            if (SelectedExportType != ExportTypes.Project)
                            {
                                for (int k = 0; k < model.Nodes[i].Nodes[j].Nodes.Count; k++)
                                {
                                    // Task category export: idlist1 and idlist2 are read as pairs
                                    // at the same index, so idlist2 must be at least as long as
                                    // idlist1. For example, idlist1 = [5, 5] and idlist2 = [2, 3]
                                    // checks task categories 2 and 3 of project 5.
                                    if (SelectedExportType==ExportTypes.TaskCategory)
                                    {
                                        for (int x = 0; x < idlist1.Count; x++)
                                        {
                                            if (model.Nodes[i].Nodes[j].Nodes[k].ProjectID==idlist1[x]
                                                &&model.Nodes[i].Nodes[j].Nodes[k].TaskCatID==idlist2[x])
                                            {
                                                model.Nodes[i].Nodes[j].Nodes[k].CheckState = CheckState.Checked;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Sets check states in bulk, using negative ids as selectors. clientid -1 with projectid
        /// -1 sets every node at all three levels. clientid -2 sets the second- and third-level
        /// nodes whose ClientID is -1, which are the ones under the no-client group. Any other
        /// clientid with projectid -1 sets that client's projects and their task categories. A
        /// projectid sets the task category nodes of that project. Top-level nodes change only in
        /// the set-all case.
        /// </summary>
        public void ChangeCheckStatusOffNodesWithProjectClientId(int projectid, int clientid, CheckState Desiredcheckstate)
        {
            for (int i = 0; i < model.Nodes.Count; i++)
            {

                if (clientid==-1 && projectid==-1)
                {
                    model.Nodes[i].CheckState = Desiredcheckstate;
                }
                for (int j = 0; j < model.Nodes[i].Nodes.Count; j++)
                {
                    // With clientid 7, every second-level node of client 7 is set, wherever it
                    // sits in the tree.
                    if (model.Nodes[i].Nodes[j].ClientID == clientid ||
                        (clientid == -1 && projectid == -1))
                    {
                        model.Nodes[i].Nodes[j].CheckState = Desiredcheckstate;
                    }
                    if (clientid == -2 && model.Nodes[i].Nodes[j].ClientID == -1)
                    {
                        model.Nodes[i].Nodes[j].CheckState = Desiredcheckstate;
                    }

                    for (int k = 0; k < model.Nodes[i].Nodes[j].Nodes.Count; k++)
                    {
                        // Three cases reach a task category node: its project matches, everything
                        // is selected, or its client matches while no particular project was
                        // given.
                        if (model.Nodes[i].Nodes[j].Nodes[k].ProjectID == projectid ||
                            (clientid==-1 && projectid==-1) ||
                            (model.Nodes[i].Nodes[j].Nodes[k].ClientID == clientid && projectid==-1))
                        {
                            model.Nodes[i].Nodes[j].Nodes[k].CheckState = Desiredcheckstate;
                        }
                        if (clientid == -2 && model.Nodes[i].Nodes[j].Nodes[k].ClientID == -1)
                        {
                            model.Nodes[i].Nodes[j].Nodes[k].CheckState = Desiredcheckstate;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears and rebuilds the model for the current export type. It returns early, leaving the
        /// old tree in place, when a list the type needs is missing. For Overview the model is
        /// cleared and left empty because the switch has no case for it. Any exception stops the
        /// build and is swallowed, which can leave a partly built tree.
        /// </summary>
        public void PaintTree()
        {
            Node tempnode = null;
            int locationposition = -1;
            // Despite its name, this holds project ids: each project already placed under a client
            // is added here, and the no-client group later skips those ids.
            List<int> locationpositions = new List<int>(0);

            try
            {
                if ((SelectedExportType == ExportTypes.Client && clientlist == null) || ((SelectedExportType == ExportTypes.Project ||
                    SelectedExportType == ExportTypes.TaskCategory) && (clientlist == null || projectlist == null)))
                {
                    return;
                }
                model.Nodes.Clear();
                switch (SelectedExportType)
                {
                    case ExportTypes.Client:
                        // The "All Clients" entry gets -1 in all three id slots and has no
                        // children. GetSelectedids1 skips it because of its negative id, so
                        // checking it adds nothing to the selection.
                        tempnode = new Node("All Clients", "All Clients", "0", ClientImageIcon, -1, -1, -1, CheckState.Unchecked);
                        model.Nodes.Add(tempnode);
                        for (int i = 0; i < clientlist.Count; i++)
                        {
                            tempnode = new Node(clientlist[i].CompanyName, clientlist[i].CompanyName, "0", ClientImageIcon, clientlist[i].id, -1, -1, CheckState.Unchecked);
                            model.Nodes.Add(tempnode);
                        }
                        break;
                    case ExportTypes.Project:
                        tempnode = new Node("All Clients", "All Clients", "0", ClientImageIcon, -1, -1, -1, CheckState.Unchecked);
                        model.Nodes.Add(tempnode);
                        for (int i = 0; i < clientlist.Count; i++)
                        {
                            tempnode = new Node(clientlist[i].CompanyName, clientlist[i].CompanyName, "0", ClientImageIcon, clientlist[i].id, -1, -1, CheckState.Unchecked);
                            model.Nodes.Add(tempnode);
                            Node clientnode = model.Nodes[model.Nodes.Count - 1];
                            for (int j = 0; j < clientlist[i].ProjectIdList.Count; j++)
                            {
                                // Projects in a client's ProjectIdList that are missing from
                                // projectlist give -1 here and are left out of the tree.
                                locationposition = GetPositionFromProjectID(projectlist, clientlist[i].ProjectIdList[j]);
                                if (locationposition != -1)
                                {
                                    tempnode = new Node(projectlist[locationposition].Name, projectlist[locationposition].Name, "0", null, clientlist[i].id, clientlist[i].ProjectIdList[j], -1, CheckState.Unchecked);
                                    clientnode.Nodes.Add(tempnode);
                                    locationpositions.Add(projectlist[locationposition].id);
                                }
                            }
                        }
                        // The group node uses -2 in all its id slots. The projects under it get -1
                        // in the client slot, and that is the value
                        // ChangeCheckStatusOffNodesWithProjectClientId matches when it is called
                        // with clientid -2.
                        tempnode = new Node("Projects With no Client", "Projects With no Client", "0", null, -2,-2,-2, CheckState.Unchecked);
                        model.Nodes.Add(tempnode);
                        Node projectwithnoclientneode = model.Nodes[model.Nodes.Count - 1];
                        for (int k = 0; k < projectlist.Count; k++)
                        {
                            // True means this project was not placed under any client. The inner
                            // scan is linear, so this step costs projects times placed projects.
                            bool found = true;
                            for (int x = 0; x < locationpositions.Count; x++)
                            {
                                if (projectlist[k].id == locationpositions[x])
                                {
                                    found = false;
                                }
                            }
                            if (found)
                            {
                                tempnode = new Node(projectlist[k].Name, projectlist[k].Name, "0", null, -1, projectlist[k].id, -1, CheckState.Unchecked);
                                projectwithnoclientneode.Nodes.Add(tempnode);
                            }
                        }
                        break;
                    case ExportTypes.TaskCategory:
                        tempnode = new Node("All Clients", "All Clients", "0", ClientImageIcon, -1, -1, -1, CheckState.Unchecked);
                        model.Nodes.Add(tempnode);
                        for (int i = 0; i < clientlist.Count; i++)
                        {
                            tempnode = new Node(clientlist[i].CompanyName, clientlist[i].CompanyName, "0", ClientImageIcon, clientlist[i].id, -1, -1, CheckState.Unchecked);
                            model.Nodes.Add(tempnode);
                            Node clientnode = model.Nodes[model.Nodes.Count - 1];
                            for (int j = 0; j < clientlist[i].ProjectIdList.Count; j++)
                            {
                                locationposition = GetPositionFromProjectID(projectlist, clientlist[i].ProjectIdList[j]);
                                if (locationposition != -1)
                                {
                                    tempnode = new Node(projectlist[locationposition].Name, projectlist[locationposition].Name, "0", null, clientlist[i].id, clientlist[i].ProjectIdList[j], -1, CheckState.Unchecked);
                                    clientnode.Nodes.Add(tempnode);
                                    locationpositions.Add(projectlist[locationposition].id);
                                    Node prjnode = clientnode.Nodes[clientnode.Nodes.Count - 1];
                                    for (int k = 0; k < projectlist[locationposition].TCL.Count; k++)
                                    {
                                        // Each task category node carries its client, project and
                                        // category ids, so it can be identified without looking at
                                        // its parent nodes.
                                        tempnode = new Node(projectlist[locationposition].TCL[k].Name, projectlist[locationposition].TCL[k].Name, "0", TaskCatImageIcon, clientlist[i].id, clientlist[i].ProjectIdList[j], projectlist[locationposition].TCL[k].id, CheckState.Unchecked);
                                        prjnode.Nodes.Add(tempnode);
                                    }
                                }
                            }
                        }
                        tempnode = new Node("Projects With no Client", "Projects With no Client", "0", null, -2, -2, -2, CheckState.Unchecked);
                        model.Nodes.Add(tempnode);
                        Node projectwithnoclientneodes = model.Nodes[model.Nodes.Count - 1];
                        for (int k = 0; k < projectlist.Count; k++)
                        {
                            bool found = true;
                            for (int x = 0; x < locationpositions.Count; x++)
                            {
                                if (projectlist[k].id == locationpositions[x])
                                {
                                    found = false;
                                }
                            }
                            if (found)
                            {
                                tempnode = new Node(projectlist[k].Name, projectlist[k].Name, "0", null, -1, projectlist[k].id, -1, CheckState.Unchecked);
                                projectwithnoclientneodes.Nodes.Add(tempnode);
                                Node prjnode = projectwithnoclientneodes.Nodes[projectwithnoclientneodes.Nodes.Count - 1];
                                for (int x = 0; x < projectlist[k].TCL.Count; x++)
                                {
                                    // Task categories under projects with no client get -1 as the
                                    // client and no icon, unlike those placed under clients, which
                                    // use TaskCatImageIcon.
                                    tempnode = new Node(projectlist[k].TCL[x].Name, projectlist[k].TCL[x].Name, "0", null, -1, projectlist[k].id, projectlist[k].TCL[x].id, CheckState.Unchecked);
                                    prjnode.Nodes.Add(tempnode);
                                }
                            }
                        }
                        break;
                }

            }
            catch(Exception)
            {
                return;
            }
            return;
        }

        /// <summary>
        /// Linear search that returns the index of the first project with the given id, or -1 when
        /// no project has it.
        /// </summary>
        public int GetPositionFromProjectID(ProjectList projlist, int Projectid)
        {
            for (int i = 0; i < projlist.Count; i++)
            {
                if (projlist[i].id == Projectid)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the ids of the checked nodes at the level the export type selects. Client export
        /// gives client ids from the top level and Project export gives project ids from the second
        /// level. TaskCategory export gives the project id of each checked task category, so a
        /// project can appear more than once.
        /// </summary>
        public List<int> GetSelectedids1()
        {
            List<int> tempids = new List<int>(0);
            if (SelectedExportType == ExportTypes.Overview)
            {
                return tempids;
            }
            else
            {
                for (int i = 0; i < model.Nodes.Count; i++)
                {
                    // The ClientID > -1 test skips the "All Clients" node and the no-client group,
                    // which carry -1 and -2.
                    if (model.Nodes[i].CheckState==CheckState.Checked && model.Nodes[i].ClientID > -1 && SelectedExportType==ExportTypes.Client)
                    {
                        tempids.Add(model.Nodes[i].ClientID);
                    }
                    for (int j = 0; j < model.Nodes[i].Nodes.Count; j++)
                    {
                        if (model.Nodes[i].Nodes[j].CheckState==CheckState.Checked && model.Nodes[i].Nodes[j].ProjectID>-1 && SelectedExportType==ExportTypes.Project)
                        {
                            tempids.Add(model.Nodes[i].Nodes[j].ProjectID);
                        }
                        for (int x = 0; x < model.Nodes[i].Nodes[j].Nodes.Count; x++)
                        {
                            if (model.Nodes[i].Nodes[j].Nodes[x].CheckState==CheckState.Checked && model.Nodes[i].Nodes[j].Nodes[x].TaskCatID>-1 && SelectedExportType==ExportTypes.TaskCategory)
                            {
                                // The project id is added, not the category id; GetSelectedids2
                                // adds the matching category id at the same index.
                                tempids.Add(model.Nodes[i].Nodes[j].Nodes[x].ProjectID);
                            }
                        }
                    }
                }
                return tempids;
            }

        }

        /// <summary>
        /// Walks the tree in the same order, with the same test, as the TaskCategory branch of
        /// GetSelectedids1. Entry x here is therefore the category whose project is entry x there.
        /// For example, checking categories 2 and 3 of project 5 gives [5, 5] there and [2, 3]
        /// here.
        /// </summary>
        public List<int> GetSelectedids2()
        {
            List<int> tempids = new List<int>(0);
            // Only task category export has a second id to report; every other type gets an empty
            // list.
            if (SelectedExportType == ExportTypes.Overview || SelectedExportType == ExportTypes.Client || SelectedExportType == ExportTypes.Project)
            {
                return tempids;
            }
            else
            {
                for (int i = 0; i < model.Nodes.Count; i++)
                {
                    for (int j = 0; j < model.Nodes[i].Nodes.Count; j++)
                    {
                        for (int x = 0; x < model.Nodes[i].Nodes[j].Nodes.Count; x++)
                        {
                            if (model.Nodes[i].Nodes[j].Nodes[x].CheckState == CheckState.Checked 
                                && model.Nodes[i].Nodes[j].Nodes[x].TaskCatID > -1 
                                && SelectedExportType==ExportTypes.TaskCategory)
                            {
                                tempids.Add(model.Nodes[i].Nodes[j].Nodes[x].TaskCatID);
                            }
                        }
                    }
                }
                return tempids;
            }
        }
    }
}
