/*
 * Edits one task group of a shared dsConfiguration and the tasks that belong to it, and saves the
 * whole dataset to the configuration file. The caller sets Configuration and TaskId before the
 * form is shown. Load filters the TaskGroup and Task default views to that id, adding a new group
 * row when none matches. It then binds the editors to the group view and the grid to the Task
 * table. Accept commits pending edits, checks the name, writes the XML and closes with OK.
 * bEnableEvents keeps Load and Accept from re-entering while they run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Server0.Properties;

namespace Server0
{
    public class TaskGroupEditForm : DevExpress.XtraEditors.XtraForm
    {
        private CurrencyManager _CurrencyManager;
        /// <summary>
        /// Dataset supplied through Configuration; every edit goes straight into it, and Load does
        /// nothing when it is null or has no TaskGroup or Task table.
        /// </summary>
        private dsConfiguration m_ds;
        private DevExpress.XtraLayout.LayoutControl GenerallayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit DescriptiontextEdit;
        private DevExpress.XtraEditors.TextEdit NametextEdit;
        private DevExpress.XtraLayout.LayoutControlItem NamelayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem DescriptionlayoutControlItem;
        private DevExpress.XtraEditors.TimeEdit ExecutiontimeEdit;
        private DevExpress.XtraLayout.LayoutControlItem ExecutionTimelayoutControlItem;
        private DevExpress.XtraGrid.GridControl TaskgridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView TaskgridView;
        private DevExpress.XtraLayout.LayoutControlItem TasklayoutControlItem;
        private DevExpress.XtraEditors.SimpleButton AcceptsimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton CancelsimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.LookUpEdit MailNotificationlookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem MailNotificationlayoutControlItem;
        private System.Windows.Forms.BindingSource mailNotificationsBindingSource;
        /// <summary>
        /// Designer-created dataset that only feeds mailNotificationsBindingSource; Load swaps the
        /// lookup over to the caller's MailNotifications table.
        /// </summary>
        private dsConfiguration dsConfiguration;
        private System.Windows.Forms.BindingSource dsConfigurationBindingSource;
        /// <summary>
        /// Cleared while Load or Accept runs and restored in their finally blocks, so a nested call
        /// skips its body.
        /// </summary>
        private bool bEnableEvents = true;
        /// <summary>
        /// Group id to edit; the default 0 finds no row unless one has Id 0, so a new group is
        /// added.
        /// </summary>
        private int m_TaskId = 0;
        private System.ComponentModel.IContainer components = null;

        public TaskGroupEditForm()
        {
            InitializeComponent();
        }
        public dsConfiguration Configuration
        {
            get { return m_ds; }
            set { m_ds = value; }
        }
        public int TaskId
        {
            get { return m_TaskId; }
            set { m_TaskId = value; }
        }

        private void TaskGroupEditForm_Load(object sender, EventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                	if(Configuration != null && Configuration.Tables.Count > 0 && Configuration.TaskGroup != null && Configuration.Task != null)
                	{
	                    // With TaskId 5 the filters are "Id = 5" and "TaskGroupId = 5". They stay
	                    // set on the shared dataset's views after the form closes, since nothing
	                    // here resets them.
	                    Configuration.TaskGroup.DefaultView.RowFilter = string.Format("Id = {0}", TaskId);
	                    Configuration.Task.DefaultView.RowFilter = string.Format("TaskGroupId = {0}", TaskId);
	                    //
	                    // Add a new Row
	                    //
	                    if (!(Configuration.TaskGroup.DefaultView.Count > 0))
	                    {
	                        Configuration.TaskGroup.Rows.Add(Configuration.TaskGroup.NewRow());
	                        // The Id is read from the last table row, the one just added. A null
	                        // Id gives an empty string, and int.Parse then throws into the catch
	                        // below.
	                        int lastId = int.Parse(Configuration.TaskGroup.Rows[Configuration.TaskGroup.Count -1]["Id"].ToString());
	                    	Configuration.TaskGroup.DefaultView.RowFilter = string.Format("Id = {0}", lastId);
	                        Configuration.Task.DefaultView.RowFilter = string.Format("TaskGroupId = {0}", lastId);
	                    }
	                    // Task rows added in the grid belong to the group shown.
	                    Configuration.Task.Columns["TaskGroupId"].DefaultValue = Configuration.TaskGroup.DefaultView[0]["Id"];
	
	                    //
	                    // Binding of fields
	                    //
	                    NametextEdit.DataBindings.Add("Text" , Configuration.TaskGroup.DefaultView , "Name");
	                    DescriptiontextEdit.DataBindings.Add("Text" , Configuration.TaskGroup.DefaultView , "Description");
	                    ExecutiontimeEdit.DataBindings.Add("EditValue" , Configuration.TaskGroup.DefaultView , "ExecutionTime");
	                    
	                    // Both the selected id and the list of choices come from the caller's
	                    // dataset, so the value stored is an Id from the same MailNotifications
	                    // table.
	                    MailNotificationlookUpEdit.DataBindings.Add("EditValue" , Configuration.TaskGroup.DefaultView, "MailNotificationId");
	                    MailNotificationlookUpEdit.Properties.DataSource = Configuration.MailNotifications;
	
	                    // A DataTable binds through its DefaultView, so the grid shows only the
	                    // rows that pass the TaskGroupId filter set above.
	                    TaskgridControl.DataSource = Configuration.Task;
	                    TaskgridControl.RefreshDataSource();
	                    
	                    TaskgridView.BestFitColumns();
                	}
                } 
                catch(Exception ex)
                {
                	MessageBox.Show(string.Format ("TaskGroupEditForm_Load: {0}" , ex.Message));
                }
                finally
                {
                	bEnableEvents = true;
                	Cursor = Cursors.Default;
                }
            }
        }

        private void AcceptsimpleButton_Click(object sender, EventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    // Pushes the values still held by the editors into the row; without this, the
                    // last typed value could be missing from what WriteXml saves.
                    EndCurrentEdit();
                    if (FormIsValid())
                    {
                        // Writes every table of the dataset, not only this group. When the name
                        // check fails, nothing is written and the form stays open.
                        Configuration.WriteXml(Resources.ConfigFileName);
                        MessageBox.Show("Configuración guardada correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("AcceptsimpleButton_Click: {0}", ex.Message));
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                } 
            }
        }

        void EndCurrentEdit()
        {
            // Moving focus to the button makes the editor that had focus commit its text into its
            // binding first.
            AcceptsimpleButton.Focus();
            NametextEdit.DataBindings["Text"].BindingManagerBase.EndCurrentEdit();
            DescriptiontextEdit.DataBindings["Text"].BindingManagerBase.EndCurrentEdit();
            ExecutiontimeEdit.DataBindings["EditValue"].BindingManagerBase.EndCurrentEdit();

            // Only commits the lookup once it holds a value; DBNull.Value is a singleton, so a
            // reference comparison is enough.
            if (MailNotificationlookUpEdit.EditValue != (object)DBNull.Value)
                MailNotificationlookUpEdit.DataBindings["EditValue"].BindingManagerBase.EndCurrentEdit();
        }

        bool FormIsValid()
        {
            // The name is the only required field; a name of only spaces counts as empty.
            if (string.IsNullOrEmpty(NametextEdit.Text.Trim()))
            {
                MessageBox.Show("Debe especificar el nombre del grupo de tareas.");
                NametextEdit.Focus();
                return false;
            }       

            return true;
        }

        /// <summary>
        /// Replaces Configuration with a fresh dataset read from the config file; bindings made in
        /// Load still point at the old one.
        /// </summary>
        dsConfiguration LoadDatasetFromFile()
        {
            // New Dataset
            Configuration = new dsConfiguration();
            Configuration.ReadXml(Resources.ConfigFileName);
            return Configuration;
        }

        private void TaskgridControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
            	// DeleteRow removes the focused task through the grid view; the change reaches the
            	// file only when Accept saves.
            	if (MessageBox.Show("¿Desea eliminar el registro?" , "Confirmación", MessageBoxButtons.YesNo , MessageBoxIcon.Question) == DialogResult.Yes)
            		TaskgridView.DeleteRow(TaskgridView.FocusedRowHandle);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cancel carries DialogResult.Cancel and is the form's CancelButton, so Cancel or Esc
        /// closes the form without writing. Accept is the AcceptButton, so Enter runs the save
        /// path. The task grid's new-item row sits on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskGroupEditForm));
            this.GenerallayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.MailNotificationlookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mailNotificationsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsConfiguration = new dsConfiguration();
            this.CancelsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.AcceptsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.TaskgridControl = new DevExpress.XtraGrid.GridControl();
            this.TaskgridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ExecutiontimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.DescriptiontextEdit = new DevExpress.XtraEditors.TextEdit();
            this.NametextEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.NamelayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.DescriptionlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ExecutionTimelayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.TasklayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.MailNotificationlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.dsConfigurationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GenerallayoutControl)).BeginInit();
            this.GenerallayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MailNotificationlookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailNotificationsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskgridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskgridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExecutiontimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DescriptiontextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NametextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NamelayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DescriptionlayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExecutionTimelayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TasklayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MailNotificationlayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConfigurationBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // GenerallayoutControl
            // 
            this.GenerallayoutControl.Controls.Add(this.MailNotificationlookUpEdit);
            this.GenerallayoutControl.Controls.Add(this.CancelsimpleButton);
            this.GenerallayoutControl.Controls.Add(this.AcceptsimpleButton);
            this.GenerallayoutControl.Controls.Add(this.TaskgridControl);
            this.GenerallayoutControl.Controls.Add(this.ExecutiontimeEdit);
            this.GenerallayoutControl.Controls.Add(this.DescriptiontextEdit);
            this.GenerallayoutControl.Controls.Add(this.NametextEdit);
            this.GenerallayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GenerallayoutControl.Location = new System.Drawing.Point(0, 0);
            this.GenerallayoutControl.Name = "GenerallayoutControl";
            this.GenerallayoutControl.Root = this.layoutControlGroup1;
            this.GenerallayoutControl.Size = new System.Drawing.Size(618, 295);
            this.GenerallayoutControl.TabIndex = 0;
            this.GenerallayoutControl.Text = "layoutControl1";
            // 
            // MailNotificationlookUpEdit
            // 
            this.MailNotificationlookUpEdit.Location = new System.Drawing.Point(120, 84);
            this.MailNotificationlookUpEdit.Name = "MailNotificationlookUpEdit";
            this.MailNotificationlookUpEdit.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.MailNotificationlookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MailNotificationlookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Id", "Id"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Subject", "Asunto")});
            this.MailNotificationlookUpEdit.Properties.DataSource = this.mailNotificationsBindingSource;
            this.MailNotificationlookUpEdit.Properties.DisplayMember = "Subject";
            this.MailNotificationlookUpEdit.Properties.NullText = "[Seleccione la configuracion de Notificación]";
            this.MailNotificationlookUpEdit.Properties.ValueMember = "Id";
            this.MailNotificationlookUpEdit.Size = new System.Drawing.Size(486, 20);
            this.MailNotificationlookUpEdit.StyleController = this.GenerallayoutControl;
            this.MailNotificationlookUpEdit.TabIndex = 10;
            // 
            // mailNotificationsBindingSource
            // 
            this.mailNotificationsBindingSource.DataMember = "MailNotifications";
            this.mailNotificationsBindingSource.DataSource = this.dsConfiguration;
            // 
            // dsConfiguration
            // 
            this.dsConfiguration.DataSetName = "dsConfiguration";
            this.dsConfiguration.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // CancelsimpleButton
            // 
            this.CancelsimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelsimpleButton.ImageOptions.Image = Resources.Symbol_Restricted_12x12;
            this.CancelsimpleButton.Location = new System.Drawing.Point(439, 261);
            this.CancelsimpleButton.Name = "CancelsimpleButton";
            this.CancelsimpleButton.Size = new System.Drawing.Size(167, 22);
            this.CancelsimpleButton.StyleController = this.GenerallayoutControl;
            this.CancelsimpleButton.TabIndex = 9;
            this.CancelsimpleButton.Text = "Cancelar";
            // 
            // AcceptsimpleButton
            // 
            this.AcceptsimpleButton.ImageOptions.Image = Resources.Symbol_Check;
            this.AcceptsimpleButton.Location = new System.Drawing.Point(273, 261);
            this.AcceptsimpleButton.Name = "AcceptsimpleButton";
            this.AcceptsimpleButton.Size = new System.Drawing.Size(162, 22);
            this.AcceptsimpleButton.StyleController = this.GenerallayoutControl;
            this.AcceptsimpleButton.TabIndex = 8;
            this.AcceptsimpleButton.Text = "Aceptar";
            this.AcceptsimpleButton.Click += new System.EventHandler(this.AcceptsimpleButton_Click);
            // 
            // TaskgridControl
            // 
            this.TaskgridControl.Location = new System.Drawing.Point(12, 108);
            this.TaskgridControl.MainView = this.TaskgridView;
            this.TaskgridControl.Name = "TaskgridControl";
            this.TaskgridControl.Size = new System.Drawing.Size(594, 149);
            this.TaskgridControl.TabIndex = 7;
            this.TaskgridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.TaskgridView});
            this.TaskgridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TaskgridControl_KeyDown);
            // 
            // TaskgridView
            // 
            this.TaskgridView.GridControl = this.TaskgridControl;
            this.TaskgridView.Name = "TaskgridView";
            this.TaskgridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.TaskgridView.OptionsView.ShowGroupPanel = false;
            // 
            // ExecutiontimeEdit
            // 
            this.ExecutiontimeEdit.EditValue = new System.DateTime(2011, 3, 9, 0, 0, 0, 0);
            this.ExecutiontimeEdit.Location = new System.Drawing.Point(120, 60);
            this.ExecutiontimeEdit.Name = "ExecutiontimeEdit";
            this.ExecutiontimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ExecutiontimeEdit.Properties.DisplayFormat.FormatString = "t";
            this.ExecutiontimeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ExecutiontimeEdit.Properties.EditFormat.FormatString = "t";
            this.ExecutiontimeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ExecutiontimeEdit.Properties.Mask.EditMask = "t";
            this.ExecutiontimeEdit.Size = new System.Drawing.Size(486, 20);
            this.ExecutiontimeEdit.StyleController = this.GenerallayoutControl;
            this.ExecutiontimeEdit.TabIndex = 6;
            // 
            // DescriptiontextEdit
            // 
            this.DescriptiontextEdit.Location = new System.Drawing.Point(120, 36);
            this.DescriptiontextEdit.Name = "DescriptiontextEdit";
            this.DescriptiontextEdit.Size = new System.Drawing.Size(486, 20);
            this.DescriptiontextEdit.StyleController = this.GenerallayoutControl;
            this.DescriptiontextEdit.TabIndex = 5;
            // 
            // NametextEdit
            // 
            this.NametextEdit.Location = new System.Drawing.Point(120, 12);
            this.NametextEdit.Name = "NametextEdit";
            this.NametextEdit.Size = new System.Drawing.Size(486, 20);
            this.NametextEdit.StyleController = this.GenerallayoutControl;
            this.NametextEdit.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.NamelayoutControlItem,
            this.DescriptionlayoutControlItem,
            this.ExecutionTimelayoutControlItem,
            this.TasklayoutControlItem,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.MailNotificationlayoutControlItem});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(618, 295);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // NamelayoutControlItem
            // 
            this.NamelayoutControlItem.Control = this.NametextEdit;
            this.NamelayoutControlItem.CustomizationFormText = "Nombre:";
            this.NamelayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.NamelayoutControlItem.Name = "NamelayoutControlItem";
            this.NamelayoutControlItem.Size = new System.Drawing.Size(598, 24);
            this.NamelayoutControlItem.Text = "Nombre:";
            this.NamelayoutControlItem.TextSize = new System.Drawing.Size(105, 13);
            // 
            // DescriptionlayoutControlItem
            // 
            this.DescriptionlayoutControlItem.Control = this.DescriptiontextEdit;
            this.DescriptionlayoutControlItem.CustomizationFormText = "Descripción:";
            this.DescriptionlayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.DescriptionlayoutControlItem.Name = "DescriptionlayoutControlItem";
            this.DescriptionlayoutControlItem.Size = new System.Drawing.Size(598, 24);
            this.DescriptionlayoutControlItem.Text = "Descripción:";
            this.DescriptionlayoutControlItem.TextSize = new System.Drawing.Size(105, 13);
            // 
            // ExecutionTimelayoutControlItem
            // 
            this.ExecutionTimelayoutControlItem.Control = this.ExecutiontimeEdit;
            this.ExecutionTimelayoutControlItem.CustomizationFormText = "Hora de Ejecución:";
            this.ExecutionTimelayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.ExecutionTimelayoutControlItem.Name = "ExecutionTimelayoutControlItem";
            this.ExecutionTimelayoutControlItem.Size = new System.Drawing.Size(598, 24);
            this.ExecutionTimelayoutControlItem.Text = "Hora de Ejecución:";
            this.ExecutionTimelayoutControlItem.TextSize = new System.Drawing.Size(105, 13);
            // 
            // TasklayoutControlItem
            // 
            this.TasklayoutControlItem.Control = this.TaskgridControl;
            this.TasklayoutControlItem.CustomizationFormText = "TasklayoutControlItem";
            this.TasklayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.TasklayoutControlItem.Name = "TasklayoutControlItem";
            this.TasklayoutControlItem.Size = new System.Drawing.Size(598, 153);
            this.TasklayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.TasklayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.AcceptsimpleButton;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(261, 249);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(166, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.CancelsimpleButton;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(427, 249);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(171, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 249);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(261, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // MailNotificationlayoutControlItem
            // 
            this.MailNotificationlayoutControlItem.Control = this.MailNotificationlookUpEdit;
            this.MailNotificationlayoutControlItem.CustomizationFormText = "Notificación por Email:";
            this.MailNotificationlayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.MailNotificationlayoutControlItem.Name = "MailNotificationlayoutControlItem";
            this.MailNotificationlayoutControlItem.Size = new System.Drawing.Size(598, 24);
            this.MailNotificationlayoutControlItem.Text = "Notificación por Email:";
            this.MailNotificationlayoutControlItem.TextSize = new System.Drawing.Size(105, 13);
            // 
            // dsConfigurationBindingSource
            // 
            this.dsConfigurationBindingSource.DataSource = this.dsConfiguration;
            this.dsConfigurationBindingSource.Position = 0;
            // 
            // TaskGroupEditForm
            // 
            this.AcceptButton = this.AcceptsimpleButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelsimpleButton;
            this.ClientSize = new System.Drawing.Size(618, 295);
            this.Controls.Add(this.GenerallayoutControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TaskGroupEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Server0";
            this.Load += new System.EventHandler(this.TaskGroupEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GenerallayoutControl)).EndInit();
            this.GenerallayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MailNotificationlookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailNotificationsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskgridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskgridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExecutiontimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DescriptiontextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NametextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NamelayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DescriptionlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExecutionTimelayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TasklayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MailNotificationlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConfigurationBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
