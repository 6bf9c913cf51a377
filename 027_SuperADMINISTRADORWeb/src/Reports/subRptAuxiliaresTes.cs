using System.Collections.Generic;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Movements of a treasury account inside rptEstadodeCuentaTes and rptEstadodeCuentaAnualizadoTes. Its rows are
    /// Auxiliar rows (EstadodeCuentaTes.Auxiliar), as in the receivables ledger subRptAuxiliares, whose layout and
    /// balance logic it uses; the treasury monthly totals (AcumuladoMensualTesoreria) carry the same fields as
    /// AcumuladoMensualCXC and are handed over as such.
    /// </summary>
    public class subRptAuxiliaresTes : subRptAuxiliares {
        public subRptAuxiliaresTes(string tipoCat, string saldoAnterior, string saldoActual, string tipo, bool anualizado, IList<AcumuladoMensualTesoreria> listAcumMensual, int mesInicio)
            : base(tipoCat, saldoAnterior, saldoActual, tipo, anualizado, ComoCXC(listAcumMensual), mesInicio) {
        }

        private static IList<AcumuladoMensualCXC> ComoCXC(IList<AcumuladoMensualTesoreria> lista) {
            if (lista == null)
                return null;
            IList<AcumuladoMensualCXC> meses = new List<AcumuladoMensualCXC>();
            foreach (AcumuladoMensualTesoreria a in lista) {
                meses.Add(new AcumuladoMensualCXC {
                    NombreMes = a.NombreMes,
                    NumeroRegistrosSaldoAnterior = a.NumeroRegistrosSaldoAnterior,
                    SaldoAnterior = a.SaldoAnterior,
                    NumeroCargos = a.NumeroCargos,
                    Cargos = a.Cargos,
                    NumeroAbonos = a.NumeroAbonos,
                    Abonos = a.Abonos,
                    NumeroRegistrosSaldoActual = a.NumeroRegistrosSaldoActual,
                    SaldoActual = a.SaldoActual
                });
            }
            return meses;
        }
    }
}
