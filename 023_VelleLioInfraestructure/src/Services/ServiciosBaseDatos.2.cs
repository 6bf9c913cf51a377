/*
 * Runs a filtered search over the CFD document table inside a transaction the caller supplies, and
 * turns each matching row into a Comprobante with its detail lines and the tax figures read from
 * its stored XML. Filters arrive as parallel name and value arrays. They are scanned into local
 * variables, then turned into a WHERE clause plus a matching set of SQL parameters, and the result
 * rows are loaded into a DataTable. Each row then triggers further queries on the same transaction
 * for the payment concept and the detail lines, and its XML is parsed for complements and taxes. A
 * last date check in memory decides which objects reach the returned list.
 */
namespace VelleLio.Infraestructure.Services
{
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using VelleLio.CFD;
using VelleLio.CFD.Core;
using VelleLio.CFD.Documentos;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using log4net;
using System.Text;
using Ionic.Zip;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Web;
using System.Web.Services;
using System.Xml;

public partial class ServiciosBaseDatos : IServiciosBaseDatos
{
    /// <summary>
    /// Reads filters from parameters[i] paired with values[i], so values must be at least as long
    /// as parameters, and unknown names are ignored. The "sqlTrans" entry is required, since every
    /// command runs on that transaction's connection. The method returns a new list, which is empty
    /// when nothing matches.
    /// </summary>
    public IList<VelleLio.CFD.Core.Comprobante> ObtenerComprobantesCFDI(string[] parameters, object[] values)
    {
        // Assigned only after the main query runs, in one of the two branches that follow the
        // load.
        IList<VelleLio.CFD.Core.Comprobante> comprobantes;
        var whereClause = new StringBuilder();
        string strSqlStmt;
        DataTable table;
        SqlTransaction trans = null;
        var strSerie = string.Empty;
        var strFolio = string.Empty;
        // Null means no date bound. These values drive both the SQL predicates and the in-memory
        // range check at the end.
        DateTime? dtFechaInicio = null, dtFechaFin = null;
        // A freshly constructed TipoComprobante equals its default, and the code treats the
        // default as "no document-type filter".
        var tipoComprobante = new TipoComprobante();
        var strMetodoPago = string.Empty;
        var dImporte = 0M;
        var strEmisorRfc = string.Empty;
        var strEmisorNombre = string.Empty;
        var strReceptorRfc = string.Empty;
        var strReceptorNombre = string.Empty;
        // Defaults to true, so without "bEmitido" the query binds @emitido as true and uses the
        // emitter ordering.
        var bEmitido = true;
        var iEstatus = default(EstatusDoc);
        var iPageIndex = 0;
        var iPageSize = 0;
        var iId = 0L;
        var iNoAprobacion = 0L;
        var iAnoAprobacion = 0;
        long iIdDocumento = 0, idPolizaDiario = 0;
        var dbEsquemaOperaciones = 0;
        var tipoCFD = default(TipoCFD);
        // Empty means the rows are limited by cfdEnviado; a list of ids replaces that predicate.
        var ids = "";
        var UUIDs = "";
        var sinSerie = false;
        var filtroExtra = "";

        // Each name is matched exactly and case-sensitively, and a later duplicate name overwrites
        // an earlier one.
        for (var ctr = 0; ctr < parameters.Length; ctr++)
        {
            switch (parameters[ctr])
            {
                case "filtroExtra": filtroExtra = values[ctr].ToString(); break;
                // A direct cast, so the value must be a boxed int; a boxed long or a string throws
                // InvalidCastException.
                case "iEsquema": dbEsquemaOperaciones = (int)values[ctr]; break;
                case "sqlTrans": trans = (SqlTransaction)values[ctr]; break;
                // A null value leaves strSerie empty, and an empty serie later selects rows
                // without a serie.
                case "strSerie": if (values[ctr] != null)
                        strSerie = values[ctr] == null ? string.Empty : values[ctr].ToString();
                    break;
                case "iFolio": strFolio = values[ctr] == null ? string.Empty : values[ctr].ToString();
                    break;
                case "dtFechaInicio": if (values[ctr] != null)
                        dtFechaInicio = Convert.ToDateTime(values[ctr]);
                    break;
                case "dtFechaFin": if (values[ctr] != null)
                        dtFechaFin = Convert.ToDateTime(values[ctr]);
                    break;
                case "tipoComprobante": tipoComprobante = (TipoComprobante)values[ctr];
                    break;
                case "strMetodoPago": strMetodoPago = values[ctr] == null ? string.Empty : values[ctr].ToString();
                    break;
                case "dImporte": dImporte = Convert.ToDecimal(values[ctr]);
                    break;
                case "strEmisorRfc": strEmisorRfc = values[ctr] == null ? string.Empty : values[ctr].ToString();
                    break;
                case "strEmisorNombre": strEmisorNombre = values[ctr] == null ? string.Empty : values[ctr].ToString();
                    break;
                case "strReceptorRfc": strReceptorRfc = values[ctr] == null ? string.Empty : values[ctr].ToString();
                    break;
                case "strReceptorNombre": strReceptorNombre = values[ctr] == null ? string.Empty : values[ctr].ToString();
                    break;
                case "bEmitido": bEmitido = Convert.ToBoolean(values[ctr]);
                    break;
                case "iEstatus": iEstatus = (EstatusDoc)values[ctr];
                    break;
                case "iPageIndex": iPageIndex = Convert.ToInt32(values[ctr]);
                    break;
                case "iPageSize": iPageSize = Convert.ToInt32(values[ctr]);
                    break;
                case "iId": iId = Convert.ToInt64(values[ctr]);
                    break;
                case "iNoAprobacion":
                    // Unboxes directly to long, so an int value throws InvalidCastException,
                    // unlike the Convert calls used for the other numeric filters.
                    iNoAprobacion = (long)values[ctr];
                    break;
                case "iAnoAprobacion": iAnoAprobacion = Convert.ToInt32(values[ctr]);
                    break;
                case "iIdDocto": iIdDocumento = Convert.ToInt64(values[ctr]);
                    break;
                case "tipoCFD":
                    tipoCFD = (TipoCFD)values[ctr];
                    break;
                case "sinSerie":
                    // Parses the text form, so "True" or "false" work, while a null value throws
                    // NullReferenceException.
                    sinSerie = bool.Parse(values[ctr].ToString());
                    break;
                case "ids":
                    ids = values[ctr].ToString();
                    break;
                case "UUID":
                    UUIDs = values[ctr].ToString();
                    break;
            }
        }

        // Without a transaction there is no connection to run on, so the method stops before
        // building any SQL.
        if (trans == null)
            throw new CFDException("No se ha inicializado el objeto conexión.", 0, "");

        // Se crea el where del query utilizando los parámetros recibidos.
        whereClause.Append("where 1=1 ");

        // The schema number is an int, so it is concatenated into the text directly. Zero or a
        // negative value adds no schema predicate.
        if (dbEsquemaOperaciones > 0)
        {
            whereClause.Append("and esquema = " + dbEsquemaOperaciones);
        }

        // Appended verbatim right after the previous text with no separator, so the caller must
        // supply its own leading space and "and".
        if (!string.IsNullOrEmpty(filtroExtra))
        {
            whereClause.Append(filtroExtra);
        }

        //validar si vienen todos los filtros vacios, que obenga los documentos no ervisados.
        var consultarNoRevisados = false;

        // Serie "-1" counts as empty here. sinSerie, ids, bEmitido, the schema and the extra
        // filter are not part of this test.
        if (string.IsNullOrEmpty(strFolio) && (strSerie.Equals("-1") || string.IsNullOrEmpty(strSerie)) &&
            !dtFechaInicio.HasValue &&
            !dtFechaFin.HasValue &&
            tipoComprobante == default(TipoComprobante) &&
            string.IsNullOrEmpty(strMetodoPago) &&
            dImporte.Equals(0) &&
            string.IsNullOrEmpty(strEmisorRfc) &&
            string.IsNullOrEmpty(strEmisorNombre) &&
            string.IsNullOrEmpty(strReceptorRfc) &&
            string.IsNullOrEmpty(strReceptorNombre) && iEstatus == default(EstatusDoc) && UUIDs == "" && iId.Equals(0) && iNoAprobacion.Equals(0) && iAnoAprobacion.Equals(0) && iIdDocumento.Equals(0) && tipoCFD.Equals(default(TipoCFD)))
        {
            // When set, the whole filter block below is skipped. Only the schema, the extra
            // filter, paging and the ids/cfdEnviado predicate then limit the rows.
            consultarNoRevisados = true;
        }
        if (!consultarNoRevisados)
        {
            // Filtro por serie y folio
            if (!strSerie.Equals("-1"))
            {
                // Serie rules: "-1" means any serie unless sinSerie asks for rows without one. An
                // empty serie means rows whose serie is null or blank. A non-empty serie together
                // with sinSerie adds no serie predicate. For example, serie "A" matches only serie
                // = 'A'.
                if (!string.IsNullOrEmpty(strSerie) && !sinSerie)
                    whereClause.Append("and serie=@serie ");
                else if (string.IsNullOrEmpty(strSerie))
                    whereClause.Append("and (serie is null or serie = '') ");
            }
            else
            {
                if (sinSerie)
                    whereClause.Append("and (serie is null or serie = '') ");
            }

            if (!string.IsNullOrEmpty(strFolio))
                whereClause.Append("and folio=@folio ");

            // Style 112 renders the column as yyyymmdd, which drops its time of day. A row also
            // qualifies when its cancellation date is on or after the start.
            if (dtFechaInicio.HasValue && !dtFechaInicio.Equals(DateTime.MinValue))
                whereClause.Append("and (Convert(Varchar, fecha, 112)>=@fechaInicio or Convert(Varchar, fechaCancelacion, 112)>=@fechaInicio)  ");

            // A row passes when its issue date is on or before the end, or when its cancellation
            // date is on or after the end.
            if (dtFechaFin.HasValue && !dtFechaFin.Equals(DateTime.MinValue))
                whereClause.Append("and (Convert(Varchar, fecha, 112)<=@fechaFin or Convert(Varchar, fechaCancelacion, 112)>=@fechaFin) ");

            if (tipoComprobante != default(TipoComprobante))
                whereClause.Append("and tipoComprobante=@tipoComprobante ");

            // Substring match, so "01" matches any method text that contains "01".
            if (!string.IsNullOrEmpty(strMetodoPago))
                whereClause.Append("and metodoPago like '%' + @metodoPago + '%' ");

            if (dImporte > 0)
                whereClause.Append("and totalImporte=@importe ");

            // "-1" stands for any emitter and adds no predicate.
            if (!string.IsNullOrEmpty(strEmisorRfc) && strEmisorRfc != "-1")
                whereClause.Append("and emisorRFC LIKE '%' + @emisorRfc +'%' ");

            if (!string.IsNullOrEmpty(strEmisorNombre))
            {
                // Folds the search text to lowercase and strips acute accents on the five vowels,
                // while the SQL side strips the same lowercase accents from the column. For
                // example, "José Pérez" becomes "jose perez" and matches "José Pérez" stored in
                // the table.
                strEmisorNombre = strEmisorNombre.ToLower().Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u");
                whereClause.Append("and REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(emisorNombre, 'á','a'), 'é','e'), 'í','i'), 'ó','o'), 'ú','u') like '%' + @emisorNombre + '%' ");

            }

            if (!string.IsNullOrEmpty(strReceptorRfc))
                whereClause.Append("and receptorRFC LIKE '%' + @receptorRfc +'%' ");

            if (!string.IsNullOrEmpty(strReceptorNombre))
            {
                // Same folding as for the emitter name, applied to the receiver name.
                strReceptorNombre = strReceptorNombre.ToLower().Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u");
                whereClause.Append("and REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(receptorNombre, 'á','a'), 'é','e'), 'í','i'), 'ó','o'), 'ú','u') like '%' + @receptorNombre + '%' ");
            }

            // Substring match on UUID, so a partial UUID is enough.
            if (!string.IsNullOrEmpty(UUIDs))
            {
                whereClause.Append("and UUID like '%' + @uuid + '%' ");
            }
            if (iEstatus != default(EstatusDoc))
                whereClause.Append("and estatus=@estatus ");

            if (iId > 0)
                whereClause.Append("and tabla.id=@id ");

            // Without an explicit approval number, a CBB request still restricts the rows to
            // documents that carry one.
            if (iNoAprobacion > 0)
                whereClause.Append("and noAprobacion=@noAprobacion ");
            else
            {
                // The same rule applies to the approval year below.
                if (tipoCFD == TipoCFD.CBB)
                    whereClause.Append("and noAprobacion > 0 ");
            }

            if (iAnoAprobacion > 0)
                whereClause.Append("and anoAprobacion=@anoAprobacion ");
            else
            {
                if (tipoCFD == TipoCFD.CBB)
                    whereClause.Append("and anoAprobacion > 0");
            }

            // Exact match on the linked document id, applied only when the id is positive.
            if (iIdDocumento > 0)
                whereClause.Append("and idDocumento=@idDocumento ");
        }

        var top = string.Empty;
        // iPageIndex is the number of rows to skip, not a page number. With index 40 and size 20
        // the query takes TOP 20 among rows whose id is not among the first 40 by folio. The
        // subquery reuses the WHERE text built so far. With index 0 it skips nothing.
        if (iPageIndex >= 0 && iPageSize > 0)//Ppor el momento con SQLServer 2000
        {
            top = "TOP " + iPageSize;
            whereClause.Append(string.Format(" and tabla.id not in(select top {0} id from tblcfd with(nolock) {1} order by folio asc)", iPageIndex, whereClause.ToString()));
        }

        var orderBy = "";

        // Emitted documents are grouped by emitter RFC, received ones by receiver RFC and date.
        // The text ends in a semicolon, so it must stay last in the statement.
        if (bEmitido)
        {
            orderBy = " order by tabla.emisorRFC, tabla.serie, tabla.folio, tabla.fechaCancelacion asc;";
        }
        else
        {
            orderBy = " order by tabla.receptorRFC, tabla.fecha,tabla.emisorNombre, tabla.serie, tabla.folio, tabla.fechaCancelacion asc;";
        }

        // Only comma-separated entries that parse as long survive the Split/Trim/TryParse filter.
        // For example, "5, x ,7" becomes "5,7" before being placed in the IN list.
        if (!string.IsNullOrEmpty(ids))
        {
            long idNumero;
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => long.TryParse(x, out idNumero)).ToArray());
            whereClause.Append("and tabla.id in (" + ids + ") ");
        }
        else
        {
            // Used only when no id list is given; @emitido is bound below in both cases.
            whereClause.Append("and cfdEnviado=@emitido ");
        }

