using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.CFD.Documentos;

namespace VelleLio.CFD.Core
{
    /// <summary>
    /// Comprobante fiscal (CFD 2.2, CFDI 3.3/4.0, Retenciones): los datos que el GeneradorXML escribe como
    /// atributos y nodos del XML (Version, Serie, Folio, Fecha, FormaPago, SubTotal, Descuento, Moneda, TipoCambio,
    /// Total, TipoDeComprobante, Exportacion, MetodoPago, LugarExpedicion, Confirmacion, InformacionGlobal,
    /// CfdiRelacionados, Emisor, Receptor, Conceptos, Impuestos) y los del registro del documento (tblCFD).
    /// </summary>
    public partial class Comprobante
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

        #region Registro del comprobante (tblCFD): validación, impuestos, reposición y póliza
        public string CadenaOriginalTimbre { get; set; }
        /// <summary>Serie y folio como se muestran (lo arma quien lee el registro; con "C" si está cancelado).</summary>
        public string SerieFolio { get; set; }
        public string RfcEmisorSerieFolioEstatus { get; set; }
        /// <summary>Indica si el comprobante se ha emitido (entonces su archivo XML existe).</summary>
        public bool Emitido { get; set; }
        public string RutaFisica { get; set; }
        public string NombreArchivo { get; set; }
        public DateTime? FechaCancelacion { get; set; }
        public DateTime? FechaCancelacionSAT { get; set; }
        /// <summary>Estado del comprobante en el SAT (vigente/cancelado).</summary>
        public string Estado { get; set; }
        public bool EstadoSAT { get; set; }
        public int EstatusCanceladoSAT { get; set; }

        public bool TieneEstructuraValida { get; set; }
        public bool TieneSerieFolioValido { get; set; }
        public bool TieneFechaCertificadoValida { get; set; }
        public bool TieneCertificadoValido { get; set; }
        public bool TieneCadenaOriginalValida { get; set; }
        public bool TieneEstandarCodificacionValida { get; set; }
        public bool TieneEncabezadoValido { get; set; }

        public string Pedimento { get; set; }
        public string FechaPedimento { get; set; }
        public string Aduana { get; set; }

        public decimal TotalImporteIva { get; set; }
        public decimal TotalImporteIEPS { get; set; }
        public decimal TotalImporteISRRetenido { get; set; }
        public decimal TotalImporteIVARetenido { get; set; }
        public decimal TotalImporteImpLocTrasladado { get; set; }
        public decimal TotalImporteImpLocRetenido { get; set; }
        public decimal TotalISRRetenido { get; set; }
        public decimal TotalIVARetenido { get; set; }
        public decimal TotalOtrosImpuestos { get; set; }
        /// <summary>Texto con el desglose de los otros impuestos (un renglón por concepto).</summary>
        public string DesgloseOtrosImpuestos { get; set; }
        /// <summary>Tasa del IVA trasladado, en porcentaje.</summary>
        public decimal TasaIVA { get; set; }
        public bool EsTasaCero { get; set; }
        public bool EsTua { get; set; }
        public decimal ImporteTua { get; set; }
        public bool TieneImpuestoLocalTrasladado { get; set; }
        public decimal ImporteImpuestoLocalTrasladado { get; set; }
        public decimal SubTotalQueGravaIVA { get; set; }
        public decimal SubtotalTasaCero { get; set; }
        public decimal SubtotalExento { get; set; }
        public decimal TotalCancelado { get; set; }
        public decimal TotalNoCancelado { get; set; }

        public decimal SubTotalConDescuento
        {
            get { return SubTotal - Descuento; }
        }

        /// <summary>Suma del IVA de terceros de los conceptos (0 sin conceptos).</summary>
        public decimal IvaTerceros
        {
            get { return Conceptos != null ? Conceptos.Sum(P => P.IvaTerceros) : 0; }
        }

        /// <summary>Suma del subtotal de terceros de los conceptos (0 sin conceptos).</summary>
        public decimal SubTotalTerceros
        {
            get { return Conceptos != null ? Conceptos.Sum(P => P.SubTotalTerceros) : 0; }
        }

