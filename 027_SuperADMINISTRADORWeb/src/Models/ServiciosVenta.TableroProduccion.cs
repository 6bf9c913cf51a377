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
        /// The home page's production board of a company on a day (dd-MM-yyyy): the quantity of its finished, not cancelled
        /// production (tblProduccionUnitaria by its date) in the year and month up to the day, and in the previous year (to the
        /// same day, and whole) and month; the year's goals (tblProduccionMetaPronosticoAnual, one row a year, mes1..mes12);
        /// the forecasts (so far over the days gone, times the year's / month's days) and the percentages (0 with no goal).
        /// </summary>
        public TableroProduccion ObtenerAcumuladoProduccionTablero(int idEmpresa, string fecha)
        {
            DateTime dia = DateTime.ParseExact(fecha, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            DateTime inicioAnio = new DateTime(dia.Year, 1, 1), inicioMes = new DateTime(dia.Year, dia.Month, 1);
            var produccion = new List<Tuple<DateTime, decimal>>();
            var metas = new decimal[12];
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(new SessionManager().currentDataBase);
            using (var cmd = new SqlCommand("select fecha, cantidad from tblProduccionUnitaria where idEmpresa = @empresa and terminada = 1 and fechaCancelada is null and fecha >= @desde and fecha < @hasta", t.Connection, t))
            {
                cmd.Parameters.AddWithValue("@empresa", idEmpresa);
                cmd.Parameters.AddWithValue("@desde", inicioAnio.AddYears(-1));
                cmd.Parameters.AddWithValue("@hasta", dia.AddDays(1));
                using (SqlDataReader dr = cmd.ExecuteReader())
                    while (dr.Read())
                        produccion.Add(Tuple.Create(dr.GetDateTime(0).Date, dr.GetDecimal(1)));
            }
            using (var cmd = new SqlCommand("select mes1, mes2, mes3, mes4, mes5, mes6, mes7, mes8, mes9, mes10, mes11, mes12 from tblProduccionMetaPronosticoAnual where anio = @anio", t.Connection, t))
            {
                cmd.Parameters.AddWithValue("@anio", dia.Year);
                using (SqlDataReader dr = cmd.ExecuteReader())
                    while (dr.Read())
                        for (int m = 0; m < 12; m++)
                            metas[m] += dr.GetDecimal(m);
            }
            Func<DateTime, DateTime, decimal> suma = (desde, hasta) => produccion.Where(p => p.Item1 >= desde && p.Item1 <= hasta).Sum(p => p.Item2);
            Func<decimal, decimal, decimal> porcentaje = (valor, meta) => meta > 0 ? Math.Round(valor / meta * 100, 2) : 0;
            var tablero = new TableroProduccion
            {
                ProduccionAnioActual = suma(inicioAnio, dia),
                ProduccionAnioAnterior = suma(inicioAnio.AddYears(-1), dia.AddYears(-1)),
                ProduccionAnioAnteriorCompleto = suma(inicioAnio.AddYears(-1), inicioAnio.AddDays(-1)),
                ProduccionMesActual = suma(inicioMes, dia),
                ProduccionMesAnterior = suma(inicioMes.AddMonths(-1), inicioMes.AddDays(-1)),
                MetaAnual = metas.Sum(),
                MetaMensual = metas[dia.Month - 1]
            };
            tablero.PronosticoAnual = Math.Round(tablero.ProduccionAnioActual / dia.DayOfYear * (DateTime.IsLeapYear(dia.Year) ? 366 : 365), 2);
            tablero.PronosticoMensual = Math.Round(tablero.ProduccionMesActual / dia.Day * DateTime.DaysInMonth(dia.Year, dia.Month), 2);
            tablero.PorcentajeCumplidoAnioActual = porcentaje(tablero.ProduccionAnioActual, tablero.MetaAnual);
            tablero.PorcentajePronosticoMetaAnual = porcentaje(tablero.PronosticoAnual, tablero.MetaAnual);
            tablero.PorcentajeCumplidoMensual = porcentaje(tablero.ProduccionMesActual, tablero.MetaMensual);
            tablero.PorcentajePronosticoMetaMensual = porcentaje(tablero.PronosticoMensual, tablero.MetaMensual);
            return tablero;
        }
    }
}
