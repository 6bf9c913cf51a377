/*
 * Lays out an ActiveReports expense report, grouped by company, branch and entry, from the
 * constructor's Contenido and Ordenado values. Detail mode (Contenido 2) prints the expense lines
 * and shows the entry fields in bold. Otherwise only the per-entry rows and totals print. At each
 * entry footer, the budget minus the group's expense subtotal is written to the difference box.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Summary description for rptGastosSalidasForaneas.
    /// </summary>
    public partial class rptGastosSalidasForaneas : ActiveReport {
        private string _nombreEmpresa;
        private Core.rptGastosSalidasForaneas _parametros;
        private bool _esDetalle;
        private bool _esEmpSuc;

        public rptGastosSalidasForaneas(string nombreEmpresa, Core.rptGastosSalidasForaneas parametros) {
            InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            // Only Contenido 2 selects detail mode; any other value, including 0, gives the
            // summary layout.
            _esDetalle = _parametros.Contenido == 2;
            _esEmpSuc = _parametros.Ordenado == 1;
            this.detail.Visible = _esDetalle;
            // Detail mode needs 0.30 inch for the second heading row, Concepto and Importe, which
            // starts at top 0.16; summary keeps 0.13, leaving room for the first row only.
            ghTitulos.Height = (_esDetalle) ? 0.30f : 0.13f;
            line1.Visible = _esDetalle;
            line2.Visible = _esDetalle;
            this.ghEmpresa.Visible = _esEmpSuc;
            this.gfEmpresa.Visible = _esEmpSuc;
            // When not ordered by company, DataField is cleared, so the group no longer breaks on
            // EmpresaId.
            this.ghEmpresa.DataField = (_esEmpSuc) ? "EmpresaId" : "";
            this.ghSucursal.Visible = _esEmpSuc;
            this.gfSucursal.Visible = _esEmpSuc;
            this.ghSucursal.DataField = (_esEmpSuc) ? "SucursalId" : "";
            System.Drawing.Font fontNormalNormal = new System.Drawing.Font("Arial", 7f, System.Drawing.FontStyle.Regular);
            System.Drawing.Font fontNormalBold = new System.Drawing.Font("Arial", 7f, System.Drawing.FontStyle.Bold);
            List<TextBox> lstTBx = new List<TextBox>() { txtSalidaFolio, txtSalidaFecha, txtEntradaFolio, txtEntradaFecha,
                txtChoferClave, txtChoferNombre, txtDestinoNombre };
            foreach (TextBox tbx in lstTBx) {
                tbx.Font = (_esDetalle) ? fontNormalBold : fontNormalNormal;
            }
        }

        private void detail_Format(object sender, EventArgs e) {

        }

        private void gfEntrada_Format(object sender, EventArgs e) {
            // A null budget or subtotal counts as 0; a budget of 1500 with expenses of 1750 gives
            // -250.
            decimal importePpto = (this.txtPresupuesto.Value != null) ? Convert.ToDecimal(this.txtPresupuesto.Value) : 0;
            decimal importeGastos = (this.txtTotalGastos.Value != null) ? Convert.ToDecimal(this.txtTotalGastos.Value) : 0;
            this.txtDiferencia.Value = importePpto - importeGastos;
        }

        private void ghEmpresa_Format(object sender, EventArgs e) {
            if (_esEmpSuc) {
                // The company header is hidden when its name matches the name passed to the
                // constructor.
                if (this.txtEmpresaNombre.Text == _nombreEmpresa) {
                    this.ghEmpresa.Visible = false;
                } else {
                    this.ghEmpresa.Visible = true;
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
            }
            base.Dispose(disposing);
        }
    }
}
