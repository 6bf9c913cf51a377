// The receivables prints of 015 CuentasPorCobrar: the income of the period by line (IngresosdelPerdiodoCxC), the paid
// documents still with a balance (FacturasConSaldo) and the month by month control (ControlGlobal, also for the
// payables), through ServiciosMovimientoCXC; the customers' lists of PopupImpresionClientes (collection, header
// customers, sellers), through ServiciosCliente; the customers' average days of payment (PromedioPagos); left in the
// session for Reportes/Visualizador.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        /// <summary>The screen's array as the action receives it: its items, or the one string they were joined into with '|'.</summary>
        private static string[] Posiciones(string[] parametros)
        {
            return parametros.Length == 1 ? parametros[0].Split('|') : parametros;
        }

        /// <summary>
        /// The income of the period (as CuentasPorPagar/GuardarParametrosEgresosSL for the payables): from [0] to [1]
        /// (dd/MM/yyyy; [1] may be empty), accumulated [2] (1 week, 2 month, 3 year), title [3], the filter [5], the lines
        /// [10] ('*' between conditions), headings hidden [11], line [12] and subline [13]; report "INGRESO PERIODO".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosIngresosSL(string[] parametrosSL)
        {
            string[] p = Posiciones(parametrosSL);
            string fechaFin = p[1];
            string lineas = p[10].Replace('*', ',');
            IServiciosLinea serviciosLinea = (IServiciosLinea)ContextRegistry.GetContext().GetObject("ServiciosLinea");
            IList<Linea> listaLineas = serviciosLinea.ObtenerLineasReporte(lineas != "" ? " where " + lineas : "");
            return Impresion(p[3], "INGRESO PERIODO", new List<object>(ServiciosEstadoCuenta().ObtenerIngresosPeriodo(listaLineas, p[0], fechaFin, p[5], int.Parse(p[2]),
                p.Length > 12 ? p[12] : "", p.Length > 13 ? p[13] : "").Cast<object>()), p[2] + "|" + fechaFin + "|" + p[4], "Del " + p[0] + (fechaFin == "" ? "" : " al " + fechaFin), bool.Parse(p[11]));
        }

        /// <summary>
        /// The documents paid by customer payments that still keep a balance, issued from [1] to [2] (dd/MM/yyyy), title
        /// [0], content [3] (2 each document), order [4] (the screen's columns for 1 and 2; 3 customer and date, 5 concept,
        /// 6 payment method), a page a branch [8], the filter [9] (on mpd, mp, c, cxc, metp); report FacturasConSaldo.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosFacturasConSaldo(string[] parametrosSL)
        {
            string[] p = Posiciones(parametrosSL);
            string orden;
            switch (p[4])
            {
                case "3": orden = "c.nombre,mpd.fechaEmision,mpd.serie,mpd.folio"; break;
                case "5": orden = "mp.idConcepto,mpd.serie,mpd.folio"; break;
                case "6": orden = "metp.nombre,c.nombre,mpd.serie,mpd.folio"; break;
                default: orden = p[4]; break;
            }
            List<rptFacturasConSaldoEnt> lista = ServiciosEstadoCuenta().ObtenerFacturasConSaldo(p[1], p[2], p[9] ?? "", " order by e.clave,s.clave," + orden, p[3] == "2");
            return Impresion(p[0], "FacturasConSaldo", lista, p[3] + "|3|" + p[8].ToLower(), p[10]);
        }

        /// <summary>
        /// The global control (015 ControlGlobal; tipo 1 receivables, 2 payables): month by month the balance before,
        /// charges, credits and balance with their counts, of the movements that the filter hql (on det, the movement
        /// line) keeps; annualized, January to mesFin of anio; else the months of fechaInicio to fechaFin (dd/MM/yyyy)
        /// within the year of fechaFin. Report ControlGlobal.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosControlGlobal(string hql, string titulo, bool anualizado, string fechaInicio, string fechaFin, string mesFin, string anio, int tipo, string rangoFecha)
        {
            string filtro = (hql ?? "").Trim();
            if (filtro.StartsWith("and ", StringComparison.OrdinalIgnoreCase))
                filtro = " where " + filtro.Substring(4);
            IList<AcumuladoMensualCXC> meses;
            if (anualizado)
            {
                meses = ServiciosEstadoCuenta().ObtenerControlGlobalAnualizado(filtro, true, DateTime.Today, DateTime.Today, int.Parse(mesFin), int.Parse(anio), tipo);
                rangoFecha = "ENERO A " + CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(int.Parse(mesFin)).ToUpper() + " " + anio;
            }
            else
            {
                DateTime inicio = DateTime.ParseExact(fechaInicio, "dd/MM/yyyy", null), fin = DateTime.ParseExact(fechaFin, "dd/MM/yyyy", null);
                int primerMes = inicio.Year < fin.Year ? 1 : inicio.Month;
                meses = ServiciosEstadoCuenta().ObtenerControlGlobalAnualizado(filtro, false, inicio, fin, fin.Month, fin.Year, tipo)
                    .Where(m => int.Parse(m.NombreMes.Substring(0, 2)) >= primerMes).ToList();
            }
            return Impresion(titulo, "ControlGlobal", meses, "", rangoFecha);
        }

        /// <summary>The customers' collection list (content 4, collection, or 5, review): title [0], filter [1] (" where
        /// ..." on the customer), order [2] ("Numérico" by key, else by name); report ClientesCobranza.</summary>
        [SessionPerRequestFilter]
        public ActionResult ClientesCobranza(string[] parametrosSL)
        {
            string[] p = Posiciones(parametrosSL);
            return Impresion(p[0], "ClientesCobranza", ServiciosCliente().ObtenerClientesCobranza(p[1] ?? "", p[2]), p[3]);
        }

        /// <summary>The customers that have a header customer, with it (content 6); as ClientesCobranza.</summary>
        [SessionPerRequestFilter]
        public ActionResult ClientesCabeceras(string[] parametrosSL)
        {
            string[] p = Posiciones(parametrosSL);
            return Impresion(p[0], "ClientesCabeceras", ServiciosCliente().ObtenerClientesCabeceras(p[1] ?? "", p[2]), p[3]);
        }

        /// <summary>The customers with their seller and its branch (content 7); as ClientesCobranza.</summary>
        [SessionPerRequestFilter]
        public ActionResult ClientesVendedor(string[] parametrosSL)
        {
            string[] p = Posiciones(parametrosSL);
            return Impresion(p[0], "ClientesVendedor", ServiciosCliente().ObtenerClientesVendedor(p[1] ?? "", p[2]), p[3]);
        }

        private static IServiciosCliente ServiciosCliente()
        {
            return (IServiciosCliente)ContextRegistry.GetContext().GetObject("ServiciosCliente");
        }

        /// <summary>
        /// The customers' average days of payment (015 PromedioPagos): for each customer, the average of the days from the
        /// date of a charge to the date of each credit that pays it (the document the credit affects), of the credits that
        /// the filter hql keeps (without "where", on a the credit, movA its movement, c the charge, movC its movement, cli,
        /// emp, suc, cxc); filtrodias (" where diasPago between ...") and order (on claveCliente, nombreCliente, diasPago)
        /// apply to the averages. Report PromedioPago titled nombreReporte.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPromedioDiasPago(string hql, string nombreReporte, string order, string filtrodias)
        {
            string filtro = (hql ?? "").Replace("_amp_", "&").Trim();
            string sql = "select * from (select cli.clave as claveCliente, cli.nombre as nombreCliente, avg(datediff(day, movC.fecha, movA.fecha)) as diasPago"
                + " from tblMovimientosCXCDetalle a inner join tblMovimientosCXC movA on movA.id = a.idMovimientoCXC"
                + " inner join tblMovimientosCXCDetalle c on c.cargoAbono = 'C' and c.idCliente = a.idCliente and isnull(c.docuSerie, '') = isnull(a.docuAfectaSerie, '') and c.docuNumero = a.docuAfectaNumero and c.fechaCancelacion is null"
                + " inner join tblMovimientosCXC movC on movC.id = c.idMovimientoCXC inner join tblClientes cli on cli.id = a.idCliente"
                + " inner join tblEmpresas emp on emp.id = movA.idEmpresa inner join tblSucursales suc on suc.id = movA.idSucursal left join tblCuentasDeCuentasPorCobrar cxc on cxc.id = a.idcxc"
                + " where a.cargoAbono = 'A' and a.fechaCancelacion is null" + (filtro == "" ? "" : " and " + filtro)
                + " group by cli.clave, cli.nombre) promedios " + (filtrodias ?? "") + " " + (string.IsNullOrWhiteSpace(order) ? "order by claveCliente" : order);
            var baseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            var promedios = new List<PromedioPago>();
            foreach (System.Data.DataRow fila in baseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql).Rows)
                promedios.Add(new PromedioPago { ClaveCliente = Convert.ToInt32(fila[0]), NombreCliente = fila[1].ToString(), Promedio = (int)Math.Truncate(Convert.ToDecimal(fila[2])) });
            return Impresion((nombreReporte ?? "").Replace("_mas_", "+"), "PromedioPago", promedios);
        }

        /// <summary>Leaves the report (key entidad, its rows lista) in the session for Reportes/Visualizador.</summary>
        private ActionResult Impresion(string titulo, string entidad, object lista, string extra = "", string rango = "", bool ocultarEncabezados = false)
        {
            Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = titulo,
                TipoReporte = "true",
                Entidad = entidad,
                Hql = "",
                IsTotalesDetalles = "",
                OcultarEncabezados = ocultarEncabezados,
                NombrePantalla = "",
                NumeroCeros = "",
                Seleccion = "",
                Rango = rango,
                ExtraParams = extra
            });
            Session.Add("ImpresionListObject", lista);
            return new JsonDataResult("{success:true}");
        }
    }
}
