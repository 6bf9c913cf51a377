/*
 * Turns one row of a commission report query, given as an object array, into a ComisionVenta by
 * reading columns in a fixed positional order. Each value is passed through ToString and then
 * parsed with Convert, so a null cell throws, and decimal and date text is parsed with the current
 * culture. The report parameters decide whether a four-column supervisor block is present, which
 * shifts every later column by four.
 */
using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, long>, IVentaDAO
    {
		#region Metodos Especializados
        /// <summary>
        /// Expects 40 columns when OrdenadoPor2 is 1 and 36 otherwise, and reads them strictly by
        /// index, so the query's select list must keep this exact order.
        /// </summary>
        private ComisionVenta ObtenerComisionVenta(object[] item, rptComisionesVentas rptParametros)
        {
            // Columns 0 to 13 never move, whatever the report options are.
            ComisionVenta comision = new ComisionVenta()
           {
                IdVenta = Convert.ToInt64(item.GetValue(0).ToString()),
                IdVentaDetalle = Convert.ToInt64(item.GetValue(1).ToString()),
                UsuarioId = Convert.ToInt32(item.GetValue(2).ToString()),
                UsuarioClave = Convert.ToInt32(item.GetValue(3).ToString()),
                UsuarioNombre = item.GetValue(4).ToString(),
                PerfilId = Convert.ToInt32(item.GetValue(5).ToString()),
                PerfilClave = Convert.ToInt32(item.GetValue(6).ToString()),
                PerfilNombre = item.GetValue(7).ToString(),
                TipoArticuloId = Convert.ToInt32(item.GetValue(8).ToString()),
                TipoArticuloClave = Convert.ToInt32(item.GetValue(9).ToString()),
                TipoArticuloNombre = item.GetValue(10).ToString(),
                TipoMoneda = item.GetValue(11).ToString(),
                TipoCambio = Convert.ToDecimal(item.GetValue(12).ToString()),
                IdComisionVentaGenerada = Convert.ToInt32(item.GetValue(13).ToString())
            };
            // Running offset of the last column read; each later block reads from i + 1 onward and
            // then advances i by its width.
            int i = 13;

            // Only this grouping option adds the supervisor columns, at indexes 14 to 17.
            if (rptParametros.OrdenadoPor2 == 1)
            {
                comision.SupervisorId = Convert.ToInt32(item.GetValue(i + 1).ToString());

                // A supervisor id of zero or less means the sale has none, so the next three
                // columns are not read at all.
                if (comision.SupervisorId > 0)
                {
                    comision.SupervisorClave = Convert.ToInt32(item.GetValue(i + 2).ToString());
                    comision.SupervisorNombre = item.GetValue(i + 3).ToString();
                    comision.SupervisorComision = Convert.ToDecimal(item.GetValue(i + 4).ToString());
                }
                else
                {
                    comision.SupervisorClave = 0;
                    comision.SupervisorNombre = "Sin Supervisor";
                    comision.SupervisorComision = 0;
                }
                // Advances past all four supervisor columns even when the last three were skipped,
                // giving i = 17.
                i += 4;
            }

            // Company and branch follow at 14 to 19 without a supervisor, or at 18 to 23 with one.
            comision.EmpresaId = Convert.ToInt32(item.GetValue(i + 1).ToString());
            comision.EmpresaClave = Convert.ToInt32(item.GetValue(i + 2).ToString());
            comision.EmpresaNombre = item.GetValue(i + 3).ToString();
            comision.SucursalId = Convert.ToInt32(item.GetValue(i + 4).ToString());
            comision.SucursalClave = Convert.ToInt32(item.GetValue(i + 5).ToString());
            comision.SucursalNombre = item.GetValue(i + 6).ToString();
            // Leaves i at 19 or 23, the last branch column.
            i += 6;

            // Account, document, client and article fields take the next thirteen columns, for
            // example 20 to 32 when there is no supervisor.
            comision.CuentaVentaId = Convert.ToInt32(item.GetValue(i + 1).ToString());
            comision.CuentaVentaClave = Convert.ToInt32(item.GetValue(i + 2).ToString());
            comision.CuentaVentaNombre = item.GetValue(i + 3).ToString();
            comision.FechaEmision = Convert.ToDateTime(item.GetValue(i + 4).ToString());
            comision.Serie = item.GetValue(i + 5).ToString();
            comision.Folio = Convert.ToInt32(item.GetValue(i + 6).ToString());
            comision.ClienteClave = Convert.ToInt32(item.GetValue(i + 7).ToString());
            comision.ClienteNombre = item.GetValue(i + 8).ToString();
            comision.ArticuloId = Convert.ToInt32(item.GetValue(i + 9).ToString());
            comision.ArticuloClave = item.GetValue(i + 10).ToString();
            comision.ArticuloNombre = item.GetValue(i + 11).ToString();
            comision.Cantidad = Convert.ToDecimal(item.GetValue(i + 12).ToString());
            comision.PrecioBase = Convert.ToDecimal(item.GetValue(i + 13).ToString());
            i += 13;

            // The payment and percentage columns come last, ending at index 39 or 43, so a shorter
            // row throws before Comision is set.
            comision.SubTotal = Convert.ToDecimal(item.GetValue(i + 1).ToString());
            comision.FechaPago = Convert.ToDateTime(item.GetValue(i + 2).ToString());
            comision.Dias = Convert.ToDecimal(item.GetValue(i + 3).ToString());
            comision.PorcentajeBase = Convert.ToDecimal(item.GetValue(i + 4).ToString());
            comision.PorcentajeDias = Convert.ToDecimal(item.GetValue(i + 5).ToString());
            comision.PorcentajeAplicable = Convert.ToDecimal(item.GetValue(i + 6).ToString());
            comision.Comision = Convert.ToDecimal(item.GetValue(i + 7).ToString());

            return comision;
        }
		#endregion
	}
}
