/*
 * Builds printable purchase documents and saves them as PDF files in dated folders under the
 * application's Archivos/DoctosEmitidos directory. Each generator first fills a Comprobante with
 * issuer, optional issue place, receiver, taxes and line rows from string arrays, then renders XML
 * into memory and passes that text to the PDF generator in a DatosExternos table. GenerarEsquema10
 * writes one PDF and returns its report document. GenerarEsquema10Razonado renders one copy per
 * comma-separated name and joins them into one file. ImprimirVariosDocumentos joins one document
 * per purchase, using JoinDocuments, into a single PDF and returns its web-relative path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using DataDynamics.ActiveReports.Export.Pdf;

using VelleLio.Base.Handlers;
using VelleLio.CFD;
using VelleLio.CFD.Core;
using VelleLio.CFD.Generadores;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Validation;

namespace SuperADMINISTRADOR.Web.Models {
	public partial class ServiciosCompra : ServiciosBarraBotones<Compra, Int64>, IServiciosCompra {
		#region Impresión de documentos
		/// <summary>
		/// Método que genera el documento impreso de la compra
		/// </summary>
		private DataDynamics.ActiveReports.Document.Document GenerarEsquema10(
				string strFolio, DateTime dtFechaEmision, Int64 iNoAprobacion, int iAnoAprobacion,
				string strFormaDePago, decimal dSubtotal, decimal dTotal, int iTipo, Int64 lIdDoc,
				string strSerie, string strCondicionPago, decimal dDescuento, string strMotivoDscto,
				string strMetodoDePago, string emiRfc, string emiNombre, string emiCalle,
				string emiMpio, string emiEdo, string emiPais, string emiCp, string emiNoExt,
				string emiNoInt, string emiCol, string emiCd, string emiRef, bool bEsEmpDom,
				string expPais, string expCalle, string expNoExt, string expNoInt, string expCol,
				string expCp, string expMpio, string expEdo, string expCd, string expRef,
				string recRfc, string recPais, string recNombre, string recCalle, string recNoExt,
				string recNoInt, string recCol, string recCp, string recMpio, string recEdo,
				string recCd, string recRef, string strRutaCer, string strRutaKey,
				string strRutaPassKey, List<string[]> impTrasl, List<string[]> impRet,
				List<string[]> htConceptos, string strRutaRpx, string strRutaAlmacen,
				string strXMLAddenda, string strLogotipoRpx, int iIdEmpresa, int iIdSucursal,
				ref string strNombreReporteVenta, ref string strRutaReporteVenta,
				DateTime? fechaCancelacion = null, bool noImprimirPrecios = false,
				string[] cargosExtrasNombres = null, string[] cargosExtrasValores = null, int numeroRegistrosPagina = 0,
				bool cargosExtrasSubtotales = false, decimal ivaSerie = 0, String observacionesCancelacion = "",
				decimal importeFletesubTotales=0,bool esVistaPrevia = false) {

			// GenerarEsquema10 builds the comprobante, saves its PDF under a year/month/day folder
			// taken from dtFechaEmision, and returns the rendered report document so callers can
			// join it with others. The two ref parameters receive the file name without extension
			// and the backslash-separated relative folder.
			DateTime dtFecha = dtFechaEmision;
			int iComprobante = 10;
			string strVersion = "1";

			// The approval year given to the constructor is the current year and the comprobante
			// type is fixed to ingreso, whatever iTipo holds.
			var comprobante = new Comprobante(strFolio, dtFecha, (int)iNoAprobacion, DateTime.Now.Year,
					strFormaDePago, dSubtotal, dTotal, TipoComprobante.ingreso, lIdDoc, strSerie,
					strCondicionPago, dDescuento, strMotivoDscto, strMetodoDePago, 0, 0, iComprobante, strVersion);

			//El documento es de impresión
			comprobante.Estatus = VelleLio.CFD.Documentos.EstatusDoc.Impreso;

			// A cancellation date overrides the printed status, and the same value later adds the
			// cancellation fields to the PDF parameters.
			if (fechaCancelacion.HasValue) {
				comprobante.Estatus = VelleLio.CFD.Documentos.EstatusDoc.Cancelado;
			}

			comprobante.AgregarEmisor(emiRfc, emiNombre, emiCalle, emiMpio, emiEdo, emiPais, emiCp.ToString(),
					emiNoExt, emiNoInt, emiCol, emiCd, emiRef, bEsEmpDom, false, "", "");

			// Only when the issuer does not issue from its fiscal address is a separate issue
			// place added from the exp* fields.
			if (!bEsEmpDom) {
				comprobante.AgregarExpedicion(expPais, expCalle, expNoExt, expNoInt, expCol,
						expCp.ToString(), expMpio, expEdo, expCd, expRef, false);
			}

			// An empty receiver RFC leaves the comprobante without a receiver, unlike the reasoned
			// variant, which always adds one.
			if (recRfc != "") comprobante.AgregarReceptor(
					recRfc, recPais, recNombre, recCalle, recNoExt, recNoInt, recCol,
					recCp.ToString(), recMpio, recEdo, recCd, recRef, "", false, null);

			// Each transferred-tax row is read as [name, amount, rate]; names other than IVA and
			// IEPS are skipped, and a non-numeric amount or rate makes decimal.Parse throw.
			foreach (string[] implocTrasl in impTrasl) {
				string[] implocTra = implocTrasl;
				//Impuestos
				string strImpuesto = implocTra.GetValue(0).ToString();
				decimal dbImporte = decimal.Parse(implocTra.GetValue(1).ToString());
				decimal dbTasa = decimal.Parse(implocTra.GetValue(2).ToString());

				if (strImpuesto.Equals("IVA")) {
					comprobante.AgregarImpuestoTraslado(TipoImpuestoTraslado.IVA, dbImporte, dbTasa, "", false);
				} else if (strImpuesto.Equals("IEPS")) {
					comprobante.AgregarImpuestoTraslado(TipoImpuestoTraslado.IEPS, dbImporte, dbTasa, "", false);
				}
			}
			// Withholding rows are read as [name, amount]; zero amounts are skipped and only IVA
			// and ISR names are added.
			foreach (string[] implocRet in impRet) {
				var implocRe = implocRet;
				//Impuestos retenidos
				string strImpuesto = implocRe.GetValue(0).ToString();
				decimal dbImporte = decimal.Parse(implocRe.GetValue(1).ToString());

				if (dbImporte != 0) {
					if (strImpuesto.Equals("IVA")) {
						comprobante.AgregarImpuestoRetencion(TipoImpuestoRetencion.IVA, dbImporte, 0);
					} else if (strImpuesto.Equals("ISR")) {
						comprobante.AgregarImpuestoRetencion(TipoImpuestoRetencion.ISR, dbImporte, 0);
					}
				}
			}
			// Each concept row is read by position and needs at least twenty elements: 0 quantity,
			// 1 description, 2 unit price, 3 amount, 4 unit, 6 contract index, 7 customs number, 8
			// customs date, 9 customs office, 10 property account, 12 IVA-taxed subtotal, 13 IEPS
			// total, 16 and 17 extra fields, 19 key.
			foreach (string[] lasKeys in htConceptos) {
				var implocKey = lasKeys;
				//Recuperar los conceptos
				decimal dbCantidad = decimal.Parse(implocKey.GetValue(0).ToString());
				string strDescripcion = implocKey.GetValue(1).ToString();
				decimal dPrecioUni = decimal.Parse(implocKey.GetValue(2).ToString());
				decimal dImporteConcep = decimal.Parse(implocKey.GetValue(3).ToString());

				string strUnidad = implocKey.GetValue(4).ToString();
				// Here the key always comes from position 19, and a null there throws; the
				// reasoned variant tries position 5 first.
				string strClave = implocKey.GetValue(19).ToString();

				decimal lSubTotalQueGravaIva = 0;
				decimal lTotalIeps = 0;

				//Información aduanera
				int idxConceptoContrato = int.Parse(implocKey.GetValue(6).ToString());
				string imple_numPedimento = "";
				if (implocKey.GetValue(7) != null) {
					imple_numPedimento = implocKey.GetValue(7).ToString();
				}
				DateTime? imple_fecha_expedicion = null;

				// Convert.ToDecimal returns 0 for a null element, so missing subtotal or IEPS
				// values become zero instead of failing.
				lSubTotalQueGravaIva = Convert.ToDecimal(implocKey.GetValue(12));
				lTotalIeps = Convert.ToDecimal(implocKey.GetValue(13));
				if (implocKey.GetValue(8) != null) {
					imple_fecha_expedicion = Convert.ToDateTime(implocKey.GetValue(8).ToString());
				}
				string imple_aduana = "";
				if (implocKey.GetValue(9) != null) {
					imple_aduana = implocKey.GetValue(9).ToString();
				}

				// The returned Concepto is kept so the taxed subtotal, IEPS total, customs data
				// and property account can be attached to this row.
				Concepto unConcepto = comprobante.AgregarConcepto(dbCantidad, strDescripcion, dPrecioUni,
						dImporteConcep, strUnidad, strClave, idxConceptoContrato, "fer", "do",
						implocKey.GetValue(17).ToString(), "", implocKey.GetValue(16).ToString(), "", false, null, 0, null, "", "", 0, "");

				unConcepto.SubTotalQueGravaIva = lSubTotalQueGravaIva;
				unConcepto.TotalIeps = lTotalIeps;

				//Cuenta predial
				string imple_numCtaPredial = "";
				if (implocKey.GetValue(10) != null) {
					imple_numCtaPredial = implocKey.GetValue(10).ToString();
				}

				//Información aduanera
				if (!(String.IsNullOrEmpty(imple_numPedimento) && imple_fecha_expedicion == null) ||
						!(String.IsNullOrEmpty(imple_aduana))) {
					// Customs data is added when any of number, date or office is present; a
					// missing date then becomes DateTime.MinValue so the call still gets a value.
					if (imple_fecha_expedicion == null) {
						imple_fecha_expedicion = new DateTime();
					}
					unConcepto.AgregarInformacionAduanera(imple_numPedimento,
							imple_fecha_expedicion, imple_aduana, idxConceptoContrato);
				}
				// A property account is attached only when position 10 holds a non-empty string.
				if (!String.IsNullOrEmpty(imple_numCtaPredial)) {
					unConcepto.AgregarCuentaPredial(imple_numCtaPredial, idxConceptoContrato);
				}
			}

			// These parameters are shared by the XML and PDF generators; later entries, such as
			// the stored XML and cancellation data, are added after XML generation, so only the
			// PDF sees them.
			DatosExternos parametrosExternos = new DatosExternos();
			parametrosExternos.Add("otrasCondiciones", strCondicionPago);
			parametrosExternos.Add("Addenda", strXMLAddenda);
			parametrosExternos.Add("RutaRpx", strRutaRpx);
			parametrosExternos.Add("noImprimirPrecios", noImprimirPrecios);
			parametrosExternos.Add("EsInterfaz", false);
			parametrosExternos.Add("RutaLogotipoRpx", strLogotipoRpx);
			parametrosExternos.Add("esVistaPrevia", esVistaPrevia);

			// With extra-charge subtotals on, the totals box is built as two parallel
			// newline-separated strings, labels and values, so each line of one matches the same
			// line of the other.
			if (cargosExtrasSubtotales) {
				string etiquetaS = "SubTOTAL:\n";
				string etiquetaValores = dSubtotal.ToString("#,##0.00") + "\n ";
				string[] etiquetaCargosExtrasNombres;
				string[] etiquetaCargosExtrasValores;
				decimal sumaCargosExtras = 0;
				decimal importeFlete = 0;
				// The extra charges are summed only if the first value is present; each value's
				// first space-separated token is parsed, so " 200.50 MXN" adds 200.50.
				if (cargosExtrasValores!=null) {
					if (cargosExtrasValores[0] != null) {
						for (int i = 0; i < cargosExtrasValores.Length; i++) {
							if (cargosExtrasValores[i] != null)
								sumaCargosExtras += decimal.Parse(cargosExtrasValores[i].TrimStart().Split(' ')[0].ToString());
						}
					}
				}
				// Any non-zero sum shows the freight subtotal as Gastos and taxes it at the rate
				// of the first transferred tax row: 200 freight at rate 16 gives importeFlete 32.
				if (sumaCargosExtras != 0) {
					etiquetaS+="+ Gastos:\n" ;
					etiquetaValores += importeFletesubTotales.ToString("#,##0.00") + "\n";
					importeFlete =importeFletesubTotales * (decimal.Parse(impTrasl[0][2].ToString()) / 100);
				}

				if (dDescuento != 0) {
					etiquetaS += "- Descuento:\n" ;
					etiquetaValores += dDescuento.ToString("#,##0.00") + "\n";
				}
				// The tax line uses the last transferred row whose rate is not zero at two
				// decimals, and its amount has the freight tax added: IVA at 16 with amount 160
				// and freight tax 32 prints "IVA 16.00:" and 192.00.
				if (impTrasl.Count > 0) {
					string esquemaImpuestos = "";
					decimal ivaValor = 0;
					decimal valorBaseHerramientaNombre=0;
					for (int i = 0; i < impTrasl.Count; i++) {
						if ( decimal.Parse(impTrasl[i][2].ToString()).ToString("0.00")!="0.00" ) {
							esquemaImpuestos = impTrasl[i][0].ToString();
							valorBaseHerramientaNombre = decimal.Parse(impTrasl[i][2].ToString());
							ivaValor = decimal.Parse(impTrasl[i][1].ToString());
						}
					}
					// The tax line is printed only when the first row's amount text is not exactly
					// "0"; a value such as "0.00" still prints it.
					if (impTrasl[0][1].ToString()!="0"){
						etiquetaS += esquemaImpuestos + " " + valorBaseHerramientaNombre.ToString("0.00") + ":\n";
						etiquetaValores +=(importeFlete+ivaValor).ToString("#,##0.00")  + "\n";
					}
				}
				etiquetaS +=  "T O T A L:\n";
				// The printed total adds freight and its tax to dTotal: 200 + 32 + 1160 gives
				// 1,392.00.
				etiquetaValores +=(importeFletesubTotales + importeFlete + dTotal).ToString("#,##0.00")  + "\n";
				parametrosExternos.Add("EtiquetaSubtotal", etiquetaS);
				parametrosExternos.Add("EtiquetaValoresTotales", etiquetaValores);
			}

			//Generador de xml
			var generadorXML = new GeneradorXML();
			// XML is rendered first into memory because its text is required later as the
			// XmlAlmacenado parameter for the PDF.
			MemoryStream stream = new MemoryStream();
			Object objDocXml = new Object();
			generadorXML.Generar(out objDocXml, comprobante, stream, parametrosExternos, "", true);
			stream.Position = 0;
			stream.Flush();
			// ToArray returns the whole buffer regardless of Position; leading whitespace is
			// trimmed before the text is stored.
			string xmlAlmacenado = System.Text.Encoding.UTF8.GetString(stream.ToArray());
			xmlAlmacenado = xmlAlmacenado.TrimStart();

			stream.Close();
			stream.Dispose();

			// The printed documents go under the application (Web.config's RutaDoctosEmitidos), as the sales print writes them.
			string rutaDoctosEmitidos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Archivos", "DoctosEmitidos") + "/";
			String strRutaReporte = string.Empty;
			var generadorPDF = new VelleLio.CFD.Generadores.GeneradorPDF();
			stream = new MemoryStream();
			Object objDoc = new Object();

			// The cancellation date is passed as day/month/four-digit-year text, two digits each
			// for day and month, together with the cancellation remarks.
			if (fechaCancelacion.HasValue) {
				parametrosExternos.Add("fechaCancelacion", Convert.ToDateTime(fechaCancelacion).ToString("dd/MM/yyyy"));
				parametrosExternos.Add("observacionesCancelacion", observacionesCancelacion);
			}

			parametrosExternos.Add("XmlAlmacenado", xmlAlmacenado);
			
			parametrosExternos.Add("numeroRegistrosPagina", numeroRegistrosPagina);

			parametrosExternos.Add("cargosExtrasNombres", cargosExtrasNombres);
			parametrosExternos.Add("cargosExtrasValores", cargosExtrasValores);
			parametrosExternos.Add("FormatoFecha", "dd/MM/yyyy");

			// The PDF generator both fills the memory stream saved below and returns the report
			// document that this method returns.
			generadorPDF.Generar(out objDoc, comprobante, stream, parametrosExternos, "", true);
			DataDynamics.ActiveReports.Document.Document documento = ((DataDynamics.ActiveReports.Document.Document)(objDoc));

			stream.Position = 0;
			stream.Flush();

			string RutaReporte = string.Empty;
			// The file name joins receiver RFC, series plus folio, and the current tick count, so
			// a reprint of the same folio gets a new name instead of replacing the earlier file.
			string strFileReporte = recRfc + "_" + strSerie + strFolio + "_" + (DateTime.Now.Ticks.ToString());
			RutaReporte = rutaDoctosEmitidos;

			strFileReporte = strFileReporte.Trim();

			RutaReporte = rutaDoctosEmitidos;
			// The folder tree is made one level at a time, year as four digits, then two-digit
			// month and day, all from the emission date rather than today.
			if (!System.IO.Directory.Exists(RutaReporte + dtFechaEmision.Year.ToString("0000") + "/")) {
				System.IO.Directory.CreateDirectory(rutaDoctosEmitidos + dtFechaEmision.Year.ToString("0000") + "/");
			}
			RutaReporte = rutaDoctosEmitidos + dtFechaEmision.Year.ToString("0000") + "/";
			if (!System.IO.Directory.Exists(RutaReporte + dtFechaEmision.Month.ToString("00") + "/")) {
				System.IO.Directory.CreateDirectory(RutaReporte + dtFechaEmision.Month.ToString("00") + "/");
			}
			RutaReporte = rutaDoctosEmitidos + dtFechaEmision.Year.ToString("0000") + "/"
					+ dtFechaEmision.Month.ToString("00") + "/";
			if (!System.IO.Directory.Exists(RutaReporte + dtFechaEmision.Day.ToString("00") + "/")) {
				System.IO.Directory.CreateDirectory(RutaReporte + dtFechaEmision.Day.ToString("00") + "/");
			}
			RutaReporte = rutaDoctosEmitidos + dtFechaEmision.Year.ToString("0000") + "/"
					+ dtFechaEmision.Month.ToString("00") + "/" + dtFechaEmision.Day.ToString("00") + "/";

			if (!System.IO.Directory.Exists(RutaReporte)) {
				System.IO.Directory.CreateDirectory(RutaReporte);
			}

			RutaReporte = rutaDoctosEmitidos + dtFechaEmision.Year.ToString("0000") + "/"
					+ dtFechaEmision.Month.ToString("00") + "/" + dtFechaEmision.Day.ToString("00") + "/";

			// The caller gets the name without extension and a backslash-separated relative
			// folder, while the file itself is written with forward slashes under the absolute
			// path.
			strNombreReporteVenta = strFileReporte;
			strRutaReporteVenta = dtFechaEmision.Year.ToString("0000") + @"\" + dtFechaEmision.Month.ToString("00") + @"\"
					+ dtFechaEmision.Day.ToString("00") + @"\";
			

			// FileMode.Create overwrites an existing file of that name, and FileShare.None keeps
			// other openers out until it is closed.
			System.IO.Stream fileReporte = System.IO.File.Open(RutaReporte + "/" + strFileReporte + ".pdf",
					System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);

			stream.WriteTo(fileReporte);
			stream.Close(); stream.Dispose();
			fileReporte.Close(); fileReporte.Dispose();

			// The PDF file is already on disk at this point; the returned document can still be
			// joined with others.
			return documento;
		}
		
		/// <summary>
		/// Renders each purchase through ImprimirVariosDocumentosCompras with fixed flags, joins
		/// all pages in list order and saves one PDF in a folder for today's date. It returns
		/// "Archivos/DoctosEmitidos/" plus year/month/day/ and the file name, with forward slashes
		/// and without the .pdf extension.
		/// </summary>
		public string ImprimirVariosDocumentos(IList<Compra> compras) {

			String result = "";

			IList<DataDynamics.ActiveReports.Document.Document> pages = new List<DataDynamics.ActiveReports.Document.Document>();

			// The printed documents go under the application (Web.config's RutaDoctosEmitidos), as the sales print writes them.
			string rutaDoctosEmitidos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Archivos", "DoctosEmitidos") + "/";
			String RutaReporte = rutaDoctosEmitidos;


			// An empty list still reaches the export step with a document that has no pages.
			foreach (Compra compra in compras) {
				DataDynamics.ActiveReports.Document.Document document =
						ImprimirVariosDocumentosCompras(
						compra, false, false, true, false, "", 
						false, false, true, false, false, "");
				pages.Add(document);
			}

			DataDynamics.ActiveReports.Document.Document joinedDocument = JoinDocuments(pages);

			MemoryStream stream = new MemoryStream();
			PdfExport pdfExport = new PdfExport();
			// Unlike the single-document path, the PDF bytes here come from PdfExport of the
			// joined pages, not from the generator's own stream.
			pdfExport.Export(joinedDocument, stream);

			System.IO.Stream fileReporte = null;

			String tmpPath = RutaReporte;
			// Folders use today's date, not any purchase's date, so a batch lands in the folder of
			// the day it was printed.
			if (!System.IO.Directory.Exists(tmpPath + System.DateTime.Today.Year.ToString("0000") + "/"))
			{
				System.IO.Directory.CreateDirectory(RutaReporte + System.DateTime.Today.Year.ToString("0000") + "/");
			}
			tmpPath = RutaReporte + System.DateTime.Today.Year.ToString("0000") + "/";

			if (!System.IO.Directory.Exists(tmpPath + System.DateTime.Today.Month.ToString("00") + "/"))
			{
				System.IO.Directory.CreateDirectory(tmpPath + System.DateTime.Today.Month.ToString("00") + "/");
			}
			tmpPath = RutaReporte + System.DateTime.Today.Year.ToString("0000") + "/"
					+ System.DateTime.Today.Month.ToString("00") + "/";

			if (!System.IO.Directory.Exists(tmpPath + System.DateTime.Today.Day.ToString("00") + "/"))
			{
				System.IO.Directory.CreateDirectory(tmpPath + System.DateTime.Today.Day.ToString("00") + "/");
			}
			tmpPath = RutaReporte + System.DateTime.Today.Year.ToString("0000") + "/"
					+ System.DateTime.Today.Month.ToString("00") + "/" + System.DateTime.Today.Day.ToString("00") + "/";

			if (!System.IO.Directory.Exists(tmpPath))
			{
				System.IO.Directory.CreateDirectory(tmpPath);
			}

			tmpPath = RutaReporte + System.DateTime.Today.Year.ToString("0000") + "/"
					+ System.DateTime.Today.Month.ToString("00") + "/" + System.DateTime.Today.Day.ToString("00") + "/";

			// The tick count keeps batches printed on the same day from sharing a file name.
			String finalFileName = "impresionCompras_" + System.DateTime.Now.Ticks.ToString();
			fileReporte = System.IO.File.Open(tmpPath + finalFileName + ".pdf", System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);

			stream.WriteTo(fileReporte);
			stream.Close(); stream.Dispose();
			fileReporte.Close(); fileReporte.Dispose();
			// The path is built with backslashes and then turned to forward slashes so it can be
			// used as a web-relative URL.
			result = "Archivos/DoctosEmitidos/" + System.DateTime.Today.Year.ToString("0000") + @"\" + System.DateTime.Today.Month.ToString("00") + @"\" + System.DateTime.Today.Day.ToString("00") + @"\" + finalFileName;
			result = result.Replace(@"\", "/");
			return result;
		}

		/// <summary>
		/// Adds every page of every input document, in list order, to one new document; pages are
		/// added as they are, not rendered again.
		/// </summary>
		private DataDynamics.ActiveReports.Document.Document JoinDocuments(IList<DataDynamics.ActiveReports.Document.Document> documents) {
			DataDynamics.ActiveReports.Document.Document result = new DataDynamics.ActiveReports.Document.Document();
			foreach (DataDynamics.ActiveReports.Document.Document doc in documents) {
				foreach (DataDynamics.ActiveReports.Document.Page page in doc.Pages) {
					result.Pages.Add(page);
				}
			}
			return result;
		}
		/// <summary>
		/// Reasoned variant: builds the same comprobante, then renders one PDF copy for each
		/// comma-separated entry in razones, each with its own Razon parameter, and saves them
		/// joined into one file ending in _RAZONADO, or _C_RAZONADO when cancelled. It returns
		/// nothing; the ref parameters carry the file name and relative folder.
		/// </summary>
		private void GenerarEsquema10Razonado(
				string strFolio, DateTime dtFechaEmision, Int64 iNoAprobacion, int iAnoAprobacion,
				string strFormaDePago, decimal dSubtotal, decimal dTotal, int iTipo, Int64 lIdDoc,
				string strSerie, string strCondicionPago, decimal dDescuento, string strMotivoDscto,
				string strMetodoDePago, string emiRfc, string emiNombre, string emiCalle,
				string emiMpio, string emiEdo, string emiPais, string emiCp, string emiNoExt,
				string emiNoInt, string emiCol, string emiCd, string emiRef, bool bEsEmpDom,
				string expPais, string expCalle, string expNoExt, string expNoInt, string expCol,
				string expCp, string expMpio, string expEdo, string expCd, string expRef,
				string recRfc, string recPais, string recNombre, string recCalle, string recNoExt,
				string recNoInt, string recCol, string recCp, string recMpio, string recEdo,
				string recCd, string recRef, string strRutaCer, string strRutaKey,
				string strRutaPassKey, List<string[]> impTrasl, List<string[]> impRet,
				List<string[]> htConceptos, string strRutaRpx, string strRutaAlmacen,
				string strXMLAddenda, string strLogotipoRpx, int iIdEmpresa, int iIdSucursal,
				ref string strNombreReporteVenta, ref string strRutaReporteVenta,
				DateTime? fechaCancelacion = null, string razones = "", bool noImprimirPrecios = false,
				string[] cargosExtrasNombres = null, string[] cargosExtrasValores = null, int numeroRegistrosPagina = 0,
				bool cargosExtrasSubtotales = false, decimal ivaSerie = 0, String observacionesCancelacion = "",
				decimal importeFletesubTotales = 0, bool esVistaPrevia = false) {

			DateTime dtFecha = dtFechaEmision;
			int iComprobante = 10;
			string strVersion = "1";

			var comprobante = new Comprobante(strFolio, dtFecha, (int)iNoAprobacion, DateTime.Now.Year,
					strFormaDePago, dSubtotal, dTotal, TipoComprobante.ingreso, lIdDoc,
					strSerie, strCondicionPago, dDescuento, strMotivoDscto, strMetodoDePago,
					0, 0, iComprobante, strVersion);

			//El documento es de impresión
			comprobante.Estatus = VelleLio.CFD.Documentos.EstatusDoc.Impreso;

			if (fechaCancelacion.HasValue) {
				comprobante.Estatus = VelleLio.CFD.Documentos.EstatusDoc.Cancelado;
			}

			comprobante.AgregarEmisor(emiRfc, emiNombre, emiCalle, emiMpio, emiEdo, emiPais, emiCp.ToString(),
					emiNoExt, emiNoInt, emiCol, emiCd, emiRef, bEsEmpDom, false, "", "");

			if (!bEsEmpDom) {
				comprobante.AgregarExpedicion(expPais, expCalle, expNoExt, expNoInt, expCol,
						expCp.ToString(), expMpio, expEdo, expCd, expRef, false);
			}

			// The receiver is always added here, even with an empty RFC.
			comprobante.AgregarReceptor(recRfc, recPais, recNombre, recCalle, recNoExt, recNoInt, recCol,
					recCp.ToString(), recMpio, recEdo, recCd, recRef, "", false, null);

			foreach (string[] implocTrasl in impTrasl) {
				string[] implocTra = implocTrasl;
				//Impuestos
				string strImpuesto = implocTra.GetValue(0).ToString();
				decimal dbImporte = decimal.Parse(implocTra.GetValue(1).ToString());
				decimal dbTasa = decimal.Parse(implocTra.GetValue(2).ToString());

				if (strImpuesto.Equals("IVA")) {
					comprobante.AgregarImpuestoTraslado(TipoImpuestoTraslado.IVA, dbImporte, dbTasa, "", false);
				} else if (strImpuesto.Equals("IEPS")) {
					comprobante.AgregarImpuestoTraslado(TipoImpuestoTraslado.IEPS, dbImporte, dbTasa, "", false);
				}
			}
			// Unlike the single-copy path, withholdings with a zero amount are still added.
			foreach (string[] impLoc in impRet) {
				//Impuestos retenidos
				string strImpuesto = impLoc.GetValue(0).ToString();
				decimal dbImporte = decimal.Parse(impLoc.GetValue(1).ToString());

				if (strImpuesto.Equals("IVA")) {
					comprobante.AgregarImpuestoRetencion(TipoImpuestoRetencion.IVA, dbImporte, 0);
				} else if (strImpuesto.Equals("ISR")) {
					comprobante.AgregarImpuestoRetencion(TipoImpuestoRetencion.ISR, dbImporte, 0);
				}
			}
			foreach (string[] implocKey in htConceptos) {
				//Recuperar los conceptos
				decimal dbCantidad = decimal.Parse(implocKey.GetValue(0).ToString());
				string strDescripcion = implocKey.GetValue(1).ToString();
				decimal dPrecioUni = decimal.Parse(implocKey.GetValue(2).ToString());
				decimal dImporteConcep = decimal.Parse(implocKey.GetValue(3).ToString());
				string strUnidad = implocKey.GetValue(4).ToString();
				// The key comes from position 5 when present and non-empty, and falls back to
				// position 19 otherwise.
				string strClave = "";
				if (implocKey.GetValue(5) != null) {
					strClave = implocKey.GetValue(5).ToString();
				}
				if (strClave == "") {
					if (implocKey.GetValue(19) != null) {
						strClave = implocKey.GetValue(19).ToString();
					}
				}
				decimal lSubTotalQueGravaIva = 0;
				decimal lTotalIeps = 0;

				//Información aduanera
				int idxConceptoContrato = int.Parse(implocKey.GetValue(6).ToString());
				string imple_numPedimento = "";
				if (implocKey.GetValue(7) != null) {
					imple_numPedimento = implocKey.GetValue(7).ToString();
				}
				DateTime? imple_fecha_expedicion = null;

				lSubTotalQueGravaIva = Convert.ToDecimal(implocKey.GetValue(12));
				lTotalIeps = Convert.ToDecimal(implocKey.GetValue(13));
				if (implocKey.GetValue(8) != null) {
					imple_fecha_expedicion = Convert.ToDateTime(implocKey.GetValue(8).ToString());
				}
				string imple_aduana = "";
				if (implocKey.GetValue(9) != null) {
					imple_aduana = implocKey.GetValue(9).ToString();
				}

				Concepto unConcepto = comprobante.AgregarConcepto(dbCantidad, strDescripcion, dPrecioUni,
						dImporteConcep, strUnidad, strClave, idxConceptoContrato, "", "", "", "", 
						implocKey.GetValue(16).ToString(), "", false, null, 0, null, "", "", 0, "");

				unConcepto.SubTotalQueGravaIva = lSubTotalQueGravaIva;
				unConcepto.TotalIeps = lTotalIeps;

				//Cuenta predial
				string imple_numCtaPredial = "";
				if (implocKey.GetValue(10) != null) {
					imple_numCtaPredial = implocKey.GetValue(10).ToString();
				}


				//Información aduanera
				if (!(String.IsNullOrEmpty(imple_numPedimento) && imple_fecha_expedicion == null) ||
						!(String.IsNullOrEmpty(imple_aduana))) {
					// No default date is filled in here, so a row with only a number or office
					// passes a null date.
					unConcepto.AgregarInformacionAduanera(imple_numPedimento,
							imple_fecha_expedicion, imple_aduana, idxConceptoContrato);
				}
				if (!String.IsNullOrEmpty(imple_numCtaPredial)) {
					unConcepto.AgregarCuentaPredial(imple_numCtaPredial, idxConceptoContrato);
				}
			}

			// Extra-charge subtotal labels are never built in this variant, so
			// cargosExtrasSubtotales and the freight amount do not reach the PDF.
			var parametrosExternos = new DatosExternos();

			parametrosExternos.Add("otrasCondiciones", strCondicionPago);
			parametrosExternos.Add("Addenda", strXMLAddenda);
			parametrosExternos.Add("RutaRpx", strRutaRpx);
			parametrosExternos.Add("EsInterfaz", false);
			parametrosExternos.Add("RutaLogotipoRpx", strLogotipoRpx);
			parametrosExternos.Add("esVistaPrevia", esVistaPrevia);

			//Generador de xml
			var generadorXML = new GeneradorXML();
			MemoryStream stream = new MemoryStream();
			Object objDocXml = new Object();
			generadorXML.Generar(out objDocXml, comprobante, stream, parametrosExternos, "", true);
			stream.Position = 0;
			stream.Flush();
			string xmlAlmacenado = System.Text.Encoding.UTF8.GetString(stream.ToArray());
			xmlAlmacenado = xmlAlmacenado.TrimStart();

			stream.Close();
			stream.Dispose();

			// The printed documents go under the application (Web.config's RutaDoctosEmitidos), as the sales print writes them.
			string rutaDoctosEmitidos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Archivos", "DoctosEmitidos") + "/";
			string strRutaReporte = string.Empty;

			var generadorPDF = new GeneradorPDF();
			stream = new MemoryStream();
			Object objDoc = new Object();

			// Only the cancellation date is passed here; cancellation remarks are not added in
			// this variant.
			if (fechaCancelacion.HasValue) {
				parametrosExternos.Add("fechaCancelacion", Convert.ToDateTime(fechaCancelacion).ToString("dd/MM/yyyy"));
			}

			parametrosExternos.Add("XmlAlmacenado", xmlAlmacenado);

			parametrosExternos.Add("numeroRegistrosPagina", numeroRegistrosPagina);

			parametrosExternos.Add("cargosExtrasNombres", cargosExtrasNombres);
			parametrosExternos.Add("cargosExtrasValores", cargosExtrasValores);
			parametrosExternos.Add("noImprimirPrecios", noImprimirPrecios);
			parametrosExternos.Add("FormatoFecha", "dd/MM/yyyy");

			string RutaReporte = string.Empty;
			string strFileReporte = recRfc + "_" + strSerie + strFolio + "_" + (DateTime.Now.Ticks.ToString());

			RutaReporte = rutaDoctosEmitidos;

			strFileReporte = strFileReporte.Trim();

			RutaReporte = rutaDoctosEmitidos;
			if (!System.IO.Directory.Exists(RutaReporte + dtFechaEmision.Year.ToString("0000") + "/")) {
				System.IO.Directory.CreateDirectory(rutaDoctosEmitidos + dtFechaEmision.Year.ToString("0000") + "/");
			}
			RutaReporte = rutaDoctosEmitidos + dtFechaEmision.Year.ToString("0000") + "/";
			if (!System.IO.Directory.Exists(RutaReporte + dtFechaEmision.Month.ToString("00") + "/")) {
				System.IO.Directory.CreateDirectory(RutaReporte + dtFechaEmision.Month.ToString("00") + "/");
			}
			RutaReporte = rutaDoctosEmitidos + dtFechaEmision.Year.ToString("0000") + "/"
					+ dtFechaEmision.Month.ToString("00") + "/";
			if (!System.IO.Directory.Exists(RutaReporte + dtFechaEmision.Day.ToString("00") + "/")) {
				System.IO.Directory.CreateDirectory(RutaReporte + dtFechaEmision.Day.ToString("00") + "/");
			}
			RutaReporte = rutaDoctosEmitidos + dtFechaEmision.Year.ToString("0000") + "/"
					+ dtFechaEmision.Month.ToString("00") + "/" + dtFechaEmision.Day.ToString("00") + "/";

			if (!System.IO.Directory.Exists(RutaReporte)) {
				System.IO.Directory.CreateDirectory(RutaReporte);
			}

			RutaReporte = rutaDoctosEmitidos + dtFechaEmision.Year.ToString("0000") + "/"
					+ dtFechaEmision.Month.ToString("00") + "/" + dtFechaEmision.Day.ToString("00") + "/";

			// This base name is what the caller sees if razones has no non-blank entry, since then
			// no file is written and the suffixed name below is never set.
			strNombreReporteVenta = strFileReporte;

			strRutaReporteVenta = dtFechaEmision.Year.ToString("0000") + @"\" + dtFechaEmision.Month.ToString("00") + @"\"
					+ dtFechaEmision.Day.ToString("00") + @"\";

			IList<DataDynamics.ActiveReports.Document.Document> pages
					= new List<DataDynamics.ActiveReports.Document.Document>();

			MemoryStream stream2 = new MemoryStream();

			// FolioNegrita turns false after the first comma-separated entry, even a blank one, so
			// only a copy made from the first entry can show the folio in bold.
			bool FolioNegrita = true;
			foreach (string razon in razones.Split(',')) {
				if (razon.Trim() != "") {
					Object objDoc2 = new Object();
					// A new generator and stream per copy keep one copy's output apart from the
					// next; only the returned document is kept.
					GeneradorPDF generadorPDF_2 = new GeneradorPDF();
					MemoryStream stream2b = new MemoryStream();
					//Pongo el folio en negritas
					if (((Hashtable)parametrosExternos)["FolioNegrita"] != null) {
						((Hashtable)parametrosExternos).Remove("FolioNegrita");
					}
					// DatosExternos is used as a Hashtable whose Add throws on a key that already
					// exists, so Razon, XmlAlmacenado and FolioNegrita are removed before being
					// added again for each copy.
					if (((Hashtable)parametrosExternos)["Razon"] != null) {
						((Hashtable)parametrosExternos).Remove("Razon");
					}
					if (((Hashtable)parametrosExternos)["XmlAlmacenado"] != null) {
						((Hashtable)parametrosExternos).Remove("XmlAlmacenado");
					}

					//Ponemos la razón social correspondiente a la página
					parametrosExternos.Add("Razon", razon);
					// XmlAlmacenado was added before the loop, so the first pass removes it here
					// and adds the same text back.
					parametrosExternos.Add("XmlAlmacenado", xmlAlmacenado);
					parametrosExternos.Add("FolioNegrita", FolioNegrita);
					generadorPDF_2.Generar(out objDoc2, comprobante, stream2b, parametrosExternos, "", true);
					pages.Add(((DataDynamics.ActiveReports.Document.Document)(objDoc2)));
					stream2b.Close(); stream2b.Dispose();
				}
				// For razones "A, ,B" this gives copies for A with bold folio and for B without,
				// while the blank entry makes no page.
				FolioNegrita = false;
			}

			//Unimos todas las páginas en un solo pdf
			if (pages.Count > 0) {
				// All copies are joined in the order of razones and exported through PdfExport
				// into one PDF.
				DataDynamics.ActiveReports.Document.Document documento = JoinDocuments(pages);

				PdfExport pdfExport = new PdfExport();
				pdfExport.Export(documento, stream2);

				System.IO.Stream fileReporte = null;
				// The suffix records whether the reasoned file is a cancelled copy, and the ref
				// name is updated to match the file written.
				if (fechaCancelacion.HasValue) {
					strNombreReporteVenta = strFileReporte + "_C_RAZONADO";
					fileReporte = System.IO.File.Open(RutaReporte + strFileReporte + "_C_RAZONADO" + ".pdf", System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
				} else {
					strNombreReporteVenta = strFileReporte + "_RAZONADO";
					fileReporte = System.IO.File.Open(RutaReporte + strFileReporte + "_RAZONADO" + ".pdf", System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
				}

				// The joined PDF is copied from memory to the dated folder built earlier from the
				// emission date.
				stream2.WriteTo(fileReporte);
				stream2.Close(); stream2.Dispose();
				fileReporte.Close(); fileReporte.Dispose();
			}
		}
		#endregion
	}
}
