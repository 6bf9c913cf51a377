/*
 * Renders a fiscal voucher (CFDI or retention) to PDF by loading an ActiveReports layout file,
 * binding it to the voucher's XML and exporting the built document to the caller's stream. The
 * short Generar overload forwards to the full one. The full one first settles which XML to print
 * and its original strings, taken either from a stored XML in the external data or from freshly
 * generated or already stamped XML. It then strips namespaces, pads the concept list with blank
 * rows, sets that XML as the report's data source and wires report and section events, with
 * SetDataSource filling each non-detail section's bound controls before it prints. The Obtener*
 * helpers turn catalog codes into display text.
 */
using System; 
using System.IO; 
using System.Collections.Generic; 
using System.Linq; 
using System.Text; 
using System.Xml; 
using System.Xml.XPath; 
using System.Xml.Schema; 
using System.Drawing; 
using VelleLio.CFD.Core; 
using VelleLio.CFD.Documentos; 
using VelleLio.CFD.Utils; 
using DataDynamics.ActiveReports; 
using DataDynamics.ActiveReports.DataSources; 
using DataDynamics.ActiveReports.Export.Pdf; 
using System.Reflection;
using System.Data; 

namespace VelleLio.CFD.Generadores 
{ 
    /// <summary> 
    /// Genera el documento PDF del comprobante utilizando una plantilla de ActiveReports 
    /// </summary> 
    public partial class GeneradorPDF : GeneradorBase 
    { 

        private bool _colocoIEPS; 
        private decimal subTotalIVAexento; 
        private decimal subTotalIVAtasacero; 
        private decimal subTotalIVAgravado; 
		private decimal subTotalIVAgravado8;
        private decimal totalIVAGlobal; 
        private decimal subTotalIEPS; 
        private decimal subTotalQueGravaIEPS; 
        private decimal subTotalIEPSRestar; 
        private decimal subTotalFactura; 
        /// <summary>
        /// Holds the DatosExternos given to Generar so SetDataSource and the report handlers can
        /// read options such as Razon later; it is null until Generar has run.
        /// </summary>
        private DatosExternos oDatosExternos; 
        private bool noImprimirTipoIva;
       /// <summary>
       /// Assigned only when TimbrarVersion33 is non-null, so an instance reused across calls keeps
       /// the previous value when that entry is absent.
       /// </summary>
       private bool esVersion33;
        private int contFetchData;

        DataDynamics.ActiveReports.Document.Page myPage;
        private float fontWidth;
        private TextBox txtNombreEmisor;
        private Label lblLeyendaCfd;
        SizeF sz;

        private TextBox _txtNoIdentificacion;
        private TextBox _txtNoIdentificacionSAT;
        private TextBox _txtNoIdentificacionSATUno;
        private TextBox _txtDescripcion;
        private TextBox _txtCapacidadConcepto;
        private TextBox _txtEmbalajeConcepto;
        private TextBox _txtLineaConcepto;
        private TextBox _txtLoteConcepto;
        private TextBox _txtClaveArticuloConcepto;
        private TextBox _txtCajasCompletas;
        private TextBox _txtTotalTKL;
        private TextBox _txtTotalPiezas;
        private TextBox _txtPiezasSueltas;
        private TextBox _txtUnidad;
        private TextBox _txtUnidadSAT;
        private TextBox _txtRenglonNumero;
        private TextBox _txt_concepto_ivadetalle;
        private TextBox _txt_concepto_ivatasadetalle;
        private TextBox _txtUnidadSATUno; 
        private TextBox _txtTotalCosto; 
        private TextBox _txtCostoRenglon; 
        private TextBox _txtCantidad; 
        private TextBox _txtCantidadNumero; 
        private TextBox _txtUnidadMedida; 
        private TextBox _txtValorUnitario; 
        private TextBox _txt_precio_antes_descuento; 
        private TextBox _txtImporte; 
        private TextBox _txtNombreCorto; 
        private TextBox _txtPorcentajeDescuento; 
        private TextBox _txtPrecioAntesDescuento; 
        private TextBox _txtImporteDescuento; 
        private TextBox _txtSubtotalAntesDescuento; 
        private TextBox _txtPrecioBaseConDescuentoIncluido; 
        private TextBox _txtSubtotalConDescuentoIncluido; 
        private TextBox _txtPedimentoDetalle;
        private TextBox _txtConceptoCampoUno;
        private TextBox _txtConceptoCampoDos;
        private TextBox _txtConceptoCampoTres;
        private TextBox _txtConceptoCampoCuatro;
        private TextBox _txtConceptoCampoCinco;
        private TextBox _txtConceptoCampoSeis;
        private TextBox _txtConceptoCampoSiete;
        private TextBox _txtConceptoCampoOcho;
        private TextBox _txtConceptoCampoNueve;
        private TextBox _txtConceptoCampoDiez;
        private TextBox _txtConceptoCampoOnce;
        private TextBox _txtConceptoCampoDoce;
        private TextBox _txtConceptoCampoTrece;
        private TextBox _txtConceptoCampoCatorce;
        private TextBox _txtConceptoCampoQuince;
        private XmlNodeList xnl;
        private ActiveReport rpt;
        private XMLDataSource d;
        private XmlDocument x;

