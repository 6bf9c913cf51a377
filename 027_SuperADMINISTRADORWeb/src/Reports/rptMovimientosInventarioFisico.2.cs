/*
 * Drives a physical-inventory movement report row by row and decides, as each section prints,
 * which totals and headers appear and how numbers are formatted. DataInitialize runs first: it
 * builds the numeric format from the configured decimal count, puts it on the existence, count and
 * difference fields at every grouping level, and reads the observations from the first row.
 * FetchData then walks the bound list through the counter xx, attaching a lot-and-expiry subreport
 * and resizing the detail band for each row. The group-footer handlers hide a level's totals
 * whenever their text matches the level below, and the folio header and footer build an applied,
 * not-applied or cancelled status label.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosInventarioFisico : DataDynamics.ActiveReports.ActiveReport
    {
        private void rptMovimientosInventarioFisica_FetchData(object sender, FetchEventArgs eArgs)
        {
            // With rounding on, these detail fields switch to an integer format. This overrides
            // the decimal format set in DataInitialize, but only for the fields listed here: the
            // account, folio, branch and company totals keep their decimals.
            if (_redondear)
            {
                txtExistencia.OutputFormat = txtConteo.OutputFormat = textBox33.OutputFormat = txtImporte.OutputFormat = txtDiferencia.OutputFormat = "#,##0";
            }

            // The data source must be this list type, or the cast throws.
            var lote = (List<MovimientoInventarioFisicoDetalleNoCapturados>)DataSource;
            // xx is the index of the row being fetched. It advances on every call, including calls
            // past the end of the list, and a call with xx at or beyond Count changes no layout.
            if (xx < lote.Count)
            {
                // Because the row is read as dynamic, its properties are looked up at run time, so
                // a misspelled property name fails only when the report runs.
                dynamic valorLote = lote[xx];

                #region Código para Grupo de Cuerpo

                // Si el renglón trae lotes de inventario se muestran en el subreporte de lotes y caducidades
                if (valorLote.ListaLotesdeInventario != null)
                {
                    // A null list and an empty list are handled the same way: the subreport is
                    // hidden and the band is set to its short height.
                    if (valorLote.ListaLotesdeInventario.Count > 0)
                    {
                        // Each row with lots gets a new subreport instance bound to that row's own
                        // lot list, so no lot data carries over from one row to the next.
                        subRptInvFisicoLotesCaducidades subRporte = new subRptInvFisicoLotesCaducidades();
                        subRporte.DataSource = valorLote.ListaLotesdeInventario;
                        subRptLotesCaducidadesCantidades.Report = subRporte;
                        subRptLotesCaducidadesCantidades.Visible = true;
                        // The detail band is made taller (0.350 against 0.158) to leave room for
                        // the visible subreport. The same short height is set on both hiding paths
                        // so that rows stay the same size.
                        detail.Height = (float)0.350;
                    }
                    else
                    {
                        subRptLotesCaducidadesCantidades.Visible = false;
                        detail.Height = (float)0.158;
                    }
                }
                else
                {
                    subRptLotesCaducidadesCantidades.Visible = false;
                    detail.Height = (float)0.158;
                }
                #endregion

                #region Ocultar Grupo de Cabecera Empresa
                // The company header is shown only when the row's idEmpresa differs from the
                // report's idEmpresa value.
                if (valorLote.idEmpresa == idEmpresa)
                {
                    groupHeaderEmpresa.Visible = false;
                }
                else
                {
                    groupHeaderEmpresa.Visible = true;
                }
                #endregion
            }

            xx = xx + 1;

        }
        private void rptMovimientosInventarioFisico_DataInitialize(object sender, EventArgs e)
        {
            // Worked example: with _numeroDecimalesFormato = 2, the 8-character "###,##0." is
            // padded to length 10, giving "###,##0.00". With 0 it stays "###,##0." and keeps its
            // trailing dot.
            var formato = "###,##0.";
            formato = formato.PadRight(formato.Length + _numeroDecimalesFormato, '0');


            txtExistencia.OutputFormat = formato;
            txtExistenciaCuenta.OutputFormat = formato;
            txtExistenciaFolio.OutputFormat = formato;
            txtExistenciaSucursal.OutputFormat = formato;
            txtExistenciaEmpresa.OutputFormat = formato;

            txtConteo.OutputFormat = formato;
            txtConteoCuenta.OutputFormat = formato;
            txtConteoFolio.OutputFormat = formato;
            txtConteoSucursal.OutputFormat = formato;
            txtConteoEmpresa.OutputFormat = formato;

            txtDiferencia.OutputFormat = formato;
            txtDiferenciaCuenta.OutputFormat = formato;
            txtDiferenciaFolio.OutputFormat = formato;
            txtDiferenciaSucursal.OutputFormat = formato;
            txtDiferenciaEmpresa.OutputFormat = formato;

            // Observations come from the first row only. An empty list clears the field instead of
            // indexing lot[0].
            var lote = (List<MovimientoInventarioFisicoDetalleNoCapturados>)DataSource;
            if (lote.Count > 0)
            {
                txtObservaciones.Text = lote[0].Observaciones;
            }
            else
            {
                txtObservaciones.Text = string.Empty;
            }

            // The detail band is touched only when IsDetalle is false, which hides it so that the
            // report shows only group totals. When IsDetalle is true, the band keeps the
            // visibility set in the designer.
            if (!IsDetalle)
            {
                detail.Visible = IsDetalle;
            }
        }

        private void groupHeaderEmpresa_AfterPrint(object sender, EventArgs e)
        {

        }

        private void groupHeaderSucursal_AfterPrint(object sender, EventArgs e)
        {

        }

        private void groupHeaderCuentaAlmacen_AfterPrint(object sender, EventArgs e)
        {

        }

        private void groupHeaderFolio_AfterPrint(object sender, EventArgs e)
        {
            string Letra;
            if (string.IsNullOrEmpty(txtCancelado.Text))
            {
                // ToUpper turns the text into "TRUE" or "FALSE" for Convert.ToBoolean. Any other
                // text, including an empty string, throws a FormatException.
                _aplicadoFolio = Convert.ToBoolean(txtAplicadoFieldHeader.Text.ToUpper());
                // The applied state is tested by exact string comparison with "True", separately
                // from the parsed _aplicadoFolio value. A cancellation text, when present, takes
                // priority over both.
                if (txtAplicadoField.Text == "True")
                {
                    Letra = FooterClaveFolio.Text;
                    txtAplicado.Text = Letra + " APLICADO:";
                    txtFechaHoraAplicado.Text = txtFechaAplicadofield.Text;
                }
                else
                {
                    Letra = FooterClaveFolio.Text;
                    // Each time this branch runs, the status label grows to 1.5 times its current
                    // width, and the cancelled branch grows it 1.9 times, to make room for the
                    // longer text.
                    txtAplicado.Width = txtAplicado.Width * 1.5f;
                    txtAplicado.Text = Letra + " NO APLICADO";
                    txtFechaHoraAplicado.Text = string.Empty;
                }
            }
            else
            {
                Letra = FooterClaveFolio.Text;
                txtAplicado.Width = txtAplicado.Width * 1.9f;
                txtAplicado.Text = Letra + " CANCELADO:";
                txtFechaHoraAplicado.Text = txtCancelado.Text;
            }
        }

        private void groupFooterFolio_BeforePrint(object sender, EventArgs e)
        {
            // When the folio's amount, existence and count texts equal the current detail values,
            // the folio footer would only repeat them, so all of its totals, labels and rules are
            // hidden. Otherwise every one of them is made visible again, because visibility set on
            // a previous folio would otherwise carry over.
            if (txtImporteFolio.Text == txtImporte.Text && txtExistencia.Text == txtExistenciaFolio.Text && txtConteo.Text == txtConteoFolio.Text)
            {
                TextoTotalFolio.Visible = false;
                FooterClaveFolio.Visible = false;
                TextoRegistrosFolio.Visible = false;
                footerRegistrosFolio.Visible = false;
                txtExistenciaFolio.Visible = false;
                txtConteoFolio.Visible = false;
                txtDiferenciaFolio.Visible = false;
                txtImporteFolio.Visible = false;
                txtImporteFolioConteoFisico.Visible = false;
                line1.Visible = false;
                line2.Visible = false;
                line3.Visible = false;
                line4.Visible = false;
                line5.Visible = false;
            }
            else
            {
                line1.Visible = true;
                line2.Visible = true;
                line3.Visible = true;
                line4.Visible = true;
                line5.Visible = true;
                TextoTotalFolio.Visible = true;
                FooterClaveFolio.Visible = true;
                TextoRegistrosFolio.Visible = true;
                footerRegistrosFolio.Visible = true;
                txtExistenciaFolio.Visible = true;
                txtConteoFolio.Visible = true;
                txtDiferenciaFolio.Visible = true;
                txtImporteFolio.Visible = true;
                txtImporteFolioConteoFisico.Visible = true;
            }
            // The same three-way status is built again as the folio footer prints, this time with
            // a hyphen before the status word. The label is widened again on the not-applied and
            // cancelled paths.
            if (string.IsNullOrEmpty(txtCancelado.Text))
            {
                if (txtAplicadoField.Text == "True")
                {
                    var Letra = FooterClaveFolio.Text;
                    txtAplicado.Text = Letra + " -APLICADO:";
                    txtFechaHoraAplicado.Text = txtFechaAplicadofield.Text;
                }
                else
                {
                    var Letra = FooterClaveFolio.Text;
                    txtAplicado.Width = txtAplicado.Width * 1.5f;
                    txtAplicado.Text = Letra + " -NO APLICADO";
                    txtFechaHoraAplicado.Text = string.Empty;
                }
            }
            else
            {
                var Letra = FooterClaveFolio.Text;
                txtAplicado.Width = txtAplicado.Width * 1.9f;
                txtAplicado.Text = Letra + " -CANCELADO:";
                txtFechaHoraAplicado.Text = txtCancelado.Text;
            }
            // Observations are refreshed from the bound field for each folio, replacing the
            // first-row text set in DataInitialize.
            txtObservaciones.Text = txtObservacionesField.Text;
        }

        private void groupFooterCuentaAlmacen_BeforePrint(object sender, EventArgs e)
        {
            // The account footer is collapsed to height 0 and hidden when its amount text equals
            // the folio total, because the totals would be the same. _minFooterCuenta records
            // which choice was made.
            if (txtImporteFolio.Text == txtImporteCuenta.Text)
            {
                _minFooterCuenta = true;
                groupFooterCuentaAlmacen.Height = 0f;
                groupFooterCuentaAlmacen.Visible = false;
                TextoTotalCuenta.Visible = false;
                FooterClaveCuenta.Visible = false;
                TextoRegistrosCuenta.Visible = false;
                footerRegistrosCuenta.Visible = false;
                txtExistenciaCuenta.Visible = false;
                txtConteoCuenta.Visible = false;
                txtDiferenciaCuenta.Visible = false;
                txtImporteCuenta.Visible = false;
            }
            else
            {
                _minFooterCuenta = false;
                // Both the height and every control are restored here, since a 0 height left over
                // from an earlier group would otherwise keep the footer collapsed.
                groupFooterCuentaAlmacen.Height = (float)0.714;
                groupFooterCuentaAlmacen.Visible = true;
                TextoTotalCuenta.Visible = true;
                FooterClaveCuenta.Visible = true;
                TextoRegistrosCuenta.Visible = true;
                footerRegistrosCuenta.Visible = true;
                txtExistenciaCuenta.Visible = true;
                txtConteoCuenta.Visible = true;
                txtDiferenciaCuenta.Visible = true;
                txtImporteCuenta.Visible = true;
            }
        }

        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
            // The branch footer follows the same rule one level up: it is collapsed when the
            // branch total matches the account total, and restored to 0.714 otherwise.
            if (txtImporteSucursal.Text == txtImporteCuenta.Text)
            {
                groupFooterSucursal.Height = 0f;
                groupFooterSucursal.Visible = false;
                TextoTotalSucursal.Visible = false;
                FooterClaveSucursal.Visible = false;
                TextoRegistrosSucursal.Visible = false;
                footerRegistrosSucursal.Visible = false;
                txtExistenciaSucursal.Visible = false;
                txtConteoSucursal.Visible = false;
                txtDiferenciaSucursal.Visible = false;
                txtImporteSucursal.Visible = false;
            }
            else
            {
                groupFooterSucursal.Height = (float)0.714;
                groupFooterSucursal.Visible = true;
                TextoTotalSucursal.Visible = true;
                FooterClaveSucursal.Visible = true;
                TextoRegistrosSucursal.Visible = true;
                footerRegistrosSucursal.Visible = true;
                txtExistenciaSucursal.Visible = true;
                txtConteoSucursal.Visible = true;
                txtDiferenciaSucursal.Visible = true;
                txtImporteSucursal.Visible = true;
            }
        }

        private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
        {
            // The company footer is collapsed when its total equals the branch total and is
            // recorded in _minFooterEmpresa. When shown, it is restored to a shorter 0.198 height,
            // not 0.714.
            if (txtImporteEmpresa.Text == txtImporteSucursal.Text)
            {
                _minFooterEmpresa = true;
                groupFooterEmpresa.Height = 0f;
                groupFooterEmpresa.Visible = false;
                TextoTotalEmpresa.Visible = false;
                FooterClaveEmpresa.Visible = false;
                TextoRegistrosEmpresa.Visible = false;
                footerRegistrosEmpresa.Visible = false;
                txtExistenciaEmpresa.Visible = false;
                txtConteoEmpresa.Visible = false;
                txtDiferenciaEmpresa.Visible = false;
                txtImporteEmpresa.Visible = false;
            }
            else
            {
                _minFooterEmpresa = false;
                groupFooterEmpresa.Height = (float)0.198;
                groupFooterEmpresa.Visible = true;
                TextoTotalEmpresa.Visible = true;
                FooterClaveEmpresa.Visible = true;
                TextoRegistrosEmpresa.Visible = true;
                footerRegistrosEmpresa.Visible = true;
                txtExistenciaEmpresa.Visible = true;
                txtConteoEmpresa.Visible = true;
                txtDiferenciaEmpresa.Visible = true;
                txtImporteEmpresa.Visible = true;
            }
        }
    }
}
