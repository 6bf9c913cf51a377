/*
 * Before the group prints, sums each tax field across the bound rows, hides any tax column whose
 * total is not positive, and moves the later columns left by 0.75 for each column hidden so far. A
 * hidden-column counter links the steps, so each shift loop counts every column hidden before it,
 * and the order of the checks decides how far each control moves.
 */
using System;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioCompras : DataDynamics.ActiveReports.ActiveReport
	{
		private void groupEtiquetas_BeforePrint(object sender, EventArgs e)
        {
            // Rows are read as dynamic, so property names are resolved at run time; in every sum a
            // null tax field counts as zero.
            var t =(System.Collections.Generic.List<dynamic>)this.DataSource;
            int contadorTraslados = 0;
            Decimal totalIeps =0m;
			bool VariosIeps = false;
            Decimal totalIva = t.Sum(p => p.IVA != null ? (Decimal)p.IVA : 0);
            if (totalIva>0)
            {
                // Despite its name, this sums IEPSTrasladado; together with the IEPS flag below,
                // it decides where the IVA label sits.
                Decimal ivaRetenido = t.Sum(p => p.IEPSTrasladado != null ? (Decimal)p.IEPSTrasladado : 0);
                for (int i = 0; i < t.Count; i++)
                {
                    if (t[i].TipoIeps == "IEPS")
                    {
						VariosIeps = true;
                        // Overwritten on each match, so totalIeps ends as the SubTotalIeps of the
                        // last row whose TipoIeps is "IEPS".
                        totalIeps  = t[i].SubTotalIeps;
                    }
                }
                if (ivaRetenido > 0 || VariosIeps)
                {
                    this.lblIva.Location =new System.Drawing.PointF(this.lblIva.Location.X+0, this.lblIva.Location.Y);
                }
                else
                {
                    // With no IEPS total and no IEPS row, the IVA label moves 0.75 left instead of
                    // keeping its place.
                    this.lblIva.Location = new System.Drawing.PointF(this.lblIva.Location.X -0.75F, this.lblIva.Location.Y);
                }
            }
            else
            {
                this.lblIva.Visible = false;
                contadorTraslados=contadorTraslados+1;
            }

            Decimal totalIeps2 = t.Sum(p => p.IEPSTrasladado != null ? (Decimal)p.IEPSTrasladado : 0);
            // VariosIeps can only be true when IVA was positive, because the flag is set only
            // inside that branch.
            if (totalIeps2>0 || VariosIeps)
            {

                totalIeps2 = totalIeps2 + totalIeps;
            }
            else
            {
                this.textBox23.Visible = false;
                contadorTraslados=contadorTraslados + 1;
            }
            // Example: with IVA and IEPS both hidden the count is 2, so textBox24 moves 1.5 left.
            for (int i = 0; i < contadorTraslados; i++)
            {
                this.textBox24.Location = new System.Drawing.PointF(this.textBox24.Location.X - 0.75F, this.textBox24.Location.Y);
            }

            Decimal LocalTrasladado = t.Sum(p => p.ImpuestoLocal != null ? (Decimal)p.ImpuestoLocal : 0);
            if (LocalTrasladado>0)
            {

            }
            else
            {
                this.textBox24.Visible = false;
                contadorTraslados=contadorTraslados + 1;
            }
            // The count is cumulative: if local tax is also hidden it becomes 3, and textBox25
            // moves 2.25 left.
            for (int i = 0; i < contadorTraslados; i++)
            {
                this.textBox25.Location = new System.Drawing.PointF(this.textBox25.Location.X - 0.75F, this.textBox25.Location.Y);
            }

            Decimal ISRRetenido = t.Sum(p => p.ISRRetenido != null ? (Decimal)p.ISRRetenido : 0);
            if (ISRRetenido>0)
            {

            }
            else
            {
                this.textBox25.Visible=false;
                contadorTraslados=contadorTraslados + 1;
            }
            for (int i = 0; i < contadorTraslados; i++)
            {
                this.textBox26.Location = new System.Drawing.PointF(this.textBox26.Location.X - 0.75F, this.textBox26.Location.Y);
            }

            Decimal IvaRetenido = t.Sum(p => p.IVARetenido != null ? (Decimal)p.IVARetenido : 0);
            if (IvaRetenido>0)
            {

            }
            else
            {
                this.textBox26.Visible = false;
                contadorTraslados=contadorTraslados + 1;
            }
            // The total and purchase columns move by the full count, at most five, because each of
            // the five checks adds one at most.
            for (int i = 0; i < contadorTraslados; i++)
            {
                this.lblTotal.Location = new System.Drawing.PointF(this.lblTotal.Location.X - 0.75F, this.lblTotal.Location.Y);
                this.lblCpra.Location = new System.Drawing.PointF(this.lblCpra.Location.X - 0.75F, this.lblCpra.Location.Y);
                this.textBox111.Location = new System.Drawing.PointF(this.textBox111.Location.X - 0.75F, this.textBox111.Location.Y);
                this.textBox110.Location = new System.Drawing.PointF(this.textBox110.Location.X - 0.75F, this.textBox110.Location.Y);
            }
        }
    }
}
