/*
 * Lays out one row per record, either as a concept row (text moved down to 0.16 over an underline,
 * no amount) or as an amount row. The policy and date columns, and their titles, appear only when
 * Contenido is 2. The constructor sets that visibility once, and detail_Format then picks the
 * layout for each row from the hidden LineaConcepto field.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptFlujoEfectivo : ActiveReport
    {
        private rptFlujoEfectivoUI _rpt;

        public rptFlujoEfectivo(rptFlujoEfectivoUI rpt)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            _rpt = rpt;
            txtPoliza.Visible = rpt.Contenido == 2;
            txtFecha.Visible = rpt.Contenido == 2;
            txtTPoliza.Visible = rpt.Contenido == 2;
            txtTFecha.Visible = rpt.Contenido == 2;
        }

        private void detail_Format(object sender, System.EventArgs e)
        {
            // A null value converts to false, which gives the amount layout.
            bool EsConcepto = System.Convert.ToBoolean(txtLineaConcepto.Value);
            List<TextBox> totales = new List<TextBox>(new[] {txtCuenta, txtConcepto, txtImporte, txtPoliza, txtFecha});
            
            LineaConcepto.Visible = EsConcepto;
            txtImporte.Visible = !EsConcepto;
            
            foreach (TextBox totale in totales)
            {
                totale.Location = new System.Drawing.PointF(totale.Location.X, EsConcepto ? (float) 0.16 : 0);
            }
            detail.Height = EsConcepto ? (float) 0.5 : (float) 0.25;
            // In Contenido 2 mode, amount rows shrink from 0.25 to 0.16, just above the 0.14 text
            // height.
            if(_rpt.Contenido == 2 && !EsConcepto)
            {
                detail.Height = (float) 0.16;
            }
        }
    }
}
