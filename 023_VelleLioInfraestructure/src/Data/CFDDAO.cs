using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.CFD;
using VelleLio.CFD.Documentos;
using VelleLio.CFD.Core;
using VelleLio.Base;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;


namespace VelleLio.Infraestructure.Data
{
    /// <summary>
    /// Clase que implementa la interface ICFDDAO para realizar la implementación específica de 
    /// acceso a datos de la entidad Comprobante
    /// </summary>
    public class CFDDAO : GenericSqlServerDAO<Comprobante, long>, ICFDDAO
    {
        #region Constructor
        /// <summary>
        /// Constructor de la clase CFDDAO.
        /// </summary>
        /// <param name="conn">Cadena de conexión.</param>
        public CFDDAO(string conn)
            : base(conn)
        {

        }
        #endregion

        /// <summary>
        /// Obtiene un DataTable con los productos de un documento de venta
        /// </summary>
        /// <returns>DataTable con los productos de una venta</returns>

        #region Public Methods
        public DataTable ObtenerInfoAduanera(Comprobante com, string campo)
        {
            // Returns one column per detail line of a sales document, in line order (by detail
            // id), so row n lines up with the document's n-th product. The column name in campo is
            // placed into the SQL text as given and exposed under the alias "campo", so callers
            // read dr["campo"] whatever column they asked for. The explicit null transaction
            // selects the base overload that runs outside any transaction.
            return ObtenerDataTable(string.Format(@"select {0} as campo from tblDocumentosVentasEmitidosDetalle  with (nolock) where idDocumentoVentaEmitido = {1} order by id"
             , campo, com.IdDocumento), (SqlTransaction)null);
        }


        /// <summary>
        /// Lists issued sales documents that do not yet have a row in tblCFD, mapped to Comprobante
        /// objects for a pre-printed receipt listing. Every filter has a default that disables it:
        /// serie "-1", folio 0, null dates, empty strings and zero amounts. The only filters that
        /// are always applied are estado, the exclusion of sales already in tblCFD, and the
        /// scheme-7 check on each row after it is read.
        /// </summary>
        public IList<Comprobante> ObtenerComprobantesPreImpresos(string serie = "-1", int folio = 0, DateTime? fechaInicio = null, DateTime? fechaFin = null,
            string metodoPago = "", decimal montoOperacion = 0, decimal montoImpuesto = 0, string emisorRFC = "", string emisorNombre = "", string receptorRFC = "",
            string receptorNombre = "", bool emitidos = true, bool estado = true, long iIdDocto = 0)
        {
            IList<Comprobante> lstComp = new List<Comprobante>();
            Comprobante c;

            // Each optional filter below is appended as "condition and", and the final exclusion
            // clause also ends in "and", so the statement always ends with a dangling "and" that
            // is cut off before the query runs.
            var sb = new StringBuilder();
            sb.Append(@"select ");
            sb.Append(" fac.id as idDocumento,");
            sb.Append(" emp.rfc as emisorRFC,");
            sb.Append(" emp.nombre as emisorNombre,");
            sb.Append(" cli.rfc as receptorRFC,");
            sb.Append(" cli.nombre as receptorNombre,");
            sb.Append(" fac.serie as serie,");
            sb.Append(" fac.folio as folio,");
            // Approval number lookup for the sale's series: a null series on either side is
            // treated as '' through isnull, so a sale with no series matches series rows that have
            // no series within the same company and branch.
            sb.Append(@" (select top 1 folios.noAprob from tblSeriesFoliosDocumentos s 
		inner join tblFolios folios on s.id = folios.idSerieFolioDocumento where isnull(s.serie,'') = isnull(fac.serie,'') and s.idEmpresa = fac.idEmpresa and s.idSucursal = fac.idSucursal)as numapro, ");
            // Same series/company/branch match as the approval-number subquery, returning the
            // scheme id that decides, after mapping, whether the row is kept in the result at all.
            sb.Append(@" (select top 1 s.idEsquema from tblSeriesFoliosDocumentos s 
		inner join tblFolios folios on s.id = folios.idSerieFolioDocumento where isnull(s.serie,'') = isnull(fac.serie,'') and s.idEmpresa = fac.idEmpresa and s.idSucursal = fac.idSucursal)as idEsquema, ");
            sb.Append(" fac.fechaEmision as fechaEmision,");
            sb.Append(" fac.fechaCancelacion as fechaCancelacion,");
            // Style 8 renders the emission time as hh:mi:ss, and REPLACE strips the colons, so
            // 14:05:09 becomes "140509"; the next column keeps the colon form.
            sb.Append(" REPLACE(Convert(varchar, fac.horaEmision, 8),':','') as horaEmision1,");
            sb.Append(" Convert(varchar, fac.horaEmision, 8) as horaEmision2,");
            // Total and IVA are derived from the detail lines rather than stored on the header.
            // For example, lines with totals 116 and 58 and subtotals 100 and 50 give total 174
            // and iva 174 − 150 = 24. A sale without detail lines gets NULL in both columns.
            sb.Append(" (select Sum(det.total) from tblDocumentosVentasEmitidosDetalle as det where det.idDocumentoVentaEmitido = fac.id) as total,");
            sb.Append(" (select Sum(det.total)-Sum(det.subtotal) from tblDocumentosVentasEmitidosDetalle as det where det.idDocumentoVentaEmitido = fac.id) as iva,");
            sb.Append(" 1 as tipoIva,");
            sb.Append(" fac.estado as estado,");
            sb.Append(" dv.idEfecto as tipoComprobante,");
            // Pedimento, fecha de pedimento and aduana are selected as empty literals so the
            // column names exist for the mapping loop, which always finds '' rather than DBNull
            // for them.
            sb.Append(" '' as pedimento,");
            sb.Append(" '' as fechapedimento,");
            sb.Append(" '' as aduana,");
            // Year and month of emission are returned for monthly grouping; the mapping loop below
            // does not read them.
            sb.Append(" YEAR(fac.fechaemision) as anioGenerado,");
            sb.Append(" MONTH(fac.fechaemision) as mesgenerado");
            sb.Append(" from tblDocumentosVentasEmitidos fac inner join tblEmpresas emp on emp.id = fac.idEmpresa");
            sb.Append(" inner join tblClientes cli on cli.id = fac.idCliente ");
            sb.Append(" inner join tblDocumentosVentas dv on dv.id = fac.idDocumentoVenta where ");

            // "-1" means no series filter. An empty string or the literal text "null" asks for
            // documents without a series; any other value must match fac.serie exactly after
            // quotes are doubled.
            if (serie != "-1")
            {
                if (serie == "" || serie == "null") sb.Append(" fac.serie is null or fac.serie = '' and ");
                else sb.Append(" fac.serie = '" + EscaparSql(serie) + "' and");
            }

            // Only a positive folio filters; the number is placed into the SQL text directly, with
            // no quoting.
            if (folio > 0)
                sb.Append(" fac.folio = " + folio + " and");

            // The date filter applies only when both ends are given. Dates are compared as
            // yyyyMMdd strings (style 112), which sort the same way as the dates, so the range is
            // inclusive of whole days. A sale qualifies if it was issued in the range, or was
            // cancelled in the range on a day other than its issue day.
            if (fechaInicio.HasValue && fechaFin.HasValue)
            {
                sb.Append("( Convert(varchar,fac.fechaEmision,112) between '" + Convert.ToDateTime(fechaInicio).ToString("yyyyMMdd") + "' and '" + Convert.ToDateTime(fechaFin).ToString("yyyyMMdd") + "' ");
                sb.Append(" or (Convert(varchar,fac.fechaCancelacion,112) between '" + Convert.ToDateTime(fechaInicio).ToString("yyyyMMdd") + "' and '" + Convert.ToDateTime(fechaFin).ToString("yyyyMMdd") + "' and fac.fechaEmision != fac.fechaCancelacion) ) and ");
            }


            // Payment method filters on fac.pagoA by exact equality after quote doubling.
            if (metodoPago != "")
                sb.Append(" fac.pagoA = '" + EscaparSql(metodoPago) + "' and");

            // Amount filters compare the same computed sums as the selected total and iva columns,
            // so they match the values a row would show; zero or negative disables them.
            if (montoOperacion > 0)
                sb.Append(" ((select Sum(det.total) from tblDocumentosVentasEmitidosDetalle as det where det.idDocumentoVentaEmitido = fac.id) = " + montoOperacion + ") and");

            if (montoImpuesto > 0)
                sb.Append(" ((select Sum(det.total)-Sum(det.subtotal) from tblDocumentosVentasEmitidosDetalle as det where det.idDocumentoVentaEmitido = fac.id) = " + montoImpuesto + ") and");

            // "-1" for the issuer RFC is treated like empty, meaning no filter.
            if (emisorRFC != "" && emisorRFC != "-1")
                sb.Append(" emp.rfc = '" + EscaparSql(emisorRFC) + "' and");

            if (emisorNombre != "")
                sb.Append(" emp.nombre = '" + EscaparSql(emisorNombre) + "' and");

            if (receptorRFC != "")
                sb.Append(" cli.rfc = '" + EscaparSql(receptorRFC) + "' and");

            if (receptorNombre != "")
                sb.Append(" cli.nombre = '" + EscaparSql(receptorNombre) + "' and");

            // estado true keeps active sales (fac.estado = 1) and false keeps the rest with estado
            // 0; there is no "both" option.
            if (estado == true)
                sb.Append(" fac.estado = 1 and");
            else
                sb.Append(" fac.estado = 0 and");

            // A positive iIdDocto narrows the listing to that single sale id.
            if (iIdDocto > 0)
            {
                sb.Append(" fac.id = " + iIdDocto + " and");
            }

            // This clause is always appended last, so the statement text always ends in "and"
            // before the trim.
            sb.Append(" (fac.id not in (select idDocumento from tblCFD)) and");

            // Removes the final three characters, which are always the "and" from the exclusion
            // clause. For example "... where fac.estado = 1 and (fac.id not in (...)) and" becomes
            // "... where fac.estado = 1 and (fac.id not in (...)) " before the ORDER BY is added.
            string query = sb.ToString().Substring(0, sb.ToString().Length - 3) + " order by fac.fechaEmision, fac.estado desc";
            var dt = ObtenerDataTable(query);

            foreach (DataRow dr in dt.Rows)
            {
                c = new Comprobante();
                // idDocumento comes from fac.id, which is the table key, so the DBNull guard only
                // matters if the query shape changes.
                if (!(dr["idDocumento"] is DBNull)) { c.IdDocumento = long.Parse(dr["idDocumento"].ToString()); }

                c.Serie = dr["serie"].ToString();

                // Maps idEfecto 1, 2 and 3 to ingreso, egreso and traslado; any other value leaves
                // the default. The Enum.Parse further down assigns TipoDeComprobante again from
                // the same column, so that later assignment is the one that stands.
                if (dr["tipoComprobante"].ToString().Equals("1"))
                    c.TipoDeComprobante = TipoComprobante.ingreso;
                else if (dr["tipoComprobante"].ToString().Equals("2"))
                    c.TipoDeComprobante = TipoComprobante.egreso;
                else if (dr["tipoComprobante"].ToString().Equals("3"))
                    c.TipoDeComprobante = TipoComprobante.traslado;

                // The approval number is null or empty when no series/folio row matched, and then
                // NoAprobacion keeps its default; a non-numeric value makes int.Parse throw.
                if (!(dr["numapro"] is DBNull) && dr["numapro"].ToString() != "")
                {
                    c.NoAprobacion = int.Parse(dr["numapro"].ToString());
                }
                c.Folio = dr["folio"].ToString();
                // Total has no DBNull guard: a sale without detail lines yields an empty string
                // here, and decimal.Parse throws FormatException for that row, ending the whole
                // listing.
                c.Total = decimal.Parse(dr["total"].ToString());
                if (!(dr["iva"] is DBNull))
                {
                    c.TotalImporteIva = decimal.Parse(dr["iva"].ToString());
                }

                // Reporting date: without a cancellation date the emission date is used. With one,
                // a total of zero or more still uses the emission date, and a negative total uses
                // the cancellation date.
                if (dr["fechaCancelacion"] is DBNull)
                {
                    c.Fecha = DateTime.Parse(dr["fechaEmision"].ToString());
                }
                else
                {
                    if (c.Total >= 0)
                        c.Fecha = DateTime.Parse(dr["fechaEmision"].ToString());
                    else
                        c.Fecha = DateTime.Parse(dr["fechaCancelacion"].ToString());

                }


                // Enum.Parse accepts the numeric text from idEfecto and overrides the mapping
                // above. A numeric string that is not a defined member still parses into an
                // unnamed enum value rather than throwing.
                c.TipoDeComprobante = (TipoComprobante)Enum.Parse(typeof(TipoComprobante), dr["tipoComprobante"].ToString());
                c.Emisor = new Emisor { Rfc = dr["emisorRFC"].ToString(), Nombre = dr["emisorNombre"].ToString() };
                c.Receptor = new Receptor { Rfc = dr["receptorRFC"].ToString(), Nombre = dr["receptorNombre"].ToString() };
                // estado comes back from the bit column as "True" or "False". A cancelled row with
                // a positive total is shown as Vigente. A cancelled row with a zero or negative
                // total stays Cancelado and has its total and IVA sign flipped, e.g. −116 and −16
                // become 116 and 16.
                c.Estatus = dr["estado"].ToString().Equals("False") ? EstatusDoc.Cancelado : EstatusDoc.Vigente;
                if (c.Estatus == EstatusDoc.Cancelado)
                {
                    if (c.Total > 0)
                    {
                        c.Estatus = EstatusDoc.Vigente;
                    }
                    else
                    {
                        c.Total = c.Total * -1;
                        c.TotalImporteIva = c.TotalImporteIva * -1;
                    }
                }

                // These three columns are the empty literals from the SELECT, so the guards always
                // pass and the properties become "".
                if (!(dr["pedimento"] is DBNull)) { c.Pedimento = dr["pedimento"].ToString(); }
                if (!(dr["fechaPedimento"] is DBNull)) { c.FechaPedimento = dr["fechaPedimento"].ToString(); }
                if (!(dr["aduana"] is DBNull)) { c.Aduana = dr["aduana"].ToString(); }

                // The row is fully built before the scheme test, so rows of other schemes are
                // built and then discarded. A NULL idEsquema arrives as an empty string, and
                // Convert.ToInt16 throws on that.
                if (Convert.ToInt16(dr["idEsquema"].ToString()) == 7) //Se hace para que solo tome las facturas y no agarre los recibos

                    lstComp.Add(c);

            }

            return lstComp;
        }

        /// <summary>
        /// Removes the monthly report rows for one issuer RFC, year, month and scheme, so that a
        /// later insert through InsertarComprobantesReporteMensualCFD can write that period again
        /// without duplicates. The RFC has its quotes doubled; the numbers go into the text
        /// directly.
        /// </summary>
        public void EliminarComprobantesReporteMensualCFD(string rfc, int anio, int mes, int esquema)
        {
            var query = "delete tblCFDReporteMensual where emisorRFC = '" + EscaparSql(rfc) + "' and anioGenerado = " + anio + " and mesGenerado = " + mes + " and esquema = " + esquema + " ";
            ExecuteNonQuery(query);
        }

        public void InsertarComprobantesReporteMensualCFD(string insertar)
        {
            // Executes whatever statement text the caller built, unchanged and outside any
            // transaction passed from here.
            ExecuteNonQuery(insertar);
        }

        public DataTable ObtenerComprobantesTablaReporteMensualCFD(string query)
        {
            // Runs caller-supplied query text as is through the base helper.
            return base.ObtenerDataTable(query);
        }

        public DataTable ObtenerComprobantesTablaReporteMensualCFD(string query, params object[] valores)
        {
            // Parameterized variant: values go to ObtenerDataTableParametros by position with no
            // transaction. ObtenerDiarioCF below names its placeholders @p0, @p1, … in the same
            // order as the values it passes to that helper, which is the convention callers of
            // this overload should follow.
            return ObtenerDataTableParametros(query, null, valores);
        }

