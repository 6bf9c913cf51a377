/*
 * Builds HTML text into StringBuilders the caller passes in, for lists of available items and of
 * yearly budgets. FormatoDisponibles appends one labelled entry and returns a per-line counter
 * that the caller must pass back on its next call. FormatoPresupuestos writes a titled line only
 * when at least one budget has a positive annual amount.
 */
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;
using System.Collections;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public abstract class EntidadBase
    {
        public int FormatoDisponibles(StringBuilder sbDisponibles, int countDispobible, Disponible _disponible, int numeroDisponible)
        {
            // A null item leaves the counter unchanged, so it adds no text and does not push
            // toward a line break.
            if (_disponible != null)
            {
                // Two entries fit on a line: counter 0→1→2, then the third call writes <br>,
                // resets, and returns 1.
                if (countDispobible == 2)
                {
                    sbDisponibles.Append(@"<br>");
                    countDispobible = 0;
                }
                sbDisponibles.Append(string.Format(@"Disponible {0}:&nbsp;{1}&nbsp;&nbsp;", numeroDisponible, _disponible.Nombre));
                countDispobible++;
            }
            return countDispobible;
        }
        public void FormatoPresupuestos(StringBuilder sb, IList<Presupuesto> Presupuestos,string titulo)
        {
            if (Presupuestos != null && Presupuestos.Count > 0)
            {
                bool escribir = false;
                StringBuilder sbBudget = new StringBuilder();

                int clave;

                foreach (Presupuesto _presupuesto in Presupuestos)
                {
                    // Reset for each budget so that one without a table prints 0 instead of the
                    // previous budget's key.
                    clave = 0;
                    if (_presupuesto.TablaPresupuestoAnual != null)
                    {
                        clave =_presupuesto.TablaPresupuestoAnual.Clave;
                    }
                    if (_presupuesto.PresupuestoAnual>0)
                    {
                        sbBudget.Append(string.Format("{0} {1} {2} &nbsp;", _presupuesto.Anio,  _presupuesto.PresupuestoAnual,clave));
                        escribir = true;
                    }
                }
                // Entries are buffered separately so the title and trailing break appear only if
                // some entry was written.
                if (escribir)
                {
                    sb.Append(titulo);
                    sb.Append(sbBudget.ToString());
                    sb.Append(@"<br>");
                }
            }


        }
    }
}
