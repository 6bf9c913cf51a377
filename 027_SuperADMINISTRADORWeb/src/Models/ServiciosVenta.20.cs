/*
 * Builds a sale invoice object, version "50", from flat parameters and positional string-array
 * rows, then renders it to XML and a PDF. The XML and PDF generators share one DatosExternos bag,
 * so each key added earlier is still visible to every later generation. The PDF is saved under a
 * year\month\day folder. When razones holds non-blank entries, one extra PDF per reason is
 * rendered, and their pages are merged by JoinDocuments into a single "_RAZONADO" file. A print
 * entry is then written to the bitácora, and the chosen name and relative folder go back through
 * the ref parameters.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Handlers;
using System.Configuration;
using System.IO;
using DataDynamics.ActiveReports.Export.Pdf;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Venta, long>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SuperADMINISTRADOR.Core.Venta, long>
    {
        /// <summary>
        /// Row layouts are positional. impTrasl rows are [clave, importe, tasa]. impRet rows are
        /// [clave, importe]. htImpLoc rows have the importe at 1 and the tasa at 2. htConceptos
        /// rows need at least 15 cells. Throws VelleLioException when the CBB image file does not
        /// exist.
        /// </summary>
        private void GenerarEsquema50(string strFolio, DateTime dtFechaEmision, long iNoAprobacion, int iAnoAprobacion, string strFormaDePago,
                                     decimal dSubtotal, decimal dTotal, int iTipo, long lIdDoc, string strSerie, string strCondicionPago,
                                     decimal dDescuento, string strMotivoDscto, string strMetodoDePago, string emiRfc, string emiNombre, string emiCalle,
                                     string emiMpio, string emiEdo, string emiPais, string emiCp, string emiNoExt, string emiNoInt,
                                     string emiCol, string emiCd, string emiRef, bool bEsEmpDom, string expPais, string expCalle, string expNoExt, 
                                     string expNoInt, string expCol, string expCp, string expMpio, string expEdo, string expCd, string expRef, string recRfc,
                                     string recPais, string recNombre, string recCalle, string recNoExt, string recNoInt,
                                     string recCol, string recCp, string recMpio, string recEdo, string recCd, string recRef, string strRutaCer,
                                     string strRutaKey, string strRutaPassKey, List<string[]> impTrasl, List<string[]> impRet,
                                     List<string[]> htConceptos, string strRutaRpx, string strRutaAlmacen, string strXMLAddenda,
                                     string strLogotipoRpx, int iIdEmpresa, int iIdSucursal, string strNombreCBB,
                                     ref string strNombreReporteVenta, ref string strRutaReporteVenta, string razones = "",
                                     DateTime? fechaCancelacion = null, string observacionesCancelacion = "", string  strXMLComplemento = "", 
                                     int tipoComplemento = 1, int numeroRegistrosPagina = 0, int idSerie = 0, string regimesFiscal = "", 
                                     string digitosCuenta = "", string etiquetaIVARetenido = "", string etiquetaILT = "", List<string[]> htImpLoc = null, 
                                     bool esVistaPrevia = false, string horaVistaPrevia = "")
        {
            // The Spring context is used here only at the end, to resolve the "ServiciosBitacora"
            // object.
            IApplicationContext ctx = ContextRegistry.GetContext();
            DateTime fechaEmision = dtFechaEmision;
            int version = 50;

            //Nuevos atributos
            string strMetPago = regimesFiscal;
            string numCliente = digitosCuenta;

            // The comprobante type is fixed to ingreso, the approval year slot receives 0, and
            // regimesFiscal and digitosCuenta are passed in the last two positions.
            VelleLio.CFD.Core.Comprobante comp = new VelleLio.CFD.Core.Comprobante(strFolio, fechaEmision, (int)iNoAprobacion, 0, strFormaDePago, dSubtotal, dTotal,
                                                                                VelleLio.CFD.Core.TipoComprobante.ingreso, lIdDoc, strSerie, strCondicionPago, dDescuento, 
                                                                                strMotivoDscto, strMetodoDePago, 0, 0, version.ToString(), strMetPago, numCliente);
            
            //Si el registro esta cancelado le asignamos ese estatus
            if (fechaCancelacion != null)
                comp.Estatus = VelleLio.CFD.Documentos.EstatusDoc.Cancelado;

            //EMISOR
            comp.AgregarEmisor(emiRfc, emiNombre, emiCalle, emiMpio, emiEdo, emiPais, emiCp.ToString(), emiNoExt,
                                emiNoInt, emiCol, emiCd, emiRef, bEsEmpDom, false, "", "");

            //lugarExpedicion
            if (!bEsEmpDom)
            {
                // A separate expedition place is added only when bEsEmpDom is false; otherwise
                // only the issuer address is used.
                comp.AgregarExpedicion(expPais, expCalle, expNoExt, expNoInt, expCol, expCp.ToString(), expMpio, expEdo, expCd, expRef, false);
            }

            //RECEPTOR
            comp.AgregarReceptor(recRfc, recPais, recNombre, recCalle, recNoExt, recNoInt, recCol, recCp.ToString(), recMpio, recEdo, recCd, recRef);

            //Impuestos Trasladados
            foreach (string[] t in impTrasl)
            {
                string[] aRegistro_impTnc = t;
                string sCveImpTraslado = aRegistro_impTnc.GetValue(0).ToString();
                // decimal.Parse uses the current culture, so an empty or non-numeric cell throws
                // FormatException here, unlike the local-tax loop below, which maps empty cells to
                // 0.
                decimal dImporTraslado = decimal.Parse(aRegistro_impTnc.GetValue(1).ToString());
                decimal dTasaTraslado = decimal.Parse(aRegistro_impTnc.GetValue(2).ToString());

                // Only the exact keys "IVA" and "IEPS" are added; a row with any other key is
                // parsed and then skipped.
                if (sCveImpTraslado.Equals("IVA"))
                {
                    comp.AgregarImpuestoTraslado(VelleLio.CFD.Core.TipoImpuestoTraslado.IVA, dImporTraslado, dTasaTraslado);
                }
                else if (sCveImpTraslado.Equals("IEPS"))
                {
                    comp.AgregarImpuestoTraslado(VelleLio.CFD.Core.TipoImpuestoTraslado.IEPS, dImporTraslado, dTasaTraslado);
                }
            }
            // Each local row with a positive importe is added as a local transfer and forces
            // tipoComplemento to 2, overriding the caller's value. Example: rows with cells ["",
            // ""] and ["12.50", "3"] add one local tax of 12.50 at rate 3 and set tipoComplemento
            // to 2.
            if(htImpLoc != null)
            {
                foreach (string[] local in htImpLoc)
                {
                    string[] aRegistro_impTnc = local;
                    // Empty cells become "0" so blank rows are tolerated; a null cell still throws
                    // at ToString.
                    decimal dImporTraslado = decimal.Parse(string.IsNullOrEmpty(aRegistro_impTnc.GetValue(1).ToString())
                        ? "0"
                        : aRegistro_impTnc.GetValue(1).ToString());
                    decimal dTasaTraslado = decimal.Parse(string.IsNullOrEmpty(aRegistro_impTnc.GetValue(2).ToString())
                        ? "0"
                        : aRegistro_impTnc.GetValue(2).ToString());
                    if (dImporTraslado > 0)
                    {
                        comp.AgregarImpuestoTrasladoLocal(dImporTraslado, dTasaTraslado);
                        tipoComplemento = 2;
                    }
                }
            }

            //Impuestos Retenidos
            foreach (string[] t in impRet)
            {
                string[] aRegistro_impTnc = t;
                string sCveImpRetencion = aRegistro_impTnc.GetValue(0).ToString();
                // Retentions carry only an importe; the rate argument is always 0. Only "IVA" and
                // "ISR" are recognised.
                decimal dImpImpRetencion = decimal.Parse(aRegistro_impTnc.GetValue(1).ToString());

                if (sCveImpRetencion.Equals("IVA"))
                {
                    comp.AgregarImpuestoRetencion(VelleLio.CFD.Core.TipoImpuestoRetencion.IVA, dImpImpRetencion, 0);
                }
                else if (sCveImpRetencion.Equals("ISR"))
                {
                    comp.AgregarImpuestoRetencion(VelleLio.CFD.Core.TipoImpuestoRetencion.ISR, dImpImpRetencion, 0);
                }
            }


            //CONCEPTOS/PARTIDAS
            foreach (string[] w in htConceptos)
            {
                // Cells are 0 cantidad, 1 unidad, 2 valor unitario, 3 importe, 4 descripción, 5
                // concepto, 6 integer identification, 7 pedimento, 8 optional date, 9 clave
                // aduana, 10 cuenta predial, 12 IVA base, 13 IEPS total and 14 optional IEPS type;
                // cell 11 is not read.
                string[] aPartida = w;

                var iCantidad = decimal.Parse(aPartida.GetValue(0).ToString());
                string sUnidadMedida = aPartida.GetValue(1).ToString();
                decimal dValorUnitario = decimal.Parse(aPartida.GetValue(2).ToString());
                decimal dImporte = decimal.Parse(aPartida.GetValue(3).ToString());
                string sDescripcion = aPartida.GetValue(4).ToString();
                string sConcepto = aPartida.GetValue(5).ToString();
                decimal totalBaseCalculoIva = 0;
                decimal totalIeps = 0;
                int noIdentificacion = Int32.Parse(aPartida.GetValue(6).ToString());

                string strNoPedimento = aPartida.GetValue(7).ToString();
                DateTime? dtFechaPedimento = null;
                // Cells 8 and 14 are checked for null; the other cells read with ToString throw on
                // null.
                if (aPartida.GetValue(8) != null)
                    dtFechaPedimento = Convert.ToDateTime(aPartida.GetValue(8).ToString());
                string strClaveAduana = aPartida.GetValue(9).ToString();

                // Convert.ToDecimal returns 0 for a null object, so cells 12 and 13 may be null
                // without error.
                totalBaseCalculoIva = Convert.ToDecimal(aPartida.GetValue(12));
                totalIeps = Convert.ToDecimal(aPartida.GetValue(13));
                // AgregarConcepto returns the concept, so the IVA base, IEPS values and customs or
                // property data are attached to it afterwards.
                var concepto = comp.AgregarConcepto(iCantidad, sUnidadMedida, dValorUnitario, dImporte, sDescripcion, sConcepto, noIdentificacion);
                concepto.SubTotalQueGravaIva = totalBaseCalculoIva;
                concepto.TotalIeps = totalIeps;
                concepto.TipoIeps = aPartida.GetValue(14) == null ? "" : aPartida.GetValue(14).ToString();

                string strCuentaPredial = aPartida.GetValue(10).ToString();
                // Customs data is attached when there is a pedimento number, a pedimento date, or
                // a clave aduana. Example: pedimento "", date null and clave "A1" attaches it; if
                // all three are empty it is skipped.
                var esInformacionAduanera = !(string.IsNullOrEmpty(strNoPedimento) && !dtFechaPedimento.HasValue) || !string.IsNullOrEmpty(strClaveAduana);
                if (esInformacionAduanera)
                    concepto.AgregarInformacionAduanera(strNoPedimento, dtFechaPedimento, strClaveAduana, noIdentificacion);
                var esCuentaPredial = !string.IsNullOrEmpty(strCuentaPredial);
                if (esCuentaPredial)
                    concepto.AgregarCuentaPredial(strCuentaPredial, noIdentificacion);
            }

            // The local-taxes complement is built only when tipoComplemento is 2. Its totals come
            // from the amounts comp.Impuesto accumulated, formatted with two decimals.
            if (tipoComplemento == 2)
            {
                var implocal = new VelleLio.CFD.Core.Complementos.ImpuestosLocales();
                implocal.TotaldeRetenciones = comp.Impuesto.ImporteRetenidoLocal.ToString("0.00");
                implocal.TotaldeTraslados = comp.Impuesto.ImporteTrasladoLocal.ToString("0.00");
                implocal.Version = "1.0";
                if (htImpLoc != null)
                {
                    // A single TrasladosLocales entry summarises all local transfers, using the
                    // total importe and comp.Impuesto's rate, rather than adding one entry per
                    // row.
                    if (htImpLoc.Count > 0)
                    {
                        implocal.TrasladosLocales = new List<VelleLio.CFD.Core.Complementos.TrasladosLocales>();
                        implocal.TrasladosLocales.Add(new VelleLio.CFD.Core.Complementos.TrasladosLocales()
                        {
                            Importe = implocal.TotaldeTraslados,
                            TasadeTraslado = comp.Impuesto.TasaImpTrasLoc.ToString("0.00"),
                            ImpLocTrasladado = etiquetaILT
                        });
                    }
                }
                strXMLComplemento = implocal.SerializeObject();
                // Removes every opening and closing implocal:RetencionesLocales and
                // implocal:TrasladosLocales tag from the serialized text, leaving whatever they
                // enclosed in place.
                strXMLComplemento = strXMLComplemento.Replace("<implocal:RetencionesLocales>", "").Replace(
                    "</implocal:RetencionesLocales>", "").Replace("<implocal:TrasladosLocales>", "").Replace(
                    "</implocal:TrasladosLocales>", "");
            }

            // The entries added here are read by the XML generator, and the same object is later
            // extended for the PDF passes.
            VelleLio.CFD.DatosExternos datos = new VelleLio.CFD.DatosExternos();
            datos.Add("Addenda", strXMLAddenda);
            datos.Add("RutaRpx", strRutaRpx);
            datos.Add("Complemento", strXMLComplemento);
            datos.Add("TipoComplemento", tipoComplemento);
            if (fechaCancelacion != null)
            {
                datos.Add("fechaCancelacion", Convert.ToDateTime(fechaCancelacion).ToString("dd/MM/yyyy"));
            }
            datos.Add("RutaLogotipoRpx", strLogotipoRpx);
            var generaXML = new VelleLio.CFD.Generadores.GeneradorXML();
            var ms = new MemoryStream();
            object doc = new object();
            // The XML is written into ms; doc only serves as the out target and is reused for the
            // PDF.
            generaXML.Generar(out doc, comp, ms, datos, "");
            ms.Position = 0;
            ms.Flush();
            // ToArray copies the whole buffer regardless of Position; TrimStart drops leading
            // whitespace before the text is stored for the PDF.
            string strXmlAlmacenado = Encoding.UTF8.GetString(ms.ToArray()).TrimStart();
            ms.Close();
            ms.Dispose();


            //Preparara el Cbb para agregarlo
            var comm = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            // The CBB path is built by plain concatenation of configured segments with
            // sm.idBaseDatos, empresa, sucursal and serie, so the configured parts must carry
            // their own separators.
            var strRutaCBB = string.Empty;

            if (File.Exists(
                comm.SystemUrl + comm.RutaRaiz + sm.idBaseDatos.ToString() + "\\" + iIdEmpresa + "\\" + iIdSucursal + "\\" +
                idSerie + "\\" + comm.RutaCBB + strNombreCBB))
            {
                strRutaCBB = comm.SystemUrl + comm.RutaRaiz + sm.idBaseDatos.ToString() + "\\" + iIdEmpresa + "\\" + iIdSucursal + "\\" +
                idSerie + "\\" + comm.RutaCBB + strNombreCBB;
            }
            else
            {
                // A missing CBB aborts the method before any file is written or any folder is
                // created.
                throw new VelleLioException("No se encontro el CBB, favor de revisar las Series y Folios de Comprobantes.");
            }

            var genera = new VelleLio.CFD.Generadores.GeneradorPDF();
            ms = new MemoryStream();
            // The PDF pass reads the stored XML text and the resolved CBB path alongside the
            // earlier keys.
            datos.Add("numeroRegistrosPagina", numeroRegistrosPagina);
            datos.Add("XmlAlmacenado", strXmlAlmacenado);
            datos.Add("RutaCBB", strRutaCBB);
            datos.Add("FormatoFecha", "dd/MM/yyyy");
            datos.Add("usarEtiquetas", true);
            datos.Add("etiquetaTrasladoLocal", etiquetaILT);
            datos.Add("observacionesCancelacion", observacionesCancelacion);
            datos.Add("EsInterfaz", false);
            datos.Add("esVistaPrevia", esVistaPrevia);
            // An empty razones string splits into one empty element, so this array is never empty.
            datos.Add("Razones", razones.Split(','));
            datos.Add("EtiquetaIVARetenido", etiquetaIVARetenido);
            datos.Add("EtiquetaIVA", "");
            datos.Add("EtiquetaISR", "");
            datos.Add("EtiquetaIEPS", "");
            genera.Generar(out doc, comp, ms, datos, "");
            ms.Position = 0;
            ms.Flush();
            // The base name is emiRfc_SerieFolio_recRfc. Example: "E1", "A", "15" and "R1" give
            // "E1_A15_R1".
            var sNombreBase = emiRfc + "_";
            sNombreBase = string.Concat(sNombreBase, strSerie + strFolio);
            sNombreBase = sNombreBase + "_";
            sNombreBase = sNombreBase + recRfc;
            sNombreBase = sNombreBase.Trim();

            //Creamos los directorios que usaremos para guardar los documentos
            string strDirectorioList = comm.SystemUrl;
            // Each folder part ends with a backslash; month 3, day 5 give "03\" and "05\".
            string strDirectorioAnio = dtFechaEmision.Year.ToString("0000") + "\\";
            string strDirectorioMes = dtFechaEmision.Month.ToString("00") + "\\";
            string strDirectorioDia = dtFechaEmision.Day.ToString("00") + "\\";

            // Each level is created only if missing, under SystemUrl + RutaDoctosEmitidos +
            // "Emitidos\".
            strDirectorioList = strDirectorioList + comm.RutaDoctosEmitidos + "Emitidos\\";
            if (!Directory.Exists(strDirectorioList + strDirectorioAnio))
                Directory.CreateDirectory(strDirectorioList + strDirectorioAnio);
            strDirectorioList = strDirectorioList + strDirectorioAnio;
            if (!Directory.Exists(strDirectorioList + strDirectorioMes))
                Directory.CreateDirectory(strDirectorioList + strDirectorioMes);
            strDirectorioList = strDirectorioList + strDirectorioMes;
            if (!Directory.Exists(strDirectorioList + strDirectorioDia))
                Directory.CreateDirectory(strDirectorioList + strDirectorioDia);

            // After this line strDirectorioList ends with the day folder and a trailing backslash.
            strDirectorioList = strDirectorioList + strDirectorioDia;
            if (!Directory.Exists(strDirectorioList))
                Directory.CreateDirectory(strDirectorioList);

            // Format ddMMyyhhmmss uses a 12-hour clock. In preview, the caller's horaVistaPrevia
            // replaces it, so the caller decides the name.
            string time = DateTime.Now.ToString("ddMMyyhhmmss");
            if (esVistaPrevia)
            {
                time = horaVistaPrevia;
            }
            // Cancelled documents get "_C" so their name differs from the uncancelled one with the
            // same time.
            if (fechaCancelacion != null)
            {
                strNombreReporteVenta = sNombreBase + time + "_C";
            }
            else
            {
                strNombreReporteVenta = sNombreBase + time;
            }
            // Only the relative year\month\day part is returned, not the root folder.
            strRutaReporteVenta = strDirectorioAnio + strDirectorioMes + strDirectorioDia;
            // FileMode.Create overwrites any file with the same name, and FileShare.None keeps it
            // exclusive while writing.
            using (Stream file = fechaCancelacion != null ? File.Open(strDirectorioList + "\\" + sNombreBase + time + "_C.pdf", FileMode.Create, FileAccess.ReadWrite, FileShare.None) 
                : File.Open(strDirectorioList + "\\" + sNombreBase + time + ".pdf", FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                // WriteTo copies the entire buffer regardless of Position.
                ms.WriteTo(file);
                ms.Close();
                ms.Dispose();
                file.Close();
                file.Dispose();
            }

            // Each non-blank reason yields its own rendered document with datos["Razon"] set to
            // it. Example: razones "A, ,B" yields two documents, and the blank middle entry is
            // skipped.
            var documents = new List<DataDynamics.ActiveReports.Document.Document>();
            MemoryStream ms1 = new MemoryStream();
            var arrayRazones = razones.Split(',');
            foreach (var principal in arrayRazones)
            {
                if (principal.Trim() == "")
                {
                    continue;
                }
                object doc1 = new object();
                var genera1 = new VelleLio.CFD.Generadores.GeneradorPDF();
                var ms2 = new MemoryStream();
                // The previous Razon entry is removed first so each pass carries only the current
                // reason.
                if (datos["Razon"] != null)
                {
                    datos.Remove("Razon");
                }
                datos.Add("Razon", principal);
                genera1.Generar(out doc1, comp, ms2, datos, "");
                // The bytes in ms2 are discarded; only the document object from the out parameter
                // is kept for merging.
                documents.Add((DataDynamics.ActiveReports.Document.Document)doc1);
                ms2.Close();
                ms2.Dispose();
            }
            // With no non-blank reason, no reasoned file is written and strNombreReporteVenta
            // keeps its plain name.
            if (documents.Count > 0)
            {
                if (fechaCancelacion != null)
                {
                    strNombreReporteVenta = sNombreBase + time + "_C_RAZONADO";
                }
                else
                {
                    strNombreReporteVenta = sNombreBase + time + "_RAZONADO";
                }
                // The merged pages are exported once as a single PDF into ms1.
                var joinedDocument = JoinDocuments(documents);
                var pdfExport = new DataDynamics.ActiveReports.Export.Pdf.PdfExport();
                pdfExport.Export(joinedDocument, ms1);
                Stream file1 = null;

                if (fechaCancelacion != null)
                {
                    // strDirectorioList already ends with a backslash here, so no separator is
                    // added.
                    file1 = File.Open(strDirectorioList + sNombreBase + time + "_C_RAZONADO.pdf", FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                }
                else
                {
                    file1 = File.Open(strDirectorioList + sNombreBase + time + "_RAZONADO.pdf", FileMode.Create, FileAccess.ReadWrite, FileShare.None);

                }
                ms1.WriteTo(file1);
                ms1.Close();
                ms1.Dispose();
                file1.Close();
                file1.Dispose();
            }
            // The print entry is logged only after all files are saved. Its text uses the final
            // strNombreReporteVenta, which may end in "_RAZONADO".
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora oSevBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
            // Declaramos los datos de la bitacora
            int intIdEmpresa = iIdEmpresa;
            int intIdSucursal = iIdSucursal;
            // If int.Parse fails here, the exception comes after the PDFs were already written.
            int intIdUsuario = int.Parse(sm.idUsuario.ToString());
            string strNombreEmpresa = sm.nombreEmpresa.ToString();
            string strNombreSucursal = sm.nombreSucursal.ToString();
            string strNombreUsuario = sm.nombreUsuario.ToString();
            // Creamos una nueva entidad de tipo bitacora y le asignamos los datos
            Bitacora oBitacora = new Bitacora(intIdEmpresa, strNombreEmpresa, intIdSucursal, strNombreSucursal, intIdUsuario, strNombreUsuario, "Venta", EnumTipoMovimiento.Impresion, "Factura: " + strNombreReporteVenta + ".pdf");
            //Invocamos el metodo para guardar la bitacora enviamo la entidad que contiene los datos y la cadena de conexion
            oSevBitacora.GrabarBitacora(oBitacora, sm.cadenaConexion.ToString(), true);

        }
        /// <summary>
        /// Builds a new document and appends the pages of each input document in list order; an
        /// empty list gives a document with no pages.
        /// </summary>
        public DataDynamics.ActiveReports.Document.Document JoinDocuments(IList<DataDynamics.ActiveReports.Document.Document> documents)
        {
            DataDynamics.ActiveReports.Document.Document returnDocument = new DataDynamics.ActiveReports.Document.Document();
            foreach (DataDynamics.ActiveReports.Document.Document document in documents)
            {

                // The inner loop has no braces, so only the Add line belongs to it.
                foreach (DataDynamics.ActiveReports.Document.Page page in document.Pages)

                    returnDocument.Pages.Add(page);
            }
            return returnDocument;
        }

    }
}