        /// <summary>
        /// Sets status and comment on the tblCFD row identified by issuer RFC, folio, series,
        /// approval number and approval year, outside any caller transaction.
        /// </summary>
        public void CambiarEstatus(string strEmiRfc, string strFolio, long iNoAprobacion, string strSerie, int iAnoAprobacion, EstatusDoc eEstatus, string strComentario)
        {
            string strFiltroSerie = "";
            // An empty or null series must match rows whose serie is '' or NULL. Otherwise
            // placeholder {4} is inserted into the filter so string.Format fills it with the
            // escaped series. When the series is null, EscaparSql returns null and string.Format
            // renders it as empty, but then the filter has no {4} anyway.
            if (string.IsNullOrEmpty(strSerie))
            {
                strFiltroSerie = "and (serie='' or serie is null)";
            }
            else
            {
                strFiltroSerie = "and serie='{4}'";
            }

            // The status is written as the enum's integer value in quotes. Approval number and
            // year are also compared as quoted text, so the database converts them back to the
            // column types. Only text values pass through EscaparSql.
            var query = string.Format("Update tblCFD Set estatus='{0}',estatusComentario='{1}' Where emisorRFC='{2}' and folio='{3}' " +
                " " + strFiltroSerie +" and noAprobacion='{5}' and anoAprobacion='{6}'", (int)eEstatus, EscaparSql(strComentario), EscaparSql(strEmiRfc), EscaparSql(strFolio), EscaparSql(strSerie), iNoAprobacion, iAnoAprobacion);

            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Status update by row id inside the caller's transaction; sqlTrans must not be null
        /// because its Connection is used to build the command. The row lock hint limits locking to
        /// the updated row.
        /// </summary>
        public void CambiarEstatus(long id, EstatusDoc eEstatus, string strComentario, SqlTransaction sqlTrans, DateTime? fechaCancelacion = null)
        {
            string strFiltro = "";
            // Two statement shapes: the cancellation date is written only when one is given, so
            // calling without it never clears an existing fechaCancelacion.
            if (fechaCancelacion != null)
            {
                strFiltro = "Update tblCFD with(rowlock) Set fechaCancelacion=@fechaCancelacion, estatus=@estatus, estatusComentario=@estatusComentario Where id=@id";
            }
            else
            {
                strFiltro = "Update tblCFD with(rowlock) Set estatus=@estatus, estatusComentario=@estatusComentario Where id=@id";
            }

            SqlCommand comando = new SqlCommand(strFiltro, sqlTrans.Connection, sqlTrans);
            comando.CommandType = CommandType.Text;
            // The enum is passed as the parameter value directly; the other overload writes the
            // same status as its integer.
            comando.Parameters.AddWithValue("@estatus", eEstatus);
            if (fechaCancelacion != null)
            {
                // The cancellation date is sent as a yyyyMMdd string, which SQL Server converts to
                // a date at midnight, so any time of day in the argument is dropped.
                comando.Parameters.AddWithValue("@fechaCancelacion", Convert.ToDateTime(fechaCancelacion).ToString("yyyyMMdd"));
            }
            comando.Parameters.AddWithValue("@estatusComentario", strComentario);
            comando.Parameters.AddWithValue("@id", id);

            // ExecuteScalar is used only to run the update; its result (null for an UPDATE) is
            // ignored.
            comando.ExecuteScalar();
        }

        /// <summary>
        /// Parses entity.ArchivoXML and writes, in one batch on the caller's transaction, the
        /// tblCFD header, the XML row in the companion "_XML" database, one tblCFDDetalle row per
        /// concept, and any fuel-statement rows. The batch ends by selecting the new id. sqlTrans
        /// defaults to null but is required: its connection supplies both the command and the
        /// companion database name. The caller's entity gets TipoComprobanteEmitir and
        /// EstadoDeCuentaCombustible set; the return value is a new Comprobante carrying only Id.
        /// </summary>
        public Comprobante Save(Comprobante entity, SqlTransaction sqlTrans = null)
        {
            // Despite its name, this holds entity.IdDocumento, the linked sales document; it is
            // written to idDocumento only when positive.
            long notaAprobacion = 0L;
            long numeroAprobacion = 0L;
            int anioAprobacion = 0;
            // Without XML the header date stays at the current time and every parsed field keeps
            // the defaults below.
            DateTime Fecha = DateTime.Now;
            var esXML33 = false;

            TipoComprobante tipoComprobante = 0;
            string folio = "", serie = "", metodoPago = "", nombreEmisor = "", rfcEmisor = "",
                nombreReceptor = "", rfcReceptor = "", noPedimento = "", fechaPedimento = "",
                aduana = "", version = "", uuid = "";

            decimal totalCfd = 0, totalIva = 0, descuento = 0, subtotal = 0, tipoCambioVenta = 0;
            XmlDocument doc;




            // With no XML the document stays empty. Every XPath lookup further down then returns
            // null, so no concepts are written and the exchange rate stays 0.
            if (string.IsNullOrEmpty(entity.ArchivoXML))
            {
                doc = new XmlDocument();
            }
            else
            {
                doc = new XmlDocument();
                doc.LoadXml(entity.ArchivoXML);
                notaAprobacion = entity.IdDocumento;

                // Layout detection: a lower-case "version" attribute means the older layout.
                // Otherwise the capitalized "Version" is read and esXML33 is set, whatever its
                // number, so 4.0 files follow the 3.3 names too. A root with neither attribute
                // throws NullReferenceException.
                if (doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["version"] != null)
                {
                    version = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["version"].Value;
                }
                else
                {
                    version = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["Version"].Value;
                    esXML33 = true;
                }

                // Only versions of 3 or more change TipoComprobanteEmitir: "3.2" with the
                // lower-case attribute gives CFDI, any capitalized version gives CFDI33, and "2.2"
                // leaves the value the caller set.
                if (Convert.ToDecimal(version) >= 3)
                {
                    entity.TipoComprobanteEmitir = esXML33 == false ? EnumTipoComprobanteEmitir.CFDI : EnumTipoComprobanteEmitir.CFDI33; //1=2.0 2=3.0
                }

                // Stamped receipts must carry Complemento/TimbreFiscalDigital; if it is missing,
                // .Attributes on a null node throws and the batch is never sent.
                if (entity.TipoComprobanteEmitir == EnumTipoComprobanteEmitir.CFDI || entity.TipoComprobanteEmitir == EnumTipoComprobanteEmitir.CFDI33)
                {
                    uuid = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["UUID"].Value;
                }

                // Approval number and year exist only in older CFD files; when absent both stay 0
                // and are still written to the header.
                if (doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["noAprobacion"] != null)
                {
                    numeroAprobacion = long.Parse(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["noAprobacion"].Value);
                }
                if (doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["anoAprobacion"] != null)
                {
                    anioAprobacion = int.Parse(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["anoAprobacion"].Value);
                }
                Fecha = DateTime.Parse(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Fecha" : "fecha"].Value);
                int tipo = 0;
                // The type is taken from the first letter of the attribute, lower-cased, so
                // "ingreso" and the 3.3 code "I" both give 1. The letters e, t and p give 2, 3 and
                // 5, and any other letter, such as "N", leaves 0.
                string tip = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "TipoDeComprobante" : "tipoDeComprobante"].Value;
                tip = tip.Substring(0, 1).ToLower();
                switch (tip)
                {
                    case "i":
                        tipo = 1;
                        break;
                    case "e":
                        tipo = 2;
                        break;
                    case "t":
                        tipo = 3;
                        break;
                    case "p":
                        tipo = 5;
                        break;
                }

                tipoComprobante = (TipoComprobante)tipo;

                // A missing series becomes "", which also drops the serie column from the insert
                // further down.
                serie = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Serie" : "serie"] != null ? doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Serie" : "serie"].Value : "";


                if (doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Folio" : "folio"] != null)
                {
                    folio = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Folio" : "folio"].Value;
                }
                if (doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Descuento" : "descuento"] != null)
                {
                    descuento = Convert.ToDecimal(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Descuento" : "descuento"].Value);
                }
                if (doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "SubTotal" : "subTotal"] != null)
                {
                    subtotal = Convert.ToDecimal(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "SubTotal" : "subTotal"].Value);
                }

                // The stored payment method comes from FormaPago in the capitalized layout and
                // from metodoDePago in the older one; missing gives "", and the column is then
                // left out of the insert.
                metodoPago = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "FormaPago" : "metodoDePago"] != null ? doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "FormaPago" : "metodoDePago"].Value : "";
                // Issuer name, issuer RFC and receiver RFC are required; a missing attribute
                // throws. The receiver name is optional and defaults to "".
                nombreEmisor = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Emisor']").Attributes[esXML33 ? "Nombre" : "nombre"].Value;
                rfcEmisor = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Emisor']").Attributes[esXML33 ? "Rfc" : "rfc"].Value;
                nombreReceptor = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']").Attributes[esXML33 ? "Nombre" : "nombre"] != null ? doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']").Attributes[esXML33 ? "Nombre" : "nombre"].Value : "";//no lleva todo hay receptor
                rfcReceptor = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']").Attributes[esXML33 ? "Rfc" : "rfc"].Value;
                totalCfd = decimal.Parse(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Total" : "total"].Value);

                // Header IVA is the Importe of the first transferred tax whose impuesto is "IVA"
                // (older layout) or "002" (capitalized layout). SelectSingleNode returns only the
                // first match, so other IVA lines are not added, and no match leaves 0.
                if (!esXML33)
                {
                    totalIva = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado'][@impuesto='IVA']") != null ? decimal.Parse(doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado'][@impuesto='IVA']").Attributes["importe"].Value) : 0;
                }
                else
                {
                    totalIva = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado'][@Impuesto='002']") != null ? decimal.Parse(doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado'][@Impuesto='002']").Attributes["Importe"].Value) : 0;
                }
                // Concept nodes are read here only to gather customs data, which exists only in
                // the older layout.
                XmlNodeList nodes = doc.SelectNodes("*[local-name()='Comprobante']/*[local-name()='Conceptos']/*[local-name()='Concepto']");

                noPedimento = "";
                fechaPedimento = "";
                aduana = "";

