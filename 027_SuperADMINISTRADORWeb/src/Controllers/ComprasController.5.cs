/*
 * Two controller actions prepare report data for a later print step. Each one takes filters from
 * the request, gets the purchasing service from the Spring context and stores a
 * ParametrosReporteDTO in session under "ImpresionParametros". The first action reads a
 * pipe-delimited string by position. It also stores the service's row list separately under
 * "ImpresionListObject". The second action chooses a report variant by ordenadoDespues, computes
 * totals per branch, orders the rows and puts them inside the DTO's ListObject. The session
 * entries are the real output of both actions; the JSON body they return carries no data.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Text;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Web.Mvc;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ComprasController : SuperAdminController
    {
        #region Compras

        /// <summary>
        /// Expects parametrosSL to have at least 12 pipe-separated fields. With fewer,
        /// Array.GetValue throws IndexOutOfRangeException before anything reaches the session.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosEvaluaciondeProveedoresyCompras(String parametrosSL)
        {
            IApplicationContext cnx = ContextRegistry.GetContext();
            IServiciosCompra serviciosCompra = (IServiciosCompra)cnx.GetObject("ServiciosCompra");

            // StringSplitOptions.None keeps empty fields so every value stays at its fixed index.
            // For example, "a||c" yields three entries with an empty middle one, not two.
            String[] parametros = parametrosSL.Split(new String[] { "|" }, StringSplitOptions.None);
            List<Object> listaParametros = new List<Object>();
            ParametrosReporteDTO parametrosImpresion = new ParametrosReporteDTO();

            StringBuilder sqlCondicionAlmacen = new StringBuilder();
            StringBuilder sqlCondicionAlmacenExterno = new StringBuilder();

            // Field 0 and field 6 (cultivo) are joined with no separator, so "Reporte" and "Maiz"
            // give "ReporteMaiz".
            String titulo = parametros.GetValue(0).ToString() + parametros.GetValue(6).ToString();
            String fechaInicial = parametros.GetValue(1).ToString();
            String fechaFinal = parametros.GetValue(2).ToString();
            // Only the exact text "1" enables invoices. Values such as "true" or "01" leave
            // mostrarFacturas false.
            Boolean mostrarFacturas = parametros.GetValue(3).ToString() == "1" ? true : false;
            String idCepsTodos = parametros.GetValue(4).ToString();
            String tienesCEPS = parametros.GetValue(5).ToString();
            String cultivo = parametros.GetValue(6).ToString();
            String almacenInterno = parametros.GetValue(7).ToString();
            string sucursal = parametros.GetValue(8).ToString();
            string linea = parametros.GetValue(9).ToString();
            string recepcion = parametros.GetValue(10).ToString();
            // The chart mode defaults to 1 when field 11 is empty. Non-numeric text there makes
            // int.Parse throw a FormatException.
            int grafica = 1;
            if (!string.IsNullOrEmpty(parametros.GetValue(11).ToString()))
            {
                grafica = int.Parse(parametros.GetValue(11).ToString());
            }

            StringBuilder reporteExtraParams = new StringBuilder();
            reporteExtraParams.Append(idCepsTodos);

            parametrosImpresion.Titulo = titulo;
            parametrosImpresion.TipoReporte = "true";
            parametrosImpresion.Entidad = "EvaluacionProveedoryCompras";
            parametrosImpresion.Reporte = "EVALUACION DE PROVEEDORES Y COMPRAS";
            parametrosImpresion.Hql = "";
            parametrosImpresion.IsTotalesDetalles = "";
            parametrosImpresion.NombrePantalla = "";
            parametrosImpresion.NumeroCeros = "";
            // ExtraParams carries only the CEPS id list taken from field 4.
            parametrosImpresion.ExtraParams = reporteExtraParams.ToString();
            // Rango receives field 0 alone, without the cultivo suffix that the title has.
            parametrosImpresion.Rango = parametros.GetValue(0).ToString();
            parametrosImpresion.OcultarEncabezados = false;
            string fechainicialX = parametros.GetValue(1).ToString();
            string fechafinalX = parametros.GetValue(2).ToString();
            if (fechafinalX == "")
            {
                fechafinalX = fechainicialX;
            }

            // Session.Add overwrites an existing item with the same name, so repeated calls
            // replace the previous report settings.
            HttpContext.Session.Add("ImpresionParametros", parametrosImpresion);
            // The service runs synchronously, and its complete result list is kept in session for
            // the print step. The literal "0" fills a fixed positional argument.
            HttpContext.Session.Add("ImpresionListObject", serviciosCompra.EvaluarProveedoresyComprasporFechadeCumplimiento(fechaInicial, fechaFinal,
                tienesCEPS, mostrarFacturas, idCepsTodos, "0",
                almacenInterno, sucursal, linea, recepcion, grafica));
            // The body is a literal JSON-like string, not a serialized object.
            return new JsonDataResult("{success:true}");

        }

        /// <summary>
        /// ordenadoDespues selects the report. Values 1 to 8 use the first branch and 9 to 11 use
        /// the second. Any other value below 9 still runs the SQL update and sets the title, but it
        /// leaves Entidad and ListObject unset. Values of 12 or more store a DTO that still has its
        /// defaults.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosComprasAnualesVendedor(string where, string titulo, int ordenado, int ordenadoDespues, string anio
            , bool saltoSucursal, bool miles , bool aDetalleProductoCantidad, string lineas = "", String excluir = "")
        {
            ParametrosReporteDTO parametrosImpresion = new ParametrosReporteDTO();
            IApplicationContext cnx = ContextRegistry.GetContext();
            IServiciosCompra serviciosCompra = (IServiciosCompra)cnx.GetObject("ServiciosCompra");
            IServiciosBaseDatos serviciosBaseDatosNH = (IServiciosBaseDatos)cnx.GetObject("ServiciosBaseDatos");

            if (ordenadoDespues < 9)
            {
                int anioConsulta;
                // The SQL batch runs only when anio parses as an integer. The parsed int is what
                // gets formatted into the text, so only its digits reach the query.
                if (int.TryParse(anio, out anioConsulta))
                {
                    // Four updates cover headers and then detail lines. Rows whose document type
                    // has clave 50 get subtotalNotaCredito = -(2 × subtotal), so a subtotal of 150
                    // becomes -300. All other rows of that year get 0, and every row is marked
                    // actualizado = 1. The actualizado filters follow "--" and are SQL comments,
                    // so each call recomputes the whole year.
                    String r1 = String.Format(@"update doc
                                          set subtotalNotaCredito = (totalSubtotalSinFormula * 2 ) * -1, actualizado = 1
                                           from tbldocumentosventasemitidos doc with(nolock)
                                          inner join tblTiposComprobantesVentas dv with(nolock) on dv.id = doc.idDocumentoVenta
                                          inner join tblTiposDocumentos td with(nolock) on td.id = dv.idComprobanteTipo
                                          where td.clave = 50 and anio = {0} --and doc.actualizado = 0

                                          update doc
                                          set subtotalNotaCredito = 0, actualizado = 1
                                           from tbldocumentosventasemitidos doc with(nolock)
                                          inner join tblTiposComprobantesVentas dv with(nolock) on dv.id = doc.idDocumentoVenta
                                          inner join tblTiposDocumentos td with(nolock) on td.id = dv.idComprobanteTipo
                                          where td.clave != 50 and anio = {0} --and doc.actualizado = 0

                                          update det
                                          set det.subtotalNotaCredito = (det.subtotal * 2 ) * -1, actualizado = 1
                                           from tbldocumentosventasemitidosDetalle det with(nolock)
                                           inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                                          inner join tblTiposComprobantesVentas dv with(nolock) on dv.id = doc.idDocumentoVenta
                                          inner join tblTiposDocumentos td with(nolock) on td.id = dv.idComprobanteTipo
                                          where td.clave = 50 and anio = {0} --and det.actualizado = 0

                                          update det
                                          set det.subtotalNotaCredito = 0, actualizado = 1
                                           from tbldocumentosventasemitidosDetalle det with(nolock)
                                           inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                                          inner join tblTiposComprobantesVentas dv with(nolock) on dv.id = doc.idDocumentoVenta
                                          inner join tblTiposDocumentos td with(nolock) on td.id = dv.idComprobanteTipo
                                          where td.clave != 50 and anio = {0} --and det.actualizado = 0 ", anioConsulta);
                    // The batch goes through the database service using sm.cadenaConexion, with no
                    // parameters because the year is already in the text.
                    serviciosBaseDatosNH.ExecuteNonQuery(sm.cadenaConexion, r1, null);
                }

                parametrosImpresion.Titulo = titulo + " DEL " + anio;
                parametrosImpresion.TipoReporte = "true";
                parametrosImpresion.Hql = "";
                parametrosImpresion.IsTotalesDetalles = "";
                parametrosImpresion.NombrePantalla = "";
                parametrosImpresion.NumeroCeros = "";
                // The default extra parameters are "ordenado|saltoSucursal". Because
                // bool.ToString() is used, ordenado 2 with true becomes "2|True".
                parametrosImpresion.ExtraParams = ordenado + "|" + saltoSucursal;

                switch (ordenadoDespues)
                {
                    case 1:
                        parametrosImpresion.Entidad = "ComprasAnualesComprador";
                        IList<CompraCompradorAnual> claves = serviciosCompra.ObtenerComprasAnualesComprador(where, ordenado, miles, excluir);

                        foreach (CompraCompradorAnual P in claves)
                        {
                            // Each row receives the sum of General over all rows with the same
                            // SucursalClave. If branch A has rows of 100 and 50, both get 150.
                            // This rescans the list for every row, so the work grows quadratically
                            // with the row count.
                            P.TotalSucursal = claves.Where(c => c.SucursalClave == P.SucursalClave).Sum(c => c.General);

                        }

                        // Rows from the branch with the largest total come first. Within a branch,
                        // rows are ordered by TotalComprador descending, and the branch key breaks
                        // remaining ties.
                        claves = claves.OrderByDescending(p => p.TotalSucursal).ThenByDescending(c => c.TotalComprador).ThenBy(c => c.SucursalClave).ToList();
                        parametrosImpresion.ListObject = claves;
                        break;
                    case 2:
                        parametrosImpresion.Entidad = "ComprasAnualesCompradorCategoria";
                        IList<CompraCompradorAnual> gm = serviciosCompra.ObtenerComprasAnualesCompradorCategoria(where, ordenado, miles, excluir);

                        foreach (CompraCompradorAnual P in gm)
                        {
                            P.TotalSucursal = gm.Where(c => c.SucursalClave == P.SucursalClave).Sum(c => c.General);
                        }

                        // Same as the buyer variant, plus a tie-break on General descending before
                        // the branch key.
                        gm = gm.OrderByDescending(p => p.TotalSucursal).ThenByDescending(c => c.TotalComprador).ThenByDescending(c => c.General).ThenBy(c => c.SucursalClave).ToList();
                        parametrosImpresion.ListObject = gm;
                        break;
                    case 3:
                        // Cases 3 and 4 share the entity and differ in the third ExtraParams
                        // segment: "false" here and "true" in case 4.
                        parametrosImpresion.ExtraParams = ordenado + "|" + saltoSucursal + "|false";
                        parametrosImpresion.Entidad = "ComprasAnualesComprador";
                        IList<CompraCompradorAnual> tipo = serviciosCompra.ObtenerComprasAnualesCategoria(where, ordenado, miles, excluir);
                        foreach (CompraCompradorAnual P in tipo)
                        {
                            P.TotalSucursal = tipo.Where(c => c.SucursalClave == P.SucursalClave).Sum(c => c.General);
                        }
                        // Only branch totals and the branch key order these rows; buyer totals
                        // play no part.
                        tipo = tipo.OrderByDescending(p => p.TotalSucursal).ThenBy(c => c.SucursalClave).ToList();
                        parametrosImpresion.ListObject = tipo;
                        break;
                    case 4:
                        parametrosImpresion.ExtraParams = ordenado + "|" + saltoSucursal + "|true";
                        parametrosImpresion.Entidad = "ComprasAnualesComprador";
                        IList<CompraCompradorAnual> gq = serviciosCompra.ObtenerComprasAnualesSucursal(where, ordenado, miles, excluir);
                        // Case 4 keeps the order returned by the service and computes no branch
                        // totals.
                        parametrosImpresion.ListObject = gq;
                        break;
                    case 5:
                        parametrosImpresion.Entidad = "ComprasAnualesComprador";
                        IList<CompraCompradorAnual> cueentasCompras = serviciosCompra.ObtenerComprasAnualesCuentaCompra(where, ordenado, miles, excluir);
                       

                        foreach (CompraCompradorAnual P in cueentasCompras)
                        {
                            P.TotalSucursal = cueentasCompras.Where(c => c.SucursalClave == P.SucursalClave).Sum(c => c.General);
                        }
                        cueentasCompras = cueentasCompras.OrderByDescending(p => p.TotalSucursal).ThenByDescending(c => c.TotalComprador).ThenBy(c => c.SucursalClave).ToList();
                        parametrosImpresion.ListObject = cueentasCompras;
                        break;
                    case 6:
                        parametrosImpresion.Entidad = "ComprasAnualesComprador";
                        // Case 6 makes the same service call as case 5. It orders the rows
                        // differently, as described below.
                        IList<CompraCompradorAnual> cuentasAhijadas = serviciosCompra.ObtenerComprasAnualesCuentaCompra(where, ordenado, miles, excluir);                    

                        foreach (CompraCompradorAnual P in cuentasAhijadas)
                        {
                            P.TotalSucursal = cuentasAhijadas.Where(c => c.SucursalClave == P.SucursalClave).Sum(c => c.General);
                        }

                        // Rows are grouped by branch key and then by Orden ascending.
                        // TotalSucursal is filled in but does not affect this order.
                        cuentasAhijadas = cuentasAhijadas.OrderBy(p => p.SucursalClave).ThenBy(w => w.Orden).ToList();

                        parametrosImpresion.ListObject = cuentasAhijadas;
                        break;

                    case 7:
                        parametrosImpresion.Entidad = "ComprasAnualesComprador";
                        IList<CompraCompradorAnual> f = serviciosCompra.ObtenerComprasAnualesProveedor(where, ordenado, miles, excluir);

                        // When ordenado is 2, every row gets the grand total of all rows. Sorting
                        // by TotalSucursal then has no effect, and TotalComprador decides the
                        // order.
                        if (ordenado == 2)
                        {
                            decimal totalFecha = f.Sum(P => P.General);

                            foreach (CompraCompradorAnual P in f)
                            {
                                P.TotalSucursal = totalFecha;
                            }
                        }
                        else
                        {
                            // In the other modes, each distinct branch gets one summary entry in a
                            // first pass, and the rows receive its total in a second pass. With A
                            // rows of 100 and 50 and a B row of 30, the A rows get 150 and the B
                            // row gets 30.
                            List<string> sucursales = f.Select(f1 => f1.SucursalClave).Distinct().ToList();
                            IList<CompraCompradorAnual> sucursal = new List<CompraCompradorAnual>(); ;

                            foreach (string str in sucursales)
                            {
                                sucursal.Add(new CompraCompradorAnual
                                {
                                    SucursalClave = str,
                                    TotalSucursal = f.Where(P => P.SucursalClave == str).Sum(P => P.General)
                                });
                            }

                            foreach (CompraCompradorAnual v in f)
                            {
                                // Each branch key appears only once in the summary list, so this
                                // Sum returns that branch's single total.
                                v.TotalSucursal = sucursal.Where(P => P.SucursalClave == v.SucursalClave).Sum(P => P.TotalSucursal);
                            }
                        }

                        f = f.OrderByDescending(p => p.TotalSucursal).ThenByDescending(c => c.TotalComprador).ThenBy(c => c.SucursalClave).ToList();
                        parametrosImpresion.ListObject = f;
                        break;
                    case 8:
                        parametrosImpresion.Entidad = "ComprasAnualesCompradorSucursalCategoria";
                        IList<CompraCompradorAnual> p2 = serviciosCompra.ObtenerComprasAnualesCompradorSucursalCategoria(where, ordenado, miles, excluir);

                        foreach (CompraCompradorAnual P in p2)
                        {
                            P.TotalSucursal = p2.Where(c => c.SucursalClave == P.SucursalClave).Sum(c => c.General);
                        }

                        // This variant orders by buyer name descending (Z to A) and then by
                        // branch. The branch totals computed above are not used for ordering.
                        p2 = p2.OrderByDescending(p => p.NombreComprador).ThenBy(c => c.SucursalClave).ToList();
                        parametrosImpresion.ListObject = p2;
                        break;
                }
            }
            else
            {
                // Variants 9, 10 and 11 share one block. The variant number is passed to the
                // service as text and is also appended to ExtraParams, so ordenado 1, false and
                // variant 10 give "1|False|10". The lineas filter is used only here.
                switch (ordenadoDespues)
                {
                    case 9:
                    case 10:
                    case 11:
                        {
                            parametrosImpresion.Titulo = titulo + " DEL " + anio;
                            parametrosImpresion.TipoReporte = "true";
                            parametrosImpresion.Hql = "";
                            parametrosImpresion.IsTotalesDetalles = "";
                            parametrosImpresion.NombrePantalla = "";
                            parametrosImpresion.NumeroCeros = "";
                            parametrosImpresion.ExtraParams = ordenado + "|" + saltoSucursal + "|" + ordenadoDespues;
                            parametrosImpresion.Entidad = "ComprasAcumuladasAnualesporMesProductoCantidad";
                            List<ComprasPorProductoProveedorCompradorAcumuladoAnualPorMes> registros = serviciosCompra.ReporteComprasAnualizadoPorProductoProveedorComprador(where, anio, ordenado.ToString(), lineas, ordenadoDespues.ToString(), excluir);


                            parametrosImpresion.ListObject = registros;
                            break;
                        }
                }
            }

            // The indexer overwrites any previous value. Only the DTO is stored, with the rows
            // inside its ListObject, instead of the separate list entry the first action writes.
            HttpContext.Session["ImpresionParametros"] = parametrosImpresion;
            // An empty body is returned; callers get the result from the session.
            return new JsonDataResult("");
        }
        #endregion

    }

}