        public string FormaPagoReposicion { get; set; }
        public int IdTipoReposicion { get; set; }
        public string NombreTipoReposicion { get; set; }
        public int IdUsuarioReposicion { get; set; }
        public string NombreUsuarioReposicion { get; set; }
        public int IdCajaAsignado { get; set; }
        public DateTime? FechaAsignacionXML { get; set; }
        public DateTime? FechaPagoXML { get; set; }
        public bool XmlPagado { get; set; }
        public decimal SubtotalReponer { get; set; }
        public decimal IvaReponer { get; set; }
        public decimal TotalReponer { get; set; }
        public decimal TotalOtrosImpuestosReponer { get; set; }
        public int PorcentajeSubtotalEspecial { get; set; }
        public int PorcentajeIvaEspecial { get; set; }
        public int IdConceptoPagoXml { get; set; }
        public string NombreConceptoGasto { get; set; }
        public string ConceptoGastoNombre { get; set; }
        /// <summary>Orden del concepto de pago del XML.</summary>
        public int Orden { get; set; }

        public int IdTipoPoliza { get; set; }
        public string TipoPoliza { get; set; }
        public int NumeroPoliza { get; set; }
        /// <summary>Nula mientras no se registra la póliza; DatosPoliza la requiere si NumeroPoliza es positivo.</summary>
        public DateTime? FechaPoliza { get; set; }
        public string CargoContable { get; set; }
        public string AbonoContable { get; set; }
        public string IVAContable { get; set; }

        public decimal TotalImporteTasaCeroExcento { get; set; }
        public decimal TotalImporteIEPSGasolina { get; set; }
        public decimal TotalISRDeducciones { get; set; }
        public decimal CuotasImss { get; set; }
        public decimal DerechoAlumbrado { get; set; }

        /// <summary>Subtotal más el subtotal de terceros de los conceptos.</summary>
        public decimal SubTotalYTerceros
        {
            get { return SubTotal + SubTotalTerceros; }
        }

        /// <summary>RFC del emisor ("" sin emisor).</summary>
        public string EmisorRfc
        {
            get { return Emisor != null ? Emisor.Rfc : ""; }
        }

        /// <summary>RFC del receptor ("" sin receptor).</summary>
        public string ReceptorRfc
        {
            get { return Receptor != null ? Receptor.Rfc : ""; }
        }

        /// <summary>Copias del RFC, nombre y nómina que se envían a la pantalla.</summary>
        public string EmisorRfcCompleto { get; set; }
        public string ReceptorRfcCompleto { get; set; }
        public string EmisorNombreCompleto { get; set; }
        public string ReceptorNombreCompleto { get; set; }
        public bool EsNominaRender { get; set; }
        /// <summary>Nombre de la empresa que muestran los listados de comprobantes (el del receptor en los recibidos).</summary>
        public string NombreEmpresa { get; set; }
        /// <summary>El listado de recibos de pago lleva el detalle de sus pagos.</summary>
        public bool ObtienePagos { get; set; }

        /// <summary>Código postal del lugar de expedición.</summary>
        public string LugarExpedicion { get; set; }
        /// <summary>Método de pago del SAT (PUE/PPD) leído del XML.</summary>
        public string MetodoPagoSAT { get; set; }
        /// <summary>Importe de los impuestos que no son IVA ni impuestos locales.</summary>
        public decimal OtrosImpuestos { get; set; }
        public int ExistenteSASAT { get; set; }
        public bool EstaCanceladoVentas { get; set; }
        public string EstatusCancelacionSATstring { get; set; }

        public decimal Percepciones { get; set; }
        public decimal Deducciones { get; set; }
        public decimal ISRNomina { get; set; }
        public decimal SubsidioEmpleo { get; set; }
        public DateTime? FechaGeneradoNomina { get; set; }
        public DateTime? FechaInicialPagoNomina { get; set; }

