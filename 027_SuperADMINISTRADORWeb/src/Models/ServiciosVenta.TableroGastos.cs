using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta
    {
        /// <summary>
        /// The home page's expense board of a company on a day (dd-MM-yyyy): its expenses (tblGastos not dropped, by their
        /// date, before VAT) against the branches' monthly expense budgets (tblAsignacionesPresupuestosGastosSucursales).
        /// </summary>
        private static TableroGastos TableroGastosEmpresa(int idEmpresa, string fecha)
        {
            return ArmarTableroGastos(idEmpresa, fecha, "select g.idSucursal, g.fecha, isnull(g.subtotal, 0) as importe from tblGastos g where g.idEmpresa = @empresa and g.baja is null", true);
        }

        /// <summary>
        /// An expense board: origen selects the company's (@empresa) expenses as idSucursal, fecha and importe. The year's and
        /// month's expenses up to the day, the previous year's up to the same day and whole, the previous month's; the
        /// year's and month's budgets (none when conPresupuesto is false) and what was spent of them in percent (100 with
        /// no budget); the month's forecast (its spending so far over the days gone, times the month's days); and a row
        /// per branch with a budget or expenses in the month.
        /// </summary>
        internal static TableroGastos ArmarTableroGastos(int idEmpresa, string fecha, string origen, bool conPresupuesto)
        {
            DateTime dia = DateTime.ParseExact(fecha, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            DateTime inicioAnio = new DateTime(dia.Year, 1, 1), inicioMes = new DateTime(dia.Year, dia.Month, 1);
            var gastos = new List<Tuple<int, DateTime, decimal>>();
            var presupuestos = new List<Tuple<int, int, decimal>>();
            var sucursales = new Dictionary<int, string>();
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(new SessionManager().currentDataBase);
            using (var cmd = new SqlCommand("select isnull(x.idSucursal, 0), x.fecha, x.importe from (" + origen + ") x where x.fecha >= @desde and x.fecha < @hasta", t.Connection, t))
            {
                cmd.Parameters.AddWithValue("@empresa", idEmpresa);
                cmd.Parameters.AddWithValue("@desde", inicioAnio.AddYears(-1));
                cmd.Parameters.AddWithValue("@hasta", dia.AddDays(1));
                using (SqlDataReader dr = cmd.ExecuteReader())
                    while (dr.Read())
                        gastos.Add(Tuple.Create(dr.GetInt32(0), dr.GetDateTime(1).Date, Convert.ToDecimal(dr.GetValue(2))));
            }
            using (var cmd = new SqlCommand(@"select d.idSucursal, m.clave, d.presupuesto from tblAsignacionesPresupuestosGastosSucursales a
                    inner join tblAsignacionesPresupuestosGastosSucursalesDetalle d on d.idAsignacionPresupuesto = a.id inner join tblMeses m on m.id = a.idMes
                    where a.idEmpresa = @empresa and a.anio = @anio", t.Connection, t))
            {
                cmd.Parameters.AddWithValue("@empresa", idEmpresa);
                cmd.Parameters.AddWithValue("@anio", dia.Year);
                using (SqlDataReader dr = cmd.ExecuteReader())
                    while (dr.Read() && conPresupuesto)
                        presupuestos.Add(Tuple.Create(dr.IsDBNull(0) ? 0 : dr.GetInt32(0), dr.GetInt32(1), dr.GetDecimal(2)));
            }
            using (var cmd = new SqlCommand("select id, nombre from tblSucursales where idEmpresa = @empresa order by clave", t.Connection, t))
            {
                cmd.Parameters.AddWithValue("@empresa", idEmpresa);
                using (SqlDataReader dr = cmd.ExecuteReader())
                    while (dr.Read())
                        sucursales[dr.GetInt32(0)] = dr.GetString(1);
            }
            Func<DateTime, DateTime, int?, decimal> suma = (desde, hasta, sucursal) =>
                gastos.Where(g => g.Item2 >= desde && g.Item2 <= hasta && (sucursal == null || g.Item1 == sucursal)).Sum(g => g.Item3);
            Func<decimal, decimal, decimal> cumplido = (gasto, presupuesto) => presupuesto > 0 ? Math.Round(gasto / presupuesto * 100, 2) : 100;
            Func<decimal, decimal> pronostico = gasto => Math.Round(gasto / dia.Day * DateTime.DaysInMonth(dia.Year, dia.Month), 2);
            var tablero = new TableroGastos
            {
                GastosAnioActual = suma(inicioAnio, dia, null),
                GastosAnioAnterior = suma(inicioAnio.AddYears(-1), dia.AddYears(-1), null),
                GastosAnioAnteriorCompleto = suma(inicioAnio.AddYears(-1), inicioAnio.AddDays(-1), null),
                GastosMesActual = suma(inicioMes, dia, null),
                GastosMesAnterior = suma(inicioMes.AddMonths(-1), inicioMes.AddDays(-1), null),
                PresuPuestoAnual = presupuestos.Sum(p => p.Item3),
                PresupuestoMensual = presupuestos.Where(p => p.Item2 == dia.Month).Sum(p => p.Item3),
                GastosSucursales = new List<AcumuladoGastosSucursal>()
            };
            tablero.PorcentajeCumplidoAnioActual = cumplido(tablero.GastosAnioActual, tablero.PresuPuestoAnual);
            tablero.PorcentajeCumplidoMensual = cumplido(tablero.GastosMesActual, tablero.PresupuestoMensual);
            tablero.PronosticoMensual = pronostico(tablero.GastosMesActual);
            foreach (var sucursal in sucursales)
            {
                decimal gasto = suma(inicioMes, dia, sucursal.Key);
                decimal presupuesto = presupuestos.Where(p => p.Item1 == sucursal.Key && p.Item2 == dia.Month).Sum(p => p.Item3);
                if (gasto != 0 || presupuesto != 0)
                    tablero.GastosSucursales.Add(new AcumuladoGastosSucursal
                    {
                        Sucursal = sucursal.Value, Presupuesto = presupuesto, Gasto = gasto, Cumplido = cumplido(gasto, presupuesto), Pronostico = pronostico(gasto)
                    });
            }
            return tablero;
        }
    }
}
