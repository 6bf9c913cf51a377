/*
 * Builds the summary line shown in each TipoPolizaId group header of this subreport. On every
 * group header format it takes the bound DataSource as a list of dynamic rows, keeps rows whose
 * TipoPolizaId equals the hidden txtTipoPolizaIdValue box, and writes gaps in the Numero sequence,
 * Numero values shared by several CapturaPolizaId, and the count of distinct CapturaPolizaId into
 * txtPolizasNoCapturadas and txtTipoPolizaId.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports {
    public partial class subrptVerificadorPolizas : DataDynamics.ActiveReports.ActiveReport {
        public subrptVerificadorPolizas() {
            InitializeComponent();
        }

        private void detail_Format(object sender, EventArgs e) {
        }

        private void ghTipoPoliza_Format(object sender, EventArgs e) {
            // The current group's id is read from the hidden txtTipoPolizaIdValue box, which is
            // bound to TipoPolizaId.
            IList<dynamic> data = (IList<dynamic>)DataSource;

            if(data != null) {
                // Extraer los Id de pólizas de la colección para verificar posibles faltantes
                List<int> polizas1 = data.Where(f => (f.TipoPolizaId == Convert.ToInt32(txtTipoPolizaIdValue.Value))).OrderBy(f => f.Numero).Select(f => (int) f.Numero).Distinct().ToList();
                List<int> polizas2 = data.Where(f => (f.TipoPolizaId == Convert.ToInt32(txtTipoPolizaIdValue.Value))).OrderBy(f => f.Numero).Select(f => (int) f.CapturaPolizaId)
                        .Distinct().ToList();

                // Iterar de manera iterativa comparando faltantes
                List<int> faltantes = new List<int>();

                // Walks every number from the smallest to the largest Numero; for example, Numero
                // 3, 4 and 7 yield gaps 5 and 6.
                for(int i = polizas1[0]; i < polizas1[polizas1.Count - 1] + 1; i++) {
                    if(polizas1.Where(f => f == i).ToList().Count == 0) {
                        faltantes.Add(i);
                    }
                }

                // Mostrar las pólizas no capturadas
                txtPolizasNoCapturadas.Value = faltantes.Count > 0 && faltantes.Count < 200 ? faltantes.Count.ToString("#,##0") + " Póliza(s) no capturada(s) (" + string.Join(",", faltantes.ToArray()) +
                        ").     " : "";

                // Verificar duplicadas
                List<dynamic> pd = new List<dynamic>();
                List<int> duplicadas = new List<int>();

                foreach(int idPoliza in polizas2) {
                    // Takes the first distinct Numero recorded for each captured poliza id.
                    int numero = data.Where(f => f.TipoPolizaId == Convert.ToInt32(txtTipoPolizaIdValue.Value) && f.CapturaPolizaId == idPoliza).Select(f => (int) f.Numero).Distinct().ToList()[0];
                    pd.Add(new { idPoliza, ClavePoliza = numero });
                }

                foreach(var item in pd) {
                    // A Numero is added once when two or more ids share it; for example, ids 10
                    // and 11 both with Numero 5 give {5}.
                    if(pd.Where(f => f.ClavePoliza == item.ClavePoliza).ToList().Count > 1 && duplicadas.Where(f => f == item.ClavePoliza).ToList().Count == 0) {
                        duplicadas.Add(item.ClavePoliza);
                    }
                }

                // Appends the duplicate text after the gap text; both are suppressed when there
                // are 200 or more gaps.
                txtPolizasNoCapturadas.Value = duplicadas.Count > 0 && faltantes.Count < 200 ? txtPolizasNoCapturadas.Value.ToString() + duplicadas.Count.ToString("#,##0") + " Póliza(s) Duplicada(s) (" +
                        string.Join(",", duplicadas.ToArray()) + ").     " : txtPolizasNoCapturadas.Value.ToString();

                /*Mostrar la cantidad de pólizas por Id de tipo de póliza*/
                txtTipoPolizaId.Value = data.Where(f => (f.TipoPolizaId == Convert.ToInt32(txtTipoPolizaIdValue.Value))).Select(f => (f.CapturaPolizaId)).Distinct().ToList().Count.ToString("#,##0");
            }
        }
    }
}