        /// <summary>
        /// Es recibo de nómina: de tipo nómina, o con el complemento Nomina en su XML (CFDI 3.2, de tipo egreso).
        /// </summary>
        public bool EsNomina
        {
            get
            {
                if (TipoDeComprobante == TipoComprobante.nomina) return true;
                if (string.IsNullOrEmpty(ArchivoXML)) return false;
                var doc = new System.Xml.XmlDocument();
                doc.LoadXml(ArchivoXML);
                return doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='Nomina']") != null;
            }
        }

        /// <summary>Conceptos del complemento Estado de Cuenta de Combustibles (null si el comprobante no lo trae).</summary>
        public IList<ConceptoEstadoDeCuentaCombustible> EstadoDeCuentaCombustible { get; set; }

        /// <summary>
        /// Lee los conceptos del complemento EstadoDeCuentaCombustible del XML (con sus traslados); null si no lo trae.
        /// </summary>
        public IList<ConceptoEstadoDeCuentaCombustible> ObtenerListaConceptoEstadoDeCuentaCombustible(System.Xml.XmlDocument doc)
        {
            var nodos = doc.SelectNodes("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='EstadoDeCuentaCombustible']/*[local-name()='Conceptos']/*[local-name()='ConceptoEstadoDeCuentaCombustible']");
            if (nodos == null || nodos.Count == 0) return null;

            var lista = new List<ConceptoEstadoDeCuentaCombustible>();
            foreach (System.Xml.XmlNode nodo in nodos)
            {
                var concepto = new ConceptoEstadoDeCuentaCombustible
                {
                    Identificador = Atributo(nodo, "Identificador"),
                    Fecha = Atributo(nodo, "Fecha"),
                    Rfc = Atributo(nodo, "Rfc"),
                    ClaveEstacion = Atributo(nodo, "ClaveEstacion"),
                    TipoCombustible = Atributo(nodo, "TipoCombustible"),
                    NombreCombustible = Atributo(nodo, "NombreCombustible"),
                    FolioOperacion = Atributo(nodo, "FolioOperacion"),
                    Cantidad = Importe(nodo, "Cantidad"),
                    ValorUnitario = Importe(nodo, "ValorUnitario"),
                    Importe = Importe(nodo, "Importe")
                };
                foreach (System.Xml.XmlNode traslado in nodo.SelectNodes("*[local-name()='Traslados']/*[local-name()='Traslado']"))
                {
                    concepto.Traslados.Add(new TrasladoEstadoDeCuentaCombustible
                    {
                        Impuesto = Atributo(traslado, "Impuesto"),
                        TasaOCuota = Importe(traslado, "TasaOCuota"),
                        Importe = Importe(traslado, "Importe")
                    });
                }
                lista.Add(concepto);
            }
            return lista;
        }

        /// <summary>
        /// Sentencias que guardan los conceptos de EstadoDeCuentaCombustible del comprobante cuyo id está en la
        /// variable strIdCfd (tblCFDEstadoCuentaCombustible), y sus traslados con el id de cada concepto en la
        /// variable strIdConcepto (tblCFDEstadoCuentaCombustibleTraslado).
        /// </summary>
        public string ObtenerSQLConceptoEstadoDeCuentaCombustible(string strIdCfd, string strIdConcepto)
        {
            var sql = new System.Text.StringBuilder();
            var cultura = System.Globalization.CultureInfo.InvariantCulture;
            foreach (var concepto in EstadoDeCuentaCombustible)
            {
                sql.Append(string.Format(cultura, "insert into tblCFDEstadoCuentaCombustible WITH (ROWLOCK) (idCFD,identificador,fecha,rfc,claveEstacion,tipoCombustible,nombreCombustible,folioOperacion,cantidad,valorUnitario,importe) values({0},'{1}','{2}','{3}','{4}','{5}','{6}','{7}',{8},{9},{10}); ",
                    strIdCfd, Texto(concepto.Identificador), Texto(concepto.Fecha), Texto(concepto.Rfc), Texto(concepto.ClaveEstacion), Texto(concepto.TipoCombustible),
                    Texto(concepto.NombreCombustible), Texto(concepto.FolioOperacion), concepto.Cantidad, concepto.ValorUnitario, concepto.Importe));
                sql.Append(string.Format("set {0} = (Select SCOPE_IDENTITY()); ", strIdConcepto));
                foreach (var traslado in concepto.Traslados)
                {
                    sql.Append(string.Format(cultura, "insert into tblCFDEstadoCuentaCombustibleTraslado WITH (ROWLOCK) (idConcepto,impuesto,tasaOCuota,importe) values({0},'{1}',{2},{3}); ",
                        strIdConcepto, Texto(traslado.Impuesto), traslado.TasaOCuota, traslado.Importe));
                }
            }
            return sql.ToString();
        }

        private static string Atributo(System.Xml.XmlNode nodo, string nombre)
        {
            return nodo.Attributes[nombre] != null ? nodo.Attributes[nombre].Value : "";
        }

        private static decimal Importe(System.Xml.XmlNode nodo, string nombre)
        {
            return nodo.Attributes[nombre] != null ? decimal.Parse(nodo.Attributes[nombre].Value, System.Globalization.CultureInfo.InvariantCulture) : 0;
        }

        private static string Texto(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>"Sin Póliza" o el tipo y número de la póliza con su fecha (ej. "D12 31/01/2024").</summary>
        public string DatosPoliza
        {
            get
            {
                return NumeroPoliza > 0 ? string.Format("{0}{1} {2}", TipoPoliza, NumeroPoliza, FechaPoliza.Value.ToString("dd/MM/yyyy")) : "Sin Póliza";
            }
        }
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
            DesgloseOtrosImpuestos = "";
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
        /// Comprobante CFD con la clave de su esquema (como lo crean las compras impresas); el esquema sólo
        /// distingue el origen del comprobante y no cambia sus datos, salvo el esquema 10 (sin efectos fiscales), que no
        /// tiene régimen del emisor: su nodo RegimenFiscal, que el CFD exige, lleva el nombre del esquema.
        /// </summary>
        public Comprobante(string strFolio, DateTime dtFecha, int iNoAprobacion, int iAnoAprobacion, string strFormaDePago,
            decimal dSubTotal, decimal dTotal, TipoComprobante eTipoDeComprobante, long iIdDoc, string strSerie,
            string strCondicionesDePago, decimal dDescuento, string strMotivoDescuento, string strMetodoDePago,
            int iIdTipoDocto, int idEmpresa, int esquema, string strVersion)
            : this(strFolio, dtFecha, iNoAprobacion, iAnoAprobacion, strFormaDePago, dSubTotal, dTotal, eTipoDeComprobante, iIdDoc,
                strSerie, strCondicionesDePago, dDescuento, strMotivoDescuento, strMetodoDePago, iIdTipoDocto, idEmpresa, strVersion)
        {
            if (esquema == 10) RegimenFiscal = "SIN EFECTOS FISCALES";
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
        /// Agrega un impuesto trasladado al comprobante.
        /// </summary>
        public void AgregarImpuestoTraslado(TipoImpuestoTraslado eTipo, decimal dImporte, decimal dTasa, string strTipoFactor = "", bool bEsExcento = false)
        {
            if (Impuesto == null)
                Impuesto = new Impuesto();
            if (Impuesto.Traslados == null)
                Impuesto.Traslados = new List<ImpuestoTraslado>();

            Impuesto.Traslados.Add(new ImpuestoTraslado
            {
                Impuesto = eTipo,
                Importe = dImporte,
                Tasa = dTasa,
                TipoFactor = strTipoFactor,
                EsExcento = bEsExcento
            });
        }

        /// <summary>
        /// Agrega un impuesto retenido al comprobante.
        /// </summary>
        public void AgregarImpuestoRetencion(TipoImpuestoRetencion eTipo, decimal dImporte, decimal dTasa)
        {
            if (Impuesto == null)
                Impuesto = new Impuesto();
            if (Impuesto.Retenciones == null)
                Impuesto.Retenciones = new List<ImpuestoRetencion>();

            Impuesto.Retenciones.Add(new ImpuestoRetencion
            {
                Impuesto = eTipo,
                Importe = dImporte,
                Tasa = dTasa
            });
        }

        /// <summary>
        /// Agrega un impuesto local trasladado (complemento de impuestos locales).
        /// </summary>
        public void AgregarImpuestoTrasladoLocal(decimal dImporte, decimal dTasa)
        {
            if (Impuesto == null)
                Impuesto = new Impuesto();
            if (Impuesto.TrasladosLocales == null)
                Impuesto.TrasladosLocales = new List<ImpuestoTrasladadoLocal>();

            Impuesto.TrasladosLocales.Add(new ImpuestoTrasladadoLocal
            {
                Importe = dImporte,
                Tasa = dTasa
            });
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
