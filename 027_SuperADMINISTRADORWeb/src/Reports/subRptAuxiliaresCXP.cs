using System.Collections.Generic;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Movements of a supplier account (accounts payable) inside rptEstadodeCuenta and rptEstadodeCuentaAnualizado
    /// (catalogue type "2"). Its rows are the same Auxiliar rows (EstadodeCuenta.Auxiliar) and monthly totals
    /// (EstadodeCuenta.Mensuales) that the receivables ledger subRptAuxiliares prints, so it prints them with that
    /// report's layout and balance logic.
    /// </summary>
    public class subRptAuxiliaresCXP : subRptAuxiliares {
        /// <summary>
        /// The fourth argument (true from rptEstadodeCuenta, false from rptEstadodeCuentaAnualizado) has no known
        /// use in what the callers show; it is taken and not read.
        /// </summary>
        public subRptAuxiliaresCXP(string tipoCat, string saldoAnterior, string saldoActual, bool esEstadoCuenta, string tipo, bool anualizado, IList<AcumuladoMensualCXC> listAcumMensual, int mesInicio)
            : base(tipoCat, saldoAnterior, saldoActual, tipo, anualizado, listAcumMensual, mesInicio) {
        }
    }
}