        /// <summary>
        /// Builds the dictionary on every call and indexes it directly, so a code not in the table
        /// (for example "07") throws KeyNotFoundException and a null code throws
        /// ArgumentNullException, whereas the other lookups here return an empty string.
        /// </summary>
        private string ObtenerNombreFormaPago(string clave) 
        { 
            string sTipoFormaPago = "";

            sTipoFormaPago = new Dictionary<string, string> 
                { 
                { "01", "Efectivo" }, { "02", "Cheque nominativo" }, { "03", "Transferencia electrónica de fondos" }, { "04", "Tarjeta de crédito" }, 
                    { "05", "Monedero electrónico" }, { "06", "Dinero electrónico" }, { "08", "Vales de despensa" }, { "12", "Dación en pago" }, { "13", "Pago por subrogación" }, 
                    { "14", "Pago por consignación" }, { "15", "Condonación" }, { "17", "Compensación" }, { "23", "Novación" }, { "24", "Confusión" }, { "25", "Remisión de deuda" }, 
                    { "26", "Prescripción o caducidad" }, { "27", "A satisfacción del acreedor" }, { "28", "Tarjeta de débito" }, 
                    { "29", "Tarjeta de servicios" }, { "30", "Aplicación de Anticipos" }, { "99", "Por definir" },
                    {"31", "Intermediario pagos"} 
             }[clave];

            return sTipoFormaPago; 
        } 

        /// <summary>
        /// Codes "01" through "07" get a description; any other value, null included, falls through
        /// the switch and returns the empty initial value.
        /// </summary>
        private string ObtenerNombreTipoRelacion(string clave) 
        { 
            string sTipoRelacion = "";

            switch(clave) 
            {
                case "01":
                    sTipoRelacion = "Nota de crédito de los documentos relacionados";
                    break;
                case "02":
                    sTipoRelacion = "Nota de débito de los documentos relacionados";
                    break;
                case "03":
                    sTipoRelacion = "Devolución de mercancía sobre facturas o traslados previos";
                    break;
                case "04":
                    sTipoRelacion = "Sustitución de los CFDI previos";
                    break;
                case "05":
                    sTipoRelacion = "Traslados de mercancias facturados previamente";
                    break;
                case "06":
                    sTipoRelacion = "Factura generada por los traslados previos";
                    break;
                case "07":
                    sTipoRelacion = "CFDI por aplicación de anticipo";
                    break;
            }

            return sTipoRelacion; 
        }

