/*
 * Edits the single MailConfiguration row of a dsConfiguration set by the caller, using six text
 * editors bound to that table's default view. Load makes sure a row exists and marks the table's
 * current contents as the baseline. Aceptar commits the bound edit, writes the data set to the
 * configuration file, makes the saved values the new baseline and closes with OK. Any other close
 * rolls the table back to the baseline in FormClosed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Server0.Properties;

namespace Server0
{
    /// <summary>
    /// Edits the mail account that sends the task groups' notifications (server, port, login,
    /// password, sender address and display name), kept in the configuration file.
    /// </summary>
    public class ConfigurationForm : XtraForm
    {
        private DevExpress.XtraLayout.LayoutControl GenerallayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit ServertextEdit;
        private DevExpress.XtraLayout.LayoutControlItem ServerlayoutControlItem;
        private DevExpress.XtraEditors.TextEdit PorttextEdit;
        private DevExpress.XtraLayout.LayoutControlItem PortlayoutControlItem;
        private DevExpress.XtraEditors.TextEdit LogintextEdit;
        private DevExpress.XtraLayout.LayoutControlItem LoginlayoutControlItem;
        private DevExpress.XtraEditors.TextEdit PasswordtextEdit;
        private DevExpress.XtraLayout.LayoutControlItem PasswordlayoutControlItem;
        private DevExpress.XtraEditors.TextEdit SendertextEdit;
        private DevExpress.XtraLayout.LayoutControlItem SenderlayoutControlItem;
        private DevExpress.XtraEditors.TextEdit DisplayNametextEdit;
        private DevExpress.XtraLayout.LayoutControlItem DisplayNamelayoutControlItem;
        private DevExpress.XtraEditors.SimpleButton AcceptsimpleButton;
        private DevExpress.XtraEditors.SimpleButton CancelsimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Cleared while Load or Aceptar runs and restored in their finally blocks, so an event
        /// raised before a handler finishes returns without doing anything.
        /// </summary>
        private bool bEnableEvents = true;
        private System.ComponentModel.IContainer components = null;

        public ConfigurationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The loaded configuration; its single MailConfiguration row is edited in place.
        /// </summary>
        public dsConfiguration dsConfiguration { get; set; }

        private void ConfigurationForm_Load(object sender, EventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    if (dsConfiguration != null)
                    {
                        // A new configuration file has no MailConfiguration row, so an empty one
                        // is added for the editors to bind to. Because it is accepted just below,
                        // a cancelled first edit keeps the blank row instead of removing it.
                        if (dsConfiguration.MailConfiguration.Count == 0)
                            dsConfiguration.MailConfiguration.Rows.Add(dsConfiguration.MailConfiguration.NewRow());
                        // Cancelar goes back to what the table holds now.
                        dsConfiguration.MailConfiguration.AcceptChanges();
                        // All six bindings use the same DefaultView, so they share one currency
                        // manager positioned on row 0, the only row. Port is a text column in
                        // dsConfiguration, so a value such as 587 is stored as typed, without a
                        // numeric check.
                        ServertextEdit.DataBindings.Add("EditValue", dsConfiguration.MailConfiguration.DefaultView, "Server");
                        PorttextEdit.DataBindings.Add("EditValue", dsConfiguration.MailConfiguration.DefaultView, "Port");
                        LogintextEdit.DataBindings.Add("EditValue", dsConfiguration.MailConfiguration.DefaultView, "Login");
                        PasswordtextEdit.DataBindings.Add("EditValue", dsConfiguration.MailConfiguration.DefaultView, "Password");
                        SendertextEdit.DataBindings.Add("EditValue", dsConfiguration.MailConfiguration.DefaultView, "Sender");
                        DisplayNametextEdit.DataBindings.Add("EditValue", dsConfiguration.MailConfiguration.DefaultView, "DisplayName");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("ConfigurationForm_Load: {0}", ex.Message));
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
                    // Moving focus to the button makes the editor being typed in post its value;
                    // all the bindings share one row, so one EndCurrentEdit commits them all.
                    AcceptsimpleButton.Focus();
                    // If dsConfiguration was never set, Load added no bindings and this indexer
                    // gives null, so the call throws and the catch reports it with the form still
                    // open.
                    ServertextEdit.DataBindings["EditValue"].BindingManagerBase.EndCurrentEdit();
                    // WriteXml stores every table of the data set, so pending edits to the other
                    // tables are saved too. If it throws, the AcceptChanges below is skipped and
                    // the edit stays pending.
                    dsConfiguration.WriteXml(Resources.ConfigFileName);
                    dsConfiguration.MailConfiguration.AcceptChanges();
                    MessageBox.Show("Configuración guardada correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Setting OK before Close keeps FormClosed from rejecting the values just
                    // saved.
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

        /// <summary>
        /// Cancelar, whose DialogResult is Cancel, and Escape through CancelButton both leave a
        /// result other than OK. For example, with Port 25 at load and 587 typed, Cancelar makes
        /// RejectChanges put 25 back in the shared data set.
        /// </summary>
        private void ConfigurationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK && dsConfiguration != null)
                dsConfiguration.MailConfiguration.RejectChanges();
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
            this.ServertextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ServerlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.PorttextEdit = new DevExpress.XtraEditors.TextEdit();
            this.PortlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.LogintextEdit = new DevExpress.XtraEditors.TextEdit();
            this.LoginlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.PasswordtextEdit = new DevExpress.XtraEditors.TextEdit();
            this.PasswordlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.SendertextEdit = new DevExpress.XtraEditors.TextEdit();
            this.SenderlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.DisplayNametextEdit = new DevExpress.XtraEditors.TextEdit();
            this.DisplayNamelayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.AcceptsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.CancelsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.SuspendLayout();
            // 
            // GenerallayoutControl
            // 
            this.GenerallayoutControl.Controls.Add(this.ServertextEdit);
            this.GenerallayoutControl.Controls.Add(this.PorttextEdit);
            this.GenerallayoutControl.Controls.Add(this.LogintextEdit);
            this.GenerallayoutControl.Controls.Add(this.PasswordtextEdit);
            this.GenerallayoutControl.Controls.Add(this.SendertextEdit);
            this.GenerallayoutControl.Controls.Add(this.DisplayNametextEdit);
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
            this.ServerlayoutControlItem,
            this.PortlayoutControlItem,
            this.LoginlayoutControlItem,
            this.PasswordlayoutControlItem,
            this.SenderlayoutControlItem,
            this.DisplayNamelayoutControlItem,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // ServertextEdit
            // 
            this.ServertextEdit.Name = "ServertextEdit";
            this.ServertextEdit.StyleController = this.GenerallayoutControl;
            // 
            // ServerlayoutControlItem
            // 
            this.ServerlayoutControlItem.Control = this.ServertextEdit;
            this.ServerlayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.ServerlayoutControlItem.Name = "ServerlayoutControlItem";
            this.ServerlayoutControlItem.Size = new System.Drawing.Size(420, 26);
            this.ServerlayoutControlItem.Text = "Servidor SMTP:";
            this.ServerlayoutControlItem.TextSize = new System.Drawing.Size(120, 13);
            // 
            // PorttextEdit
            // 
            this.PorttextEdit.Name = "PorttextEdit";
            this.PorttextEdit.StyleController = this.GenerallayoutControl;
            // 
            // PortlayoutControlItem
            // 
            this.PortlayoutControlItem.Control = this.PorttextEdit;
            this.PortlayoutControlItem.Location = new System.Drawing.Point(0, 26);
            this.PortlayoutControlItem.Name = "PortlayoutControlItem";
            this.PortlayoutControlItem.Size = new System.Drawing.Size(420, 26);
            this.PortlayoutControlItem.Text = "Puerto:";
            this.PortlayoutControlItem.TextSize = new System.Drawing.Size(120, 13);
            // 
            // LogintextEdit
            // 
            this.LogintextEdit.Name = "LogintextEdit";
            this.LogintextEdit.StyleController = this.GenerallayoutControl;
            // 
            // LoginlayoutControlItem
            // 
            this.LoginlayoutControlItem.Control = this.LogintextEdit;
            this.LoginlayoutControlItem.Location = new System.Drawing.Point(0, 52);
            this.LoginlayoutControlItem.Name = "LoginlayoutControlItem";
            this.LoginlayoutControlItem.Size = new System.Drawing.Size(420, 26);
            this.LoginlayoutControlItem.Text = "Usuario:";
            this.LoginlayoutControlItem.TextSize = new System.Drawing.Size(120, 13);
            // 
            // PasswordtextEdit
            // 
            this.PasswordtextEdit.Name = "PasswordtextEdit";
            this.PasswordtextEdit.StyleController = this.GenerallayoutControl;
            this.PasswordtextEdit.PasswordChar = '*';
            // 
            // PasswordlayoutControlItem
            // 
            this.PasswordlayoutControlItem.Control = this.PasswordtextEdit;
            this.PasswordlayoutControlItem.Location = new System.Drawing.Point(0, 78);
            this.PasswordlayoutControlItem.Name = "PasswordlayoutControlItem";
            this.PasswordlayoutControlItem.Size = new System.Drawing.Size(420, 26);
            this.PasswordlayoutControlItem.Text = "Contraseña:";
            this.PasswordlayoutControlItem.TextSize = new System.Drawing.Size(120, 13);
            // 
            // SendertextEdit
            // 
            this.SendertextEdit.Name = "SendertextEdit";
            this.SendertextEdit.StyleController = this.GenerallayoutControl;
            // 
            // SenderlayoutControlItem
            // 
            this.SenderlayoutControlItem.Control = this.SendertextEdit;
            this.SenderlayoutControlItem.Location = new System.Drawing.Point(0, 104);
            this.SenderlayoutControlItem.Name = "SenderlayoutControlItem";
            this.SenderlayoutControlItem.Size = new System.Drawing.Size(420, 26);
            this.SenderlayoutControlItem.Text = "Correo del remitente:";
            this.SenderlayoutControlItem.TextSize = new System.Drawing.Size(120, 13);
            // 
            // DisplayNametextEdit
            // 
            this.DisplayNametextEdit.Name = "DisplayNametextEdit";
            this.DisplayNametextEdit.StyleController = this.GenerallayoutControl;
            // 
            // DisplayNamelayoutControlItem
            // 
            this.DisplayNamelayoutControlItem.Control = this.DisplayNametextEdit;
            this.DisplayNamelayoutControlItem.Location = new System.Drawing.Point(0, 130);
            this.DisplayNamelayoutControlItem.Name = "DisplayNamelayoutControlItem";
            this.DisplayNamelayoutControlItem.Size = new System.Drawing.Size(420, 26);
            this.DisplayNamelayoutControlItem.Text = "Nombre a mostrar:";
            this.DisplayNamelayoutControlItem.TextSize = new System.Drawing.Size(120, 13);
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
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.AcceptsimpleButton;
            this.layoutControlItem1.Location = new System.Drawing.Point(84, 162);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(166, 30);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.CancelsimpleButton;
            this.layoutControlItem2.Location = new System.Drawing.Point(254, 162);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(166, 30);
            this.layoutControlItem2.TextVisible = false;
            ((System.ComponentModel.ISupportInitialize)(this.GenerallayoutControl)).EndInit();
            // 
            // ConfigurationForm
            // 
            this.AcceptButton = this.AcceptsimpleButton;
            this.CancelButton = this.CancelsimpleButton;
            this.ClientSize = new System.Drawing.Size(430, 202);
            this.Controls.Add(this.GenerallayoutControl);
            this.Name = "ConfigurationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración";
            this.Load += new System.EventHandler(this.ConfigurationForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConfigurationForm_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
