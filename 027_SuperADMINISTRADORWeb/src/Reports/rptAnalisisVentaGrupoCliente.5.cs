/*
 * Computes the report footer's grand totals when it is formatted, adding the rows bound as
 * DataSource to those in _listaResumenSucursales and splitting them by whether MonedaTipo is "N".
 * It then shows or hides the three foreign-currency total boxes based on how many distinct
 * MonedaClave values appear.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    #region Admnistracion Namespaces
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Collections;
    #endregion
    
    public partial class rptAnalisisVentaGrupoCliente : DataDynamics.ActiveReports.ActiveReport {
        private void reportFooter1_Format(object sender, System.EventArgs e) {
            // A null DataSource leaves every total untouched, while a DataSource that is not an
            // IList makes this cast throw.
            var detalles = (IList<dynamic>)this.DataSource;

            if (detalles != null) {
                // Rows whose MonedaTipo is "N" feed the VN and SF boxes, and every other value,
                // null included, feeds the ME boxes.
                this.txtTotalGeneralVN.Value = detalles.Where(f => f.MonedaTipo == "N").Sum(f => (decimal)f.VentaNeta) +
                    _listaResumenSucursales.Where(f => f.MonedaTipo == "N").Sum(f => (decimal)f.VentaNeta);
                this.txtTotalGeneralSF.Value = detalles.Where(f => f.MonedaTipo == "N").Sum(f => (decimal)f.SaldoFinal) +
                    _listaResumenSucursales.Where(f => f.MonedaTipo == "N").Sum(f => (decimal)f.SaldoFinal);
                this.txtTotalGeneralVNME.Value = detalles.Where(f => f.MonedaTipo != "N").Sum(f => (decimal)f.VentaNeta) +
                    _listaResumenSucursales.Where(f => f.MonedaTipo != "N").Sum(f => (decimal)f.VentaNeta);
                this.txtTotalGeneralSFME.Value = detalles.Where(f => f.MonedaTipo != "N").Sum(f => (decimal)f.SaldoFinal) +
                    _listaResumenSucursales.Where(f => f.MonedaTipo != "N").Sum(f => (decimal)f.SaldoFinal);

                // True when either list holds more than one distinct MonedaClave; for example,
                // keys 1 and 2 give a Count of 2.
                bool hayError = detalles.Select(f => (int)f.MonedaClave).Distinct().Count() > 1 ||
                    _listaResumenSucursales.Select(f => (int)f.MonedaClave).Distinct().Count() > 1;

                var txtTotalTotalesME = new List<DataDynamics.ActiveReports.TextBox>() { this.txtTotalME, this.txtTotalGeneralVNME, this.txtTotalGeneralSFME };

                foreach (var txtTe in txtTotalTotalesME) {
                    txtTe.Visible = hayError;
                }
            }

        }
    }
}
