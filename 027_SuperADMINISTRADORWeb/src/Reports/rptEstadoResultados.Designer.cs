#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.Reports {
    using System;
    using System.Collections.Generic;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    
    /// <summary>
    /// Summary description for rptEstadoResultados.
    /// </summary>
    public partial class rptEstadoResultados : DataDynamics.ActiveReports.ActiveReport
    {
        private void MostrarLineasSaldoAlMomento(bool mostrar, int gfTipo)
        {
            switch (gfTipo)
            {
                case 1:
                    lr1.Visible = mostrar;
                    lr11.Visible = mostrar;
                    lr111.Visible = !mostrar;

                    lr2.Visible = mostrar;
                    lr22.Visible = mostrar;
                    lr222.Visible = !mostrar;

                    lr4.Visible = !mostrar;
                    lr44.Visible = mostrar;
                    lr444.Visible = mostrar;

                    lr5.Visible = !mostrar;
                    lr55.Visible = mostrar;
                    lr555.Visible = mostrar;
                    break;
                case 2:
                    lsr1.Visible = mostrar;
                    lsr11.Visible = mostrar;
                    lsr111.Visible = !mostrar;

                    lsr2.Visible = mostrar;
                    lsr22.Visible = mostrar;
                    lsr222.Visible = !mostrar;

                    lsr4.Visible = !mostrar;
                    lsr44.Visible = mostrar;
                    lsr444.Visible = mostrar;

                    lsr5.Visible = !mostrar;
                    lsr55.Visible = mostrar;
                    lsr555.Visible = mostrar;
                    break;
                case 3:
                    lssr1.Visible = mostrar;
                    lssr11.Visible = mostrar;
                    lssr111.Visible = !mostrar;

                    lssr2.Visible = mostrar;
                    lssr22.Visible = mostrar;
                    lssr222.Visible = !mostrar;

                    lssr4.Visible = mostrar;
                    lssr44.Visible = mostrar;
                    lssr444.Visible = mostrar;

                    lssr4.Visible = !mostrar;
                    lssr44.Visible = mostrar;
                    lssr444.Visible = mostrar;

                    lssr5.Visible = !mostrar;
                    lssr55.Visible = mostrar;
                    lssr555.Visible = mostrar;
                    break;
            }
        }
        private void MostrarOcultarColumnas()
        {
            var _ctrlTextVisible = new List<ARControl>() {
                        txtMesPeriodo,
                        textBox6,
                        textBox30,
                        txtImporte,
                        txtPorcentaje,
                        txtTotalSubSubRubro,
                        txtSubSubRubroPorcentaje,
                        txtTotalSubRubro,
                        txtSubRubroPorcentaje,
                        txtTotalRubro,
                        txtRubroPorcentaje,
                        txtResultadoImporte,
                        txtTotalPorcentaje,
                        lssr1,
                        lssr11,
                        lssr111,
                        lssr4,
                        lssr44,
                        lssr444};

            var _ctrlTextVisible2 = new List<ARControl>() {
                        txtMesActual,
                        textBox5,
                        textBox31,
                        txtImporteActual,
                        txtPorcentajeActual,
                        txtTotalActualSubSubRubro,
                        txtSubSubRubroPorcentajeActual,
                        txtTotalActualSubRubro,
                        txtSubRubroPorcentajeActual,
                        txtTotalActualRubro,
                        txtRubroPorcentajeActual,
                        txtResultadoActualImporte,
                        txtTotalPorcentajeActual,
                        lssr2,
                        lssr22,
                        lssr222,
                        lssr5,
                        lssr55,
                        lssr555};

            if (_parametros.SoloImprimirCol1)
                foreach (var _texBox in _ctrlTextVisible2)
                    _texBox.Visible = false;

            if (_parametros.SoloImprimirCol2)
                foreach (var _texBox in _ctrlTextVisible)
                    _texBox.Visible = false;
        }

        public void FormatosCajas(List<decimal> _valores, List<TextBox> _cajas)
        {
            for (int _i = 0; _i < 2; _i++)
            {
                _cajas[_i].OutputFormat = "";
                _cajas[_i].Value = "";
                _cajas[_i].ForeColor = System.Drawing.Color.Black;
                _cajas[_i].Visible = false;

                if (_valores[_i] != Convert.ToDecimal("0.00"))
                {
                    _cajas[_i].OutputFormat = "#,##0.00";
                    _cajas[_i].Value = _valores[_i];

                    _cajas[_i].ForeColor = _valores[_i] < Convert.ToDecimal("0.00")
                                ? System.Drawing.Color.Red
                                : System.Drawing.Color.Black;
                    _cajas[_i].Visible = true;
                }
            }

            MostrarOcultarColumnas();
        }

        public void FormatosCajasPorcentaje(List<decimal> _valores, List<TextBox> _cajas)
        {
            for (int _i = 0; _i < 2; _i++)
            {
                _cajas[_i].OutputFormat = "";
                _cajas[_i].Value = "";
                _cajas[_i].ForeColor = System.Drawing.Color.Black;
                _cajas[_i].Visible = false;

                if (_valores[_i] != Convert.ToDecimal("0.00"))
                {
                    _cajas[_i].OutputFormat = "0";
                    _cajas[_i].Value = _valores[_i];

                    _cajas[_i].ForeColor = _valores[_i] < Convert.ToDecimal("0.00")
                                ? System.Drawing.Color.Red
                                : System.Drawing.Color.Black;
                    _cajas[_i].Visible = true;
                }
            }

            MostrarOcultarColumnas();
        }

        private void reportFooter1_Format(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_parametros.PiePagina))
            {
                string texto = _parametros.PiePagina;

                for (int i = 6; i < 100; i++)
                    texto = texto.Replace("'" + i.ToString() + "'", "'" + (i - 5).ToString() + "'");

                texto = texto.Replace("&lt;br&gt;", "<br>");

                rbPiePagina.Html = texto;
            }

            MostrarOcultarColumnas();
        }

        private void MoverCajas(bool saldoAlMomento, List<TextBox> cajas)
        {
            foreach (TextBox item in cajas)
                item.Location = new System.Drawing.PointF(item.Location.X, (saldoAlMomento) ? 0.1f : 0.03f);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
    }
}
#pragma warning restore 1591
