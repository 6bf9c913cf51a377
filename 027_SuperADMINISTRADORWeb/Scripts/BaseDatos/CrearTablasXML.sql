-- Schema of the companion <db>_XML database, run by BaseDatosDAO.CrearTablas for a database whose name ends
-- in _XML: the XML of each voucher of tblCFD, by the voucher's id.
CREATE TABLE [dbo].[tblCFD_XML] (
    [idCFD] [bigint] NOT NULL PRIMARY KEY,
    [documento] [xml] NULL
)
GO