        // Se agrega el filtro especial que incluye el XML
        var databaseXML = trans.Connection.Database + "_XML";
        // Left joins, so documents with no policy type, user, repayment type or payment concept
        // are still returned, with nulls in those columns.
        var joins = " left join tblTiposPolizas tipoPoliza with(noLock) on tipoPoliza.id = tabla.idTipoPoliza " +
        			" left join tblUsuariosCajas usuario with(noLock) on usuario.id = tabla.idUsuarioAsignado " +
                    " left join tblTiposReposicionesXml tipoRepo with(noLock) on tipoRepo.id = tabla.idTipoReposicion " +
                    " left join tblConceptosPagoXml conGasto with(noLock) on conGasto.id = tabla.idConceptoPagoXml ";
        
        // Column order matters. Both tabla.id and conGasto.id come back named id, so the DataTable
        // gives the later one another name. That is why columns 56 to 60 (conGasto.id,
        // conGasto.nombre, codigoContableCargo, totalOtrosImpuestos, totalOtrosImpuestosReponer)
        // are read by position. The documento subquery takes one XML row per CFD from the sibling
        // database, for example "Facturas" and "Facturas_XML".
        strSqlStmt = "Select " + top + " tabla.id, idDocumento, serie, folio, fecha," +
                     "fechaCancelacion, tipoComprobante, metodoPago, totalImporte, emisorNombre, emisorRFC, receptorNombre, receptorRFC, "
                     + "cfdEnviado, estatus, rutaArchivo, nombreArchivo, fechaAsignacionXML,fechaPagoXML,xmlPagado,nombreTipoReposicion,"
                     + "idUsuarioAsignado,idCajaAsignado,nombreUsuarioAsignado,subTotalPagado,ivaPagado,totalPagado,"
                     +"idTipoReposicion,porcentajeSubtotalEspecial,porcentajeIvaEspecial, "
                     + "(select top 1 documento from [" + databaseXML + "].[dbo].[tblCFD_XML] with(noLock) where idCFD = tabla.id) as documento, "
                     + "cadenaOriginalValida, certificadoValido, encabezadoValido, codificacionValida, estructuraValida, "
                     + "fechaCertificadoValida, serieFolioValido, noAprobacion, anoAprobacion, "
                     + "totalImporteIva, pedimento, fechaPedimento, aduana, tipoCambio, tabla.idEmpresa, "
                     + "cadenaOriginalTimbre, tabla.idSucursal, descuentoImporte, UUID, subtotalImporte, totalImporteIEPS, "
                     + "totalImporteISRRetenido, totalImporteIVARetenido, totalImporteImpLocTrasladado, totalImporteImpLocRetenido, conGasto.id, conGasto.nombre, conGasto.codigoContableCargo, "
                     + "tabla.totalOtrosImpuestos, tabla.totalOtrosImpuestosReponer, tabla.formaPagoReposicion, "
                     + "tipoPoliza.Clave as clavePoliza, tabla.numeroPoliza, tabla.fechaPoliza, tabla.idTipoPoliza as idTipoPoliza " 
                     + "from tblCFD as tabla with(noLock) " + joins + " " + whereClause + orderBy;

