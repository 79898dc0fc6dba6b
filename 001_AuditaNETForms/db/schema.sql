-- AuditaNET database (PostgreSQL 15). Load once into the empty database "auditanet":
--   psql "host=localhost dbname=auditanet user=auditanet password=auditanet" -f schema.sql

-- ERP import settings; the screen xERP120010 reads record 1.
CREATE TABLE config_erp (
    Id integer PRIMARY KEY,
    TxtPath text,
    ExitososPath text,
    ErroresPath text
);

-- Payment lines imported from the ERP text files (xERP120010, "Importar").
CREATE TABLE pagos_erp (
    Id serial PRIMARY KEY,
    No integer,
    Version text,
    RFCEmisor text,
    OrigenComprobante text,
    TipoComprobante text,
    NoDocumentoPago text,
    SeriePago text,
    FolioPago text,
    UUIDPago text,
    ClaveProveedor text,
    RFCProveedor text,
    RazonSocialProveedor text,
    FechaPago text,
    FormaPago text,
    Moneda text,
    TipoCambio double precision,
    MontoPago double precision,
    FechaRegistro text,
    SerieFactura text,
    FolioFactura text,
    UUIDFactura text,
    FechaFacturacion text,
    MonedaDR text,
    TipoCambioDR double precision,
    Parcialidad text,
    ImporteFactura double precision,
    ImportePagado double precision,
    SaldoFactura double precision,
    Departamento text,
    ReferenciaERP text,
    NombreArchivoOrigen text,
    FechaImportacion timestamp NOT NULL DEFAULT now()
);

-- xANC100013 (SAT portal e.firma login): the company's FIEL, and the suite's attachment store
-- that keeps its .cer ("RutaCertificado") and .key ("RutaKey") in the book "Aud_FielTemporal".
CREATE TABLE aud_fieltemporal (
    Id serial PRIMARY KEY,
    RFC text NOT NULL,
    ClavePrivada text
);

CREATE TABLE ebook_book (
    Id serial PRIMARY KEY,
    Name text NOT NULL UNIQUE
);

CREATE TABLE ebook_file_attachment (
    BookId integer NOT NULL REFERENCES ebook_book (Id),
    RecordType text NOT NULL,
    RecordId integer NOT NULL,
    FieldName text NOT NULL,
    FileName text NOT NULL,
    FileData bytea NOT NULL,
    PRIMARY KEY (BookId, RecordType, RecordId, FieldName)
);

INSERT INTO ebook_book (Name) VALUES ('Aud_FielTemporal');

-- ===== Paper: payment-complement reminders (xANP100017) =====

-- The client's settings: the SMTP account the screens send their mail through (record 1).
CREATE TABLE config_cliente (
    Id integer PRIMARY KEY,
    SmtpServer text,
    SmtpPort integer NOT NULL DEFAULT 25,
    SmtpLogin text,
    SmtpPass text,
    SmtpSSL boolean NOT NULL DEFAULT false
);
INSERT INTO config_cliente (Id, SmtpServer, SmtpPort, SmtpLogin, SmtpPass, SmtpSSL)
VALUES (1, 'localhost', 25, 'usuario@correo.example', '', false);

-- E-mail templates by name; Paper fills @tabla, @monto, @FechaPago and @letra, and
-- "Templete Paper 02" @NombreProveedor and @NumeroProveedor.
CREATE TABLE plantillas_correo (
    Id serial PRIMARY KEY,
    Nombre text NOT NULL UNIQUE,
    Subject text,
    Body text
);
INSERT INTO plantillas_correo (Nombre, Subject, Body) VALUES
('Plantilla 1', 'Recordatorio: complemento de pago pendiente',
 '<p>Estimado proveedor:</p><p>Le recordamos que el pago de $@monto (@letra) realizado el @FechaPago requiere su complemento de pago.</p>@tabla'),
('Plantilla 2', 'Segundo recordatorio: complemento de pago pendiente',
 '<p>Estimado proveedor:</p><p>El complemento del pago de $@monto (@letra) del @FechaPago tiene 6 dias vencido. Favor de emitirlo.</p>@tabla'),
('Plantilla 3', 'Complemento de pago vencido',
 '<p>Estimado proveedor:</p><p>El complemento del pago de $@monto (@letra) del @FechaPago esta vencido. Se notifica a Compras.</p>@tabla'),
