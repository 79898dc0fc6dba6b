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
