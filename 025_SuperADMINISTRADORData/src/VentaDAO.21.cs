/*
 * Maps raw report rows to VentaBono objects, builds filter text from comma-separated key lists,
 * and queries sales through the current NHibernate session. FiltroQuery asks ObtenerFiltrosIN for
 * the plain keys and ObtenerFiltrosBetween for the "a-b" ranges, and both pass every value through
 * NormalizarClave. BuscarVentasPorEmpresaSucursal does not use the filter helpers and builds its
 * conditions with Criteria restrictions instead.
 */
using System;
using System.Linq;
using NHibernate.Criterion;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using System.Data;
using System.Globalization;
using System.Text;
namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, long>, IVentaDAO
    {
        #region Private

        /// <summary>
        /// Reads columns by position, 0 to 16, so the row's column order must match these indexes.
        /// A null column makes ToString throw, and text that does not parse makes the Convert calls
        /// throw.
        /// </summary>
        private VentaBono ObtenerBonoVenta(object[] item, rptVentasBonosUI rptParametros)
        {
            VentaBono i = new VentaBono
            {
                VentaId = Convert.ToInt32(item.GetValue(0).ToString()),
                VendedorId = Convert.ToInt32(item.GetValue(1).ToString()),
                VendedorClave = Convert.ToInt32(item.GetValue(2).ToString()),
                VendedorNombre = item.GetValue(3).ToString(),
                EmpresaId = Convert.ToInt32(item.GetValue(4).ToString()),
                EmpresaClave = Convert.ToInt32(item.GetValue(5).ToString()),
                EmpresaNombre = item.GetValue(6).ToString(),
                SucursalId = Convert.ToInt32(item.GetValue(7).ToString()),
                SucursalClave = Convert.ToInt32(item.GetValue(8).ToString()),
                SucursalNombre = item.GetValue(9).ToString(),
                FechaEmision = Convert.ToDateTime(item.GetValue(10)),
                Serie = item.GetValue(11).ToString(),
                Folio = Convert.ToInt32(item.GetValue(12).ToString()),
                ClienteId = Convert.ToInt32(item.GetValue(13).ToString()),
                ClienteClave = Convert.ToInt32(item.GetValue(14).ToString()),
                ClienteNombre = item.GetValue(15).ToString(),
                Subtotal = Convert.ToDecimal(item.GetValue(16).ToString())
            };

            return i;
        }

        /// <summary>
        /// Joins the IN list and each between clause with "or" inside parentheses. For example,
        /// propiedad "c.Clave" with filtro "1,3,5-9" gives "( c.Clave in (1,3) or c.Clave between 5
        /// and 9 )", with extra spaces.
        /// </summary>
        private string FiltroQuery(string propiedad, string filtro)
        {
            StringBuilder queryadd = new StringBuilder();
            if (!string.IsNullOrEmpty(propiedad) || !string.IsNullOrEmpty(propiedad))
            {
                var key = this.ObtenerFiltrosIN(filtro);
                var between = this.ObtenerFiltrosBetween(filtro);
                bool conor = false;
                queryadd.Append("( ");
                // The "or" flag is set only once a clause has been written, so the first clause
                // never gets a leading "or".
                if (!string.IsNullOrEmpty(key))
                {
                    queryadd.Append(string.Format(" {0} in ({1}) ", propiedad, key));
                    conor = true;
                }
                foreach (string item in between)
                {
                    if (conor)
                        queryadd.Append(" or ");
                    queryadd.Append(string.Format(" {0} between {1} ", propiedad, item));
                    conor = true;
                }
                queryadd.Append(") ");
            }
            return queryadd.ToString();
        }

        private string ObtenerFiltrosIN(string filtro)
        {
            StringBuilder strQueryIN = new StringBuilder();
            // When the list holds a range, only the entries without a dash are kept here. The
            // ranges are left to ObtenerFiltrosBetween.
            if (filtro.Contains('-'))
            {
                string[] filtros = filtro.Split(',');
                foreach (string item in filtros)
                {
                    if (!item.Contains('-'))
                    {
                        strQueryIN.Append(this.NormalizarClave(item) + ",");
                    }
                }
                // Drops the trailing comma that each appended key leaves behind.
                if (strQueryIN.Length > 1)
                    strQueryIN.Remove(strQueryIN.Length - 1, 1);
            }
            else if (filtro.Length > 0)
                strQueryIN.Append(string.Join(",", filtro.Split(',').Select(this.NormalizarClave).ToArray()));

            return strQueryIN.ToString();
        }

        /// <summary>
        /// Parses with the invariant culture and writes the number back out, so " 007 " becomes
        /// "7". Non-numeric text throws instead of reaching the query text.
        /// </summary>
        private string NormalizarClave(string valor)
        {
            return long.Parse(valor.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        private List<string> ObtenerFiltrosBetween(string filtro)
        {
            List<string> strBetweens = new List<string>();
            if (filtro.Contains('-'))
            {
                string[] filtros = filtro.Split(',');
                foreach (string item in filtros)
                {
                    if (item.Contains('-'))
                    {
                        // Uses only the first two parts of "a-b", so "5-9" becomes "5 and 9".
                        var valore = item.Split('-');
                        strBetweens.Add(string.Format("{0} and {1}", this.NormalizarClave(valore[0]), this.NormalizarClave(valore[1])));
                    }
                }
            }
            return strBetweens;
        }
        #endregion

        public List<Venta> BuscarVentasPorEmpresaSucursal(DateTime fechainicial, DateTime fechaFinal, int empresa, int sucursal, string serie)
        {
            // Both date bounds are inclusive, and the company and branch are matched by their Id.
            var criteria = _sf.GetCurrentSession().CreateCriteria(typeof(Venta))
                .Add(Restrictions.Ge("FechaEmision", fechainicial))
              .Add(Restrictions.Le("FechaEmision", fechaFinal))
              .Add(Restrictions.Eq("Empresa.Id", empresa))
              .Add(Restrictions.Eq("Sucursal.Id", sucursal));

            // A null or empty serie matches sales whose Serie is either an empty string or null.
            if (string.IsNullOrEmpty(serie))
            {
                var or = Restrictions.Or(Restrictions.Eq("Serie", ""), Restrictions.IsNull("Serie"));
                criteria.Add(or);
            }
            else
            {
                criteria.Add(Restrictions.Eq("Serie", serie));
            }

            // Leaves out sales whose Total is negative.
            criteria.Add(Restrictions.Ge("Total", decimal.Parse("0")));
            return criteria.List().Cast<Venta>().ToList();
        }
    }
}
