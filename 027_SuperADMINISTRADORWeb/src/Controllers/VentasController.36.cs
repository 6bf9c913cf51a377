/*
 * Builds the print parameters for the annual sales report by seller and leaves them in the session
 * under "ImpresionParametros". The value of ordenadoDespues chooses what is fetched: values below
 * 9, or 13, load one of several annual groupings from the sales service and post-process the rows,
 * while 9 to 12 request a month-by-month product report. Most groupings then stamp each row with a
 * branch total and reorder the list before storing it. The action returns an empty JSON result, so
 * the parameters travel only through the session.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using Spring.Context;
using log4net;
using Spring.Context.Support;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        #region "Ventas Anuales por Vendedor"

        /// <summary>
        /// Prepares the report but renders nothing. Values of ordenadoDespues of 14 or above, and
        /// values below 9 that match no case (such as 0), still store a parameters object in the
        /// session, but without Entidad or ListObject being set by this method.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosVentasAnualesVendedor(string where, string titulo, int ordenado, int ordenadoDespues, string anio, bool saltoSucursal, bool miles, bool aDetalleProductoCantidad, string lineas = "", string excluir = "")
        {
            var parametros = new ParametrosReporteDTO();
            // Services are looked up by name in the Spring.NET application context. The casts
            // throw if the registered object does not implement the expected interface.
            var IAppContext = ContextRegistry.GetContext();
            var serviciosVenta = (IServiciosVenta)IAppContext.GetObject("ServiciosVenta");
            var serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)IAppContext.GetObject("ServiciosBaseDatos");
            if (ordenadoDespues < 9 || ordenadoDespues == 13)
            {
                // The title joins the caller's text, " DEL " and the year string, so "VENTAS" with
                // anio "X" becomes "VENTAS DEL X".
                parametros.Titulo = titulo + " DEL " + anio;
                parametros.TipoReporte = "true";
                parametros.Hql = "";
                parametros.IsTotalesDetalles = "";
                parametros.NombrePantalla = "";
                parametros.NumeroCeros = "";
                // ExtraParams is a pipe-separated string of the sort option and the branch-break
                // flag. Because bool.ToString is used, ordenado 1 with saltoSucursal true gives
                // "1|True". Cases 3 and 4 overwrite it to add a third field.
                parametros.ExtraParams = ordenado.ToString() + "|" + saltoSucursal.ToString();
                switch (ordenadoDespues)
                {
                    case 1:
                        // Entidad names the report layout. Most cases reuse
                        // "VentasAnualesVendedor" and distinguish their data only through
                        // ListObject and ExtraParams.
                        parametros.Entidad = "VentasAnualesVendedor";
                        var ventasAnualesVendedor = serviciosVenta.ObtenerVentasAnualesVendedor(where, ordenado, miles, excluir);
                        foreach (var v in ventasAnualesVendedor)
                        {
                            // Each row gets the sum of General over every row with the same
                            // SucursalClave. With branch A rows of 100 and 50 and a branch B row
                            // of 70, both A rows get 150 and the B row gets 70. This is a
                            // quadratic scan, and it must finish before the sort below, which
                            // orders by this value.
                            v.TotalSucursal = ventasAnualesVendedor.Where(P => P.SucursalClave == v.SucursalClave).Sum(P => P.General).ToDecimal();
                        }
                        // Branches with the larger total come first. Within a branch, rows are
                        // ordered by TotalVendedor descending, and SucursalClave breaks ties so
                        // that rows of one branch stay together when totals are equal.
                        ventasAnualesVendedor = ventasAnualesVendedor.OrderByDescending(P => P.TotalSucursal).ThenByDescending(P => P.TotalVendedor).ThenBy(P => P.SucursalClave).ToList();
                        parametros.ListObject = ventasAnualesVendedor;
                        break;
                    case 2:
                        parametros.Entidad = "VentasAnualesVendedorCategoria";
                        var ventasAnualesVendedorCategoria = serviciosVenta.ObtenerVentasAnualesVendedorCategoria(where, ordenado, miles, excluir);
                        foreach (var v in ventasAnualesVendedorCategoria)
                        {
                            v.TotalSucursal = ventasAnualesVendedorCategoria.Where(P => P.SucursalClave == v.SucursalClave).Sum(P => P.General).ToDecimal();
                        }
                        // This ordering adds General descending, so the category rows of one
                        // seller are listed from largest to smallest.
                        ventasAnualesVendedorCategoria = ventasAnualesVendedorCategoria.OrderByDescending(P => P.TotalSucursal).ThenByDescending(P => P.TotalVendedor).ThenByDescending(P => P.General).ThenBy(P => P.SucursalClave).ToList();
                        parametros.ListObject = ventasAnualesVendedorCategoria;
                        break;
                    case 3:
                        // The third field "false" separates this category grouping from the branch
                        // grouping of case 4, which sends "true" and shares the same Entidad.
                        parametros.ExtraParams = ordenado.ToString() + "|" + saltoSucursal.ToString() + "|false";
                        parametros.Entidad = "VentasAnualesVendedor";
                        var ventasAnualesCategoria = serviciosVenta.ObtenerVentasAnualesCategoria(where, ordenado, miles, excluir);
                        foreach (var v in ventasAnualesCategoria)
                        {
                            v.TotalSucursal = ventasAnualesCategoria.Where(P => P.SucursalClave == v.SucursalClave).Sum(P => P.General).ToDecimal();
                        }
                        ventasAnualesCategoria = ventasAnualesCategoria.OrderByDescending(P => P.TotalSucursal).ThenBy(P => P.SucursalClave).ToList();
                        parametros.ListObject = ventasAnualesCategoria;
                        break;
                    case 4:
                        parametros.ExtraParams = ordenado.ToString() + "|" + saltoSucursal.ToString() + "|true";
                        parametros.Entidad = "VentasAnualesVendedor";
                        // Branch rows are passed on exactly as the service returns them, with no
                        // branch totals and no re-sorting.
                        var ventasAnualesSucursal = serviciosVenta.ObtenerVentasAnualesSucursal(where, ordenado, miles, excluir);
                        parametros.ListObject = ventasAnualesSucursal;
                        break;
                    case 5:
                        parametros.Entidad = "VentasAnualesVendedor";
                        var ventasAnualesCuentaVenta1 = serviciosVenta.ObtenerVentasAnualesCuentaVenta(where, ordenado, miles, excluir);
                        foreach (var v in ventasAnualesCuentaVenta1)
                        {
                            v.TotalSucursal = ventasAnualesCuentaVenta1.Where(P => P.SucursalClave == v.SucursalClave).Sum(P => P.General).ToDecimal();
                        }
                        ventasAnualesCuentaVenta1 = ventasAnualesCuentaVenta1.OrderByDescending(P => P.TotalSucursal).ThenByDescending(P => P.TotalVendedor).ThenBy(P => P.SucursalClave).ToList();
                        parametros.ListObject = ventasAnualesCuentaVenta1;
                        break;
                    case 6:
                        parametros.Entidad = "VentasAnualesVendedor";
                        var ventasAnualesCuentaVenta = serviciosVenta.ObtenerVentasAnualesCuentaVenta(where, ordenado, miles, excluir);
                        foreach (var v in ventasAnualesCuentaVenta)
                        {
                            v.TotalSucursal = ventasAnualesCuentaVenta.Where(P => P.SucursalClave == v.SucursalClave).Sum(P => P.General).ToDecimal();
                        }
                        // Rows are ordered by branch and then by the Orden field rather than by
                        // total. The two GroupBy calls that follow leave the list unchanged,
                        // because their results are not used.
                        ventasAnualesCuentaVenta = ventasAnualesCuentaVenta.OrderBy(P => P.SucursalClave).ThenBy(P => P.Orden).ToList();
                        ventasAnualesCuentaVenta.GroupBy(P => P.SucursalClave);
                        ventasAnualesCuentaVenta.GroupBy(P => P.Orden);
                        parametros.ListObject = ventasAnualesCuentaVenta;
                        break;
                    case 7:
                        parametros.Entidad = "VentasAnualesVendedor";
                        var ventasAnualesCliente = serviciosVenta.ObtenerVentasAnualesCliente(where, ordenado, miles, excluir);

                        // With ordenado 2, every row receives the grand total of General across
                        // the whole list. With rows of 100, 50 and 70, every row gets 220.
                        if (ordenado == 2)
                        {
                            var totalVendedor = ventasAnualesCliente.Sum(P => P.General).ToDecimal();
                            foreach (var v in ventasAnualesCliente)
                            {
                                v.TotalSucursal = totalVendedor;
                            }
                        }
                        else
                        {
                            // Otherwise the totals are computed once per distinct branch. Each row
                            // then takes the total from the single matching entry, so the Sum that
                            // follows returns just that entry's value.
                            var sucursales = ventasAnualesCliente.Select(f => f.SucursalClave).Distinct().ToList();
                            var sucursalesvendedores = new List<VentaVendedorAnual>();
                            foreach (var str in sucursales)
                            {
                                sucursalesvendedores.Add(new VentaVendedorAnual { SucursalClave = str, TotalSucursal = ventasAnualesCliente.Where(P => P.SucursalClave == str).Sum(P => P.General).ToDecimal() });
                            }
                            foreach (var v in ventasAnualesCliente)
                            {
                                v.TotalSucursal = sucursalesvendedores.Where(P => P.SucursalClave == v.SucursalClave).Sum(P => P.TotalSucursal);
                            }
                        }
                        ventasAnualesCliente = ventasAnualesCliente.OrderByDescending(P => P.TotalSucursal).ThenByDescending(P => P.TotalVendedor).ThenBy(P => P.SucursalClave).ToList();
                        parametros.ListObject = ventasAnualesCliente;
                        break;
                    case 8:
                        parametros.Entidad = "VentasAnualesVendedorSucursalCategoria";
                        var ventasAnualesVendedorSucursalCategoria = serviciosVenta.ObtenerVentasAnualesVendedorSucursalCategoria(where, ordenado, miles, excluir);
                        foreach (var v in ventasAnualesVendedorSucursalCategoria)
                        {
                            // Branch totals are stored on the rows here, but this case does not
                            // order by them.
                            v.TotalSucursal = ventasAnualesVendedorSucursalCategoria.Where(P => P.SucursalClave == v.SucursalClave).Sum(P => P.General).ToDecimal();
                        }
                        // Orders by seller name descending, which is reverse alphabetical order,
                        // and then by branch code ascending.
                        ventasAnualesVendedorSucursalCategoria = ventasAnualesVendedorSucursalCategoria.OrderByDescending(P => P.NombreVendedor).ThenBy(P => P.SucursalClave).ToList();
                        parametros.ListObject = ventasAnualesVendedorSucursalCategoria;
                        break;
                    case 13:
                        parametros.Entidad = "VentasAnualesVendedor";
                        var ventasAnualesTipoCliente = serviciosVenta.ObtenerVentasAnualesTipoCliente(where, ordenado, miles, excluir);
                        // The same two ways of filling totals as case 7: a grand total when
                        // ordenado is 2, and per-branch totals otherwise.
                        if (ordenado == 2)
                        {
                            var totalVendedor = ventasAnualesTipoCliente.Sum(P => P.General).ToDecimal();
                            foreach (var v in ventasAnualesTipoCliente)
                            {
                                v.TotalSucursal = totalVendedor;
                            }
                        }
                        else
                        {
                            var sucursales = ventasAnualesTipoCliente.Select(f => f.SucursalClave).Distinct().ToList();
                            var sucursalesvendedores = new List<VentaVendedorAnual>();
                            foreach (var str in sucursales)
                            {
                                sucursalesvendedores.Add(new VentaVendedorAnual { SucursalClave = str, TotalSucursal = ventasAnualesTipoCliente.Where(P => P.SucursalClave == str).Sum(P => P.General).ToDecimal() });
                            }
                            foreach (var v in ventasAnualesTipoCliente)
                            {
                                v.TotalSucursal = sucursalesvendedores.Where(P => P.SucursalClave == v.SucursalClave).Sum(P => P.TotalSucursal);
                            }
                        }
                        ventasAnualesTipoCliente = ventasAnualesTipoCliente.OrderByDescending(P => P.TotalSucursal).ThenByDescending(P => P.TotalVendedor).ThenBy(P => P.SucursalClave).ToList();
                        parametros.ListObject = ventasAnualesTipoCliente;
                        break;
                }
            }
            else if (ordenadoDespues == 9 || ordenadoDespues == 10 || ordenadoDespues == 11 || ordenadoDespues == 12)
            {
                parametros.Titulo = titulo + " DEL " + anio;
                parametros.TipoReporte = "true";
                parametros.Hql = "";
                parametros.IsTotalesDetalles = "";
                parametros.NombrePantalla = "";
                parametros.NumeroCeros = "";
                // Here the third ExtraParams field is ordenadoDespues itself, so ordenado 1,
                // saltoSucursal false and ordenadoDespues 10 give "1|False|10".
                parametros.ExtraParams = ordenado.ToString() + "|" + saltoSucursal.ToString() + "|" + ordenadoDespues.ToString();
                parametros.Entidad = "VentasAcumuladasAnualesporMesProductoCantidad";
                // The service receives the year, the sort option and ordenadoDespues as strings,
                // along with the optional lines filter. Its result is stored without further
                // processing.
                var acumuladoPorMes = serviciosVenta.ReporteVentasAnualizadoPorProductoClienteVendedor(where, anio, ordenado.ToString(), lineas, ordenadoDespues.ToString(), excluir);
                parametros.ListObject = acumuladoPorMes;
            }
            // The session entry is replaced on each call, so only the most recently prepared
            // parameters are kept.
            Session["ImpresionParametros"] = parametros;
            return new JsonDataResult("");
        }

        #endregion
    }
}
