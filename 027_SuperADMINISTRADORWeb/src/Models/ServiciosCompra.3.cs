/*
 * Turns a comma-separated filter text into a parenthesised condition on one property. Plain
 * numbers are gathered into a single "in" list and "a-b" items become "between" ranges, all joined
 * with "or". Every value is reparsed as a decimal and rewritten in invariant form, and anything
 * that fails to parse is dropped.
 */
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Retenciones.Core;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
        /// <summary>
        /// Example: propiedad "x" and filtro "1,3,5-9" give an "in (1,3)" clause, then "or", then
        /// "between 5 and 9", all inside one pair of parentheses. If either argument is null or
        /// empty, the result is an empty string.
        /// </summary>
        private string FiltroQuery(string propiedad, string filtro)
        {
            var condiciones = new StringBuilder();
            if (!string.IsNullOrEmpty(propiedad) && !string.IsNullOrEmpty(filtro))
            {
                string valoresIN = this.ObtenerFiltrosIN(filtro);
                List<string> valoresBETWEEN = this.ObtenerFiltrosBetween(filtro);
                // Puts "or" before every clause except the first, whether that first clause is the
                // "in" list or a range.
                bool tieneOr = false;
                condiciones.Append("( ");
                if (!string.IsNullOrEmpty(valoresIN))
                {
                    condiciones.Append(string.Format(" {0} in ({1}) ", propiedad, valoresIN));
                    tieneOr = true;
                }
                foreach (string valorBETWEEN in valoresBETWEEN)
                {
                    if (tieneOr)
                        condiciones.Append(" or ");
                    condiciones.Append(string.Format(" {0} between {1} ", propiedad, valorBETWEEN));
                    tieneOr = true;
                }
                condiciones.Append(") ");
            }

            return condiciones.ToString();
        }

        private string ObtenerFiltrosIN(string filtro)
        {
            var filtros = new StringBuilder();
            string[] separador = filtro.Split(',');
            for (var i = 0; i < separador.Length; i++)
            {
                string valor = separador[i];
                string numero;
                // Items holding '-' are left to ObtenerFiltrosBetween, so a range never lands in
                // the "in" list.
                if (!valor.Contains('-') && EsValorNumerico(valor, out numero))
                {
                    filtros.Append(numero + ",");
                }
            }
            // Drops the trailing comma, e.g. "1,3," becomes "1,3".
            if (filtros.Length > 1)
            {
                filtros.Remove(filtros.Length - 1, 1);
            }
            return filtros.ToString();
        }

        private List<string> ObtenerFiltrosBetween(string filtro)
        {
            var filtros = new List<string>();
            if (filtro.Contains('-'))
            {
                string[] separador = filtro.Split(',');
                foreach (string valor in separador)
                {
                    if (valor.Contains('-'))
                    {
                        string[] valores;
                        valores = valor.Split('-');
                        string desde;
                        string hasta;
                        // Only the first two parts of a split item are used, so "1-2-3" gives the
                        // range 1 to 2. An item such as "5-" fails to parse and is skipped.
                        if (EsValorNumerico(valores[0], out desde) && EsValorNumerico(valores[1], out hasta))
                        {
                            filtros.Add(string.Format("{0} and {1}", desde, hasta));
                        }
                    }
                }
            }
            return filtros;
        }

        private static bool EsValorNumerico(string valor, out string numero)
        {
            decimal resultado;
            // NumberStyles.AllowDecimalPoint rejects signs and thousands separators. Surrounding
            // spaces are removed by Trim first.
            if (valor != null && decimal.TryParse(valor.Trim(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out resultado))
            {
                numero = resultado.ToString(CultureInfo.InvariantCulture);
                return true;
            }
            numero = null;
            return false;
        }
    }
}
