namespace AuditaNET.Forms.Paper
{
    partial class xANP100017
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.MarcarbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.DesmarcarbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.Plantilla02barButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.Plantilla03barButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.Plantilla04barButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.Plantlla05barButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.Plantilla06barButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.EnviarbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemResumen = new DevExpress.XtraBars.BarButtonItem();
            this.ExportarbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ReporteComparativogridControl = new DevExpress.XtraGrid.GridControl();
            this.ReporteComparativogridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDoctodePago39 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVencimiento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotificar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlantilla1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlantilla2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlantilla3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlantilla4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlantilla5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlantilla6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCantidadeMail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumeroProveedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRFCProveedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPVCorreo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListaCorreos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCCPlanta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFactura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFechaRegistro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMoneda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFechaPago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMontoPagoFactura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSATUUIDCompl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSATMonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSATMontoFactura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDif_Factura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompanyCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProfitCenter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefinicion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMontoMN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(WaitForm1), true, true);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReporteComparativogridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReporteComparativogridView)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.MarcarbarButtonItem,
            this.DesmarcarbarButtonItem,
            this.Plantilla02barButtonItem,
            this.Plantilla03barButtonItem,
            this.Plantilla04barButtonItem,
            this.Plantlla05barButtonItem,
            this.Plantilla06barButtonItem,
            this.EnviarbarButtonItem,
            this.barButtonItemResumen,
            this.ExportarbarButtonItem});
            this.RibbonControl.MaxItemId = 11;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.Size = new System.Drawing.Size(1000, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.ReporteComparativogridControl);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(1000, 437);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Paper";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.MarcarbarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.DesmarcarbarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Marcas";
            // 
            // MarcarbarButtonItem
            // 
            this.MarcarbarButtonItem.Caption = "Marcar";
            this.MarcarbarButtonItem.Hint = "Marca para notificar las filas V y R de los complementos seleccionados.";
            this.MarcarbarButtonItem.Id = 1;
            this.MarcarbarButtonItem.Name = "MarcarbarButtonItem";
            this.MarcarbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MarcarbarButtonItem_ItemClick_1);
            // 
            // DesmarcarbarButtonItem
            // 
            this.DesmarcarbarButtonItem.Caption = "Desmarcar";
            this.DesmarcarbarButtonItem.Hint = "Quita la marca de notificar de las filas V y R de los complementos seleccionados.";
            this.DesmarcarbarButtonItem.Id = 2;
            this.DesmarcarbarButtonItem.Name = "DesmarcarbarButtonItem";
            this.DesmarcarbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DesmarcarbarButtonItem_ItemClick_1);
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.Plantilla02barButtonItem);
            this.ribbonPageGroup2.ItemLinks.Add(this.Plantilla03barButtonItem);
            this.ribbonPageGroup2.ItemLinks.Add(this.Plantilla04barButtonItem);
            this.ribbonPageGroup2.ItemLinks.Add(this.Plantlla05barButtonItem);
            this.ribbonPageGroup2.ItemLinks.Add(this.Plantilla06barButtonItem);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Plantillas";
            // 
            // Plantilla02barButtonItem
            // 
            this.Plantilla02barButtonItem.Caption = "Plantilla 02";
            this.Plantilla02barButtonItem.Hint = "Asigna la plantilla 02 (6 días vencido) a los complementos seleccionados.";
            this.Plantilla02barButtonItem.Id = 3;
            this.Plantilla02barButtonItem.Name = "Plantilla02barButtonItem";
            this.Plantilla02barButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Plantilla02barButtonItem_ItemClick);
            // 
            // Plantilla03barButtonItem
            // 
            this.Plantilla03barButtonItem.Caption = "Plantilla 03";
            this.Plantilla03barButtonItem.Hint = "Asigna la plantilla 03 (7 a 9 días vencido) a los complementos seleccionados.";
            this.Plantilla03barButtonItem.Id = 4;
            this.Plantilla03barButtonItem.Name = "Plantilla03barButtonItem";
            this.Plantilla03barButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Plantilla03barButtonItem_ItemClick);
            // 
            // Plantilla04barButtonItem
            // 
            this.Plantilla04barButtonItem.Caption = "Plantilla 04";
            this.Plantilla04barButtonItem.Hint = "Asigna la plantilla 04 a los complementos seleccionados.";
            this.Plantilla04barButtonItem.Id = 5;
            this.Plantilla04barButtonItem.Name = "Plantilla04barButtonItem";
            this.Plantilla04barButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Plantilla04barButtonItem_ItemClick);
            // 
            // Plantlla05barButtonItem
            // 
            this.Plantlla05barButtonItem.Caption = "Plantilla 05";
            this.Plantlla05barButtonItem.Hint = "Asigna la plantilla 05 a los complementos seleccionados.";
            this.Plantlla05barButtonItem.Id = 6;
            this.Plantlla05barButtonItem.Name = "Plantlla05barButtonItem";
            this.Plantlla05barButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Plantlla05barButtonItem_ItemClick);
            // 
            // Plantilla06barButtonItem
            // 
            this.Plantilla06barButtonItem.Caption = "Plantilla 06";
            this.Plantilla06barButtonItem.Hint = "Asigna la plantilla 06 (10 días o más vencido) a los complementos seleccionados.";
            this.Plantilla06barButtonItem.Id = 7;
            this.Plantilla06barButtonItem.Name = "Plantilla06barButtonItem";
            this.Plantilla06barButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Plantilla06barButtonItem_ItemClick_1);
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.EnviarbarButtonItem);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItemResumen);
            this.ribbonPageGroup3.ItemLinks.Add(this.ExportarbarButtonItem);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Notificaciones";
            // 
            // EnviarbarButtonItem
            // 
            this.EnviarbarButtonItem.Caption = "Enviar Notificaciones";
            this.EnviarbarButtonItem.Hint = "Envía por correo los recordatorios de los complementos marcados.";
            this.EnviarbarButtonItem.Id = 8;
            this.EnviarbarButtonItem.Name = "EnviarbarButtonItem";
            this.EnviarbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EnviarbarButtonItem_ItemClick);
            // 
            // barButtonItemResumen
            // 
            this.barButtonItemResumen.Caption = "Resumen";
            this.barButtonItemResumen.Hint = "Muestra el resumen por documento de pago.";
            this.barButtonItemResumen.Id = 9;
            this.barButtonItemResumen.Name = "barButtonItemResumen";
            this.barButtonItemResumen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemResumen_ItemClick);
            // 
            // ExportarbarButtonItem
            // 
            this.ExportarbarButtonItem.Caption = "Exportar";
            this.ExportarbarButtonItem.Hint = "Exporta el reporte a un archivo de Excel.";
            this.ExportarbarButtonItem.Id = 10;
            this.ExportarbarButtonItem.Name = "ExportarbarButtonItem";
            this.ExportarbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportarbarButtonItem_ItemClick);
            // 
            // ReporteComparativogridControl
            // 
            this.ReporteComparativogridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReporteComparativogridControl.Location = new System.Drawing.Point(0, 0);
            this.ReporteComparativogridControl.MainView = this.ReporteComparativogridView;
            this.ReporteComparativogridControl.Name = "ReporteComparativogridControl";
            this.ReporteComparativogridControl.Size = new System.Drawing.Size(1000, 437);
            this.ReporteComparativogridControl.TabIndex = 0;
            this.ReporteComparativogridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ReporteComparativogridView});
            // 
            // ReporteComparativogridView
            // 
            this.ReporteComparativogridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDoctodePago39,
            this.colStatusP,
            this.colVencimiento,
            this.colNotificar,
            this.colPlantilla1,
            this.colPlantilla2,
            this.colPlantilla3,
            this.colPlantilla4,
            this.colPlantilla5,
            this.colPlantilla6,
            this.colCantidadeMail,
            this.colNombre,
            this.colNumeroProveedor,
            this.colRFCProveedor,
            this.colPVCorreo,
            this.colListaCorreos,
            this.colCCPlanta,
            this.colFactura,
            this.colUUID,
            this.colFechaRegistro,
            this.colMoneda,
            this.colMonto,
            this.colFechaPago,
            this.colMontoPagoFactura,
            this.colSATUUIDCompl,
            this.colSATMonto,
            this.colSATMontoFactura,
            this.colDif_Factura,
            this.colCompanyCode,
            this.colProfitCenter,
            this.colMes,
            this.colDefinicion,
            this.colMontoMN});
            this.ReporteComparativogridView.GridControl = this.ReporteComparativogridControl;
            this.ReporteComparativogridView.GroupCount = 1;
            this.ReporteComparativogridView.Name = "ReporteComparativogridView";
            this.ReporteComparativogridView.OptionsView.ColumnAutoWidth = false;
            this.ReporteComparativogridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDoctodePago39, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.ReporteComparativogridView.RowCellStyle += new DevExpress.XtraGrid.Views.Base.RowCellStyleEventHandler(this.ReporteComparativogridView_RowCellStyle);
            this.ReporteComparativogridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.ReporteComparativogridView_RowStyle);
            // 
            // colDoctodePago39
            // 
            this.colDoctodePago39.Caption = "Docto. de Pago";
            this.colDoctodePago39.FieldName = "DoctodePago39";
            this.colDoctodePago39.Name = "colDoctodePago39";
            this.colDoctodePago39.OptionsColumn.AllowEdit = false;
            this.colDoctodePago39.OptionsColumn.ReadOnly = true;
            this.colDoctodePago39.Visible = true;
            this.colDoctodePago39.VisibleIndex = 1;
            // 
            // colStatusP
            // 
            this.colStatusP.Caption = "Estatus";
            this.colStatusP.FieldName = "StatusP";
            this.colStatusP.Name = "colStatusP";
            this.colStatusP.OptionsColumn.AllowEdit = false;
            this.colStatusP.OptionsColumn.ReadOnly = true;
            this.colStatusP.Visible = true;
            this.colStatusP.VisibleIndex = 2;
            // 
            // colVencimiento
            // 
            this.colVencimiento.Caption = "Días Vencido";
            this.colVencimiento.FieldName = "Vencimiento";
            this.colVencimiento.Name = "colVencimiento";
            this.colVencimiento.OptionsColumn.AllowEdit = false;
            this.colVencimiento.OptionsColumn.ReadOnly = true;
            this.colVencimiento.Visible = true;
            this.colVencimiento.VisibleIndex = 3;
            // 
            // colNotificar
            // 
            this.colNotificar.Caption = "Notificar";
            this.colNotificar.FieldName = "Notificar";
            this.colNotificar.Name = "colNotificar";
            this.colNotificar.Visible = true;
            this.colNotificar.VisibleIndex = 4;
            // 
            // colPlantilla1
            // 
            this.colPlantilla1.Caption = "Plantilla 1";
            this.colPlantilla1.FieldName = "Plantilla1";
            this.colPlantilla1.Name = "colPlantilla1";
            this.colPlantilla1.Visible = true;
            this.colPlantilla1.VisibleIndex = 5;
            // 
            // colPlantilla2
            // 
            this.colPlantilla2.Caption = "Plantilla 2";
            this.colPlantilla2.FieldName = "Plantilla2";
            this.colPlantilla2.Name = "colPlantilla2";
            this.colPlantilla2.Visible = true;
            this.colPlantilla2.VisibleIndex = 6;
            // 
            // colPlantilla3
            // 
            this.colPlantilla3.Caption = "Plantilla 3";
            this.colPlantilla3.FieldName = "Plantilla3";
            this.colPlantilla3.Name = "colPlantilla3";
            this.colPlantilla3.Visible = true;
            this.colPlantilla3.VisibleIndex = 7;
            // 
            // colPlantilla4
            // 
            this.colPlantilla4.Caption = "Plantilla 4";
            this.colPlantilla4.FieldName = "Plantilla4";
            this.colPlantilla4.Name = "colPlantilla4";
            this.colPlantilla4.Visible = true;
            this.colPlantilla4.VisibleIndex = 8;
            // 
            // colPlantilla5
            // 
            this.colPlantilla5.Caption = "Plantilla 5";
            this.colPlantilla5.FieldName = "Plantilla5";
            this.colPlantilla5.Name = "colPlantilla5";
            this.colPlantilla5.Visible = true;
            this.colPlantilla5.VisibleIndex = 9;
            // 
            // colPlantilla6
            // 
            this.colPlantilla6.Caption = "Plantilla 6";
            this.colPlantilla6.FieldName = "Plantilla6";
            this.colPlantilla6.Name = "colPlantilla6";
            this.colPlantilla6.Visible = true;
            this.colPlantilla6.VisibleIndex = 10;
            // 
            // colCantidadeMail
            // 
            this.colCantidadeMail.Caption = "Correos Enviados";
            this.colCantidadeMail.FieldName = "CantidadeMail";
            this.colCantidadeMail.Name = "colCantidadeMail";
            this.colCantidadeMail.OptionsColumn.AllowEdit = false;
            this.colCantidadeMail.OptionsColumn.ReadOnly = true;
            this.colCantidadeMail.Visible = true;
            this.colCantidadeMail.VisibleIndex = 11;
            // 
            // colNombre
            // 
            this.colNombre.Caption = "Proveedor";
            this.colNombre.FieldName = "Nombre";
            this.colNombre.Name = "colNombre";
            this.colNombre.OptionsColumn.AllowEdit = false;
            this.colNombre.OptionsColumn.ReadOnly = true;
            this.colNombre.Visible = true;
            this.colNombre.VisibleIndex = 12;
            // 
            // colNumeroProveedor
            // 
            this.colNumeroProveedor.Caption = "No. Proveedor";
            this.colNumeroProveedor.FieldName = "NumeroProveedor";
            this.colNumeroProveedor.Name = "colNumeroProveedor";
            this.colNumeroProveedor.OptionsColumn.AllowEdit = false;
            this.colNumeroProveedor.OptionsColumn.ReadOnly = true;
            this.colNumeroProveedor.Visible = true;
            this.colNumeroProveedor.VisibleIndex = 13;
            // 
            // colRFCProveedor
            // 
            this.colRFCProveedor.Caption = "RFC Proveedor";
            this.colRFCProveedor.FieldName = "RFCProveedor";
            this.colRFCProveedor.Name = "colRFCProveedor";
            this.colRFCProveedor.OptionsColumn.AllowEdit = false;
            this.colRFCProveedor.OptionsColumn.ReadOnly = true;
            this.colRFCProveedor.Visible = true;
            this.colRFCProveedor.VisibleIndex = 14;
            // 
            // colPVCorreo
            // 
            this.colPVCorreo.Caption = "Correo Proveedor";
            this.colPVCorreo.FieldName = "PVCorreo";
            this.colPVCorreo.Name = "colPVCorreo";
            this.colPVCorreo.OptionsColumn.AllowEdit = false;
            this.colPVCorreo.OptionsColumn.ReadOnly = true;
            this.colPVCorreo.Visible = true;
            this.colPVCorreo.VisibleIndex = 15;
            // 
            // colListaCorreos
            // 
            this.colListaCorreos.Caption = "Lista de Correos";
            this.colListaCorreos.FieldName = "ListaCorreos";
            this.colListaCorreos.Name = "colListaCorreos";
            this.colListaCorreos.OptionsColumn.AllowEdit = false;
            this.colListaCorreos.OptionsColumn.ReadOnly = true;
            this.colListaCorreos.Visible = true;
            this.colListaCorreos.VisibleIndex = 16;
            // 
            // colCCPlanta
            // 
            this.colCCPlanta.Caption = "Planta";
            this.colCCPlanta.FieldName = "CCPlanta";
            this.colCCPlanta.Name = "colCCPlanta";
            this.colCCPlanta.OptionsColumn.AllowEdit = false;
            this.colCCPlanta.OptionsColumn.ReadOnly = true;
            this.colCCPlanta.Visible = true;
            this.colCCPlanta.VisibleIndex = 17;
            // 
            // colFactura
            // 
            this.colFactura.Caption = "Factura";
            this.colFactura.FieldName = "Factura";
            this.colFactura.Name = "colFactura";
            this.colFactura.OptionsColumn.AllowEdit = false;
            this.colFactura.OptionsColumn.ReadOnly = true;
            this.colFactura.Visible = true;
            this.colFactura.VisibleIndex = 18;
            // 
            // colUUID
            // 
            this.colUUID.Caption = "UUID Factura";
            this.colUUID.FieldName = "UUID";
            this.colUUID.Name = "colUUID";
            this.colUUID.OptionsColumn.AllowEdit = false;
            this.colUUID.OptionsColumn.ReadOnly = true;
            this.colUUID.Visible = true;
            this.colUUID.VisibleIndex = 19;
            // 
            // colFechaRegistro
            // 
            this.colFechaRegistro.Caption = "Fecha Factura";
            this.colFechaRegistro.FieldName = "FechaRegistro";
            this.colFechaRegistro.Name = "colFechaRegistro";
            this.colFechaRegistro.OptionsColumn.AllowEdit = false;
            this.colFechaRegistro.OptionsColumn.ReadOnly = true;
            this.colFechaRegistro.Visible = true;
            this.colFechaRegistro.VisibleIndex = 20;
            // 
            // colMoneda
            // 
            this.colMoneda.Caption = "Moneda";
            this.colMoneda.FieldName = "Moneda";
            this.colMoneda.Name = "colMoneda";
            this.colMoneda.OptionsColumn.AllowEdit = false;
            this.colMoneda.OptionsColumn.ReadOnly = true;
            this.colMoneda.Visible = true;
            this.colMoneda.VisibleIndex = 21;
            // 
            // colMonto
            // 
            this.colMonto.Caption = "Importe Factura";
            this.colMonto.FieldName = "Monto";
            this.colMonto.Name = "colMonto";
            this.colMonto.OptionsColumn.AllowEdit = false;
            this.colMonto.OptionsColumn.ReadOnly = true;
            this.colMonto.Visible = true;
            this.colMonto.VisibleIndex = 22;
            // 
            // colFechaPago
            // 
            this.colFechaPago.Caption = "Fecha de Pago";
            this.colFechaPago.FieldName = "FechaPago";
            this.colFechaPago.Name = "colFechaPago";
            this.colFechaPago.OptionsColumn.AllowEdit = false;
            this.colFechaPago.OptionsColumn.ReadOnly = true;
            this.colFechaPago.Visible = true;
            this.colFechaPago.VisibleIndex = 23;
            // 
            // colMontoPagoFactura
            // 
            this.colMontoPagoFactura.Caption = "Monto Pagado";
            this.colMontoPagoFactura.FieldName = "MontoPagoFactura";
            this.colMontoPagoFactura.Name = "colMontoPagoFactura";
            this.colMontoPagoFactura.OptionsColumn.AllowEdit = false;
            this.colMontoPagoFactura.OptionsColumn.ReadOnly = true;
            this.colMontoPagoFactura.Visible = true;
            this.colMontoPagoFactura.VisibleIndex = 24;
            // 
            // colSATUUIDCompl
            // 
            this.colSATUUIDCompl.Caption = "UUID Complemento SAT";
            this.colSATUUIDCompl.FieldName = "SATUUIDCompl";
            this.colSATUUIDCompl.Name = "colSATUUIDCompl";
            this.colSATUUIDCompl.OptionsColumn.AllowEdit = false;
            this.colSATUUIDCompl.OptionsColumn.ReadOnly = true;
            this.colSATUUIDCompl.Visible = true;
            this.colSATUUIDCompl.VisibleIndex = 25;
            // 
            // colSATMonto
            // 
            this.colSATMonto.Caption = "Monto Complemento SAT";
            this.colSATMonto.FieldName = "SATMonto";
            this.colSATMonto.Name = "colSATMonto";
            this.colSATMonto.OptionsColumn.AllowEdit = false;
            this.colSATMonto.OptionsColumn.ReadOnly = true;
            this.colSATMonto.Visible = true;
            this.colSATMonto.VisibleIndex = 26;
            // 
            // colSATMontoFactura
            // 
            this.colSATMontoFactura.Caption = "Monto Factura SAT";
            this.colSATMontoFactura.FieldName = "SATMontoFactura";
            this.colSATMontoFactura.Name = "colSATMontoFactura";
            this.colSATMontoFactura.OptionsColumn.AllowEdit = false;
            this.colSATMontoFactura.OptionsColumn.ReadOnly = true;
            this.colSATMontoFactura.Visible = true;
            this.colSATMontoFactura.VisibleIndex = 27;
            // 
            // colDif_Factura
            // 
            this.colDif_Factura.Caption = "Diferencia";
            this.colDif_Factura.FieldName = "Dif_Factura";
            this.colDif_Factura.Name = "colDif_Factura";
            this.colDif_Factura.OptionsColumn.AllowEdit = false;
            this.colDif_Factura.OptionsColumn.ReadOnly = true;
            this.colDif_Factura.Visible = true;
            this.colDif_Factura.VisibleIndex = 28;
            // 
            // colCompanyCode
            // 
            this.colCompanyCode.Caption = "Compañía";
            this.colCompanyCode.FieldName = "CompanyCode";
            this.colCompanyCode.Name = "colCompanyCode";
            this.colCompanyCode.OptionsColumn.AllowEdit = false;
            this.colCompanyCode.OptionsColumn.ReadOnly = true;
            this.colCompanyCode.Visible = true;
            this.colCompanyCode.VisibleIndex = 29;
            // 
            // colProfitCenter
            // 
            this.colProfitCenter.Caption = "Centro de Beneficio";
            this.colProfitCenter.FieldName = "ProfitCenter";
            this.colProfitCenter.Name = "colProfitCenter";
            this.colProfitCenter.OptionsColumn.AllowEdit = false;
            this.colProfitCenter.OptionsColumn.ReadOnly = true;
            this.colProfitCenter.Visible = true;
            this.colProfitCenter.VisibleIndex = 30;
            // 
            // colMes
            // 
            this.colMes.Caption = "Mes";
            this.colMes.FieldName = "Mes";
            this.colMes.Name = "colMes";
            this.colMes.OptionsColumn.AllowEdit = false;
            this.colMes.OptionsColumn.ReadOnly = true;
            this.colMes.Visible = true;
            this.colMes.VisibleIndex = 31;
            // 
            // colDefinicion
            // 
            this.colDefinicion.Caption = "Definición";
            this.colDefinicion.FieldName = "Definicion";
            this.colDefinicion.Name = "colDefinicion";
            this.colDefinicion.OptionsColumn.AllowEdit = false;
            this.colDefinicion.OptionsColumn.ReadOnly = true;
            this.colDefinicion.Visible = true;
            this.colDefinicion.VisibleIndex = 32;
            // 
            // colMontoMN
            // 
            this.colMontoMN.Caption = "Monto MN";
            this.colMontoMN.FieldName = "MontoMN";
            this.colMontoMN.Name = "colMontoMN";
            this.colMontoMN.OptionsColumn.AllowEdit = false;
            this.colMontoMN.OptionsColumn.ReadOnly = true;
            this.colMontoMN.Visible = true;
            this.colMontoMN.VisibleIndex = 33;
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xlsx";
            this.saveFileDialog1.Filter = "Excel (*.xlsx)|*.xlsx";
            this.saveFileDialog1.Title = "Exportar";
            // 
            // xANP100017
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 598);
            this.Name = "xANP100017";
            this.Text = "Recordatorios de Complementos de Pago";
            this.Load += new System.EventHandler(this.xANP100017_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ReporteComparativogridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReporteComparativogridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem MarcarbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem DesmarcarbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem Plantilla02barButtonItem;
        private DevExpress.XtraBars.BarButtonItem Plantilla03barButtonItem;
        private DevExpress.XtraBars.BarButtonItem Plantilla04barButtonItem;
        private DevExpress.XtraBars.BarButtonItem Plantlla05barButtonItem;
        private DevExpress.XtraBars.BarButtonItem Plantilla06barButtonItem;
        private DevExpress.XtraBars.BarButtonItem EnviarbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItemResumen;
        private DevExpress.XtraBars.BarButtonItem ExportarbarButtonItem;
        private DevExpress.XtraGrid.GridControl ReporteComparativogridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ReporteComparativogridView;
        private DevExpress.XtraGrid.Columns.GridColumn colDoctodePago39;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusP;
        private DevExpress.XtraGrid.Columns.GridColumn colVencimiento;
        private DevExpress.XtraGrid.Columns.GridColumn colNotificar;
        private DevExpress.XtraGrid.Columns.GridColumn colPlantilla1;
        private DevExpress.XtraGrid.Columns.GridColumn colPlantilla2;
        private DevExpress.XtraGrid.Columns.GridColumn colPlantilla3;
        private DevExpress.XtraGrid.Columns.GridColumn colPlantilla4;
        private DevExpress.XtraGrid.Columns.GridColumn colPlantilla5;
        private DevExpress.XtraGrid.Columns.GridColumn colPlantilla6;
        private DevExpress.XtraGrid.Columns.GridColumn colCantidadeMail;
        private DevExpress.XtraGrid.Columns.GridColumn colNombre;
        private DevExpress.XtraGrid.Columns.GridColumn colNumeroProveedor;
        private DevExpress.XtraGrid.Columns.GridColumn colRFCProveedor;
        private DevExpress.XtraGrid.Columns.GridColumn colPVCorreo;
        private DevExpress.XtraGrid.Columns.GridColumn colListaCorreos;
        private DevExpress.XtraGrid.Columns.GridColumn colCCPlanta;
        private DevExpress.XtraGrid.Columns.GridColumn colFactura;
        private DevExpress.XtraGrid.Columns.GridColumn colUUID;
        private DevExpress.XtraGrid.Columns.GridColumn colFechaRegistro;
        private DevExpress.XtraGrid.Columns.GridColumn colMoneda;
        private DevExpress.XtraGrid.Columns.GridColumn colMonto;
        private DevExpress.XtraGrid.Columns.GridColumn colFechaPago;
        private DevExpress.XtraGrid.Columns.GridColumn colMontoPagoFactura;
        private DevExpress.XtraGrid.Columns.GridColumn colSATUUIDCompl;
        private DevExpress.XtraGrid.Columns.GridColumn colSATMonto;
        private DevExpress.XtraGrid.Columns.GridColumn colSATMontoFactura;
        private DevExpress.XtraGrid.Columns.GridColumn colDif_Factura;
        private DevExpress.XtraGrid.Columns.GridColumn colCompanyCode;
        private DevExpress.XtraGrid.Columns.GridColumn colProfitCenter;
        private DevExpress.XtraGrid.Columns.GridColumn colMes;
        private DevExpress.XtraGrid.Columns.GridColumn colDefinicion;
        private DevExpress.XtraGrid.Columns.GridColumn colMontoMN;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
