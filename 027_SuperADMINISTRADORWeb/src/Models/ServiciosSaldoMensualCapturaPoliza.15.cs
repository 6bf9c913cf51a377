/*
 * Splits comma-separated filter strings into plain values for an IN list and "a and b" pairs for
 * BETWEEN ranges. It also defines predicates that select accounts and monthly balances by
 * electronic-accounting visibility, level, child count and SAT grouping code.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosSaldoMensualCapturaPoliza :
        ServiciosBarraBotones<SaldoMensualCapturaPoliza, int>, IServiciosSaldoMensualCapturaPoliza
    {
        #region Helpers

        /// <summary>
        /// Returns the filter unchanged when it has no dash; otherwise it keeps only the dash-free
        /// items, so "1,3-5,7" gives "1,7".
        /// </summary>
        private string ObtenerFiltrosIN(string filtro)
        {
            StringBuilder resultado = new StringBuilder();

            if (!filtro.Contains('-'))
            {
                resultado.Append(filtro);
            }
            else
            {
                foreach (var item in filtro.Split(','))
                {
                    if (!item.Contains('-')) resultado.Append(item + ",");
                }

                // Removes the trailing comma that the loop leaves after the last kept item.
                if (resultado.Length > 1) resultado.Remove(resultado.Length - 1, 1);
            }

            return resultado.ToString();
        }

        /// <summary>
        /// Returns an empty list when the filter has no dash; each dashed item becomes "a and b"
        /// from its first two parts, so "1,3-5" gives ["3 and 5"].
        /// </summary>
        private List<string> ObtenerFiltrosBetween(string filtro)
        {
            List<string> resultado = new List<string>();

            if (filtro.Contains('-'))
            {
                foreach (var item in filtro.Split(','))
                {
                    if (item.Contains('-'))
                    {
                        string[] _item = item.Split('-');
                        resultado.Add(string.Format("{0} and {1}", _item[0], _item[1]));
                    }
                }
            }

            return resultado;
        }

        #endregion

        #region Reporte Auxiliar de Contabilidad Electronica

        private static bool EsCuentaVisibleContabilidadElectronica(CuentaContable f) => !f.NoMostrarContabilidadElectronica;

        /// <summary>
        /// Matches leaf accounts, meaning those with no children, that lack a SAT grouping code.
        /// </summary>
        private static bool EsCuentaHojaSinAgrupadorSAT(CuentaContable f) => f.NumeroHijos == 0 && f.CodigoAgrupadorSATRender == null;

        private static bool EsCuentaNivelMenorATres(CuentaContable f) => f.NumeroNivel < 3;

        /// <summary>
        /// Matches level-2 accounts or leaf accounts, in either case only when they lack a SAT
        /// grouping code.
        /// </summary>
        private static bool EsCuentaNivelDosUHojaSinAgrupadorSAT(CuentaContable f) => (f.NumeroNivel == 2 || f.NumeroHijos == 0) && f.CodigoAgrupadorSATRender == null;

        /// <summary>
        /// Checks visibility through the balance's account, so that account must be loaded.
        /// </summary>
        private static bool EsSaldoVisibleContabilidadElectronica(SaldoMensualCapturaPoliza f) => !f.CuentaContable.NoMostrarContabilidadElectronica;

        private static bool EsSaldoNivelMenorATres(SaldoMensualCapturaPoliza f) => f.CuentaContable.NumeroNivel < 3;
        #endregion
    }
}
