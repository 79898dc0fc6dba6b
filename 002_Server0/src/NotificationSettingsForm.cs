/*
 * Lets the user add, change and delete rows of the MailNotifications table of a dsConfiguration
 * set by the caller, through a grid bound straight to that table. Load marks the table's current
 * rows as the baseline. Aceptar posts the open cell, saves to the configuration file and makes the
 * saved rows the new baseline. Any close without OK rolls the table back in FormClosed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Server0.Properties;

namespace Server0
{
    /// <summary>
    /// Edits the e-mail notifications that a task group can send: subject, body and the
    /// recipients as one list separated by ';'. Aceptar writes the whole configuration file.
    /// </summary>
    public class NotificationSettingsForm : XtraForm
    {
        private DevExpress.XtraLayout.LayoutControl GenerallayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl NotificationgridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView NotificationgridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSubject;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnBody;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnReceptor;
        private DevExpress.XtraEditors.SimpleButton AcceptsimpleButton;
        private DevExpress.XtraEditors.SimpleButton CancelsimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem NotificationlayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Same reentry guard as in ConfigurationForm: false while Load or Aceptar runs, restored
        /// in their finally blocks.
        /// </summary>
        private bool bEnableEvents = true;
        private System.ComponentModel.IContainer components = null;

        public NotificationSettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The loaded configuration; its MailNotifications table is edited in place.
        /// </summary>
        public dsConfiguration dsConfiguration { get; set; }

        private void NotificationSettingsForm_Load(object sender, EventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    if (dsConfiguration != null)
                    {
                        // Cancelar goes back to what the table holds now.
                        dsConfiguration.MailNotifications.AcceptChanges();
                        // The grid edits the table's rows directly. Rows entered in the new-item
                        // row at the top get their Id from the auto-increment column, so a table
                        // that started empty gives 1 and then 2; the Id column is read-only in the
                        // grid.
                        NotificationgridControl.DataSource = dsConfiguration.MailNotifications;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("NotificationSettingsForm_Load: {0}", ex.Message));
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
                    // Writes the value of the cell still being edited into its row; without this,
                    // that value would be left out of the file.
                    NotificationgridControl.PostEditor();
                    // Saves all four tables, not only MailNotifications. If it throws, the catch
                    // reports it, the form stays open and the table keeps its pending changes.
                    dsConfiguration.WriteXml(Resources.ConfigFileName);
                    // Marks the written rows as unchanged so the shared data set matches the file.
                    dsConfiguration.MailNotifications.AcceptChanges();
                    MessageBox.Show("Configuración guardada correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                    Close();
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

        private void NotificationSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // RejectChanges undoes everything since the last AcceptChanges. Rows added in the grid
            // are removed, edited cells take back their values and deleted rows return.
            if (DialogResult != DialogResult.OK && dsConfiguration != null)
                dsConfiguration.MailNotifications.RejectChanges();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GenerallayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.NotificationgridControl = new DevExpress.XtraGrid.GridControl();
            this.NotificationgridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSubject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnBody = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnReceptor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AcceptsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.CancelsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.NotificationlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.SuspendLayout();
            // 
            // GenerallayoutControl
            // 
            this.GenerallayoutControl.Controls.Add(this.NotificationgridControl);
            this.GenerallayoutControl.Controls.Add(this.AcceptsimpleButton);
            this.GenerallayoutControl.Controls.Add(this.CancelsimpleButton);
            this.GenerallayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GenerallayoutControl.Name = "GenerallayoutControl";
            this.GenerallayoutControl.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.NotificationlayoutControlItem,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // NotificationgridControl
            // 
            this.NotificationgridControl.MainView = this.NotificationgridView;
            this.NotificationgridControl.Name = "NotificationgridControl";
            this.NotificationgridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.NotificationgridView});
            // 
            // NotificationgridView
            // 
            this.NotificationgridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnId,
            this.gridColumnSubject,
            this.gridColumnBody,
            this.gridColumnReceptor});
            this.NotificationgridView.GridControl = this.NotificationgridControl;
            this.NotificationgridView.Name = "NotificationgridView";
            this.NotificationgridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.NotificationgridView.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnId
            // 
            this.gridColumnId.Caption = "Id";
            this.gridColumnId.FieldName = "Id";
            this.gridColumnId.Name = "gridColumnId";
            this.gridColumnId.OptionsColumn.AllowEdit = false;
            this.gridColumnId.Visible = true;
            this.gridColumnId.VisibleIndex = 0;
            this.gridColumnId.Width = 40;
            // 
            // gridColumnSubject
            // 
            this.gridColumnSubject.Caption = "Asunto";
            this.gridColumnSubject.FieldName = "Subject";
            this.gridColumnSubject.Name = "gridColumnSubject";
            this.gridColumnSubject.Visible = true;
            this.gridColumnSubject.VisibleIndex = 1;
            this.gridColumnSubject.Width = 150;
            // 
            // gridColumnBody
            // 
            this.gridColumnBody.Caption = "Mensaje";
            this.gridColumnBody.FieldName = "Body";
            this.gridColumnBody.Name = "gridColumnBody";
            this.gridColumnBody.Visible = true;
            this.gridColumnBody.VisibleIndex = 2;
            this.gridColumnBody.Width = 200;
            // 
            // gridColumnReceptor
            // 
            this.gridColumnReceptor.Caption = "Destinatarios (separados por ;)";
            this.gridColumnReceptor.FieldName = "Receptor";
            this.gridColumnReceptor.Name = "gridColumnReceptor";
            this.gridColumnReceptor.Visible = true;
            this.gridColumnReceptor.VisibleIndex = 3;
            this.gridColumnReceptor.Width = 200;
            // 
            // AcceptsimpleButton
            // 
            this.AcceptsimpleButton.ImageOptions.Image = Resources.Symbol_Check;
            this.AcceptsimpleButton.Name = "AcceptsimpleButton";
            this.AcceptsimpleButton.Text = "Aceptar";
            this.AcceptsimpleButton.Click += new System.EventHandler(this.AcceptsimpleButton_Click);
            // 
            // CancelsimpleButton
            // 
            this.CancelsimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelsimpleButton.ImageOptions.Image = Resources.Symbol_Restricted_12x12;
            this.CancelsimpleButton.Name = "CancelsimpleButton";
            this.CancelsimpleButton.Text = "Cancelar";
            // 
            // NotificationlayoutControlItem
            // 
            this.NotificationlayoutControlItem.Control = this.NotificationgridControl;
            this.NotificationlayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.NotificationlayoutControlItem.Name = "NotificationlayoutControlItem";
            this.NotificationlayoutControlItem.Size = new System.Drawing.Size(618, 240);
            this.NotificationlayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.AcceptsimpleButton;
            this.layoutControlItem1.Location = new System.Drawing.Point(280, 245);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(166, 30);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.CancelsimpleButton;
            this.layoutControlItem2.Location = new System.Drawing.Point(450, 245);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(166, 30);
            this.layoutControlItem2.TextVisible = false;
            ((System.ComponentModel.ISupportInitialize)(this.GenerallayoutControl)).EndInit();
            // 
            // NotificationSettingsForm
            // 
            this.AcceptButton = this.AcceptsimpleButton;
            this.CancelButton = this.CancelsimpleButton;
            this.ClientSize = new System.Drawing.Size(618, 285);
            this.Controls.Add(this.GenerallayoutControl);
            this.Name = "NotificationSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Notificaciones";
            this.Load += new System.EventHandler(this.NotificationSettingsForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NotificationSettingsForm_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