        using (var cmd = new SqlCommand(strSqlStmt, trans.Connection, trans))
        {
            cmd.CommandType = CommandType.Text;
            // CommandTimeout is in seconds, so this allows about 10.4 days.
            cmd.CommandTimeout = 900000;

            // Each parameter is added under the same test as its clause, so every placeholder in
            // the text has a value. SQL Server accepts parameters the text does not use.
            if (!string.IsNullOrEmpty(strSerie))
                cmd.Parameters.AddWithValue("@serie", strSerie);

            if (!string.IsNullOrEmpty(strFolio))
                cmd.Parameters.AddWithValue("@folio", strFolio);

            if (dtFechaInicio.HasValue && !dtFechaInicio.Equals(DateTime.MinValue))
                cmd.Parameters.AddWithValue("@fechaInicio", dtFechaInicio);

            if (dtFechaFin.HasValue && !dtFechaFin.Equals(DateTime.MinValue))
                cmd.Parameters.AddWithValue("@fechaFin", dtFechaFin);

            if (tipoComprobante != default(TipoComprobante))
                cmd.Parameters.AddWithValue("@tipoComprobante", tipoComprobante);

            if (!string.IsNullOrEmpty(strMetodoPago))
                cmd.Parameters.AddWithValue("@metodoPago", strMetodoPago);

            if (dImporte > 0)
                cmd.Parameters.AddWithValue("@importe", dImporte);

            if (!string.IsNullOrEmpty(strEmisorRfc))
                cmd.Parameters.AddWithValue("@emisorRfc", strEmisorRfc);

            if (!string.IsNullOrEmpty(strEmisorNombre))
                cmd.Parameters.AddWithValue("@emisorNombre", strEmisorNombre);

            if (!string.IsNullOrEmpty(strReceptorRfc))
                cmd.Parameters.AddWithValue("@receptorRfc", strReceptorRfc);

            if (!string.IsNullOrEmpty(strReceptorNombre))
                cmd.Parameters.AddWithValue("@receptorNombre", strReceptorNombre);

            if (!string.IsNullOrEmpty(UUIDs))
                cmd.Parameters.AddWithValue("@uuid", UUIDs);

            if (iEstatus != default(EstatusDoc))
                cmd.Parameters.AddWithValue("@estatus", iEstatus);

            // Always bound, because the cfdEnviado predicate is the default when no id list is
            // given.
            cmd.Parameters.AddWithValue("@emitido", bEmitido);

            if (iId > 0)
                cmd.Parameters.AddWithValue("@id", iId);

            if (iNoAprobacion > 0)
                cmd.Parameters.AddWithValue("@noAprobacion", iNoAprobacion);

            if (iAnoAprobacion > 0)
                cmd.Parameters.AddWithValue("@anoAprobacion", iAnoAprobacion);


            if (iIdDocumento > 0)
                cmd.Parameters.AddWithValue("@idDocumento", iIdDocumento);

            table = new DataTable("Comprobantes");
            // The reader is fully loaded and disposed before the per-row commands run, because the
            // connection cannot serve a second command while a reader is still open on it.
            using (var rst = cmd.ExecuteReader())
            {
                table.Load(rst);
			}

            if (table.Rows.Count > 0)
            {
                comprobantes = new List<VelleLio.CFD.Core.Comprobante>();
                foreach (DataRow row in table.Rows)
                {
                    // row["id"] resolves to tabla.id, the first column with that name.
                    var comprobant = new VelleLio.CFD.Core.Comprobante { Id = long.Parse(row["id"].ToString()) };

                    if (!(row["idDocumento"] is DBNull))
                    {
                        comprobant.IdDocumento = long.Parse(row["idDocumento"].ToString());
                    }

                    comprobant.Serie = row["serie"].ToString();
                    comprobant.Folio = row["folio"].ToString();
                    comprobant.CadenaOriginalTimbre = row["cadenaOriginalTimbre"].ToString();
                    // A direct cast, so idSucursal must come back as an int column; null maps to
                    // 0.
                    comprobant.IdSucursal = row["idSucursal"] == DBNull.Value ? 0 : (int)row["idSucursal"];
                    // Pads the folio to six characters and turns the padding into &nbsp; for HTML
                    // display. For example, serie "A" and folio "123" give
                    // "A&nbsp;&nbsp;&nbsp;123". Folios of six or more characters are not padded.
                    comprobant.SerieFolio = comprobant.Serie + comprobant.Folio.PadLeft(6, ' ').Replace(" ", "&nbsp;");
                    // Enum.Parse accepts either the member name or its numeric text as stored.
                    comprobant.TipoDeComprobante =
                        (TipoComprobante)Enum.Parse(typeof(TipoComprobante), row["tipoComprobante"].ToString());
                    comprobant.MetodoDePago = row["metodoPago"].ToString();
                    comprobant.Emisor = new Emisor { Rfc = row["emisorRFC"].ToString(), Nombre = row["emisorNombre"].ToString() };
                    comprobant.Receptor = new Receptor { Rfc = row["receptorRFC"].ToString().Trim(), Nombre = row["receptorNombre"].ToString() };
                    comprobant.Emitido = bool.Parse(row["cfdEnviado"].ToString());
                    comprobant.Estatus = (EstatusDoc)Enum.Parse(typeof(EstatusDoc), row["estatus"].ToString());

                    if (!(row["idEmpresa"] is DBNull))
                    {
                        comprobant.IdEmpresa = int.Parse(row["idEmpresa"].ToString());
                    }
                    
                    // Cancelled documents get a "C" suffix, for example "A&nbsp;&nbsp;&nbsp;123C".
                    if (comprobant.Estatus == EstatusDoc.Cancelado)
                        comprobant.SerieFolio += "C";
                    comprobant.RutaFisica = row["rutaArchivo"].ToString();
                    comprobant.NombreArchivo = row["nombreArchivo"].ToString();
                    // A missing XML row yields DBNull, whose text is empty, so ArchivoXML is ""
                    // and the XML section below is skipped.
                    comprobant.ArchivoXML = row["documento"].ToString();

                    //Para detectar documentos CFD y CFDI aunque el documento sea CFDI
                    if (comprobant.ArchivoXML != "" && comprobant.ArchivoXML.ToLower().IndexOf("<cfdi:") > -1)
                    {
                        comprobant.TipoComprobanteEmitir = EnumTipoComprobanteEmitir.CFDI;
                    }                                   

                    // These flags and the approval columns are parsed from text, so a null in any
                    // of them gives "" and throws FormatException.
                    comprobant.TieneCadenaOriginalValida = bool.Parse(row["cadenaOriginalValida"].ToString());
                    comprobant.TieneCertificadoValido = bool.Parse(row["certificadoValido"].ToString());
                    comprobant.TieneEncabezadoValido = bool.Parse(row["encabezadoValido"].ToString());
                    comprobant.TieneEstandarCodificacionValida = bool.Parse(row["codificacionValida"].ToString());
                    comprobant.TieneEstructuraValida = bool.Parse(row["estructuraValida"].ToString());
                    comprobant.TieneFechaCertificadoValida = bool.Parse(row["fechaCertificadoValida"].ToString());
                    comprobant.TieneSerieFolioValido = bool.Parse(row["serieFolioValido"].ToString());
                    comprobant.NoAprobacion = long.Parse(row["noAprobacion"].ToString());
                    comprobant.AnoAprobacion = int.Parse(row["anoAprobacion"].ToString());
                    if (!(row["pedimento"] is DBNull))
                    {
                        comprobant.Pedimento = row["pedimento"].ToString();
                    }
                    if (!(row["fechaPedimento"] is DBNull))
                    {
                        comprobant.FechaPedimento = row["fechaPedimento"].ToString();
                    }
                    if (!(row["aduana"] is DBNull))
                    {
                        comprobant.Aduana = row["aduana"].ToString();
                    }
                    // The text test also covers DBNull, whose ToString is empty.
                    if (row["tipoCambio"].ToString() != "")
                    {
                        comprobant.TipoCambio = decimal.Parse(row["tipoCambio"].ToString());
                    }

                    // A cancelled document takes its cancellation date as Fecha, and that date is
                    // what the final range check compares.
                    if (row["fechaCancelacion"] is DBNull)
                    {
                        comprobant.Fecha = DateTime.Parse(row["fecha"].ToString());
                    }
                    else
                    {
                        comprobant.Fecha = DateTime.Parse(row["fechaCancelacion"].ToString());
                    }
                    // Built from the trimmed emitter RFC and the display serie-folio, so it
                    // carries the "C" suffix of cancelled documents.
                    comprobant.RfcEmisorSerieFolioEstatus = comprobant.Emisor.Rfc.Trim() + comprobant.SerieFolio.Replace("&nbcp;", " ");
                    if (!(row["UUID"] is DBNull))
                    {
                        comprobant.UUID = row["UUID"].ToString();
                    }

                    if (!(row["descuentoImporte"] is DBNull))
                    {
                        comprobant.Descuento =
                            Convert.ToDecimal(row["descuentoImporte"].ToString());
                    }

                    if (!(row["subtotalImporte"] is DBNull))
                    {
                        comprobant.SubTotal =
                            Convert.ToDecimal(row["subtotalImporte"].ToString());
                    }

                    if (!(row["totalImporteIva"] is DBNull))
                    {
                        comprobant.TotalImporteIva =
                            Convert.ToDecimal(row["totalImporteIva"].ToString());
                    }

                    if (!(row["totalImporteIEPS"] is DBNull))
                    {
                        comprobant.TotalImporteIEPS =
                            Convert.ToDecimal(row["totalImporteIEPS"].ToString());
                    }
                    if (!(row["totalImporteISRRetenido"] is DBNull))
                    {
                        comprobant.TotalImporteISRRetenido =
                            Convert.ToDecimal(row["totalImporteISRRetenido"].ToString());
                    }
                    if (!(row["totalImporteIVARetenido"] is DBNull))
                    {
                        comprobant.TotalImporteIVARetenido =
                            Convert.ToDecimal(row["totalImporteIVARetenido"].ToString());
                    }
                    if (!(row["totalImporteImpLocTrasladado"] is DBNull))
                    {
                        comprobant.TotalImporteImpLocTrasladado =
                            Convert.ToDecimal(row["totalImporteImpLocTrasladado"].ToString());
                    }
                    if (!(row["totalImporteImpLocRetenido"] is DBNull))
                    {
                        comprobant.TotalImporteImpLocRetenido =
                            Convert.ToDecimal(row["totalImporteImpLocRetenido"].ToString());
                    }
                    if (!(row["totalImporte"] is DBNull))
                    {
                        comprobant.Total =
                            Convert.ToDecimal(row["totalImporte"].ToString());
                    }
                    comprobant.FormaPagoReposicion = row["formaPagoReposicion"] is DBNull ? "" : row["formaPagoReposicion"].ToString();
                    comprobant.TipoPoliza = row["clavePoliza"] is DBNull ? "" : row["clavePoliza"].ToString();
                    // Direct casts require numeroPoliza as int and fechaPoliza as datetime
                    // columns.
                    comprobant.NumeroPoliza = row["numeroPoliza"] is DBNull ? 0 : (int)row["numeroPoliza"];
                    comprobant.FechaPoliza = row["fechaPoliza"] is DBNull ? (DateTime?)null : (DateTime)row["fechaPoliza"];
                    if(!(row["idTipoPoliza"] is DBNull))
                    {
                        comprobant.IdTipoPoliza = (int)row["idTipoPoliza"];
                    }

                    if (!(row["fechaAsignacionXML"] is DBNull))
                    {
                        comprobant.FechaAsignacionXML = (DateTime?)row["fechaAsignacionXML"];
                    }

                    if (!(row["fechaPagoXML"] is DBNull))
                    {
                        comprobant.FechaPagoXML = (DateTime?)row["fechaPagoXML"];
                    }

                    if (!(row["xmlPagado"] is DBNull))
                    {
                        comprobant.XmlPagado = (bool)row["xmlPagado"];
                    }
                    if (!(row["nombreTipoReposicion"] is DBNull))
                    {
                        comprobant.NombreTipoReposicion = row["nombreTipoReposicion"].ToString();
                    }
                    // Zero is treated as unassigned and leaves the property untouched; the same
                    // holds for the cash box below.
                    if (!(row["idUsuarioAsignado"] is DBNull) && int.Parse(row["idUsuarioAsignado"].ToString()) > 0)
                    {
                        comprobant.IdUsuarioReposicion = int.Parse(row["idUsuarioAsignado"].ToString());
                    }
                    if (!(row["idCajaAsignado"] is DBNull) && int.Parse(row["idCajaAsignado"].ToString()) > 0)
                    {
                        comprobant.IdCajaAsignado = int.Parse(row["idCajaAsignado"].ToString());
                    }
                    // Position 56 is conGasto.id from the payment concept join.
                    if (!(row[56] is DBNull))
                    {
                        comprobant.IdConceptoPagoXml = int.Parse(row[56].ToString());
                    }
                    // A per-row lookup of the concept's order and name on the same transaction.
                    // The id comes from int.Parse, so only a number is concatenated.
                    if (comprobant.IdConceptoPagoXml > 0)
                    {
                        var consultaConGasto = "select orden, nombre from tblConceptosPagoXml with(nolock) where id = " + comprobant.IdConceptoPagoXml;
                        using (var cmd2 = new SqlCommand(consultaConGasto, trans.Connection, trans))
                        {
                            cmd2.CommandType = CommandType.Text;
                            cmd2.CommandTimeout = 900000;

                            cmd2.CommandText = consultaConGasto;

                            var dt = new DataTable();

                            using (var rst = cmd2.ExecuteReader())
                            {
                                dt.Load(rst);
							}

                            if (dt != null && dt.Rows.Count > 0)
                            {
                                // orden must be an int column; null maps to 0.
                                comprobant.Orden = dt.Rows[0][0] == DBNull.Value ? 0 : (int)dt.Rows[0][0];
                                comprobant.NombreConceptoGasto = dt.Rows[0][1] == DBNull.Value ? "" : dt.Rows[0][1].ToString();
                            }

                        }
                    }
                    // Positions 57 and 58 are the concept's name and accounting charge code from
                    // the join.
                    if (!(row[57] is DBNull))
                    {
                        comprobant.ConceptoGastoNombre = row[57].ToString();
                    }
                    if (!(row[58] is DBNull))
                    {
                        comprobant.CargoContable = row[58].ToString();
                    }
                    // Positions 59 and 60 are the other-tax totals from tblCFD.
                    if(!(row[59] is DBNull))
                    {
                        comprobant.TotalOtrosImpuestos = decimal.Parse(row[59].ToString());
                    }
                    if (!(row[60] is DBNull))
                    {
                        comprobant.TotalOtrosImpuestosReponer = decimal.Parse(row[60].ToString());
                    }

                    if (!(row["nombreUsuarioAsignado"] is DBNull))
                    {
                        comprobant.NombreUsuarioReposicion = row["nombreUsuarioAsignado"].ToString();
                    }

                    if (!(row["subTotalPagado"] is DBNull))
                    {
                        comprobant.SubtotalReponer = (decimal)row["subTotalPagado"];
                    }

                    if (!(row["ivaPagado"] is DBNull))
                    {
                        comprobant.IvaReponer = (decimal)row["ivaPagado"];
                    }

                    if (!(row["totalPagado"] is DBNull))
                    {
                        comprobant.TotalReponer = (decimal)row["totalPagado"];
                    }

                    if (!(row["idTipoReposicion"] is DBNull))
                    {
                        comprobant.IdTipoReposicion = int.Parse(row["idTipoReposicion"].ToString());
                    }

                    if (!(row["porcentajeSubtotalEspecial"] is DBNull))
                    {
                        comprobant.PorcentajeSubtotalEspecial = int.Parse(row["porcentajeSubtotalEspecial"].ToString());
                    }

                    if (!(row["porcentajeIvaEspecial"] is DBNull))
                    {
                        comprobant.PorcentajeIvaEspecial = int.Parse(row["porcentajeIvaEspecial"].ToString());
                    }
                    
                    #region Detalle de conceptos

                    // One detail query per document. comprobant.Id is a parsed long, so the text
                    // holds only a number.
                    var strSqlConceptoDetalleStmt = "select id, idCFD, noIdentificacion, unidad, descripcion, cantidad, valorUnitario, importe " +
                                        "from tblCFDDetalle with(nolock) where idCFD = " + comprobant.Id;

                    using (var cmdDetalle = new SqlCommand(strSqlConceptoDetalleStmt, trans.Connection, trans))
                    {
                        cmdDetalle.CommandType = CommandType.Text;
                        cmdDetalle.CommandTimeout = 900000;

                        var tblDetalle = new DataTable("ComprobanteDetalle");
                        using (var rst = cmdDetalle.ExecuteReader())
                        {
                            tblDetalle.Load(rst);
						}

                        if (tblDetalle.Rows.Count > 0)
                        {
                            // The list is created only when detail rows exist; otherwise Conceptos
                            // keeps its initial value.
                            comprobant.Conceptos = new List<VelleLio.CFD.Core.Concepto>();

                            foreach (DataRow rowC in tblDetalle.Rows)
                            {
                                var concepto = new VelleLio.CFD.Core.Concepto { Id = Convert.ToInt64(rowC["id"].ToString()) };

                                if (!(rowC["noIdentificacion"] is DBNull))
                                {
                                    concepto.NoIdentificacion = rowC["noIdentificacion"].ToString();
                                }

                                if (!(rowC["unidad"] is DBNull))
                                {
                                    concepto.Unidad = rowC["unidad"].ToString();
                                }

                                if (!(rowC["descripcion"] is DBNull))
                                {
                                    concepto.Descripcion = rowC["descripcion"].ToString();
                                }

                                if (!(rowC["cantidad"] is DBNull))
                                {
                                    concepto.Cantidad =
                                        Convert.ToDecimal(rowC["cantidad"].ToString());
                                }

                                if (!(rowC["valorUnitario"] is DBNull))
                                {
                                    concepto.ValorUnitario =
                                        Convert.ToDecimal(rowC["valorUnitario"].ToString());
                                }

                                if (!(rowC["importe"] is DBNull))
                                {
                                    concepto.Importe =
                                        Convert.ToDecimal(rowC["importe"].ToString());
                                }

                                comprobant.Conceptos.Add(concepto);
                            }
                        }
                    }

                    #endregion Detalle de conceptos

                    #region Rescatar datos para TUA y nomina

                    // LoadXml throws XmlException on malformed text, which aborts the whole search
                    // rather than skipping the row.
                    if (!string.IsNullOrEmpty(comprobant.ArchivoXML))
                    {
                        var xdoc = new XmlDocument();
                        xdoc.LoadXml(comprobant.ArchivoXML);

                        // local-name() ignores namespace prefixes, so the path matches
                        // cfdi:Comprobante and the airline complement whatever their namespaces
                        // are.
                        var xAeroLinea = xdoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='Aerolineas']");
                        if (xAeroLinea != null)
                        {
                            comprobant.EsTua = true;
                            // decimal.Parse uses the current culture, so values such as "1776.86"
                            // rely on '.' being the decimal separator.
                            comprobant.ImporteTua = xAeroLinea.Attributes["TUA"] != null ? decimal.Parse(xAeroLinea.Attributes["TUA"].Value) : 0;
                        }

                        //Agregar el dato de impuesto local, por erro no se habia agregado este bloque de codigo previamente.
                        var xImpLoc = xdoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='ImpuestosLocales']");
                        if (xImpLoc != null)
                        {
                            // TieneImpuestoLocalTrasladado is true only when the total of local
                            // transfers is positive.
                            comprobant.ImporteImpuestoLocalTrasladado = xImpLoc.Attributes["TotaldeTraslados"] != null ? decimal.Parse(xImpLoc.Attributes["TotaldeTraslados"].Value) : 0;
                            comprobant.TieneImpuestoLocalTrasladado = comprobant.ImporteImpuestoLocalTrasladado > 0;
                        }


                        //2013-10-21 Agregar el importe la info del IVA cuando se busque el xml no debe de
                        //estar en blanco si contiene el atributo impuesto=IVA en el nodo traslados y la informacion
                        //contiene al hijo Traslado
                        var xImpIva = xdoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']");
                        // Every child of Traslados is expected to carry impuesto, tasa and importe
                        // attributes; a child without them throws NullReferenceException.
                        if (xImpIva != null)
                        {
                            foreach (XmlNode xTraslado in xImpIva)
                            {
                                if (xTraslado.Attributes["impuesto"].Value == "IVA")
                                {
                                    // When several IVA transfers have positive values, the last
                                    // one sets TasaIVA.
                                    if (decimal.Parse(xTraslado.Attributes["tasa"].Value) > 0 && decimal.Parse(xTraslado.Attributes["importe"].Value) > 0)
                                    {
                                        //la @tasa se necesita en porcentaje ejm. 10%
                                        comprobant.TasaIVA = decimal.Parse(xTraslado.Attributes["tasa"].Value);
                                        if (comprobant.TasaIVA > 0 && comprobant.TasaIVA < 1) //tazsa viene en decimal actualmente el sat la necesita en porcentaje
                                        {
                                            // A rate given as a fraction becomes a percentage, so
                                            // 0.16 turns into 16, while 16 stays 16.
                                            comprobant.TasaIVA = comprobant.TasaIVA * 100;
                                        }

                                        // The XML amount is used only when the database column
                                        // left the IVA total at 0.
                                        if (comprobant.TotalImporteIva == 0)
                                        {
                                            comprobant.TotalImporteIva = decimal.Parse(xTraslado.Attributes["importe"].Value);
                                        }
                                    }

                                    // A zero rate with a zero amount marks the document as
                                    // zero-rated, independently of any other IVA transfer.
                                    if (decimal.Parse(xTraslado.Attributes["tasa"].Value) == 0 && decimal.Parse(xTraslado.Attributes["importe"].Value) == 0)
                                    {
                                        comprobant.EsTasaCero = true;
                                    }
                                }

                                //El IEPS puede venir como traslado, por ejemplo:
                                //<cfdi:Traslados>
                                //  <cfdi:Traslado impuesto="IEPS" tasa="43" importe="1776.86" />
                                //  <cfdi:Traslado impuesto="IVA" tasa="16" importe="674.08" />
                                //</cfdi:Traslados>
                                if (xTraslado.Attributes["impuesto"].Value == "IEPS" && comprobant.TotalImporteIEPS == 0 && 
                                    decimal.Parse(xTraslado.Attributes["tasa"].Value) > 0 && decimal.Parse(xTraslado.Attributes["importe"].Value) > 0)
                                {
                                    // Filled from the XML only while the database IEPS total is 0,
                                    // so the first positive IEPS transfer wins.
                                    comprobant.TotalImporteIEPS = decimal.Parse(xTraslado.Attributes["importe"].Value);
                                }
                            }
                        }

                        // These set TotalISRRetenido and TotalIVARetenido, which are separate from
                        // the TotalImporte... properties loaded from the columns. In each case the
                        // first retention with a non-zero amount wins.
                        var xRetencionIva = xdoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Retenciones']");
                        if (xRetencionIva != null)
                        {
                            foreach (XmlNode xRetencion in xRetencionIva)
                            {
                                //asignar el isr
                                if (xRetencion.Attributes["impuesto"].Value == "ISR" && comprobant.TotalISRRetenido == 0)
                                {
                                    comprobant.TotalISRRetenido = decimal.Parse(xRetencion.Attributes["importe"].Value);
                                }

                                //asginar la retencion de iva
                                if (xRetencion.Attributes["impuesto"].Value == "IVA" && comprobant.TotalIVARetenido == 0)
                                {
                                    comprobant.TotalIVARetenido = decimal.Parse(xRetencion.Attributes["importe"].Value);
                                }
                            }
                        }


                    }
                    #endregion

                    // Compares the full DateTime, including time of day, against Fecha, which may
                    // be the cancellation date. With an end bound at midnight of a day, a document
                    // dated 10:30 that day is dropped.
                    if (dtFechaFin.HasValue && dtFechaInicio.HasValue)
                    {
                        if (comprobant.Fecha >= Convert.ToDateTime(dtFechaInicio) &&
                            comprobant.Fecha <= Convert.ToDateTime(dtFechaFin))
                        {
                            comprobantes.Add(comprobant);
                        }
                    }
                    else if (dtFechaInicio.HasValue && !dtFechaFin.HasValue)
                    {
                        if (comprobant.Fecha >= Convert.ToDateTime(dtFechaInicio))
                        {
                            comprobantes.Add(comprobant);
                        }
                    }
                    else if (!dtFechaInicio.HasValue && !dtFechaFin.HasValue)
                    {
                        comprobantes.Add(comprobant);
                    }
                }
            }
            else
            {
                // No rows gives an empty list instead of null.
                comprobantes = new List<VelleLio.CFD.Core.Comprobante>();
            }
        }

        return comprobantes;
    }
}
}