                if (!esXML33)
                {
                    // For each concept, the first InformacionAduanera child contributes its
                    // numero, fecha and aduana, each followed by a comma; empty or missing
                    // attributes are skipped, so the three lists can have different lengths.
                    foreach (XmlNode node in nodes)
                    {
                        XmlNode n = node.SelectSingleNode("*[local-name()='InformacionAduanera']");

                        if (n != null)
                        {

                            if (!string.IsNullOrEmpty(n.Attributes["numero"] != null ? n.Attributes["numero"].Value : ""))
                            {
                                noPedimento += n.Attributes["numero"].Value + ",";
                            }
                            if (!string.IsNullOrEmpty(n.Attributes["fecha"] != null ? n.Attributes["fecha"].Value : ""))
                            {
                                fechaPedimento += n.Attributes["fecha"].Value + ",";
                            }

                            if (!string.IsNullOrEmpty(n.Attributes["aduana"] != null ? n.Attributes["aduana"].Value : ""))
                            {
                                aduana += n.Attributes["aduana"].Value + ",";
                            }

                        }
                    }

                    // Drops the trailing comma left by the loop, e.g. two concepts with numbers
                    // "A1" and "B2" give "A1,B2," and then "A1,B2".
                    if (!string.IsNullOrEmpty(noPedimento))
                    {
                        noPedimento = noPedimento.Substring(noPedimento.Length - 1, 1).Equals(",") ? noPedimento.Substring(0, noPedimento.Length - 1) : noPedimento;
                    }
                    if (!string.IsNullOrEmpty(fechaPedimento))
                    {
                        fechaPedimento = fechaPedimento.Substring(fechaPedimento.Length - 1, 1).Equals(",") ? fechaPedimento.Substring(0, fechaPedimento.Length - 1) : fechaPedimento;
                    }
                    if (!string.IsNullOrEmpty(aduana))
                    {
                        aduana = aduana.Substring(aduana.Length - 1, 1).Equals(",") ? aduana.Substring(0, aduana.Length - 1) : aduana;
                    }
                }
            }



            //sacar el tipo de cambio venta
            if (!esXML33)
            {
                // Older layout: the exchange rate comes from the point-of-sale addenda's
                // Moneda/tipoCambio, where missing or empty becomes "0". Capitalized layout: it
                // comes from the root TipoCambio attribute. With no XML esXML33 is false, so the
                // addenda lookup runs, finds nothing and leaves 0.
                var tc = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='Moneda']");
                if (tc != null)
                {

                    tipoCambioVenta = Convert.ToDecimal(tc.Attributes["tipoCambio"] != null ? !string.IsNullOrEmpty(tc.Attributes["tipoCambio"].Value) ? tc.Attributes["tipoCambio"].Value : "0" : "0");
                }
            }
            else
            {
                if (doc.DocumentElement.Attributes["TipoCambio"] != null)
                {
                    tipoCambioVenta = decimal.Parse(doc.DocumentElement.Attributes["TipoCambio"].Value);
                }
            }

            // Each optional field produces a column name and a matching parameter name only when
            // it has a value. The AddWithValue calls further down use the same conditions, so the
            // column list, the VALUES list and the parameters stay aligned; any new optional field
            // must be added in all three places.
            string documento = notaAprobacion > 0 ? "idDocumento," : "";
            string documento2 = notaAprobacion > 0 ? "@idDocumento," : "";
            string serie1 = !string.IsNullOrEmpty(serie) ? "serie," : "";
            string serie2 = !string.IsNullOrEmpty(serie) ? "@serie," : "";

            string metodo1 = !string.IsNullOrEmpty(metodoPago) ? "metodoPago," : "";
            string metodo2 = !string.IsNullOrEmpty(metodoPago) ? "@metodoPago," : "";

            // A zero IVA total leaves totalImporteIva out of the insert, so the column takes its
            // database default rather than 0.
            string iva1 = !totalIva.Equals(0) ? "totalImporteIva," : "";
            string iva2 = !totalIva.Equals(0) ? "@totalImporteIva," : "";

            string noPedimentos1 = !string.IsNullOrEmpty(noPedimento) ? "pedimento," : "";
            string noPedimentos2 = !string.IsNullOrEmpty(noPedimento) ? "@pedimento," : "";

            string fechaPedimento1 = !string.IsNullOrEmpty(fechaPedimento) ? "fechaPedimento," : "";
            string fechaPedimento2 = !string.IsNullOrEmpty(fechaPedimento) ? "@fechaPedimento," : "";

            string aduana1 = !string.IsNullOrEmpty(aduana) ? "aduana," : "";
            string aduana2 = !string.IsNullOrEmpty(aduana) ? "@aduana," : "";

            // The companion database is addressed by three-part name on the same connection, so
            // both inserts commit or roll back with the caller's transaction.
            string database = sqlTrans.Connection.Database.ToString() + "_XML";
            var string_sql = new StringBuilder();
            // @id_cfd holds the new header id for every later statement in the batch;
            // @id_cfdConEstCueCom is declared here for the fuel-statement SQL the entity may
            // append.
            string_sql.Append("declare @id_cfd bigint, @id_cfdConEstCueCom int; ");
            string_sql.Append(@"Insert Into tblCFD WITH (ROWLOCK) (" + documento + "fecha," + serie1 + "folio,tipoComprobante," + metodo1 + @"emisorNombre,emisorRFC,receptorNombre,
            receptorRFC,totalImporte,cfdEnviado,rutaArchivo,nombreArchivo,noAprobacion,anoAprobacion,cadenaOriginalValida,certificadoValido,contenidoBasicoValido,encabezadoValido,
            codificacionValida,estructuraValida,fechaCertificadoValida,serieFolioValido," + iva1 + noPedimentos1 + fechaPedimento1 + aduana1 + @"tipoCambio, esquema,subtotalImporte,descuentoImporte,UUID,moneda) ");
            string_sql.Append("Values (" + documento2 + "@fecha," + serie2 + "@folio,@tipoComprobante," + metodo2 + "@emisorNombre,@emisorRFC,@receptorNombre");
            string_sql.Append(",@receptorRFC,@totalImporte,@cfdEnviado,@rutaArchivo,@nombreArchivo,@noAprobacion,@anoAprobacion,@cadenaOriginalValida,@certificadoValido");
            string_sql.Append(",@contenidoBasicoValido,@encabezadoValido,@codificacionValida,@estructuraValida,@fechaCertificadoValida,@serieFolioValido," + iva2 + "" + noPedimentos2 + "" + fechaPedimento2 + "" + aduana2 + "@tipoCambio, 60, @subtotalImporte, @descuentoImporte, @UUID,@Moneda); ");
            // SCOPE_IDENTITY returns the identity generated by the tblCFD insert in this same
            // batch and scope, so inserts into other tables in between cannot change it.
            string_sql.Append("set @id_cfd = (Select SCOPE_IDENTITY()) ");
            string_sql.Append("Insert Into [" + database + "].[dbo].[tblCFD_XML] WITH (ROWLOCK) (idCFD,documento) values (@id_cfd,@documento); ");

            // Concept rows are written with values placed directly into the SQL text: text fields
            // pass through EscaparSql, and a missing attribute leaves null, which string.Format
            // renders as '' rather than NULL. Numeric fields are formatted by decimal.ToString.
            XmlNode nodeConceptos = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Conceptos']");
            if (nodeConceptos != null)
            {
                foreach (XmlNode nodeConcepto in nodeConceptos.ChildNodes)
                {
                    Concepto con = new Concepto();
                    if (nodeConcepto.Attributes[esXML33 ? "Cantidad" : "cantidad"] != null) { con.Cantidad = Convert.ToDecimal(nodeConcepto.Attributes[esXML33 ? "Cantidad" : "cantidad"].Value.ToString()); }
                    if (nodeConcepto.Attributes[esXML33 ? "Unidad" : "unidad"] != null) { con.Unidad = nodeConcepto.Attributes[esXML33 ? "Unidad" : "unidad"].Value.ToString(); }
                    if (nodeConcepto.Attributes[esXML33 ? "NoIdentificacion" : "noIdentificacion"] != null) { con.NoIdentificacion = nodeConcepto.Attributes[esXML33 ? "NoIdentificacion" : "noIdentificacion"].Value.ToString(); }
                    if (nodeConcepto.Attributes[esXML33 ? "Descripcion" : "descripcion"] != null) { con.Descripcion = nodeConcepto.Attributes[esXML33 ? "Descripcion" : "descripcion"].Value.ToString(); }
                    if (nodeConcepto.Attributes[esXML33 ? "ValorUnitario" : "valorUnitario"] != null) { con.ValorUnitario = Convert.ToDecimal(nodeConcepto.Attributes[esXML33 ? "ValorUnitario" : "valorUnitario"].Value.ToString()); }
                    if (nodeConcepto.Attributes[esXML33 ? "Importe" : "importe"] != null) { con.Importe = Convert.ToDecimal(nodeConcepto.Attributes[esXML33 ? "Importe" : "importe"].Value.ToString()); }

                    string_sql.Append(string.Format("insert into tblCFDDetalle WITH (ROWLOCK) (idCFD,noIdentificacion,unidad,descripcion,cantidad,valorUnitario,importe) values(@id_cfd,'{0}','{1}','{2}',{3},{4},{5}); ", EscaparSql(con.NoIdentificacion), EscaparSql(con.Unidad), EscaparSql(con.Descripcion), con.Cantidad, con.ValorUnitario, con.Importe));
                }
            }


            // The entity extracts fuel-statement concepts from the same document; only when that
            // list is not null is its extra SQL appended, and it uses the @id_cfd variables
            // declared at the top.
            entity.EstadoDeCuentaCombustible = entity.ObtenerListaConceptoEstadoDeCuentaCombustible(doc);
            if (entity.EstadoDeCuentaCombustible != null)
                string_sql.Append(entity.ObtenerSQLConceptoEstadoDeCuentaCombustible("@id_cfd", "@id_cfdConEstCueCom"));


            // This must remain the last statement of the batch so ExecuteScalar returns the new
            // header id rather than a value from an appended statement.
            string_sql.Append("Select @id_cfd; ");

            SqlCommand comando = new SqlCommand(string_sql.ToString(), sqlTrans.Connection, sqlTrans);
            comando.CommandType = CommandType.Text;
            // Each optional parameter is added under the same condition that put its name into the
            // VALUES list; a parameter without its column is ignored, while a missing one fails
            // the batch.
            if (notaAprobacion > 0)
            {
                comando.Parameters.AddWithValue("@idDocumento", notaAprobacion);
            }
            comando.Parameters.AddWithValue("@fecha", Fecha);
            if (!string.IsNullOrEmpty(serie))
            {
                comando.Parameters.AddWithValue("@serie", serie);
            }
            comando.Parameters.AddWithValue("@folio", folio);
            comando.Parameters.AddWithValue("@tipoComprobante", tipoComprobante);
            if (!string.IsNullOrEmpty(metodoPago))
            {
                comando.Parameters.AddWithValue("@metodoPago", metodoPago);
            }

            comando.Parameters.AddWithValue("@emisorNombre", nombreEmisor);
            comando.Parameters.AddWithValue("@emisorRFC", rfcEmisor);
            comando.Parameters.AddWithValue("@receptorNombre", nombreReceptor);
            comando.Parameters.AddWithValue("@receptorRFC", rfcReceptor);
            comando.Parameters.AddWithValue("@totalImporte", totalCfd);
            // cfdEnviado stores whether the receipt was issued (true) or received (false);
            // ObtenerDiarioCF and the search methods filter on this column.
            comando.Parameters.AddWithValue("@cfdEnviado", entity.Emitido);
            comando.Parameters.AddWithValue("@rutaArchivo", entity.RutaFisica);
            comando.Parameters.AddWithValue("@nombreArchivo", entity.NombreArchivo);
            comando.Parameters.AddWithValue("@noAprobacion", numeroAprobacion);
            comando.Parameters.AddWithValue("@anoAprobacion", anioAprobacion);
            comando.Parameters.AddWithValue("@cadenaOriginalValida", entity.TieneCadenaOriginalValida);
            comando.Parameters.AddWithValue("@certificadoValido", entity.TieneCertificadoValido);
            // contenidoBasicoValido is written as true for every saved receipt; the other validity
            // flags come from the entity.
            comando.Parameters.AddWithValue("@contenidoBasicoValido", true);
            comando.Parameters.AddWithValue("@encabezadoValido", entity.TieneEncabezadoValido);
            comando.Parameters.AddWithValue("@codificacionValida", entity.TieneEstandarCodificacionValida);
            comando.Parameters.AddWithValue("@estructuraValida", entity.TieneEstructuraValida);
            comando.Parameters.AddWithValue("@fechaCertificadoValida", entity.TieneFechaCertificadoValida);
            comando.Parameters.AddWithValue("@serieFolioValido", entity.TieneSerieFolioValido);
            if (!totalIva.Equals(0))
            {
                comando.Parameters.AddWithValue("@totalImporteIva", totalIva);
            }
            if (!string.IsNullOrEmpty(noPedimento))
            {
                comando.Parameters.AddWithValue("@pedimento", noPedimento);
            }
            if (!string.IsNullOrEmpty(fechaPedimento))
            {
                comando.Parameters.AddWithValue("@fechaPedimento", fechaPedimento);
            }
            if (!string.IsNullOrEmpty(aduana))
            {
                comando.Parameters.AddWithValue("@aduana", aduana);

            }
            // The full XML text goes to the companion table.
            comando.Parameters.AddWithValue("@documento", entity.ArchivoXML);
            comando.Parameters.AddWithValue("@tipoCambio", tipoCambioVenta);
            comando.Parameters.AddWithValue("@subtotalImporte", subtotal);
            comando.Parameters.AddWithValue("@descuentoImporte", descuento);
            comando.Parameters.AddWithValue("@UUID", uuid);
            comando.Parameters.AddWithValue("@Moneda", string.IsNullOrEmpty(entity.Moneda) ? "" : entity.Moneda);
            // The result is converted to the new id, and the local variable is replaced by a
            // Comprobante that carries only that Id; the caller's object keeps all its other
            // values.
            object genero = comando.ExecuteScalar();
            entity = new Comprobante { Id = Convert.ToInt64(genero) };
            comando.Dispose();

            return entity;
        }

        /// <summary>
        /// Sets idDocumento on the row with the highest id in tblCFD as seen by this transaction.
        /// Run in the same transaction right after Save, that row is the one Save inserted, unless
        /// another insert with a higher id is visible.
        /// </summary>
        public void ActualizarIdDocumento(SqlTransaction sqlTrans, long idDoc)
        {
            SqlCommand comando = sqlTrans.Connection.CreateCommand();
            comando.Transaction = sqlTrans;
            comando.CommandText = string.Format(@"update tblCFD set idDocumento = {0} where id = (select max(id) from tblcfd)", idDoc);
            comando.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs caller-built SQL in the caller's transaction and returns the first column of the
        /// first row, or null when the statement returns no rows. The timeout of 9,000,000 seconds
        /// is about 104 days.
        /// </summary>
        public object GuardarComprobanteRecibido(string query, SqlTransaction sqlTrans)
        {
            SqlCommand comando = new SqlCommand(query, sqlTrans.Connection, sqlTrans);
            comando.CommandType = CommandType.Text;
            comando.CommandTimeout = 9000000;
            return comando.ExecuteScalar();
        }


        /// <summary>
        /// Opens its own connection and transaction, runs the statement, and commits. If
        /// ExecuteNonQuery throws, Commit is skipped, and disposing the connection rolls the open
        /// transaction back. The timeout of 900,000 seconds is about 10.4 days.
        /// </summary>
        public void GuardarComprobanteRecibido(string query, string cadenaConexion)
        {
            using (SqlConnection conexion = new SqlConnection(cadenaConexion))
            {
                conexion.Open();
                SqlTransaction sqlTrans = conexion.BeginTransaction();
                SqlCommand comando = conexion.CreateCommand();
                comando.Connection = conexion;
                comando.CommandType = CommandType.Text;
                comando.CommandTimeout = 900000;
                comando.CommandText = query;
                comando.Transaction = sqlTrans;
                comando.ExecuteNonQuery();
                sqlTrans.Commit();
            }

        }

        /// <summary>
        /// Returns the stored format from the first configuration row. Only CFDI selects
        /// formatoCFDI; CFD and any other value, including CFDI33, select formatoCFD.
        /// </summary>
        public string obtenerRPXReeimprimir(EnumTipoComprobanteEmitir tipo)
        {
            string formato = (tipo == EnumTipoComprobanteEmitir.CFDI) ? "formatoCFDI" : "formatoCFD";

            string sql = "select top 1 " + formato + " from tblBusquedaComprobantesConfiguracion";


            return ExecuteScalar(sql).ToString();

        }

        /// <summary>
        /// Builds a Comprobante from a file path (esRuta true) or from XML text (esRuta false).
        /// Download error pages are turned into CFDException with error numbers 444 or 445, and
        /// unreadable XML gives 445. Any exception while reading the parsed document is rethrown as
        /// VelleLioException carrying only the message. The validity flags are all set to true,
        /// ready for Save.
        /// </summary>
        public static Comprobante XmlToComprobante(string path, bool esRuta = true)
        {



            XmlDocument doc = new XmlDocument();

            string nombreArchivo = "";
            if (esRuta)
            {
                // The file name is the part after the last backslash, e.g. "C:\in\a.xml" gives
                // "a.xml"; a path that uses only forward slashes is kept whole.
                var lstNombreSplit = path.Split('\\');
                nombreArchivo = lstNombreSplit[lstNombreSplit.Length - 1];
                try
                {
                    // The whole file is read first so that a saved HTML error page is recognized
                    // by its lower-case text before XML parsing is tried; each phrase maps to its
                    // own error number.
                    string archivo = File.ReadAllText(path);
                    if (archivo.ToLower().Contains("ya no puedes descargar más documentos"))
                    {
                        throw new CFDException("", 444, "");
                    }
                    if (archivo.ToLower().Contains("un error al intentar descargar"))
                    {
                        throw new CFDException("", 445, "");
                    }
                }
                catch (CFDException ex)
                {
                    throw new CFDException("", ex.NumeroError);
                }

                // Anything that fails to load as XML is reported as error 445, and the original
                // exception is dropped.
                try
                {
                    doc.Load(path);
                }
                catch
                {
                    throw new CFDException("", 445);
                }
            }
            else
            {
                // With esRuta false the argument is the XML itself: nombreArchivo stays "", and
                // RutaFisica below receives the whole XML text.
                try
                {
                    doc.LoadXml(path);
                }
                catch
                {
                    throw new CFDException("", 445);
                }
            }



            try
            {
                // Here the capitalized layout is chosen only by the presence of the "Version"
                // attribute, not by its value.
                var esXML33 = false;
                if (doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["Version"] != null)
                {
                    esXML33 = true;
                }

                Comprobante comp = new Comprobante();

                if (doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Serie" : "serie"] != null) { comp.Serie = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Serie" : "serie"].Value; }

                comp.Folio = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Folio" : "folio"] != null ? doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Folio" : "folio"].Value : "";
                // The folio is left-padded to six characters and the padding spaces become &nbsp;
                // for HTML alignment. For example serie "A" and folio "123" give
                // "A&nbsp;&nbsp;&nbsp;123".
                comp.SerieFolio = comp.Serie + comp.Folio.PadLeft(6, ' ').Replace(" ", "&nbsp;");
                comp.Fecha = DateTime.Parse(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Fecha" : "fecha"].Value);

                // MetodoPagoSAT is read only from the capitalized MetodoPago attribute, so
                // older-layout files leave it "".
                comp.MetodoPagoSAT = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["MetodoPago"] != null ? doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["MetodoPago"].Value : "";
                comp.Moneda = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Moneda" : "moneda"] != null ? doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Moneda" : "moneda"].Value : "";

                // The first letter, lower-cased, decides the type: i, e, t, p and n give ingreso,
                // egreso, traslado, pago and nomina; any other letter leaves the default.
                string tip = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "TipoDeComprobante" : "tipoDeComprobante"].Value.ToLower();
                switch (tip.Substring(0, 1))
                {
                    case "i":
                        comp.TipoDeComprobante = TipoComprobante.ingreso;
                        break;
                    case "e":
                        comp.TipoDeComprobante = TipoComprobante.egreso;
                        break;
                    case "t":
                        comp.TipoDeComprobante = TipoComprobante.traslado;
                        break;
                    case "p":
                        comp.TipoDeComprobante = TipoComprobante.pago;
                        break;
                    case "n":
                        comp.TipoDeComprobante = TipoComprobante.nomina;
                        break;
                }

                if (doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "LugarExpedicion" : "lugarExpedicion"] != null) { comp.LugarExpedicion = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "LugarExpedicion" : "lugarExpedicion"].Value; }
                if (doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "FormaPago" : "metodoDePago"] != null) { comp.MetodoDePago = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "FormaPago" : "metodoDePago"].Value; }
                if (doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Descuento" : "descuento"] != null) { comp.Descuento = Convert.ToDecimal(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Descuento" : "descuento"].Value); }
                if (doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "SubTotal" : "subTotal"] != null) { comp.SubTotal = Convert.ToDecimal(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "SubTotal" : "subTotal"].Value); }
                comp.Total = decimal.Parse(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Total" : "total"].Value);
                // The trimmed version decides the kind: 3 or more gives CFDI, and below 3 stays
                // CFD. CFDI33 is never set here, so a 3.3 file also reads its UUID in the CFDI
                // branch further down.
                comp.Version = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes[esXML33 ? "Version" : "version"].Value.Trim();
                comp.TipoComprobanteEmitir = EnumTipoComprobanteEmitir.CFD;

                if (Convert.ToDecimal(comp.Version) >= 3)
                {
                    comp.TipoComprobanteEmitir = EnumTipoComprobanteEmitir.CFDI;
                }


                // A missing issuer name becomes the text "No encontrado en XML", while a missing
                // receiver name becomes ""; both RFCs are required.
                comp.Emisor = new Emisor
                {
                    Rfc = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Emisor']").Attributes[esXML33 ? "Rfc" : "rfc"].Value,
                    Nombre = (doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Emisor']").Attributes[esXML33 ? "Nombre" : "nombre"] == null) ? "No encontrado en XML" : doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Emisor']").Attributes[esXML33 ? "Nombre" : "nombre"].Value
                };
                comp.Receptor = new Receptor
                {
                    Rfc = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']").Attributes[esXML33 ? "Rfc" : "rfc"].Value,
                    Nombre = (doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']").Attributes[esXML33 ? "Nombre" : "nombre"] == null) ? "" : doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']").Attributes[esXML33 ? "Nombre" : "nombre"].Value
                };

                // Fiscal addresses exist only in the older layout; each missing attribute becomes
                // "".
                if (!esXML33)
                {
                    var nodeEmisor = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Emisor']/*[local-name()='DomicilioFiscal']");

                    if (nodeEmisor != null)
                    {
                        comp.Emisor.DomicilioFiscal = new t_UbicacionFiscal
                        {
                            Calle = nodeEmisor.Attributes["calle"] != null ? nodeEmisor.Attributes["calle"].Value.ToString() : "",
                            CodigoPostal = nodeEmisor.Attributes["codigoPostal"] != null ? nodeEmisor.Attributes["codigoPostal"].Value.ToString() : "",
                            Colonia = nodeEmisor.Attributes["colonia"] != null ? nodeEmisor.Attributes["colonia"].Value.ToString() : "",
                            Estado = nodeEmisor.Attributes["estado"] != null ? nodeEmisor.Attributes["estado"].Value.ToString() : "",
                            Localidad = nodeEmisor.Attributes["localidad"] != null ? nodeEmisor.Attributes["localidad"].Value.ToString() : "",
                            Municipio = nodeEmisor.Attributes["municipio"] != null ? nodeEmisor.Attributes["municipio"].Value.ToString() : "",
                            NoExterior = nodeEmisor.Attributes["noExterior"] != null ? nodeEmisor.Attributes["noExterior"].Value.ToString() : "",
                            NoInterior = nodeEmisor.Attributes["noInterior"] != null ? nodeEmisor.Attributes["noInterior"].Value.ToString() : "",
                            Pais = nodeEmisor.Attributes["pais"] != null ? nodeEmisor.Attributes["pais"].Value.ToString() : "",
                            Referencia = nodeEmisor.Attributes["referencia"] != null ? nodeEmisor.Attributes["referencia"].Value.ToString() : ""
                        };
                    }

                    var nodeReceptor = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']/*[local-name()='Domicilio']");
                    if (nodeReceptor != null)
                    {
                        comp.Receptor.Domicilio = new t_Ubicacion
                        {
                            Calle = nodeReceptor.Attributes["calle"] != null ? nodeReceptor.Attributes["calle"].Value.ToString() : "",
                            CodigoPostal = nodeReceptor.Attributes["codigoPostal"] != null ? nodeReceptor.Attributes["codigoPostal"].Value.ToString() : "",
                            Colonia = nodeReceptor.Attributes["colonia"] != null ? nodeReceptor.Attributes["colonia"].Value.ToString() : "",
                            Estado = nodeReceptor.Attributes["estado"] != null ? nodeReceptor.Attributes["estado"].Value.ToString() : "",
                            Localidad = nodeReceptor.Attributes["localidad"] != null ? nodeReceptor.Attributes["localidad"].Value.ToString() : "",
                            Municipio = nodeReceptor.Attributes["municipio"] != null ? nodeReceptor.Attributes["municipio"].Value.ToString() : "",
                            NoExterior = nodeReceptor.Attributes["noExterior"] != null ? nodeReceptor.Attributes["noExterior"].Value.ToString() : "",
                            NoInterior = nodeReceptor.Attributes["noInterior"] != null ? nodeReceptor.Attributes["noInterior"].Value.ToString() : "",
                            Pais = nodeReceptor.Attributes["pais"] != null ? nodeReceptor.Attributes["pais"].Value.ToString() : "",
                            Referencia = nodeReceptor.Attributes["referencia"] != null ? nodeReceptor.Attributes["referencia"].Value.ToString() : ""
                        };
                    }
                }




                // The XML itself carries no cancellation state, so a receipt built here starts as
                // Vigente.
                comp.Estatus = EstatusDoc.Vigente;
                if (comp.Estatus == EstatusDoc.Cancelado)
                {
                    comp.SerieFolio += "C";
                }
                // RutaFisica holds the path, or the whole XML text when esRuta is false.
                comp.RutaFisica = path;

                comp.NombreArchivo = nombreArchivo;
                comp.ArchivoXML = doc.InnerXml;
                // All seven validity flags are set to true, so Save writes every check as passed
                // for receipts built here.
                comp.TieneCadenaOriginalValida = true;
                comp.TieneCertificadoValido = true;
                comp.TieneEncabezadoValido = true;
                comp.TieneEstandarCodificacionValida = true;
                comp.TieneEstructuraValida = true;
                comp.TieneFechaCertificadoValida = true;
                comp.TieneSerieFolioValido = true;
                if (doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["noAprobacion"] != null)
                {
                    comp.NoAprobacion = long.Parse(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["noAprobacion"].Value);
                }
                if (doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["anoAprobacion"] != null)
                {
                    comp.AnoAprobacion = int.Parse(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["anoAprobacion"].Value);
                }

                // Transferred taxes are summed over every Traslado child. IVA ("002" or "IVA")
                // adds its Importe. IEPS ("003" or "IEPS") adds its Importe unless TipoFactor is
                // "Tasa", which counts as 0. For example, an IEPS of 10 with TipoFactor Cuota plus
                // one of 8 with Tasa gives TotalImporteIEPS 10.
                var trasladados = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']");
                if (trasladados != null)
                {
                    foreach (XmlNode nodo in trasladados.ChildNodes)
                    {
                        if (nodo.Attributes[esXML33 ? "Impuesto" : "impuesto"] != null)
                        {
                            if (nodo.Attributes[esXML33 ? "Impuesto" : "impuesto"].Value == (esXML33 ? "002" : "IVA"))
                            {
                                if (nodo.Attributes[esXML33 ? "Importe" : "importe"] != null)
                                {
                                    comp.TotalImporteIva += decimal.Parse(nodo.Attributes[esXML33 ? "Importe" : "importe"].Value.ToString());
                                }
                            }
                            if (nodo.Attributes[esXML33 ? "Impuesto" : "impuesto"].Value == (esXML33 ? "003" : "IEPS"))
                            {
                                if (nodo.Attributes[esXML33 ? "Importe" : "importe"] != null)
                                {
                                    decimal iepsTraslado = 0;
                                    iepsTraslado = decimal.Parse(nodo.Attributes[esXML33 ? "Importe" : "importe"].Value.ToString());
                                    if (nodo.Attributes["TipoFactor"] != null && nodo.Attributes["TipoFactor"].Value == "Tasa") iepsTraslado = 0;
                                    comp.TotalImporteIEPS += iepsTraslado;
                                }
                            }
                        }
                    }
                }

                // Retained taxes are summed in the same way: IVA ("002" or "IVA") into
                // TotalImporteIVARetenido and ISR ("001" or "ISR") into TotalImporteISRRetenido;
                // nodes without an Impuesto attribute are skipped.
                var retenidos = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Retenciones']");
                if (retenidos != null)
                {
                    foreach (XmlNode nodo in retenidos.ChildNodes)
                    {
                        if (nodo.Attributes[esXML33 ? "Impuesto" : "impuesto"] != null)
                        {
                            if (nodo.Attributes[esXML33 ? "Impuesto" : "impuesto"].Value == (esXML33 ? "002" : "IVA"))
                            {
                                if (nodo.Attributes[esXML33 ? "Importe" : "importe"] != null)
                                {
                                    comp.TotalImporteIVARetenido += decimal.Parse(nodo.Attributes[esXML33 ? "Importe" : "importe"].Value.ToString());
                                }
                            }
                            if (nodo.Attributes[esXML33 ? "Impuesto" : "impuesto"].Value == (esXML33 ? "001" : "ISR"))
                            {
                                if (nodo.Attributes[esXML33 ? "Importe" : "importe"] != null)
                                {
                                    comp.TotalImporteISRRetenido += decimal.Parse(nodo.Attributes[esXML33 ? "Importe" : "importe"].Value.ToString());
                                }
                            }
                        }
                    }
                }

                // Both attribute spellings for local transferred taxes are accepted; when both are
                // present, TotaldeTraslados is read last and wins.
                var impLocales = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='ImpuestosLocales']");
                if (impLocales != null)
                {
                    if (impLocales.Attributes["TotaldeTrasladados"] != null)
                    {
                        comp.TotalImporteImpLocTrasladado = Convert.ToDecimal(impLocales.Attributes["TotaldeTrasladados"].Value.ToString());
                    }
                    if (impLocales.Attributes["TotaldeTraslados"] != null)
                    {
                        comp.TotalImporteImpLocTrasladado = Convert.ToDecimal(impLocales.Attributes["TotaldeTraslados"].Value.ToString());
                    }
                    if (impLocales.Attributes["TotaldeRetenciones"] != null)
                    {
                        comp.TotalImporteImpLocRetenido = Convert.ToDecimal(impLocales.Attributes["TotaldeRetenciones"].Value.ToString());
                    }
                }

                // The exchange rate is read only from the capitalized root attribute, so older
                // files keep 0.
                comp.TipoCambio = 0;
                if (doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["TipoCambio"] != null)
                {
                    comp.TipoCambio = Convert.ToDecimal(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["TipoCambio"].Value);
                }


                comp.RfcEmisorSerieFolioEstatus = comp.Emisor.Rfc.Trim() + comp.SerieFolio.Replace("&nbcp;", " ");


                // Every file of version 3 or more must have a TimbreFiscalDigital with a UUID;
                // otherwise the NullReferenceException becomes a VelleLioException.
                if (comp.TipoComprobanteEmitir == EnumTipoComprobanteEmitir.CFDI)
                {
                    comp.UUID = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["UUID"].Value;
                }

                // A Conceptos node is required. Each child becomes a Concepto with only the
                // attributes that are present, and ClaveProdServ is read under its capitalized
                // name only.
                comp.Conceptos = new List<Concepto>();
                XmlNode nodeResult0 = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Conceptos']");

                foreach (XmlNode nodeConcepto in nodeResult0.ChildNodes)
                {
                    Concepto con = new Concepto();
                    if (nodeConcepto.Attributes[esXML33 ? "Cantidad" : "cantidad"] != null) { con.Cantidad = Convert.ToDecimal(nodeConcepto.Attributes[esXML33 ? "Cantidad" : "cantidad"].Value.ToString()); }
                    if (nodeConcepto.Attributes[esXML33 ? "Unidad" : "unidad"] != null) { con.Unidad = nodeConcepto.Attributes[esXML33 ? "Unidad" : "unidad"].Value.ToString(); }
                    if (nodeConcepto.Attributes[esXML33 ? "NoIdentificacion" : "noIdentificacion"] != null) { con.NoIdentificacion = nodeConcepto.Attributes[esXML33 ? "NoIdentificacion" : "noIdentificacion"].Value.ToString(); }
                    if (nodeConcepto.Attributes[esXML33 ? "Descripcion" : "descripcion"] != null) { con.Descripcion = nodeConcepto.Attributes[esXML33 ? "Descripcion" : "descripcion"].Value.ToString(); }
                    if (nodeConcepto.Attributes[esXML33 ? "ValorUnitario" : "valorUnitario"] != null) { con.ValorUnitario = Convert.ToDecimal(nodeConcepto.Attributes[esXML33 ? "ValorUnitario" : "valorUnitario"].Value.ToString()); }
                    if (nodeConcepto.Attributes[esXML33 ? "Importe" : "importe"] != null) { con.Importe = Convert.ToDecimal(nodeConcepto.Attributes[esXML33 ? "Importe" : "importe"].Value.ToString()); }
                    if (nodeConcepto.Attributes["ClaveProdServ"] != null) { con.ClaveProdServicio = nodeConcepto.Attributes["ClaveProdServ"].Value.ToString(); }

                    comp.Conceptos.Add(con);


                    // Classifies each concept's transferred taxes. Exento adds the concept's
                    // Importe to SubtotalExento. IVA ("002") at rate 0 adds its Base to
                    // SubtotalTasaCero. IVA with TipoFactor Tasa adds its Base to
                    // SubTotalQueGravaIVA. The zero-rate test comes before the Tasa test so a 0%
                    // IVA line is not counted as taxed: Base 100 at 0.160000 is taxed, Base 50 at
                    // 0.000000 is tasa cero. Any exception, such as a missing TasaOCuota, is
                    // swallowed for that concept only.
                    try
                    {
                        var nodeImpuesto = nodeConcepto.SelectSingleNode("*[local-name()='Impuestos']");
                        if (nodeImpuesto != null)
                        {
                            var nodeTraslado = nodeImpuesto.SelectSingleNode("*[local-name()='Traslados']");
                            if (nodeTraslado != null)
                            {
                                foreach (XmlNode nodeTraslad in nodeTraslado.ChildNodes)
                                {
                                    if (nodeTraslad.Attributes["TipoFactor"] != null)
                                    {
                                        if (nodeTraslad.Attributes["TipoFactor"].Value == "Exento")
                                        {
                                            comp.SubtotalExento += con.Importe;
                                        }
                                        else if (Convert.ToDecimal(nodeTraslad.Attributes["TasaOCuota"].Value) == 0 && nodeTraslad.Attributes["Impuesto"].Value == "002")
                                        {
                                            comp.SubtotalTasaCero += Convert.ToDecimal(nodeTraslad.Attributes["Base"].Value);
                                        }
                                        else if (nodeTraslad.Attributes["TipoFactor"].Value == "Tasa" && nodeTraslad.Attributes["Impuesto"].Value == "002")
                                        {
                                            comp.SubTotalQueGravaIVA += Convert.ToDecimal(nodeTraslad.Attributes["Base"].Value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex) { }
                }

                // Remaining taxes are derived by subtraction: Total minus the IVA-taxed base minus
                // IVA minus ImporteImpuestoLocalTrasladado, plus retained local tax. For example,
                // Total 116, base 100 and IVA 16 with the local amounts at zero gives 0.
                comp.OtrosImpuestos = comp.Total - comp.SubTotalQueGravaIVA - comp.TotalImporteIva - comp.ImporteImpuestoLocalTrasladado + comp.TotalImporteImpLocRetenido;

                comp.EstadoDeCuentaCombustible = comp.ObtenerListaConceptoEstadoDeCuentaCombustible(doc);

                // Airline receipts are flagged and carry their TUA amount, which is 0 when the
                // attribute is missing.
                var node = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='Aerolineas']");//solo está en 3.3
                if (node != null)
                {
                    comp.EsTua = true;
                    comp.ImporteTua = node.Attributes["TUA"] != null ? decimal.Parse(node.Attributes["TUA"].Value) : 0;
                }

                // For payment receipts the header Total is replaced by the sum of each Pago's
                // Monto: payments of 500 and 300 give 800. A pago without a Pagos complement
                // throws, and that exception is wrapped like any other.
                if (comp.TipoDeComprobante == TipoComprobante.pago)
                {
                    decimal totalPago = 0;
                    var cPago = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='Pagos']");
                    foreach (XmlNode nodePago in cPago.ChildNodes)
                    {
                        if (nodePago.Attributes["Monto"] != null)
                        {
                            totalPago += decimal.Parse(nodePago.Attributes["Monto"].Value);
                            if (nodePago.ChildNodes != null)
                            {
                                foreach (XmlNode nodeRelacionados in nodePago.ChildNodes)
                                {
                                }
                            }
                        }
                    }

                    comp.Total = totalPago;
                }

                // Payroll totals are built across every Nomina complement node: Percepciones sums
                // TotalSueldos, Deducciones sums TotalOtrasDeducciones plus
                // TotalImpuestosRetenidos, and ISRNomina sums TotalImpuestosRetenidos alone;
                // missing attributes count as 0.
                if (comp.EsNomina)
                {
                    comp.TipoDeComprobante = TipoComprobante.nomina;
                    var nodesNomina = doc.SelectNodes("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='Nomina']");
                    decimal percepciones = 0, deducciones = 0, sumDeducciones = 0, totalDeducciones = 0, sumExentoIsr = 0, sumImponibleIsr = 0;
                    foreach (XmlNode nodeNomina in nodesNomina)
                    {
                        var nodePer = nodeNomina.SelectSingleNode("*[local-name()='Percepciones']");
                        if (nodePer != null)
                        {
                            decimal sumPer = nodePer.Attributes["TotalSueldos"] != null ? decimal.Parse(nodePer.Attributes["TotalSueldos"].Value) : 0;
                            percepciones += sumPer;
                        }

                    }
                    comp.Percepciones = percepciones;
                    foreach (XmlNode nodeNomina in nodesNomina)
                    {
                        var nodeDed = nodeNomina.SelectSingleNode("*[local-name()='Deducciones']");
                        if (nodeDed != null)
                        {
                            decimal sumDed = nodeDed.Attributes["TotalOtrasDeducciones"] != null ? decimal.Parse(nodeDed.Attributes["TotalOtrasDeducciones"].Value) : 0;
                            decimal sumDedImp = nodeDed.Attributes["TotalImpuestosRetenidos"] != null ? decimal.Parse(nodeDed.Attributes["TotalImpuestosRetenidos"].Value) : 0;
                            sumDeducciones += sumDedImp;
                            deducciones += sumDed + sumDedImp;
                        }

                    }
                    comp.Deducciones = deducciones;
                    comp.ISRNomina = sumDeducciones;

                    // Only the first OtrosPagos child of each Nomina is examined. Type 002 with
                    // the employment-subsidy concept text adds to the subsidy, and type 001 with
                    // the ISR-refund concept text adds to the refund; the text comparison is
                    // lower-cased.
                    foreach (XmlNode nodeNomina in nodesNomina)//Es para el caso de que tenga ISR a favor
                    {
                        var nodeDed = nodeNomina.SelectSingleNode("*[local-name()='OtrosPagos']");
                        if (nodeDed != null)
                        {
                            var nodeOtroPago = nodeDed.FirstChild;
                            if (nodeOtroPago != null)
                            {
                                string tipo = nodeOtroPago.Attributes["TipoOtroPago"] != null ? nodeOtroPago.Attributes["TipoOtroPago"].Value : "";
                                if (tipo == "002" && nodeOtroPago.Attributes["Concepto"].Value.ToLower() == "subsidio para el empleo efectivamente entregado al trabajador")
                                {
                                    sumExentoIsr += nodeOtroPago.Attributes["Importe"] != null ? decimal.Parse(nodeOtroPago.Attributes["Importe"].Value) : 0;
                                }
                                if (tipo == "001" && nodeOtroPago.Attributes["Concepto"].Value.ToLower() == "reintegro de isr pagado en exceso siempre que no haya sido enterado el sat")
                                {
                                    sumImponibleIsr += nodeOtroPago.Attributes["Importe"] != null ? decimal.Parse(nodeOtroPago.Attributes["Importe"].Value) : 0;
                                }
                            }
                        }

                    }

                    // Adjusts the payroll totals. For example, deductions of 1000 (800 ISR plus
                    // 200 other), a subsidy of 50 and a refund of 30 give Deducciones 950,
                    // ISRNomina 770 and SubsidioEmpleo 50.
                    comp.Deducciones = deducciones - sumExentoIsr;
                    comp.ISRNomina = sumDeducciones - sumImponibleIsr;
                    comp.SubsidioEmpleo = sumExentoIsr;
                }

                return comp;
            }
            catch (Exception ex)
            {
                throw new VelleLioException(ex.Message);
            }
        }

        /// <summary>
        /// Parses only the concept list of an XML string; FindAllByProperties uses it to replace
        /// concepts loaded from tblCFDDetalle. The capitalized names are used only when Version is
        /// exactly "3.3" or "4.0"; any other value falls back to lower-case names. A missing
        /// Conceptos node or bad XML throws VelleLioException with the original message.
        /// </summary>
        private IList<Concepto> ObtenerConceptosXML(string xmlCode)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlCode);

                Comprobante comp = new Comprobante();

                var esXML33 = false;
                if (doc.DocumentElement.Attributes["Version"] != null)
                {
                    esXML33 = doc.DocumentElement.Attributes["Version"].Value.ToString() == "3.3" || doc.DocumentElement.Attributes["Version"].Value.ToString() == "4.0";
                }

                comp.Conceptos = new List<Concepto>();
                XmlNode nodeResult0 = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Conceptos']");

                foreach (XmlNode nodeConcepto in nodeResult0.ChildNodes)
                {
                    Concepto con = new Concepto();
                    if (nodeConcepto.Attributes[esXML33 ? "Cantidad" : "cantidad"] != null) { con.Cantidad = Convert.ToDecimal(nodeConcepto.Attributes[esXML33 ? "Cantidad" : "cantidad"].Value.ToString()); }
                    if (nodeConcepto.Attributes[esXML33 ? "Unidad" : "unidad"] != null) { con.Unidad = nodeConcepto.Attributes[esXML33 ? "Unidad" : "unidad"].Value.ToString(); }
                    if (nodeConcepto.Attributes[esXML33 ? "NoIdentificacion" : "noIdentificacion"] != null) { con.NoIdentificacion = nodeConcepto.Attributes[esXML33 ? "NoIdentificacion" : "noIdentificacion"].Value.ToString(); }
                    if (nodeConcepto.Attributes[esXML33 ? "Descripcion" : "descripcion"] != null) { con.Descripcion = nodeConcepto.Attributes[esXML33 ? "Descripcion" : "descripcion"].Value.ToString(); }
                    if (nodeConcepto.Attributes[esXML33 ? "ValorUnitario" : "valorUnitario"] != null) { con.ValorUnitario = Convert.ToDecimal(nodeConcepto.Attributes[esXML33 ? "ValorUnitario" : "valorUnitario"].Value.ToString()); }
                    if (nodeConcepto.Attributes[esXML33 ? "Importe" : "importe"] != null) { con.Importe = Convert.ToDecimal(nodeConcepto.Attributes[esXML33 ? "Importe" : "importe"].Value.ToString()); }
                    if (nodeConcepto.Attributes[esXML33 ? "Descuento" : "descuento"] != null) { con.Descuento = Convert.ToDecimal(nodeConcepto.Attributes[esXML33 ? "Descuento" : "descuento"].Value.ToString()); }
                    comp.Conceptos.Add(con);

                    // For a concept billed on behalf of third parties, the first Parte supplies
                    // quantity and unit amount, so cantidad 2 and importe 50 give SubTotalTerceros
                    // 100, and the first third-party Traslado supplies IvaTerceros.
                    var nodePrcTerceros = nodeConcepto.SelectSingleNode("*[local-name()='ComplementoConcepto']/*[local-name()='PorCuentadeTerceros']/*[local-name()='Parte']");

                    if (nodePrcTerceros != null)
                    {
                        var importeUnitarioTerceros = nodePrcTerceros.Attributes["importe"] != null ? decimal.Parse(nodePrcTerceros.Attributes["importe"].Value) : 0;
                        var cantidadTerceros = nodePrcTerceros.Attributes["cantidad"] != null ? decimal.Parse(nodePrcTerceros.Attributes["cantidad"].Value) : 0;
                        var importeTotalTerceros = cantidadTerceros * importeUnitarioTerceros;
                        con.SubTotalTerceros = importeTotalTerceros;

                        var nodeImpuestoTercero = nodeConcepto.SelectSingleNode("*[local-name()='ComplementoConcepto']/*[local-name()='PorCuentadeTerceros']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado']");
                        if (nodeImpuestoTercero != null)
                        {
                            var importeUnitarioTercerosIva = nodeImpuestoTercero.Attributes["importe"] != null ? decimal.Parse(nodeImpuestoTercero.Attributes["importe"].Value) : 0;
                            con.IvaTerceros = importeUnitarioTercerosIva;
                        }
                    }
                }

                return comp.Conceptos;
            }
            catch (Exception ex)
            {
                throw new VelleLioException(ex.Message);
            }

        }

        public IList<object> ObtenerDiarioCF(rptDiarioCFUI rptParametros)
        {
            // Runs the report outside any transaction.
            return ObtenerDiarioCF(rptParametros, null);
        }

        /// <summary>
        /// The lines of the CFDI issued or received (TipoReporte) in the period with the screen's filters, one
        /// ComprobanteFiscal a concept (a CFDI without concepts gives one line), the other party as "cliente", by kind,
        /// day, status, party and CFDI (by party and CFDI when OrdenadoPor is 2).
        /// </summary>
        public IList<object> ObtenerDiarioCF(rptDiarioCFUI p, SqlTransaction sqlTrans)
        {
            // Anything but Recibido is treated as issued. For issued receipts the other party is
            // the receiver, and for received ones it is the issuer, so the columns after the
            // series-folio are always that other party's RFC and name.
            bool emitido = p.TipoReporte != enumTipoReporteDiarioCF.Recibido;
            StringBuilder sb = new StringBuilder("select c.id, c.fecha, isnull(c.serie, '') + isnull(c.folio, ''), " +
                (emitido ? "c.receptorRFC, c.receptorNombre" : "c.emisorRFC, c.emisorNombre") + ", c.tipoComprobante, c.estatus, isnull(c.formaPagoSAT, ''), " +
                "c.subtotalImporte, c.totalImporteIva, c.totalImporteIEPS, c.totalImporteISRRetenido, c.totalImporteIVARetenido, c.totalImporteImpLocTrasladado, " +
                "c.totalImporteImpLocRetenido, c.totalImporte, isnull(c.UUID, ''), isnull(d.id, 0), isnull(d.noIdentificacion, ''), isnull(d.descripcion, ''), " +
                "isnull(d.cantidad, 0), isnull(d.unidad, ''), isnull(d.valorUnitario, 0), isnull(d.importe, 0), isnull(d.ClaveProdServ, '') " +
                "from tblCFD c left join tblCFDDetalle d on d.idCFD = c.id where c.cfdEnviado = @p0 and Convert(varchar, c.fecha, 112) between @p1 and @p2 ");
            // Placeholders are positional: @p0 is the issued flag and @p1 and @p2 are the yyyyMMdd
            // bounds. Each optional filter takes the list's current Count as its number before
            // adding its value, so with a type and a series set, the type becomes @p3 and the
            // series @p4.
            List<object> valores = new List<object> { emitido, p.FechaInicio.ToString("yyyyMMdd"), p.FechaFin.ToString("yyyyMMdd") };
            // Only types 1 to 3 filter. EstadoSAT 2 keeps only cancelled rows, 1 keeps everything
            // not cancelled, and any other value applies no status filter.
            if (p.TipoComprobante >= 1 && p.TipoComprobante <= 3) { sb.Append("and c.tipoComprobante = @p" + valores.Count + " "); valores.Add(p.TipoComprobante.ToString()); }
            if (p.EstadoSAT == 1 || p.EstadoSAT == 2) { sb.Append("and c.estatus " + (p.EstadoSAT == 2 ? "=" : "<>") + " @p" + valores.Count + " "); valores.Add((int)EstatusDoc.Cancelado); }
            if (!string.IsNullOrEmpty(p.Serie)) { sb.Append("and c.serie = @p" + valores.Count + " "); valores.Add(p.Serie); }
            if (!string.IsNullOrEmpty(p.Folio)) { sb.Append("and c.folio = @p" + valores.Count + " "); valores.Add(p.Folio); }
            if (!string.IsNullOrEmpty(p.RFCEmisor)) { sb.Append("and c.emisorRFC = @p" + valores.Count + " "); valores.Add(p.RFCEmisor); }
            if (!string.IsNullOrEmpty(p.RFCReceptor)) { sb.Append("and c.receptorRFC = @p" + valores.Count + " "); valores.Add(p.RFCReceptor); }
            // The SQL order groups by type, day, status, receipt and concept; the left join yields
            // one row per concept, and a receipt without concepts gives one row whose concept
            // fields are the isnull defaults (id 0 and empty text).
            sb.Append("order by c.tipoComprobante, Convert(varchar, c.fecha, 112), c.estatus, c.id, d.id");
            List<ComprobanteFiscal> filas = new List<ComprobanteFiscal>();
            foreach (DataRow r in ObtenerDataTableParametros(sb.ToString(), sqlTrans, valores.ToArray()).Rows)
            {
                // A non-numeric type column gives 0. A defined enum value is shown by its
                // upper-case name, and an undefined number keeps its raw text.
                int tipo = int.TryParse(Convert.ToString(r[5]), out tipo) ? tipo : 0;
                filas.Add(new ComprobanteFiscal
                {
                    Id = Convert.ToInt64(r[0]), Fecha = Convert.ToDateTime(r[1]).Date, SerieFolio = Convert.ToString(r[2]), ClienteRFC = Convert.ToString(r[3]),
                    ClienteNombre = Convert.ToString(r[4]), TipoComprobanteNombre = Enum.IsDefined(typeof(TipoComprobante), tipo) ? ((TipoComprobante)tipo).ToString().ToUpperInvariant() : Convert.ToString(r[5]),
                    EstadoSAT = Convert.ToInt32(r[6]) == (int)EstatusDoc.Cancelado ? "CANCELADO" : "VIGENTE", FormaPago = Convert.ToString(r[7]),
                    Subtotal = Decimal(r[8]), IVA = Decimal(r[9]), IEPS = Decimal(r[10]), ISRRetenido = Decimal(r[11]), IVARetenido = Decimal(r[12]),
                    ImpLocTrasladado = Decimal(r[13]), ImpLocRetenido = Decimal(r[14]), Total = Decimal(r[15]), UUID = Convert.ToString(r[16]),
                    IdConcepto = Convert.ToInt64(r[17]), NoIdentificacion = Convert.ToString(r[18]), Descripcion = Convert.ToString(r[19]), Cantidad = Decimal(r[20]),
                    Unidad = Convert.ToString(r[21]), ValorUnitario = Decimal(r[22]), Importe = Decimal(r[23]), ClaveProdServicio = Convert.ToString(r[24])
                });
            }
            // With OrdenadoPor 2 the rows are ordered again in memory by party RFC, receipt id and
            // concept id; LINQ OrderBy is stable, so otherwise equal rows keep their SQL order.
            return (p.OrdenadoPor == 2 ? filas.OrderBy(f => f.ClienteRFC).ThenBy(f => f.Id).ThenBy(f => f.IdConcepto).ToList() : filas).Cast<object>().ToList();
        }

        /// <summary>
        /// Turns null or DBNull into 0 so the report's nullable money columns map safely to
        /// decimals.
        /// </summary>
        private static decimal Decimal(object valor)
        {
            return valor == null || valor is DBNull ? 0 : Convert.ToDecimal(valor);
        }

        #endregion



        /// <summary>
        /// Returns id, stored path and file name of every tblCFD row linked to the given sales
        /// document, enough for a caller to delete the rows and their files; the other properties
        /// keep their defaults.
        /// </summary>
        public IList<Comprobante> ObtenerComprobanteEliminar(SqlTransaction sqlTrans, long idDocumento)
        {
            IList<Comprobante> comps = new List<Comprobante>();

            DataTable dt = ObtenerDataTable(string.Format("select id, rutaArchivo, nombreArchivo from tblCFD where idDocumento = {0}", idDocumento));

            foreach (DataRow dr in dt.Rows)
            {
                Comprobante comp = new Comprobante();

                comp.Id = long.Parse(dr["id"].ToString());

                comp.RutaFisica = dr["rutaArchivo"].ToString();
                comp.NombreArchivo = dr["nombreArchivo"].ToString();


                comps.Add(comp);
            }
            return comps;
        }

        /// <summary>
        /// Obtiene todas las instancias del tipo de entidad que se encuentra mapeada 
        /// relacionadas con la cadena de propiedades y los valores indicados
        /// </summary>
        /// <param name="parameters">Lista de las propiedades que se utilizaran para filtrar</param>
        /// <param name="values">Lista de valores para las propiedades que se utilizaran para filtrar</param>
        /// <returns>Lista de instancias de Comprobante</returns>
        public IList<Comprobante> ObtenerComprobantesXML(string[] parameters, object[] values)
        {
            // Each local variable is the default for one named filter; a name that is missing from
            // the arrays leaves its default, which usually disables that filter.
            string serie = string.Empty;
            string folio = string.Empty;
            DateTime? fechaInicio = null;
            DateTime? fechaFin = null;
            TipoComprobante tipoComprobante = 0;
            string metodoPago = string.Empty;
            decimal importe = 0;
            string emisorRfc = string.Empty;
            string emisorNombre = string.Empty;
            string receptorRfc = string.Empty;
            string receptorNombre = string.Empty;
            bool emitido = true;
            EstatusDoc estatus = 0;
            long id = 0;
            long noAprobacion = 0;
            int anoAprobacion = 0;
            long idDocto = 0;
            int iEsquema = 0;
            TipoCFD tipoCFD = 0;

            bool bSinSerie = false;

            string sUUIDs = "";

            SqlTransaction sqlTrans = null;

            // Names and values are parallel arrays matched by index, and names are case-sensitive;
            // unknown names are ignored. Direct casts need exact boxed types: iEsquema must be a
            // boxed int and iNoAprobacion a boxed long, or an InvalidCastException is thrown.
            for (int i = 0; i < parameters.Length; i++)
            {
                switch (parameters[i])
                {
                    case "iEsquema":
                        iEsquema = (int)values[i];
                        break;
                    case "sqlTrans":
                        sqlTrans = (SqlTransaction)values[i];
                        break;
                    case "strSerie":
                        if (values[i] != null) serie = values[i] != null ? values[i].ToString() : string.Empty;
                        break;
                    case "iFolio":
                        folio = values[i] != null ? values[i].ToString() : string.Empty;
                        break;
                    case "dtFechaInicio":
                        if (values[i] != null) fechaInicio = Convert.ToDateTime(values[i]);
                        break;
                    case "dtFechaFin":
                        if (values[i] != null) fechaFin = Convert.ToDateTime(values[i]);
                        break;
                    case "tipoComprobante":
                        tipoComprobante = (TipoComprobante)values[i];
                        break;
                    case "strMetodoPago":
                        metodoPago = values[i] != null ? values[i].ToString() : string.Empty;
                        break;
                    case "dImporte":
                        importe = Convert.ToDecimal(values[i]);
                        break;
                    case "strEmisorRfc":
                        emisorRfc = values[i] != null ? values[i].ToString() : string.Empty;
                        break;
                    case "strEmisorNombre":
                        emisorNombre = values[i] != null ? values[i].ToString() : string.Empty;
                        break;
                    case "strReceptorRfc":
                        receptorRfc = values[i] != null ? values[i].ToString() : string.Empty;
                        break;
                    case "strReceptorNombre":
                        receptorNombre = values[i] != null ? values[i].ToString() : string.Empty;
                        break;
                    case "bEmitido":
                        emitido = Convert.ToBoolean(values[i]);
                        break;
                    case "iEstatus":
                        estatus = (EstatusDoc)values[i];
                        break;
                    case "iPageIndex":
                        Convert.ToInt32(values[i]);
                        break;
                    case "iPageSize":
                        Convert.ToInt32(values[i]);
                        break;
                    case "iId":
                        id = Convert.ToInt64(values[i]);
                        break;
                    case "iNoAprobacion":
                        noAprobacion = (long)values[i];
                        break;
                    case "iAnoAprobacion":
                        anoAprobacion = Convert.ToInt32(values[i]);
                        break;
                    case "iIdDocto":
                        idDocto = Convert.ToInt64(values[i]);
                        break;
                    case "tipoCFD":
                        tipoCFD = (TipoCFD)values[i];
                        break;
                    case "sinSerie":
                        bSinSerie = bool.Parse(values[i].ToString());
                        break;
                    case "ids":
                        sUUIDs = values[i].ToString();
                        break;
                }
            }

            // A transaction is mandatory because the command, and the companion database name,
            // come from its connection.
            if (sqlTrans == null)
            {
                throw new CFDException("No se ha inicializado el objeto conexión.");
            }


            StringBuilder sb = new StringBuilder();
            sb.Append("where 1=1 ");

            if (iEsquema > 0)
            {
                sb.Append("and esquema = " + iEsquema);
            }

            // When there is no folio, the series is empty or "-1", and every other filter is at
            // its default, all optional clauses are skipped; only the scheme and the ids or
            // issued-flag clause remain.
            bool camposVacios = false;

            if (string.IsNullOrEmpty(folio))
            {
                if (serie.Equals("-1") || string.IsNullOrEmpty(serie))
                {
                    if (fechaInicio == null && fechaFin == null && tipoComprobante == 0 && string.IsNullOrEmpty(metodoPago)
                        && importe.Equals(0) && string.IsNullOrEmpty(emisorRfc) && string.IsNullOrEmpty(emisorNombre) && string.IsNullOrEmpty(receptorRfc)
                        && string.IsNullOrEmpty(receptorNombre) && estatus == 0 && id.Equals(0) && noAprobacion.Equals(0) && anoAprobacion.Equals(0) && idDocto.Equals(0) && tipoCFD == 0)
                    {
                        camposVacios = true;
                    }
                }
            }

            if (!camposVacios)
            {

                // A series other than "-1": non-empty without sinSerie matches exactly, and empty
                // matches NULL or ''. A non-empty series with sinSerie adds no series clause. With
                // "-1", only sinSerie adds the NULL-or-'' clause.
                if (!serie.Equals("-1"))
                {
                    if (!string.IsNullOrEmpty(serie) && !bSinSerie) sb.Append("and serie=@serie ");
                    else if (string.IsNullOrEmpty(serie)) sb.Append("and (serie is null or serie = '') ");
                }
                else
                {
                    if (bSinSerie) sb.Append("and (serie is null or serie = '') ");
                }


                if (!string.IsNullOrEmpty(folio))
                {
                    sb.Append("and folio=@folio ");
                }
                // The date bounds compare yyyyMMdd strings of either the issue date or the
                // cancellation date, so a receipt qualifies for a bound if either date satisfies
                // it.
                if (fechaInicio != null && !fechaInicio.Equals(DateTime.MinValue))
                {
                    sb.Append("and (Convert(Varchar, fecha, 112)>=@fechaInicio or Convert(Varchar, fechaCancelacion, 112)>=@fechaInicio)  ");
                }
                if (fechaFin != null && !fechaFin.Equals(DateTime.MinValue))
                {
                    sb.Append("and (Convert(Varchar, fecha, 112)<=@fechaFin or Convert(Varchar, fechaCancelacion, 112)>=@fechaFin) ");
                }

                if (tipoComprobante != 0)
                {
                    sb.Append("and tipoComprobante=@tipoComprobante ");
                }
                // Payment method uses a contains match; the value is bound as a parameter and
                // concatenated with the wildcards inside SQL.
                if (!string.IsNullOrEmpty(metodoPago))
                {
                    sb.Append("and metodoPago like '%' + @metodoPago + '%' ");
                }
                if (importe > 0)
                {
                    sb.Append("and totalImporte=@importe ");
                }
                if (!string.IsNullOrEmpty(emisorRfc) && emisorRfc != "-1")
                {
                    sb.Append("and emisorRFC=@emisorRfc ");
                }
                if (!string.IsNullOrEmpty(emisorNombre))
                {
                    sb.Append("and emisorNombre like '%' + @emisorNombre + '%' ");
                }
                if (!string.IsNullOrEmpty(receptorRfc))
                {
                    sb.Append("and receptorRFC=@receptorRfc ");
                }
                if (!string.IsNullOrEmpty(receptorNombre))
                {
                    sb.Append("and receptorNombre like '%' + @receptorNombre + '%' ");
                }

                if (estatus != EstatusDoc.Todos)
                {
                    sb.Append("and estatus=@estatus ");
                }

                if (id > 0)
                {
                    sb.Append("and id=@id ");
                }
                // A given approval number filters exactly; otherwise SoloFacturas keeps only rows
                // with an approval number above 0. Approval year follows the same pattern below.
                if (noAprobacion > 0)
                {
                    sb.Append("and noAprobacion=@noAprobacion ");
                }
                else if (tipoCFD == TipoCFD.SoloFacturas)
                {
                    sb.Append("and noAprobacion > 0 ");
                }
                if (anoAprobacion > 0)
                {
                    sb.Append("and anoAprobacion=@anoAprobacion ");
                }
                else if (tipoCFD == TipoCFD.SoloFacturas)
                {
                    sb.Append("and anoAprobacion > 0");
                }
                if (idDocto > 0)
                {
                    sb.Append("and idDocumento=@idDocumento ");
                }
            }

            // An "ids" list replaces the issued/received filter: ListaSql quotes each id and the
            // rows are chosen by id alone, together with any other clauses already built.
            if (!string.IsNullOrEmpty(sUUIDs))
            {
                sb.Append("and id in (" + ListaSql(sUUIDs) + ") ");
            }
            else
            {
                sb.Append("and cfdEnviado=@emitido ");
            }

            var database = sqlTrans.Connection.Database + "_XML";
            // The XML is pulled from the companion database with a correlated top-1 lookup per
            // row, so a header without an XML row returns NULL, which becomes "" on mapping.
            string sql = "Select nombreArchivo,fecha,(select top 1 documento from [" + database + "].[dbo].[tblCFD_XML] with(noLock) where idCFD = tabla.id) as documento from tblCFD as tabla with(noLock) " + sb.ToString() + " order by folio asc; ";

            SqlCommand comando = new SqlCommand(sql, sqlTrans.Connection, sqlTrans);
            try
            {
                comando.CommandType = CommandType.Text;
                comando.CommandTimeout = 900000;
                // Parameters are added under the same conditions as their clauses. @serie is also
                // added when sinSerie suppressed its clause; SQL Server accepts parameters the
                // text does not use.
                if (!string.IsNullOrEmpty(serie))
                {
                    comando.Parameters.AddWithValue("@serie", serie);
                }
                if (!string.IsNullOrEmpty(folio))
                {
                    comando.Parameters.AddWithValue("@folio", folio);
                }
                if (fechaInicio != null && !fechaInicio.Equals(DateTime.MinValue))
                {
                    comando.Parameters.AddWithValue("@fechaInicio", fechaInicio.Value.ToString("yyyyMMdd"));
                }
                if (fechaFin != null && !fechaFin.Equals(DateTime.MinValue))
                {
                    comando.Parameters.AddWithValue("@fechaFin", fechaFin.Value.ToString("yyyyMMdd"));
                }
                if (tipoComprobante != 0)
                {
                    comando.Parameters.AddWithValue("@tipoComprobante", tipoComprobante);
                }
                if (!string.IsNullOrEmpty(metodoPago))
                {
                    comando.Parameters.AddWithValue("@metodoPago", metodoPago);
                }
                if (importe > 0)
                {
                    comando.Parameters.AddWithValue("@importe", importe);
                }
                if (!string.IsNullOrEmpty(emisorRfc))
                {
                    comando.Parameters.AddWithValue("@emisorRfc", emisorRfc);
                }
                if (!string.IsNullOrEmpty(emisorNombre))
                {
                    comando.Parameters.AddWithValue("@emisorNombre", emisorNombre);
                }
                if (!string.IsNullOrEmpty(receptorRfc))
                {
                    comando.Parameters.AddWithValue("@receptorRfc", receptorRfc);
                }
                if (!string.IsNullOrEmpty(receptorNombre))
                {
                    comando.Parameters.AddWithValue("@receptorNombre", receptorNombre);
                }
                if (estatus != EstatusDoc.Todos)
                {
                    comando.Parameters.AddWithValue("@estatus", estatus);
                }
                comando.Parameters.AddWithValue("@emitido", emitido);
                if (id > 0)
                {
                    comando.Parameters.AddWithValue("@id", id);
                }
                if (noAprobacion > 0)
                {
                    comando.Parameters.AddWithValue("@noAprobacion", noAprobacion);
                }
                if (anoAprobacion > 0)
                {
                    comando.Parameters.AddWithValue("@anoAprobacion", anoAprobacion);
                }
                if (idDocto > 0)
                {
                    comando.Parameters.AddWithValue("@idDocumento", idDocto);
                }

                DataTable dt = new DataTable("Comprobantes");

                using (SqlDataReader reader = comando.ExecuteReader())
                {
                    dt.Load(reader);
                }

                if (dt.Rows.Count > 0)
                {
                    IList<Comprobante> comps = new List<Comprobante>();

                    foreach (DataRow dr in dt.Rows)
                    {
                        Comprobante comp = new Comprobante();
                        comp.NombreArchivo = dr["nombreArchivo"].ToString();
                        comp.ArchivoXML = dr["documento"].ToString();
                        comp.Fecha = (DateTime)dr["fecha"];

                        // Rows are checked again in memory against the full date and time values:
                        // with both bounds the issue date must be between them inclusively, so an
                        // end bound at midnight excludes a receipt issued later that day. With
                        // only a start, the issue date must be on or after it, and with no dates
                        // every row is kept.
                        if (fechaFin != null && fechaInicio != null)
                        {
                            if (comp.Fecha >= Convert.ToDateTime(fechaInicio) && comp.Fecha <= Convert.ToDateTime(fechaFin))
                            {
                                comps.Add(comp);
                            }
                        }
                        else if (fechaInicio != null && fechaFin == null)
                        {
                            if (comp.Fecha >= Convert.ToDateTime(fechaInicio))
                            {
                                comps.Add(comp);
                            }

                        }
                        else if (fechaFin == null && fechaInicio == null)
                        {
                            comps.Add(comp);
                        }

                    }
                    return comps;
                }
                else
                {
                    IList<Comprobante> comps = new List<Comprobante>();

                    return comps;
                }
            }
            finally
            {
                comando.Dispose();
            }
        }

        
        /// <summary>
        /// Main search: the same name/value protocol as ObtenerComprobantesXML plus filtroExtra,
        /// UUID, esNomina and claveReceptor. Each row becomes a fully populated Comprobante, which
        /// costs extra queries per row (the SAT metadata lookup for payroll, the payment concept,
        /// the detail lines) and a parse of the stored XML for version, TUA, local taxes, IVA rate,
        /// retentions and per-concept taxes.
        /// </summary>
        public IList<Comprobante> FindAllByProperties(string[] parameters, object[] values)
        {
            string filtroExtra = "";
            string serie = string.Empty;
            string folio = string.Empty;
            DateTime? fechaInicio = null;
            DateTime? fechaFin = null;
            TipoComprobante tipoComprobante = 0;
            string metodoPago = string.Empty;
            decimal importe = 0;
            string emisorRfc = string.Empty;
            string emisorNombre = string.Empty;
            string receptorRfc = string.Empty;
            string receptorNombre = string.Empty;
            bool emitido = true;
            EstatusDoc estatus = 0;
            int pageIndex = 0;
            int pageSize = 0;
            long id = 0;
            long noAprobacion = 0;
            int anoAprobacion = 0;
            long idDocto = 0;
            int iEsquema = 0;
            bool iSinSerie = false;
            TipoCFD tipoCFD = 0;
            // "ids" holds table ids for the general search, while "UUID" holds fiscal UUIDs; they
            // feed different clauses.
            string uuids = "";//se usa para la búsqueda general que trae los ids
            string filrosUUIDs = "";

            string filtroEspecanSAT = "";
            bool esNomina = false;

            SqlTransaction sqlTrans = null;

            // Parsing matches ObtenerComprobantesXML; the direct casts again need exact boxed
            // types, and a null value under filtroExtra, ids, UUID, esNomina or claveReceptor
            // throws on ToString.
            for (int i = 0; i < parameters.Length; i++)
            {
                switch (parameters[i])
                {
                    case "filtroExtra":
                        filtroExtra = values[i].ToString();
                        break;
                    case "iEsquema":
                        iEsquema = (int)values[i];
                        break;
                    case "sqlTrans":
                        sqlTrans = (SqlTransaction)values[i];
                        break;
                    case "strSerie":
                        if (values[i] != null) serie = values[i] != null ? values[i].ToString() : string.Empty;
                        break;
                    case "iFolio":
                        folio = values[i] != null ? values[i].ToString() : string.Empty;
                        break;
                    case "dtFechaInicio":
                        if (values[i] != null) fechaInicio = Convert.ToDateTime(values[i]);
                        break;
                    case "dtFechaFin":
                        if (values[i] != null) fechaFin = Convert.ToDateTime(values[i]);
                        break;
                    case "tipoComprobante":
                        tipoComprobante = (TipoComprobante)values[i];
                        break;
                    case "strMetodoPago":
                        metodoPago = values[i] != null ? values[i].ToString() : string.Empty;
                        break;
                    case "dImporte":
                        importe = Convert.ToDecimal(values[i]);
                        break;
                    case "strEmisorRfc":
                        emisorRfc = values[i] != null ? values[i].ToString() : string.Empty;
                        break;
                    case "strEmisorNombre":
                        emisorNombre = values[i] != null ? values[i].ToString() : string.Empty;
                        break;
                    case "strReceptorRfc":
                        receptorRfc = values[i] != null ? values[i].ToString() : string.Empty;
                        break;
                    case "strReceptorNombre":
                        receptorNombre = values[i] != null ? values[i].ToString() : string.Empty;
                        break;
                    case "bEmitido":
                        emitido = Convert.ToBoolean(values[i]);
                        break;
                    case "iEstatus":
                        estatus = (EstatusDoc)values[i];
                        break;
                    case "iPageIndex":
                        pageIndex = Convert.ToInt32(values[i]);
                        break;
                    case "iPageSize":
                        pageSize = Convert.ToInt32(values[i]);
                        break;
                    case "iId":
                        id = Convert.ToInt64(values[i]);
                        break;
                    case "iNoAprobacion":
                        noAprobacion = (long)values[i];
                        break;
                    case "iAnoAprobacion":
                        anoAprobacion = Convert.ToInt32(values[i]);
                        break;
                    case "iIdDocto":
                        idDocto = Convert.ToInt64(values[i]);
                        break;
                    case "tipoCFD":
                        tipoCFD = (TipoCFD)values[i];
                        break;
                    case "sinSerie":
                        iSinSerie = bool.Parse(values[i].ToString());
                        break;
                    case "ids":
                        uuids = values[i].ToString();
                        break;
                    case "UUID": //caso extra
                        filrosUUIDs = values[i].ToString();
                        break;
                    case "esNomina": //caso extra
                        esNomina = bool.Parse(values[i].ToString());
                        break;
                    case "claveReceptor": //caso extra
                        filtroEspecanSAT = values[i].ToString();
                        break;
                }
            }

            if (sqlTrans == null)
            {
                throw new CFDException("No se ha inicializado el objeto conexión.");
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("where 1=1 ");

            if (iEsquema > 0)
            {
                sb.Append("and esquema = " + iEsquema);
            }

            // filtroExtra is appended raw right after "where 1=1 ", so it must begin with "and"
            // and may use the aliases defined in the join (tabla, venta, cliente, conGasto and the
            // others).
            if (!string.IsNullOrEmpty(filtroExtra))
            {
                sb.Append(filtroExtra);
            }

            // The empty-filter test here also requires no UUID list and no client keys; sinSerie,
            // filtroExtra and esNomina do not count.
            bool camposVacios = false;

            if (string.IsNullOrEmpty(folio))
            {
                if (serie.Equals("-1") || string.IsNullOrEmpty(serie))
                {
                    if (fechaInicio == null && fechaFin == null && tipoComprobante == 0 && string.IsNullOrEmpty(metodoPago)
                        && importe.Equals(0) && string.IsNullOrEmpty(emisorRfc) && string.IsNullOrEmpty(emisorNombre) && string.IsNullOrEmpty(receptorRfc)
                        && string.IsNullOrEmpty(receptorNombre) && estatus == 0 && string.IsNullOrEmpty(filrosUUIDs) && filtroEspecanSAT == ""
                        && id.Equals(0) && noAprobacion.Equals(0) && anoAprobacion.Equals(0) && idDocto.Equals(0)
                        && tipoCFD == 0)
                    {
                        camposVacios = true;
                    }
                }
            }

            if (!camposVacios)
            {
                if (!serie.Equals("-1"))
                {
                    if (!string.IsNullOrEmpty(serie) && !iSinSerie) sb.Append("and tabla.serie=@serie ");
                    else if (string.IsNullOrEmpty(serie)) sb.Append("and (tabla.serie is null or tabla.serie = '') ");
                }
                else
                {
                    if (iSinSerie) sb.Append("and (tabla.serie is null or tabla.serie = '') ");
                }

                // For issued receipts, payroll and non-payroll rows are kept apart by esNomina,
                // with NULL treated as 0; received receipts are not split.
                if (emitido)
                {
                    if (esNomina)
                    {
                        sb.Append("and isnull(esNomina,0) = 1 ");
                    }
                    else
                    {
                        sb.Append("and isnull(esNomina,0) = 0 ");
                    }
                }

                if (!string.IsNullOrEmpty(folio))
                {
                    sb.Append("and tabla.folio=@folio ");
                }

                if (fechaInicio != null && !fechaInicio.Equals(DateTime.MinValue))
                {
                    sb.Append("and (Convert(Varchar, fecha, 112)>=@fechaInicio or Convert(Varchar, tabla.fechaCancelacion, 112)>=@fechaInicio)  ");
                }
                if (fechaFin != null && !fechaFin.Equals(DateTime.MinValue))
                {
                    sb.Append("and (Convert(Varchar, fecha, 112)<=@fechaFin or Convert(Varchar, tabla.fechaCancelacion, 112)>=@fechaFin) ");
                }
                if (tipoComprobante != 0)
                {
                    sb.Append("and tipoComprobante=@tipoComprobante ");
                }
                if (!string.IsNullOrEmpty(metodoPago))
                {
                    sb.Append("and metodoPago like '%' + @metodoPago + '%' ");
                }
                if (importe > 0)
                {
                    sb.Append("and totalImporte=@importe ");
                }
                // RFC filters here use contains matching, unlike the exact match in
                // ObtenerComprobantesXML.
                if (!string.IsNullOrEmpty(emisorRfc) && emisorRfc != "-1")
                {
                    sb.Append("and emisorRFC LIKE '%' + @emisorRfc +'%' ");
                }
                // The search text is lower-cased and á, é, ó and ú are replaced with plain vowels,
                // while the SQL side strips accents from the column; case sensitivity on the
                // column side follows the database collation.
                if (!string.IsNullOrEmpty(emisorNombre))
                {
                    emisorNombre = emisorNombre.ToLower().Replace("á", "a").Replace("é", "e").Replace("í", "í").Replace("ó", "o").Replace("ú", "u");
                    sb.Append("and REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(emisorNombre, 'á','a'), 'é','e'), 'í','i'), 'ó','o'), 'ú','u') like '%' + @emisorNombre + '%' ");
                }

                if (!string.IsNullOrEmpty(receptorRfc))
                {
                    sb.Append("and receptorRFC LIKE '%' + @receptorRfc +'%' ");
                }

                if (!string.IsNullOrEmpty(receptorNombre))
                {
                    receptorNombre = receptorNombre.ToLower().Replace("á", "a").Replace("é", "e").Replace("í", "í").Replace("ó", "o").Replace("ú", "u");
                    sb.Append("and REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(receptorNombre, 'á','a'), 'é','e'), 'í','i'), 'ó','o'), 'ú','u') like '%' + @receptorNombre + '%' ");
                }

                // Builds a quoted IN list from comma-separated UUIDs: "A,B" becomes 'A','B'.
                // Quotes inside values are doubled first, and spaces after commas stay part of the
                // value.
                if (!string.IsNullOrEmpty(filrosUUIDs))
                {
                    filrosUUIDs = EscaparSql(filrosUUIDs).Replace(",", "','");
                    sb.Append("and tabla.UUID in ('" + filrosUUIDs + "') ");
                }

                if (estatus != EstatusDoc.Todos)
                {
                    if (estatus == EstatusDoc.Vigente)
                    {
                        sb.Append("and (estatus=1 or estatus=3) ");
                    }
                    else
                    {
                        sb.Append("and estatus=@estatus ");
                    }

                }
                if (id > 0)
                {
                    sb.Append("and tabla.id=@id ");
                }
                if (noAprobacion > 0)
                {
                    sb.Append("and noAprobacion=@noAprobacion ");
                }
                else if (tipoCFD == TipoCFD.SoloFacturas)
                {
                    sb.Append("and noAprobacion > 0 ");
                }
                if (anoAprobacion > 0)
                {
                    sb.Append("and anoAprobacion=@anoAprobacion ");
                }
                else if (tipoCFD == TipoCFD.SoloFacturas)
                {
                    sb.Append("and anoAprobacion > 0");
                }
                if (idDocto > 0)
                {
                    sb.Append("and idDocumento=@idDocumento ");
                }

                // Client keys filter through the joined sales document's client, so receipts
                // without a linked sale never match this clause.
                if (!string.IsNullOrEmpty(filtroEspecanSAT))
                {
                    sb.Append("and cliente.clave in(" + ListaSql(filtroEspecanSAT) + ")");
                }

            }

            // Paging takes TOP pageSize and excludes the first pageIndex ids of a subquery that
            // repeats the where text built so far, ordered by folio. pageIndex is therefore a row
            // count to skip, not a page number: pageIndex 40 and pageSize 20 return up to 20 rows
            // after the first 40.
            string filas = string.Empty;
            if (pageIndex >= 0 && pageSize > 0)
            {
                filas = "TOP " + pageSize;
                sb.Append(string.Format(" and tabla.id not in(select top {0} id from tblcfd {1} order by folio asc)", pageIndex, sb.ToString()));
            }

            string strOrden = "";

            // Issued receipts are ordered by issuer RFC, then the year and month of the
            // cancellation date (or the issue date when not cancelled), then series and folio;
            // received ones are ordered by receiver RFC, date, issuer name, series and folio.
            if (emitido)
            {

                strOrden = " order by tabla.emisorRFC,YEAR(isnull(tabla.fechaCancelacion,fecha)),month(isnull(tabla.fechaCancelacion,fecha)), tabla.serie, tabla.folio, tabla.fechaCancelacion asc;";
            }
            else
            {
                strOrden = " order by tabla.receptorRFC, tabla.fecha,tabla.emisorNombre, tabla.serie, tabla.folio, tabla.fechaCancelacion asc;";
            }

            // An "ids" list overrides the issued-flag filter, as in ObtenerComprobantesXML.
            if (!string.IsNullOrEmpty(uuids))
            {
                sb.Append("and tabla.id in (" + ListaSql(uuids) + ") ");
            }
            else
            {
                sb.Append("and cfdEnviado=@emitido ");
            }

            var database = sqlTrans.Connection.Database + "_XML";
            // Every join is a left join, so a receipt without policy type, assigned user,
            // reimbursement type, payment concept or sales document is still returned, with NULLs
            // in those columns.
            string join = @" left join tblTiposPolizas tipoPoliza on tipoPoliza.id = tabla.idTipoPoliza left join tblUsuariosCajas usuario on usuario.id = tabla.idUsuarioAsignado left join tblTiposReposicionesXml tipoRepo on tipoRepo.id = tabla.idTipoReposicion left join tblConceptosPagoXml conGasto on conGasto.id = tabla.idConceptoPagoXml left join tblDocumentosVentasEmitidos venta on venta.id = tabla.idDocumento left join tblclientes cliente on cliente.id = venta.idCliente ";
            // Column order matters: the mapping below reads positions 56 to 60, 68, 69 and 71 by
            // index because those columns have no alias or share a name with another column. 56 is
            // the payment concept id, 57 its name, 58 its charge account, 59 and 60 the
            // other-taxes totals, 68 and 69 the IVA and credit accounts, and 71 the second
            // fechaCancelacion. Adding or removing a column before them shifts every index.
            string sql = "Select " + filas + " tabla.id, tabla.idDocumento, tabla.serie, tabla.folio, tabla.fecha,tabla.fechaCancelacion, tabla.tipoComprobante, tabla.metodoPago, " +
             "tabla.totalImporte, tabla.emisorNombre, tabla.emisorRFC, tabla.receptorNombre, tabla.receptorRFC, tabla.cfdEnviado, tabla.estatus,  " +
             "tabla.rutaArchivo, tabla.nombreArchivo, tabla.fechaAsignacionXML,tabla.fechaPagoXML,tabla.xmlPagado,tabla.nombreTipoReposicion,tabla.idUsuarioAsignado,tabla.idCajaAsignado," +
             "tabla.nombreUsuarioAsignado,tabla.subTotalPagado,tabla.ivaPagado,tabla.totalPagado,tabla.idTipoReposicion,tabla.porcentajeSubtotalEspecial,porcentajeIvaEspecial, " +
             "(select top 1 documento from [" + database + "].[dbo].[tblCFD_XML] with(noLock) where idCFD = tabla.id) as documento, " +
             "cadenaOriginalValida, certificadoValido, encabezadoValido, codificacionValida, estructuraValida, fechaCertificadoValida, serieFolioValido, noAprobacion, anoAprobacion, " +
             "totalImporteIva, pedimento, fechaPedimento, aduana, tabla.tipoCambio, tabla.idEmpresa, cadenaOriginalTimbre, tabla.idSucursal, descuentoImporte, tabla.UUID as uuid, " +
             "subtotalImporte, totalImporteIEPS, totalImporteISRRetenido, totalImporteIVARetenido, totalImporteImpLocTrasladado, totalImporteImpLocRetenido" +
             ", conGasto.id, conGasto.nombre, conGasto.codigoContableCargo, tabla.totalOtrosImpuestos, tabla.totalOtrosImpuestosReponer, tabla.formaPagoReposicion" +
             ", tipoPoliza.Clave as clavePoliza, tabla.numeroPoliza, tabla.fechaPoliza, tabla.idTipoPoliza as idTipoPoliza" +
             ", tabla.fechaGeneradoNomina as fechaNominaGenerada, tabla.fechaInicialPagoNomina as fechaInicialNomina " +
             ", isnull(codigoContableIVA,''), isnull(codigoContableAbono,'')" +
             ", isnull(subtotalIVA,0) 'subtotalIVA'" +
             ", tabla.fechaCancelacion, isnull(tabla.esnomina,0) 'esNomina'" +
             ", (case when tabla.fechaCancelacion is null then tabla.totalImporte else 0 end) 'ImporteNoCancelado'" +
             ", (case when tabla.fechaCancelacion is not null then tabla.totalImporte else 0 end)'ImporteCancelado'" +
             ", tabla.fechaCancelacionsat" +
             ", isnull(tabla.existenteSASAT,0) ExistenteSASAT" +
             ", venta.fechaCancelacion FechaCancelacionVentas" +
             ", tabla.estatusCancelacionSATstring EstatusCancelacionSATstring," +
             @"isnull(tabla.isrNomina,0) isrNomina, isnull(tabla.percepciones,0) percepciones, isnull(tabla.deducciones,0) deducciones, isnull(tabla.subsidioEmpleado,0) subsidioEmpleado
             ,isnull(venta.tipoCambio,0) tipoCambioVenta
             ,isnull(tabla.codigoPostal,'') codigoPostal
	        ,isnull(tabla.subtotalTasaCero,0) subtotalTasaCero
	        ,isnull(tabla.subtotalExento,0) subtotalExento
            ,isnull(tabla.formaPagoSAT,'') formaPagoSAT
	         from tblCFD as tabla with(nolock) " + join + " " + sb.ToString() + strOrden;


            // The same parameter set as the other search, added under the same conditions as the
            // clauses.
            SqlCommand comando = new SqlCommand(sql, sqlTrans.Connection, sqlTrans);
            try
            {
                comando.CommandType = CommandType.Text;
                comando.CommandTimeout = 900000;
                if (!string.IsNullOrEmpty(serie))
                {
                    comando.Parameters.AddWithValue("@serie", serie);
                }
                if (!string.IsNullOrEmpty(folio))
                {
                    comando.Parameters.AddWithValue("@folio", folio);
                }
                if (fechaInicio != null && !fechaInicio.Equals(DateTime.MinValue))
                {
                    comando.Parameters.AddWithValue("@fechaInicio", fechaInicio.Value.ToString("yyyyMMdd"));
                }
                if (fechaFin != null && !fechaFin.Equals(DateTime.MinValue))
                {
                    comando.Parameters.AddWithValue("@fechaFin", fechaFin.Value.ToString("yyyyMMdd"));
                }
                if (tipoComprobante != 0)
                {
                    comando.Parameters.AddWithValue("@tipoComprobante", tipoComprobante);
                }
                if (!string.IsNullOrEmpty(metodoPago))
                {
                    comando.Parameters.AddWithValue("@metodoPago", metodoPago);
                }
                if (importe > 0)
                {
                    comando.Parameters.AddWithValue("@importe", importe);
                }
                if (!string.IsNullOrEmpty(emisorRfc))
                {
                    comando.Parameters.AddWithValue("@emisorRfc", emisorRfc);
                }
                if (!string.IsNullOrEmpty(emisorNombre))
                {
                    comando.Parameters.AddWithValue("@emisorNombre", emisorNombre);
                }
                if (!string.IsNullOrEmpty(receptorRfc))
                {
                    comando.Parameters.AddWithValue("@receptorRfc", receptorRfc);
                }
                if (!string.IsNullOrEmpty(receptorNombre))
                {
                    comando.Parameters.AddWithValue("@receptorNombre", receptorNombre);
                }
                if (estatus != EstatusDoc.Todos)
                {
                    comando.Parameters.AddWithValue("@estatus", estatus);
                }
                comando.Parameters.AddWithValue("@emitido", emitido);
                if (id > 0)
                {
                    comando.Parameters.AddWithValue("@id", id);
                }
                if (noAprobacion > 0)
                {
                    comando.Parameters.AddWithValue("@noAprobacion", noAprobacion);
                }
                if (anoAprobacion > 0)
                {
                    comando.Parameters.AddWithValue("@anoAprobacion", anoAprobacion);
                }
                if (idDocto > 0)
                {
                    comando.Parameters.AddWithValue("@idDocumento", idDocto);
                }

                DataTable dt = new DataTable("Comprobantes");

                // All rows are loaded into memory first, because each row later opens further
                // readers on the same connection, and a connection can have only one open reader
                // at a time unless multiple active result sets are enabled.
                using (SqlDataReader reader = comando.ExecuteReader())
                {
                    dt.Load(reader);
                }

                if (dt.Rows.Count > 0)
                {
                    IList<Comprobante> comps = new List<Comprobante>();

                    foreach (DataRow dr in dt.Rows)
                    {
                        Comprobante comp = new Comprobante();

                        // Mapping relies on these columns being present: id, serie, folio and the
                        // isnull-wrapped payroll and status columns are read without DBNull
                        // checks.
                        comp.Id = long.Parse(dr["id"].ToString());
                        if (!(dr["idDocumento"] is DBNull)) { comp.IdDocumento = long.Parse(dr["idDocumento"].ToString()); }
                        comp.Serie = dr["serie"].ToString();
                        comp.Folio = dr["folio"].ToString();

                        comp.LugarExpedicion = dr["codigoPostal"].ToString();
                        if (!string.IsNullOrEmpty(comp.LugarExpedicion)) // Es para que siempre salga de cinco dígitos, xque hay ocasiones que no es de cinco dígitos
                        {
                            try
                            {
                                // For example "6100" becomes "06100"; a value that is not a whole
                                // number stays as stored because the exception is swallowed.
                                comp.LugarExpedicion = int.Parse(comp.LugarExpedicion).ToString("00000");
                            }
                            catch { }
                        }

                        // Direct casts need exact column types: ExistenteSASAT must come back as
                        // int and the payroll amounts as decimal, which the ISNULL wrappers
                        // guarantee are never NULL.
                        comp.ExistenteSASAT = (int)dr["ExistenteSASAT"];
                        comp.Percepciones = (decimal)dr["percepciones"];
                        comp.Deducciones = (decimal)dr["deducciones"];
                        comp.ISRNomina = (decimal)dr["isrNomina"];
                        comp.SubsidioEmpleo = (decimal)dr["subsidioEmpleado"];

                        if (dr["FechaCancelacionVentas"] != DBNull.Value)
                        {
                            comp.EstaCanceladoVentas = true;
                        }

                        comp.EstatusCancelacionSATstring = dr["EstatusCancelacionSATstring"].ToString();

                        comp.CadenaOriginalTimbre = dr["cadenaOriginalTimbre"].ToString();

                        comp.IdSucursal = dr["idSucursal"] == (object)DBNull.Value ? 0 : (int)dr["idSucursal"];

                        comp.SerieFolio = comp.Serie + comp.Folio.PadLeft(6, ' ').Replace(" ", "&nbsp;");

                        // The stored numeric type is parsed into the enum, and a payroll row is
                        // then forced to nomina.
                        comp.TipoDeComprobante = (TipoComprobante)Enum.Parse(typeof(TipoComprobante), dr["tipoComprobante"].ToString());

                        if ((bool)dr["esNomina"])
                        {
                            comp.TipoDeComprobante = TipoComprobante.nomina;
                            // For payroll, the SAT cancellation date is looked up per row in
                            // tblMetaDataSAT by UUID. If tblCFD.fechaCancelacionsat is not NULL,
                            // it overwrites this value further down.
                            var _fechaCancelacionSAT = ExecuteScalar("select top 1 fechaCancelacion from tblMetaDataSAT where uuid = '" + EscaparSql(dr["uuid"].ToString()) + "'", sqlTrans);
                            if (_fechaCancelacionSAT != DBNull.Value && _fechaCancelacionSAT != null)
                            {
                                comp.FechaCancelacionSAT = (DateTime?)_fechaCancelacionSAT;
                            }

                        }

                        comp.MetodoDePago = dr["metodoPago"].ToString();
                        comp.Emisor = new Emisor { Rfc = dr["emisorRFC"].ToString(), Nombre = dr["emisorNombre"].ToString() };
                        comp.Receptor = new Receptor { Rfc = dr["receptorRFC"].ToString().Trim(), Nombre = dr["receptorNombre"].ToString() };
                        comp.Emitido = bool.Parse(dr["cfdEnviado"].ToString());
                        // Status is parsed from its stored number; a cancelled receipt gets a "C"
                        // appended to SerieFolio, so SerieFolio must be built before this point.
                        comp.Estatus = (EstatusDoc)Enum.Parse(typeof(EstatusDoc), dr["estatus"].ToString());
                        if (!(dr["idEmpresa"] is DBNull)) { comp.IdEmpresa = int.Parse(dr["idEmpresa"].ToString()); }

                        if (comp.Estatus == EstatusDoc.Cancelado)
                        {
                            comp.SerieFolio += "C";
                        }
                        comp.RutaFisica = dr["rutaArchivo"].ToString();
                        comp.NombreArchivo = dr["nombreArchivo"].ToString();
                        comp.ArchivoXML = dr["documento"].ToString();

                        // The emission kind is inferred from the text: any "<cfdi:" prefix in the
                        // XML, case-insensitive, marks it CFDI; otherwise the default is kept.
                        if (comp.ArchivoXML != "" && comp.ArchivoXML.ToLower().IndexOf("<cfdi:") > -1)
                        {
                            comp.TipoComprobanteEmitir = EnumTipoComprobanteEmitir.CFDI;
                        }
                        comp.TieneCadenaOriginalValida = bool.Parse(dr["cadenaOriginalValida"].ToString());
                        comp.TieneCertificadoValido = bool.Parse(dr["certificadoValido"].ToString());
                        comp.TieneEncabezadoValido = bool.Parse(dr["encabezadoValido"].ToString());
                        comp.TieneEstandarCodificacionValida = bool.Parse(dr["codificacionValida"].ToString());
                        comp.TieneEstructuraValida = bool.Parse(dr["estructuraValida"].ToString());
                        comp.TieneFechaCertificadoValida = bool.Parse(dr["fechaCertificadoValida"].ToString());
                        comp.TieneSerieFolioValido = bool.Parse(dr["serieFolioValido"].ToString());
                        comp.NoAprobacion = long.Parse(dr["noAprobacion"].ToString());
                        comp.AnoAprobacion = int.Parse(dr["anoAprobacion"].ToString());

                        comp.FormaDePago = dr["formaPagoSAT"].ToString();

                        comp.UUID = dr["uuid"] == (object)DBNull.Value ? "" : dr["uuid"].ToString();

                        if (!(dr["pedimento"] is DBNull)) { comp.Pedimento = dr["pedimento"].ToString(); }
                        if (!(dr["fechaPedimento"] is DBNull)) { comp.FechaPedimento = dr["fechaPedimento"].ToString(); }
                        if (!(dr["aduana"] is DBNull)) { comp.Aduana = dr["aduana"].ToString(); }
                        if (dr["tipoCambio"].ToString() != "") { comp.TipoCambio = decimal.Parse(dr["tipoCambio"].ToString()); }


                        // Fecha becomes the cancellation date when there is one, otherwise the
                        // issue date; the in-memory date filter at the end of the loop tests this
                        // value.
                        if (dr["fechaCancelacion"] is DBNull) { comp.Fecha = DateTime.Parse(dr["fecha"].ToString()); }
                        else { comp.Fecha = DateTime.Parse(dr["fechaCancelacion"].ToString()); }

                        comp.RfcEmisorSerieFolioEstatus = comp.Emisor.Rfc.Trim() + comp.SerieFolio.Replace("&nbcp;", " ");

                        if (!(dr["UUID"] is DBNull)) { comp.UUID = dr["UUID"].ToString(); }

                        if (!(dr["descuentoImporte"] is DBNull)) { comp.Descuento = Convert.ToDecimal(dr["descuentoImporte"].ToString()); }
                        if (!(dr["subtotalImporte"] is DBNull)) { comp.SubTotal = Convert.ToDecimal(dr["subtotalImporte"].ToString()); }
                        if (!(dr["totalImporteIva"] is DBNull)) { comp.TotalImporteIva = Convert.ToDecimal(dr["totalImporteIva"].ToString()); }
                        if (!(dr["totalImporteIEPS"] is DBNull)) { comp.TotalImporteIEPS = Convert.ToDecimal(dr["totalImporteIEPS"].ToString()); }
                        if (!(dr["totalImporteISRRetenido"] is DBNull)) { comp.TotalImporteISRRetenido = Convert.ToDecimal(dr["totalImporteISRRetenido"].ToString()); }
                        if (!(dr["totalImporteIVARetenido"] is DBNull)) { comp.TotalImporteIVARetenido = Convert.ToDecimal(dr["totalImporteIVARetenido"].ToString()); }
                        if (!(dr["totalImporteImpLocTrasladado"] is DBNull)) { comp.TotalImporteImpLocTrasladado = Convert.ToDecimal(dr["totalImporteImpLocTrasladado"].ToString()); }
                        if (!(dr["totalImporteImpLocRetenido"] is DBNull)) { comp.TotalImporteImpLocRetenido = Convert.ToDecimal(dr["totalImporteImpLocRetenido"].ToString()); }
                        if (!(dr["totalImporte"] is DBNull)) { comp.Total = Convert.ToDecimal(dr["totalImporte"].ToString()); }
                        if (!(dr["fechaNominaGenerada"] is DBNull)) { comp.FechaGeneradoNomina = DateTime.Parse(dr["fechaNominaGenerada"].ToString()); }
                        if (!(dr["fechaInicialNomina"] is DBNull)) { comp.FechaInicialPagoNomina = DateTime.Parse(dr["fechaInicialNomina"].ToString()); }

                        // These ISNULL-wrapped columns are never NULL, so they are converted
                        // without guards.
                        comp.SubTotalQueGravaIVA = Convert.ToDecimal(dr["subtotalIVA"]);

                        comp.TotalNoCancelado = Convert.ToDecimal(dr["ImporteNoCancelado"]);
                        comp.TotalCancelado = Convert.ToDecimal(dr["ImporteCancelado"]);

                        comp.SubtotalTasaCero = Convert.ToDecimal(dr["subtotalTasaCero"]);
                        comp.SubtotalExento = Convert.ToDecimal(dr["subtotalExento"]);

                        if (!(dr["fechaCancelacionsat"] is DBNull)) { comp.FechaCancelacionSAT = Convert.ToDateTime(dr["fechaCancelacionsat"]); }

                        comp.FormaPagoReposicion = dr["formaPagoReposicion"] is DBNull ? "" : dr["formaPagoReposicion"].ToString();

                        comp.TipoPoliza = dr["clavePoliza"] is DBNull ? "" : dr["clavePoliza"].ToString();
                        comp.NumeroPoliza = dr["numeroPoliza"] is DBNull ? 0 : (int)dr["numeroPoliza"];
                        comp.FechaPoliza = !(dr["fechaPoliza"] is DBNull) ? (DateTime?)dr["fechaPoliza"] : null;
                        if (!(dr["idTipoPoliza"] is DBNull)) { comp.IdTipoPoliza = (int)dr["idTipoPoliza"]; }


                        if (!(dr["fechaAsignacionXML"] is DBNull)) { comp.FechaAsignacionXML = (DateTime?)dr["fechaAsignacionXML"]; }
                        if (!(dr["fechaPagoXML"] is DBNull)) { comp.FechaPagoXML = (DateTime?)dr["fechaPagoXML"]; }
                        if (!(dr["xmlPagado"] is DBNull)) { comp.XmlPagado = (bool)dr["xmlPagado"]; }
                        if (!(dr["nombreTipoReposicion"] is DBNull)) { comp.NombreTipoReposicion = dr["nombreTipoReposicion"].ToString(); }
                        if (!(dr["idUsuarioAsignado"] is DBNull) && int.Parse(dr["idUsuarioAsignado"].ToString()) > 0) { comp.IdUsuarioReposicion = int.Parse(dr["idUsuarioAsignado"].ToString()); }
                        if (!(dr["idCajaAsignado"] is DBNull) && int.Parse(dr["idCajaAsignado"].ToString()) > 0) { comp.IdCajaAsignado = int.Parse(dr["idCajaAsignado"].ToString()); }

                        // Position 56 is conGasto.id from the join; when positive, a second query
                        // reads that concept's order and name inside the same transaction.
                        if (!(dr[56] is DBNull)) { comp.IdConceptoPagoXml = int.Parse(dr[56].ToString()); }

                        if (comp.IdConceptoPagoXml > 0)
                        {
                            string sqlGasto = "select orden, nombre from tblConceptosPagoXml with(nolock) where id = " + comp.IdConceptoPagoXml;
                            SqlCommand comandoGasto = new SqlCommand(sqlGasto, sqlTrans.Connection, sqlTrans);
                            try
                            {
                                comandoGasto.CommandType = CommandType.Text;
                                comandoGasto.CommandTimeout = 900000;

                                comandoGasto.CommandText = sqlGasto;

                                DataTable dtGasto = new DataTable();
                                using (SqlDataReader _reader = comandoGasto.ExecuteReader())
                                {
                                    dtGasto.Load(_reader);
                                }

                                if (dtGasto != null && dtGasto.Rows.Count > 0)
                                {
                                    comp.Orden = dtGasto.Rows[0][0] == (object)DBNull.Value ? 0 : (int)dtGasto.Rows[0][0];
                                    comp.NombreConceptoGasto = dtGasto.Rows[0][1] == (object)DBNull.Value ? "" : dtGasto.Rows[0][1].ToString();
                                }
                            }
                            finally
                            {
                                comandoGasto.Dispose();
                            }
                        }

                        if (!(dr[57] is DBNull)) { comp.ConceptoGastoNombre = dr[57].ToString(); }
                        if (!(dr[58] is DBNull)) { comp.CargoContable = dr[58].ToString(); }

                        if (!(dr[59] is DBNull)) { comp.TotalOtrosImpuestos = decimal.Parse(dr[59].ToString()); }
                        if (!(dr[60] is DBNull)) { comp.TotalOtrosImpuestosReponer = decimal.Parse(dr[60].ToString()); }


                        // Positions 68 and 69 are wrapped in isnull(…, ''), so they are read
                        // without DBNull checks.
                        comp.IVAContable = dr[68].ToString();
                        comp.AbonoContable = dr[69].ToString();

                        // Position 71 is the second fechaCancelacion column.
                        if (dr[71] != DBNull.Value) { comp.FechaCancelacion = (DateTime)dr[71]; }

                        if (!(dr["nombreUsuarioAsignado"] is DBNull)) { comp.NombreUsuarioReposicion = dr["nombreUsuarioAsignado"].ToString(); }
                        if (!(dr["subTotalPagado"] is DBNull)) comp.SubtotalReponer = (decimal)dr["subTotalPagado"];
                        if (!(dr["ivaPagado"] is DBNull)) comp.IvaReponer = (decimal)dr["ivaPagado"];
                        if (!(dr["totalPagado"] is DBNull)) comp.TotalReponer = (decimal)dr["totalPagado"];

                        if (!(dr["idTipoReposicion"] is DBNull)) comp.IdTipoReposicion = int.Parse(dr["idTipoReposicion"].ToString());
                        if (!(dr["porcentajeSubtotalEspecial"] is DBNull)) comp.PorcentajeSubtotalEspecial = int.Parse(dr["porcentajeSubtotalEspecial"].ToString());
                        if (!(dr["porcentajeIvaEspecial"] is DBNull)) comp.PorcentajeIvaEspecial = int.Parse(dr["porcentajeIvaEspecial"].ToString());


                        // Detail lines are loaded per receipt from tblCFDDetalle. When the receipt
                        // has stored XML, the concept list is rebuilt from the XML further down
                        // and these rows are replaced, so they remain only for receipts without
                        // XML.
                        string sql_ = "select id, idCFD, noIdentificacion, unidad, descripcion, cantidad, valorUnitario, importe from tblCFDDetalle  with(nolock) where idCFD = ";

                        {
                            string sql1 = sql_ + comp.Id;
                            SqlCommand comando1 = new SqlCommand(sql1, sqlTrans.Connection, sqlTrans);
                            try
                            {
                                comando1.CommandType = CommandType.Text;
                                comando1.CommandTimeout = 900000;

                                DataTable table = new DataTable("ComprobanteDetalle");

                                using (SqlDataReader reader = comando1.ExecuteReader())
                                {
                                    table.Load(reader);
                                }

                                if (table.Rows.Count > 0)
                                {
                                    comp.Conceptos = new List<Concepto>();
                                    foreach (DataRow d in table.Rows)
                                    {
                                        Concepto con = new Concepto();
                                        con.Id = Convert.ToInt64(d["id"].ToString());
                                        if (!(d["noIdentificacion"] is DBNull)) { con.NoIdentificacion = d["noIdentificacion"].ToString(); }
                                        if (!(d["unidad"] is DBNull)) { con.Unidad = d["unidad"].ToString(); }
                                        if (!(d["descripcion"] is DBNull)) { con.Descripcion = d["descripcion"].ToString(); }
                                        if (!(d["cantidad"] is DBNull)) { con.Cantidad = Convert.ToDecimal(d["cantidad"].ToString()); }
                                        if (!(d["valorUnitario"] is DBNull)) { con.ValorUnitario = Convert.ToDecimal(d["valorUnitario"].ToString()); }
                                        if (!(d["importe"] is DBNull)) { con.Importe = Convert.ToDecimal(d["importe"].ToString()); }

                                        comp.Conceptos.Add(con);
                                    }
                                }
                            }
                            finally
                            {
                                comando1.Dispose();
                            }

                            if (!string.IsNullOrEmpty(comp.ArchivoXML))
                            {
                                // The stored XML is parsed once per row; the lower-case "version"
                                // is tried first, then "Version".
                                XmlDocument doc0 = new XmlDocument();
                                doc0.LoadXml(comp.ArchivoXML);
                                var node0 = doc0.SelectSingleNode("*[local-name()='Comprobante']");
                                if (node0.Attributes["version"] != null)
                                {
                                    comp.Version = node0.Attributes["version"].Value;
                                }
                                else if (node0.Attributes["Version"] != null)
                                {
                                    comp.Version = node0.Attributes["Version"].Value;
                                }

                                var nodeTUA = doc0.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='Aerolineas']");
                                if (nodeTUA != null)
                                {
                                    comp.EsTua = true;
                                    comp.ImporteTua = nodeTUA.Attributes["TUA"] != null ? decimal.Parse(nodeTUA.Attributes["TUA"].Value) : 0;
                                }

                                // Only TotaldeTraslados is read here, and
                                // TieneImpuestoLocalTrasladado is true only for a positive amount.
                                var nodeImpLoc1 = doc0.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='ImpuestosLocales']");
                                if (nodeImpLoc1 != null)
                                {
                                    comp.ImporteImpuestoLocalTrasladado = nodeImpLoc1.Attributes["TotaldeTraslados"] != null ? decimal.Parse(nodeImpLoc1.Attributes["TotaldeTraslados"].Value) : 0;
                                    comp.TieneImpuestoLocalTrasladado = comp.ImporteImpuestoLocalTrasladado > 0;
                                }

                                var translado = doc0.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']");
                                // The capitalized layout is assumed only for Version exactly "3.3"
                                // or "4.0"; the attribute and code names below switch accordingly,
                                // including "tasa" versus "TasaOCuota".
                                var esXml33_ = false;
                                if (doc0.SelectSingleNode("*[local-name()='Comprobante']").Attributes["Version"] != null)
                                {
                                    if (doc0.SelectSingleNode("*[local-name()='Comprobante']").Attributes["Version"].Value == "3.3" || doc0.SelectSingleNode("*[local-name()='Comprobante']").Attributes["Version"].Value == "4.0")
                                    {
                                        esXml33_ = true;
                                    }
                                }

                                string valImpuesto = !esXml33_ ? "impuesto" : "Impuesto";
                                string valImpuestoIVA = !esXml33_ ? "IVA" : "002";
                                string valImpuestoISR = !esXml33_ ? "ISR" : "001";
                                string valImpuestoIEPS = !esXml33_ ? "IEPS" : "003";
                                string valTasaOCuota = !esXml33_ ? "tasa" : "TasaOCuota";
                                string valImporte = !esXml33_ ? "importe" : "Importe";

                                if (translado != null)
                                {
                                    foreach (XmlNode nodito in translado)
                                    {
                                        // An IVA line with a positive rate and amount sets
                                        // TasaIVA, scaled to a percentage when the rate is a
                                        // fraction: 0.160000 becomes 16. The stored IVA total is
                                        // kept unless it is 0, in which case this line's amount
                                        // fills it. A line with rate and amount both 0 marks
                                        // EsTasaCero.
                                        if (nodito.Attributes[valImpuesto].Value == valImpuestoIVA && nodito.Attributes[valTasaOCuota] != null && nodito.Attributes[valImporte] != null)
                                        {
                                            if (decimal.Parse(nodito.Attributes[valTasaOCuota].Value) > 0 && decimal.Parse(nodito.Attributes[valImporte].Value) > 0)
                                            {
                                                comp.TasaIVA = decimal.Parse(nodito.Attributes[valTasaOCuota].Value);
                                                if (comp.TasaIVA > 0 && comp.TasaIVA < 1) comp.TasaIVA = comp.TasaIVA * 100; // para que me traiga la tasa como un 0.16 y lo multiplique por cien y quede como 16%

                                                if (comp.TotalImporteIva == 0)
                                                {
                                                    comp.TotalImporteIva = decimal.Parse(nodito.Attributes[valImporte].Value);
                                                }
                                            }
                                            if (decimal.Parse(nodito.Attributes[valTasaOCuota].Value) == 0 && decimal.Parse(nodito.Attributes[valImporte].Value) == 0)
                                            {
                                                comp.EsTasaCero = true;
                                            }
                                            if (nodito.Attributes[valImpuesto].Value == valImpuestoIEPS)
                                            {
                                                if (comp.TotalImporteIEPS == 0)
                                                {
                                                    if (decimal.Parse(nodito.Attributes[valTasaOCuota].Value) > 0 && decimal.Parse(nodito.Attributes[valImporte].Value) > 0)
                                                    {
                                                        comp.TotalImporteIEPS = decimal.Parse(nodito.Attributes[valImporte].Value);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // For each retention type, the first node with a non-zero amount
                                // fills TotalISRRetenido or TotalIVARetenido, since later nodes
                                // see a non-zero value and are skipped.
                                var retencion = doc0.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Retenciones']");
                                if (retencion != null)
                                {
                                    foreach (XmlNode nodito in retencion)
                                    {
                                        if (nodito.Attributes[valImpuesto].Value == valImpuestoISR)
                                        {
                                            if (comp.TotalISRRetenido == 0)
                                            {
                                                comp.TotalISRRetenido = decimal.Parse(nodito.Attributes[valImporte].Value);
                                            }
                                        }
                                        if (nodito.Attributes[valImpuesto].Value == valImpuestoIVA)
                                        {
                                            if (comp.TotalIVARetenido == 0)
                                            {
                                                comp.TotalIVARetenido = decimal.Parse(nodito.Attributes[valImporte].Value);
                                            }
                                        }
                                    }
                                }

                                // Concepts now come from the XML, including Descuento and
                                // third-party amounts that tblCFDDetalle does not hold.
                                comp.Conceptos = ObtenerConceptosXML(comp.ArchivoXML);

                                // Per-concept taxes are attached by position: ObtenerConceptosXML
                                // walks the same Conceptos children in the same order, so the n-th
                                // XML concept matches Conceptos[n]. Any exception for a concept is
                                // swallowed, leaving that concept's tax list partly filled.
                                if (comp.Version == "3.3" || comp.Version == "4.0")
                                {
                                    var nodeConceptos = doc0.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Conceptos']");
                                    int iCont = 0;
                                    foreach (XmlNode nodeConcepto in nodeConceptos.ChildNodes)
                                    {
                                        XmlNode nodeImpuesto33 = nodeConcepto.SelectSingleNode("*[local-name()='Impuestos']/*[local-name()='Traslados']");
                                        if (nodeImpuesto33 != null)
                                        {
                                            try
                                            {
                                                foreach (XmlNode nodeImpuestos33 in nodeImpuesto33.ChildNodes)
                                                {
                                                    if (comp.Conceptos[iCont].Impuesto33 == null) comp.Conceptos[iCont].Impuesto33 = new List<Impuesto33>();
                                                    comp.Conceptos[iCont].Impuesto33.Add(new Impuesto33
                                                    {
                                                        Impuesto = nodeImpuestos33.Attributes["Impuesto"].Value,
                                                        ImporteBase = nodeImpuestos33.Attributes["Base"] == null ? 0 : decimal.Parse(nodeImpuestos33.Attributes["Base"].Value),
                                                        Importe = nodeImpuestos33.Attributes["Importe"] == null ? 0 : decimal.Parse(nodeImpuestos33.Attributes["Importe"].Value)
                                                    });
                                                }
                                            }
                                            catch (Exception ex)
                                            {

                                            }
                                        }
                                        iCont++;
                                    }
                                }


                            }
                        }
                        // The same in-memory date check as ObtenerComprobantesXML, applied to the
                        // issue or cancellation date chosen above.
                        if (fechaFin != null && fechaInicio != null)
                        {
                            if (comp.Fecha >= Convert.ToDateTime(fechaInicio) && comp.Fecha <= Convert.ToDateTime(fechaFin))
                            {
                                comps.Add(comp);
                            }
                        }
                        else if (fechaInicio != null && fechaFin == null)
                        {
                            if (comp.Fecha >= Convert.ToDateTime(fechaInicio))
                            {
                                comps.Add(comp);
                            }

                        }
                        else if (fechaFin == null && fechaInicio == null)
                        {
                            comps.Add(comp);
                        }

                    }
                    return comps;
                }
                else
                {
                    IList<Comprobante> comps = new List<Comprobante>();

                    return comps;
                }
            }
            finally
            {
                comando.Dispose();
            }
        }

        /// <summary>
        /// Counts the receipts matching the same kind of name/value filters, for paging. Parsing
        /// here runs every name check for each entry instead of a switch, iFolio is converted to a
        /// number (a non-numeric folio throws), and "UUID" feeds the UUID list.
        /// </summary>
        public long ObtenerTotalComprobantes(string[] parameters, object[] values)
        {
            string filtroExtra = "";
            string serie = string.Empty;
            long folio = 0;
            DateTime? fechaInicio = null;
            DateTime? fechaFin = null;
            TipoComprobante tipoComprobante = 0;
            string metodoPago = string.Empty;
            decimal importe = 0;
            string emisorRfc = string.Empty;
            string emisorNombre = string.Empty;
            string receptorRfc = string.Empty;
            string receptorNombre = string.Empty;
            bool emitido = true;
            EstatusDoc estatus = 0;
            int pageIndex = 0;
            int pageSize = 0;
            long id = 0;
            long noAprobacion = 0;
            int anoAprobacion = 0;
            long idDocto = 0;
            bool iSinSerie = false;
            TipoCFD tipoCFD = 0;
            string cvesEspeSAT = "";
            string uuids = ""; //se usa para la búsqueda general que trae los ids

            bool esNomina = false;

            SqlTransaction sqlTrans = null;

            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].Equals("filtroExtra"))
                {
                    filtroExtra = values[i].ToString();
                }

                if (parameters[i].Equals("sqlTrans"))
                {
                    sqlTrans = (SqlTransaction)values[i];
                }

                if (parameters[i].Equals("strSerie"))
                {
                    if (values[i] != null) serie = values[i] != null ? values[i].ToString() : string.Empty;
                }
                if (parameters[i].Equals("iFolio"))
                {
                    folio = Convert.ToInt64(values[i]);
                }
                if (parameters[i].Equals("dtFechaInicio"))
                {
                    if (values[i] != null) fechaInicio = Convert.ToDateTime(values[i]);
                }
                if (parameters[i].Equals("dtFechaFin"))
                {
                    if (values[i] != null) fechaFin = Convert.ToDateTime(values[i]);
                }
                if (parameters[i].Equals("tipoComprobante"))
                {
                    tipoComprobante = (TipoComprobante)values[i];
                }
                if (parameters[i].Equals("strMetodoPago"))
                {
                    metodoPago = values[i] != null ? values[i].ToString() : string.Empty;
                }
                if (parameters[i].Equals("dImporte"))
                {
                    importe = Convert.ToDecimal(values[i]);
                }
                if (parameters[i].Equals("strEmisorRfc"))
                {
                    emisorRfc = values[i] != null ? values[i].ToString() : string.Empty;
                }
                if (parameters[i].Equals("strEmisorNombre"))
                {
                    emisorNombre = values[i] != null ? values[i].ToString() : string.Empty;
                }
                if (parameters[i].Equals("strReceptorRfc"))
                {
                    receptorRfc = values[i] != null ? values[i].ToString() : string.Empty;
                }
                if (parameters[i].Equals("strReceptorNombre"))
                {
                    receptorNombre = values[i] != null ? values[i].ToString() : string.Empty;
                }
                if (parameters[i].Equals("bEmitido"))
                {
                    emitido = Convert.ToBoolean(values[i]);
                }
                if (parameters[i].Equals("iEstatus"))
                {
                    estatus = (EstatusDoc)values[i];
                }
                if (parameters[i].Equals("iPageIndex"))
                {
                    pageIndex = Convert.ToInt32(values[i]);
                }
                if (parameters[i].Equals("iPageSize"))
                {
                    pageSize = Convert.ToInt32(values[i]);
                }
                if (parameters[i].Equals("iId"))
                {
                    id = Convert.ToInt64(values[i]);
                }
                if (parameters[i].Equals("iNoAprobacion"))
                {
                    noAprobacion = long.Parse(values[i].ToString());
                }
                if (parameters[i].Equals("iAnoAprobacion"))
                {
                    anoAprobacion = Convert.ToInt32(values[i]);
                }
                if (parameters[i].Equals("iIdDocto"))
                {
                    idDocto = Convert.ToInt64(values[i]);
                }

                if (parameters[i].Equals("tipoCFD"))
                {
                    tipoCFD = (TipoCFD)values[i];
                }
                if (parameters[i].Equals("sinSerie"))
                {
                    iSinSerie = bool.Parse(values[i].ToString());
                }
                if (parameters[i].Equals("esNomina"))
                {
                    esNomina = bool.Parse(values[i].ToString());
                }
                if (parameters[i].Equals("claveReceptor"))
                {
                    cvesEspeSAT = values[i].ToString();
                }
                if (parameters[i].Equals("UUID")) //caso extra
                {
                    uuids = values[i].ToString();
                }
            }

            // A transaction is required, as in the search methods, because the command is built on
            // its connection.
            if (sqlTrans == null)
            {
                throw new CFDException("No se ha inicializado el objeto conexión.");
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("where 1=1 ");

            if (!string.IsNullOrEmpty(filtroExtra))
            {
                sb.Append(filtroExtra);
            }

            bool camposVacios = false;

            // The empty-filter test uses folio 0, since the folio is numeric here.
            if (folio.Equals(0))
            {
                if (serie.Equals("-1") || string.IsNullOrEmpty(serie))
                {
                    if (fechaInicio == null && fechaFin == null && tipoComprobante == 0 && string.IsNullOrEmpty(metodoPago)
                        && importe.Equals(0) && string.IsNullOrEmpty(emisorRfc) && string.IsNullOrEmpty(emisorNombre) && string.IsNullOrEmpty(receptorRfc)
                        && string.IsNullOrEmpty(receptorNombre) && estatus == 0 && id.Equals(0) && cvesEspeSAT == ""
                        && noAprobacion.Equals(0) && anoAprobacion.Equals(0) && idDocto.Equals(0)
                        && tipoCFD == 0)
                    {
                        camposVacios = true;
                    }
                }
            }

            if (!camposVacios)
            {
                // As in FindAllByProperties, issued receipts are split into payroll and
                // non-payroll; received ones are not.
                if (emitido)
                {
                    if (esNomina)
                    {
                        sb.Append("and isnull(Tabla.esNomina,0) = 1 ");
                    }
                    else
                    {
                        sb.Append("and isnull(Tabla.esNomina,0) = 0 ");
                    }
                }

                // Unlike the searches, an empty series (not "-1") adds no clause here; only
                // sinSerie with "-1" adds the NULL-or-'' clause.
                if (!serie.Equals("-1"))
                {
                    if (!string.IsNullOrEmpty(serie) && !iSinSerie) sb.Append("and Tabla.serie=@serie ");
                }
                else
                {
                    if (iSinSerie) sb.Append("and (Tabla.serie is null or Tabla.serie = '') ");
                }

                // The UUID list is quoted the same way as in FindAllByProperties: quotes doubled,
                // commas turned into "','".
                if (!string.IsNullOrEmpty(uuids))
                {
                    uuids = EscaparSql(uuids).Replace(",", "','");
                    sb.Append("and tabla.UUID in ('" + uuids + "') ");
                }

                if (folio > 0)
                {
                    sb.Append("and Tabla.folio=@folio ");
                }


                // Date bounds compare yyyyMMdd strings of issue or cancellation date; here the end
                // bound uses <= on both dates.
                if (fechaInicio != null && !fechaInicio.Equals(DateTime.MinValue))
                {
                    sb.Append("and (Convert(Varchar, Tabla.fecha, 112)>=@fechaInicio or Convert(Varchar, Tabla.fechaCancelacion, 112)>=@fechaInicio)  ");
                }
                if (fechaFin != null && !fechaFin.Equals(DateTime.MinValue))
                {
                    sb.Append("and (Convert(Varchar, Tabla.fecha, 112)<=@fechaFin or Convert(Varchar, Tabla.fechaCancelacion, 112)<=@fechaFin) ");
                }

                if (tipoComprobante != 0)
                {
                    sb.Append("and Tabla.tipoComprobante=@tipoComprobante ");
                }
                if (!string.IsNullOrEmpty(metodoPago))
                {
                    sb.Append("and Tabla.metodoPago like '%' + @metodoPago + '%' ");
                }
                if (importe > 0)
                {
                    sb.Append("and Tabla.totalImporte=@importe ");
                }
                if (!string.IsNullOrEmpty(emisorRfc) && emisorRfc != "-1")
                {
                    sb.Append("and Tabla.emisorRFC like '%' + @emisorRfc + '%'");
                }
                if (!string.IsNullOrEmpty(emisorNombre))
                {
                    sb.Append("and Tabla.emisorNombre like '%' + @emisorNombre + '%' ");
                }
                if (!string.IsNullOrEmpty(receptorRfc))
                {
                    sb.Append("and Tabla.receptorRFC like '%' + @receptorRfc + '%' ");
                }
                if (!string.IsNullOrEmpty(receptorNombre))
                {
                    sb.Append("and Tabla.receptorNombre like '%' + @receptorNombre + '%' ");
                }

                if (estatus != EstatusDoc.Todos)
                {
                    if (estatus == EstatusDoc.Vigente)
                    {
                        sb.Append("and (estatus=1 or estatus=3) ");
                    }
                    else
                    {
                        sb.Append("and estatus=@estatus ");
                    }

                }
                // Client keys filter through the joined sale's client, with each key quoted by
                // ListaSql.
                if (!string.IsNullOrEmpty(cvesEspeSAT))
                {
                    sb.Append("and cliente.clave in(" + ListaSql(cvesEspeSAT) + ")");
                }

                if (id > 0)
                {
                    sb.Append("and Tabla.id=@id ");
                }
                if (noAprobacion > 0)
                {
                    sb.Append("and Tabla.noAprobacion=@noAprobacion ");
                }
                else if (tipoCFD == TipoCFD.SoloFacturas)
                {
                    sb.Append("and Tabla.noAprobacion > 0 ");
                }
                if (anoAprobacion > 0)
                {
                    sb.Append("and Tabla.anoAprobacion=@anoAprobacion ");
                }
                else if (tipoCFD == TipoCFD.SoloFacturas)
                {
                    sb.Append("and Tabla.anoAprobacion > 0");
                }
                if (idDocto > 0)
                {
                    sb.Append("and Tabla.idDocumento=@idDocumento ");
                }
            }


            string filas = string.Empty;
            // The paging clause compares rowNumber, which is numbered over the whole tblCFD by
            // date and status before any filter, so pageIndex counts rows of the unfiltered table.
            if (pageIndex >= 0 && pageSize > 0)
            {
                filas = "TOP " + pageSize;
                sb.Append("and rowNumber>" + pageIndex + " ");
            }
            // The issued/received filter is always added here; there is no "ids" override in this
            // count.
            sb.Append("and Tabla.cfdEnviado=@emitido ");

            string join = @" left join tblTiposPolizas tipoPoliza  with(nolock) on tipoPoliza.id = tabla.idTipoPoliza left join tblusuariosCajas usuario  with(nolock) on usuario.id = Tabla.idUsuarioAsignado left join tblTiposReposicionesXml tipoRepo  with(nolock) on tipoRepo.id = tabla.idTipoReposicion left join tblConceptosPagoXml conGasto  with(nolock) on conGasto.id = tabla.idConceptoPagoXml left join tbldocumentosventasemitidos venta on venta.id = tabla.idDocumento left join tblClientes cliente  with(nolock) on cliente.id = venta.idCliente ";

            // The count runs over the numbered derived table joined like the search, so the
            // client-key filter can use the same cliente alias.
            string sql = "Select count(Tabla.id) From (Select *, ROW_NUMBER() Over(Order By fecha, estatus desc) As rowNumber From tblCFD  with (nolock)) As Tabla " +
             " " + join + " " + sb.ToString();

            SqlCommand comando = new SqlCommand(sql, sqlTrans.Connection, sqlTrans);
            try
            {
                comando.CommandType = CommandType.Text;
                comando.CommandTimeout = 900000;

                if (!string.IsNullOrEmpty(serie))
                {
                    comando.Parameters.AddWithValue("@serie", serie);
                }
                if (folio > 0)
                {
                    comando.Parameters.AddWithValue("@folio", folio);
                }
                if (fechaInicio != null && !fechaInicio.Equals(DateTime.MinValue))
                {
                    comando.Parameters.AddWithValue("@fechaInicio", fechaInicio.Value.ToString("yyyyMMdd"));
                }
                if (fechaFin != null && !fechaFin.Equals(DateTime.MinValue))
                {
                    comando.Parameters.AddWithValue("@fechaFin", fechaFin.Value.ToString("yyyyMMdd"));
                }
                if (tipoComprobante != 0)
                {
                    comando.Parameters.AddWithValue("@tipoComprobante", tipoComprobante);
                }
                if (!string.IsNullOrEmpty(metodoPago))
                {
                    comando.Parameters.AddWithValue("@metodoPago", metodoPago);
                }
                if (importe > 0)
                {
                    comando.Parameters.AddWithValue("@importe", importe);
                }
                if (!string.IsNullOrEmpty(emisorRfc))
                {
                    comando.Parameters.AddWithValue("@emisorRfc", emisorRfc);
                }
                if (!string.IsNullOrEmpty(emisorNombre))
                {
                    comando.Parameters.AddWithValue("@emisorNombre", emisorNombre);
                }
                if (!string.IsNullOrEmpty(receptorRfc))
                {
                    comando.Parameters.AddWithValue("@receptorRfc", receptorRfc);
                }
                if (!string.IsNullOrEmpty(receptorNombre))
                {
                    comando.Parameters.AddWithValue("@receptorNombre", receptorNombre);
                }
                if (estatus != EstatusDoc.Todos)
                {
                    comando.Parameters.AddWithValue("@estatus", estatus);
                }
                comando.Parameters.AddWithValue("@emitido", emitido);
                if (id > 0)
                {
                    comando.Parameters.AddWithValue("@id", id);
                }
                if (noAprobacion > 0)
                {
                    comando.Parameters.AddWithValue("@noAprobacion", noAprobacion);
                }
                if (anoAprobacion > 0)
                {
                    comando.Parameters.AddWithValue("@anoAprobacion", anoAprobacion);
                }
                if (idDocto > 0)
                {
                    comando.Parameters.AddWithValue("@idDocumento", idDocto);
                }

                DataTable dt = new DataTable("Comprobantes");

                // Any failure while reading or parsing the count returns 1 instead of raising an
                // error.
                try
                {
                    using (SqlDataReader reader = comando.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                    return long.Parse(dt.Rows[0][0].ToString());
                }
                catch
                { return 1; }


            }
            finally
            {
                comando.Dispose();
            }
        }

        #region Todo

        /// <summary>
        /// Sets the cancellation date from caller text inside the caller's transaction. SQL Server
        /// converts the text with CONVERT(smalldatetime), so how it is read follows the session's
        /// date settings, and smalldatetime keeps minutes only.
        /// </summary>
        public void ActualizarFechaCancelacion(string fechaCancelacion, long idComp, SqlTransaction sqlTrans)
        {
            SqlCommand comando = sqlTrans.Connection.CreateCommand();
            comando.CommandTimeout = 900000;
            comando.Transaction = sqlTrans;
            comando.CommandText = string.Format(@"update tblCFD with(rowlock) set fechaCancelacion = CONVERT(smalldatetime,'{0}') where id = {1}", EscaparSql(fechaCancelacion), idComp);
            comando.ExecuteNonQuery();
        }

        /// <summary>
        /// Método que elimina las instancias de Comprobante que han sido previamente guardadas y que aún no han sido guardadas 
        /// a través de la sesión actual
        /// </summary>
        /// <param name="entity">Instancia del tipo Comprobante que será eliminada a través de la sesión actual</param>
        public void MakeTransient(Comprobante entity, SqlTransaction sqlTrans)
        {
            // Deletes the tblCFD row and its XML row in the companion database in one statement
            // batch on the caller's transaction, so both deletes commit or roll back together.
            var database = sqlTrans.Connection.Database + "_XML";
            SqlCommand comando = sqlTrans.Connection.CreateCommand();
            comando.CommandTimeout = 900000;
            comando.Transaction = sqlTrans;
            comando.CommandText = string.Format(@"delete tblCFD where id='{0}'; delete [" + database + "].[dbo].[tblCFD_XML] where idCFD = '{0}' ", entity.Id);

            comando.ExecuteNonQuery();
        }

        public void MakeTransient(Comprobante entity)
        {
            // This overload deletes only the tblCFD row, outside any transaction, and leaves the
            // XML row in the companion database.
            ExecuteNonQuery(string.Format(@"delete tblCFD where id='{0}'", entity.Id), null);
        }

        #endregion

        public object BusquedaGenericaSQL(String textoBusqueda, String campos, int limite, string where, SqlTransaction sqlTrans, int idUsuario)
        {
            // Delegates to the base generic search fixed to table tblCFD, passing the caller's
            // filters, limit, transaction and user through unchanged.
            return base.BusquedaGenerica(textoBusqueda, campos, limite, where, "tblCFD", sqlTrans, idUsuario, false);
        }

        private static string EscaparSql(string valor)
        {
            // Doubles single quotes so a value can sit inside a SQL string literal: "O'Neil"
            // becomes "O''Neil". Null stays null, which string.Format later renders as empty.
            return valor == null ? null : valor.Replace("'", "''");
        }

        private static string ListaSql(string valores)
        {
            // Turns a comma-separated list into a quoted SQL list. Each element is trimmed; one
            // pair of enclosing quotes is removed and its doubled quotes are undone; then the
            // element is escaped and quoted again. For example "a, 'b''c'" gives 'a','b''c'.
            var elementos = valores.Split(',');
            for (int i = 0; i < elementos.Length; i++)
            {
                string elemento = elementos[i].Trim();
                if (elemento.Length >= 2 && elemento.StartsWith("'") && elemento.EndsWith("'"))
                {
                    elemento = elemento.Substring(1, elemento.Length - 2).Replace("''", "'");
                }
                elementos[i] = "'" + EscaparSql(elemento) + "'";
            }
            return string.Join(",", elementos);
        }
    }
}