('Plantilla 4', 'Complemento de pago rechazado',
 '<p>Estimado proveedor:</p><p>El complemento del pago de $@monto (@letra) del @FechaPago fue rechazado. Favor de corregirlo.</p>@tabla'),
('Plantilla 5', 'Complemento de pago con diferencias',
 '<p>Estimado proveedor:</p><p>El complemento del pago de $@monto (@letra) del @FechaPago presenta diferencias con el pago.</p>@tabla'),
('Plantilla 6', 'Ultimo aviso: complemento de pago vencido',
 '<p>Estimado proveedor:</p><p>El complemento del pago de $@monto (@letra) del @FechaPago tiene 10 dias o mas vencido. Se notifica a la Gerencia de Compras.</p>@tabla'),
('Templete Paper 02', 'Actualizacion de contactos del proveedor',
 '<p>Proveedor: @NombreProveedor (No. @NumeroProveedor)</p><p>Favor de actualizar sus correos de contacto para el envio de complementos de pago.</p>');

-- Reminders sent to the suppliers.
CREATE TABLE outbox_paper (
    Id serial PRIMARY KEY,
    Remitente text,
    Destinatario text,
    DestinatarioCC text,
    Asunto text,
    ContenidoMensaje text,
    FechaEnvio timestamp,
    EstatusEnvio boolean,
    RFCProveedorPaper text,
    ProveedorPaper text,
    DoctoPago39 text
);

-- Buyers and managers copied on the reminders, by company, profit centre and escalation level.
CREATE TABLE p_directorio (
    Id serial PRIMARY KEY,
    Nombre text,
    Puesto text,
    Correo text,
    NivelDeEscalacion integer NOT NULL,
    CompanyCode text,
    ProfitCenter text
);

-- The report: one row per invoice paid by a payment document. StatusP: V overdue, R rejected.
CREATE TABLE reporte_paper (
    Id serial PRIMARY KEY,
    DoctodePago39 text NOT NULL,
    StatusP text NOT NULL DEFAULT '',
    Vencimiento integer NOT NULL DEFAULT 0,
    Plantilla1 boolean NOT NULL DEFAULT false,
    Plantilla2 boolean NOT NULL DEFAULT false,
    Plantilla3 boolean NOT NULL DEFAULT false,
    Plantilla4 boolean NOT NULL DEFAULT false,
    Plantilla5 boolean NOT NULL DEFAULT false,
    Plantilla6 boolean NOT NULL DEFAULT false,
    Notificar boolean NOT NULL DEFAULT false,
    CantidadeMail integer NOT NULL DEFAULT 0,
    Dif_Factura numeric(18,2) NOT NULL DEFAULT 0,
    Monto numeric(18,2) NOT NULL DEFAULT 0,
    MontoPagoFactura numeric(18,2) NOT NULL DEFAULT 0,
    SATMonto numeric(18,2) NOT NULL DEFAULT 0,
    SATMontoFactura numeric(18,2) NOT NULL DEFAULT 0,
    SATUUIDCompl text,
    UUID text,
    Factura text,
    CCPlanta text,
    Moneda text,
    FechaRegistro date,
    FechaPago date,
    Nombre text,
    NumeroProveedor text,
    RFCProveedor text,
    PVCorreo text,
    ListaCorreos text,
    CompanyCode text,
    ProfitCenter text,
    Mes text,
    Definicion text,
    MontoMN numeric(18,2) NOT NULL DEFAULT 0
);

-- Artículo 69 / 69-B (xANP200111) ---------------------------------------------------------------

-- Invoices (CFDI): those of the company's system (gmaestra) and those AuditaNET downloads from the
-- SAT (gmaestrasat). Origen 'Recibida': the issuer is a supplier; 'Emitida': the receiver is a client.
CREATE TABLE gmaestra (
    ID serial PRIMARY KEY,
    Origen text NOT NULL,
    Serie text,
    Folio text,
    UUID text,
    Fecha timestamp,
    RFCEmisor text,
    RFCReceptor text,
    Total double precision,
    TipoDeCambio double precision,
    VersionCFDI text,
    XML text
);

-- Its ids come from the same sequence, so that an invoice number (num_doc) names one invoice.
CREATE TABLE gmaestrasat (
    ID integer PRIMARY KEY DEFAULT nextval('gmaestra_id_seq'),
    Origen text NOT NULL,
    Serie text,
    Folio text,
    UUID text,
    Fecha timestamp,
    RFCEmisor text,
    RFCReceptor text,
    Total double precision,
    TipoDeCambio double precision,
    VersionCFDI text,
    XML text
);

