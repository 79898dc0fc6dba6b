namespace AuditaNET.Forms.Paper
{
    partial class xANP100021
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
            this.ErroresgridControl = new DevExpress.XtraGrid.GridControl();
            this.ErroresgridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStatusEnvio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDoctodePago39 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRFC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProveedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNivel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colError = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComentarios = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEnviadoA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEstatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CerrarsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ErroresgridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErroresgridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ErroresgridControl
            // 
            this.ErroresgridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ErroresgridControl.Location = new System.Drawing.Point(0, 0);
            this.ErroresgridControl.MainView = this.ErroresgridView;
            this.ErroresgridControl.Name = "ErroresgridControl";
            this.ErroresgridControl.Size = new System.Drawing.Size(900, 364);
            this.ErroresgridControl.TabIndex = 0;
            this.ErroresgridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ErroresgridView});
            // 
            // ErroresgridView
            // 
            this.ErroresgridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStatusEnvio,
            this.colDoctodePago39,
            this.colRFC,
            this.colProveedor,
            this.colNivel,
            this.colError,
            this.colComentarios,
            this.colEnviadoA,
            this.colEstatus});
            this.ErroresgridView.GridControl = this.ErroresgridControl;
            this.ErroresgridView.Name = "ErroresgridView";
            this.ErroresgridView.OptionsBehavior.Editable = false;
            // 
            // colStatusEnvio
            // 
            this.colStatusEnvio.Caption = "Enviado";
            this.colStatusEnvio.FieldName = "StatusEnvio";
            this.colStatusEnvio.Name = "colStatusEnvio";
            this.colStatusEnvio.Visible = true;
            this.colStatusEnvio.VisibleIndex = 0;
            // 
            // colDoctodePago39
            // 
            this.colDoctodePago39.Caption = "Docto. de Pago";
            this.colDoctodePago39.FieldName = "DoctodePago39";
            this.colDoctodePago39.Name = "colDoctodePago39";
            this.colDoctodePago39.Visible = true;
            this.colDoctodePago39.VisibleIndex = 1;
            // 
            // colRFC
            // 
            this.colRFC.Caption = "RFC";
            this.colRFC.FieldName = "RFC";
            this.colRFC.Name = "colRFC";
            this.colRFC.Visible = true;
            this.colRFC.VisibleIndex = 2;
            // 
            // colProveedor
            // 
            this.colProveedor.Caption = "Proveedor";
            this.colProveedor.FieldName = "Proveedor";
            this.colProveedor.Name = "colProveedor";
            this.colProveedor.Visible = true;
            this.colProveedor.VisibleIndex = 3;
            // 
            // colNivel
            // 
            this.colNivel.Caption = "Nivel";
            this.colNivel.FieldName = "Nivel";
            this.colNivel.Name = "colNivel";
            this.colNivel.Visible = true;
            this.colNivel.VisibleIndex = 4;
            // 
            // colError
            // 
            this.colError.Caption = "Error";
            this.colError.FieldName = "Error";
            this.colError.Name = "colError";
            this.colError.Visible = true;
            this.colError.VisibleIndex = 5;
            // 
            // colComentarios
            // 
            this.colComentarios.Caption = "Comentarios";
            this.colComentarios.FieldName = "Comentarios";
            this.colComentarios.Name = "colComentarios";
            this.colComentarios.Visible = true;
            this.colComentarios.VisibleIndex = 6;
            // 
            // colEnviadoA
            // 
            this.colEnviadoA.Caption = "Enviado a";
            this.colEnviadoA.FieldName = "EnviadoA";
            this.colEnviadoA.Name = "colEnviadoA";
            this.colEnviadoA.Visible = true;
            this.colEnviadoA.VisibleIndex = 7;
            // 
            // colEstatus
            // 
            this.colEstatus.Caption = "Estatus";
            this.colEstatus.FieldName = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.Visible = true;
            this.colEstatus.VisibleIndex = 8;
            // 
            // CerrarsimpleButton
            // 
            this.CerrarsimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CerrarsimpleButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CerrarsimpleButton.Location = new System.Drawing.Point(0, 364);
            this.CerrarsimpleButton.Name = "CerrarsimpleButton";
            this.CerrarsimpleButton.Size = new System.Drawing.Size(900, 36);
            this.CerrarsimpleButton.TabIndex = 1;
            this.CerrarsimpleButton.Text = "Cerrar";
            // 
            // xANP100021
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CerrarsimpleButton;
            this.ClientSize = new System.Drawing.Size(900, 400);
            this.Controls.Add(this.ErroresgridControl);
            this.Controls.Add(this.CerrarsimpleButton);
            this.MinimizeBox = false;
            this.Name = "xANP100021";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Resultado del Envio de Notificaciones";
            ((System.ComponentModel.ISupportInitialize)(this.ErroresgridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErroresgridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraGrid.GridControl ErroresgridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ErroresgridView;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusEnvio;
        private DevExpress.XtraGrid.Columns.GridColumn colDoctodePago39;
        private DevExpress.XtraGrid.Columns.GridColumn colRFC;
        private DevExpress.XtraGrid.Columns.GridColumn colProveedor;
        private DevExpress.XtraGrid.Columns.GridColumn colNivel;
        private DevExpress.XtraGrid.Columns.GridColumn colError;
        private DevExpress.XtraGrid.Columns.GridColumn colComentarios;
        private DevExpress.XtraGrid.Columns.GridColumn colEnviadoA;
        private DevExpress.XtraGrid.Columns.GridColumn colEstatus;
        private DevExpress.XtraEditors.SimpleButton CerrarsimpleButton;
    }
}
