-- The live series of a document type in a company and branch (Ventas/ObtenerInformacionSerie; 015
-- CargaEntregaVisualizadorViajes lists them by series): id, series, description, last folio, and what the series screen
-- (GuardarSeriesFoliosDocumentosSL) sets for the capture: scale in use and its settings, sale account and customer fixed.
select sf.id, isnull(sf.serie, ''), isnull(sf.nombre, ''), cast(sf.ultimoFolio as varchar(20)), sf.utilizaBascula,
    isnull(sf.configuracionBascula, ''), sf.noCambiarCuentaVenta, sf.noCambiarCliente
from tblSeriesFoliosDocumentos sf with(nolock)
where sf.idEmpresa = @@IdEmpresa and sf.idSucursal = @@IdSucursal and sf.idTipoDocto = @@IdTipoDocumento and sf.baja is null
order by sf.serie
