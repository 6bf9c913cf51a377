/*
 * Builds sale reports for the partial ServiciosVenta service. ObtenerCartaPorte rewrites caller
 * filter and sort expressions written against VentaDetalle object paths into the table aliases of
 * an external SQL script. It adds a date condition, runs the script inside the current database
 * transaction and maps each result row, by column position, into an RptVentaVerificadorCartaPorte.
 * Missing consignee data is filled from the client or recipient, and an entry that repeats the
 * previously added one is skipped. It then writes a CSV header file and stores its relative path
 * in the web session. ObtenerVentasConArticulosCostoIdentificado runs a separate object query
 * through the class DAO and projects sale details of one article whose identified cost is still
 * zero.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;
using System.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Transaction;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Utils;
using Spring.Context;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        /// <summary>
        /// Returns one report entry per kept row. fInicio must be parseable by Convert.ToDateTime,
        /// while an empty fFin means no upper bound. where and orderBy are used in string
        /// replacements, so they must not be null.
        /// </summary>
        public List<RptVentaVerificadorCartaPorte> ObtenerCartaPorte(String fInicio, String fFin, string where, string orderBy, bool isDetalle, int contenido) {
            
            // The database service is resolved by name from the Spring application context on
            // every call, not injected.
            IApplicationContext _ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _ServiciosBaseDatos = (IServiciosBaseDatos) _ctx.GetObject("ServiciosBaseDatos");
            DataTable _dtVentas;
            // The query is run on the transaction of the current database, so it sees that
            // session's uncommitted work.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<RptVentaVerificadorCartaPorte> lstVerificadorDocumentos = new List<RptVentaVerificadorCartaPorte>();


            RptVentaVerificadorCartaPorte rpt;


            #region Manejo Where

            where = where.Replace("vd.Venta.Empresa", "e");
            where = where.Replace("vd.Venta.Sucursal", "s");
            where = where.Replace("vd.Venta.Serie", "v.Serie");
            where = where.Replace("vd.Venta.Folio", "v.Folio");
            where = where.Replace("vd.Articulo.Clave", "a.clave");
            where = where.Replace("vd.Venta.TipoComprobanteVenta.Clave", "tc.clave");
            where = where.Replace("vd.Venta.TipoComprobanteVenta.CuentaInventario.Clave", "ci.clave");
            where = where.Replace("vd.Articulo.ProveedorAsignado", "p.Clave");
            where = where.Replace("vd.Venta.Moneda.Clave", "m.clave");
            where = where.Replace("vd.Venta.Vendedor.Clave", "uv.clave");
            where = where.Replace("vd.Venta.Trabajador.Clave", "ut.clave");
            where = where.Replace("vd.Venta.UsuarioElabora.Clave", "ue.clave");
            where = where.Replace("vd.Venta.Cliente.Clave", "c.clave");
            where = where.Replace("vd.Venta.Estado", "v.estado");
            where = where.Replace("vd.Venta.CuentaVenta.Clave", "cv.clave");
            where = where.Replace("vd.Venta.OrdenCompraCliente", "v.OrdenCompraCliente");
            where = where.Replace("vd.Venta.EsVentaGlobal", "v.EsVentaGlobal");
            where = where.Replace("vd.Venta.Destinatario.Clave", "dest.clave");
            where = where.Replace("vd.Venta.Operador.Clave", "oper.clave");
            where = where.Replace("vd.Venta.Tractor.Clave", "trac.clave");
            where = where.Replace("vd.Venta.Remolque.Clave", "rem.clave");
            #endregion

            // Order matters where one path is a prefix of another: "vd.Venta.TipoComprobanteVenta"
            // becomes "tc", so a sort on "vd.Venta.TipoComprobanteVenta.Clave" arrives in SQL as
            // "tc.Clave". The aliases on the right must exist in ObtenerCartaPorte.sql.
            orderBy = orderBy.Replace("vd.Venta.Empresa", "e");
            orderBy = orderBy.Replace("vd.Venta.Sucursal", "s");
            orderBy = orderBy.Replace("vd.Venta.TipoComprobanteVenta", "tc");
            orderBy = orderBy.Replace("vd.Venta.Serie", "v.Serie");
            orderBy = orderBy.Replace("vd.Venta.Folio", "v.Folio");
            orderBy = orderBy.Replace("vd.Venta.Estado", "v.Estado");
            orderBy = orderBy.Replace("vd.Venta.FechaEmision", "v.FechaEmision");
            orderBy = orderBy.Replace("vd.Venta.Cliente.Clave", "c.clave");
            orderBy = orderBy.Replace("vd.Venta.Vendedor.Clave", "uv.clave");
            orderBy = orderBy.Replace("vd.Venta.Trabajador.Clave", "ut.clave");
            orderBy = orderBy.Replace("vd.Venta.UsuarioElabora.Clave", "ue.clave");
            orderBy = orderBy.Replace("vd.Articulo.Clave", "a.clave");
            orderBy = orderBy.Replace("vd.Venta.CuentaVenta.PagoA", "cv.PagoA");
            orderBy = orderBy.Replace("vd.Articulo.Proveedor.Clave", "p.clave");

            // A non-blank caller filter is taken to already hold its WHERE keyword, so the date
            // condition is joined with AND. Otherwise the date condition starts the WHERE clause
            // itself.
            string whereResult = where;
            if (whereResult.Trim(' ') != "")
            {
                where += " and ";
            }
            else
            {
                where += " where ";
            }
            // Dates are compared as yyyyMMdd strings (SQL style 112), which sort in the same order
            // as the dates. With no end date, only FechaEmision at or after the start day is kept.
            // With an end date, HoraEmision must fall between both days, inclusive.
            if (fFin == "")
            {
                where += " convert(varchar,v.FechaEmision,112)>='";
                where += ((Convert.ToDateTime(fInicio)).ToString("yyyyMMdd")) + "' ";
            }
            else
            {
                where += " ((( convert(varchar,v.HoraEmision,112) between ";
                where += string.Format("'{0}' and ", ((Convert.ToDateTime(fInicio)).ToString("yyyyMMdd")));
                where += string.Format("'{0}' ))) ", ((Convert.ToDateTime(fFin)).ToString("yyyyMMdd")));
            }

            // The SQL text is read from disk on each call, relative to the application base
            // directory, and must contain the @@Where and @@OrderBy placeholders.
            string strPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Ventas\ObtenerCartaPorte.sql";
            string script = Tools.LeerArchivo(strPath);

            // vd.id is appended as the last sort key, so details with equal caller keys come out
            // in id order. The adjacency check further down depends on that stable order.
            script = script.Replace("@@Where", where)
                .Replace("@@OrderBy", orderBy + ",vd.id asc");

            #region Ejecutar Consulta

            // All the dr[n] reads below are positional, so they must match the column order of the
            // script's SELECT. Indices that are never read, such as 20 or 22, are simply skipped.
            _dtVentas = _ServiciosBaseDatos.ObtenerDataTable(trans, script);
           
            // x counts the entries actually added, so it always equals
            // lstVerificadorDocumentos.Count and x-1 is the last added entry.
            int x = 0;
            if (_dtVentas.Rows.Count > 0)
            {
                
                foreach (DataRow dr in _dtVentas.Rows)

                {
                    // Every row is fully mapped first. Whether it is kept is decided only after
                    // the adjacency comparison.
                    var agregarRegistro = true;
                    rpt = new RptVentaVerificadorCartaPorte();
                    rpt.IdDetalle = long.Parse(dr[0].ToString());
                    rpt.IdVenta = long.Parse(dr[105].ToString());
                    rpt.EmpresaClave = int.Parse(dr[1].ToString());
                    rpt.EmpresaNombre = dr[2].ToString();
                    rpt.SucursalClave = int.Parse(dr[3].ToString());
                    rpt.SucursalNombre = dr[4].ToString();
                    rpt.DocumentoClave = int.Parse(dr[5].ToString());
                    rpt.DocumentoNombre = dr[6].ToString();

                    // The serie is upper-cased in the DataRow itself, so every later read of
                    // column 7 sees the upper-cased text.
                    if (dr[7] != null)
                        dr[7] = dr[7].ToString().ToUpper();

                    // Serie plus folio is kept to at most 12 characters by cutting the start of
                    // the serie. For example, serie "ABCDEFG" with folio "12345678" is 15 long, so
                    // Substring(3) leaves "DEFG" and the pair is 12 characters.
                    string strSerieFolio = dr[7].ToString() + dr[8].ToString();
                    if (strSerieFolio.Length > 12)
                    {
                        string strSerieR = dr[7].ToString().Substring(strSerieFolio.Length - 12);
                        dr[7] = strSerieR;
                    }
                    rpt.Serie = dr[7].ToString();
                    rpt.Folio = long.Parse(dr[8].ToString());
                    rpt.Estado = bool.Parse(dr[9].ToString().ToString());

                    if (dr[10] != null)
                        if (dr[10].ToString() != "")
                            rpt.FechaEmision = DateTime.Parse(dr[10].ToString());

                    if (dr[11] != null)
                        if (dr[11].ToString() != "")
                            rpt.Horaemision = DateTime.Parse(dr[11].ToString());

                    // Client clave and name are set only when column 12 has text. Otherwise
                    // ClienteClave keeps its default of 0.
                    if (!string.IsNullOrEmpty(dr[12].ToString()))
                    {
                        rpt.ClienteClave = int.Parse(dr[12].ToString());
                        rpt.ClienteNombre = dr[13].ToString();
                    }
                  
                    // Each non-empty address part is followed by two spaces and empty parts are
                    // dropped. Calle "A", empty colonia and ciudad "C" give "A  C  ". The
                    // consignee, recipient and recipient-consignee addresses below follow the same
                    // rule.
                    String calle = "";
                    String colonia = "";
                    String ciudad = "";

                    if (dr[18] != null)
                    {
                        calle = dr[18].ToString() != "" ? dr[18].ToString() + "  " : "";
                    }

                    if (dr[19] != null)
                    {
                        colonia = dr[19].ToString() != "" ? dr[19].ToString() + "  " : "";
                    }

                    if (dr[21] != null)
                    {
                        ciudad = dr[21].ToString() != "" ? dr[21].ToString() + "  " : "";
                    }

                    rpt.DireccionCliente = calle + colonia + ciudad;

                    // ConsignadoA fields are filled only when column 25 holds a number. An empty
                    // column leaves the clave at 0, which triggers the client fallback further
                    // down.
                    if (dr[25] != null)
                    {
                        if (dr[25].ToString() != "")
                        {
                            rpt.ConsignadoAClave = int.Parse(dr[25].ToString());
                            rpt.ConsignadoANombre = dr[26].ToString();
                        }
                    }

                    String CalleCons = "";
                    String ColoniaCons = "";
                    String CiudadCons = "";

                    if (dr[31] != null)
                    {
                        CalleCons = dr[31].ToString() != "" ? dr[31].ToString() + "  " : "";
                    }

                    if (dr[32] != null)
                    {
                        ColoniaCons = dr[32].ToString() != "" ? dr[32].ToString() + "  " : "";
                    }

                    if (dr[34] != null)
                    {
                        CiudadCons = dr[34].ToString() != "" ? dr[34].ToString() + "  " : "";
                    }

                    rpt.DireccionConsignado = CalleCons + ColoniaCons + CiudadCons;

                    if (dr[38] != null)
                    {
                        rpt.DeterminanteRecoleccion = dr[38].ToString();
                    }

                    if (dr[39] != null)
                    {
                        rpt.Determinante = dr[39].ToString();
                    }

                    if (dr[40] != null)
                    {
                        rpt.RfcCliente = dr[40].ToString();
                    }

                    if (dr[41] != null)
                    {
                        rpt.RfcConsignadoA = dr[41].ToString();
                    }

                    // establecer valores por default de consignado a cliente
                    if (rpt.ConsignadoAClave == 0)
                    {
                        rpt.ConsignadoAClave = rpt.ClienteClave;
                        rpt.ConsignadoANombre = rpt.ClienteNombre;
                        rpt.DireccionConsignado = rpt.DireccionCliente;
                        rpt.RfcConsignadoA = rpt.RfcCliente;
                    }


                    // Recipient fields use the same empty-or-number rule as the consignee.
                    // DestinatarioClave stays 0 when column 42 is empty.
                    if (dr[42] != null)
                    {
                        if (dr[42].ToString() != "")
                        {
                            rpt.DestinatarioClave = int.Parse(dr[42].ToString());
                            rpt.DestinatarioNombre = dr[43].ToString();
                        }
                    }

                    if (dr[44] != null)
                    {
                        rpt.RfcDestinatario = dr[44].ToString();
                    }

                    String calleDest = "";
                    String colDest = "";
                    String ciuDest = "";

                    if (dr[49] != null)
                    {
                        calleDest = dr[49].ToString() != "" ? dr[49].ToString() + "  " : "";
                    }

                    if (dr[50] != null)
                    {
                        colDest = dr[50].ToString() != "" ? dr[50].ToString() + "  " : "";
                    }

                    if (dr[52] != null)
                    {
                        ciuDest = dr[52].ToString() != "" ? dr[52].ToString() + "  " : "";
                    }

                    rpt.DireccionDestinatario = calleDest + colDest + ciuDest;



                    if (dr[56] != null)
                    {
                        if (dr[56].ToString() != "")
                        {
                            rpt.ConsignadoDestClave = int.Parse(dr[56].ToString());
                            rpt.ConsignadoDestNombre = dr[57].ToString();
                        }
                    }

                    if (dr[58] != null)
                    {
                        rpt.RfcConsignadoDest = dr[58].ToString();
                    }

                    String calleCo = "";
                    String colCo = "";
                    String ciuCo = "";

                    if (dr[63] != null)
                    {
                        calleCo = dr[63].ToString() != "" ? dr[63].ToString() + "  " : "";
                    }

                    if (dr[64] != null)
                    {
                        colCo = dr[64].ToString() != "" ? dr[64].ToString() + "  " : "";
                    }

                    if (dr[66] != null)
                    {
                        ciuCo = dr[66].ToString() != "" ? dr[66].ToString() + "  " : "";
                    }

                    rpt.DireccionConsignadoDest = calleCo + colCo + ciuCo;

                    // establecer valores por default de destinatario
                    if (rpt.ConsignadoDestClave == 0)
                    {
                        rpt.ConsignadoDestClave = rpt.DestinatarioClave;
                        rpt.ConsignadoDestNombre = rpt.DestinatarioNombre;
                        rpt.DireccionConsignadoDest = rpt.DireccionDestinatario;
                        rpt.RfcConsignadoDest = rpt.RfcDestinatario;
                    }


                    rpt.ArticuloClave = dr[70].ToString();
                    rpt.ArticuloNombre = dr[71].ToString();


                    // A non-empty column 77 overrides the article name from column 71. In both
                    // branches the two-character text "\n" (backslash, n) becomes a space. Names
                    // longer than 36 characters are cut to their first 35, so a 40-character name
                    // gives 35 and a 36-character name stays whole.
                    if (string.IsNullOrEmpty(dr[77].ToString()))
                    {
                        dr[71] = dr[71].ToString().Replace("\\n", " ");
                        rpt.ArticuloNombre = dr[71].ToString();
                        if (dr[71].ToString().Length > 36)
                        {
                            rpt.ArticuloNombreSub = dr[71].ToString().Substring(0, 35);
                        }
                        else
                        {
                            rpt.ArticuloNombreSub = rpt.ArticuloNombre;
                        }
                    }
                    else
                    {
                        dr[77] = dr[77].ToString().Replace("\\n", " ");
                        rpt.ArticuloNombre = dr[77].ToString();
                        if (dr[77].ToString().Length > 36)
                        {
                            rpt.ArticuloNombreSub = dr[77].ToString().Substring(0, 35);
                        }
                        else
                        {
                            rpt.ArticuloNombreSub = rpt.ArticuloNombre;
                        }
                    }

                    // Trailing zeros in the fraction are dropped when the fraction is all zeros.
                    // "12.000" leaves an empty fraction after removing zeros, so the quantity is
                    // 12. "12.500" leaves "5", so the full 12.500 is parsed. The value's text must
                    // contain a '.', since the code reads element [1] of the split.
                    if (dr[72].ToString().Split('.')[1].Replace("0","") == "")
                    {
                        rpt.VentaDetalleCantidad1 = decimal.Parse(dr[72].ToString().Split('.')[0].ToString());
                    }
                    else 
                    {
                        rpt.VentaDetalleCantidad1 = decimal.Parse(dr[72].ToString());
                    }
                    rpt.VenDetUnidadMedida1Nombre = dr[74].ToString();


                    rpt.VentaDetallePrecioBase = decimal.Parse(dr[75].ToString());



                    // Only the most recently added entry is compared. A row is dropped when its
                    // detail id, or its column 105 sale id, equals that entry's IdDetalle or
                    // IdVenta. Repeats are therefore removed only when they are adjacent in the
                    // sort order.
                    if (x > 0)
                    {
                        if (long.Parse(dr[0].ToString()) == lstVerificadorDocumentos[x-1].IdDetalle || long.Parse(dr[105].ToString()) == lstVerificadorDocumentos[x - 1].IdVenta)
                        {
                            agregarRegistro = false;
                        }
                    }

                    rpt.VentadetalleSubtotal = decimal.Parse(dr[78].ToString());
                    rpt.VentadetalleIVA = decimal.Parse(dr[79].ToString());
                    rpt.VentadetalleIVARetenido = decimal.Parse(dr[80].ToString());
                    rpt.VentadetalleTotal = decimal.Parse(dr[81].ToString());
                    rpt.PlazoEntrega = dr[82].ToString();

                    // IdVenta, first set from column 105, is replaced here by column 83. The
                    // stored entries the next rows compare against hold this column 83 value.
                    rpt.IdVenta = long.Parse(dr[83].ToString());


                    // Operator, tractor and trailer claves are parsed only when their columns have
                    // text, leaving 0 otherwise. The names and plates are copied as text even when
                    // empty.
                    if (dr[84] != null)
                        if (dr[84].ToString() != "")
                            rpt.OperadorClave = int.Parse(dr[84].ToString());


                    if (dr[85] != null)
                        if (dr[85].ToString() != "")
                            rpt.OperadorNombre = dr[85].ToString();


                    if (dr[86] != null)
                        if (dr[86].ToString() != "")
                            rpt.TractorClave = int.Parse(dr[86].ToString());

                    if (dr[88] != null)
                    {
                        rpt.PlacaTractor = dr[88].ToString();
                    }
                    if (dr[87] != null) {
                        rpt.TractorNombre = dr[87].ToString();
                    }


                    if (dr[89] != null)
                        if (dr[89].ToString() != "") 
                            rpt.RemolqueClave = int.Parse(dr[89].ToString());

                    if (dr[91] != null) {
                        rpt.PlacaRemolque = dr[91].ToString();
                    }
                    if (dr[90] != null)
                    {
                        rpt.RemolqueNombre = dr[90].ToString();
                    }

                    if (dr[92] != null)
                        if (!String.IsNullOrEmpty(dr[92].ToString()))
                            rpt.RemolqueClave2 = int.Parse(dr[92].ToString());

                    if (dr[94] != null)
                    {
                        rpt.PlacaRemolque2 = dr[94].ToString();
                    }
                    // The second trailer name is taken from column 93 when non-empty. When a
                    // tractor plate is present, the second trailer clave from column 92 and a
                    // space are put in front of it, even if column 93 was empty.
                    if (dr[93] != null)
                    {
                        if (!String.IsNullOrEmpty(dr[93].ToString()))
                            rpt.RemolqueNombre2 = dr[93].ToString();

                        if (!String.IsNullOrEmpty(rpt.PlacaTractor))
                        {
                            rpt.RemolqueNombre2 = dr[92].ToString() + " " + rpt.RemolqueNombre2;
                        }
                    }


                    if (dr[95] != null)
                    {
                        rpt.Capacidad = dr[95].ToString();
                    }
                    if (dr[96] != null)
                    {
                        rpt.Referencia = dr[96].ToString();
                    }
                    if (dr[97] != null)
                    {
                        rpt.Embarque = dr[97].ToString();
                    }
                    if (dr[98] != null)
                    {
                        rpt.TipoMovimiento = dr[98].ToString();
                    }
                    if (dr[99] != null)
                    {
                        rpt.OtrosDatosCartaPorte = dr[99].ToString();
                    }
                    if(dr[102] != null)
                    {
                        rpt.ReferenciaCartaPorteNombre = dr[102].ToString();
                    }
                    if (dr[103] != null)
                    {
                        if (!String.IsNullOrEmpty(dr[103].ToString()))
                            rpt.TipoCartaPorte = dr[103].ToString();
                    }
                    // The global comment is set only when non-empty. It is passed through
                    // Tools.quitarCodigoHTML, so the report carries the comment with its HTML code
                    // removed.
                    if (dr[106] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[106].ToString()))
                        {
                            rpt.ComentarioGlobal = dr[106].ToString();
                            rpt.ComentarioGlobal = Tools.quitarCodigoHTML(rpt.ComentarioGlobal);
                        }
                    }
                    // x grows only together with the list, keeping lstVerificadorDocumentos[x-1]
                    // the last kept entry.
                    if (agregarRegistro)
                    {
                        lstVerificadorDocumentos.Add(rpt);
                        x++;
                    }
                }
            }

            #endregion


            #region CSV

            // A new GUID names the file, so concurrent requests do not overwrite each other's CSV
            // in RespaldoBD, which must already exist under the base directory.
            string NombreCSV = System.Guid.NewGuid().ToString();
            string path2 = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"RespaldoBD\" + NombreCSV + ".csv";
            String path_relative = "RespaldoBD/" + NombreCSV + ".csv";

            System.IO.FileStream sw = new System.IO.FileStream(path2, System.IO.FileMode.Create);
            // Text is written in Windows-1252 encoding, so accented headers such as "Descripción"
            // come out as single bytes.
            System.IO.StreamWriter dr2 = new System.IO.StreamWriter(sw, Encoding.GetEncoding(1252));
            // The header list ends with an empty string, so the joined line ends with a trailing
            // comma.
            List<string> Lineas = new List<string>(new string[] { "Empresa", "Sucursal", "Tipo Comprobante", "Serie y Folio", "Fecha", "Tipo Carta Porte", "Referencia Carta Porte", "Cliente", "Origen", "Destino", "Determinante", "Descripción", "Operador", "Tractor", "Remolque 1", "Tipo de Viaje", "Ref # Viaje", "Embarque", "Otros","Comentario Global", "" });



            dr2.WriteLine(string.Join(",", Lineas.ToArray()));


            // Closing the StreamWriter flushes the text and also closes the FileStream beneath it.
            dr2.Close();
            // Needs a live HttpContext with session state. The stored path is relative with
            // forward slashes, for use as a web path when the file is fetched later.
            System.Web.HttpContext.Current.Session["ArchivoExcelVerificadorDocumentosVentas"] = path_relative;
            #endregion


            // The list is returned even when the query found no rows, in which case it is empty.
            return lstVerificadorDocumentos;

        }

        /// <summary>
        /// Looks up sale details for one company, branch and article whose article uses identified
        /// costing and whose CostoIdentificado flag is still 0. Only comprobante types whose
        /// Tipo.Clave is 30 are included.
        /// </summary>
        public IList<CompraArticuloCostoIdentificado> ObtenerVentasConArticulosCostoIdentificado(int idEmpresa, int idSucursal, long idArticulo)
        {
            IList<CompraArticuloCostoIdentificado> lstResult = new List<CompraArticuloCostoIdentificado>();
            // The three ids are formatted straight into the HQL text. Each result element is an
            // object array whose positions follow the select list: detail id, comprobante clave
            // and name, serie, folio, article clave, description and cost.
            ArrayList alVentas = (ArrayList)_DAO.FindObjectsByQuery(string.Format(@"select detalle.Id, venta.TipoComprobanteVenta.Clave, venta.TipoComprobanteVenta.Nombre, venta.Serie, venta.Folio, detalle.Articulo.Clave, detalle.Descripcion, detalle.Costo
                                                                                from VentaDetalle detalle inner join detalle.Venta venta
                                                                                where venta.Empresa.Id = {0} and venta.Sucursal.Id = {1} and venta.TipoComprobanteVenta.Tipo.Clave = 30 and detalle.Articulo.ManejoCostoIdentificado = 1 and detalle.CostoIdentificado = 0 and detalle.Articulo.Id = {2}", idEmpresa, idSucursal, idArticulo), 1);

            // A null result from the DAO gives an empty list rather than null.
            if (alVentas != null)
                for (int i = 0; i < alVentas.Count; i++)
                    lstResult.Add(new CompraArticuloCostoIdentificado()
                    {
                        IdDetalleCompra = (long)((Object[])alVentas[i])[0],
                        TipoComprobanteVenta = new TipoComprobanteVenta()
                        {
                            Clave = (int)((Object[])alVentas[i])[1],
                            Nombre = ((Object[])alVentas[i])[2].ToString()
                        },
                        SerieFolio = (((Object[])alVentas[i])[3] == null ? "" : ((Object[])alVentas[i])[3].ToString()) + ((Object[])alVentas[i])[4].ToString(),
                        Articulo = new ArticuloServicio()
                        {
                            Clave = (string)((Object[])alVentas[i])[5],
                            Nombre = ((Object[])alVentas[i])[6].ToString()
                        },
                        TotalCosto = (decimal)((Object[])alVentas[i])[7]
                    });
            // Each item's SerieFolio is the serie, or "" when the serie is null, followed by the
            // folio, so serie "A" and folio 15 give "A15". The direct casts need the query values
            // to be long, int, string and decimal at their positions, and IdDetalleCompra receives
            // the sale detail id.
            return lstResult;
        }
    }
}
