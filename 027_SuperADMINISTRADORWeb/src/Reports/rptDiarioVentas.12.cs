/*
 * Hides the tax columns of a daily sales report that have no amounts across the whole data source,
 * and slides the remaining columns left to close the gaps. Three BeforePrint handlers cover the
 * label group, the detail section and the client-family group. Each one casts DataSource to a list
 * of DiarioVenta and sums IVA, IEPSTrasladado, ImpuestoLocal, ISRRetenido and IVARetenidoTot. When
 * a sum is zero (or not positive) the handler hides the matching control. A running count of
 * hidden columns sets how far each later control moves, 0.85 per hidden column, so the order of
 * the checks fixes the layout.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;


    public partial class rptDiarioVentas : ActiveReport {

        private void groupEtiquetas_BeforePrint(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if DataSource is anything other than an IList
            // of DiarioVenta; an empty list gives every Sum a value of zero.
            IList<Core.DiarioVenta> resIncapacidad = (IList<Core.DiarioVenta>)this.DataSource;

            // Counts the columns hidden so far; each control to the right of a hidden one moves
            // 0.85 left per count.
            int NoDatos = 0;

            decimal sumaIeps = 0;
            bool tieneIEPS = false;

            decimal sumImpuesto = resIncapacidad.Sum(p => p.IVA);
            if (sumImpuesto != 0)
            {
                decimal sumieps = resIncapacidad.Sum(p => p.IEPSTrasladado);
                // After the loop, sumaIeps holds the SubTotalIeps of the last record whose
                // TipoIeps is "IEPS". tieneIEPS is true if any such record exists, even when
                // IEPSTrasladado sums to zero.
                List<Core.DiarioVenta> lisIEPS = resIncapacidad.Where(P => P.TipoIeps == "IEPS").Cast<Core.DiarioVenta>().ToList();
                foreach (Core.DiarioVenta item in lisIEPS)
                {
                    if (item.TipoIeps == "IEPS")
                    {
                        tieneIEPS = true;
                        sumaIeps = item.SubTotalIeps;
                    }
                }

                // With IEPS present, lblIva keeps its X. Without it, lblIva moves 0.85 left into
                // the IEPS slot, and NoDatos is not raised.
                if (sumieps > 0 || tieneIEPS)
                {
                    this.lblIva.Location = new PointF(this.lblIva.Location.X + 0f, this.lblIva.Location.Y);
                }
                else
                {
                    this.lblIva.Location = new PointF(this.lblIva.Location.X - 0.85f, this.lblIva.Location.Y);
                }
            }
            else
            {
                // When IVA totals zero, the label is hidden and counted, so every later column
                // shifts left to cover its slot.
                this.lblIva.Visible = false;
                NoDatos++;
            }

            decimal sumaT = resIncapacidad.Sum(p => p.IEPSTrasladado);
            // The IEPS column counts as present if the IEPSTrasladado total is positive or any
            // record is typed "IEPS".
            if (sumaT > 0 || tieneIEPS)
            {
                sumaT += sumaIeps;
            }
            else
            {
                this.textBox23.Visible = false;
                NoDatos++;
            }

            // Example: with IVA and IEPS both zero, NoDatos is 2, so textBox24 moves 1.7 left.
            for (int i = 0; i < NoDatos; i++)
            {
                // Each shift is relative to the control's current Location, so a further run of
                // the handler moves it again from where the last run left it.
                this.textBox24.Location = new PointF(this.textBox24.Location.X - 0.85f, this.textBox24.Location.Y);
            }

            decimal sumaTotalImpLocal = resIncapacidad.Sum(p => p.ImpuestoLocal);
            if (sumaTotalImpLocal > 0)
            {

            }
            else
            {
                this.textBox24.Visible = false;
                NoDatos++;
            }

            // The count now includes textBox24 if it was hidden, so each loop shifts a control by
            // all hidden columns before it, not only the latest one.
            for (int i = 0; i < NoDatos; i++)
            {
                this.textBox25.Location = new PointF(this.textBox25.Location.X - 0.85f, this.textBox25.Location.Y);
            }

            decimal sumaTotalISRR = resIncapacidad.Sum(p => p.ISRRetenido);
            if (sumaTotalISRR > 0)
            {

            }
            else
            {
                this.textBox25.Visible = false;
                NoDatos++;
            }

            for (int i = 0; i < NoDatos; i++)
            {
                this.textBox26.Location = new PointF(this.textBox26.Location.X - 0.85f, this.textBox26.Location.Y);
            }

            decimal sumaTotalIVARet = resIncapacidad.Sum(p => p.IVARetenidoTot);
            if (sumaTotalIVARet > 0)
            {

            }
            else
            {
                this.textBox26.Visible = false;
                NoDatos++;
            }

            // The total and sale labels and their text boxes move together by the final count;
            // with all five tax columns empty that is 5 × 0.85 = 4.25.
            for (int i = 0; i < NoDatos; i++)
            {
                this.lblTotal.Location = new PointF(this.lblTotal.Location.X - 0.85f, this.lblTotal.Location.Y);
                this.lblVta.Location = new PointF(this.lblVta.Location.X - 0.85f, this.lblVta.Location.Y);
                this.lblNVta.Location = new PointF(this.lblNVta.Location.X - 0.85f, this.lblNVta.Location.Y);
                this.txtTotalEnc.Location = new PointF(this.txtTotalEnc.Location.X - 0.85f, this.txtTotalEnc.Location.Y);
                this.txtVta.Location = new PointF(this.txtVta.Location.X - 0.85f, this.txtVta.Location.Y);
                this.txtNVta.Location = new PointF(this.txtNVta.Location.X - 0.85f, this.txtNVta.Location.Y);
            }
        }

        /// <summary>
        /// Applies the same column hiding to the detail row's text boxes, using totals over the
        /// whole data source rather than the current record.
        /// </summary>
        private void detail_BeforePrint(object sender, EventArgs e)
        {
            IList<Core.DiarioVenta> resIncapacidad = (IList<Core.DiarioVenta>)this.DataSource;

            int NoDatos = 0;

            decimal sumImpuesto = resIncapacidad.Sum(p => p.IVA);
            if (sumImpuesto == 0)
            {
                // When IVA sums to zero over a non-empty list, the column hides only if the first
                // record's IVA is also zero. A zero sum from offsetting values with a nonzero
                // first record keeps it visible.
                if (resIncapacidad.Count > 0)
                {
                    if (resIncapacidad[0].IVA == 0)
                    {
                        this.lblIva.Visible = false;
                        NoDatos++;
                        this.txtIVA.Visible = false;
                    }
                }
                else
                {
                    // An empty list hides the IVA column outright.
                    this.lblIva.Visible = false;
                    NoDatos++;
                    this.txtIVA.Visible = false;
                }
            }
            decimal sumaIeps = resIncapacidad.Sum(p => p.IEPSTrasladado);
            if (sumaIeps == 0)
            {
                this.txtIEPS.Visible = false;
                NoDatos++;
            }
            // txtIVA and txtImpLocal shift by the count of IVA and IEPS columns hidden so far;
            // txtIVA moves even when it has just been hidden.
            for (int i = 0; i < NoDatos; i++)
            {
                this.txtIVA.Location = new PointF(this.txtIVA.Location.X - 0.85f, this.txtIVA.Location.Y);
                this.txtImpLocal.Location = new PointF(this.txtImpLocal.Location.X - 0.85f, this.txtImpLocal.Location.Y);
            }
            decimal sumaTotalImpLocal = resIncapacidad.Sum(p => p.ImpuestoLocal);
            if (sumaTotalImpLocal == 0)
            {
                this.txtImpLocal.Visible = false;
                NoDatos++;
            }
            // txtISRRet moves by every column hidden before it, including txtImpLocal if its total
            // was zero.
            for (int i = 0; i < NoDatos; i++)
            {
                this.txtISRRet.Location = new PointF(this.txtISRRet.Location.X - 0.85f, this.txtISRRet.Location.Y);
            }
            decimal sumaTotalISRR = resIncapacidad.Sum(p => p.ISRRetenido);
            if (sumaTotalISRR == 0)
            {
                this.txtISRRet.Visible = false;
                NoDatos++;
            }
            for (int i = 0; i < NoDatos; i++)
            {
                this.txtIVARet.Location = new PointF(this.txtIVARet.Location.X - 0.85f, this.txtIVARet.Location.Y);
            }
            decimal sumaTotalIVARet = resIncapacidad.Sum(p => p.IVARetenidoTot);
            if (sumaTotalIVARet == 0)
            {
                this.txtIVARet.Visible = false;
                NoDatos++;
            }
            // The total and sale text boxes follow the final count, matching the header labels
            // moved in groupEtiquetas_BeforePrint.
            for (int i = 0; i < NoDatos; i++)
            {
                this.txtTotalEnc.Location = new PointF(this.txtTotalEnc.Location.X - 0.85f, this.txtTotalEnc.Location.Y);
                this.txtVta.Location = new PointF(this.txtVta.Location.X - 0.85f, this.txtVta.Location.Y);
                this.txtNVta.Location = new PointF(this.txtNVta.Location.X - 0.85f, this.txtNVta.Location.Y);
            }
        }

        /// <summary>
        /// Hides and shifts the client-family group's total boxes, using &lt;= 0 so negative totals
        /// hide a column too.
        /// </summary>
        private void groupGrupoFamiliaCliente_BeforePrint(object sender, EventArgs e)
        {
            IList<Core.DiarioVenta> resIncapacidad = (IList<Core.DiarioVenta>)this.DataSource;

            int NoDatos = 0;

            decimal sumIVA = resIncapacidad.Sum(p => p.IVA);
            if (sumIVA == 0)
            {
                this.textBox262.Visible = false;
                NoDatos++;
            }

            decimal sumaT = resIncapacidad.Sum(p => p.IEPSTrasladado);

            // Without IEPS, textBox262 moves one step left into the IEPS slot, once and regardless
            // of NoDatos, while textBox263 is hidden and counted.
            if (sumaT <= 0)
            {
                this.textBox262.Location = new PointF(this.textBox262.Location.X - 0.85f, this.textBox262.Location.Y);
                this.textBox263.Visible = false;
                NoDatos++;
            }

            // Example: a zero IVA total and no IEPS give NoDatos 2, so textBox264 moves 1.7 left.
            for (int i = 0; i < NoDatos; i++)
            {
                this.textBox264.Location = new PointF(this.textBox264.Location.X - 0.85f, this.textBox264.Location.Y);
            }

            decimal sumaTotalImpLocal = resIncapacidad.Sum(p => p.ImpuestoLocal);
            if (sumaTotalImpLocal <= 0)
            {
                NoDatos++;
                this.textBox264.Visible = false;
            }

            for (int i = 0; i < NoDatos; i++)
            {
                this.textBox265.Location = new PointF(this.textBox265.Location.X - 0.85f, this.textBox265.Location.Y);
            }

            decimal sumaTotalISRR = resIncapacidad.Sum(p => p.ISRRetenido);
            if (sumaTotalISRR <= 0)
            {
                this.textBox265.Visible = false;
                NoDatos++;
            }

            for (int i = 0; i < NoDatos; i++)
            {
                this.textBox266.Location = new PointF(this.textBox266.Location.X - 0.85f, this.textBox266.Location.Y);
            }

            decimal sumaTotalIVARet = resIncapacidad.Sum(p => p.IVARetenidoTot);
            if (sumaTotalIVARet <= 0)
            {
                this.textBox266.Visible = false;
                NoDatos++;
            }

            // textBox267 and textBox275 move together by the final count, from 0 up to 5 steps.
            for (int i = 0; i < NoDatos; i++)
            {
                this.textBox267.Location = new PointF(this.textBox267.Location.X - 0.85f, this.textBox267.Location.Y);
                this.textBox275.Location = new PointF(this.textBox275.Location.X - 0.85f, this.textBox275.Location.Y);
            }
        }
    }
}