-- Each invoice of both stores under the RFC of the other party: suppliers ("Proveedores") issue the
-- received invoices, clients ("Clientes") receive the issued ones.
CREATE VIEW facturas_rfc AS
SELECT false AS "IsAuditaNet", ID AS "num_doc",
       CASE Origen WHEN 'Recibida' THEN RFCEmisor ELSE RFCReceptor END AS "RFC",
       Folio AS "FolioSAT", UUID AS "UUIDSAT", Total AS "TotalSAT",
       CASE Origen WHEN 'Recibida' THEN 'Proveedores' ELSE 'Clientes' END AS "Origen"
FROM gmaestra
UNION ALL
SELECT true, ID, CASE Origen WHEN 'Recibida' THEN RFCEmisor ELSE RFCReceptor END, Folio, UUID, Total,
       CASE Origen WHEN 'Recibida' THEN 'Proveedores' ELSE 'Clientes' END
FROM gmaestrasat;

-- RFCs found in the Artículo 69 list, with the investigation status the user gives them.
CREATE TABLE articulo69 (
    ID serial PRIMARY KEY,
    RFC text NOT NULL,
    RazonSocial text,
    Tipo text,
    Message text,
    Persona text,
    FechaInicial timestamp,
    FechaPublicacion timestamp,
    EstatusInvestigacion text,
    Origen text
);

-- RFCs found in the Artículo 69-B list.
CREATE TABLE articulo69b (
    ID serial PRIMARY KEY,
    RFC text NOT NULL,
    RazonSocial text,
    Tipo text,
    InfoSATpresunto text,
    InfoDOFpresunto text,
    InfoDesvirtuaron text,
    InfoDefinitivo text,
    FechaSATpresunto timestamp,
    FechaDOFpresunto timestamp,
    FechaSATdesvirtuaron timestamp,
    FechaDOFdesvirtuaron timestamp,
    FechaSATdefinitivo timestamp,
    FechaDOFdefinitivo timestamp,
    EstatusInvestigacion text,
    Origen text
);

-- One row per verification run (Articulo '69' or '69B') with its counts and totals.
CREATE TABLE historial_verificacion_articulo69 (
    ID serial PRIMARY KEY,
    FechaVerificacion timestamp NOT NULL,
    Articulo text NOT NULL,
    Accion text,
    Message text,
    TotalVericacion integer,
    CantidadEncontrados integer,
    CantidadRFCProveedores integer,
    CantidadRFCClientes integer,
    TotalComprobantesProveedores integer,
    MontoTotalProveedores double precision,
    TotalComprobantesClientes integer,
    MontoTotalClientes double precision,
    TotalComprobantes integer,
    MontoTotalFacturas double precision
);

-- Artículo 69: invoice actions of xANP200111 (Ver/Descargar XML y PDF, Enviar correo) ----------

-- Stamp seal (SelloCFD) of each invoice of both stores, printed in the QR of the report.
ALTER TABLE gmaestra ADD COLUMN SelloCFD text;
ALTER TABLE gmaestrasat ADD COLUMN SelloCFD text;

-- Log of the actions on the SAT files (one row per file).
CREATE TABLE bitacora_sat (
    ID serial PRIMARY KEY,
    Fecha timestamp NOT NULL DEFAULT now(),
    Accion text,
    Archivo text,
    Ruta text,
    IdDocumento integer,
    Resultado text,
    Origen text,
    Mensaje text
);

-- The suite's reports: name and .rpt file in the program's RPT folder.
CREATE TABLE reportes (
    ID serial PRIMARY KEY,
    Nombre text NOT NULL UNIQUE,
    Archivo text NOT NULL
);
INSERT INTO reportes (Nombre, Archivo) VALUES
('GetComprobantes', 'GetComprobantes.rpt'),
('GetComprobantesSAT', 'GetComprobantesSAT.rpt');

-- QR images (PNG) of the invoices that a report is printing, under the report's key.
CREATE TABLE qrcode (
    Clave integer NOT NULL,
    IdDocumento integer NOT NULL,
    Texto text NOT NULL,
    Imagen bytea NOT NULL,
    PRIMARY KEY (Clave, IdDocumento)
);

-- General settings of the suite (record 1).
CREATE TABLE config_general (
    ID integer PRIMARY KEY,
    FormatOutputName text
);
INSERT INTO config_general (ID, FormatOutputName) VALUES (1, 'RFC_FolioSAT');
