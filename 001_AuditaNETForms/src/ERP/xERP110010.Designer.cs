namespace AuditaNET.Forms.ERP
{
    partial class xERP110010
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.TxtlabelControl = new DevExpress.XtraEditors.LabelControl();
            this.CorrectoslabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ErrorlabelControl = new DevExpress.XtraEditors.LabelControl();
            this.TxtbuttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.CorrectosbuttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.ErrorbuttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.GuardarsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.CancelarsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // TxtlabelControl
            // 
            this.TxtlabelControl.Location = new System.Drawing.Point(12, 15);
            this.TxtlabelControl.Name = "TxtlabelControl";
            this.TxtlabelControl.Size = new System.Drawing.Size(190, 13);
            this.TxtlabelControl.Text = "Directorio Entrada";
            // 
            // CorrectoslabelControl
            // 
            this.CorrectoslabelControl.Location = new System.Drawing.Point(12, 41);
            this.CorrectoslabelControl.Name = "CorrectoslabelControl";
            this.CorrectoslabelControl.Size = new System.Drawing.Size(190, 13);
            this.CorrectoslabelControl.Text = "Directorio Importados Correctamente";
            // 
            // ErrorlabelControl
            // 
            this.ErrorlabelControl.Location = new System.Drawing.Point(12, 67);
            this.ErrorlabelControl.Name = "ErrorlabelControl";
            this.ErrorlabelControl.Size = new System.Drawing.Size(190, 13);
            this.ErrorlabelControl.Text = "Directorio Importados con Errores";
            // 
            // TxtbuttonEdit
            // 
            this.TxtbuttonEdit.Location = new System.Drawing.Point(208, 12);
            this.TxtbuttonEdit.Name = "TxtbuttonEdit";
            this.TxtbuttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtbuttonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.TxtbuttonEdit.Size = new System.Drawing.Size(360, 20);
            this.TxtbuttonEdit.TabIndex = 0;
            this.TxtbuttonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ButtonClick);
            // 
            // CorrectosbuttonEdit
            // 
            this.CorrectosbuttonEdit.Location = new System.Drawing.Point(208, 38);
            this.CorrectosbuttonEdit.Name = "CorrectosbuttonEdit";
            this.CorrectosbuttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.CorrectosbuttonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.CorrectosbuttonEdit.Size = new System.Drawing.Size(360, 20);
            this.CorrectosbuttonEdit.TabIndex = 1;
            this.CorrectosbuttonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ButtonClick);
            // 
            // ErrorbuttonEdit
            // 
            this.ErrorbuttonEdit.Location = new System.Drawing.Point(208, 64);
            this.ErrorbuttonEdit.Name = "ErrorbuttonEdit";
            this.ErrorbuttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ErrorbuttonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ErrorbuttonEdit.Size = new System.Drawing.Size(360, 20);
            this.ErrorbuttonEdit.TabIndex = 2;
            this.ErrorbuttonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ButtonClick);
            // 
            // GuardarsimpleButton
            // 
            this.GuardarsimpleButton.Location = new System.Drawing.Point(412, 100);
            this.GuardarsimpleButton.Name = "GuardarsimpleButton";
            this.GuardarsimpleButton.Size = new System.Drawing.Size(75, 23);
            this.GuardarsimpleButton.TabIndex = 3;
            this.GuardarsimpleButton.Text = "Guardar";
            this.GuardarsimpleButton.Click += new System.EventHandler(this.GuardarsimpleButton_Click);
            // 
            // CancelarsimpleButton
            // 
            this.CancelarsimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelarsimpleButton.Location = new System.Drawing.Point(493, 100);
            this.CancelarsimpleButton.Name = "CancelarsimpleButton";
            this.CancelarsimpleButton.Size = new System.Drawing.Size(75, 23);
            this.CancelarsimpleButton.TabIndex = 4;
            this.CancelarsimpleButton.Text = "Cancelar";
            // 
            // xERP110010
            // 
            this.AcceptButton = this.GuardarsimpleButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelarsimpleButton;
            this.ClientSize = new System.Drawing.Size(580, 135);
            this.Controls.Add(this.TxtlabelControl);
            this.Controls.Add(this.CorrectoslabelControl);
            this.Controls.Add(this.ErrorlabelControl);
            this.Controls.Add(this.TxtbuttonEdit);
            this.Controls.Add(this.CorrectosbuttonEdit);
            this.Controls.Add(this.ErrorbuttonEdit);
            this.Controls.Add(this.GuardarsimpleButton);
            this.Controls.Add(this.CancelarsimpleButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "xERP110010";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuración";
            this.Load += new System.EventHandler(this.xERP110010_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl TxtlabelControl;
        private DevExpress.XtraEditors.LabelControl CorrectoslabelControl;
        private DevExpress.XtraEditors.LabelControl ErrorlabelControl;
        private DevExpress.XtraEditors.ButtonEdit TxtbuttonEdit;
        private DevExpress.XtraEditors.ButtonEdit CorrectosbuttonEdit;
        private DevExpress.XtraEditors.ButtonEdit ErrorbuttonEdit;
        private DevExpress.XtraEditors.SimpleButton GuardarsimpleButton;
        private DevExpress.XtraEditors.SimpleButton CancelarsimpleButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
