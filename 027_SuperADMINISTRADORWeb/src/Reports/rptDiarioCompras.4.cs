/*
 * Hides each tax column of the detail band whose values sum to zero or less over the whole data
 * source, then slides later columns left. One running counter, cambiosALaIzq, counts hidden
 * columns, and each later group of controls moves 0.75 per counted column, so shifts build up in
 * column order: IVA, IEPS, local tax, ISR withheld, IVA withheld, then the totals.
 */
using DataDynamics.ActiveReports;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioCompras : ActiveReport
    {
        private void detail_BeforePrint(object sender, EventArgs e)
        {
            // The data source must be a List of dynamic rows, and a null tax value counts as zero
            // in every sum below.
            var ta = (List<dynamic>)this.DataSource;
            int cambiosALaIzq = 0;
            // An empty list sums to zero, so every tax column is hidden and the totals move 3.75
            // left.
            if (ta.Sum(p => p.IVA == null ? 0m : (decimal)p.IVA) > 0) { }
            else 
            {
                //Si no hay iva, todos los demás campos deberían ser corridos a la izquierda
                lblIva.Visible = false;
                cambiosALaIzq++;
                txtIVA.Visible = false;
            }
            if (ta.Sum(p => p.IEPSTrasladado == null ? 0m : (decimal)p.IEPSTrasladado) > 0) { }
            else 
            {
                txtIEPS.Visible = false;
                cambiosALaIzq++;
            }

            #region Recolocar campos
            // Only the IVA and IEPS checks have run here. If both are zero the count is 2, so
            // txtIVA and txtImpLocal move 1.5 left.
            for (int i = 0; i < cambiosALaIzq; i++)
            {
                txtIVA.Location = new System.Drawing.PointF(txtIVA.Location.X - 0.75f, txtIVA.Location.Y);                
                txtImpLocal.Location = new System.Drawing.PointF(txtImpLocal.Location.X - .75f, txtImpLocal.Location.Y);                
            }
            #endregion

            if (ta.Sum(p => p.ImpuestoLocal == null ? 0m : (decimal)p.ImpuestoLocal) > 0) { }
            else
            {
                txtImpLocal.Visible = false;
                cambiosALaIzq++;
            }
            
            // The count now includes the local tax column, so with three hidden columns txtISRRet
            // moves 2.25 left.
            for (int i = 0; i < cambiosALaIzq; i++)
            {                
                txtISRRet.Location = new System.Drawing.PointF(txtISRRet.Location.X - .75f, txtISRRet.Location.Y);                
            }

            if (ta.Sum(p => p.ISRRetenido == null ? 0m : (decimal)p.ISRRetenido) > 0) { }
            else
            {
                txtISRRet.Visible = false;
                cambiosALaIzq++;
            }                   

            for (int i = 0; i < cambiosALaIzq; i++)
            {                
                txtIVARet.Location = new System.Drawing.PointF(txtIVARet.Location.X - .75f, txtIVARet.Location.Y);                
            }

            if (ta.Sum(p => p.IVARetenido == null ? 0m : (decimal)p.IVARetenido) > 0) { }
            else
            {
                txtIVARet.Visible = false;
                cambiosALaIzq++;
            }

            for (int i = 0; i < cambiosALaIzq; i++)
            {
                txtTotalEnc.Location = new System.Drawing.PointF(txtTotalEnc.Location.X - .75f, txtTotalEnc.Location.Y);
                txtCpra.Location = new System.Drawing.PointF(txtCpra.Location.X - .75f, txtCpra.Location.Y);                
                textBox110.Location = new System.Drawing.PointF(textBox110.Location.X - .75f, textBox110.Location.Y);                
            }

            // Sets the band height to 0.15 whichever columns were hidden.
            detail.Height = .15f;
        }        

    }
}
