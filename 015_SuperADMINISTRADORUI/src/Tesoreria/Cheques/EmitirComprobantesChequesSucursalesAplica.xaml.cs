/*
 * Shows a popup for splitting an amount across company branches: one grid row per branch, each
 * with an amount and, optionally, the UUID of a supplier credit note that is looked up on the
 * server. The constructor wires the grid and button events, and the Loaded handler binds the rows
 * only after the branch combo has been reloaded for the company. Calcular re-reads the grid into
 * _sucursales after edits and refreshes the total and difference labels. Accepting filters the
 * rows, raises Click_Aceptar with them as sender and closes the popup.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class EmitirComprobantesChequesSucursalesAplica : VelleLio.Silverlight.Controls.Popup
    {
        private int _idEmpresa;
        private ListaChequeSucursales _sucursales;
        public event EventHandler Click_Aceptar;
        private decimal _importeMaximo;
        private string _rfcProveedor = "";
        private string _rfcEmpresa = "";

        public EmitirComprobantesChequesSucursalesAplica(int idEmpresa, ListaChequeSucursales sucursales, decimal importeMaximo, string rfcProveedor, string rfcEmpresa)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            // Serializing to JSON and back builds a separate object graph, so grid edits do not
            // touch the caller's list unless the user accepts.
            _sucursales = (ListaChequeSucursales)JsonManager.ConvertJsonToObject(typeof(ListaChequeSucursales), JsonManager.ConvertObjectToJSON(sucursales));    
            _importeMaximo = importeMaximo;
            _rfcProveedor = rfcProveedor;
            _rfcEmpresa = rfcEmpresa;
            

            // Rows are bound in this handler rather than here, after the branch combo has its
            // items.
            this.Loaded += new RoutedEventHandler(EmitirComprobantesChequesSucursalesAplica_Loaded);
            
            #region Lista

            gridSucursales.TipoEntidadCaptura = typeof(ChequeSucursales);
            gridSucursales.TipoEntidadCapturaLista = typeof(ListaChequeSucursales);
            
            gridSucursales.AntesDibujarCelda += (s, a) =>
            {
                // The sender is an object array: index 0 is a 1-based row number, index 4 is the
                // row's ChequeSucursales. The row is converted to 0-based here and back with row +
                // 1 when coloring.
                int row = (int)((object[])s)[0] - 1;
                TextBlock tbkFecha = (TextBlock)((object[])s)[3];

                ChequeSucursales drv = (ChequeSucursales)((object[])s)[4];

                // Rows with a credit-note UUID are tinted green. Other rows are reset to
                // transparent and black, so a row whose UUID was cleared loses the tint.
                if (!string.IsNullOrEmpty(drv.UuidNotaCreditoProveedor))
                {
                    gridSucursales.CambiarColorRenglon("#B9EF76", "#000000", row + 1);
                }
                else
                {
                    gridSucursales.CambiarColorRenglon(Colors.Transparent, Colors.Black, row + 1);
                }
            };

            gridSucursales.FinEdicionCelda += (s, a) => 
            {
                // Index 1 of the sender carries the edited column. Column 0 is the branch combo
                // and column 4 is the UUID text box.
                int numCol = Convert.ToInt32(((object[])s)[1]);
                if (numCol == 0)
                {
                    // The combo's selected id and the Nombre of its selected item are copied into
                    // a new SucursalDTO on the selected row.
                    ComboText comboBase = (ComboText)gridSucursales.ObtenerControlColumna(0);
                    ((ChequeSucursales)gridSucursales.ItemSeleccionado).Sucursal = new SucursalDTO() { Id = comboBase.SelectedId, Nombre = ((dynamic)comboBase.SelectedItem).Nombre };
                }

                if (numCol == 4)
                {
                    CajaTexto ctUUID = (CajaTexto)gridSucursales.ObtenerControlColumna(4);
                    if (!string.IsNullOrEmpty(ctUUID.Text))
                    {
                        // While the server lookup runs, editing is cancelled and the busy
                        // indicator is shown. The callback undoes both, moves focus to column 5
                        // and recalculates.
                        gridSucursales.CancelarEdicion = true;
                        busy_editar_mcxc.IsBusy = true;
                        ObtenerDatosFacturaProveedor((ss, aa) =>
                            {
                                gridSucursales.CancelarEdicion = false;
                                busy_editar_mcxc.IsBusy = false;
                                ((CajaTexto)gridSucursales.ObtenerControlColumna(5)).Foco(50);
                                Calcular();
                            }, ctUUID.Text);
                    }
                    else
                    {
                        ((ChequeSucursales)gridSucursales.ItemSeleccionado).FechaNotaCreditoProveedor = null;
                        ((ChequeSucursales)gridSucursales.ItemSeleccionado).UuidNotaCreditoProveedor = "";
                    }
                }

                // Runs after every cell edit, including before an asynchronous UUID lookup has
                // finished. The lookup callback recalculates again.
                Calcular();
            };

            gridSucursales.FinEdicionRenglon += (s, a) =>
            {
                // When a row edit ends, recalculation is deferred through Tools.TimerUnaSolaVez
                // with 100 rather than run inline.
                Tools.TimerUnaSolaVez(100, (ss, aa) =>
                {
                    Calcular();
                });
            };

            // Starts with an empty list. The copied rows replace it in the Loaded handler.
            gridSucursales.FuenteDatos = new ListaChequeSucursales();

            #endregion

            #region botones

            btnAceptarSucursales.Boton_Click += (s, a) =>
            {
                // Calcular returns the maximum minus the net total. With a maximum of 1,000.00 and
                // rows netting 950.00 it returns 50.00, so the confirmation is shown. Choosing
                // cancel leaves the popup open.
                if (Calcular() != Convert.ToDecimal("0.00"))
                {
                    CajaAlerta.Mostrar("El importe de la suma de las Sucursales capturadas no es el mismo indicado en el comprobante, ¿Desea Continuar?",
                                    enumTipoAlerta.Pregunta,
                                    enumTipoSecuenciaBotones.AceptarCancelar,
                                    (ss, aa) =>
                                    {
                                        if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.btnAceptar)
                                        {
                                            ProcederAceptar();
                                        }
                                    });
                    return;
                }

                ProcederAceptar();
            };

            btnCancelarSucursales.Boton_Click += (s, a) =>
            {
                this.Close();
            };

            #endregion
        }

        private void ProcederAceptar()
        {
            // Re-reads the grid so the result reflects the latest edits, not the copy made in the
            // constructor.
            _sucursales = gridSucursales.ObtenerListaDatos();

            ListaChequeSucursales resultados = new ListaChequeSucursales();
            foreach (ChequeSucursales sucursal in _sucursales)
            {
                if (sucursal.Sucursal != null)
                {
                    // Rows are kept only if they have a branch and an amount that is nonzero at
                    // two decimals. An amount of 0.004 formats as "0.00" and is dropped, while
                    // -5.00 is kept.
                    if (sucursal.Importe.ToString("0.00") != "0.00")
                    {
                        resultados.Add(sucursal);
                    }
                }
            }

            if (Click_Aceptar != null)
            {
                // The filtered list is passed as the sender, and handlers run before the popup
                // closes.
                Click_Aceptar((object)resultados, new EventArgs());
            }
            this.Close();
        }

        private void EmitirComprobantesChequesSucursalesAplica_Loaded(object sender, RoutedEventArgs e)
        {
            ((ComboText)gridSucursales.ObtenerControlColumna(0)).Recargar("entidad.Empresa.Id=" + _idEmpresa, (ss, aa) =>
            {
                gridSucursales.FuenteDatos = _sucursales;
                Calcular();
            });
        }

        /// <summary>
        /// Posts the typed folio with the supplier and company RFCs, tipo 2 and idCompra 0. The
        /// reply is handled asynchronously and cb is invoked in both the found and the not-found
        /// branches.
        /// </summary>
        private void ObtenerDatosFacturaProveedor(EventHandler cb, String folio)
        {

            AjaxRequest helper = new AjaxRequest();
            helper.Uri = "Compras/ObtenerDatosFacturaProveedor";
            helper.Params = new Dictionary<string, object>();
            helper.Params.Add("folio", folio);
            helper.Params.Add("rfcEmisor", _rfcProveedor);
            helper.Params.Add("rfcReceptor", _rfcEmpresa);
            helper.Params.Add("tipo", 2);
            helper.Params.Add("idCompra", 0);
            helper.AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                String resultado = a.Result;

                // The reply is pipe-delimited: field 0 is the UUID, 1 the date, 2 the total and 3
                // the series. An empty first field means nothing was found.
                string[] a1 = resultado.Split('|');

                if (!string.IsNullOrEmpty(a1[0]))
                {
                    // The date and UUID are written to whichever row is selected when the user
                    // acknowledges the alert, and only then does cb run.
                    CajaAlerta.Mostrar("Se anexó XML en automático:" +
                        "\nSerie: " + a1[3] + " " +
                        " \n UUID: " + a1[0] +
                        "\n Fecha: " + a1[1] +
                        "\n Total: " + a1[2],
                        enumTipoAlerta.Info, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            ((ChequeSucursales)gridSucursales.ItemSeleccionado).FechaNotaCreditoProveedor = Convert.ToDateTime(a1[1]);
                            ((ChequeSucursales)gridSucursales.ItemSeleccionado).UuidNotaCreditoProveedor = a1[0];
                            if (cb != null)
                            {
                                cb(null, new EventArgs());
                            }
                        }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 540d);
                    return;
                }

                // Even when nothing is found, the row's date and UUID are cleared and cb still
                // runs, which restores editing and hides the busy indicator.
                CajaAlerta.Mostrar("No se encontró ningún XML con los datos ingresados, puede continuar capturando pero no se adjuntara el XML de la compra.",
                        enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    ((ChequeSucursales)gridSucursales.ItemSeleccionado).FechaNotaCreditoProveedor = null;
                    ((ChequeSucursales)gridSucursales.ItemSeleccionado).UuidNotaCreditoProveedor = "";

                    if (cb != null)
                    {
                        cb(null, new EventArgs());
                    }
                });
            });

            helper.Request();
        }

        private decimal Calcular()
        {
            _sucursales = gridSucursales.ObtenerListaDatos();
            // Each row contributes Importe minus ImporteNotaCredito. Rows of (600, 0) and (500,
            // 100) net 1,000, so a maximum of 1,000 gives a difference of 0. An empty grid gives a
            // total of 0 and a difference equal to the maximum.
            decimal total = _sucursales.Select(f => f.Importe-f.ImporteNotaCredito).Sum();
            decimal diferencia = _importeMaximo - total;
            // Both labels use thousands separators and two decimals, for example 1,234.50.
            lblTotales.Text = total.ToString("#,##0.00");
            lblDiferencia.Text = diferencia.ToString("#,##0.00");
            return diferencia;
        }
    }
}
