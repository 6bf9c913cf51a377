/*
 * Builds, seals and stamps fiscal vouchers (CFD and CFDI); it also cancels them, reads received
 * XML, queries and exports the stored ones, mails them and reconciles them with the tax
 * authority's download service. Most queries go through ObtenerComprobantes. It packs each filter
 * into parallel name and value lists, headed by the request's SqlTransaction, and the DAO resolves
 * them. Downloads, mail, reports and reconciliation work on the Comprobante lists it returns.
 * Emission and cancellation fill a DatosExternos key bag and hand it to the document object that
 * Documento picks for the voucher type. Received XML, whether uploaded or from the download
 * service, is parsed by CFDDAO.XmlToComprobante and stored by AlmacenarCFDRecibidos.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Xml;
using Ionic.Zip;
using VelleLio.Base.Data;
using VelleLio.CFD;
using VelleLio.CFD.Core;
using VelleLio.CFD.Documentos;
using VelleLio.CFDI.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Helpers;
using VelleLio.Infraestructure.MetaData;

namespace VelleLio.Infraestructure.Services
{
    /// <summary>
    /// Servicio de comprobantes fiscales (objetos "ServiciosCFD" y "ServiciosCFDWS" de Spring): arma el
    /// comprobante, lo sella y lo timbra con el PAC (022 VelleLio.CFD, clientes PAC de 017), lo cancela, lee los
    /// XML recibidos, consulta los guardados (tblCFD y tblCFD_XML por CFDDAO), los descarga y los envía por
    /// correo. Trabaja en la transacción de la base de datos de la petición (NHibernateHelper).
    /// </summary>
    public class ServiciosCFD : IServiciosCFD
    {
        /// <summary>
        /// Data access object set once by the constructor. Most calls use it through the interface;
        /// the DAO property casts it to CFDDAO for members only the concrete class has.
        /// </summary>
        private readonly ICFDDAO _DAO;

        /// <summary>
        /// Stores the DAO as given, with no null check, so a null DAO only fails at the first call
        /// that uses it.
        /// </summary>
        public ServiciosCFD(ICFDDAO dao)
        {
            _DAO = dao;
        }

        #region Apoyo

        /// <summary>La transacción de la base de datos de la petición (o del hilo).</summary>
        private static SqlTransaction Transaccion()
        {
            // Resolves the name of the database the current session points at, then asks
            // NHibernateHelper for that database's open transaction. Each call resolves it again,
            // so methods that call Transaccion several times (directly or through
            // ObtenerComprobantes) rely on it giving the same transaction within one request.
            string baseDatos = new SessionFactory(NHibernateHelper.Instance.currentDataBase).ObtenerBaseDatosActual();
            return NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
        }

        private CFDDAO DAO
        {
            // Cast on every access; an ICFDDAO that is not a CFDDAO throws InvalidCastException
            // here. FindAllByProperties, ObtenerDiarioCF and the monthly report queries all need
            // the concrete class.
            get { return (CFDDAO)_DAO; }
        }

        private static decimal Decimal(string valor)
        {
            decimal d;
            // Invariant culture with NumberStyles.Any, so "1,250.50" reads as 1250.50. Null, empty
            // or unreadable text gives 0 instead of an exception, so a malformed amount column
            // silently becomes zero.
            return decimal.TryParse(valor, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0m;
        }

        private static string Valor(string[] fila, int i)
        {
            // Lets callers read optional trailing columns: a row of five items gives null for
            // index 7, and callers add ?? "" where they need a string.
            return fila != null && fila.Length > i ? fila[i] : null;
        }

        private static TipoImpuestoTraslado TipoTraslado(string impuesto)
        {
            // Accepts either the tax name or its SAT code, in any case. Anything else, including
            // null, "IVA", "002" or an unknown value, falls to IVA.
            switch ((impuesto ?? "").ToUpperInvariant())
            {
                case "IEPS":
                case "003":
                    return TipoImpuestoTraslado.IEPS;
                case "ISR":
                case "001":
                    return TipoImpuestoTraslado.ISR;
                default:
                    return TipoImpuestoTraslado.IVA;
            }
        }

        private static TipoImpuestoRetencion TipoRetencion(string impuesto)
        {
            // Only "ISR" (any case) or exactly "001" gives ISR; every other value, including null,
            // is an IVA retention.
            return (impuesto ?? "").ToUpperInvariant() == "ISR" || impuesto == "001" ? TipoImpuestoRetencion.ISR : TipoImpuestoRetencion.IVA;
        }

        /// <summary>El filtro "sin valor" de los parámetros por omisión de la interfaz se vuelve el "todos" del DAO.</summary>
        private static TipoComprobante Filtro(TipoComprobante tipo)
        {
            return tipo == TipoComprobante.Ninguno ? TipoComprobante.Todos : tipo;
        }

        private static EstatusDoc Filtro(EstatusDoc estatus)
        {
            return estatus == EstatusDoc.NoAplica ? EstatusDoc.Todos : estatus;
        }

        private static TipoCFD Filtro(TipoCFD tipo)
        {
            return tipo == TipoCFD.NoAplica ? TipoCFD.Ninguno : tipo;
        }

        /// <summary>El documento de 022 que guarda el comprobante según su tipo.</summary>
        private static DocumentoBase Documento(TipoComprobante tipo)
        {
            switch (tipo)
            {
                case TipoComprobante.egreso:
                    return new Egreso();
                case TipoComprobante.traslado:
                    return new Traslado();
                case TipoComprobante.pago:
                    return new Pago();
                default:
                    return new Ingreso();
            }
        }

        /// <summary>Ruta del archivo guardado de un comprobante (RutaAlmacen\Emitidos|Recibidos\aaaa\mm\dd\nombre.ext).</summary>
        private static string RutaArchivo(string raiz, Comprobante com, string extension)
        {
            // Backslashes in the stored relative path are turned into the platform separator, and
            // a null path becomes empty. For raiz R, an emitted voucher with RutaFisica
            // "aaaa\mm\dd\", NombreArchivo N and extension ".pdf" gives
            // R/Emitidos/aaaa/mm/dd/N.pdf; a received one goes under Recibidos.
            string ruta = (com.RutaFisica ?? "").Replace('\\', Path.DirectorySeparatorChar);
            string carpeta = Path.Combine(raiz ?? "", com.Emitido ? "Emitidos" : "Recibidos", ruta);
            return Path.Combine(carpeta, com.NombreArchivo + extension);
        }

        #endregion

        #region Emitir: armar, sellar y timbrar

        public void Guardar(string strFolio, DateTime dtFecha, long iNoAprobacion, int iAnoAprobacion, string strFormaDePago,
            decimal dSubtotal, decimal dTotal, int iTipoComprobante, long iIdDoc, string strSerie, string strCondPago,
            decimal dDescuento, string strMotDscto, string strMetodoDePago, string strEmiRfc, string strEmiNombre,
            string strEmiCalle, string strEmiMunicipio, string strEmiEstado, string strEmiPais,
            string iEmiCodigoPostal, string strEmiNoExterior, string strEmiNoInterior, string strEmiColonia,
            string strEmiLocalidad, string strEmiReferencia, bool bMismoDomicilioExpedicion, string strExpPais,
            string strExpCalle, string strExpNoExterior, string strExpNoInterior, string strExpColonia,
            string iExpCodigoPostal, string strExpMunicipio, string strExpEstado, string strExpLocalidad,
            string strExpReferencia, string strRecRfc, string strRecPais, string strRecNombre, string strRecCalle,
            string strRecNoExterior, string strRecNoInterior, string strRecColonia, string iRecCodigoPostal,
            string strRecMunicipio, string strRecEstado, string strRecLocalidad, string strRecReferencia,
            string strRutaCertificado, string strRutaLlave, string strContrasenaLlave, List<string[]> htImpTrasl,
            List<string[]> htImpRet, List<string[]> htConceptos, string strRutaRpx, string strRutaAlmacen,
            string strAddenda, string strLogotipoRpx, bool bValidarCSD, string rutaPAC, string usuarioPAC,
            string passwordPAC, long iComp = 0, string TipoCambio = StringHelper.Vacio, string Moneda = StringHelper.Vacio, EnumTipoComprobanteEmitir tipoComprobanteEmitir = EnumTipoComprobanteEmitir.Normal,
            int tipoAddenda = 0, int idEmpresa = 0, bool esInterfaz = false,
            string razones = StringHelper.Vacio, string etiquetaIVA = StringHelper.Vacio, string etiquetaISR = StringHelper.Vacio,
            string etiquetaIVARetenido = StringHelper.Vacio, string etiquetaIEPS = StringHelper.Vacio,
            string razonCliente = StringHelper.Vacio, string[] etiquetasExtras = null, bool esVistaPrevia = false, string observacionesCancelacion = StringHelper.Vacio,
            string strXMLComplemento = StringHelper.Vacio, int tipoComplemento = 0, IList<string> regimenesFiscales = null, int numeroRegistrosPagina = 0,
            string etiquetaRetencionLocal = StringHelper.Vacio, List<string[]> impRetLocal = null, string nombreImpuestoRetencionLocal = StringHelper.Vacio, List<string[]> htImpLoc = null,
            string nombreImpuestoTrasladadoLocal = StringHelper.Vacio, string regimenFiscal = StringHelper.Vacio, string numeroCuenta = StringHelper.Vacio, string horaVistaPrevia = StringHelper.Vacio, bool permiteActualizar = false, bool imprimir24Horas = false,
            DateTime? fechaCancelacion = null, string etiquetaILT = StringHelper.Vacio, bool noGenerarPDF = false, bool bEsAmortizacion = false, int idSucursal = 0, decimal montoFolioFiscalOriginal = 0,
            DateTime? fechaFolioFiscalOriginal = null, string folioFiscalOriginal = StringHelper.Vacio, string retencionDevolucionArticulo = StringHelper.Vacio, string strFormatoCantidad = StringHelper.Vacio,
            decimal totalSincargos = 0, Hashtable datoscartaporte = null, Hashtable textosSubtotales = null, bool mostrarRetencionDevolucionArticulo = false, object inforMedica = null,
            string leyendaReguardo = StringHelper.Vacio, int numeroHojaLeyendaResguardo = 0, bool esPruebaCFDI = false, List<string[]> listaInformacionAduanera = null, object comercioExterior = null,
            bool noImprimirFechaCancelacion = false, bool noImprimirCondicionesDePago = false, string strSegundoFormato = StringHelper.Vacio, string usoCFDIClave = StringHelper.Vacio,
            List<string[]> htImpTraslDetalle = null, string regimenFiscalClave = StringHelper.Vacio, string regimenFiscalNombre = StringHelper.Vacio,
            List<string[]> htImpRetDetalle = null, string claveTipoRelacionSAT = StringHelper.Vacio, IList<string> uuidRelacionados = null, bool esComplementoPago = false, string codigoPostalEmision = StringHelper.Vacio, bool esVentaGlobal = false,
            decimal dAmortizacionGobierno = 0, decimal dRetencionGobierno = 0, string strXmlComplemento2 = StringHelper.Vacio, int tipoComplemento2 = 0, string tokenInfinito = StringHelper.Vacio, bool esDemo = false, string strRegimenFiscalReceptor = StringHelper.Vacio,
            string strPeriodicidadFacturaGlobal = StringHelper.Vacio, string strMesesFacturaGlobal = StringHelper.Vacio, int anioFacturaGlobal = 0, int idExportacion = (int)ClaveExportacion.NoAplica, bool usaCFDI40 = false, int idCliente = 0, bool bNoTotales = false, bool editoNombreFactura = false)
        {
            // The int is cast to the enum without a range check, so an unknown number goes on as
            // that raw value and Documento later treats it as Ingreso.
            TipoComprobante tipo = (TipoComprobante)iTipoComprobante;
            Comprobante com;
            // CFD 2.x branch: uses the constructor that takes the approval number and year and
            // fixes version "2.2". The approval number is narrowed from long to int for that
            // constructor; the full value is set again below.
            if (tipoComprobanteEmitir == EnumTipoComprobanteEmitir.CFD)
            {
                com = new Comprobante(strFolio, dtFecha, (int)iNoAprobacion, iAnoAprobacion, strFormaDePago, dSubtotal, dTotal, tipo, iIdDoc, strSerie,
                    strCondPago, dDescuento, strMotDscto, strMetodoDePago, 0, idEmpresa, "2.2", numeroCuenta, Moneda);
            }
            else
            {
                // El recibo se emite como CFDI 3.2; la emisión ordinaria, la factura de ingreso y la del servicio web
                // con el esquema vigente (3.3, o 4.0 con usaCFDI40).
                bool esVersion33 = tipoComprobanteEmitir != EnumTipoComprobanteEmitir.ReciboDePago && tipoComprobanteEmitir != EnumTipoComprobanteEmitir.CFDI;
                com = new Comprobante(strFolio, dtFecha, strFormaDePago, dSubtotal, dTotal, tipo, iIdDoc, strSerie, strCondPago, dDescuento,
                    strMotDscto, strMetodoDePago, 0, TipoCambio, Moneda, regimenFiscal, numeroCuenta, idEmpresa, idSucursal, esVersion33);
                // 4.0 is only applied on top of the 3.3 path; a ReciboDePago or CFDI emission
                // keeps the version its constructor chose even when usaCFDI40 is true.
                if (esVersion33 && usaCFDI40)
                {
                    com.Version = "4.0";
                }
            }
            // These assignments run after either constructor, so both branches carry approval
            // data, branch, export key, relations, original-folio data and global-invoice period.
            com.NoAprobacion = iNoAprobacion;
            com.AnoAprobacion = iAnoAprobacion;
            com.IdSucursal = idSucursal;
            com.Exportacion = idExportacion;
            com.TipoRelacion = claveTipoRelacionSAT;
            com.UuidRelacionados = uuidRelacionados;
            com.FolioFiscalOriginal = folioFiscalOriginal;
            com.FechaFolioFiscalOriginal = fechaFolioFiscalOriginal;
            com.MontoFolioFiscalOriginal = montoFolioFiscalOriginal;
            com.PeriodicidadFacturaGlobal = strPeriodicidadFacturaGlobal;
            com.MesesFacturaGlobal = strMesesFacturaGlobal;
            // A year of 0 or less leaves the attribute empty instead of writing "0".
            com.AnioFacturaGlobal = anioFacturaGlobal > 0 ? anioFacturaGlobal.ToString() : "";
            com.LugarExpedicion = codigoPostalEmision;

            // The emitter always receives the regime key and name passed in;
            // bMismoDomicilioExpedicion also decides below whether a separate issue address is
            // added.
            com.AgregarEmisor(strEmiRfc, strEmiNombre, strEmiCalle, strEmiMunicipio, strEmiEstado, strEmiPais, iEmiCodigoPostal,
                strEmiNoExterior, strEmiNoInterior, strEmiColonia, strEmiLocalidad, strEmiReferencia, bMismoDomicilioExpedicion, true,
                regimenFiscalClave, regimenFiscalNombre);
            // A separate issue address is only added when it differs from the emitter's and a
            // country is given; with an empty country it is left out even if the other fields are
            // filled.
            if (!bMismoDomicilioExpedicion && !string.IsNullOrEmpty(strExpPais))
            {
                com.AgregarExpedicion(strExpPais, strExpCalle, strExpNoExterior, strExpNoInterior, strExpColonia, iExpCodigoPostal,
                    strExpMunicipio, strExpEstado, strExpLocalidad, strExpReferencia);
            }
            // An empty receptor regime becomes null rather than an empty string, so the voucher
            // gets no value for it.
            com.AgregarReceptor(strRecRfc, strRecPais, strRecNombre, strRecCalle, strRecNoExterior, strRecNoInterior, strRecColonia,
                iRecCodigoPostal, strRecMunicipio, strRecEstado, strRecLocalidad, strRecReferencia, usoCFDIClave, true,
                string.IsNullOrEmpty(strRegimenFiscalReceptor) ? null : strRegimenFiscalReceptor);

            // Conceptos: cantidad, descripción, valor unitario, importe, unidad, no. de identificación, renglón,
            // pedimento, fecha, aduana, cuenta predial, -, campos uno a cuatro, % de descuento, total, subtotal,
            // valor unitario bruto, clave SAT del producto, clave SAT de la unidad, monto del descuento.
            foreach (string[] c in htConceptos ?? new List<string[]>())
            {
                // Columns 0 to 3 are indexed directly, so a row shorter than four items throws
                // IndexOutOfRangeException. The others go through Valor and default to "" (or 0
                // for the discount amount in column 22). Columns 12–16 go as text, column 10
                // (cuenta predial) becomes null when empty, and 20–21 carry the SAT keys. Columns
                // 6, 17, 18 and 19 are not read here. The order of rows matters because the tax
                // detail lists below point at concepts by position.
                Concepto concepto = com.AgregarConcepto(Decimal(c[0]), c[1], Decimal(c[2]), Decimal(c[3]), Valor(c, 4) ?? "", Valor(c, 5) ?? "", 0,
                    Valor(c, 12) ?? "", Valor(c, 13) ?? "", Valor(c, 14) ?? "", Valor(c, 15) ?? "", Valor(c, 16) ?? "", "", false,
                    string.IsNullOrEmpty(Valor(c, 10)) ? null : c[10], Decimal(Valor(c, 22)), null, Valor(c, 20) ?? "", Valor(c, 21) ?? "");
                // Customs data is only attached when column 7 (pedimento) has a value. Its date in
                // column 8 is parsed with the current culture and becomes null if it does not
                // parse; the customs office goes as given.
                if (!string.IsNullOrEmpty(Valor(c, 7)))
                {
                    DateTime fechaPedimento;
                    concepto.AgregarInformacionAduanera(c[7], DateTime.TryParse(Valor(c, 8), out fechaPedimento) ? fechaPedimento : (DateTime?)null, Valor(c, 9));
                }
            }
            // Impuestos de cada concepto: impuesto, importe, tasa o cuota, -, renglón, clave, "E" si exento, base.
            foreach (string[] t in htImpTraslDetalle ?? new List<string[]>())
            {
                // Column 4 is the zero-based position of the concept in com.Conceptos, in the
                // order htConceptos added them. "0" means the first concept. A non-numeric or
                // out-of-range value throws, stopping the whole emission before anything is
                // sealed.
                Concepto concepto = com.Conceptos[int.Parse(t[4])];
                // Impuesto and its list are created on first use, so several tax rows with the
                // same position accumulate on one concept.
                if (concepto.Impuesto == null) concepto.Impuesto = new Impuesto();
                if (concepto.Impuesto.Traslados == null) concepto.Impuesto.Traslados = new List<ImpuestoTraslado>();
                // Only an exact "E" in column 6 marks the tax as exempt, which sets TipoFactor to
                // "Exento"; every other row is "Tasa". A missing base in column 7 becomes 0.
                bool exento = Valor(t, 6) == "E";
                concepto.Impuesto.Traslados.Add(new ImpuestoTraslado
                {
                    Impuesto = TipoTraslado(t[0]),
                    Importe = Decimal(t[1]),
                    Tasa = Decimal(t[2]),
                    ClaveImpuesto = Valor(t, 5),
                    TipoFactor = exento ? "Exento" : "Tasa",
                    EsExcento = exento,
                    BaseImporte = Decimal(Valor(t, 7))
                });
            }
            // Retenciones de cada concepto: clave, importe, tasa, renglón.
            foreach (string[] r in htImpRetDetalle ?? new List<string[]>())
            {
                // Column 3 is the zero-based concept position, with the same rules as for
                // transferred taxes.
                Concepto concepto = com.Conceptos[int.Parse(r[3])];
                if (concepto.Impuesto == null) concepto.Impuesto = new Impuesto();
                if (concepto.Impuesto.Retenciones == null) concepto.Impuesto.Retenciones = new List<ImpuestoRetencion>();
                // The retention base is not read from the row. It is computed from the concept:
                // Importe 1000 with Descuento 100 gives a base of 900. ClaveImpuesto keeps column
                // 0 as written, whether a name or a code.
                concepto.Impuesto.Retenciones.Add(new ImpuestoRetencion
                {
                    Impuesto = TipoRetencion(r[0]),
                    Importe = Decimal(r[1]),
                    Tasa = Decimal(r[2]),
                    ClaveImpuesto = r[0],
                    TipoFactor = "Tasa",
                    BaseImporte = concepto.Importe - concepto.Descuento
                });
            }
            // Impuestos del comprobante: impuesto, importe, tasa, base, "E" si exento; retenciones: impuesto, importe, tasa.
            foreach (string[] t in htImpTrasl ?? new List<string[]>())
            {
                // Voucher-level transfers: column 3 (the base) is not passed; column 4 equal to
                // "E" both names the factor "Exento" and sets the exempt flag.
                com.AgregarImpuestoTraslado(TipoTraslado(t[0]), Decimal(t[1]), Decimal(t[2]), Valor(t, 4) == "E" ? "Exento" : "Tasa", Valor(t, 4) == "E");
            }
            foreach (string[] r in htImpRet ?? new List<string[]>())
            {
                // Voucher-level retentions pass only columns 0 to 2.
                com.AgregarImpuestoRetencion(TipoRetencion(r[0]), Decimal(r[1]), Decimal(r[2]));
            }
            foreach (string[] l in htImpLoc ?? new List<string[]>())
            {
                // Local taxes pass columns 1 and 2 as decimals; column 0 is not read, and missing
                // columns become 0 through Valor and Decimal.
                com.AgregarImpuestoTrasladoLocal(Decimal(Valor(l, 1)), Decimal(Valor(l, 2)));
            }

            // Settings for the sealing and stamping step are passed by string key. Flags such as
            // ValidarCSD, esVistaPrevia, NoGenerarPDF and usaCFDI40 go in as bool, but esDemoCfdi
            // and esFacturaGlobal go in as the text "True" or "False".
            DatosExternos oDe = new DatosExternos();
            oDe["RutaCertificado"] = strRutaCertificado;
            oDe["RutaLlavePrivada"] = strRutaLlave;
            oDe["ContrasenaLlavePrivada"] = strContrasenaLlave;
            oDe["ValidarCSD"] = bValidarCSD;
            oDe["RutaAlmacen"] = strRutaAlmacen;
            oDe["RutaRpx"] = strRutaRpx;
            oDe["RutaLogotipoRpx"] = strLogotipoRpx;
            oDe["PAC"] = rutaPAC;
            oDe["usuarioPAC"] = usuarioPAC;
            oDe["passwordPAC"] = passwordPAC;
            oDe["tokenInfinito"] = tokenInfinito;
            oDe["esDemoCfdi"] = esDemo.ToString();
            oDe["esVistaPrevia"] = esVistaPrevia;
            oDe["horaVistaPrevia"] = horaVistaPrevia;
            oDe["NoGenerarPDF"] = noGenerarPDF;
            oDe["Razones"] = razones;
            oDe["TipoAddenda"] = tipoAddenda;
            oDe["Addenda"] = strAddenda;
            oDe["TipoComplemento"] = tipoComplemento;
            oDe["Complemento"] = strXMLComplemento;
            oDe["TipoComplemento2"] = tipoComplemento2;
            oDe["Complemento2"] = strXmlComplemento2;
            oDe["codigoPostalEmision"] = codigoPostalEmision;
            oDe["esFacturaGlobal"] = esVentaGlobal.ToString();
            oDe["usaCFDI40"] = usaCFDI40;
            // Read from the voucher's own TipoComprobanteEmitir as set by its constructor, not
            // from the tipoComprobanteEmitir parameter.
            oDe["TimbrarVersion33"] = com.TipoComprobanteEmitir == EnumTipoComprobanteEmitir.CFDI33;
            // The key is only present when a foreign-trade object was given.
            if (comercioExterior != null)
            {
                oDe["complementoComercioExterior"] = comercioExterior;
            }

            // Sealing, stamping and saving all happen inside GuardarCFD on the request's
            // transaction. The method returns nothing, and any exception from that step reaches
            // the caller unchanged.
            Documento(tipo).GuardarCFD(Transaccion(), oDe, com);
        }

        /// <summary>
        /// Los importes de un recibo de nómina guardado, leídos de su complemento de nómina: percepciones, deducciones,
        /// ISR retenido (impuestos retenidos de las deducciones), subsidio para el empleo (otros pagos de tipo 002) y sus fechas.
        /// </summary>
        public Comprobante CalcularNomina(Comprobante compr)
        {
            // Mutates and returns the voucher passed in. With no stored XML, or no Nomina node
            // under Complemento, it comes back untouched.
            if (string.IsNullOrEmpty(compr.ArchivoXML)) return compr;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(compr.ArchivoXML);
            // local-name() ignores namespace prefixes, so the node is found whatever prefix the
            // XML uses; only the first Nomina node is read.
            XmlElement nomina = doc.SelectSingleNode("//*[local-name()='Complemento']/*[local-name()='Nomina']") as XmlElement;
            if (nomina == null) return compr;

            compr.Percepciones = Decimal(nomina.GetAttribute("TotalPercepciones"));
            compr.Deducciones = Decimal(nomina.GetAttribute("TotalDeducciones"));
            XmlElement deducciones = nomina.SelectSingleNode("*[local-name()='Deducciones']") as XmlElement;
            // With no Deducciones node the withheld ISR is 0; a missing attribute also gives 0
            // through Decimal.
            compr.ISRNomina = deducciones == null ? 0m : Decimal(deducciones.GetAttribute("TotalImpuestosRetenidos"));
            // Adds the Importe of each OtroPago whose TipoOtroPago is "002": two such nodes of
            // 100.00 and 50.00 give 150.00. No match gives 0.
            compr.SubsidioEmpleo = nomina.SelectNodes("*[local-name()='OtrosPagos']/*[local-name()='OtroPago'][@TipoOtroPago='002']")
                .Cast<XmlElement>().Sum(o => Decimal(o.GetAttribute("Importe")));
            DateTime fecha;
            // Dates are parsed with the invariant culture; a date that does not parse leaves the
            // voucher's previous value in place.
            if (DateTime.TryParse(nomina.GetAttribute("FechaPago"), CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha)) compr.FechaGeneradoNomina = fecha;
            if (DateTime.TryParse(nomina.GetAttribute("FechaInicialPago"), CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha)) compr.FechaInicialPagoNomina = fecha;
            return compr;
        }

        public string TextoValidacionParse(string strTipoVal, string strVal)
        {
            // ("Sello", "true") gives "Sello: Válido"; null, empty, "1" or any text other than
            // "True" in any case gives "No válido".
            bool valido = !string.IsNullOrEmpty(strVal) && strVal.Equals("True", StringComparison.OrdinalIgnoreCase);
            return strTipoVal + ": " + (valido ? "Válido" : "No válido");
        }

        #endregion

        #region Cancelar y cambiar estatus

        public void Cancelar(string strEmiRfc, string strFolio, long iNoAprobacion, string strSerie, int iAnoAprobacion, string strComentario, string strRutaRpx,
                      string strLogotipoRpx, string strRutaAlmacen, string rutaCer = StringHelper.Vacio, string rutaKey = StringHelper.Vacio, string contrasenaCSD = StringHelper.Vacio, string PAC = StringHelper.Vacio, string usuarioPAC = StringHelper.Vacio, string contrasenaPAC = StringHelper.Vacio,
                      string razonCliente = StringHelper.Vacio, DateTime? fechaCancelacion = null, string observacionesCancelacion = StringHelper.Vacio, int numeroRegistrosPagina = 0,
                      bool noGenerarPdf = false, string uuid = StringHelper.Vacio, bool noUsarCancelacionAsincrona = false, string tokenInfinito = StringHelper.Vacio, bool esDemo = false, string motivoCancelacionSAT = StringHelper.Vacio, string folioSustitucionSAT = StringHelper.Vacio, bool nocancelarensat = false)
        {
            // Captured before the lookup so the status change at the end uses it; ConsultarCFD
            // gets its own through ObtenerComprobantes.
            SqlTransaction trans = Transaccion();
            // Only a voucher in force is looked up, so an already cancelled voucher is not found
            // and the call throws below instead of cancelling twice.
            Comprobante com = ConsultarCFD(strEmiRfc, strFolio, iNoAprobacion, strSerie, iAnoAprobacion, EstatusDoc.Vigente);
            if (com == null)
            {
                throw new CFDException("No se encontró el comprobante " + strSerie + strFolio + " de " + strEmiRfc + " para cancelar.");
            }

            // The PAC and SAT step runs only for a stamped voucher (non-empty UUID) that is not a
            // CFD 2.x, and only when nocancelarensat is false. Otherwise only the stored status
            // changes.
            if (!nocancelarensat && !string.IsNullOrEmpty(com.UUID) && com.TipoComprobanteEmitir != EnumTipoComprobanteEmitir.CFD)
            {
                DatosExternos oDe = new DatosExternos();
                oDe["PAC"] = PAC;
                oDe["usuarioPAC"] = usuarioPAC;
                oDe["passwordPAC"] = contrasenaPAC;
                oDe["ContrasenaCSD"] = contrasenaCSD;
                oDe["RutaCer"] = rutaCer;
                oDe["RutaKey"] = rutaKey;
                // Motive "02" is sent when the caller gives none; the substitution folio goes as
                // "" when null.
                oDe["MotivoCancelacionSAT"] = string.IsNullOrEmpty(motivoCancelacionSAT) ? "02" : motivoCancelacionSAT;
                oDe["FolioSustitucionSAT"] = folioSustitucionSAT ?? "";
                oDe["tokenInfinito"] = tokenInfinito;
                oDe["esDemoCfdi"] = esDemo.ToString();
                // An explicit uuid argument overrides the stored one, so a different UUID from the
                // row found can be cancelled.
                oDe["uuidCancelar"] = string.IsNullOrEmpty(uuid) ? com.UUID : uuid;
                // The cancellation date defaults to now; the status change below takes its own
                // DateTime.Now, which can differ by a few milliseconds.
                oDe["fechaCancelacionCFDI"] = fechaCancelacion ?? DateTime.Now;
                if (noUsarCancelacionAsincrona)
                {
                    oDe["noUsarCancelacionAsincrona"] = false;
                }
                // If the PAC call throws, the status change below is never reached, so the stored
                // voucher stays in force.
                Documento(com.TipoDeComprobante).CancelarCFDI(oDe, com);
            }

            // Runs for every voucher found, including CFD 2.x and unstamped ones that skipped the
            // PAC step.
            _DAO.CambiarEstatus(com.Id, EstatusDoc.Cancelado, strComentario, trans, fechaCancelacion ?? DateTime.Now);
        }

        public void CambiarEstatus(string strEmiRfc, string strFolio, int iNoAprobacion, string strSerie, int iAnoAprobacion, EstatusDoc eEstatus, string strComentario)
        {
            // Looks the voucher up by its key fields; unlike the other overload no transaction is
            // passed from here.
            _DAO.CambiarEstatus(strEmiRfc, strFolio, iNoAprobacion, strSerie, iAnoAprobacion, eEstatus, strComentario);
        }

        public void CambiarEstatus(long id, EstatusDoc eEstatus, string strComentario, DateTime? fechaCancelacion = null)
        {
            // Uses the request's transaction; a null fechaCancelacion goes to the DAO as null.
            _DAO.CambiarEstatus(id, eEstatus, strComentario, Transaccion(), fechaCancelacion);
        }

        public void ActualizarDatosCancelacionCFDI(long idCfdi, bool sincronizadoSAT, string mensaje, string cadenaConexion,
            SqlTransaction sqltran = null, string idCancelacionAsincrona = StringHelper.Vacio, int segundosCancelar = 0)
        {
            // El mensaje del SAT queda como comentario; la cancelación confirmada por el SAT deja el comprobante cancelado.
            SqlTransaction trans = sqltran ?? Transaccion();
            // The estatus clause is only added when the SAT confirmed the cancellation; otherwise
            // only the comment is written. A null message is stored as "". The transaction is the
            // caller's when given, else the request's.
            SqlCommand cmd = new SqlCommand("update tblCFD set estatusComentario = @mensaje" + (sincronizadoSAT ? ", estatus = @estatus" : "") + " where id = @id",
                trans.Connection, trans);
            cmd.Parameters.AddWithValue("@mensaje", mensaje ?? "");
            cmd.Parameters.AddWithValue("@estatus", (int)EstatusDoc.Cancelado);
            cmd.Parameters.AddWithValue("@id", idCfdi);
            cmd.ExecuteNonQuery();
        }

        public List<ComprobanteDTO> BuscarComprobantesCancelacion()
        {
            // Los comprobantes emitidos con timbre cuya cancelación está pedida y aún no la confirma el SAT.
            IList<Comprobante> lista = ObtenerComprobantes(emitidos: true, estatusDocumento: EstatusDoc.Cancelado);
            // Loads every cancelled emitted voucher with no paging and filters in memory. Each one
            // must have Emisor and Receptor loaded for the DTO mapping.
            return lista.Where(c => !string.IsNullOrEmpty(c.UUID) && c.EstatusCanceladoSAT == 0)
                .Select(c => new ComprobanteDTO
                {
                    Id = c.Id,
                    UUID = c.UUID,
                    Serie = c.Serie,
                    Folio = c.Folio,
                    Emision = c.Fecha,
                    EmisorNombre = c.Emisor.Nombre,
                    EmisorRFC = c.Emisor.Rfc,
                    ReceptorNombre = c.Receptor.Nombre,
                    ReceptorRFC = c.Receptor.Rfc,
                    Total = c.Total,
                    estatusCanceladoSAT = c.EstatusCanceladoSAT
                }).ToList();
        }

        public string ReenviarCancelacion(CFDIConsultarRelacion parametros)
        {
            // Cancels the given UUIDs in one batch directly against the SAT, through the provider
            // name fixed here, with the current time as the cancellation date. A null result gives
            // "".
            CFDIResultadoCancelacion resultado = ComprobanteFiscalBase.CancelarDirectoSATBatch(parametros.Uuids, parametros.RfcEmisor, "VelleLio.CFDI.PAC_SW",
                parametros.Usuario, parametros.Password, parametros.ContrasenaCSD, parametros.RutaCer, parametros.RutaKey, DateTime.Now);
            return resultado == null ? "" : resultado.Mensaje;
        }

        public void AceptarRechazarSolicitudes(IList<CfdiAceptadoRechazado> lista, CFDIConsultarRelacion parametros)
        {
            ComprobanteFiscalBase.AceptarRechazarSolicitudes(lista, parametros);
        }

        public IList<Comprobante> ObtenerSolicitudesPendientes(string usuario, string password, string rfcReceptor)
        {
            // Each pending UUID becomes a skeleton Comprobante carrying only the UUID and the
            // receptor RFC passed in.
            return ComprobanteFiscalBase.ObtenerSolicitudesPendientes(usuario, password, rfcReceptor)
                .Select(uuid => new Comprobante { UUID = uuid, Receptor = new Receptor { Rfc = rfcReceptor } }).ToList();
        }

        public IList<string> ObtenerUUIDsRelacionados(CFDIConsultarRelacion cfdiConsultar)
        {
            return ComprobanteFiscalBase.ObtenerUUIDsRelacionados(cfdiConsultar);
        }

        public CfdiEstadoSAT VerificarEstadoCfdiPAC(string rfcEmisor, string rfcReceptor, decimal total, string uuid, string usuario, bool esDemo = false)
        {
            return ComprobanteFiscalBase.VerificarEstadoCfdiPAC(rfcEmisor, rfcReceptor, total, uuid, usuario, esDemo);
        }

        public Infraestructure.WS_CONSULTA_SAT.Acuse VerificaEstadoCancelacionSAT(string rfcEmisor, string rfcReceptor, decimal total, string uuid)
        {
            // Passes an empty user; unlike VerificaExistenciaCFDISAT it reads the answer without a
            // null check, so a null answer throws here.
            CfdiEstadoSAT estado = VerificarEstadoCfdiPAC(rfcEmisor, rfcReceptor, total, uuid, "");
            return new Infraestructure.WS_CONSULTA_SAT.Acuse { CodigoEstatus = estado.CodigoEstatus, Estado = estado.Estado };
        }

        public bool VerificaEstadoCFDIenSAT(string rfcEmisor, string rfcReceptor, decimal total, string uuid, string serie, string folio)
        {
            // True only for "Vigente"; a cancelled voucher, one not found or an empty answer all
            // give false.
            return VerificaExistenciaCFDISAT(rfcEmisor, rfcReceptor, total, uuid) == 1;
        }

        /// <summary>1 vigente, 2 cancelado, 0 no encontrado en el SAT.</summary>
        public int VerificaExistenciaCFDISAT(string rfcEmisor, string rfcReceptor, decimal total, string uuid)
        {
            CfdiEstadoSAT estado = VerificarEstadoCfdiPAC(rfcEmisor, rfcReceptor, total, uuid, "");
            if (estado == null || string.IsNullOrEmpty(estado.Estado)) return 0;
            // The comparison ignores case, so "vigente" gives 1; text such as "No Encontrado"
            // falls through to 0.
            if (estado.Estado.Equals("Vigente", StringComparison.OrdinalIgnoreCase)) return 1;
            if (estado.Estado.Equals("Cancelado", StringComparison.OrdinalIgnoreCase)) return 2;
            return 0;
        }

        #endregion

        #region Leer XML

        /// <summary>Lee un XML de CFD/CFDI (su ruta, o su texto con esRuta en false) en un Comprobante.</summary>
        public static Comprobante XmlToComprobante(string path, bool esRuta = true)
        {
            return CFDDAO.XmlToComprobante(path, esRuta);
        }

        /// <summary>The payroll receipts of a CFDI's XML: one per Nomina complement (nomina12), none for another voucher.</summary>
        public IList<ReciboNomina> XmlNominaToComprobante(string strXML)
        {
            // The XML is read twice: first into a Comprobante just to test EsNomina, then as a raw
            // document for the payroll nodes. Non-payroll vouchers return an empty list.
            Comprobante com = XmlToComprobante(strXML, false);
            var recibos = new List<ReciboNomina>();
            if (!com.EsNomina) return recibos;
            var doc = new XmlDocument();
            doc.LoadXml(strXML);
            // The root element must be Comprobante; with another root this is null and the next
            // lines throw NullReferenceException.
            XmlNode cfdi = doc.SelectSingleNode("*[local-name()='Comprobante']");
            // A missing node or attribute reads as "", so an XML without TimbreFiscalDigital gives
            // an empty Uuid instead of failing.
            Func<XmlNode, string, string> a = (n, nombre) => n == null || n.Attributes[nombre] == null ? "" : n.Attributes[nombre].Value;
            // Empty becomes 0, but non-numeric text throws FormatException from decimal.Parse,
            // unlike the class's Decimal helper, which would give 0.
            Func<XmlNode, string, decimal> d = (n, nombre) => a(n, nombre) == "" ? 0 : decimal.Parse(a(n, nombre), CultureInfo.InvariantCulture);
            XmlNode emisor = cfdi.SelectSingleNode("*[local-name()='Emisor']"), receptor = cfdi.SelectSingleNode("*[local-name()='Receptor']");
            XmlNode timbre = cfdi.SelectSingleNode("*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']");
            // One receipt per Nomina node. Header fields (serie, folio, date, UUID, Neto from the
            // voucher Total and both RFCs) repeat on every receipt from the same XML.
            foreach (XmlNode nomina in cfdi.SelectNodes("*[local-name()='Complemento']/*[local-name()='Nomina']"))
            {
                XmlNode patron = nomina.SelectSingleNode("*[local-name()='Emisor']"), empleado = nomina.SelectSingleNode("*[local-name()='Receptor']");
                var recibo = new ReciboNomina
                {
                    Serie = a(cfdi, "Serie"), Folio = a(cfdi, "Folio"), Fecha = a(cfdi, "Fecha"), Uuid = a(timbre, "UUID"), Neto = d(cfdi, "Total"),
                    EmisorRfc = a(emisor, "Rfc"), EmisorNombre = a(emisor, "Nombre"), RegistroPatronal = a(patron, "RegistroPatronal"),
                    ReceptorRfc = a(receptor, "Rfc"), ReceptorNombre = a(receptor, "Nombre"), Curp = a(empleado, "Curp"),
                    NumSeguridadSocial = a(empleado, "NumSeguridadSocial"), NumEmpleado = a(empleado, "NumEmpleado"),
                    Departamento = a(empleado, "Departamento"), Puesto = a(empleado, "Puesto"), TipoNomina = a(nomina, "TipoNomina"),
                    FechaPago = a(nomina, "FechaPago"), FechaInicialPago = a(nomina, "FechaInicialPago"), FechaFinalPago = a(nomina, "FechaFinalPago"),
                    NumDiasPagados = d(nomina, "NumDiasPagados"), TotalPercepciones = d(nomina, "TotalPercepciones"),
                    TotalDeducciones = d(nomina, "TotalDeducciones"), TotalOtrosPagos = d(nomina, "TotalOtrosPagos"),
                    Conceptos = new List<ReciboNominaConcepto>(),
                };
                // A perception's Importe is computed as gravado plus exento: 1000 gravado and 250
                // exento give 1250.
                foreach (XmlNode n in nomina.SelectNodes("*[local-name()='Percepciones']/*[local-name()='Percepcion']"))
                    recibo.Conceptos.Add(new ReciboNominaConcepto { Tipo = "PERCEPCION", Clave = a(n, "Clave"), Concepto = a(n, "Concepto"),
                        ImporteGravado = d(n, "ImporteGravado"), ImporteExento = d(n, "ImporteExento"), Importe = d(n, "ImporteGravado") + d(n, "ImporteExento") });
                // Deductions and other payments take their Importe attribute as is and have no
                // gravado or exento split.
                foreach (XmlNode n in nomina.SelectNodes("*[local-name()='Deducciones']/*[local-name()='Deduccion']"))
                    recibo.Conceptos.Add(new ReciboNominaConcepto { Tipo = "DEDUCCION", Clave = a(n, "Clave"), Concepto = a(n, "Concepto"), Importe = d(n, "Importe") });
                foreach (XmlNode n in nomina.SelectNodes("*[local-name()='OtrosPagos']/*[local-name()='OtroPago']"))
                    recibo.Conceptos.Add(new ReciboNominaConcepto { Tipo = "OTRO PAGO", Clave = a(n, "Clave"), Concepto = a(n, "Concepto"), Importe = d(n, "Importe") });
                recibos.Add(recibo);
            }
            return recibos;
        }

        public void ExtensionXmlValida(PostedFile postedFile)
        {
            // Accepts ".xml" or ".zip" in any case. A null file name is checked as "" and throws,
            // and the message says "no es un XML" even for other file types.
            if (!Path.GetExtension(postedFile.FileName ?? "").Equals(".xml", StringComparison.OrdinalIgnoreCase)
                && !Path.GetExtension(postedFile.FileName ?? "").Equals(".zip", StringComparison.OrdinalIgnoreCase))
            {
                throw new CFDException("El archivo " + postedFile.FileName + " no es un XML.");
            }
        }

        /// <summary>Los XML del archivo subido (un XML, o un ZIP de XML), leídos como comprobantes.</summary>
        private static IList<string> LeerXmls(PostedFile postedFile)
        {
            List<string> xmls = new List<string>();
            // A ZIP is recognized only by its extension; only its entries whose names end in
            // ".xml" are read, and other entries are ignored.
            if (Path.GetExtension(postedFile.FileName ?? "").Equals(".zip", StringComparison.OrdinalIgnoreCase))
            {
                using (ZipFile zip = ZipFile.Read(postedFile.FileFisic))
                {
                    foreach (ZipEntry entrada in zip.Where(e => e.FileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)))
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            entrada.Extract(ms);
                            // Always decoded as UTF-8 whatever the XML declares. The leading
                            // byte-order mark survives GetString as a U+FEFF character, so it is
                            // trimmed before the XML parser sees it.
                            xmls.Add(Encoding.UTF8.GetString(ms.ToArray()).TrimStart('\uFEFF'));
                        }
                    }
                }
            }
            else
            {
                // A plain file is read whole as one XML. Disposing the reader also closes the
                // uploaded stream.
                using (StreamReader lector = new StreamReader(postedFile.FileFisic, Encoding.UTF8))
                {
                    xmls.Add(lector.ReadToEnd().TrimStart('\uFEFF'));
                }
            }
            return xmls;
        }

        public IList<Comprobante> VistaPreviaXmlRecividos(PostedFile postedFile, ref int totalComprobantes, ref decimal montoComprobantes)
        {
            ExtensionXmlValida(postedFile);
            // Parses only; nothing is saved. One malformed XML throws and aborts the whole
            // preview.
            IList<Comprobante> lista = LeerXmls(postedFile).Select(x => CFDDAO.XmlToComprobante(x, false)).ToList();
            totalComprobantes = lista.Count;
            // Two vouchers with totals 116.00 and 58.00 give a count of 2 and an amount of 174.00.
            montoComprobantes = lista.Sum(c => c.Total);
            return lista;
        }

        public List<long> AlmacenarCFDRecibidos(Array xmls, bool emitido = false, int idEmpresa = 0, int idSucursal = 0, bool esMigracion = false)
        {
            SqlTransaction trans = Transaccion();
            List<long> ids = new List<long>();
            foreach (object x in xmls)
            {
                // Non-string elements are converted with Convert.ToString.
                string xml = x as string ?? Convert.ToString(x);
                Comprobante leido = CFDDAO.XmlToComprobante(xml, false);
                // Only these two exact declaration spellings are removed; a declaration with
                // single quotes, another encoding or a standalone attribute stays. The ZIP and
                // mail methods add a UTF-8 declaration back, so the stored text is kept without
                // one.
                leido.ArchivoXML = xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "").TrimStart();
                leido.Emitido = emitido;
                // When the XML gives no name, the name becomes emitter RFC, "_", serie+folio, "_",
                // receptor RFC: for serie A, folio 15 it is E_A15_R.
                leido.NombreArchivo = string.IsNullOrEmpty(leido.NombreArchivo) ? (leido.Emisor.Rfc + "_" + leido.Serie + leido.Folio + "_" + leido.Receptor.Rfc) : leido.NombreArchivo;
                // Relative folder "yyyy/MM/dd/" from the voucher date, with forward slashes;
                // RutaArchivo later joins it under Emitidos or Recibidos.
                leido.RutaFisica = leido.Fecha.ToString("yyyy'/'MM'/'dd'/'");
                // Save and status change share one transaction. Emitted vouchers are marked in
                // force and received ones Recibido, with comment "OK". No UUID lookup is made
                // here, so the same XML stored twice gives two rows; DescargaMasivaSAT checks the
                // UUID before calling.
                long id = _DAO.Save(leido, trans).Id;
                _DAO.CambiarEstatus(id, emitido ? EstatusDoc.Vigente : EstatusDoc.Recibido, "OK", trans);
                ids.Add(id);
            }
            return ids;
        }

        public string RecibirValidarCFD(string strXml, string strRutaAlmacen)
        {
            Comprobante com = CFDDAO.XmlToComprobante(strXml, false);
            // Folder under the store root: Recibidos/yyyy/MM/dd of the voucher date;
            // CreateDirectory does nothing when it already exists.
            string carpeta = Path.Combine(strRutaAlmacen, "Recibidos", com.Fecha.ToString("yyyy"), com.Fecha.ToString("MM"), com.Fecha.ToString("dd"));
            Directory.CreateDirectory(carpeta);
            // The file name passes through Tools.ACI. The name AlmacenarCFDRecibidos stores comes
            // from the XML, or from the same pattern without ACI, so the stored name and this file
            // name can differ.
            string ruta = Path.Combine(carpeta, VelleLio.CFD.Utils.Tools.ACI(com.Emisor.Rfc + "_" + com.Serie + com.Folio + "_" + com.Receptor.Rfc) + ".xml");
            // UTF-8 without BOM, overwriting a file of the same name. The file is written before
            // the database save, so a failed save leaves the file on disk.
            File.WriteAllText(ruta, strXml, new UTF8Encoding(false));
            AlmacenarCFDRecibidos(new[] { strXml });
            return ruta;
        }

        public IList<CFDResultadoValidacion> ValidarComprobante(Array ids)
        {
            List<CFDResultadoValidacion> resultados = new List<CFDResultadoValidacion>();
            foreach (object id in ids)
            {
                // Looks first among received vouchers and then among emitted ones, since the
                // second call keeps the emitidos default of true. Ids that match neither are
                // skipped silently; a non-numeric id throws in Convert.ToInt64.
                Comprobante com = ObtenerComprobantes(iId: Convert.ToInt64(id), emitidos: false).FirstOrDefault()
                    ?? ObtenerComprobantes(iId: Convert.ToInt64(id)).FirstOrDefault();
                if (com == null) continue;
                DatosExternos oDe = new DatosExternos();
                oDe["XMLRecibido"] = com.ArchivoXML;
                IList<CFDResultadoValidacion> resultado;
                // Only the stored XML text goes to the validator; its results for each voucher are
                // appended in the order of the ids.
                new Externo().ValidarComprobante(oDe, out resultado);
                resultados.AddRange(resultado);
            }
            return resultados;
        }

        public string CFDValidarPapel(string rfcEmisor, string serie, long folio, string noAprobacion, int anioAprobacion, DateTime fechaEmision, string noCertificado)
        {
            DatosExternos oDe = new DatosExternos();
            oDe["RfcEmisor"] = rfcEmisor;
            oDe["Serie"] = serie;
            oDe["Folio"] = folio;
            oDe["NumeroAprobacion"] = noAprobacion;
            oDe["AnioAprobacion"] = anioAprobacion;
            oDe["FechaEmision"] = fechaEmision;
            oDe["NumeroCertificado"] = noCertificado;
            string resultado;
            // The paper-voucher data goes to the external validator by key, and its text answer is
            // returned as given.
            new Externo().ValidarComprobantePapel(oDe, out resultado);
            return resultado;
        }

        public ResultadoImportacion MigrarCatalogosDesdeXML(string path, bool guardar, string rfcEmisor, int idEmpresa,
            int idSucursal, object configArticulo, object configCliente)
        {
            ResultadoImportacion resultado = new ResultadoImportacion { Errores = "", Comprobantes = new List<Comprobante>(), Conceptos = new List<Concepto>(), Clientes = new List<Receptor>() };
            // A folder is scanned recursively for "*.xml"; any other path is treated as a single
            // file.
            IEnumerable<string> archivos = Directory.Exists(path) ? Directory.GetFiles(path, "*.xml", SearchOption.AllDirectories) : new[] { path };
            foreach (string archivo in archivos)
            {
                try
                {
                    Comprobante com = CFDDAO.XmlToComprobante(File.ReadAllText(archivo), false);
                    // Counted only after the XML parses; a file that fails to parse only adds to
                    // Errores. One rejected for its emitter is counted but not added.
                    resultado.NumeroArchivosProcesados++;
                    if (!string.IsNullOrEmpty(rfcEmisor) && !rfcEmisor.Equals(com.Emisor.Rfc, StringComparison.OrdinalIgnoreCase))
                    {
                        resultado.Errores += Path.GetFileName(archivo) + ": el emisor no es " + rfcEmisor + ". ";
                        continue;
                    }
                    resultado.Comprobantes.Add(com);
                    if (com.TipoDeComprobante == TipoComprobante.ingreso) resultado.NumeroComprobantesIngreso++;
                    if (com.TipoDeComprobante == TipoComprobante.egreso) resultado.NumeroComprobantesEgreso++;
                    // Clients are deduplicated by exact, case-sensitive RFC and name, so the same
                    // RFC under two spellings of the name is listed twice.
                    if (!resultado.Clientes.Any(r => r.Rfc == com.Receptor.Rfc && r.Nombre == com.Receptor.Nombre)) resultado.Clientes.Add(com.Receptor);
                    foreach (Concepto c in com.Conceptos)
                    {
                        // Articles are deduplicated by identification number plus description; the
                        // first concept seen keeps its unit and prices.
                        if (!resultado.Conceptos.Any(x => x.NoIdentificacion == c.NoIdentificacion && x.Descripcion == c.Descripcion)) resultado.Conceptos.Add(c);
                    }
                }
                catch (Exception ex)
                {
                    resultado.Errores += Path.GetFileName(archivo) + ": " + ex.Message + " ";
                }
            }
            resultado.NumeroClientes = resultado.Clientes.Count;
            resultado.NumeroArticulos = resultado.Conceptos.Count;
            return resultado;
        }

        #endregion

        #region Consultar los comprobantes guardados

        private static void Agregar(List<string> nombres, List<object> valores, string nombre, object valor)
        {
            // Both lists grow together, so each name stays at the same index as its value.
            nombres.Add(nombre);
            valores.Add(valor);
        }

        public IList<Comprobante> ObtenerComprobantes(string serie = "-1", string folio = StringHelper.Vacio, DateTime? fechaInicio = null,
            DateTime? fechaFin = null, TipoComprobante tipoComprobante = TipoComprobante.Ninguno,
            string metodoPago = StringHelper.Vacio, decimal importe = 0, string emisorRFC = StringHelper.Vacio,
            string emisorNombre = StringHelper.Vacio, string receptorRFC = StringHelper.Vacio,
            string receptorNombre = StringHelper.Vacio, bool emitidos = true,
            EstatusDoc estatusDocumento = EstatusDoc.NoAplica, int iPageIndex = 0, int iPageSize = 0, long iId = 0, long iNoAprobacion = 0,
            int iAnoAprobacion = 0, long iIdDocto = 0, TipoCFD tipoCFD = TipoCFD.NoAplica, bool sinSerie = false, int iEsquema = 0, string ids = StringHelper.Vacio, string UUID = StringHelper.Vacio, string filtroExtra = StringHelper.Vacio,
            bool esNomina = false, string claveReceptor = StringHelper.Vacio)
        {
            // The DAO receives the filters as parallel name and value arrays. Pairs for ids, UUID,
            // filtroExtra, esNomina and claveReceptor are only added when set, so the DAO sees
            // them absent rather than empty.
            List<string> n = new List<string>();
            List<object> v = new List<object>();
            // The transaction travels as the first pair, named sqlTrans, instead of a separate
            // argument.
            Agregar(n, v, "sqlTrans", Transaccion());
            Agregar(n, v, "strSerie", serie);
            Agregar(n, v, "iFolio", folio);
            Agregar(n, v, "dtFechaInicio", fechaInicio);
            Agregar(n, v, "dtFechaFin", fechaFin);
            Agregar(n, v, "tipoComprobante", Filtro(tipoComprobante));
            Agregar(n, v, "strMetodoPago", metodoPago);
            Agregar(n, v, "dImporte", importe);
            Agregar(n, v, "strEmisorRfc", emisorRFC);
            Agregar(n, v, "strEmisorNombre", emisorNombre);
            Agregar(n, v, "strReceptorRfc", receptorRFC);
            Agregar(n, v, "strReceptorNombre", receptorNombre);
            Agregar(n, v, "bEmitido", emitidos);
            Agregar(n, v, "iEstatus", Filtro(estatusDocumento));
            Agregar(n, v, "iPageIndex", iPageIndex);
            Agregar(n, v, "iPageSize", iPageSize);
            Agregar(n, v, "iId", iId);
            Agregar(n, v, "iNoAprobacion", iNoAprobacion);
            Agregar(n, v, "iAnoAprobacion", iAnoAprobacion);
            Agregar(n, v, "iIdDocto", iIdDocto);
            Agregar(n, v, "tipoCFD", Filtro(tipoCFD));
            Agregar(n, v, "sinSerie", sinSerie);
            Agregar(n, v, "iEsquema", iEsquema);
            // ids is passed as one comma-separated string; ComprobantesPorIds builds it with
            // string.Join.
            if (!string.IsNullOrEmpty(ids)) Agregar(n, v, "ids", ids);
            if (!string.IsNullOrEmpty(UUID)) Agregar(n, v, "UUID", UUID);
            if (!string.IsNullOrEmpty(filtroExtra)) Agregar(n, v, "filtroExtra", filtroExtra);
            if (esNomina) Agregar(n, v, "esNomina", esNomina);
            if (!string.IsNullOrEmpty(claveReceptor)) Agregar(n, v, "claveReceptor", claveReceptor);
            // Requires the concrete CFDDAO through the DAO property.
            return DAO.FindAllByProperties(n.ToArray(), v.ToArray());
        }

        public long ObtenerTotalComprobantes(string serie = "-1", long folio = 0, DateTime? fechaInicio = null,
            DateTime? fechaFin = null, TipoComprobante tipoComprobante = TipoComprobante.Ninguno,
            string metodoPago = StringHelper.Vacio, decimal importe = 0, string emisorRFC = StringHelper.Vacio, string emisorNombre = StringHelper.Vacio,
            string receptorRFC = StringHelper.Vacio, string receptorNombre = StringHelper.Vacio, bool emitidos = true,
            EstatusDoc estatusDocumento = EstatusDoc.NoAplica, int iPageIndex = 0, int iPageSize = 0, long iId = 0,
            int iNoAprobacion = 0, int iAnoAprobacion = 0, long iIdDocto = 0, TipoCFD tipoCFD = TipoCFD.NoAplica,
            bool sinSerie = false, string filtroExtra = StringHelper.Vacio, bool esNomina = false, string claveReceptor = StringHelper.Vacio, string UUID = StringHelper.Vacio)
        {
            // Same filters as ObtenerComprobantes, but folio is a long and the paging, esquema and
            // ids pairs are not sent, so the total covers all pages.
            List<string> n = new List<string>();
            List<object> v = new List<object>();
            Agregar(n, v, "sqlTrans", Transaccion());
            Agregar(n, v, "strSerie", serie);
            Agregar(n, v, "iFolio", folio);
            Agregar(n, v, "dtFechaInicio", fechaInicio);
            Agregar(n, v, "dtFechaFin", fechaFin);
            Agregar(n, v, "tipoComprobante", Filtro(tipoComprobante));
            Agregar(n, v, "strMetodoPago", metodoPago);
            Agregar(n, v, "dImporte", importe);
            Agregar(n, v, "strEmisorRfc", emisorRFC);
            Agregar(n, v, "strEmisorNombre", emisorNombre);
            Agregar(n, v, "strReceptorRfc", receptorRFC);
            Agregar(n, v, "strReceptorNombre", receptorNombre);
            Agregar(n, v, "bEmitido", emitidos);
            Agregar(n, v, "iEstatus", Filtro(estatusDocumento));
            Agregar(n, v, "iId", iId);
            // Widened to long so the DAO gets the same type that ObtenerComprobantes sends for
            // this filter.
            Agregar(n, v, "iNoAprobacion", (long)iNoAprobacion);
            Agregar(n, v, "iAnoAprobacion", iAnoAprobacion);
            Agregar(n, v, "iIdDocto", iIdDocto);
            Agregar(n, v, "tipoCFD", Filtro(tipoCFD));
            Agregar(n, v, "sinSerie", sinSerie);
            if (!string.IsNullOrEmpty(filtroExtra)) Agregar(n, v, "filtroExtra", filtroExtra);
            if (esNomina) Agregar(n, v, "esNomina", esNomina);
            if (!string.IsNullOrEmpty(claveReceptor)) Agregar(n, v, "claveReceptor", claveReceptor);
            if (!string.IsNullOrEmpty(UUID)) Agregar(n, v, "UUID", UUID);
            // Goes through the interface, unlike ObtenerComprobantes, so any ICFDDAO
            // implementation serves it.
            return _DAO.ObtenerTotalComprobantes(n.ToArray(), v.ToArray());
        }

        public IList<Comprobante> ObtenerComprobantesXML(string serie = "-1", string folio = "", DateTime? fechaInicio = null,
            DateTime? fechaFin = null, TipoComprobante tipoComprobante = 0, string metodoPago = StringHelper.Vacio,
            decimal importe = 0, string emisorRFC = StringHelper.Vacio, string emisorNombre = StringHelper.Vacio,
            string receptorRFC = StringHelper.Vacio, string receptorNombre = StringHelper.Vacio, bool emitidos = true,
            EstatusDoc estatusDocumento = EstatusDoc.NoAplica, int iPageIndex = 0, int iPageSize = 0, long iId = 0,
            long iNoAprobacion = 0, int iAnoAprobacion = 0, long iIdDocto = 0, TipoCFD tipoCFD = TipoCFD.NoAplica,
            bool sinSerie = false, int iEsquema = 0, string ids = StringHelper.Vacio)
        {
            List<string> n = new List<string>();
            List<object> v = new List<object>();
            Agregar(n, v, "sqlTrans", Transaccion());
            Agregar(n, v, "strSerie", serie);
            Agregar(n, v, "iFolio", folio);
            Agregar(n, v, "dtFechaInicio", fechaInicio);
            Agregar(n, v, "dtFechaFin", fechaFin);
            Agregar(n, v, "tipoComprobante", Filtro(tipoComprobante));
            Agregar(n, v, "strMetodoPago", metodoPago);
            Agregar(n, v, "dImporte", importe);
            Agregar(n, v, "strEmisorRfc", emisorRFC);
            Agregar(n, v, "strEmisorNombre", emisorNombre);
            Agregar(n, v, "strReceptorRfc", receptorRFC);
            Agregar(n, v, "strReceptorNombre", receptorNombre);
            Agregar(n, v, "bEmitido", emitidos);
            Agregar(n, v, "iEstatus", Filtro(estatusDocumento));
            Agregar(n, v, "iId", iId);
            Agregar(n, v, "iNoAprobacion", iNoAprobacion);
            Agregar(n, v, "iAnoAprobacion", iAnoAprobacion);
            Agregar(n, v, "iIdDocto", iIdDocto);
            Agregar(n, v, "tipoCFD", Filtro(tipoCFD));
            Agregar(n, v, "sinSerie", sinSerie);
            Agregar(n, v, "iEsquema", iEsquema);
            if (!string.IsNullOrEmpty(ids)) Agregar(n, v, "ids", ids);
            // The answer comes from the DAO's own XML query, through the interface.
            return _DAO.ObtenerComprobantesXML(n.ToArray(), v.ToArray());
        }

        public Comprobante ConsultarCFD(string strEmiRfc, string strFolio, long iNoAprobacion, string strSerie,
                                 int iAnoAprobacion, EstatusDoc estatus = (EstatusDoc)3,
                                 TipoComprobante enumTipoComprobante = TipoComprobante.Ninguno, long iCom = 0)
        {
            // A null or empty serie is sent as "" rather than the "-1" default of
            // ObtenerComprobantes. The first match is returned, or null when none matches.
            return ObtenerComprobantes(string.IsNullOrEmpty(strSerie) ? "" : strSerie, strFolio, tipoComprobante: enumTipoComprobante, emisorRFC: strEmiRfc,
                estatusDocumento: estatus, iNoAprobacion: iNoAprobacion, iAnoAprobacion: iAnoAprobacion, iId: iCom).FirstOrDefault();
        }

        public IList<Comprobante> CFDConsultaRecibidos(string estatus, int pageIndex, int pageSize, out int totalCount)
        {
            // estatus is parsed as an enum name (case-sensitive) or its number; text that is
            // neither throws ArgumentException. Empty means no status filter.
            EstatusDoc e = string.IsNullOrEmpty(estatus) ? EstatusDoc.NoAplica : (EstatusDoc)Enum.Parse(typeof(EstatusDoc), estatus);
            IList<Comprobante> todos = ObtenerComprobantes(emitidos: false, estatusDocumento: e);
            totalCount = todos.Count;
            // Paging is done in memory after loading every received voucher: pageIndex 2 with
            // pageSize 10 skips 20 and takes 10. pageSize 0 returns all, and totalCount is always
            // the full count.
            return pageSize > 0 ? todos.Skip(pageIndex * pageSize).Take(pageSize).ToList() : todos;
        }

        public string ConsultarXML(long iIdDocto)
        {
            Comprobante com = ObtenerComprobantes(iIdDocto: iIdDocto).FirstOrDefault();
            return com == null ? "" : com.ArchivoXML;
        }

        public string ConsultarXMLPorId(long id, bool emitido, bool esNomina)
        {
            Comprobante com = ObtenerComprobantes(iId: id, emitidos: emitido, esNomina: esNomina).FirstOrDefault();
            return com == null ? "" : com.ArchivoXML;
        }

        public long ObtenerIdCFD(long idComprobante, string conn)
        {
            // With several rows for one document the highest id wins; no row, or a NULL, gives 0.
            object id = BaseDatosDAO.Escalar(conn, "select top 1 id from tblCFD where idDocumento = @p0 order by id desc", idComprobante);
            return id == null || id is DBNull ? 0 : Convert.ToInt64(id);
        }

        public long ObtenerIdInternoCFD(long idDocto, string tipoBusqueda)
        {
            // The search type is parsed by name ignoring case; only the two Recibido types search
            // received vouchers, and every other type searches emitted ones.
            EnumTipoBusquedaComprobante tipo = (EnumTipoBusquedaComprobante)Enum.Parse(typeof(EnumTipoBusquedaComprobante), tipoBusqueda, true);
            Comprobante com = ObtenerComprobantes(iIdDocto: idDocto, emitidos: tipo != EnumTipoBusquedaComprobante.Recibido && tipo != EnumTipoBusquedaComprobante.Recibido_Cancelado).FirstOrDefault();
            return com == null ? 0 : com.Id;
        }

        public int ObtenerEsquemaComprobante(long idComprobante, string conn)
        {
            object esquema = BaseDatosDAO.Escalar(conn, "select top 1 esquema from tblCFD where id = @p0", idComprobante);
            // A missing row or NULL schema gives 0.
            return esquema == null || esquema is DBNull ? 0 : Convert.ToInt32(esquema);
        }

        public IList<Comprobante> ObtenerComprobanteEliminar(SqlTransaction sqlTrans, long idDocumento)
        {
            return _DAO.ObtenerComprobanteEliminar(sqlTrans, idDocumento);
        }

        public void ActualizarIdDocumento(SqlTransaction sqlTrans, long idDoc)
        {
            _DAO.ActualizarIdDocumento(sqlTrans, idDoc);
        }

        public void Eliminar(long iId, string strRutaArchivo = StringHelper.Vacio, string strNombreArchivo = StringHelper.Vacio, bool emitido = true, SqlTransaction sqlTrans = null)
        {
            // Uses the caller's transaction when given, else the request's.
            Eliminar(sqlTrans ?? Transaccion(), iId, strRutaArchivo, strNombreArchivo);
        }

        public void Eliminar(SqlTransaction sqlTrans, long iId, string strRutaArchivo = StringHelper.Vacio, string strNombreArchivo = StringHelper.Vacio)
        {
            // The row is removed inside the transaction first; the .xml and .pdf files are deleted
            // at once. Rolling the transaction back afterwards restores the row but not the files.
            _DAO.MakeTransient(new Comprobante { Id = iId }, sqlTrans);
            foreach (string extension in new[] { ".xml", ".pdf" })
            {
                string archivo = Path.Combine(strRutaArchivo ?? "", (strNombreArchivo ?? "") + extension);
                // Nothing is deleted when no file name is given; a missing file is skipped.
                if (!string.IsNullOrEmpty(strNombreArchivo) && File.Exists(archivo)) File.Delete(archivo);
            }
        }

        public IList<Comprobante> ObtenerComprobantesReposicion(DateTime fechaInicio, DateTime fechaFin, string rfcProveedor,
            string nombreProveedor, decimal total, string uuid, bool mostrarAsignados, string rfcreceptor)
        {
            // Received vouchers only; the DAO filters by the given fields, then vouchers already
            // assigned (IdCajaAsignado not 0) are dropped in memory unless mostrarAsignados is
            // true.
            return ObtenerComprobantes(fechaInicio: fechaInicio, fechaFin: fechaFin, emisorRFC: rfcProveedor, emisorNombre: nombreProveedor,
                importe: total, UUID: uuid, receptorRFC: rfcreceptor, emitidos: false)
                .Where(c => mostrarAsignados || c.IdCajaAsignado == 0).ToList();
        }

        public IList<Comprobante> ObtenerAuditoriaCfdiCancelados(string fechaInicio, string fechaFin, string cadenaConexion, bool ejecutarSockets)
        {
            // Both dates are parsed with the current culture, so their text must follow it. Only
            // cancelled emitted vouchers are returned.
            return ObtenerComprobantes(fechaInicio: DateTime.Parse(fechaInicio), fechaFin: DateTime.Parse(fechaFin), estatusDocumento: EstatusDoc.Cancelado);
        }

        public void ValidarNumeroCFDIDespacho(int idEmpresa)
        {
            // Revisión de la edición de la licencia: una empresa de clase 3 ("Despacho", la letra "D" de
            // ServiciosEmpresa.ValidarAcceso) sólo puede emitir el número de CFDI que su licencia le da, y ese límite no
            // está guardado en ninguna parte (ni tabla, ni ajuste, ni dato de la licencia): a una empresa de despacho se
            // le niega la emisión; las demás clases pasan.
            object clase = BaseDatosDAO.Escalar(Transaccion(), "select idClaseEmpresa from tblEmpresas where id = @p0", idEmpresa);
            // A company that is not found, or has no class, passes like any class other than 3.
            if (clase != null && clase != DBNull.Value && Convert.ToInt32(clase) == 3)
                throw new CFDException("La licencia de esta empresa de despacho no tiene autorizado un número de CFDI: no se puede emitir el comprobante.");
        }

        public void ReprocesarCFDIDetalle(string fechaInicio, string fechaFin)
        {
            // Vuelve a escribir las partidas (tblCFDDetalle) de los comprobantes del periodo desde su XML.
            SqlTransaction trans = Transaccion();
            // Every emitted voucher of the period, of any status, since the other filters stay at
            // their defaults.
            foreach (Comprobante com in ObtenerComprobantes(fechaInicio: DateTime.Parse(fechaInicio), fechaFin: DateTime.Parse(fechaFin)))
            {
                // Per voucher the old rows are deleted and new ones inserted from the parsed XML
                // in the same transaction. A voucher whose XML has no concepts ends with no detail
                // rows, and an exception midway leaves the changes so far inside the open
                // transaction.
                SqlCommand borrar = new SqlCommand("delete tblCFDDetalle where idCFD = @id", trans.Connection, trans);
                borrar.Parameters.AddWithValue("@id", com.Id);
                borrar.ExecuteNonQuery();
                foreach (Concepto c in CFDDAO.XmlToComprobante(com.ArchivoXML, false).Conceptos)
                {
                    SqlCommand insertar = new SqlCommand("insert into tblCFDDetalle (idCFD,noIdentificacion,unidad,descripcion,cantidad,valorUnitario,importe) values (@id,@no,@unidad,@descripcion,@cantidad,@valor,@importe)", trans.Connection, trans);
                    insertar.Parameters.AddWithValue("@id", com.Id);
                    insertar.Parameters.AddWithValue("@no", c.NoIdentificacion ?? "");
                    insertar.Parameters.AddWithValue("@unidad", c.Unidad ?? "");
                    insertar.Parameters.AddWithValue("@descripcion", c.Descripcion ?? "");
                    insertar.Parameters.AddWithValue("@cantidad", c.Cantidad);
                    insertar.Parameters.AddWithValue("@valor", c.ValorUnitario);
                    insertar.Parameters.AddWithValue("@importe", c.Importe);
                    insertar.ExecuteNonQuery();
                }
            }
        }

        public void RecalcularXML(string ids)
        {
            // Vuelve a calcular los importes guardados del comprobante (tblCFD) desde su XML (tblCFD_XML de la base _XML).
            SqlTransaction trans = Transaccion();
            // Ids may be separated by "|" or ","; empty parts are skipped, so "12|15,,20" gives
            // 12, 15 and 20. A non-numeric part throws in long.Parse.
            foreach (string id in ids.Split(new[] { '|', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // The XML table lives in a sibling database named after the current one plus
                // "_XML" (database Empresa reads Empresa_XML). An id with no stored XML is
                // skipped.
                object xml = BaseDatosDAO.Escalar(trans, "select documento from [" + trans.Connection.Database + "_XML].[dbo].[tblCFD_XML] where idCFD = @p0", long.Parse(id));
                if (xml == null || xml is DBNull)
                    continue;
                Comprobante c = CFDDAO.XmlToComprobante(Convert.ToString(xml), false);
                // Overwrites the stored subtotal, discount, total and every tax total of the row
                // with the values parsed from its XML.
                SqlCommand comando = new SqlCommand("update tblCFD set subtotalImporte = @subtotal, descuentoImporte = @descuento, totalImporte = @total, totalImporteIva = @iva, " +
                    "totalImporteIEPS = @ieps, totalImporteISRRetenido = @isrRetenido, totalImporteIVARetenido = @ivaRetenido, totalImporteImpLocTrasladado = @locTrasladado, " +
                    "totalImporteImpLocRetenido = @locRetenido, totalOtrosImpuestos = @otros, subtotalIVA = @subtotalIva, subtotalTasaCero = @tasaCero, subtotalExento = @exento " +
                    "where id = @id", trans.Connection, trans);
                comando.Parameters.AddWithValue("@subtotal", c.SubTotal);
                comando.Parameters.AddWithValue("@descuento", c.Descuento);
                comando.Parameters.AddWithValue("@total", c.Total);
                comando.Parameters.AddWithValue("@iva", c.TotalImporteIva);
                comando.Parameters.AddWithValue("@ieps", c.TotalImporteIEPS);
                comando.Parameters.AddWithValue("@isrRetenido", c.TotalImporteISRRetenido);
                comando.Parameters.AddWithValue("@ivaRetenido", c.TotalImporteIVARetenido);
                comando.Parameters.AddWithValue("@locTrasladado", c.TotalImporteImpLocTrasladado);
                comando.Parameters.AddWithValue("@locRetenido", c.TotalImporteImpLocRetenido);
                comando.Parameters.AddWithValue("@otros", c.OtrosImpuestos);
                comando.Parameters.AddWithValue("@subtotalIva", c.SubTotalQueGravaIVA);
                comando.Parameters.AddWithValue("@tasaCero", c.SubtotalTasaCero);
                comando.Parameters.AddWithValue("@exento", c.SubtotalExento);
                comando.Parameters.AddWithValue("@id", long.Parse(id));
                comando.ExecuteNonQuery();
            }
        }

        public List<ComprobanteFiscal> ObtenerREPsEnPoliza(rptREPsEnPolizaUI rpt)
        {
            List<ComprobanteFiscal> lista = new List<ComprobanteFiscal>();
            // Payment vouchers of the report's period, emitted or received as rpt.Emitidos says,
            // of any status.
            foreach (Comprobante com in ObtenerComprobantes(fechaInicio: rpt.FechaInicio, fechaFin: rpt.FechaFin, tipoComprobante: TipoComprobante.pago, emitidos: rpt.Emitidos))
            {
                ComprobanteFiscal rep = new ComprobanteFiscal
                {
                    Id = com.Id,
                    Fecha = com.Fecha,
                    EmisorRFC = com.Emisor.Rfc,
                    EmisorNombre = com.Emisor.Nombre,
                    ClienteRFC = com.Receptor.Rfc,
                    ClienteNombre = com.Receptor.Nombre,
                    SerieFolio = com.Serie + com.Folio,
                    Total = com.Total,
                    UUID = com.UUID,
                    ComprobanteFiscalPagoDetalle = new List<ComprobanteFiscalPagoDetalle>()
                };
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(com.ArchivoXML);
                // Searches the whole document, so a voucher with several payment nodes lists all
                // of their related documents in one flat list. Missing attributes give "" or, for
                // amounts, 0.
                foreach (XmlElement dr in doc.SelectNodes("//*[local-name()='DoctoRelacionado']"))
                {
                    rep.ComprobanteFiscalPagoDetalle.Add(new ComprobanteFiscalPagoDetalle
                    {
                        IdDocumento = dr.GetAttribute("IdDocumento"),
                        Serie = dr.GetAttribute("Serie"),
                        Folio = dr.GetAttribute("Folio"),
                        MonedaDR = dr.GetAttribute("MonedaDR"),
                        NumParcialidad = dr.GetAttribute("NumParcialidad"),
                        ImpSaldoAnt = Decimal(dr.GetAttribute("ImpSaldoAnt")),
                        ImpPagado = Decimal(dr.GetAttribute("ImpPagado")),
                        ImpSaldoInsoluto = Decimal(dr.GetAttribute("ImpSaldoInsoluto"))
                    });
                }
                lista.Add(rep);
            }
            return lista;
        }

        public void AplicarREPsEnPoliza(List<ComprobanteFiscal> lista)
        {
            // Ni la póliza de un recibo de pago ni su liga al comprobante están en el esquema ni en el código del proyecto.
            throw new NotSupportedException("Aplicar los recibos de pago a su póliza no está escrito: no hay tabla que ligue el REP con su póliza.");
        }

        public IList<object> ObtenerDiarioCF(rptDiarioCFUI rptParametros)
        {
            return DAO.ObtenerDiarioCF(rptParametros, Transaccion());
        }

        public object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where)
        {
            return _DAO.BusquedaGenericaSQL(textoBusqueda, campos, limite, where, Transaccion(), 0);
        }

        #endregion

        #region Descargar y enviar por correo

        /// <summary>Los comprobantes guardados de los ids dados, emitidos o recibidos.</summary>
        private IList<Comprobante> ComprobantesPorIds(string[] strIds, EnumTipoBusquedaComprobante tipoBusqueda)
        {
            if (tipoBusqueda == EnumTipoBusquedaComprobante.VentasMasivas)
            {
                // For VentasMasivas the ids are source document ids: each one is queried
                // separately, empty ids are skipped, and one id can yield several vouchers.
                return strIds.Where(id => !string.IsNullOrEmpty(id)).SelectMany(id => ObtenerComprobantes(iIdDocto: long.Parse(id))).ToList();
            }
            // Recibido_Cancelado asks for cancelled received vouchers; Recibido asks for received
            // ones of any status; every other type asks for emitted ones of any status, in a
            // single query over all ids.
            bool recibidos = tipoBusqueda == EnumTipoBusquedaComprobante.Recibido || tipoBusqueda == EnumTipoBusquedaComprobante.Recibido_Cancelado;
            return ObtenerComprobantes(ids: string.Join(",", strIds), emitidos: !recibidos,
                estatusDocumento: tipoBusqueda == EnumTipoBusquedaComprobante.Recibido_Cancelado ? EstatusDoc.Cancelado : EstatusDoc.NoAplica);
        }

        public string ObtenerRutaZipComprobantesFisicos(Comprobante com, string FisicPath)
        {
            // Bundles a single voucher's XML and PDF and returns the ZIP path, looking it up as
            // emitted or received according to the voucher itself.
            return ObtenerRutaZipComprobantesFisicos(new[] { com.Id.ToString() }, com.Emitido ? EnumTipoBusquedaComprobante.Emitido : EnumTipoBusquedaComprobante.Recibido,
                EnumTipoArchivo.PDF_XML, FisicPath).FirstOrDefault();
        }

        /// <summary>
        /// Escribe el XML guardado de cada comprobante (y su PDF, cuando está en el almacén de FisicPath) en un ZIP de la
        /// carpeta temporal de FisicPath; regresa la ruta del ZIP.
        /// </summary>
        public IList<string> ObtenerRutaZipComprobantesFisicos(string[] strIds, EnumTipoBusquedaComprobante tipoBusqueda,
            EnumTipoArchivo tipoArchivo, string FisicPath, SqlTransaction trans = null, bool esDescarga = false, bool imprimir24horas = false, Hashtable hashRelaciones = null)
        {
            IList<Comprobante> comprobantes = ComprobantesPorIds(strIds, tipoBusqueda);
            string carpeta = Path.Combine(FisicPath, "Temp");
            Directory.CreateDirectory(carpeta);
            // Each call writes a new ZIP named with a 32-character GUID under FisicPath/Temp;
            // nothing here deletes it later.
            string zipRuta = Path.Combine(carpeta, "Comprobantes_" + Guid.NewGuid().ToString("N") + ".zip");
            using (ZipFile zip = new ZipFile())
            {
                foreach (Comprobante com in comprobantes)
                {
                    if (tipoArchivo == EnumTipoArchivo.XML || tipoArchivo == EnumTipoArchivo.PDF_XML)
                    {
                        // The XML comes from the database, not from disk, and gets back the UTF-8
                        // declaration that AlmacenarCFDRecibidos stripped.
                        zip.AddEntry(com.NombreArchivo + ".xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + com.ArchivoXML, Encoding.UTF8);
                    }
                    if (tipoArchivo == EnumTipoArchivo.PDF || tipoArchivo == EnumTipoArchivo.PDF_XML)
                    {
                        // The PDF is taken from the store under FisicPath through RutaArchivo; a
                        // voucher without a PDF on disk goes into the ZIP with its XML only.
                        string pdf = RutaArchivo(FisicPath, com, ".pdf");
                        if (File.Exists(pdf)) zip.AddEntry(com.NombreArchivo + ".pdf", File.ReadAllBytes(pdf));
                    }
                }
                zip.Save(zipRuta);
            }
            // Always a single path; with no vouchers found the ZIP is saved with no entries.
            return new List<string> { zipRuta };
        }

        public string ObtenerDocumentosCompletos(string[] strIds, EnumTipoBusquedaComprobante tipoBusqueda, EnumTipoArchivo tipoArchivo,
                                         string FisicPath, SqlTransaction trans = null)
        {
            return ObtenerRutaZipComprobantesFisicos(strIds, tipoBusqueda, tipoArchivo, FisicPath, trans).FirstOrDefault();
        }

        public string CopiarArchivosTemporalJoinDocuments(IList<Comprobante> listDownload, IList<string> listaEmpSuc,
            string FisicPath, string SitePathTemp, EnumTipoArchivo tipoArchivo, IList<string> listaArchivos,
            bool esDescarga = false, bool imprimir24horas = false, Comprobante comprobante = null)
        {
            // Copies whatever .xml and .pdf exist in the store for each voucher, overwriting
            // same-named files, so two vouchers with the same NombreArchivo leave only the last
            // copy.
            Directory.CreateDirectory(SitePathTemp);
            foreach (Comprobante com in listDownload)
            {
                foreach (string extension in new[] { ".xml", ".pdf" })
                {
                    string origen = RutaArchivo(FisicPath, com, extension);
                    if (!File.Exists(origen)) continue;
                    string destino = Path.Combine(SitePathTemp, com.NombreArchivo + extension);
                    // Each copied path is appended to listaArchivos when a list is given, for the
                    // caller to attach or clean up.
                    File.Copy(origen, destino, true);
                    if (listaArchivos != null) listaArchivos.Add(destino);
                }
            }
            return SitePathTemp;
        }

        public void EnviarCorreoComprobantes(string correoelectronico, string servidorSMTP, int puertoSMTP, bool SSL, string usuarioSMTP,
            string passwordSMTP, string[] para, List<string> rutaArchivos, string nombreEmpresa, string paginaDistribuidor,
            IList<string> listaArchivos = null, string cuerpoCorreoFactura = StringHelper.Vacio)
        {
            using (MailMessage correo = new MailMessage())
            {
                // The company name appears as the sender's display name; an invalid address throws
                // FormatException.
                correo.From = new MailAddress(correoelectronico, nombreEmpresa);
                // Empty entries are skipped and the rest are trimmed. If none remain,
                // SmtpClient.Send throws because the message has no recipient.
                foreach (string destino in para.Where(d => !string.IsNullOrEmpty(d)))
                {
                    correo.To.Add(destino.Trim());
                }
                correo.Subject = "Comprobantes fiscales de " + nombreEmpresa;
                // Without a custom body the default text names the company and appends
                // paginaDistribuidor.
                correo.Body = string.IsNullOrEmpty(cuerpoCorreoFactura)
                    ? "Le enviamos sus comprobantes fiscales digitales de " + nombreEmpresa + ".\r\n" + paginaDistribuidor
                    : cuerpoCorreoFactura;
                // Only paths that exist are attached. rutaArchivos must not be null, while a null
                // listaArchivos is replaced by an empty list.
                foreach (string ruta in rutaArchivos.Concat(listaArchivos ?? new List<string>()).Where(File.Exists))
                {
                    correo.Attachments.Add(new Attachment(ruta));
                }
                // Disposing the message also disposes its attachments, which releases the file
                // handles once Send returns or throws.
                using (SmtpClient smtp = new SmtpClient(servidorSMTP, puertoSMTP))
                {
                    smtp.EnableSsl = SSL;
                    smtp.Credentials = new System.Net.NetworkCredential(usuarioSMTP, passwordSMTP);
                    smtp.Send(correo);
                }
            }
        }

        public void EnviarComprobantes(string ids, string tipoBusqueda, string correoelectronico, string[] cuentaCorreo,
            string nombreEmpresa, string fisicPath, string servidorSMTP, int puertoSMTP, bool SSL, string usuarioSMTP,
            string password, bool bEmpaquetar = true, SqlTransaction trans = null, string paginaDistribuidor = "http://www.portal-facturas.example", string cuerpoCorreo = StringHelper.Vacio, bool imprimir24horas = false)
        {
            EnumTipoBusquedaComprobante tipo = (EnumTipoBusquedaComprobante)Enum.Parse(typeof(EnumTipoBusquedaComprobante), tipoBusqueda, true);
            // Ids are split on commas only; the search type is parsed by name ignoring case and
            // throws on an unknown name.
            string[] lista = ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> archivos = new List<string>();
            // With bEmpaquetar the mail carries one ZIP of XML and PDF; otherwise loose files.
            if (bEmpaquetar)
            {
                archivos.AddRange(ObtenerRutaZipComprobantesFisicos(lista, tipo, EnumTipoArchivo.PDF_XML, fisicPath, trans));
            }
            else
            {
                // The loose files go to a unique subfolder of Temp, so two sends never overwrite
                // each other; the folder is not removed after sending.
                string temporal = Path.Combine(fisicPath, "Temp", Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(temporal);
                foreach (Comprobante com in ComprobantesPorIds(lista, tipo))
                {
                    string xml = Path.Combine(temporal, com.NombreArchivo + ".xml");
                    // Written with the declaration stripped at storage restored, in UTF-8 without
                    // BOM. The PDF is attached from the store only when it exists.
                    File.WriteAllText(xml, "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + com.ArchivoXML, new UTF8Encoding(false));
                    archivos.Add(xml);
                    string pdf = RutaArchivo(fisicPath, com, ".pdf");
                    if (File.Exists(pdf)) archivos.Add(pdf);
                }
            }
            EnviarCorreoComprobantes(correoelectronico, servidorSMTP, puertoSMTP, SSL, usuarioSMTP, password, cuentaCorreo, archivos, nombreEmpresa,
                paginaDistribuidor, null, cuerpoCorreo);
        }

        public void RegenerarPDF(string strEmiRfc, string strFolio, long iNoAprobacion, string strSerie, int iAnoAprobacion,
            string strComentario, string strRutaRpx, string strLogotipoRpx, string strRutaAlmacen, string rutaCer = StringHelper.Vacio,
            string rutaKey = StringHelper.Vacio, string contrasenaCSD = StringHelper.Vacio, string PAC = StringHelper.Vacio, string usuarioPAC = "",
            string contrasenaPAC = "", string razonCliente = StringHelper.Vacio, string observacionesCancelacion = StringHelper.Vacio, int numeroRegistrosPagina = 0)
        {
            throw new NotSupportedException("RegenerarPDF: nada en la aplicación lo llama.");
        }

        #endregion

        #region PAC

        public void ObtenerCFDIDisponibles(string PAC, string usuarioPac, string passwordPac, string rfcEmisor, string tokenInfinito,
                                    out long usados, out long disponibles, out long contratados)
        {
            DatosExternos oDe = new DatosExternos();
            oDe["PAC"] = PAC;
            oDe["usuarioPAC"] = usuarioPac;
            oDe["passwordPAC"] = passwordPac;
            oDe["rfcEmisor"] = rfcEmisor;
            oDe["tokenInfinito"] = tokenInfinito;
            // Always asked through an Ingreso document, whatever voucher types the emitter uses;
            // used, available and contracted counts come back through the out parameters.
            new Ingreso().ObtenerCFDIDisponibles(oDe, out usados, out disponibles, out contratados);
        }

        public DateTime ObtenerFechaServidorPac(string pac)
        {
            DatosExternos oDe = new DatosExternos();
            oDe["PAC"] = pac;
            DateTime fecha;
            // Only the provider name goes in the bag; the server time comes back through the out
            // parameter.
            new Ingreso().ObtenerFechaServidorPAC(oDe, out fecha);
            return fecha;
        }

        public CFDIResponseBuscar ObtenerCFDIsTimbrados(CFDIParametrosBuscar parametros)
        {
            return new VelleLio.CFD.Models.ServiciosPAC().ObtenerCFDIsTimbrados(parametros);
        }

        #endregion

        #region Addendas

        public Addenda ObtenerAddenda(string nombreAddenda)
        {
            // A new AddendaDAO is created on each call.
            return new AddendaDAO().ObtenerAddenda(nombreAddenda);
        }

        public IList<Addenda> ObtenerAddendas()
        {
            return new AddendaDAO().ObtenerAddendas();
        }

        #endregion

        #region Complementos

        public string ObtenerCadenaComplementoCartaPorte(object comercioExterior)
        {
            throw new NotSupportedException("La cadena del complemento Carta Porte no se escribe: su transformación (cartaporte30.xslt) no está.");
        }

        public string ObtenerCadenaComplementoComercioExterior(object comercioExterior, bool es40, string tipoComprobante = "")
        {
            throw new NotSupportedException("La cadena del complemento de Comercio Exterior no se escribe: su transformación (comercioExterior11.xslt) no está.");
        }

        #endregion

        #region Reporte mensual de comprobantes (esquema CFD 2.x)

        /// <summary>
        /// Los totales del informe mensual de comprobantes (CFD 2.x) del emisor: "cancelados|monto|iva|vigentes|monto|iva".
        /// listaErrores recibe los comprobantes a los que les falta un dato del informe; importeSinIVA, el importe antes de IVA de
        /// los comprobantes vigentes del informe anexado (un informe como el que escribe ExportarComprobantes), si lo hay.
        /// </summary>
        public string ObtenerTotalesReporteMensualCFD(string rfc, int anio, int mes, int esquema, ref IList<string> listaErrores, ref decimal importeSinIVA, bool insertarEnTabla = false, PostedFile archivoAnexar = null)
        {
            DateTime inicio = new DateTime(anio, mes, 1);
            // The month runs from day 1 to the last day at midnight, and a month outside 1–12
            // throws in the DateTime constructor. ConciliarSASAT, by contrast, passes the end of
            // the day explicitly.
            IList<Comprobante> comprobantes = ObtenerComprobantes(emisorRFC: rfc, fechaInicio: inicio, fechaFin: inicio.AddMonths(1).AddDays(-1), iEsquema: esquema);
            // A null list is created; an existing list keeps its entries and receives new ones
            // after them.
            if (listaErrores == null) listaErrores = new List<string>();
            // A voucher without a receptor RFC is reported here but still counted in the totals
            // below.
            foreach (Comprobante c in comprobantes.Where(c => c.Receptor == null || string.IsNullOrEmpty(c.Receptor.Rfc)))
            {
                listaErrores.Add("El comprobante " + c.Serie + c.Folio + " no tiene el RFC del receptor.");
            }
            importeSinIVA = 0m;
            if (archivoAnexar != null && archivoAnexar.FileFisic != null)
            {
                using (StreamReader lector = new StreamReader(archivoAnexar.FileFisic, Encoding.UTF8))
                {
                    // Each line is split on "|". A line written by ExportarComprobantes starts
                    // with "|", so field 6 is the total, 7 the IVA and 8 the status.
                    for (string linea = lector.ReadLine(); linea != null; linea = lector.ReadLine())
                    {
                        string[] campos = linea.Split('|');
                        // Only lines whose status field is "1" (in force) count; lines with fewer
                        // than nine fields are skipped.
                        if (campos.Length > 8 && campos[8] == "1")
                        {
                            // A total of 116.00 with IVA 16.00 adds 100.00.
                            importeSinIVA += Decimal(campos[6]) - Decimal(campos[7]);
                        }
                    }
                }
            }
            if (insertarEnTabla)
            {
                // Rows of the same emitter, period and schema are deleted before inserting, so
                // running the report again does not duplicate them.
                EliminarComprobantesReporteMensualCFD(rfc, anio, mes, esquema);
                InsertarComprobantesTablaReporteMensualCFD(comprobantes, rfc, anio, mes, esquema);
            }
            Func<Comprobante, bool> cancelado = c => c.Estatus == EstatusDoc.Cancelado;
            Func<decimal, string> texto = d => d.ToString("0.00", CultureInfo.CurrentCulture);
            // Amounts use the current culture, so the decimal separator follows the thread's
            // culture. Two cancelled vouchers of 232.00 with IVA 32.00 and five in force of 580.00
            // with IVA 80.00 give "2|232.00|32.00|5|580.00|80.00".
            return comprobantes.Count(cancelado) + "|" + texto(comprobantes.Where(cancelado).Sum(c => c.Total)) + "|" + texto(comprobantes.Where(cancelado).Sum(c => c.TotalImporteIva)) + "|" +
                comprobantes.Count(c => !cancelado(c)) + "|" + texto(comprobantes.Where(c => !cancelado(c)).Sum(c => c.Total)) + "|" + texto(comprobantes.Where(c => !cancelado(c)).Sum(c => c.TotalImporteIva));
        }

        public void EliminarComprobantesReporteMensualCFD(string rfc, int anio, int mes, int esquema)
        {
            DAO.EliminarComprobantesReporteMensualCFD(rfc, anio, mes, esquema);
        }

        public void InsertarComprobantesTablaReporteMensualCFD(IList<Comprobante> comprobantes, string rfc, int anio, int mes, int esquema)
        {
            SqlTransaction trans = Transaccion();
            foreach (Comprobante c in comprobantes)
            {
                SqlCommand cmd = new SqlCommand("insert into tblCFDReporteMensual (emisorRFC, receptorRFC, serie, folio, noAprobacion, anoAprobacion, fechaExpedicion, montoTotal, montoIva, estatus, tipoComprobante, anioGenerado, mesGenerado, esquema) " +
                    "values (@emisor, @receptor, @serie, @folio, @noAprobacion, @anoAprobacion, @fecha, @total, @iva, @estatus, @tipo, @anio, @mes, @esquema)", trans.Connection, trans);
                cmd.Parameters.AddWithValue("@emisor", rfc);
                // Needs a loaded Receptor on every voucher; serie and folio go as "" when null.
                cmd.Parameters.AddWithValue("@receptor", c.Receptor.Rfc);
                cmd.Parameters.AddWithValue("@serie", c.Serie ?? "");
                cmd.Parameters.AddWithValue("@folio", c.Folio ?? "");
                cmd.Parameters.AddWithValue("@noAprobacion", c.NoAprobacion);
                cmd.Parameters.AddWithValue("@anoAprobacion", c.AnoAprobacion);
                cmd.Parameters.AddWithValue("@fecha", c.Fecha);
                cmd.Parameters.AddWithValue("@total", c.Total);
                cmd.Parameters.AddWithValue("@iva", c.TotalImporteIva);
                cmd.Parameters.AddWithValue("@estatus", (int)c.Estatus);
                cmd.Parameters.AddWithValue("@tipo", (int)c.TipoDeComprobante);
                cmd.Parameters.AddWithValue("@anio", anio);
                cmd.Parameters.AddWithValue("@mes", mes);
                cmd.Parameters.AddWithValue("@esquema", esquema);
                cmd.ExecuteNonQuery();
            }
        }

        public bool ExistenComprobantesInsertadosCFD(string rfc, int anio, int mes, int esquema)
        {
            // The four values go in the order of @p0 to @p3.
            DataTable dt = DAO.ObtenerComprobantesTablaReporteMensualCFD("select count(*) from tblCFDReporteMensual where emisorRFC = @p0 and anioGenerado = @p1 and mesGenerado = @p2 and esquema = @p3",
                rfc, anio, mes, esquema);
            // The count query always returns one row, so row 0 is read directly; any count above
            // zero means the period was inserted.
            return Convert.ToInt32(dt.Rows[0][0]) > 0;
        }

        public DataTable ObtenerComprobantesTablaReporteMensualCFD(string rfcReceptor = StringHelper.Vacio, string rfcEmisor = StringHelper.Vacio, string serie = StringHelper.Vacio,
                                                    string folio = StringHelper.Vacio, int anio = -1, int noAprobacion = -1, string fechaExpedicionInicio = StringHelper.Vacio, string fechaExpedicionFin = StringHelper.Vacio,
                                                    string horaExpedicionInicio = StringHelper.Vacio, string horaExpedicionFin = StringHelper.Vacio, decimal montoTotalOperacionInicio = -1,
                                                    decimal montoTotalOperacionFin = -1, decimal montoTotalIvaInicio = -1, decimal montoTotalIvaFin = -1, int tipoIva = -1,
                                                    int estatusDoc = -1, string tipoDoc = StringHelper.Vacio, int numeroPedAduanal = -1, string fechaPedAduaneroInicio = StringHelper.Vacio,
                                                    string fechaPedAduaneroFin = StringHelper.Vacio, string nombreAduana = StringHelper.Vacio, int ordenarPor = -1, int anioGenerado = -1, int mesGenerado = -1, int esquema = 1)
        {
            // The schema is always @p0. Each filter appends "and column operator @pN", where N is
            // the number of values so far, then adds its value. With rfcEmisor and mesGenerado
            // set, the query ends "esquema = @p0 and emisorRFC = @p1 and mesGenerado = @p2". Text
            // filters are skipped when empty and numeric ones when -1.
            StringBuilder sql = new StringBuilder("select * from tblCFDReporteMensual where esquema = @p0");
            List<object> valores = new List<object> { esquema };
            // Column names and operators are fixed in code; only the values travel as parameters.
            Action<string, object> filtro = (columna, valor) => { sql.Append(" and " + columna + " @p" + valores.Count); valores.Add(valor); };
            if (!string.IsNullOrEmpty(rfcReceptor)) filtro("receptorRFC =", rfcReceptor);
            if (!string.IsNullOrEmpty(rfcEmisor)) filtro("emisorRFC =", rfcEmisor);
            if (!string.IsNullOrEmpty(serie)) filtro("serie =", serie);
            if (!string.IsNullOrEmpty(folio)) filtro("folio =", folio);
            if (anio != -1) filtro("anoAprobacion =", anio);
            if (noAprobacion != -1) filtro("noAprobacion =", noAprobacion);
            if (montoTotalOperacionInicio != -1) filtro("montoTotal >=", montoTotalOperacionInicio);
            if (montoTotalOperacionFin != -1) filtro("montoTotal <=", montoTotalOperacionFin);
            if (estatusDoc != -1) filtro("estatus =", estatusDoc);
            if (anioGenerado != -1) filtro("anioGenerado =", anioGenerado);
            if (mesGenerado != -1) filtro("mesGenerado =", mesGenerado);
            return DAO.ObtenerComprobantesTablaReporteMensualCFD(sql.ToString(), valores.ToArray());
        }

        public IList<string> ExportarComprobantes(int anio, int mes, string rfcEmisor, int idEmpresa, int esquema, ref int numRegistrosAnterior, ref int numRegistrosAdicionado,
            ref decimal importeAnterior, ref decimal importeAdicionado, ref decimal totalVigente, ref decimal totalCancelado,
            ref decimal totalImpuestoVigente, ref decimal totalImpuestoCancelado,
            ref int totalComVig, ref int totalComCan,
            ref int totalComCanAnt, ref int totalComVigAnt, ref decimal totalVigenteAnterior, ref decimal totalCanceladoAnterior,
            ref decimal totalImpuestoVigenteAnterior, ref decimal totalImpuestoCanceladoAnterior, int numeroComplementaria)
        {
            DateTime inicio = new DateTime(anio, mes, 1);
            // The requested month, from day 1 to the last day at midnight, as in
            // ObtenerTotalesReporteMensualCFD.
            IList<Comprobante> mesActual = ObtenerComprobantes(emisorRFC: rfcEmisor, fechaInicio: inicio, fechaFin: inicio.AddMonths(1).AddDays(-1), iEsquema: esquema);
            // The previous calendar month; for January AddMonths(-1) moves to December of the year
            // before.
            IList<Comprobante> anterior = ObtenerComprobantes(emisorRFC: rfcEmisor, fechaInicio: inicio.AddMonths(-1), fechaFin: inicio.AddDays(-1), iEsquema: esquema);
            Func<Comprobante, bool> cancelado = c => c.Estatus == EstatusDoc.Cancelado;

            // Both months are summarised the same way: counts and sums of Total and
            // TotalImporteIva, split by cancelled or not.
            numRegistrosAnterior = anterior.Count;
            numRegistrosAdicionado = mesActual.Count;
            importeAnterior = anterior.Sum(c => c.Total);
            importeAdicionado = mesActual.Sum(c => c.Total);
            totalVigente = mesActual.Where(c => !cancelado(c)).Sum(c => c.Total);
            totalCancelado = mesActual.Where(cancelado).Sum(c => c.Total);
            totalImpuestoVigente = mesActual.Where(c => !cancelado(c)).Sum(c => c.TotalImporteIva);
            totalImpuestoCancelado = mesActual.Where(cancelado).Sum(c => c.TotalImporteIva);
            totalComVig = mesActual.Count(c => !cancelado(c));
            totalComCan = mesActual.Count(cancelado);
            totalComVigAnt = anterior.Count(c => !cancelado(c));
            totalComCanAnt = anterior.Count(cancelado);
            totalVigenteAnterior = anterior.Where(c => !cancelado(c)).Sum(c => c.Total);
            totalCanceladoAnterior = anterior.Where(cancelado).Sum(c => c.Total);
            totalImpuestoVigenteAnterior = anterior.Where(c => !cancelado(c)).Sum(c => c.TotalImporteIva);
            totalImpuestoCanceladoAnterior = anterior.Where(cancelado).Sum(c => c.TotalImporteIva);

            // Una línea por comprobante, como el informe mensual del SAT: |RFC|serie|folio|aprobación|fecha|total|iva|estatus|tipo|
            return mesActual.Select(c => "|" + c.Receptor.Rfc + "|" + c.Serie + "|" + c.Folio + "|" + c.AnoAprobacion + c.NoAprobacion + "|" +
                c.Fecha.ToString("dd/MM/yyyy HH:mm:ss") + "|" + c.Total.ToString("0.00", CultureInfo.InvariantCulture) + "|" +
                c.TotalImporteIva.ToString("0.00", CultureInfo.InvariantCulture) + "|" + (cancelado(c) ? "0" : "1") + "|" +
                c.TipoDeComprobante.ToString().Substring(0, 1).ToUpperInvariant() + "|").ToList();
        }

        #endregion

        #region Descarga masiva del SAT

        /// <summary>
        /// Builds a new exception on each call; callers throw it, so the message is the same
        /// wherever the service is missing.
        /// </summary>
        private static NotSupportedException SinServicioSAT()
        {
            return new NotSupportedException("La descarga masiva habla con el servicio web del SAT, que no se tiene en esta instalación.");
        }

        public IList<Comprobante> DescargaMasivaSATNueva(Parametros parametros) { throw SinServicioSAT(); }
        /// <summary>The download of DescargaMasivaSAT with the taxpayer's e.firma (Cer, Key and its password PassKey) in place of its password.</summary>
        public IList<Comprobante> DescargaMasivaSATConFiel(Parametros parametros)
        {
            if (!File.Exists(parametros.Cer ?? "") || !File.Exists(parametros.Key ?? ""))
                throw new CFDException("No se encontraron los archivos de la FIEL (.cer y .key) de la empresa.");
            // Copies the key password into Contrasena on the caller's own Parametros object before
            // delegating, so the caller sees it changed.
            parametros.Contrasena = parametros.PassKey;
            return DescargaMasivaSAT(parametros);
        }
        /// <summary>
        /// The tax authority's CFDI of the taxpayer (parametros.Rfc, its password Contrasena) issued (Tipo Emitido) or
        /// received in FechaInicial..FechaFinal, optionally one UUID or one issuer (RfcEmisor), from its download service
        /// (setting ServicioDescargaSAT); each one that is not stored yet, or every one with SobrescribirXLM, is stored as
        /// AlmacenarCFDRecibidos stores it (cancelled when the authority says so). Answers them all, ExistenteSASAT 1 for
        /// those that were stored already.
        /// </summary>
        public IList<Comprobante> DescargaMasivaSAT(Parametros parametros)
        {
            // Only Recibido asks for received vouchers; any other Tipo asks for emitted ones.
            bool emitidos = parametros.Tipo != enumTipoComprobante.Recibido;
            SqlTransaction trans = Transaccion();
            List<Comprobante> resultado = new List<Comprobante>();
            foreach (Dictionary<string, object> cfdi in ConsultarServicioSAT(parametros.Rfc, parametros.Contrasena, emitidos, parametros.FechaInicial, parametros.FechaFinal,
                parametros.Uuid, parametros.RfcEmisor))
            {
                string uuid = Convert.ToString(cfdi["Uuid"]), xml = Convert.ToString(cfdi["Xml"]);
                // Existence is checked by UUID and direction only; with SobrescribirXLM false an
                // existing voucher is returned as stored, marked ExistenteSASAT 1, and not stored
                // again.
                Comprobante existente = ObtenerComprobantes(UUID: uuid, emitidos: emitidos).FirstOrDefault();
                if (existente != null && !parametros.SobrescribirXLM)
                {
                    existente.ExistenteSASAT = 1;
                    resultado.Add(existente);
                    continue;
                }
                // To overwrite, the old row and its files are deleted before the new XML is
                // stored.
                if (existente != null)
                    Eliminar(trans, existente.Id, existente.RutaFisica, existente.NombreArchivo);
                Comprobante nuevo = CFDDAO.XmlToComprobante(xml, false);
                // AlmacenarCFDRecibidos gets the same request transaction through Transaccion and
                // marks emitted vouchers in force and received ones Recibido.
                nuevo.Id = AlmacenarCFDRecibidos(new[] { xml }, emitidos)[0];
                // Only the exact text "Cancelado" overrides that status; the returned object is
                // the freshly parsed XML with the new id.
                if ("Cancelado".Equals(cfdi["Estado"]))
                    _DAO.CambiarEstatus(nuevo.Id, EstatusDoc.Cancelado, "Cancelado en el SAT", trans);
                resultado.Add(nuevo);
            }
            return resultado;
        }

        /// <summary>
        /// The CFDI that the tax authority's download service (setting ServicioDescargaSAT) gives of an RFC as issuer or
        /// receiver in a period (optionally one UUID or one issuer): each its Uuid, Estado and Xml.
        /// </summary>
        private IEnumerable<Dictionary<string, object>> ConsultarServicioSAT(string rfc, string contrasena, bool emitidos, DateTime desde, DateTime hasta, string uuid, string rfcEmisor)
        {
            // Without the ServicioDescargaSAT setting every download and reconciliation method
            // throws NotSupportedException.
            string servicio = System.Configuration.ConfigurationManager.AppSettings["ServicioDescargaSAT"];
            if (string.IsNullOrEmpty(servicio))
                throw SinServicioSAT();
            // Values are escaped for the query string; tipo is 1 for emitted and 2 for received,
            // and both dates go as yyyy-MM-dd.
            string url = servicio + "?rfc=" + Uri.EscapeDataString(rfc ?? "") + "&contrasena=" + Uri.EscapeDataString(contrasena ?? "") +
                "&tipo=" + (emitidos ? 1 : 2) + "&desde=" + desde.ToString("yyyy-MM-dd") + "&hasta=" + hasta.ToString("yyyy-MM-dd") +
                "&uuid=" + Uri.EscapeDataString(uuid ?? "") + "&rfcEmisor=" + Uri.EscapeDataString(rfcEmisor ?? "");
            string respuesta;
            try
            {
                // The answer is decoded as UTF-8.
                using (System.Net.WebClient cliente = new System.Net.WebClient { Encoding = Encoding.UTF8 })
                    respuesta = cliente.DownloadString(url);
            }
            catch (System.Net.WebException ex) when (ex.Response != null)
            {
                // An HTTP error that carries a body is read like a normal answer, so the service's
                // own status and message reach the check below; a failure with no response
                // propagates as WebException.
                using (StreamReader lector = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    respuesta = lector.ReadToEnd();
            }
            var serializador = new System.Web.Script.Serialization.JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            // Expects a JSON object with status, message and data, where data is an array of
            // objects each having Uuid, Estado and Xml. A missing key throws KeyNotFoundException.
            var contenido = (Dictionary<string, object>)serializador.DeserializeObject(respuesta);
            if (!"success".Equals(contenido["status"]))
                throw new CFDException(Convert.ToString(contenido["message"]));
            // Any status other than the exact text "success" becomes a CFDException carrying the
            // service's message; the array is materialized so the caller enumerates it without
            // repeating the request.
            return ((object[])contenido["data"]).Cast<Dictionary<string, object>>().ToList();
        }
        /// <summary>
        /// The package of a finished request (Fiscal/VerificarSolicitudes): the CFDI of its period and kind, downloaded with the
        /// e.firma as DescargaMasivaSATConFiel does; the session's "resultadoDescarga" (read by the action) is "at the
        /// authority|already stored|downloaded". rutaDescarga is not used: the CFDI are stored as the other download stores them.
        /// </summary>
        public IList<Comprobante> DescargaXml(string rfcSolicita, string rutaCer, string rutaKey, string passKey, string idPaquete, string rutaDescarga, int tipoDescarga)
        {
            // The package id is "start_end_kind" as SolicitarDescargaSAT builds it. Only the two
            // dates are read, and the kind comes from tipoDescarga. Fewer than two parts, or a
            // date not in yyyyMMdd, throws.
            string[] paquete = (idPaquete ?? "").Split('_');
            IList<Comprobante> comprobantes = DescargaMasivaSATConFiel(new Parametros { Rfc = rfcSolicita, Cer = rutaCer, Key = rutaKey, PassKey = passKey,
                Tipo = tipoDescarga == 1 ? enumTipoComprobante.Emitido : enumTipoComprobante.Recibido, Uuid = "", RfcEmisor = "",
                FechaInicial = DateTime.ParseExact(paquete[0], "yyyyMMdd", CultureInfo.InvariantCulture), FechaFinal = DateTime.ParseExact(paquete[1], "yyyyMMdd", CultureInfo.InvariantCulture) });
            // SobrescribirXLM stays false, so vouchers already stored are reported, not stored
            // again. With 10 returned and 3 existing the session gets "10|3|7".
            int existentes = comprobantes.Count(c => c.ExistenteSASAT == 1);
            // Outside an HTTP request nothing is written to a session and the list is still
            // returned.
            if (System.Web.HttpContext.Current != null)
                System.Web.HttpContext.Current.Session["resultadoDescarga"] = comprobantes.Count + "|" + existentes + "|" + (comprobantes.Count - existentes);
            return comprobantes;
        }

        /// <summary>A request is finished at once (estado 3): the download service answers a period at once, so its package is the request itself.</summary>
        public string VerificarSolicitud(string rfcSolicita, string rutaCer, string rutaKey, string passKey, string uuidVerificar, ref string codigoEstado)
        {
            // The request id is returned unchanged as the package id.
            codigoEstado = "3";
            return uuidVerificar;
        }

        /// <summary>
        /// A request of the new download screen (015 ctrlDescargaSatNuevo) with the company's e.firma: the download service
        /// (setting ServicioDescargaSAT) has no request step, so the request is accepted here (estado 1) and its id names what
        /// it asks for, "start_end_kind" (yyyyMMdd, 1 issued, 2 received), as the package that DescargaXml downloads.
        /// </summary>
        public string SolicitarDescargaSAT(DateTime fechaInicio, DateTime fechaFin, string rfcSolicita, string rutaCer, string rutaKey, string passKey, bool esEmitido, ref string codigoEstado)
        {
            if (!File.Exists(rutaCer ?? "") || !File.Exists(rutaKey ?? ""))
                throw new CFDException("No se encontraron los archivos de la FIEL (.cer y .key) de la empresa.");
            // The e.firma files are only checked to exist, not read. The id is built as
            // "aaaammdd_aaaammdd_2" for a received period.
            codigoEstado = "1";
            return fechaInicio.ToString("yyyyMMdd") + "_" + fechaFin.ToString("yyyyMMdd") + "_" + (esEmitido ? 1 : 2);
        }

        /// <summary>
        /// The CFDI issued by the RFC in the period as stored here (ComprobantesSA) and as the tax authority's service
        /// gives them (ComprobantesSAT, with the password clave), by kind (ingreso, egreso, traslado, pago): the number and
        /// amount of those in force and cancelled; Cuadra when both sides agree, and the stored summary's errors of its
        /// kind are the CFDI that stand on one side only or with another status.
        /// </summary>
        public RespuestaMetaData ConciliarSASAT(DateTime fechaInicio, DateTime fechafin, string rfc, string clave, string rutaGuardar, string nombrearchivo, string sessionid, string[] fileContent, bool validarEstatusCancelacion = false, bool subirNomina = true)
        {
            // The SAT side is always emitted vouchers (tipo 1), with clave as the password; status
            // comes from the service's Estado field.
            List<Comprobante> sat = ConsultarServicioSAT(rfc, clave, true, fechaInicio, fechafin, "", "").Select(c =>
            {
                Comprobante com = CFDDAO.XmlToComprobante(Convert.ToString(c["Xml"]), false);
                com.Estatus = "Cancelado".Equals(c["Estado"]) ? EstatusDoc.Cancelado : EstatusDoc.Vigente;
                return com;
            }).ToList();
            // The local period ends at 23:59:59 of fechafin's day, so vouchers issued late on the
            // last day are included.
            List<Comprobante> sa = ObtenerComprobantes(fechaInicio: fechaInicio.Date, fechaFin: fechafin.Date.AddDays(1).AddSeconds(-1), emisorRFC: rfc, emitidos: true).ToList();
            // The key joins the upper-cased UUID with the cancelled flag. A voucher present on
            // both sides with different statuses therefore appears as an error from each side.
            // Vouchers without a UUID all share the key "|False" or "|True", so they match one
            // another.
            Func<Comprobante, string> clave2 = c => (c.UUID ?? "").ToUpperInvariant() + "|" + (c.Estatus == EstatusDoc.Cancelado);
            RespuestaMetaData respuesta = new RespuestaMetaData { RfcEmpresa = rfc, RangoFechas = fechaInicio.ToString("dd/MM/yyyy") + " - " + fechafin.ToString("dd/MM/yyyy"),
                ComprobantesSA = new List<ResumenMedaData>(), ComprobantesSAT = new List<ResumenMedaData>() };
            foreach (TipoComprobante tipo in new[] { TipoComprobante.ingreso, TipoComprobante.egreso, TipoComprobante.traslado, TipoComprobante.pago })
            {
                List<Comprobante> deSA = sa.Where(c => c.TipoDeComprobante == tipo).ToList(), deSAT = sat.Where(c => c.TipoDeComprobante == tipo).ToList();
                ResumenMedaData resumenSA = Resumir(deSA, tipo), resumenSAT = Resumir(deSAT, tipo);
                // The sets hold each key once, so a UUID repeated on one side adds no error entry
                // but still changes that side's amounts, which then breaks Cuadra.
                HashSet<string> clavesSA = new HashSet<string>(deSA.Select(clave2)), clavesSAT = new HashSet<string>(deSAT.Select(clave2));
                // Local-only vouchers come first, then SAT-only ones; the list is kept on the
                // local summary only.
                List<Comprobante> errores = deSA.Where(c => !clavesSAT.Contains(clave2(c))).Concat(deSAT.Where(c => !clavesSA.Contains(clave2(c)))).ToList();
                // Both summaries get the same value: no key differences and equal amounts in force
                // and cancelled. Counts are not compared separately.
                resumenSA.Cuadra = resumenSAT.Cuadra = errores.Count == 0 && resumenSA.ImporteVigentes == resumenSAT.ImporteVigentes && resumenSA.ImporteCancelados == resumenSAT.ImporteCancelados;
                // Vouchers of any TipoComprobante other than the four in the loop take no part in
                // the reconciliation.
                switch (tipo)
                {
                    case TipoComprobante.ingreso: resumenSA.IngresosErrores = errores; break;
                    case TipoComprobante.egreso: resumenSA.EgresosErrores = errores; break;
                    case TipoComprobante.traslado: resumenSA.TrasladoErrores = errores; break;
                    default: resumenSA.PagoErrores = errores; break;
                }
                respuesta.ComprobantesSA.Add(resumenSA);
                respuesta.ComprobantesSAT.Add(resumenSAT);
            }
            return respuesta;
        }

        private static ResumenMedaData Resumir(List<Comprobante> comprobantes, TipoComprobante tipo)
        {
            // Splits by status into counts and sums of Total; Tipo is the enum's number and
            // TipoComprobante its name in upper case, such as "INGRESO".
            Func<Comprobante, bool> cancelado = c => c.Estatus == EstatusDoc.Cancelado;
            return new ResumenMedaData
            {
                Tipo = (int)tipo, TipoComprobante = tipo.ToString().ToUpperInvariant(),
                NumeroRegistrosVigentes = comprobantes.Count(c => !cancelado(c)), ImporteVigentes = comprobantes.Where(c => !cancelado(c)).Sum(c => c.Total),
                NumeroRegistrosCancelados = comprobantes.Count(cancelado), ImporteCancelados = comprobantes.Where(cancelado).Sum(c => c.Total)
            };
        }

        #endregion
    }
}
