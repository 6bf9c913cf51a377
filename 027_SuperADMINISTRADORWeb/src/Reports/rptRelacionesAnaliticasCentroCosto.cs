/*
 * Formats a balance report row by row on top of the designer layout. The constructor turns the
 * account-type group on only for Orden 3, and keeps the parameters for the format handlers that
 * run later for each row. detail_Format reads hidden flag fields (bold, gap, major account, label)
 * to restyle, resize and show or hide the visible boxes. FormatearCajas blanks zero amounts and
 * colours negatives red.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using SuperADMINISTRADOR.Core;
    using System.Resources;

    public partial class rptRelacionesAnaliticasCentroCosto : DataDynamics.ActiveReports.ActiveReport {
        private rptRelacionesAnaliticasUI _parametros;

        public rptRelacionesAnaliticasCentroCosto(rptRelacionesAnaliticasUI parametros) {
            InitializeComponent();
            this._parametros = parametros;
            // Any Orden other than 3 hides the header and clears its DataField, so rows are not
            // split by account type.
            this.ghTipoCuenta.Visible = parametros.Orden == 3;
            this.gfTipoCuenta.Visible = false;
            this.ghTipoCuenta.DataField = parametros.Orden == 3 ? "CuentaContableTipoClave" : "";
        }

        private void detail_Format(object sender, EventArgs e) {

            List<TextBox> textoNegro = new List<TextBox>()
                    { this.txtCuentaContableClave, this.txtCuentaContableNombre, this.txtSaldoAnterior, this.txtDebe, this.txtHaber, this.txtSaldoActual };

            List<TextBox> textoNegroConBold = new List<TextBox>()
                    { this.txtCuentaContableClave, this.txtCuentaContableNombre, this.txtSaldoAnterior, this.txtDebe, this.txtHaber, this.txtSaldoActual };

            List<TextBox> cantidades1Decimal = new List<TextBox>()
                    { this.txtSaldoAnterior, this.txtDebe, this.txtHaber, this.txtSaldoActual };

            List<TextBox> etiquetas = new List<TextBox>()
                    { this.txtCuentaContableClave, this.txtCuentaContableNombre, this.txtSaldoAnterior, this.txtDebe, this.txtHaber, this.txtSaldoActual };

            // These flags come from hidden boxes bound to the row's data fields.
            bool esNegrita = Convert.ToBoolean(this.txtEsNegrita.Value);
            bool esSalto = Convert.ToBoolean(this.txtEsSalto.Value);
            bool esCuentaMayor = Convert.ToBoolean(this.txtEsCuentaMayor.Value);
            bool esEtiqueta = Convert.ToBoolean(this.txtEsEtiqueta.Value);

            this.txtTitulo.Visible = esEtiqueta;

            foreach (TextBox tb in textoNegro) {
                // Adding the suffix or stripping it on every row matters because the same boxes
                // are reused for each row; without stripping, bold would carry over to later rows.
                tb.Style = esNegrita ? tb.Style + "; font-weight: bold" : tb.Style.Replace("; font-weight: bold", "");
            }

            // FormatearCajas pairs values and boxes by index, so both lists must stay in the same
            // order.
            FormatearCajas(new List<decimal>()
                            { Convert.ToDecimal(this.txtSaldoAnterior.Value), Convert.ToDecimal(this.txtDebe.Value), Convert.ToDecimal(this.txtHaber.Value), Convert.ToDecimal(this.txtSaldoActual.Value) },
                            cantidades1Decimal);

            // A gap row is 0.19 high so the 0.05 downward shift below still fits.
            this.detail.Height = esSalto ? 0.19f : 0.14f;

            foreach (TextBox tb in etiquetas) {
                tb.Location = new PointF(tb.Location.X, 0);
                // With SaldoAlFinal set, the boxes stay at the top and the major-account line
                // moves to 0.14 instead.
                if (!_parametros.SaldoAlFinal) tb.Location = new PointF(tb.Location.X, esSalto ? 0.05f : 0);
                else lnMayor.Location = new PointF(lnMayor.Location.X, 0.14f);
            }

            this.lnMayor.Visible = esCuentaMayor;

            foreach (TextBox tb in textoNegroConBold) {
                tb.Visible = !esEtiqueta;
            }

            // Label rows show only txtTitulo, which is 0.16 high, so this overrides the height
            // chosen above.
            if (esEtiqueta) this.detail.Height = 0.16f;

        }

        private void FormatearCajas(List<decimal> _valores, List<TextBox> _cajas) {
            for (int i = 0; i < _valores.Count; i++) {
                _cajas[i].OutputFormat = "";
                _cajas[i].Value = "";
                _cajas[i].ForeColor = Color.Black;
                // Example: 0 leaves the box empty; -1234.56 shows as "-1,234.56" in red, or
                // without decimals when MostrarSoloSaldoActual is set.
                if (_valores[i] != Convert.ToDecimal("0.00")) {
                    _cajas[i].OutputFormat = _parametros.MostrarSoloSaldoActual ? "#,##0" : "#,##0.00";
                    _cajas[i].Value = _valores[i];
                    _cajas[i].ForeColor = _valores[i] < Convert.ToDecimal("0.00") ? Color.Red : Color.Black;
                }
            }
        }
        private void ghTipoCuenta_Format(object sender, EventArgs e) {
            // The type header is hidden when the type key is 0 or below; a key that is not numeric
            // makes Convert.ToInt32 throw.
            if (_parametros.Orden == 3) this.ghTipoCuenta.Visible = Convert.ToInt32(this.txtTipoClave.Value) > 0;
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
            }
            base.Dispose(disposing);
        }
    }
}
