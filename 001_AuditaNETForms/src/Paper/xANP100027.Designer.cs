namespace AuditaNET.Forms.Paper
{
    partial class xANP100027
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
            this.ResumengridControl = new DevExpress.XtraGrid.GridControl();
            this.ResumengridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDoctodePago39 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefinicion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMontoMN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CerrarsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ResumengridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumengridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ResumengridControl
            // 
            this.ResumengridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResumengridControl.Location = new System.Drawing.Point(0, 0);
            this.ResumengridControl.MainView = this.ResumengridView;
            this.ResumengridControl.Name = "ResumengridControl";
            this.ResumengridControl.Size = new System.Drawing.Size(600, 364);
            this.ResumengridControl.TabIndex = 0;
            this.ResumengridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ResumengridView});
            // 
            // ResumengridView
            // 
            this.ResumengridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDoctodePago39,
            this.colMes,
            this.colDefinicion,
            this.colMontoMN});
            this.ResumengridView.GridControl = this.ResumengridControl;
            this.ResumengridView.Name = "ResumengridView";
            this.ResumengridView.OptionsBehavior.Editable = false;
            // 
            // colDoctodePago39
            // 
            this.colDoctodePago39.Caption = "Docto. de Pago";
            this.colDoctodePago39.FieldName = "DoctodePago39";
            this.colDoctodePago39.Name = "colDoctodePago39";
            this.colDoctodePago39.Visible = true;
            this.colDoctodePago39.VisibleIndex = 0;
            // 
            // colMes
            // 
            this.colMes.Caption = "Mes";
            this.colMes.FieldName = "Mes";
            this.colMes.Name = "colMes";
            this.colMes.Visible = true;
            this.colMes.VisibleIndex = 1;
            // 
            // colDefinicion
            // 
            this.colDefinicion.Caption = "Definición";
            this.colDefinicion.FieldName = "Definicion";
            this.colDefinicion.Name = "colDefinicion";
            this.colDefinicion.Visible = true;
            this.colDefinicion.VisibleIndex = 2;
            // 
            // colMontoMN
            // 
            this.colMontoMN.Caption = "Monto MN";
            this.colMontoMN.FieldName = "MontoMN";
            this.colMontoMN.Name = "colMontoMN";
            this.colMontoMN.Visible = true;
            this.colMontoMN.VisibleIndex = 3;
            // 
            // CerrarsimpleButton
            // 
            this.CerrarsimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CerrarsimpleButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CerrarsimpleButton.Location = new System.Drawing.Point(0, 364);
            this.CerrarsimpleButton.Name = "CerrarsimpleButton";
            this.CerrarsimpleButton.Size = new System.Drawing.Size(600, 36);
            this.CerrarsimpleButton.TabIndex = 1;
            this.CerrarsimpleButton.Text = "Cerrar";
            // 
            // xANP100027
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CerrarsimpleButton;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.ResumengridControl);
            this.Controls.Add(this.CerrarsimpleButton);
            this.MinimizeBox = false;
            this.Name = "xANP100027";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Resumen por Documento de Pago";
            this.Load += new System.EventHandler(this.xANP100027_Load);
            this.Shown += new System.EventHandler(this.xANP100027_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ResumengridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumengridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl ResumengridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ResumengridView;
        private DevExpress.XtraGrid.Columns.GridColumn colDoctodePago39;
        private DevExpress.XtraGrid.Columns.GridColumn colMes;
        private DevExpress.XtraGrid.Columns.GridColumn colDefinicion;
        private DevExpress.XtraGrid.Columns.GridColumn colMontoMN;
        private DevExpress.XtraEditors.SimpleButton CerrarsimpleButton;
    }
}
