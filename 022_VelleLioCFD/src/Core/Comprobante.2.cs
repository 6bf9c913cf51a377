using System;
using System.Collections.Generic;
using VelleLio.CFD.Documentos;

namespace VelleLio.CFD.Core
{
    /// <summary>
    /// Comprobante fiscal (CFD 2.2, CFDI 3.3/4.0, Retenciones): los datos que el GeneradorXML escribe como
    /// atributos y nodos del XML (Version, Serie, Folio, Fecha, FormaPago, SubTotal, Descuento, Moneda, TipoCambio,
    /// Total, TipoDeComprobante, Exportacion, MetodoPago, LugarExpedicion, Confirmacion, InformacionGlobal,
    /// CfdiRelacionados, Emisor, Receptor, Conceptos, Impuestos) y los del registro del documento (tblCFD).
    /// </summary>
    public class Comprobante
    {
        #region Propiedades
        public long Id { get; set; }
        public long IdDocumento { get; set; }
        public int IdTipoDocumento { get; set; }
        public int IdEmpresa { get; set; }
        public int IdSucursal { get; set; }

        public string Version { get; set; }
        public string Serie { get; set; }
        public string Folio { get; set; }
        public DateTime Fecha { get; set; }
        public string Sello { get; set; }
        public long NoAprobacion { get; set; }
        public int AnoAprobacion { get; set; }
        /// <summary>Texto de la forma de pago (en 3.3/4.0 de aquí se deriva MetodoPago: PUE/PPD).</summary>
        public string FormaDePago { get; set; }
        public string NoCertificado { get; set; }
        public string Certificado { get; set; }
        public string CondicionesDePago { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Descuento { get; set; }
        public string MotivoDescuento { get; set; }
        public decimal Total { get; set; }
        /// <summary>Clave del medio de pago (en 3.3/4.0 se escribe como FormaPago).</summary>
        public string MetodoDePago { get; set; }
        public string NumeroCuentaPago { get; set; }
        public TipoComprobante TipoDeComprobante { get; set; }
        public EnumTipoComprobanteEmitir TipoComprobanteEmitir { get; set; }
        public string Moneda { get; set; }
        public decimal TipoCambio { get; set; }
        public string Confirmacion { get; set; }
        /// <summary>Régimen fiscal del comprobante (nodo RegimenFiscal del CFD 2.2).</summary>
        public string RegimenFiscal { get; set; }
        /// <summary>Clave de exportación del CFDI 4.0 (1 = "01" no aplica).</summary>
        public int Exportacion { get; set; }

        public string PeriodicidadFacturaGlobal { get; set; }
        public string MesesFacturaGlobal { get; set; }
        public string AnioFacturaGlobal { get; set; }

        public string TipoRelacion { get; set; }
        public IList<string> UuidRelacionados { get; set; }

        public string FolioFiscalOriginal { get; set; }
        public DateTime? FechaFolioFiscalOriginal { get; set; }
        public decimal MontoFolioFiscalOriginal { get; set; }

        public Emisor Emisor { get; set; }
        public Receptor Receptor { get; set; }
        public IList<Concepto> Conceptos { get; set; }
        public Impuesto Impuesto { get; set; }

        public EstatusDoc Estatus { get; set; }
        public string CadenaOriginal { get; set; }
        public string UUID { get; set; }
        /// <summary>XML del comprobante ya emitido.</summary>
        public string ArchivoXML { get; set; }
        #endregion

        #region Constructores
        public Comprobante()
        {
            Version = "";
            Serie = "";
            Folio = "";
            FormaDePago = "";
            CondicionesDePago = "";
            MotivoDescuento = "";
            MetodoDePago = "";
            NumeroCuentaPago = "";
            Moneda = "";
            Confirmacion = "";
            RegimenFiscal = "";
            Exportacion = 1;
            Conceptos = new List<Concepto>();
            Impuesto = new Impuesto();
            TipoComprobanteEmitir = EnumTipoComprobanteEmitir.CFD;
        }

        /// <summary>
        /// Comprobante CFD (esquema 2.x, con número y año de aprobación).
        /// </summary>
        public Comprobante(string strFolio, DateTime dtFecha, int iNoAprobacion, int iAnoAprobacion, string strFormaDePago,
            decimal dSubTotal, decimal dTotal, TipoComprobante eTipoDeComprobante, long iIdDoc = 0, string strSerie = "",
            string strCondicionesDePago = "", decimal dDescuento = 0, string strMotivoDescuento = "", string strMetodoDePago = "",
            int iIdTipoDocto = 0, int idEmpresa = 0, string strVersion = "2.2", string strNumeroCuentaPago = "", string strMoneda = "")
            : this()
        {
            Folio = strFolio;
            Fecha = dtFecha;
            NoAprobacion = iNoAprobacion;
            AnoAprobacion = iAnoAprobacion;
            FormaDePago = strFormaDePago;
            SubTotal = dSubTotal;
            Total = dTotal;
            TipoDeComprobante = eTipoDeComprobante;
            IdDocumento = iIdDoc;
            Serie = strSerie;
            CondicionesDePago = strCondicionesDePago;
            Descuento = dDescuento;
            MotivoDescuento = strMotivoDescuento;
            MetodoDePago = strMetodoDePago;
            IdTipoDocumento = iIdTipoDocto;
            IdEmpresa = idEmpresa;
            Version = strVersion;
            NumeroCuentaPago = strNumeroCuentaPago;
            Moneda = strMoneda;
            TipoComprobanteEmitir = EnumTipoComprobanteEmitir.CFD;
        }

        /// <summary>
        /// Comprobante CFDI. Con bEsVersion33 se emite como CFDI 3.3/4.0 (y Retencion si el tipo es retenciones).
        /// </summary>
        public Comprobante(string strFolio, DateTime dtFecha, string strFormaDePago, decimal dSubTotal, decimal dTotal,
            TipoComprobante eTipoDeComprobante, long iIdDoc = 0, string strSerie = "", string strCondicionesDePago = "",
            decimal dDescuento = 0, string strMotivoDescuento = "", string strMetodoDePago = "", int iIdTipoDocto = 0,
            string strTipoCambio = "", string strMoneda = "", string strRegimenFiscal = "", string strNumeroCuentaPago = "",
            int idEmpresa = 0, int idSucursal = 0, bool bEsVersion33 = false)
            : this()
        {
            Folio = strFolio;
            Fecha = dtFecha;
            FormaDePago = strFormaDePago;
            SubTotal = dSubTotal;
            Total = dTotal;
            TipoDeComprobante = eTipoDeComprobante;
            IdDocumento = iIdDoc;
            Serie = strSerie;
            CondicionesDePago = strCondicionesDePago;
            Descuento = dDescuento;
            MotivoDescuento = strMotivoDescuento;
            MetodoDePago = strMetodoDePago;
            IdTipoDocumento = iIdTipoDocto;
            decimal dTipoCambio;
            if (decimal.TryParse(strTipoCambio, out dTipoCambio))
            {
                TipoCambio = dTipoCambio;
            }
            Moneda = strMoneda;
            RegimenFiscal = strRegimenFiscal;
            NumeroCuentaPago = strNumeroCuentaPago;
            IdEmpresa = idEmpresa;
            IdSucursal = idSucursal;
            if (eTipoDeComprobante == TipoComprobante.retencion)
            {
                TipoComprobanteEmitir = EnumTipoComprobanteEmitir.Retencion;
                Version = "2.0";
            }
            else if (bEsVersion33)
            {
                TipoComprobanteEmitir = EnumTipoComprobanteEmitir.CFDI33;
                Version = "3.3";
            }
            else
            {
                TipoComprobanteEmitir = EnumTipoComprobanteEmitir.CFDI;
                Version = "3.2";
            }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Agrega el emisor con su domicilio fiscal; con bMismoDomicilioExpedicion el domicilio de expedición es el fiscal.
        /// </summary>
        public Emisor AgregarEmisor(string strRfc, string strNombre, string strCalle, string strMunicipio, string strEstado,
            string strPais, string strCodigoPostal, string strNoExterior = "", string strNoInterior = "", string strColonia = "",
            string strLocalidad = "", string strReferencia = "", bool bMismoDomicilioExpedicion = false, bool bValidar = false,
            string strRegimenFiscalClave = "", string strRegimenFiscalNombre = "")
        {
            if (bValidar)
            {
                if (string.IsNullOrEmpty(strRfc))
                    throw new CFDException("Se requiere el RFC del Emisor del CFD.");
                if (string.IsNullOrEmpty(strNombre))
                    throw new CFDException("Se requiere el Nombre del Emisor del CFD.");
            }

            Emisor = new Emisor
            {
                Rfc = strRfc,
                Nombre = strNombre,
                RegimenFiscalClave = strRegimenFiscalClave,
                RegimenFiscalNombre = strRegimenFiscalNombre,
                DomicilioFiscal = new t_UbicacionFiscal
                {
                    Calle = strCalle,
                    NoExterior = strNoExterior,
                    NoInterior = strNoInterior,
                    Colonia = strColonia,
                    Localidad = strLocalidad,
                    Referencia = strReferencia,
                    Municipio = strMunicipio,
                    Estado = strEstado,
                    Pais = strPais,
                    CodigoPostal = strCodigoPostal
                }
            };

            if (bMismoDomicilioExpedicion)
            {
                AgregarExpedicion(strPais, strCalle, strNoExterior, strNoInterior, strColonia, strCodigoPostal, strMunicipio, strEstado, strLocalidad, strReferencia);
            }
            return Emisor;
        }

        /// <summary>
        /// Agrega el domicilio de expedición del emisor (sin emisor no se guarda).
        /// </summary>
        public void AgregarExpedicion(string strPais, string strCalle = "", string strNoExterior = "", string strNoInterior = "",
            string strColonia = "", string strCodigoPostal = "", string strMunicipio = "", string strEstado = "",
            string strLocalidad = "", string strReferencia = "", bool bValidar = false)
        {
            if (Emisor == null) return;
            Emisor.ExpedidoEn = new t_Ubicacion
            {
                Pais = strPais,
                Calle = strCalle,
                NoExterior = strNoExterior,
                NoInterior = strNoInterior,
                Colonia = strColonia,
                CodigoPostal = strCodigoPostal,
                Municipio = strMunicipio,
                Estado = strEstado,
                Localidad = strLocalidad,
                Referencia = strReferencia
            };
        }

        /// <summary>
        /// Agrega el receptor con su domicilio.
        /// </summary>
        public Receptor AgregarReceptor(string strRfc, string strPais, string strNombre = "", string strCalle = "",
            string strNoExterior = "", string strNoInterior = "", string strColonia = "", string strCodigoPostal = "",
            string strMunicipio = "", string strEstado = "", string strLocalidad = "", string strReferencia = "",
            string strUsoCFDI = "", bool bValidar = false, string strRegimenFiscal = null)
        {
            if (bValidar && string.IsNullOrEmpty(strRfc))
                throw new CFDException("Se requiere el RFC del Receptor del CFD.");

            Receptor = new Receptor
            {
                Rfc = strRfc,
                Nombre = strNombre,
                UsoCFDI = strUsoCFDI,
                RegimenFiscal = strRegimenFiscal,
                Domicilio = new t_Ubicacion
                {
                    Pais = strPais,
                    Calle = strCalle,
                    NoExterior = strNoExterior,
                    NoInterior = strNoInterior,
                    Colonia = strColonia,
                    CodigoPostal = strCodigoPostal,
                    Municipio = strMunicipio,
                    Estado = strEstado,
                    Localidad = strLocalidad,
                    Referencia = strReferencia
                }
            };
            return Receptor;
        }

        /// <summary>
        /// Agrega un concepto (renglón) al comprobante y lo devuelve.
        /// </summary>
        public Concepto AgregarConcepto(decimal dCantidad, string strDescripcion, decimal dValorUnitario, decimal dImporte,
            string strUnidad = "", string strNoIdentificacion = "", long lId = 0, string strCampoUno = "", string strCampoDos = "",
            string strCampoTres = "", string strCampoCuatro = "", string strPorcentajeDescuento = "", string strNombreCorto = "",
            bool bNoImprimirEnFactura = false, string strCuentaPredial = null, decimal dDescuento = 0, Impuesto oImpuesto = null,
            string strClaveProdServicio = "", string strClaveUnidadSAT = "", decimal dSubTotalTerceros = 0, string strObjetoImp = "")
        {
            Concepto concepto = new Concepto
            {
                Cantidad = dCantidad,
                Descripcion = strDescripcion,
                ValorUnitario = dValorUnitario,
                Importe = dImporte,
                Unidad = strUnidad,
                NoIdentificacion = strNoIdentificacion,
                Id = lId,
                CampoUno = strCampoUno,
                CampoDos = strCampoDos,
                CampoTres = strCampoTres,
                CampoCuatro = strCampoCuatro,
                PorcentajeDescuento = strPorcentajeDescuento,
                NombreCorto = strNombreCorto,
                NoImprimirEnFactura = bNoImprimirEnFactura,
                Descuento = dDescuento,
                Impuesto = oImpuesto,
                ClaveProdServicio = strClaveProdServicio,
                ClaveUnidadSAT = strClaveUnidadSAT,
                SubTotalTerceros = dSubTotalTerceros,
                ObjetoImp = strObjetoImp
            };
            if (!string.IsNullOrEmpty(strCuentaPredial))
            {
                concepto.AgregarCuentaPredial(strCuentaPredial, Conceptos.Count + 1);
            }
            Conceptos.Add(concepto);
            return concepto;
        }
        #endregion
    }
}
