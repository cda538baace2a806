/*
 * The plain dialogs that edit a client (its fields), a project (its name) and a task category (its
 * name and its fill, line and text colours) for the Projects page. Each edits the object it is
 * given; OK keeps the changes, Cancel leaves the object as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxlaVo.ProgramName1.Objects.DataStructures;

namespace IxlaVo.ProgramName1.Objects.Forms
{
    /// <summary>
    /// A dialog of labelled rows with OK and Cancel; the three dialogs below fill it.
    /// </summary>
    public class ClientProjectTaskCategoryFormBase : Form
    {
        private TableLayoutPanel Rows;
        protected Button OKbutton;

        public ClientProjectTaskCategoryFormBase(string Title)
        {
            Text = Title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Rows = new TableLayoutPanel();
            Rows.ColumnCount = 2;
            Rows.AutoSize = true;
            Rows.Dock = DockStyle.Fill;
            Rows.Padding = new Padding(8);
            Controls.Add(Rows);
            OKbutton = new Button();
            OKbutton.Text = "OK";
            OKbutton.DialogResult = DialogResult.OK;
            Button Cancelbutton = new Button();
            Cancelbutton.Text = "Cancel";
            Cancelbutton.DialogResult = DialogResult.Cancel;
            AcceptButton = OKbutton;
            CancelButton = Cancelbutton;
            FlowLayoutPanel Buttons = new FlowLayoutPanel();
            Buttons.AutoSize = true;
            Buttons.Dock = DockStyle.Bottom;
            Buttons.FlowDirection = FlowDirection.RightToLeft;
            Buttons.Controls.Add(Cancelbutton);
            Buttons.Controls.Add(OKbutton);
            Controls.Add(Buttons);
        }

        protected T AddRow<T>(string Label, T Control) where T : Control
        {
            Label RowLabel = new Label();
            RowLabel.Text = Label;
            RowLabel.AutoSize = true;
            RowLabel.Anchor = AnchorStyles.Left;
            Control.Width = 220;
            Rows.Controls.Add(RowLabel);
            Rows.Controls.Add(Control);
            return Control;
        }

        protected TextBox AddTextRow(string Label, string Value)
        {
            TextBox Box = AddRow(Label, new TextBox());
            Box.Text = Value;
            return Box;
        }
    }

    public class ClientForm : ClientProjectTaskCategoryFormBase
    {
        public Client Client;

        public ClientForm(Client Client) : base("Client")
        {
            this.Client = Client;
            TextBox CompanyName = AddTextRow("Company name", Client.CompanyName);
            TextBox Title = AddTextRow("Contact title", Client.ContactPerson1title);
            TextBox GivenName = AddTextRow("Contact given name", Client.ContactPerson1givenname);
            TextBox Surname = AddTextRow("Contact surname", Client.ContactPerson1surname);
            ComboBox Gender = AddRow("Contact gender", new ComboBox());
            Gender.DropDownStyle = ComboBoxStyle.DropDownList;
            Gender.DataSource = Enum.GetValues(typeof(IxlaVo.ProgramName1.Objects.DataStructures.Enums.GenderTypes));
            Gender.BindingContext = new BindingContext();
            Gender.SelectedItem = Client.ContactPersonGender;
            TextBox Street = AddTextRow("Street", Client.Street);
            TextBox Number = AddTextRow("Number", Client.Number);
            TextBox ZipCode = AddTextRow("Zip code", Client.ZipCode);
            TextBox City = AddTextRow("City", Client.City);
            TextBox State = AddTextRow("State", Client.State);
            TextBox Country = AddTextRow("Country", Client.Country);
            TextBox Telephone = AddTextRow("Telephone", Client.Telephone);
            OKbutton.Click += delegate
            {
                Client.CompanyName = CompanyName.Text;
                Client.ContactPerson1title = Title.Text;
                Client.ContactPerson1givenname = GivenName.Text;
                Client.ContactPerson1surname = Surname.Text;
                Client.ContactPersonGender = (IxlaVo.ProgramName1.Objects.DataStructures.Enums.GenderTypes)Gender.SelectedItem;
                Client.Street = Street.Text;
                Client.Number = Number.Text;
                Client.ZipCode = ZipCode.Text;
                Client.City = City.Text;
                Client.State = State.Text;
                Client.Country = Country.Text;
                Client.Telephone = Telephone.Text;
            };
        }
    }

    public class ProjectForm : ClientProjectTaskCategoryFormBase
    {
        public Project Project;

        public ProjectForm(Project Project) : base("Project")
        {
            this.Project = Project;
            TextBox Name = AddTextRow("Name", Project.Name);
            OKbutton.Click += delegate { Project.Name = Name.Text; };
        }
    }

    public class TaskCategoryForm : ClientProjectTaskCategoryFormBase
    {
        public TaskCategory TaskCategory;

        public TaskCategoryForm(TaskCategory TaskCategory) : base("Task Category")
        {
            this.TaskCategory = TaskCategory;
            TextBox Name = AddTextRow("Name", TaskCategory.Name);
            Button FillColor = AddColorRow("Fill colour", TaskCategory.FillColor);
            Button LineColor = AddColorRow("Line colour", TaskCategory.LineColor);
            Button TextColor = AddColorRow("Text colour", TaskCategory.TextColor);
            OKbutton.Click += delegate
            {
                TaskCategory.Name = Name.Text;
                TaskCategory.FillColor = new PrememberColor(FillColor.BackColor);
                TaskCategory.LineColor = new PrememberColor(LineColor.BackColor);
                TaskCategory.TextColor = new PrememberColor(TextColor.BackColor);
            };
        }

        /// <summary>
        /// A button showing the colour; a click picks another one.
        /// </summary>
        private Button AddColorRow(string Label, PrememberColor Color)
        {
            Button ColorButton = AddRow(Label, new Button());
            ColorButton.BackColor = Color.GetColor();
            ColorButton.Click += delegate
            {
                using (ColorDialog Dialog = new ColorDialog())
                {
                    Dialog.Color = ColorButton.BackColor;
                    if (Dialog.ShowDialog(this) == DialogResult.OK)
                        ColorButton.BackColor = Dialog.Color;
                }
            };
            return ColorButton;
        }
    }
}
