namespace AuditaNET.Forms.Articulo69
{
    partial class xANP200111
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            string[] camposRFC = new string[] { "Marcar", "IsArticulo69", "ID", "RFC", "RazonSocial", "EstatusInvestigacion", "Tipo", "Message", "Persona", "FechaInicial", "FechaPublicacion",
                "InfoSATpresunto", "InfoDOFpresunto", "InfoDesvirtuaron", "InfoDefinitivo", "FechaSATpresunto", "FechaDOFpresunto", "FechaSATdesvirtuaron", "FechaDOFdesvirtuaron",
                "FechaSATdefinitivo", "FechaDOFdefinitivo", "Origen" };
            string[] camposFactura = new string[] { "Marcar", "RFC", "FolioSAT", "UUIDSAT", "TotalSAT", "Origen", "IsAuditaNet", "num_doc" };
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.bbtnConsultar = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemCancelar = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItemPendiente = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEnInvestigacion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemConcluido = new DevExpress.XtraBars.BarButtonItem();
            this.barLargeButtonItemVerXML = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemDescargarXML = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemVerPDF = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemDescargarPDF = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bbEnviarMail = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ProgramMessageBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDateVerification = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditOrigen = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.TipoFiltrocomboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridViewBoletinados = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridViewFacturas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemCheckEditMarcarPrincipal = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxListaEFC = new System.Windows.Forms.TextBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditTipoIndividual = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEditFHAINI = new DevExpress.XtraEditors.DateEdit();
            this.dateEditFHAFINAL = new DevExpress.XtraEditors.DateEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditorigenindividual = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnLimpiar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.RFCSgridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.FacturasgridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemCheckEditMarcarIndividual = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEditMarcarFactura = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.VerificationNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            // Mono's NotifyIcon does not join the container it is given: joined here, the form's
            // Dispose disposes it, not the finalizer thread.
            this.components.Add(this.VerificationNotifyIcon);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(WaitForm1), true, true);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnConsultar,
            this.barLargeButtonItemCancelar,
            this.barButtonItemPendiente,
            this.barButtonItemEnInvestigacion,
            this.barButtonItemConcluido,
            this.barLargeButtonItemVerXML,
            this.barLargeButtonItemDescargarXML,
            this.barLargeButtonItemVerPDF,
            this.barLargeButtonItemDescargarPDF,
            this.bbEnviarMail,
            this.ProgramMessageBarStaticItem});
            this.barManager1.MaxItemId = 11;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Herramientas";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnConsultar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemCancelar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPendiente, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEnInvestigacion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConcluido),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemVerXML, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemDescargarXML),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemVerPDF),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemDescargarPDF),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbEnviarMail, true)});
            this.bar1.Text = "Herramientas";
            // 
            // bar3
            // 
            this.bar3.BarName = "Barra de estado";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ProgramMessageBarStaticItem)});
            this.bar3.Text = "Barra de estado";
            // 
            // bar items
            // 
            this.bbtnConsultar.Caption = "Verificar";
            this.bbtnConsultar.Id = 0;
            this.bbtnConsultar.Name = "bbtnConsultar";
            this.bbtnConsultar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnConsultar_ItemClick);
            this.barLargeButtonItemCancelar.Caption = "Cancelar";
            this.barLargeButtonItemCancelar.Id = 1;
            this.barLargeButtonItemCancelar.Name = "barLargeButtonItemCancelar";
            this.barLargeButtonItemCancelar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemCancelar_ItemClick);
            this.barButtonItemPendiente.Caption = "Pendiente";
            this.barButtonItemPendiente.Id = 2;
            this.barButtonItemPendiente.Name = "barButtonItemPendiente";
            this.barButtonItemPendiente.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEstatus_ItemClick);
            this.barButtonItemEnInvestigacion.Caption = "En Investigación";
            this.barButtonItemEnInvestigacion.Id = 3;
            this.barButtonItemEnInvestigacion.Name = "barButtonItemEnInvestigacion";
            this.barButtonItemEnInvestigacion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEstatus_ItemClick);
            this.barButtonItemConcluido.Caption = "Concluido";
            this.barButtonItemConcluido.Id = 4;
            this.barButtonItemConcluido.Name = "barButtonItemConcluido";
            this.barButtonItemConcluido.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEstatus_ItemClick);
            this.barLargeButtonItemVerXML.Caption = "Ver XML";
            this.barLargeButtonItemVerXML.Id = 5;
            this.barLargeButtonItemVerXML.Name = "barLargeButtonItemVerXML";
            this.barLargeButtonItemVerXML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemVerXML_ItemClick);
            this.barLargeButtonItemDescargarXML.Caption = "Descargar XML";
            this.barLargeButtonItemDescargarXML.Id = 6;
            this.barLargeButtonItemDescargarXML.Name = "barLargeButtonItemDescargarXML";
            this.barLargeButtonItemDescargarXML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemDescargarXML_ItemClick);
            this.barLargeButtonItemVerPDF.Caption = "Ver PDF";
            this.barLargeButtonItemVerPDF.Id = 7;
            this.barLargeButtonItemVerPDF.Name = "barLargeButtonItemVerPDF";
            this.barLargeButtonItemVerPDF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemVerPDF_ItemClick);
            this.barLargeButtonItemDescargarPDF.Caption = "Descargar PDF";
            this.barLargeButtonItemDescargarPDF.Id = 8;
            this.barLargeButtonItemDescargarPDF.Name = "barLargeButtonItemDescargarPDF";
            this.barLargeButtonItemDescargarPDF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemDescargarPDF_ItemClick);
            this.bbEnviarMail.Caption = "Enviar Correo";
            this.bbEnviarMail.Id = 9;
            this.bbEnviarMail.Name = "bbEnviarMail";
            this.bbEnviarMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbEnviarMail_ItemClick);
            this.ProgramMessageBarStaticItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.ProgramMessageBarStaticItem.Id = 10;
            this.ProgramMessageBarStaticItem.Name = "ProgramMessageBarStaticItem";
            // 
            // barDockControls
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1000, 0);
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1000, 0);
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 0);
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 0);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.labelControlDateVerification);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1000, 28);
            this.labelControl1.Location = new System.Drawing.Point(8, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(120, 16);
            this.labelControl1.Text = "Última verificación:";
            this.labelControlDateVerification.Location = new System.Drawing.Point(130, 7);
            this.labelControlDateVerification.Name = "labelControlDateVerification";
            this.labelControlDateVerification.Size = new System.Drawing.Size(200, 16);
            this.labelControlDateVerification.Text = "";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Controls.Add(this.xtraTabPage1);
            this.xtraTabControl1.Controls.Add(this.xtraTabPage2);
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Controls.Add(this.panelControl2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Text = "Proveedores y Clientes";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.comboBoxEditOrigen);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.TipoFiltrocomboBoxEdit);
            this.panelControl2.Controls.Add(this.dateEdit1);
            this.panelControl2.Controls.Add(this.dateEdit2);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1000, 36);
            this.labelControl2.Location = new System.Drawing.Point(8, 10);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(50, 16);
            this.labelControl2.Text = "Origen:";
            this.comboBoxEditOrigen.Location = new System.Drawing.Point(60, 7);
            this.comboBoxEditOrigen.Name = "comboBoxEditOrigen";
            this.comboBoxEditOrigen.Properties.Items.AddRange(new object[] {
            "Todos",
            "Proveedores",
            "Clientes"});
            this.comboBoxEditOrigen.EditValue = "Todos";
            this.comboBoxEditOrigen.Size = new System.Drawing.Size(130, 22);
            this.labelControl3.Location = new System.Drawing.Point(210, 10);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(90, 16);
            this.labelControl3.Text = "Tipo de fecha:";
            this.TipoFiltrocomboBoxEdit.Location = new System.Drawing.Point(300, 7);
            this.TipoFiltrocomboBoxEdit.Name = "TipoFiltrocomboBoxEdit";
            this.TipoFiltrocomboBoxEdit.EditValue = "Todos";
            this.TipoFiltrocomboBoxEdit.Size = new System.Drawing.Size(160, 22);
            this.TipoFiltrocomboBoxEdit.SelectedValueChanged += new System.EventHandler(this.TipoFiltrocomboBoxEdit_SelectedValueChanged);
            this.dateEdit1.Location = new System.Drawing.Point(470, 7);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(110, 22);
            this.dateEdit1.Visible = false;
            this.dateEdit2.Location = new System.Drawing.Point(590, 7);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Size = new System.Drawing.Size(110, 22);
            this.dateEdit2.Visible = false;
            // 
            // gridControl1
            // 
            gridLevelNode1.LevelTemplate = this.gridViewFacturas;
            gridLevelNode1.RelationName = "Facturas";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridViewBoletinados;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEditMarcarPrincipal,
            this.repositoryItemCheckEdit4});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFacturas,
            this.gridViewBoletinados});
            // 
            // gridViewBoletinados, gridViewFacturas
            // 
            this.gridViewBoletinados.Name = "gridViewBoletinados";
            this.gridViewBoletinados.OptionsView.ShowGroupPanel = false;
            this.gridViewBoletinados.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewBoletinados_FocusedRowChanged);
            this.gridViewFacturas.Name = "gridViewFacturas";
            this.gridViewFacturas.OptionsView.ShowGroupPanel = false;
            this.gridViewFacturas.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewFacturas_FocusedRowChanged);
            this.repositoryItemCheckEditMarcarPrincipal.Name = "repositoryItemCheckEditMarcarPrincipal";
            this.repositoryItemCheckEditMarcarPrincipal.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEditMarcarPrincipal_CheckedChanged);
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            this.repositoryItemCheckEdit4.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit4_CheckedChanged);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl2);
            this.xtraTabPage2.Controls.Add(this.panelControl3);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Text = "Lista de RFCs";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.labelControl4);
            this.panelControl3.Controls.Add(this.textBoxListaEFC);
            this.panelControl3.Controls.Add(this.labelControl5);
            this.panelControl3.Controls.Add(this.comboBoxEditTipoIndividual);
            this.panelControl3.Controls.Add(this.dateEditFHAINI);
            this.panelControl3.Controls.Add(this.dateEditFHAFINAL);
            this.panelControl3.Controls.Add(this.labelControl6);
            this.panelControl3.Controls.Add(this.comboBoxEditorigenindividual);
            this.panelControl3.Controls.Add(this.simpleButton1);
            this.panelControl3.Controls.Add(this.btnLimpiar);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(250, 500);
            this.labelControl4.Location = new System.Drawing.Point(8, 8);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(230, 16);
            this.labelControl4.Text = "RFCs (uno por renglón):";
            this.textBoxListaEFC.Location = new System.Drawing.Point(8, 28);
            this.textBoxListaEFC.Multiline = true;
            this.textBoxListaEFC.Name = "textBoxListaEFC";
            this.textBoxListaEFC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxListaEFC.Size = new System.Drawing.Size(232, 220);
            this.labelControl5.Location = new System.Drawing.Point(8, 258);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(90, 16);
            this.labelControl5.Text = "Tipo de fecha:";
            this.comboBoxEditTipoIndividual.Location = new System.Drawing.Point(100, 255);
            this.comboBoxEditTipoIndividual.Name = "comboBoxEditTipoIndividual";
            this.comboBoxEditTipoIndividual.EditValue = "Todos";
            this.comboBoxEditTipoIndividual.Size = new System.Drawing.Size(140, 22);
            this.comboBoxEditTipoIndividual.SelectedValueChanged += new System.EventHandler(this.comboBoxEditTipoIndividual_SelectedValueChanged);
            this.dateEditFHAINI.Location = new System.Drawing.Point(8, 284);
            this.dateEditFHAINI.Name = "dateEditFHAINI";
            this.dateEditFHAINI.Size = new System.Drawing.Size(112, 22);
            this.dateEditFHAINI.Visible = false;
            this.dateEditFHAFINAL.Location = new System.Drawing.Point(128, 284);
            this.dateEditFHAFINAL.Name = "dateEditFHAFINAL";
            this.dateEditFHAFINAL.Size = new System.Drawing.Size(112, 22);
            this.dateEditFHAFINAL.Visible = false;
            this.labelControl6.Location = new System.Drawing.Point(8, 316);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(90, 16);
            this.labelControl6.Text = "Origen:";
            this.comboBoxEditorigenindividual.Location = new System.Drawing.Point(100, 313);
            this.comboBoxEditorigenindividual.Name = "comboBoxEditorigenindividual";
            this.comboBoxEditorigenindividual.Properties.Items.AddRange(new object[] {
            "Todos",
            "Proveedores",
            "Clientes"});
            this.comboBoxEditorigenindividual.EditValue = "Todos";
            this.comboBoxEditorigenindividual.Size = new System.Drawing.Size(140, 22);
            this.simpleButton1.Location = new System.Drawing.Point(8, 346);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(112, 26);
            this.simpleButton1.Text = "Buscar";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.btnLimpiar.Location = new System.Drawing.Point(128, 346);
            this.btnLimpiar.Name = "btnLimpiar";
            this.btnLimpiar.Size = new System.Drawing.Size(112, 26);
            this.btnLimpiar.Text = "Limpiar";
            this.btnLimpiar.Click += new System.EventHandler(this.btnLimpiar_Click);
            // 
            // gridControl2
            // 
            gridLevelNode2.LevelTemplate = this.FacturasgridView;
            gridLevelNode2.RelationName = "Facturas";
            this.gridControl2.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.MainView = this.RFCSgridView;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEditMarcarIndividual,
            this.repositoryItemCheckEditMarcarFactura});
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.FacturasgridView,
            this.RFCSgridView});
            // 
            // RFCSgridView, FacturasgridView
            // 
            this.RFCSgridView.Name = "RFCSgridView";
            this.RFCSgridView.OptionsView.ShowGroupPanel = false;
            this.RFCSgridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.RFCSgridView_FocusedRowChanged);
            this.FacturasgridView.Name = "FacturasgridView";
            this.FacturasgridView.OptionsView.ShowGroupPanel = false;
            this.FacturasgridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.FacturasgridView_FocusedRowChanged);
            this.repositoryItemCheckEditMarcarIndividual.Name = "repositoryItemCheckEditMarcarIndividual";
            this.repositoryItemCheckEditMarcarIndividual.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEditMarcarIndividual_CheckedChanged);
            this.repositoryItemCheckEditMarcarFactura.Name = "repositoryItemCheckEditMarcarFactura";
            this.repositoryItemCheckEditMarcarFactura.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEditMarcarFactura_CheckedChanged);
            // 
            // columns: the RFC views show Marcar and IsArticulo69, the load shows the article's fields
            // 
            for (int i = 0; i < camposRFC.Length; i++)
            {
                foreach (DevExpress.XtraGrid.Views.Grid.GridView view in new DevExpress.XtraGrid.Views.Grid.GridView[] { this.gridViewBoletinados, this.RFCSgridView })
                {
                    DevExpress.XtraGrid.Columns.GridColumn column = view.Columns.AddField(camposRFC[i]);
                    column.Caption = camposRFC[i] == "IsArticulo69" ? "" : camposRFC[i];
                    column.Visible = i < 2;
                    column.VisibleIndex = i;
                    column.OptionsColumn.AllowEdit = i == 0;
                    column.ColumnEdit = i > 0 ? null : view == this.gridViewBoletinados ? this.repositoryItemCheckEditMarcarPrincipal : this.repositoryItemCheckEditMarcarIndividual;
                }
            }
            for (int i = 0; i < camposFactura.Length; i++)
            {
                foreach (DevExpress.XtraGrid.Views.Grid.GridView view in new DevExpress.XtraGrid.Views.Grid.GridView[] { this.gridViewFacturas, this.FacturasgridView })
                {
                    DevExpress.XtraGrid.Columns.GridColumn column = view.Columns.AddField(camposFactura[i]);
                    column.Caption = camposFactura[i];
                    column.Visible = true;
                    column.VisibleIndex = i;
                    column.OptionsColumn.AllowEdit = i == 0;
                    column.ColumnEdit = i > 0 ? null : view == this.gridViewFacturas ? this.repositoryItemCheckEdit4 : this.repositoryItemCheckEditMarcarFactura;
                }
            }
            // 
            // VerificationNotifyIcon, timer1
            // 
            this.VerificationNotifyIcon.Text = "Verificación de RFCs";
            this.VerificationNotifyIcon.Visible = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // xANP200111
            // 
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xANP200111";
            this.Text = "Verificación de RFCs en las listas del Artículo 69 y 69-B";
            this.Load += new System.EventHandler(this.xANP200111_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarLargeButtonItem bbtnConsultar;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemCancelar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPendiente;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEnInvestigacion;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConcluido;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemVerXML;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemDescargarXML;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemVerPDF;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemDescargarPDF;
        private DevExpress.XtraBars.BarLargeButtonItem bbEnviarMail;
        private DevExpress.XtraBars.BarStaticItem ProgramMessageBarStaticItem;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControlDateVerification;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditOrigen;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit TipoFiltrocomboBoxEdit;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBoletinados;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFacturas;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditMarcarPrincipal;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.TextBox textBoxListaEFC;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTipoIndividual;
        private DevExpress.XtraEditors.DateEdit dateEditFHAINI;
        private DevExpress.XtraEditors.DateEdit dateEditFHAFINAL;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditorigenindividual;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton btnLimpiar;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView RFCSgridView;
        private DevExpress.XtraGrid.Views.Grid.GridView FacturasgridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditMarcarIndividual;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditMarcarFactura;
        private System.Windows.Forms.NotifyIcon VerificationNotifyIcon;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
    }
}