        /// <summary>
        /// Matching is exact and case-sensitive on the string, so "601" matches but " 601" falls to
        /// the default and returns "".
        /// </summary>
        private string ObtenerNombreRegimenFiscal(string clave)
        {
            switch (clave) {
                #region Regimen Fiscal 601
                case "601":
                    return  "General de Ley Personas Morales";
                #endregion
                #region Regimen Fiscal 603
                case "603":
                    return "Personas Morales con Fines no Lucrativos";
                #endregion
                #region Regimen Fiscal 605
                case "605":
                    return 	"Sueldos y Salarios e Ingresos Asimilados a Salarios";
                #endregion
                #region Regimen Fiscal 606
                case "606":
                    return 	"Arrendamiento";
                #endregion
                #region Regimen Fiscal 608
                case "608":
                    return 	"Demás ingresos";
                #endregion
                #region Regimen Fiscal 609
                case "609":
                    return "Consolidación";
                #endregion
                #region Regimen Fiscal 610
                case "610":
                    return 	"Residentes en el Extranjero sin Establecimiento Permanente en México";
                #endregion
                #region Regimen Fiscal 611
                case "611":
                    return 	"Ingresos por Dividendos (socios y accionistas)";
                #endregion
                #region Regimen Fiscal 612
                case "612":
                    return 	"Personas Físicas con Actividades Empresariales y Profesionales";
                #endregion
                #region Regimen Fiscal 614
                case "614":
                    return 	"Ingresos por intereses";
                #endregion
                #region Regimen Fiscal 616
                case "616":
                    return 	"Sin obligaciones fiscales";
                #endregion
                #region Regimen Fiscal 620
                case "620":
                    return 	"Sociedades Cooperativas de Producción que optan por diferir sus ingresos";
                #endregion
                #region Regimen Fiscal 621
                case "621":
                    return 	"Incorporación Fiscal";
                #endregion
                #region Regimen Fiscal 622
                case "622":
                    return "Actividades Agrícolas, Ganaderas, Silvícolas y Pesqueras";
                #endregion
                #region Regimen Fiscal 623
                case "623":
                    return 	"Opcional para Grupos de Sociedades";
                #endregion
                #region Regimen Fiscal 624
                case "624":
                    return 	"Coordinados";
                #endregion
                #region Regimen Fiscal 625
                case "625":
                    return 	"Régimen de las Actividades Empresariales con ingresos a través de Plataformas Tecnológicas";
                #endregion
                #region Regimen Fiscal 628
                case "628":
                    return 	"Hidrocarburos";
                #endregion
                #region Regimen Fiscal 607
                case "607":
                    return 	"Régimen de Enajenación o Adquisición de Bienes";
                #endregion
                #region Regimen Fiscal 629
                case "629":
                    return 	"De los Regímenes Fiscales Preferentes y de las Empresas Multinacionales";
                #endregion
                #region Regimen Fiscal 630
                case "630":
                    return 	"Enajenación de acciones en bolsa de valores";
                #endregion
                #region Regimen Fiscal 615
                case "615":
                    return 	"Régimen de los ingresos por obtención de premios";
                #endregion
                #region Regimen Fiscal 626
                case "626":
                    return 	"Régimen Simplificado de Confianza";
                #endregion
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only "01", "02" and "03" are known; anything else, including null, yields an empty
        /// string.
        /// </summary>
        private string ObtenerNombreObjetoImpuesto(string clave)
        {
            switch (clave) { 
             #region Objeto de Imp 01
                case "01":
                    return "No objeto de impuesto.";
                #endregion
                #region Objeto de Imp 02
              case "02":
                    return "Sí objeto de impuesto.";
                #endregion
                #region Objeto de Imp 03
                case "03":
                    return "Sí objeto del impuesto y no obligado al desglose.";
                #endregion
                default:
                    return "";
            } 
        }
        /// <summary>
        /// Only codes "01" to "05" are mapped; other codes return "".
        /// </summary>
        private string ObtenerNombrePeriodicidad(string clave)
        {
            switch (clave) { 
                #region Periodicidad 01
                case "01":
                    return "Diario";
                #endregion
                #region Periodicidad 02
                case "02":
                    return "Semanal";
                #endregion
                #region Periodicidad 03
                case "03":
                    return "Quincenal";
                #endregion
                #region Periodicidad 04
                case "04":
                    return "Mensual";
                #endregion
                #region Periodicidad 05
                case "05":
                    return 	"Bimestral";
                #endregion
                default:
                    return "";
            }
        }

        /// <summary>
        /// Codes "01" to "04" map to export types; unknown or null codes return "".
        /// </summary>
        private string ObtenerNombreExportacion(string clave)
        {
            switch (clave) {
                case "01":
                    return "No aplica";
                case "02":
                    return "Definitiva";
                case "03":
                    return "Temporal";
                case "04":
                    return "Definitiva con clave distinta a A1 o cuando no existe enajenación en términos del CFF";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Codes 01–12 name single months and 13–18 name consecutive two-month periods, e.g. "15"
        /// gives "Mayo-Junio"; anything else yields "".
        /// </summary>
        private string ObtenerNombreMeses(string clave) 
        { 
            switch (clave) 
            { 
                case "01":
                    return 	"Enero";
                case "02":
                    return "Febrero";
                case "03":
                    return 	"Marzo";
                case "04":
                    return 	"Abril";
                case "05":
                    return "Mayo";
                case "06":
                    return 	"Junio";
                case "07":
                    return "Julio";
                case "08":
                    return 	"Agosto";
                case "09":
                    return "Septiembre";
                case "10":
                    return "Octubre";
                case "11":
                    return 	"Noviembre";
                case "12":
                    return "Diciembre";
                case "13":
                    return "Enero-Febrero";
                case "14":
                    return "Marzo-Abril";
                case "15":
                    return "Mayo-Junio";
                case "16":
                    return "Julio-Agosto";
                case "17":
                    return "Septiembre-Octubre";
                case "18":
                    return "Noviembre-Diciembre";
                default:
                    return "";
            } 
        }

        /// <summary>
        /// Unlisted codes leave the empty initial value, so the caller gets "" rather than an
        /// exception.
        /// </summary>
        private string ObtenerNombreUsoCFDI(string clave) 
        { 
            string NombreUsoCFDI = "";
            switch(clave) 
            {

                case "G01":
                    NombreUsoCFDI = "Adquisición de mercancias";
                    break;
                case "G02":
                    NombreUsoCFDI = "Devoluciones, descuentos o bonificaciones";
                    break;
                case "G03":
                    NombreUsoCFDI = "Gastos en general";
                    break;
                case "I01":
                    NombreUsoCFDI = "Construcciones";
                    break;
                case "I02":
                    NombreUsoCFDI = "Mobilario y equipo de oficina por inversiones";
                    break;
                case "I03":
                    NombreUsoCFDI = "Equipo de transporte";
                    break;
                case "I04":
                    NombreUsoCFDI = "Equipo de computo y accesorios";
                    break;
                case "I05":
                    NombreUsoCFDI = "Dados, troqueles, moldes, matrices y herramental";
                    break;
                case "I06":
                    NombreUsoCFDI = "Comunicaciones telefónicas";
                    break;
                case "I07":
                    NombreUsoCFDI = "Comunicaciones satelitales";
                    break;
                case "I08":
                    NombreUsoCFDI = "Otra maquinaria y equipo";
                    break;
                case "D01":
                    NombreUsoCFDI = "Honorarios médicos, dentales y gastos hospitalarios.";
                    break;
                case "D02":
                    NombreUsoCFDI = "Gastos médicos por incapacidad o discapacidad";
                    break;
                case "D03":
                    NombreUsoCFDI = "Gastos funerales.";
                    break;
                case "D04":
                    NombreUsoCFDI = "Donativos.";
                    break;
                case "D05":
                    NombreUsoCFDI = "Intereses reales efectivamente pagados por créditos hipotecarios (casa habitación).";
                    break;
                case "D06":
                    NombreUsoCFDI = "Aportaciones voluntarias al SAR.";
                    break;
                case "D07":
                    NombreUsoCFDI = "Primas por seguros de gastos médicos.";
                    break;
                case "D08":
                    NombreUsoCFDI = "Gastos de transportación escolar obligatoria.";
                    break;
                case "D09":
                    NombreUsoCFDI = "Depósitos en cuentas para el ahorro, primas que tengan como base planes de pensiones.";
                    break;
                case "D10":
                    NombreUsoCFDI = "Pagos por servicios educativos (colegiaturas)";
                    break;
                case "P01":
                    NombreUsoCFDI = "Por definir";
                    break;
                case "S01":
                    NombreUsoCFDI = "Sin efectos fiscales.";
                    break;
                case "CP01":
                    NombreUsoCFDI = "Pagos";
                    break;
                case "CN01":
                    NombreUsoCFDI = "Nómina";
                    break;
            }
            return NombreUsoCFDI; 
        }

        /// <summary>
        /// Pads the Conceptos list so the report receives at least numeroRegistros detail records,
        /// returning either the input string untouched or the re-serialized document.
        /// </summary>
        private string AgregarRenglones(string strXml,int numeroRegistros) 
        { 
            int registros = 0;
            int registrosEncontrados = 0;

            XmlDocument xmlDoc = new XmlDocument();
            // With XmlResolver null, LoadXml does not fetch external resources referenced by the
            // input.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(strXml);

            // Zero means no padding. The XML has already been parsed at this point, so malformed
            // input throws even here.
            if (numeroRegistros == 0)
                return strXml;

            // Requires a Comprobante root with a Conceptos child, matched by local name so any
            // namespace works; if either is missing this throws NullReferenceException. The count
            // covers every child node, not only Concepto elements.
            registrosEncontrados = xmlDoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Conceptos']").ChildNodes.Count;

            // The test is strictly greater, so when the counts are equal the loop below runs zero
            // times and the re-serialized XML is returned.
            if (registrosEncontrados > numeroRegistros)
                return strXml;

            // Example: 10 rows requested with 3 concepts present gives 7 appended blanks; with 12
            // present the method has already returned.
            registros = numeroRegistros - registrosEncontrados;
            XmlNode nodoConceptos = xmlDoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Conceptos']");
            for (int i = 0; i < registros; i++) {
                // The appended element is itself a Concepto under Conceptos, so the recordset path
                // counts it as a record. Its own attributes are empty, and the conceptoEnBlanco
                // marker sits on a nested child Concepto.
                XmlElement newNode = xmlDoc.CreateElement("Concepto");
                newNode.InnerXml = @"<Concepto conceptoEnBlanco=""true""/>";
                nodoConceptos.AppendChild(newNode);
            }

            // Returns the whole document's markup, including any XML declaration the input
            // carried.
            return xmlDoc.InnerXml; 
        } 

        /// <summary>
        /// Genera Documento
        /// </summary>
        /// <param name="oDocumentoSalida"></param>
        /// <param name="oComprobante"></param>
        /// <param name="oSalida"></param>
        /// <param name="oDe"></param>
        /// <param name="strXmlTimbrado">XML ya timbrado del comprobante</param>
        public override void Generar(out object oDocumentoSalida, Comprobante oComprobante, Stream oSalida, DatosExternos oDe, string strXmlTimbrado = "", bool escribirDatosAddenda = true) 
        { 
            // Forwards with bEscribirInicioDocumento false, no document data and true for the
            // addenda flag, so _datos is resolved from Contexto.Current unless XmlAlmacenado is
            // supplied.
            oDocumentoSalida = null;this.Generar(out oDocumentoSalida, oComprobante, oSalida, oDe, false, null, strXmlTimbrado, true); 
        } 

        /// <summary>
        /// GENERAR DOCUMENTO PDF
        /// </summary>
        /// <param name="oDocumentoSalida"></param>
        /// <param name="oComprobante"></param>
        /// <param name="oSalida"></param>
        /// <param name="oDe"></param>
        /// <param name="bEscribirInicioDocumento"></param>
        /// <param name="oDocData"></param>
        /// <param name="strXmlTimbrado"></param>
        public override void Generar(out object oDocumentoSalida, Comprobante oComprobante, Stream oSalida, DatosExternos oDe,
            bool bEscribirInicioDocumento = true, IDatosDocumento oDocData = null, string strXmlTimbrado = "", bool escribirDatosAddenda = true)
        {    
            // oDocumentoSalida stays null unless a layout file is found and the report runs.
            oDocumentoSalida = null;

            // The entry must hold a boxed bool; any other non-null type makes the cast throw.
            if (oDe["TimbrarVersion33"] != null)
                esVersion33 = (bool)oDe["TimbrarVersion33"];

            // For retentions the emitter and receptor paths point under Retenciones instead of the
            // defaults.
            if (oComprobante.TipoComprobanteEmitir == EnumTipoComprobanteEmitir.Retencion)
            {
                xPathEmisor = "*[local-name()='Retenciones']/*[local-name()='Emisor']";
                xPathReceptor = "*[local-name()='Retenciones']/*[local-name()='Receptor']";
            }

            oDatosExternos = oDe;

            string cadenaOriginal = string.Empty;
            string strXmlFromGenerador;

            // The date format is overridden only by a non-empty value; otherwise the current
            // strFormatoFecha is kept.
            if (oDe.ContainsKey("FormatoFecha") && !string.IsNullOrEmpty(oDe["FormatoFecha"].ToString())) { 
                strFormatoFecha = oDe["FormatoFecha"].ToString();
            }

            // A supplied complement original string is kept, but the TimbreFiscalDigital steps
            // below may replace it.
            if (oDe.ContainsKey("CadenaOriginalComplemento") && !string.IsNullOrEmpty(oDe["CadenaOriginalComplemento"].ToString()))
            {
                cadenaOriginalComplemento = oDe["CadenaOriginalComplemento"].ToString();
            }

            // Path one: print a stored XML. oComprobante then serves only for its type and its
            // cancelled status further down.
            if (oDe.ContainsKey("XmlAlmacenado"))
            {
                string strXmlFromDatosExternos = oDe["XmlAlmacenado"].ToString();
                strXmlFromGenerador = strXmlFromDatosExternos;

                string cadenaGenerada = string.Empty;
                DateTime? fechaCfd = null;

                // strXmlTimbrado only chooses the voucher type used for the original string (CFD
                // when empty, CFDI otherwise); both branches process the stored XML, not
                // strXmlTimbrado.
                if (string.IsNullOrEmpty(strXmlTimbrado))
                {
                    ComprobanteFiscalBase.GenerarCadenaOriginal(strXmlFromDatosExternos, ref cadenaGenerada, ref fechaCfd, EnumTipoComprobanteEmitir.CFD, false, false);
                    // Any failure here, such as a document with no TimbreFiscalDigital, is
                    // swallowed and leaves cadenaOriginalComplemento as it was.
                    try
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.XmlResolver = null;
                        xmlDoc.LoadXml(strXmlFromDatosExternos);
                        ComprobanteFiscalBase.GenerarCadenaOriginal(xmlDoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").OuterXml, 
                            ref cadenaOriginalComplemento, ref fechaCfd, EnumTipoComprobanteEmitir.CFDI33, true, false);
                    }
                    catch { }
                    
                }
                else
                {
                    ComprobanteFiscalBase.GenerarCadenaOriginal(strXmlFromDatosExternos, ref cadenaGenerada, ref fechaCfd, EnumTipoComprobanteEmitir.CFDI, false, false);

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(strXmlFromDatosExternos);
                    // Unlike the branch above, this call is not guarded, and it sits outside the
                    // later try, so a missing TimbreFiscalDigital surfaces as
                    // NullReferenceException rather than CFDException.
                    ComprobanteFiscalBase.GenerarCadenaOriginal(xmlDoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").OuterXml,
                        ref cadenaOriginalComplemento, ref fechaCfd, EnumTipoComprobanteEmitir.CFDI33, true, false);
                }

                // This original string is passed to the report as the cadenaOriginal parameter.
                cadenaOriginal = cadenaGenerada;

                _datos = new DatosDocumentoXml(strXmlFromDatosExternos);

                // A placeholder Comprobante with type Ninguno keeps the later
                // TipoComprobanteEmitir checks from dereferencing null.
                if (_datos.ComprobanteFiscal == null)
                {
                    _datos.ComprobanteFiscal = new Comprobante {TipoComprobanteEmitir = EnumTipoComprobanteEmitir.Ninguno};
                }
            }
            else
            {
                // Path two: document data comes from the caller when given, otherwise from the
                // current context built around oComprobante.
                if (oDocData == null) 
                { 
                    _datos = Contexto.Current.ObtenerDocumento(new DatosDocumento(oComprobante)); 
                } 
                else 
                { 
                    _datos = oDocData; 
                }

                if (_datos.ComprobanteFiscal == null)
                {
                    _datos.ComprobanteFiscal = new Comprobante { TipoComprobanteEmitir = EnumTipoComprobanteEmitir.Ninguno };
                }

                // The XML generator writes into this buffer, which is then decoded as UTF-8.
                MemoryStream ms = new MemoryStream();

                if (string.IsNullOrEmpty(strXmlTimbrado))
                {
                    // bEscribirInicioDocumento is false and the already resolved _datos is reused,
                    // so the generated XML matches the data bound here.
                    GeneradorXML gXML = new GeneradorXML();
                    object docOut = new object();
                    gXML.Generar(out docOut, oComprobante, ms, oDe, false, _datos);

                    // Leading whitespace is trimmed so the text starts at the markup when it is
                    // parsed later.
                    strXmlFromGenerador = (Encoding.UTF8.GetString(ms.ToArray())).TrimStart();
                    ms.Close();
                    
                }
                else
                {
                    // An already stamped XML skips generation and is only re-decoded as UTF-8.
                    var xmlEncoding = Tools.StringToByte(strXmlTimbrado);
                    strXmlFromGenerador = (Encoding.UTF8.GetString(xmlEncoding)).TrimStart();
                }

               
                // On this path cadenaOriginal comes only from the document's CadenaOriginal field
                // and stays empty without it.
                if (_datos.ObtenerValorCampo("CadenaOriginal") != null)
                {
                    cadenaOriginal = _datos.ObtenerValorCampo("CadenaOriginal").ToString(); 
                }
               

            }
            try 
            { 
                
                // Missing keys give empty paths. Without an existing layout file the whole block
                // is skipped, so no PDF is written and oSalida is untouched.
                string file_rpx = oDe.ContainsKey("RutaRpx") ? oDe["RutaRpx"].ToString() : string.Empty;
                string file_logo = oDe.ContainsKey("RutaLogotipoRpx") ? oDe["RutaLogotipoRpx"].ToString() : string.Empty;
                string file_cbb = oDe.ContainsKey("RutaCBB") ? oDe["RutaCBB"].ToString() : "";
                
                //Genera Documento PDF
                if (!string.IsNullOrEmpty(file_rpx) && File.Exists(file_rpx))
                {
                    // The layout is loaded into rptCFD before any data source, parameters or
                    // handlers are attached.
                    XmlReader reader = XmlReader.Create(file_rpx);
                    rptCFD.LoadLayout(reader); 

                    var d = new XMLDataSource();
                    var x = new XmlDocument();
                    // The document is parsed only to reach its root element and namespace.
                    x = Tools.StringToXMLParse(strXmlFromGenerador);
                    if (x.DocumentElement != null)
                    {
                        // Every occurrence of the root's namespace URI text is removed from the
                        // serialized root, so the unqualified paths set in RecordsetPattern can
                        // address the elements.
                        strXmlFromGenerador = !string.IsNullOrEmpty(x.DocumentElement.NamespaceURI) ? x.DocumentElement.OuterXml.Replace(x.DocumentElement.NamespaceURI, "") : x.DocumentElement.OuterXml;
                    }

                    // x is reused for the addenda-stripped document, whose markup becomes the text
                    // that gets bound.
                    x = Tools.StripDocumentAddendaNamespace(strXmlFromGenerador, true);
                    strXmlFromGenerador = x.InnerXml;
                    // Removes one literal default-namespace declaration for the third-party
                    // complement, which the previous steps do not catch.
                    strXmlFromGenerador = strXmlFromGenerador.Replace("xmlns=\"http://www.sat.gob.mx/terceros\"", "");
                    x = null;

                    var registros = 0;
                    // The entry must be a boxed int; when it is absent registros stays 0 and no
                    // padding happens.
                    if (oDatosExternos["numeroRegistrosPagina"] != null)
                    {
                        registros = ((int)oDatosExternos["numeroRegistrosPagina"]);
                    }
                    
                    // Padding runs before LoadXML so blank rows become records, e.g.
                    // numeroRegistrosPagina 8 with 5 concepts yields 8 detail rows.
                    strXmlFromGenerador = AgregarRenglones(strXmlFromGenerador, registros);
                    d.LoadXML(strXmlFromGenerador);
                    // Clearing FileURL leaves the loaded string as the data source's input.
                    d.FileURL = null;

                    // The detail section repeats once per record matched here: once per
                    // ImpRetenidos for retentions, otherwise once per Concepto, blanks included.
                    if (_datos.ComprobanteFiscal.TipoComprobanteEmitir == EnumTipoComprobanteEmitir.Retencion)
                    {
                        d.RecordsetPattern = "//Retenciones/Totales/ImpRetenidos";                        
                    }
                    else
                    {
                        d.RecordsetPattern = "//Comprobante/Conceptos/Concepto"; 
                    }

                    //Parametros
                    Parameter cadenaprm = new Parameter() { Key = "cadenaOriginal", Value = cadenaOriginal, PromptUser = false };
                    // Layouts read these values by key. PromptUser false keeps the viewer from
                    // asking for them.
                    Parameter cadenaComprocadenaprm = new Parameter() { Key = "cadenaOriginalComplemento", Value = cadenaOriginalComplemento, PromptUser = false };
                    Parameter logotipo = new Parameter() { Key = "logotipo", Value = file_logo, PromptUser = false };
                    Parameter cbb = new Parameter() { Key = "cbb", Value = file_cbb, PromptUser = false };

                    // Both original strings, the logo path and the QR image path are added before
                    // Run, since handlers may read them during rendering.
                    rptCFD.Parameters.Add(cadenaComprocadenaprm);
                    rptCFD.Parameters.Add(cadenaprm);
                    rptCFD.Parameters.Add(logotipo);
                    rptCFD.Parameters.Add(cbb);
                    // Handlers for page start and report start are attached for every layout; the
                    // ones below depend on options or on section names.
                    rptCFD.DataSource = d;
                    rptCFD.PageStart += new System.EventHandler(rptCFD_PageStart);
                    rptCFD.ReportStart += new System.EventHandler(rptCFD_ReportStart);
              

                    bool esVistaPrevia = false;
                    bool esPruebaCFDI = false;

                    // Both flags must be boxed bools when present; absent entries mean false.
                    if (oDatosExternos["esVistaPrevia"] != null)
                    {
                        esVistaPrevia = (bool)oDatosExternos["esVistaPrevia"];
                    }

                    if (oDatosExternos["pruebaCFDI"] != null)
                    {
                        esPruebaCFDI = (bool)oDatosExternos["pruebaCFDI"];
                    }

                    // ReportEnd is handled only for cancelled vouchers, previews or CFDI tests; a
                    // normal issued voucher never reaches rptCFD_ReportEnd.
                    if (oComprobante.Estatus == EstatusDoc.Cancelado || esVistaPrevia || esPruebaCFDI)
                    {
                        rptCFD.ReportEnd += new System.EventHandler(rptCFD_ReportEnd);
                    }


                    // FetchData fires once per record as the data source advances.
                    rptCFD.FetchData += new ActiveReport.FetchEventHandler(rptCFD_FetchData);

                    // Each section hook is attached only when the layout has a section with that
                    // exact name, so layouts without it still run.
                    if (rptCFD.Sections["GroupFooter1"] != null)
                    {
                        rptCFD.Sections["GroupFooter1"].BeforePrint += new System.EventHandler(rptCFD_GroupFooterBeforePrint);
                    }

                    if (rptCFD.Sections["GroupFooterComercioExterior"] != null)
                    {
                        rptCFD.Sections["GroupFooterComercioExterior"].BeforePrint += new System.EventHandler(rptCFD_GroupFooterComercioExteriorBeforePrint);
                    }

                    if (rptCFD.Sections["GroupFooterCartaPorte"] != null)
                    {
                        // This section uses Format rather than BeforePrint, although the handler
                        // name says BeforePrint.
                        rptCFD.Sections["GroupFooterCartaPorte"].Format += new System.EventHandler(rptCFD_GroupFooterCartaPorteBeforePrint);
                    }

                    if (rptCFD.Sections["GroupFooter5"] != null)
                    {
                        // GroupFooter5 shares the handler used for GroupFooter1.
                        rptCFD.Sections["GroupFooter5"].BeforePrint += new System.EventHandler(rptCFD_GroupFooterBeforePrint);
                    }

                    if (rptCFD.Sections["GroupFooter4"] != null)
                    {
                        rptCFD.Sections["GroupFooter4"].BeforePrint += new System.EventHandler(rptCFD_GroupFooter4BeforePrint);
                    }

                    if (rptCFD.Sections["Detail1"] != null)
                    {
                        rptCFD.Sections["Detail1"].BeforePrint += new System.EventHandler(rptCFD_Detail1BeforePrint);
                    }
                    if (rptCFD.Sections["GroupHeader4"] != null)
                    {
                        rptCFD.Sections["GroupHeader4"].BeforePrint += new System.EventHandler(rptCFD_GroupHeader4BeforePrint);
                    }

                     
                    if (rptCFD.Sections["PageFooter1"] != null)
                    {
                        // The page footer and GroupFooter2 handlers run on Format, before
                        // BeforePrint.
                        rptCFD.Sections["PageFooter1"].Format += new EventHandler(rptCFD_PageFooterFormat);
                    }


                    if (rptCFD.Sections["GroupFooter2"] != null)
                    {
                        rptCFD.Sections["GroupFooter2"].Format += new EventHandler(rptCFD_GroupFooter2Format);
                    }

		            // Every section, the named ones included, also gets SetDataSource on
		            // BeforePrint. It is subscribed after the section-specific handlers above.
		            for(int q=0; q < rptCFD.Sections.Count; q++)
                    {
                        Section seccion = rptCFD.Sections[q];
                        seccion.BeforePrint += (s, a) =>
                            {
                                SetDataSource((Section) s);
                            };
                    }

                    // Only an explicit true hides GroupFooter3, and only if the layout contains
                    // it.
                    if (oDatosExternos["noResguardo"] != null)
                    {
                        if ((bool)oDatosExternos["noResguardo"])
                        {
                            if (rptCFD.Sections["GroupFooter3"] != null)
                            {
                                rptCFD.Sections["GroupFooter3"].Visible = false;
                            }
                        }
                    }

                    // Run builds the pages in rptCFD.Document and fires the handlers wired above;
                    // page filtering and export both work on that result.
                    rptCFD.Run(false);
                    PdfExport pdf = new PdfExport(); 

                    // Applies only to these three emitter RFC values, in version 3.3 mode, with
                    // more than one page.
                    if (_rfcEmisorGlobal == "AAA010101AA1" || _rfcEmisorGlobal == "BBB010101BB2" || _rfcEmisorGlobal == "CCC010101CC3")
                    {
                        if (esVersion33 && (rptCFD.Document.Pages.Count > 1))
                        {
                            var nuevaCollection = new DataDynamics.ActiveReports.Document.PagesCollection();
                        foreach(DataDynamics.ActiveReports.Document.Page p in rptCFD.Document.Pages)
                        {
                            // Keeps the pages holding 200 or more canvas items, e.g. pages with
                            // 250, 40 and 210 items leave two pages. If none qualify the document
                            // ends up empty.
                            if (p.CanvasItems.Count >= 200)
                            {
                                nuevaCollection.Add(p);
                            }
                        }

                         // The filtered pages replace the originals in order, starting at index 0.
                         rptCFD.Document.Pages.Clear();
                         rptCFD.Document.Pages.InsertRange(0, nuevaCollection);
                        }

                        
                    }

                    // The built document is returned to the caller even when PDF export is
                    // skipped.
                    oDocumentoSalida = rptCFD.Document;

                    //validar si el documento se tiene que guardar

                    var NoExportarPDF = oDatosExternos["NoExportarPDF"] != null && (bool)oDatosExternos["NoExportarPDF"];



                    // NoExportarPDF must be a boxed bool when present; true leaves oSalida
                    // unwritten while still returning the document.
                    if (!NoExportarPDF)
                    {
                        pdf.Export(rptCFD.Document, oSalida);
                    }
                    // Flush and the rewind run even when nothing was exported, so oSalida must be
                    // seekable.
                    oSalida.Flush(); 
                    oSalida.Position = 0; 
                }
                //Fin Genera Documento PDF
            } 
            catch (DataDynamics.ActiveReports.ReportException ex) 
            {
                // Only ActiveReports ReportException is wrapped, with its message appended and
                // code 0; other exceptions propagate unchanged.
                throw new CFDException("Hubo un error al generar el documento PDF del Comprobante Fiscal Digital. Probablemente la plantilla este mal diseñada no exista o se esta usando una incorrecta. No se guardo el Comprobante." + ex.Message, 0, "");
            }
        }

        /// <summary>
        /// Runs from every section's BeforePrint and pushes values into controls whose DataField
        /// names a path in the document.
        /// </summary>
        private void SetDataSource(Section seccion)
        {
            // The detail's fields are the attributes of its record (a Concepto), which the data source binds:
            // ObtenerValor reads only the document's paths and would blank them.
            if (seccion is Detail) return;

            // Razon is read on each call, so a value changed in the external data between sections
            // takes effect on the next section.
            var razon = oDatosExternos["Razon"] == null ? null : oDatosExternos["Razon"].ToString();

            foreach (ARControl c in seccion.Controls)
            {

                // Controls whose names start with hd_ are shown only when Razon is null or empty,
                // and hidden otherwise.
                if (c.Name.StartsWith("hd_"))
                {
                    c.Visible = string.IsNullOrEmpty(razon);
                }

                // Controls without a DataField, or with no Text property (such as pictures), are
                // left as the layout set them.
                if (string.IsNullOrEmpty(c.DataField)) continue;
                if (c.GetType().GetProperty("Text") == null) continue;
                // Text is set through reflection, so any control type with a public Text property
                // is filled with ObtenerValor's result for its DataField.
                c.GetType().GetProperty("Text").SetValue(c, ObtenerValor(c.DataField), null);
            }

        }
    } 
} 
