/*
 * Controller actions for the sales screens. Each action pulls its services by name from the Spring
 * application context on every call, then either returns JSON directly or prepares a print job. A
 * print job is prepared by storing a row list and a ParametrosReporteDTO in session under
 * "ImpresionListObject" and "ImpresionParametros", which a later request reads. Several actions
 * build SQL text by string substitution, run it through ObtenerDataTable, and map each result row
 * to a DTO by column position, so the order of the SQL columns and the mapping code must stay in
 * step.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Resources;
using System.Security.Cryptography;

using ClosedXML.Excel;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects;

using VelleLio.Base;
using VelleLio.Base.Data;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure;

using VelleLio.CFD;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Validation;
using SuperADMINISTRADOR.Web.Models;

using NHibernate;
using System.Web.UI.WebControls;
using log4net;

namespace SuperADMINISTRADOR.Web.Controllers
{
	public partial class VentasController : SuperAdminController
	{
        /// <summary>
        /// Builds the sales-by-line report and stores it in session for printing. It loads the line
        /// configuration, picks an SQL script by the value of ordenado, fills its placeholders, and
        /// counts how many of the seven columns are named. It then maps the rows, recomputes
        /// percentages for some modes, and sorts for mode 5. It returns success:false with a
        /// message when no configuration exists.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImprimirVentasPorLinea(string nombreReporte, string fechainicio, string fechaFin, bool miles, int ordenado, string filtro, string rangoFecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos serviciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            IServiciosConfiguracionVentasPorLinea servCVL = ctx.GetObject("ServiciosConfiguracionVentasPorLinea") as IServiciosConfiguracionVentasPorLinea;
            // Only the first configuration record is used. FirstOrDefault yields null when there
            // is none, which the check below turns into an error reply.
            ConfiguracionVentasPorLinea confvPorLinea = servCVL.FindAll().FirstOrDefault();

            // Starts at one per column (Columna1 to Columna7) and is decremented for each column
            // whose name equals "". For example, with Columna6 and Columna7 empty it ends at 5. A
            // null column name is not equal to "" and is still counted.
            int noSeleccionados = 7;
            if (confvPorLinea == null)
            {
                return new JsonDataResult("{success:false, message:'Primero debe de configurar las líneas'}");
            }

            IList<rptVentaPorLinea> lista = new List<rptVentaPorLinea>();
            string script = "";
            // Script choice: ordenado 3 or 4 uses the vendor/client script, 5 uses the
            // branch/client script, and every other value, including 1 and 6, uses the
            // branch/vendor/client script.
            if (ordenado == 3 || ordenado == 4)
            {
                script = serviciosBaseDatos.LeerArchivo(AppDomain.CurrentDomain.BaseDirectory + "Scripts\\Ventas\\VentasPorLinea\\VentasPorLineaVendorCliente.sql");
            }
            else if (ordenado == 5)
            {
                script = serviciosBaseDatos.LeerArchivo(AppDomain.CurrentDomain.BaseDirectory + "Scripts\\Ventas\\VentasPorLinea\\VentasPorLineaSucursalCliente.sql");
            }
            else
            {
                script = serviciosBaseDatos.LeerArchivo(AppDomain.CurrentDomain.BaseDirectory + "Scripts\\Ventas\\VentasPorLinea\\VentasPorLineaSucursalVendedorCliente.sql");
            }
            // The filter is meant to be appended to an existing where clause through @@filtros, so
            // it gets a leading " and ". When it is null or empty it is passed unchanged to
            // Replace, and a null replacement removes the placeholder.
            if (!string.IsNullOrEmpty(filtro))
            {
                filtro = " and " + filtro;
            }
            // Placeholders are replaced as plain text. The dates and filter go in exactly as
            // received, and @@EsMiles becomes "1" or "0" from the miles flag.
            script = script.Replace("@@fechaInicio", fechainicio).Replace("@@fechaFin", fechaFin).Replace("@@filtros", filtro).Replace("@@EsMiles", miles ? "1" : "0");
            script = script.Replace("@@linea1", confvPorLinea.Linea1).Replace("@@linea2", confvPorLinea.Linea2).Replace("@@linea3", confvPorLinea.Linea3).Replace(
                "@@linea4", confvPorLinea.Linea4).Replace("@@linea5", confvPorLinea.Linea5).Replace("@@linea6", confvPorLinea.Linea6 == "" ? "0" : confvPorLinea.Linea6.ToString()).Replace("@@linea7", confvPorLinea.Linea7 == "" ? "0" : confvPorLinea.Linea7.ToString());
            if (confvPorLinea.Columna7 == "")
            {
                noSeleccionados--;
            }
            if (confvPorLinea.Columna6 == "")
            {
                noSeleccionados--;
            }
            if (confvPorLinea.Columna5 == "")
            {
                noSeleccionados--;
            }
            if (confvPorLinea.Columna4 == "")
            {
                noSeleccionados--;
            }
            if (confvPorLinea.Columna3 == "")
            {
                noSeleccionados--;
            }
            if (confvPorLinea.Columna2 == "")
            {
                noSeleccionados--;
            }
            if (confvPorLinea.Columna1 == "")
            {
                noSeleccionados--;
            }

            DataTable result = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, script);
            foreach (DataRow dr in result.Rows)
            {
                lista.Add(
                    new rptVentaPorLinea()
                    {
                        NombreVendedor = dr[0].ToString(),
                        ClaveCliente = (int)dr[1],
                        NombreCliente = dr[2].ToString(),
                        Linea1 = (decimal)dr[3],
                        Linea2 = (decimal)dr[4],
                        Linea3 = (decimal)dr[5],
                        Linea4 = (decimal)dr[6],
                        Linea5 = (decimal)dr[7],
                        Linea6 = (decimal)dr[8],
                        Linea7 = (decimal)dr[9],
                        Total = (decimal)dr[10],
                        Porcentaje = (decimal)dr[11],
                        Otros = (decimal)dr[12],
                        NombreEmpresa = dr[13].ToString(),
                        NombreSucursal = dr[14].ToString()
                    }
                );
            }

            // For modes 1 and 3, each row's Porcentaje is replaced by its client's share of the
            // grand total. For example, client A with rows of 30 and 20 and client B with 50 gives
            // both A rows 50 and the B row 50. Each row rescans the whole list, so the work grows
            // with the square of the row count.
            if (ordenado == 3 || ordenado == 1)//por Coordinador o Sucursal
            {
                decimal sumatorio = lista.Sum(P => P.Total);
                foreach (var r in lista)
                {
                    decimal subtotal = lista.Where(P => P.NombreCliente == r.NombreCliente).Sum(P => P.Total);
                    r.Porcentaje = subtotal * 100m / sumatorio;
                }
            }

            // Mode 6 uses the same client-share calculation. An empty list never enters the loop.
            // A non-empty list whose totals add up to zero would throw DivideByZeroException.
            if (ordenado == 6)//clientes, sacar porcentaje global
            {
                decimal sumatorio = lista.Sum(P => P.Total);
                foreach (var r in lista)
                {
                    decimal subtotal = lista.Where(P => P.NombreCliente == r.NombreCliente).Sum(P => P.Total);
                    r.Porcentaje = subtotal * 100m / sumatorio;
                }
            }
            // Only mode 5 is reordered, highest Total first. All other modes keep the row order
            // returned by the script.
            if (ordenado == 5)
            {
                lista = lista.OrderByDescending(P => P.Total).Cast<rptVentaPorLinea>().ToList();
            }

            ParametrosReporteDTO paramsReporte = new ParametrosReporteDTO();
            // Adding the char ' ' inserts a single space between the report name and the date
            // range.
            paramsReporte.Titulo = nombreReporte + ' ' + rangoFecha;
            paramsReporte.TipoReporte = "true";
            paramsReporte.Entidad = "VentasPorLinea";
            paramsReporte.Hql = "";
            paramsReporte.IsTotalesDetalles = "";
            paramsReporte.NombrePantalla = "";
            // Packs the mode and the count of named columns as "mode|count", for example "5|6",
            // for the print step to read.
            paramsReporte.ExtraParams = ordenado.ToString() + "|" + noSeleccionados;
            // The whole configuration travels with the parameters so the printed column headers
            // can follow it.
            paramsReporte.ConfigVentaPorLinea = confvPorLinea;//Dependiendo del parámetro de la configuracón, esos datos son seleccionados
            paramsReporte.NumeroCeros = "";
            paramsReporte.Seleccion = "";
            paramsReporte.OcultarEncabezados = false;
            // Session.Add overwrites an existing key, so each print request replaces the data of
            // the previous one under these shared keys.
            Session.Add("ImpresionListObject", lista);
            Session.Add("ImpresionParametros", paramsReporte);
            // Only the flag is returned; the report data reaches the print step through session.
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Passes the company and the date text straight to the corte-global service, without
        /// parsing the date, and serializes the returned previous-balance list as JSON.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerSaldoAnteriorCorteGlobal(int idEmpresa, string fecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosCorteGlobal serviciosCorteGlobal = ctx.GetObject("ServiciosCorteGlobal") as IServiciosCorteGlobal;

            IList<SaldoAnteriorCorteGlobal> resultado = serviciosCorteGlobal.ObtenerSaldoAnterior(idEmpresa, fecha);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado, ""));
        }

        /// <summary>
        /// Prepares the fuel-log report for one vehicle and stores it in session under the same
        /// keys as the other print actions, so the most recent print request wins.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImprimirHistoricoCombustible(int idVehiculo, string fechainicio, string fechaFin, string titulo, string rangoFecha, bool order = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVehiculo servVeh = ctx.GetObject("ServiciosVehiculo") as IServiciosVehiculo;

            // The title arrives with "&" and "+" written as the tokens _ampersam_ and _mas_,
            // because both characters have special meaning in URL query strings. Here they are
            // turned back into the real characters.
            titulo = titulo.Replace("_ampersam_", "&").Replace("_mas_", "+");

            IList<LogCombustibleVehiculoDetalle> lista = servVeh.ObtenerLogCombustible(idVehiculo, fechainicio, fechaFin, order);

            ParametrosReporteDTO paramsReporte = new ParametrosReporteDTO();
            // The date range is appended with no separator, unlike the sales-by-line title.
            paramsReporte.Titulo = titulo + rangoFecha;
            paramsReporte.TipoReporte = "true";
            paramsReporte.Entidad = "LogCombustible";
            paramsReporte.Reporte = "LogCombustible";
            paramsReporte.Hql = "";
            paramsReporte.IsTotalesDetalles = "";
            paramsReporte.NombrePantalla = "";
            paramsReporte.ExtraParams = "";
            paramsReporte.NumeroCeros = "";
            paramsReporte.Seleccion = "";
            paramsReporte.OcultarEncabezados = false;

            Session.Add("ImpresionListObject", lista);
            Session.Add("ImpresionParametros", paramsReporte);
            // The reply body is empty; the caller picks up the report from session afterwards.
            return new JsonDataResult("");
        }

        /// <summary>
        /// Obtener precio especial en Ventas al indicar un articulo.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerPrecioEspecial(string clave, decimal cantidad, int idCliente)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloServicio serviciosArticuloServicio = ctx.GetObject("ServiciosArticuloServicio") as IServiciosArticuloServicio;
            // The service result is sent as its ToString text, not as serialized JSON.
            return new JsonDataResult(serviciosArticuloServicio.ObtenerPrecioEspecial(clave, cantidad, idCliente).ToString());
        }

        /// <summary>
        /// Registers a loyalty card typed at the point of sale. It requires a default card type to
        /// be configured for the company and branch, rejects a code that is already registered
        /// there, and otherwise saves a placeholder card.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RegistrarTarjetaPuntosDesdeVentas(string codigo, int idEmp, int idSuc)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosTarjetaDePuntos servicios = ctx.GetObject("ServiciosTarjetaDePuntos") as IServiciosTarjetaDePuntos;
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos serviciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos;
            IServiciosVenta serviciosVenta = ctx.GetObject("ServiciosVenta") as IServiciosVenta;

            // Reads the branch setting DiversosVentasTipoTarjeta inside the current NHibernate
            // transaction. A null or empty value becomes 0, meaning not configured.
            object idTarjeta = serviciosVenta.ObtenerDiversosEmpresaSucursal(idEmp, idSuc, "DiversosVentasTipoTarjeta", VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            // This parse runs before the try block, so a non-numeric setting raises
            // FormatException out of the action instead of producing the JSON error reply.
            int tarjetaDefault = idTarjeta != null && idTarjeta.ToString() != "" ? int.Parse(idTarjeta.ToString()) : 0;

            try
            {
                // Validation failures are thrown as exceptions so that the single catch below
                // turns them into a success:false reply that carries the message.
                if (tarjetaDefault == 0)
                {
                    throw new Exception("No se ha configurado el Tipo de Tarjeta predeterminado.");
                }
                bool esTarjetaRegistrada = servicios.ExisteTarjeta(codigo, idEmp, idSuc);
                if (esTarjetaRegistrada)
                {
                    throw new Exception("La tarjeta ya se encuentra registrada anteriormente, verifique.");
                }
                // The card is saved with only the data known at the register: company and branch
                // by Id, the code, country 1 named "Mexico", the default type and a placeholder
                // holder name.
                TarjetaDePuntos tarj = new TarjetaDePuntos();
                tarj.Empresa = new EmpresaDTO() { Id = idEmp };
                tarj.Sucursal = new SucursalDTO() { Id = idSuc };
                tarj.CodigoTarjeta = codigo;
                tarj.Direccion = new Direccion();
                tarj.Direccion.Pais = 1;
                tarj.Direccion.PaisNombre = "Mexico";
                tarj.TipoTarjeta = new TipoTarjetaParaPuntos() { Id = tarjetaDefault };
                tarj.NombrePersona = "Sin Nombre (Registrado desde VENTAS)";
                servicios.Save(tarj);
            }
            catch (Exception e)
            {
                // Any exception, including one from Save, ends here with its message embedded in
                // the reply.
                return new JsonDataResult("{success:false, message:'" + e.Message + "'}");
            }

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Lists the partial deliveries to the general cash box for one company and day. It uses
        /// two queries that split branches on the noAgruparEnCorte flag, where null counts as 0.
        /// Unflagged branches get one summed row per branch and delivery type; flagged branches get
        /// one row per delivery, labeled with the cashier.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDepositosAgrupados(int idEmpresa, string fecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            IList<DetalleEntregasParcialesaCajaGeneral> lista = new List<DetalleEntregasParcialesaCajaGeneral>();

            // The date is reformatted as yyyyMMdd to match SQL Server style 112, so the comparison
            // works at day level and ignores the time of c.fecha.
            string sql = string.Format(@"
                            select
                            c.idSucursal,
                            suc.clave,
                            suc.nombre,
                            cc.idTipo,
                            tep.clave,
                            tep.nombre,
                            sum(cc.importe)
                            from tblCortesCajaDesgloseEntregaParcial cc with(nolock) 
                            inner join tblCortesCajaGeneral c with(nolock) on c.id = cc.idCorteCaja
                            inner join tblTiposEntregasParciales tep with(nolock) on tep.id = cc.idTipo
                            inner join tblSucursales suc with(nolock) on suc.id = c.idSucursal
                            where c.idEmpresa = {0} and convert(varchar, c.fecha,112) = '{1}' and isnull(suc.noAgruparEnCorte,0) = 0
                            group by c.idSucursal, suc.clave, suc.nombre, cc.idTipo, tep.clave, tep.nombre", idEmpresa, Convert.ToDateTime(fecha).ToString("yyyyMMdd"));

            DataTable result = servBD.ObtenerDataTable(sm.cadenaConexion, sql);
            foreach (DataRow dr in result.Rows)
            {
                // Column 6 is sum(cc.importe) and is cast to decimal. Every grouped row gets the
                // fixed concept "Entregado Sucursal".
                lista.Add(new DetalleEntregasParcialesaCajaGeneral()
                {
                    Sucursal = new SucursalDTO { Id = (int)dr[0], Clave = (int)dr[1], Nombre = dr[2].ToString() },
                    Tipo = new TipoEntregaParcial { Id = (int)dr[3], Clave = (int)dr[4], Nombre = dr[5].ToString() },
                    Concepto = "Entregado Sucursal",
                    Fecha = Convert.ToDateTime(fecha),
                    Importe = (decimal)dr[6]
                });
            }

            // The group by clause sits inside an SQL comment, so each delivery of a flagged branch
            // comes back as its own row with the cashier name in column 6.
            sql = string.Format(@"
                            select
                            c.idSucursal,
                            suc.clave,
                            suc.nombre,
                            cc.idTipo,
                            tep.clave,
                            tep.nombre,
                            cajero.nombre,
                            cc.importe
                            from tblCortesCajaDesgloseEntregaParcial cc with(nolock)  
                            inner join tblCortesCajaGeneral c with(nolock) on c.id = cc.idCorteCaja
                            inner join tblTiposEntregasParciales tep with(nolock) on tep.id = cc.idTipo
                            inner join tblSucursales suc with(nolock) on suc.id = c.idSucursal
                            inner join tblUsuarios cajero with(nolock) on cajero.id = c.idCajero
                            where c.idEmpresa = {0} and convert(varchar, c.fecha,112) = '{1}' and isnull(suc.noAgruparEnCorte,0) = 1
                            --group by c.idSucursal, suc.clave, suc.nombre, cc.idTipo, tep.clave, tep.nombre,cajero.nombre", idEmpresa, Convert.ToDateTime(fecha).ToString("yyyyMMdd"));

            result = servBD.ObtenerDataTable(sm.cadenaConexion, sql);
            foreach (DataRow dr in result.Rows)
            {
                // The cashier name is used both as a prefix of the concept and as NombreCajera,
                // and the amount moves to column 7.
                lista.Add(new DetalleEntregasParcialesaCajaGeneral()
                {
                    Sucursal = new SucursalDTO { Id = (int)dr[0], Clave = (int)dr[1], Nombre = dr[2].ToString() },
                    Tipo = new TipoEntregaParcial { Id = (int)dr[3], Clave = (int)dr[4], Nombre = dr[5].ToString() },
                    Concepto = dr[6].ToString() + " Entregado Sucursal",
                    NombreCajera = dr[6].ToString(),
                    Fecha = Convert.ToDateTime(fecha),
                    Importe = (decimal)dr[7]
                });
            }

            // Merges both sets by branch Id. OrderBy is stable, and a branch appears in only one
            // query, so rows within a branch keep their query order.
            lista = lista.OrderBy(P => P.Sucursal.Id).Cast<DetalleEntregasParcialesaCajaGeneral>().ToList();

            ActionResult resultado = new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, ""));

            return resultado;
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionFacturaGlobal(int idEmpresa, int idSucursal)
        {
            IList<ConfiguracionGlobal> lista = new List<ConfiguracionGlobal>();

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBD = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            // A SELECT without FROM always returns exactly one row. Each subquery gives the first
            // matching value for the company and branch, or '' when the setting is missing, except
            // DiversosVentaNoImprimirAutFT, which defaults to 'false'.
            string sql = string.Format(@"
                        select (select isnull((select top 1 valor from tblConfiguracionGlobal with(nolock) where campo = 'DiversosVentaTicketCondicionPago' and idEmpresa = {0} and idSucursal = {1}),'')),
                        (select isnull((select top 1 valor from tblConfiguracionGlobal with(nolock) where campo = 'DiversosVentaTicketMetodoPago' and idEmpresa = {0} and idSucursal = {1}),'')),
                        (select isnull((select top 1 valor from tblConfiguracionGlobal with(nolock) where campo = 'DiversosVentaLeyendaFacuturaTickets' and idEmpresa = {0} and idSucursal = {1}),'')),
                        (select isnull((select top 1 valor from tblConfiguracionGlobal with(nolock) where campo = 'DiversosVentaBloquearFechahoraEmisionFT' and idEmpresa = {0} and idSucursal = {1}),'')),
                        (select isnull((select top 1 valor from tblConfiguracionGlobal with(nolock) where campo = 'DiversosVentaArticuloFacturaGlobal' and idEmpresa = {0} and idSucursal = {1}),'')),
                        (select isnull((select top 1 valor from tblConfiguracionGlobal with(nolock) where campo = 'DiversosVentaNoImprimirAutFT' and idEmpresa = {0} and idSucursal = {1}),'false'))
      ", idEmpresa, idSucursal);
            DataTable dt = serviciosBD.ObtenerDataTable(sm.cadenaConexion, sql);
            foreach (DataRow dr in dt.Rows)
            {
                // The six entries are built from columns 0 to 5 in the same order as the
                // subqueries. Reordering either side pairs values with the wrong Campo.
                lista.Add(new ConfiguracionGlobal()
                {
                    Campo = "DiversosVentaTicketCondicionPago",
                    Valor = dr[0].ToString(),
                    Empresa = new EmpresaDTO() { Id = idEmpresa },
                    Sucursal = new SucursalDTO() { Id = idSucursal },
                });
                lista.Add(new ConfiguracionGlobal()
                {
                    Campo = "DiversosVentaTicketMetodoPago",
                    Valor = dr[1].ToString(),
                    Empresa = new EmpresaDTO() { Id = idEmpresa },
                    Sucursal = new SucursalDTO() { Id = idSucursal },
                });
                lista.Add(new ConfiguracionGlobal()
                {
                    Campo = "DiversosVentaLeyendaFacuturaTickets",
                    Valor = dr[2].ToString(),
                    Empresa = new EmpresaDTO() { Id = idEmpresa },
                    Sucursal = new SucursalDTO() { Id = idSucursal },
                });
                lista.Add(new ConfiguracionGlobal()
                {
                    Campo = "DiversosVentaBloquearFechahoraEmisionFT",
                    Valor = dr[3].ToString(),
                    Empresa = new EmpresaDTO() { Id = idEmpresa },
                    Sucursal = new SucursalDTO() { Id = idSucursal },
                });
                lista.Add(new ConfiguracionGlobal()
                {
                    Campo = "DiversosVentaArticuloFacturaGlobal",
                    Valor = dr[4].ToString(),
                    Empresa = new EmpresaDTO() { Id = idEmpresa },
                    Sucursal = new SucursalDTO() { Id = idSucursal },
                });
                lista.Add(new ConfiguracionGlobal()
                {
                    Campo = "DiversosVentaNoImprimirAutFT",
                    Valor = dr[5].ToString(),
                    Empresa = new EmpresaDTO() { Id = idEmpresa },
                    Sucursal = new SucursalDTO() { Id = idSucursal },
                });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, string.Empty));
        }

        #region Diversios

        /// <summary>
        /// Returns six branch settings as one pipe-delimited string, with an empty slot for any
        /// setting that is missing. For example, values A, missing, B, C, D, E give "A||B|C|D|E|".
        /// Clients split by position, so the order in campos must not change. This set includes
        /// DiversosVentasImprimirMatrizPuntos, which ObtenerConfiguracionFacturaGlobal does not
        /// return.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult BuscarConfiguracionFacturaTickets(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal servConfGlobal = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            string res = "";
            string campos = "DiversosVentaLeyendaFacuturaTickets,DiversosVentaTicketCondicionPago,DiversosVentaTicketMetodoPago,DiversosVentaBloquearFechahoraEmisionFT,DiversosVentasImprimirMatrizPuntos,DiversosVentaNoImprimirAutFT";
            int i = 0;
            // The list is split again on each pass; it always yields six names.
            while (i < campos.Split(',').Count())
            {
                // Each setting is looked up separately by Campo, company Id and branch Id, giving
                // one service call per name.
                ConfiguracionGlobal dato = servConfGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { campos.Split(',')[i].ToString(), idEmpresa, idSucursal });
                if (dato != null)
                {
                    res += dato.Valor + "|";
                }
                else
                {
                    res += "|";
                }
                i++;
            }
            // TrimEnd with no arguments removes only whitespace, so the trailing '|' after the
            // sixth value stays in the result.
            res = res.TrimEnd();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(res, string.Empty));
        }

        #endregion

        /// <summary>
        /// Parses the date text with Convert.ToDateTime under the server culture, then returns the
        /// cashier's credit details for the given voucher type as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDetallesCredito(int idEmpresa, int idSucursal, int idCajero, string fecha, int tipoComp)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCorteCajaGeneral servCC = ctx.GetObject("ServiciosCorteCajaGeneral") as IServiciosCorteCajaGeneral;
            IList<CorteCajaDetalleCredito> lista = servCC.ObtenerDetallesCredito(idEmpresa, idSucursal, idCajero, Convert.ToDateTime(fecha), tipoComp);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, ""));
        }

        /// <summary>
        /// Same lookup pattern as ObtenerDetallesCredito, without a voucher type, and returns the
        /// cashier's cash credit notes for the day.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDetallesNotasCreditoContado(int idEmpresa, int idSucursal, int idCajero, string fecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCorteCajaGeneral servCC = ctx.GetObject("ServiciosCorteCajaGeneral") as IServiciosCorteCajaGeneral;
            IList<CorteCajaDetalleNotaCreditoContado> lista = servCC.ObtenerDetallesNotasCreditoContado(idEmpresa, idSucursal, idCajero, Convert.ToDateTime(fecha));
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, ""));
        }
    }
}
