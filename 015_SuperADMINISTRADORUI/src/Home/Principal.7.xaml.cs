/*
 * Handles the dashboard panel's events. The refresh button runs the loads for four tabs in a
 * chain: sales, receivables, expenses and production. The send-mail button reads the labels and
 * grids those loads filled and puts them into one TableroPanelInformacion for an email popup. The
 * bank button asks the server for the bank file for the chosen date, then shows an HTML page for
 * that date in a scroll viewer. Two grid hooks make total rows bold. _informacionCargada and
 * _configuracionPanel are shared with the rest of the class.
 */
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.CRM;
using System;
using System.Windows.Media;
using SLVisifire.Charts;
using System.Collections.Generic;
using VelleLio.Silverlight.Filtros;
using VelleLio.Silverlight.Reportes.Controls;
using VelleLio.Silverlight.Generica;
using SuperADMINISTRADOR.UI.Core.II;
using VelleLio.Silverlight.Calendario;
using System.Windows.Browser;
using VelleLio.Silverlight.Base.Control;
using Divelements.SilverlightTools;
using System.Windows.Controls.Primitives;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal
    {
        #region Eventos

        /// <summary>
        /// Builds the email snapshot only from what is on screen, so it reflects the last refresh.
        /// Each int.Parse and decimal.Parse throws if its label is empty or not numeric. Before the
        /// decimal parses, commas are stripped, so "1,234.50" becomes "1234.50" and then 1234.50m.
        /// The remaining text must still parse under the current culture.
        /// </summary>
        private void btnEnviarCorreo_Boton_Click(object sender, EventArgs e)
        {
            var paneInformacion = new TableroPanelInformacion();

            // The sales section pairs current and previous year values with year, month and day
            // labels. It also takes the budget, forecast and percent-fulfilled texts, three
            // monthly rows and the row lists of both sales grids.
            paneInformacion.Ventas = new InfoVentas()
            {
                Anio1 = int.Parse(lblVAanioActual.Text),
                Anio2 = int.Parse(lblVAanioAnterior.Text),
                Mes1 = lblVAmesActual.Text,
                Mes2 = lblVAmesAnterior.Text,
                Dia1 = int.Parse(lblVADiaAnioActual.Text),
                Dia2 = int.Parse(lblVADiaAnioAnterior.Text),
                ImporteAnio1 = decimal.Parse(lblVAImporteActual.Text.Replace(",", "")),
                ImporteAnio2 = decimal.Parse(lblVAImporteAnterior.Text.Replace(",", "")),

                TextoMeta1 = lblmeta1.Text,
                TextoMeta2 = lblmeta2.Text,
                PresupuestoAnio1 = decimal.Parse(lblVAPresupuesto.Text.Replace(",", "")),
                PresupuestoAnio2 = decimal.Parse(lblVaPronosticoAnual.Text.Replace(",", "")),

                CumplidoMetaAnual = lblCumplidoAnual.Text,
                CumplicoPronosticoAnual = lblCumplidoAnualPronostico.Text,

                Anio1VentaMensual = int.Parse(lbl200.Text),
                Anio2VentaMensual = int.Parse(lbl210.Text),
                Anio3VentaMensual = int.Parse(lbl220.Text),
                Mes1VentaMensual = lbl201.Text,
                Mes2VentaMensual = lbl211.Text,
                Mes3VentaMensual = lbl221.Text,
                Periodo1VentasMensual = lbl202.Text,
                Periodo2VentasMensual = lbl212.Text,
                Periodo3VentasMensual = lbl222.Text,
                Importe1VentasMensual = decimal.Parse(lbl203.Text.Replace(",", "")),
                Importe2VentasMensual = decimal.Parse(lbl213.Text.Replace(",", "")),
                Importe3VentasMensual = decimal.Parse(lbl223.Text.Replace(",", "")),
                Texto1MetaVentasMensual = lbl888.Text,
                Texto2MetaVentasMensual = lbl7777.Text,
                Importe1MetaVentasMensual = decimal.Parse(lbl233.Text.Replace(",", "")),
                Importe2MetaVentasMensual = decimal.Parse(lbl243.Text.Replace(",", "")),

                CumplidoMetaMensual = lblCumplidoMensual.Text,
                CumplidoPronosticoMensual = lblCumplidoMensualPronostico.Text,


                VentasVendedores = gridVendedores.ObtenerListaDatos(),
                VentasSucursales = gridSucursales.ObtenerListaDatos()
            };

            // The receivables grid list is read by position. Row 0 supplies the amounts and row 1
            // the matching rendered percentages, so the list must hold at least two entries.
            ListaTotalesCartera cartera = gridCartera.ObtenerListaDatos();

            // Each Importe/Porcentaje pair takes the same column from the two rows. For example,
            // Importe30 comes from row 0's Saldo030 and Porcentaje30 from row 1's Saldo030Render.
            // The total and collection figures stay as text, while the annual and monthly
            // collection amounts are parsed to decimal.
            paneInformacion.Cartera = new InfoCartera()
            {
                TextoTituloCartera = lblEtiquetaCartera.Text,
                Importe30 = (cartera)[0].Saldo030,
                Porcentaje30 = (cartera)[1].Saldo030Render,
                Importe60 = (cartera)[0].Saldo3160,
                Porcentaje60 = (cartera)[1].Saldo3160Render,
                Importe90 = (cartera)[0].Saldo6190,
                Porcentaje90 = (cartera)[1].Saldo6190Render,
                Importe999 = (cartera)[0].Saldo91,
                Porcentaje999 = (cartera)[1].Saldo91Render,

                TotalCartera = lblTotalCartera.Text,
                TotalCarteraDia = lblCobranzaAnioActual.Text,

                CarteraAnioAnterior = lblCobranzaAnioAnterior.Text,


                Texto1CobranzaAnual = lblCanual1.Text,
                Texto2CobranzaAnual = lblCanual2.Text,
                Texto3CobranzaAnual = lblProCobAnual.Text,

                Importe1CobranzaAnual = decimal.Parse(lblCanual1Im.Text.Replace(",", "")),
                Importe2CobranzaAnual = decimal.Parse(lblCanual2Im.Text.Replace(",", "")),
                Importe3CobranzaAnual = decimal.Parse(lblProCobAnualIm.Text.Replace(",", "")),

                Texto1CobranzaMensual = lblCobranzaMesActualAnioActual.Text,
                Texto2CobranzaMensual = lblCobranzaMesAnteriorAnioActual.Text,
                Texto3CobranzaMensual = lblCobranzaMesActualAnioAnterior.Text,
                Texto4CobranzaMensual = lblgtre.Text,


                Importe1CobranzaMensual = decimal.Parse(lblCCobranzaMesActualAnioActual.Text.Replace(",", "")),
                Importe2CobranzaMensual = decimal.Parse(lblCCobranzaMesAnteriorAnioActual.Text.Replace(",", "")),
                Importe3CobranzaMensual = decimal.Parse(lblCCobranzaMesActualAnioAnterior.Text.Replace(",", "")),
                Importe4CobranzaMensual = decimal.Parse(lblPronosCobranza.Text.Replace(",", "")),
            };

            // The expenses section holds two parallel tables, branch and fuel. Each has years
            // parsed to int, months and days kept as text, amounts parsed to decimal, and budget
            // and fulfilled texts. Both attach their grid's row list.
            paneInformacion.Gastos = new InfoGastos()
            {
                TextoTabla1 = lblgastoSucursal.Text,
                TextoTabla2 = lblgastoscombustibles.Text,
                TextoTabla3 = lblgastosanuales.Text,
                TextoTabla4 = lblGastosCombustibles.Text,

                Anio1GastosSucursal = int.Parse(etiquetaanioAct.Text),
                Anio2GastosSucursal = int.Parse(etiquetaanioAnt.Text),
                Mes1GastosSucursal = etiquetaMesAct.Text,
                Mes2GastosSucursal = etiquetaMesAnt.Text,
                Dia1GastosSucursal = etiqueta21.Text,
                Dia2GastosSucursal = etiqueta22.Text,
                Importe1GastosSucursal = decimal.Parse(etiqueta23.Text.Replace(",", "")),
                Importe2GastosSucursal = decimal.Parse(etiqueta24.Text.Replace(",", "")),

                Texto1PresupuestoGastosSucursal = lbl589.Text,
                Texto2PronosticoGastosSucursal = lbl590.Text,

                Importe1PresupuestoGastosSucursal = decimal.Parse(etiqueta25.Text.Replace(",", "")),
                Importe2PronosticoGastosSucursal = decimal.Parse(etiqueta26.Text.Replace(",", "")),

                Texto1CumplidoGastosSucursal = lblCumplidoAnualGasto.Text,
                Texto2CumplidoGastosSucursal = etiqueta16.Text,

                Anio1GastosCombustible = int.Parse(etiqueta5.Text),
                Anio2GastosCombustible = int.Parse(etiqueta6.Text),
                Mes1GastosCombustible = etiqueta7.Text,
                Mes2GastosCombustible = etiqueta8.Text,
                Dia1GastosCombustible = etiqueta9.Text,
                Dia2GastosCombustible = etiqueta10.Text,
                Importe1GastosCombustible = decimal.Parse(etiqueta11.Text.Replace(",", "")),
                Importe2GastosCombustible = decimal.Parse(etiqueta12.Text.Replace(",", "")),

                Texto1PresupuestoGastosCombustible = lbl444.Text,
                Texto2PresupuestoGastosCombustible = lbl555.Text,

                Importe1PresupuestoGastosCombustible = decimal.Parse(etiqueta13.Text.Replace(",", "")),
                Importe2PresupuestoGastosCombustible = decimal.Parse(etiqueta14.Text.Replace(",", "")),

                Texto1CumplidoGastosCombustible = etiqueta17.Text,
                Texto2CumplidoGastosCombustible = etiqueta18.Text,

                GastosSucursales = gridSucursalesGastos.ObtenerListaDatos(),
                GastosSucursalesCombustibles = gridSucursalesGastosCombustible.ObtenerListaDatos(),

            };

            // The production section comes only from labels, with no grid data. Each annual and
            // monthly block pairs actual, goal or forecast, and fulfilled texts with parsed
            // decimal amounts.
            paneInformacion.Produccion = new InfoProduccion()
            {
                TextoTabla1 = lbl12547.Text,
                TextoTabla2 = lbl7489.Text,

                Texto1ProduccionAnual = lblProduccionFechaAnualActual.Text,
                Texto2ProduccionAnual = lblProduccionFechaAnualAnterior.Text,
                Importe1ProduccionAnual = decimal.Parse(lblProduccionImporteActual.Text.Replace(",", "")),
                Importe2ProduccionAnual = decimal.Parse(lblProduccionImporteAnterior.Text.Replace(",", "")),

                Texto1MetaProduccionAnual = lblp1.Text,
                Texto2PronosticoProduccionAnual = lblPronosticoAnual.Text,
                Importe1MetaProduccionAnual = decimal.Parse(lblProduccionPresupuesto.Text.Replace(",", "")),
                Importe2PronosticoProduccionAnual = decimal.Parse(lblProduccionPronosticoAnual.Text.Replace(",", "")),

                Texto1TotalProduccionAnual = lblCumplidoAnualPronosticoProduccion.Text,
                Texto2TotalProduccionAnual = lblCumplidoAnualPronosticoMetaProduccion.Text,

                Texto1ProduccioMensual = lblProduccionFechaMensualActual.Text,
                Texto2ProduccionMensual = lblProduccionFechaMensualAnterior.Text,
                Importe1ProduccionMensual = decimal.Parse(lblProduccionImporteMensualActual.Text.Replace(",", "")),
                Importe2ProduccionMensual = decimal.Parse(lblProduccionImporteMensualAnterior.Text.Replace(",", "")),

                Texto1MetaProduccionMensual = lbl77654.Text,
                Texto2MetaProduccionMensual = lblPronosticoFechaMensualActual.Text,
                Importe1MetaProduccionMensual = decimal.Parse(lblMetaMensual.Text.Replace(",", "")),
                Importe2PronosticoProduccionMensual = decimal.Parse(lblPronosticoMensual.Text.Replace(",", "")),

                Texto1TotalProduccionMensual = lblCumplidoMensualPronosticoProduccion.Text,
                Texto2TotalProduccionMensual = lblCumplidoMensualPronosticoMetaProduccion.Text
            };

            var serviciosGenericos = new ServiciosImpresionGenerica();
            // The panel date is passed as both ends of the range, so the description covers that
            // single date. The returned text goes to the popup as the applied-filters description.
            string textoFiltrosAplicados = serviciosGenericos.ObtenerRangoFechas(txtFechaPanel.Fecha, txtFechaPanel.Fecha, 0, false);

            // Reads CorreosPredefinidos from _configuracionPanel. The refresh completion makes
            // this button visible only when _configuracionPanel is set and has a Servidor.
            new PopupEnviarPanelCorreo(paneInformacion, _configuracionPanel.CorreosPredefinidos, textoFiltrosAplicados).Show();
        }

        #region Obtener datos con Excel Bancos

        private void btnActualizaBanco_Boton_Click(object sender, EventArgs e)
        {
            // Reloads the bank page for the date currently in txtFechaPanel.
            RecargarArchivoExcel();
        }

        #endregion

        private void btnConfigTablero_Boton_Click(object sender, EventArgs e)
        {
            // Opens the configuration popup for the company and branch in the connection data.
            new PopupConfiguracionPanel(_datosConexion.idEmpresa, _datosConexion.idSucursal).Show();
        }

        /// <summary>
        /// Clears the viewer first, so it stays empty until the server replies and the new HtmlHost
        /// is attached. txtFechaPanel.Fecha must hold a value here, because .Value is read before
        /// the lookup runs.
        /// </summary>
        private void RecargarArchivoExcel()
        {
            scrollExcelBancos.Content = null;
            var _divExcel = new HtmlHost();

            string url = HtmlPage.Document.DocumentUri.ToString();
            // The whole document URI is lowercased, "default.aspx" is removed and everything after
            // the first '?' is dropped. That leaves the application's base path with its trailing
            // slash.
            url = url.ToLower().Replace("default.aspx", "").Split('?')[0];

            // Appends the bank folder and the date as eight digits, year, month and day with no
            // separators. The page file is named after that date.
            url = url + "ArchivosExcelBancos/" + txtFechaPanel.Fecha.Value.ToString("yyyyMMdd");

            // The same eight-digit date string is sent to the server. The page source is built in
            // the callback, so the viewer changes only after the Ajax response.
            ObtenerNombreArchivo(txtFechaPanel.Fecha.Value.ToString("yyyyMMdd"), new EventHandler((sender, args) =>
            {
                string documento = (string)sender;

                // Adds the ".htm" extension and the Theme query to the date-based path.
                var thememe = string.Format(
                    @"{0}.htm?Theme=UI",
                    url);

                // The path is given to the HtmlHost as a relative Uri. Only after that is the host
                // placed into the scroll viewer.
                _divExcel.Content.Source = new Uri(thememe, UriKind.Relative);
                scrollExcelBancos.Content = _divExcel;
            }));
        }

        /// <summary>
        /// Sends the date to Tesoreria/ObtenerNombreArchivoBancos and passes the response Result to
        /// cb as the sender. That is why the caller casts sender to string.
        /// </summary>
        private void ObtenerNombreArchivo(string fecha, EventHandler cb)
        {
            // Defaults an empty date box to the current moment. The fecha argument was already
            // formatted by the caller, so this request is unaffected.
            if (string.IsNullOrEmpty(txtFechaPanel.Text))
                txtFechaPanel.Fecha = DateTime.Now;

            var request = new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerNombreArchivoBancos",
                Params = new System.Collections.Generic.Dictionary<string, object>
                {
                    {"fecha", fecha},
                },
                AjaxResponse = (s, a) =>
                {
                    // A new EventArgs is passed because the callback uses only the sender slot.
                    cb(a.Result, new EventArgs());
                }
            };
            // Sends the request; the lambda in AjaxResponse runs when the reply comes back.
            request.Request(null, null);
        }

        /// <summary>
        /// The grid passes the cell as an object array: index 3 is the cell's TextBlock and index 4
        /// is the row entity. A cell with no row entity is left untouched.
        /// </summary>
        private void gridSucursales_AntesDibujarCelda(object sender, EventArgs e)
        {
            var lblInstance = (TextBlock)((object[])sender)[3];
            // The cast requires the sucursales grid rows to be AcumuladoVentasSucursal, the type
            // set in btnActualizaTablero_Boton_Click.
            var totales = (AcumuladoVentasSucursal)((object[])sender)[4];

            if (totales != null)
            {
                // Both branches set the weight and color, so the look depends only on the current
                // row: total rows are bold and others normal, all black.
                if (totales.EsTotal)
                {
                    lblInstance.FontWeight = FontWeights.Bold;
                    lblInstance.Foreground = new SolidColorBrush(Colors.Black);
                }
                else
                {
                    lblInstance.FontWeight = FontWeights.Normal;
                    lblInstance.Foreground = new SolidColorBrush(Colors.Black);
                }
            }
        }

        /// <summary>
        /// Same styling as the sucursales hook. Here index 4 must be an AcumuladoVentasVendedor, as
        /// set for gridVendedores during refresh.
        /// </summary>
        private void gridVendedores_AntesDibujarCelda(object sender, EventArgs e)
        {
            var lblInstance = (TextBlock)((object[])sender)[3];
            var totales = (AcumuladoVentasVendedor)((object[])sender)[4];

            if (totales != null)
            {
                if (totales.EsTotal)
                {
                    lblInstance.FontWeight = FontWeights.Bold;
                    lblInstance.Foreground = new SolidColorBrush(Colors.Black);
                }
                else
                {
                    lblInstance.FontWeight = FontWeights.Normal;
                    lblInstance.Foreground = new SolidColorBrush(Colors.Black);
                }
            }
        }

        /// <summary>
        /// Falls back to the first company when none is selected (SelectedId 0), and to today when
        /// the date box is empty. This way the tab loads always receive a company and a date.
        /// </summary>
        private void btnActualizaTablero_Boton_Click(object sender, EventArgs e)
        {
            if (cboEmpresaPanel.SelectedId == 0)
                cboEmpresaPanel.SelectedId = (int)cboEmpresaPanel.ObtenerPrimerId();

            if (string.IsNullOrEmpty(txtFechaPanel.Text))
                txtFechaPanel.Fecha = DateTime.Today;

            // Sets the row and list entity types for the three grids before any load runs. The
            // grid hooks and gridCartera.ObtenerListaDatos rely on these types.
            gridCartera.TipoEntidadCaptura = typeof(TotalesCartera);
            gridCartera.TipoEntidadCapturaLista = typeof(ListaTotalesCartera);

            gridSucursales.TipoEntidadCaptura = typeof(AcumuladoVentasSucursal);
            gridSucursales.TipoEntidadCapturaLista = typeof(ListaAcumuladoVentasSucursal);

            gridVendedores.TipoEntidadCaptura = typeof(AcumuladoVentasVendedor);
            gridVendedores.TipoEntidadCapturaLista = typeof(ListaAcumuladoVentasVendedor);
            
            // Disables refresh, send-mail and configuration together, so none can run while the
            // chain is in progress.
            btnActualizaTablero.IsEnabled = btnEnviarCorreo.IsEnabled = btnConfigTablero.IsEnabled = false;
            // Each load receives a callback that starts the next, in the order sales, receivables,
            // expenses, production. The buttons come back only in the innermost callback, so if
            // any step never calls its callback they stay disabled.
            CargarTabVentas((s, a) => CargarTabCXC((ss, aa) => CargarTabGastos((sss, aaa) => CargarTabProduccion((ssss, aaaa) =>
            {
                // Marks that all four tabs have been loaded.
                _informacionCargada = true;
                btnActualizaTablero.IsEnabled = btnEnviarCorreo.IsEnabled = btnConfigTablero.IsEnabled = true;

                // This only ever makes the send-mail button visible. Without a configuration that
                // has a Servidor, its visibility is left as it was.
                if (_configuracionPanel != null && !string.IsNullOrEmpty(_configuracionPanel.Servidor))
                    btnEnviarCorreo.Visibility = System.Windows.Visibility.Visible;

                // Returns the tab control to the first tab after a refresh.
                tabPanelInfoEmp.SelectedIndex = 0;
                

            }))));
        }

        #endregion

      
    }
}
