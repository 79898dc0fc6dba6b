namespace AuditaNET.Forms.ERP
{
    partial class xERP120010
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xERP120010));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.CargarbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ImportarbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.SettingbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ErrorbuttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.CorrectosbuttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.TxtbuttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.No = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Version = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RFCEmisor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OrigenComprobante = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoComprobante = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NoDocumentoPago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SeriePago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FolioPago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UUIDPago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ClaveProveedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RFCProveedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RazonSocialProveedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaPago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FormaPago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Moneda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoCambio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MontoPago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaRegistro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SerieFactura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FolioFactura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UUIDFactura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaFacturacion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MonedaDR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoCambioDR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Parcialidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ImporteFactura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ImportePagado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SaldoFactura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Departamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ReferenciaERP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NombreArchivoOrigen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Errores = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Observaciones = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(WaitForm1), true, true);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorbuttonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CorrectosbuttonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtbuttonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ImportarbarButtonItem,
            this.SettingbarButtonItem,
            this.CargarbarButtonItem});
            this.RibbonControl.MaxItemId = 12;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.Size = new System.Drawing.Size(790, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.gridControl1);
            this.ClientPanel.Controls.Add(this.panelControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(790, 437);
            // 
            // GeneralSmallImageCollection
            // 
            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "General";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.CargarbarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.ImportarbarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "General";
            // 
            // CargarbarButtonItem
            // 
            this.CargarbarButtonItem.Caption = "Cargar Registros";
            this.CargarbarButtonItem.Id = 11;
            this.CargarbarButtonItem.ImageOptions.LargeImage = global::AuditaNET.Properties.Resources.if_application_get_35652;
            this.CargarbarButtonItem.Name = "CargarbarButtonItem";
            toolTipTitleItem1.Text = "Cargar Registros";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Inicia el proceso de cargar los registros desde la ubicación definida.";
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "Sistemas Ejemplo";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.CargarbarButtonItem.SuperTip = superToolTip1;
            this.CargarbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CargarbarButtonItem_ItemClick);
            // 
            // ImportarbarButtonItem
            // 
            this.ImportarbarButtonItem.Caption = "Importar";
            this.ImportarbarButtonItem.Id = 9;
            this.ImportarbarButtonItem.ImageOptions.LargeImage = global::AuditaNET.Properties.Resources.Save_icon;
            this.ImportarbarButtonItem.Name = "ImportarbarButtonItem";
            toolTipTitleItem3.Text = "Importar";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Inicia el proceso de importar los registros de tabla a la base de datos.";
            toolTipTitleItem4.LeftIndent = 6;
            toolTipTitleItem4.Text = "Sistemas Ejemplo";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipTitleItem4);
            this.ImportarbarButtonItem.SuperTip = superToolTip2;
            this.ImportarbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ImportarbarButtonItem_ItemClick);
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.SettingbarButtonItem);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            // 
            // SettingbarButtonItem
            // 
            this.SettingbarButtonItem.Caption = "Configuraciones";
            this.SettingbarButtonItem.Id = 10;
            this.SettingbarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SettingbarButtonItem.ImageOptions.Image")));
            this.SettingbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("SettingbarButtonItem.ImageOptions.LargeImage")));
            this.SettingbarButtonItem.Name = "SettingbarButtonItem";
            toolTipTitleItem5.Text = "Configuraciones";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Abre la ventana de Configuraciones, en ella puede configurar las rutas para dejarlas por defecto.";
            toolTipTitleItem6.LeftIndent = 6;
            toolTipTitleItem6.Text = "Sistemas Ejemplo";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipSeparatorItem3);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.SettingbarButtonItem.SuperTip = superToolTip3;
            this.SettingbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SettingbarButtonItem_ItemClick);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.layoutControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(790, 85);
            this.panelControl1.TabIndex = 0;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ErrorbuttonEdit);
            this.layoutControl1.Controls.Add(this.CorrectosbuttonEdit);
            this.layoutControl1.Controls.Add(this.TxtbuttonEdit);
            this.layoutControl1.Location = new System.Drawing.Point(5, 6);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(506, 326, 650, 400);
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(782, 74);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ErrorbuttonEdit
            // 
            this.ErrorbuttonEdit.Location = new System.Drawing.Point(194, 50);
            this.ErrorbuttonEdit.MenuManager = this.RibbonControl;
            this.ErrorbuttonEdit.Name = "ErrorbuttonEdit";
            this.ErrorbuttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ErrorbuttonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ErrorbuttonEdit.Size = new System.Drawing.Size(576, 20);
            this.ErrorbuttonEdit.StyleController = this.layoutControl1;
            this.ErrorbuttonEdit.TabIndex = 6;
            this.ErrorbuttonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ErrorbuttonEdit_ButtonClick);
            // 
            // CorrectosbuttonEdit
            // 
            this.CorrectosbuttonEdit.Location = new System.Drawing.Point(194, 26);
            this.CorrectosbuttonEdit.MenuManager = this.RibbonControl;
            this.CorrectosbuttonEdit.Name = "CorrectosbuttonEdit";
            this.CorrectosbuttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.CorrectosbuttonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.CorrectosbuttonEdit.Size = new System.Drawing.Size(576, 20);
            this.CorrectosbuttonEdit.StyleController = this.layoutControl1;
            this.CorrectosbuttonEdit.TabIndex = 5;
            this.CorrectosbuttonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.CorrectosbuttonEdit_ButtonClick);
            // 
            // TxtbuttonEdit
            // 
            this.TxtbuttonEdit.Location = new System.Drawing.Point(194, 2);
            this.TxtbuttonEdit.MenuManager = this.RibbonControl;
            this.TxtbuttonEdit.Name = "TxtbuttonEdit";
            this.TxtbuttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtbuttonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.TxtbuttonEdit.Size = new System.Drawing.Size(576, 20);
            this.TxtbuttonEdit.StyleController = this.layoutControl1;
            this.TxtbuttonEdit.TabIndex = 4;
            this.TxtbuttonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TxtbuttonEdit_ButtonClick);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(782, 74);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.TxtbuttonEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(10, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(762, 24);
            this.layoutControlItem1.Text = "Directorio Entrada";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.CorrectosbuttonEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(10, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(762, 24);
            this.layoutControlItem2.Text = "Directorio Importados Correctamente";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ErrorbuttonEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(10, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(762, 26);
            this.layoutControlItem3.Text = "Directorio Importados con Errores";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(179, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(772, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 74);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 74);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 85);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(790, 352);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.No,
            this.Version,
            this.RFCEmisor,
            this.OrigenComprobante,
            this.TipoComprobante,
            this.NoDocumentoPago,
            this.SeriePago,
            this.FolioPago,
            this.UUIDPago,
            this.ClaveProveedor,
            this.RFCProveedor,
            this.RazonSocialProveedor,
            this.FechaPago,
            this.FormaPago,
            this.Moneda,
            this.TipoCambio,
            this.MontoPago,
            this.FechaRegistro,
            this.SerieFactura,
            this.FolioFactura,
            this.UUIDFactura,
            this.FechaFacturacion,
            this.MonedaDR,
            this.TipoCambioDR,
            this.Parcialidad,
            this.ImporteFactura,
            this.ImportePagado,
            this.SaldoFactura,
            this.Departamento,
            this.ReferenciaERP,
            this.NombreArchivoOrigen,
            this.Errores,
            this.Observaciones});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.GroupCount = 1;
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "ArchivoOrigen", null, "")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.AutoCalcPreviewLineCount = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowPreview = true;
            this.gridView1.PreviewFieldName = "Observaciones";
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.NombreArchivoOrigen, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            // 
            // No
            // 
            this.No.Caption = "No. de linea";
            this.No.FieldName = "No";
            this.No.Name = "No";
            this.No.OptionsColumn.AllowEdit = false;
            this.No.OptionsColumn.ReadOnly = true;
            this.No.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "No", "Total: {0}")});
            this.No.Visible = true;
            this.No.VisibleIndex = 0;
            // 
            // Version
            // 
            this.Version.Caption = "Versión";
            this.Version.FieldName = "Version";
            this.Version.Name = "Version";
            this.Version.OptionsColumn.AllowEdit = false;
            this.Version.OptionsColumn.ReadOnly = true;
            this.Version.Visible = true;
            this.Version.VisibleIndex = 1;
            // 
            // RFCEmisor
            // 
            this.RFCEmisor.Caption = "RFC Emisor";
            this.RFCEmisor.FieldName = "RFCEmisor";
            this.RFCEmisor.Name = "RFCEmisor";
            this.RFCEmisor.OptionsColumn.AllowEdit = false;
            this.RFCEmisor.OptionsColumn.ReadOnly = true;
            this.RFCEmisor.Visible = true;
            this.RFCEmisor.VisibleIndex = 2;
            // 
            // OrigenComprobante
            // 
            this.OrigenComprobante.Caption = "Origen Comprobante";
            this.OrigenComprobante.FieldName = "OrigenComprobante";
            this.OrigenComprobante.Name = "OrigenComprobante";
            this.OrigenComprobante.OptionsColumn.AllowEdit = false;
            this.OrigenComprobante.OptionsColumn.ReadOnly = true;
            this.OrigenComprobante.Visible = true;
            this.OrigenComprobante.VisibleIndex = 3;
            // 
            // TipoComprobante
            // 
            this.TipoComprobante.Caption = "Tipo de Comprobante";
            this.TipoComprobante.FieldName = "TipoComprobante";
            this.TipoComprobante.Name = "TipoComprobante";
            this.TipoComprobante.OptionsColumn.AllowEdit = false;
            this.TipoComprobante.OptionsColumn.ReadOnly = true;
            this.TipoComprobante.Visible = true;
            this.TipoComprobante.VisibleIndex = 4;
            // 
            // NoDocumentoPago
            // 
            this.NoDocumentoPago.Caption = "No. Documento de Pago";
            this.NoDocumentoPago.FieldName = "NoDocumentoPago";
            this.NoDocumentoPago.Name = "NoDocumentoPago";
            this.NoDocumentoPago.OptionsColumn.AllowEdit = false;
            this.NoDocumentoPago.OptionsColumn.ReadOnly = true;
            this.NoDocumentoPago.Visible = true;
            this.NoDocumentoPago.VisibleIndex = 5;
            // 
            // SeriePago
            // 
            this.SeriePago.Caption = "Serie [Pago]";
            this.SeriePago.FieldName = "SeriePago";
            this.SeriePago.Name = "SeriePago";
            this.SeriePago.OptionsColumn.AllowEdit = false;
            this.SeriePago.OptionsColumn.ReadOnly = true;
            this.SeriePago.Visible = true;
            this.SeriePago.VisibleIndex = 6;
            // 
            // FolioPago
            // 
            this.FolioPago.Caption = "Folio [Pago]";
            this.FolioPago.FieldName = "FolioPago";
            this.FolioPago.Name = "FolioPago";
            this.FolioPago.OptionsColumn.AllowEdit = false;
            this.FolioPago.OptionsColumn.ReadOnly = true;
            this.FolioPago.Visible = true;
            this.FolioPago.VisibleIndex = 7;
            // 
            // UUIDPago
            // 
            this.UUIDPago.Caption = "UUID de Pago";
            this.UUIDPago.FieldName = "UUIDPago";
            this.UUIDPago.Name = "UUIDPago";
            this.UUIDPago.OptionsColumn.AllowEdit = false;
            this.UUIDPago.OptionsColumn.ReadOnly = true;
            this.UUIDPago.Visible = true;
            this.UUIDPago.VisibleIndex = 8;
            // 
            // ClaveProveedor
            // 
            this.ClaveProveedor.Caption = "Clave [Proveedor]";
            this.ClaveProveedor.FieldName = "ClaveProveedor";
            this.ClaveProveedor.Name = "ClaveProveedor";
            this.ClaveProveedor.OptionsColumn.AllowEdit = false;
            this.ClaveProveedor.OptionsColumn.ReadOnly = true;
            this.ClaveProveedor.Visible = true;
            this.ClaveProveedor.VisibleIndex = 9;
            // 
            // RFCProveedor
            // 
            this.RFCProveedor.Caption = "RFC [Proveedor]";
            this.RFCProveedor.FieldName = "RFCProveedor";
            this.RFCProveedor.Name = "RFCProveedor";
            this.RFCProveedor.OptionsColumn.AllowEdit = false;
            this.RFCProveedor.OptionsColumn.ReadOnly = true;
            this.RFCProveedor.Visible = true;
            this.RFCProveedor.VisibleIndex = 10;
            // 
            // RazonSocialProveedor
            // 
            this.RazonSocialProveedor.Caption = "Razon Social [Proveedor]";
            this.RazonSocialProveedor.FieldName = "RazonSocialProveedor";
            this.RazonSocialProveedor.Name = "RazonSocialProveedor";
            this.RazonSocialProveedor.OptionsColumn.AllowEdit = false;
            this.RazonSocialProveedor.OptionsColumn.ReadOnly = true;
            this.RazonSocialProveedor.Visible = true;
            this.RazonSocialProveedor.VisibleIndex = 11;
            // 
            // FechaPago
            // 
            this.FechaPago.Caption = "Fecha de Pago";
            this.FechaPago.FieldName = "FechaPago";
            this.FechaPago.Name = "FechaPago";
            this.FechaPago.OptionsColumn.AllowEdit = false;
            this.FechaPago.OptionsColumn.ReadOnly = true;
            this.FechaPago.Visible = true;
            this.FechaPago.VisibleIndex = 12;
            // 
            // FormaPago
            // 
            this.FormaPago.Caption = "Forma de Pago";
            this.FormaPago.FieldName = "FormaPago";
            this.FormaPago.Name = "FormaPago";
            this.FormaPago.OptionsColumn.AllowEdit = false;
            this.FormaPago.OptionsColumn.ReadOnly = true;
            this.FormaPago.Visible = true;
            this.FormaPago.VisibleIndex = 13;
            // 
            // Moneda
            // 
            this.Moneda.Caption = "Moneda";
            this.Moneda.FieldName = "Moneda";
            this.Moneda.Name = "Moneda";
            this.Moneda.OptionsColumn.AllowEdit = false;
            this.Moneda.OptionsColumn.ReadOnly = true;
            this.Moneda.Visible = true;
            this.Moneda.VisibleIndex = 14;
            // 
            // TipoCambio
            // 
            this.TipoCambio.Caption = "Tipo de Cambio";
            this.TipoCambio.FieldName = "TipoCambio";
            this.TipoCambio.Name = "TipoCambio";
            this.TipoCambio.OptionsColumn.AllowEdit = false;
            this.TipoCambio.OptionsColumn.ReadOnly = true;
            this.TipoCambio.Visible = true;
            this.TipoCambio.VisibleIndex = 15;
            // 
            // MontoPago
            // 
            this.MontoPago.Caption = "Monto del Pago";
            this.MontoPago.FieldName = "MontoPago";
            this.MontoPago.Name = "MontoPago";
            this.MontoPago.OptionsColumn.AllowEdit = false;
            this.MontoPago.OptionsColumn.ReadOnly = true;
            this.MontoPago.Visible = true;
            this.MontoPago.VisibleIndex = 16;
            // 
            // FechaRegistro
            // 
            this.FechaRegistro.Caption = "Fecha Registro";
            this.FechaRegistro.FieldName = "FechaRegistro";
            this.FechaRegistro.Name = "FechaRegistro";
            this.FechaRegistro.OptionsColumn.AllowEdit = false;
            this.FechaRegistro.OptionsColumn.ReadOnly = true;
            this.FechaRegistro.Visible = true;
            this.FechaRegistro.VisibleIndex = 17;
            // 
            // SerieFactura
            // 
            this.SerieFactura.Caption = "Serie [Factura]";
            this.SerieFactura.FieldName = "SerieFactura";
            this.SerieFactura.Name = "SerieFactura";
            this.SerieFactura.OptionsColumn.AllowEdit = false;
            this.SerieFactura.OptionsColumn.ReadOnly = true;
            this.SerieFactura.Visible = true;
            this.SerieFactura.VisibleIndex = 18;
            // 
            // FolioFactura
            // 
            this.FolioFactura.Caption = "Folio [Factura]";
            this.FolioFactura.FieldName = "FolioFactura";
            this.FolioFactura.Name = "FolioFactura";
            this.FolioFactura.OptionsColumn.AllowEdit = false;
            this.FolioFactura.OptionsColumn.ReadOnly = true;
            this.FolioFactura.Visible = true;
            this.FolioFactura.VisibleIndex = 19;
            // 
            // UUIDFactura
            // 
            this.UUIDFactura.Caption = "UUID [Factura]";
            this.UUIDFactura.FieldName = "UUIDFactura";
            this.UUIDFactura.Name = "UUIDFactura";
            this.UUIDFactura.OptionsColumn.AllowEdit = false;
            this.UUIDFactura.OptionsColumn.ReadOnly = true;
            this.UUIDFactura.Visible = true;
            this.UUIDFactura.VisibleIndex = 20;
            // 
            // FechaFacturacion
            // 
            this.FechaFacturacion.Caption = "Fecha [Facturacion]";
            this.FechaFacturacion.FieldName = "FechaFacturacion";
            this.FechaFacturacion.Name = "FechaFacturacion";
            this.FechaFacturacion.OptionsColumn.AllowEdit = false;
            this.FechaFacturacion.OptionsColumn.ReadOnly = true;
            this.FechaFacturacion.Visible = true;
            this.FechaFacturacion.VisibleIndex = 21;
            // 
            // MonedaDR
            // 
            this.MonedaDR.Caption = "Moneda DR";
            this.MonedaDR.FieldName = "MonedaDR";
            this.MonedaDR.Name = "MonedaDR";
            this.MonedaDR.OptionsColumn.AllowEdit = false;
            this.MonedaDR.OptionsColumn.ReadOnly = true;
            this.MonedaDR.Visible = true;
            this.MonedaDR.VisibleIndex = 22;
            // 
            // TipoCambioDR
            // 
            this.TipoCambioDR.Caption = "Tipo de Cambio DR";
            this.TipoCambioDR.FieldName = "TipoCambioDR";
            this.TipoCambioDR.Name = "TipoCambioDR";
            this.TipoCambioDR.OptionsColumn.AllowEdit = false;
            this.TipoCambioDR.OptionsColumn.ReadOnly = true;
            this.TipoCambioDR.Visible = true;
            this.TipoCambioDR.VisibleIndex = 23;
            // 
            // Parcialidad
            // 
            this.Parcialidad.Caption = "Parcialidad";
            this.Parcialidad.FieldName = "Parcialidad";
            this.Parcialidad.Name = "Parcialidad";
            this.Parcialidad.OptionsColumn.AllowEdit = false;
            this.Parcialidad.OptionsColumn.ReadOnly = true;
            this.Parcialidad.Visible = true;
            this.Parcialidad.VisibleIndex = 24;
            // 
            // ImporteFactura
            // 
            this.ImporteFactura.Caption = "Importe Factura";
            this.ImporteFactura.FieldName = "ImporteFactura";
            this.ImporteFactura.Name = "ImporteFactura";
            this.ImporteFactura.OptionsColumn.AllowEdit = false;
            this.ImporteFactura.OptionsColumn.ReadOnly = true;
            this.ImporteFactura.Visible = true;
            this.ImporteFactura.VisibleIndex = 25;
            // 
            // ImportePagado
            // 
            this.ImportePagado.Caption = "Importe Pagado";
            this.ImportePagado.FieldName = "ImportePagado";
            this.ImportePagado.Name = "ImportePagado";
            this.ImportePagado.OptionsColumn.AllowEdit = false;
            this.ImportePagado.OptionsColumn.ReadOnly = true;
            this.ImportePagado.Visible = true;
            this.ImportePagado.VisibleIndex = 26;
            // 
            // SaldoFactura
            // 
            this.SaldoFactura.Caption = "Saldo Factura";
            this.SaldoFactura.FieldName = "SaldoFactura";
            this.SaldoFactura.Name = "SaldoFactura";
            this.SaldoFactura.OptionsColumn.AllowEdit = false;
            this.SaldoFactura.OptionsColumn.ReadOnly = true;
            this.SaldoFactura.Visible = true;
            this.SaldoFactura.VisibleIndex = 27;
            // 
            // Departamento
            // 
            this.Departamento.Caption = "Departamento";
            this.Departamento.FieldName = "Departamento";
            this.Departamento.Name = "Departamento";
            this.Departamento.OptionsColumn.AllowEdit = false;
            this.Departamento.OptionsColumn.ReadOnly = true;
            this.Departamento.Visible = true;
            this.Departamento.VisibleIndex = 28;
            // 
            // ReferenciaERP
            // 
            this.ReferenciaERP.Caption = "Referencia ERP";
            this.ReferenciaERP.FieldName = "ReferenciaERP";
            this.ReferenciaERP.Name = "ReferenciaERP";
            this.ReferenciaERP.OptionsColumn.AllowEdit = false;
            this.ReferenciaERP.OptionsColumn.ReadOnly = true;
            this.ReferenciaERP.Visible = true;
            this.ReferenciaERP.VisibleIndex = 29;
            // 
            // NombreArchivoOrigen
            // 
            this.NombreArchivoOrigen.Caption = "Archivo de Origen";
            this.NombreArchivoOrigen.FieldName = "NombreArchivoOrigen";
            this.NombreArchivoOrigen.Name = "NombreArchivoOrigen";
            this.NombreArchivoOrigen.OptionsColumn.AllowEdit = false;
            this.NombreArchivoOrigen.OptionsColumn.ReadOnly = true;
            this.NombreArchivoOrigen.Visible = true;
            this.NombreArchivoOrigen.VisibleIndex = 5;
            // 
            // Errores
            // 
            this.Errores.Caption = "Errores";
            this.Errores.FieldName = "Errores";
            this.Errores.Name = "Errores";
            this.Errores.OptionsColumn.AllowEdit = false;
            this.Errores.OptionsColumn.ReadOnly = true;
            // 
            // Observaciones
            // 
            this.Observaciones.Caption = "Observaciones";
            this.Observaciones.FieldName = "Observaciones";
            this.Observaciones.Name = "Observaciones";
            this.Observaciones.OptionsColumn.AllowEdit = false;
            this.Observaciones.OptionsColumn.ReadOnly = true;
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // xERP120010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 598);
            this.Name = "xERP120010";
            this.Text = "Importacion de Archivos";
            this.Load += new System.EventHandler(this.xERP120010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorbuttonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CorrectosbuttonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtbuttonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem ImportarbarButtonItem;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraBars.BarButtonItem SettingbarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ButtonEdit ErrorbuttonEdit;
        private DevExpress.XtraEditors.ButtonEdit CorrectosbuttonEdit;
        private DevExpress.XtraEditors.ButtonEdit TxtbuttonEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraBars.BarButtonItem CargarbarButtonItem;
        private DevExpress.XtraGrid.Columns.GridColumn No;
        private DevExpress.XtraGrid.Columns.GridColumn Version;
        private DevExpress.XtraGrid.Columns.GridColumn RFCEmisor;
        private DevExpress.XtraGrid.Columns.GridColumn OrigenComprobante;
        private DevExpress.XtraGrid.Columns.GridColumn TipoComprobante;
        private DevExpress.XtraGrid.Columns.GridColumn NoDocumentoPago;
        private DevExpress.XtraGrid.Columns.GridColumn SeriePago;
        private DevExpress.XtraGrid.Columns.GridColumn FolioPago;
        private DevExpress.XtraGrid.Columns.GridColumn UUIDPago;
        private DevExpress.XtraGrid.Columns.GridColumn ClaveProveedor;
        private DevExpress.XtraGrid.Columns.GridColumn RFCProveedor;
        private DevExpress.XtraGrid.Columns.GridColumn RazonSocialProveedor;
        private DevExpress.XtraGrid.Columns.GridColumn FechaPago;
        private DevExpress.XtraGrid.Columns.GridColumn FormaPago;
        private DevExpress.XtraGrid.Columns.GridColumn Moneda;
        private DevExpress.XtraGrid.Columns.GridColumn TipoCambio;
        private DevExpress.XtraGrid.Columns.GridColumn MontoPago;
        private DevExpress.XtraGrid.Columns.GridColumn FechaRegistro;
        private DevExpress.XtraGrid.Columns.GridColumn SerieFactura;
        private DevExpress.XtraGrid.Columns.GridColumn FolioFactura;
        private DevExpress.XtraGrid.Columns.GridColumn UUIDFactura;
        private DevExpress.XtraGrid.Columns.GridColumn FechaFacturacion;
        private DevExpress.XtraGrid.Columns.GridColumn MonedaDR;
        private DevExpress.XtraGrid.Columns.GridColumn TipoCambioDR;
        private DevExpress.XtraGrid.Columns.GridColumn Parcialidad;
        private DevExpress.XtraGrid.Columns.GridColumn ImporteFactura;
        private DevExpress.XtraGrid.Columns.GridColumn ImportePagado;
        private DevExpress.XtraGrid.Columns.GridColumn SaldoFactura;
        private DevExpress.XtraGrid.Columns.GridColumn Departamento;
        private DevExpress.XtraGrid.Columns.GridColumn ReferenciaERP;
        private DevExpress.XtraGrid.Columns.GridColumn NombreArchivoOrigen;
        private DevExpress.XtraGrid.Columns.GridColumn Errores;
        private DevExpress.XtraGrid.Columns.GridColumn Observaciones;
    }
}
