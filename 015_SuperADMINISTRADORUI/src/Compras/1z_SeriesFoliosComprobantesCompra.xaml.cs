/*
 * Sets up a purchase series-and-folio settings page and handles its sales-account picker and its
 * cancellation-reason fields. On the first Loaded event it attaches handlers to the editor, the
 * name box, the print and new buttons and the reason checkbox, sets the help page, and enables the
 * last-folio box when the user's permission allows it. The account link fetches accounts from the
 * server, marks those listed in the bound entity's comma-separated key string, and shows one
 * account type in a popup. When the popup closes, the selected keys are joined into a comma list.
 * If none are selected, an alert reopens the picker.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class SeriesFoliosComprobantesCompra : PaginaBase
    {
        #region Métodos

        private void SeriesFoliosComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            // Handlers are attached only while _cargandoForma is true, and the flag is cleared at
            // the end. A later Loaded event therefore does not subscribe them a second time.
            if (_cargandoForma)
            {
                // Each time the editor loses focus, the button bar is updated with
                // ModificarBarra(true).
                ctrlEditor.LostFocus += delegate(object s, RoutedEventArgs a)
                {
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                };

                ServiciosBusquedaGenerica _ucPopBusqueda = new ServiciosBusquedaGenerica();
                txtNombre.LostFocus += new RoutedEventHandler(txtNombre_LostFocus);

                PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;

                PaginaBase.btnImprimir_onClick += SeriesFoliosComprobantes_btnImprimir_onClick;
                PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += SeriesFoliosComprobantes_btnNuevo_onClickNormal;

                chkRazonar.Click += new EventHandler(chkRazonar_Click);

                if (PaginaBase != null)
                {
                    cboRegimen.EsObligatorio = false;
                    PaginaBase.AyudaPagina = "Ayuda05-02Compras-Series-Folios-Comprobantes-Compras.htm";
                }
                // Without this permission the box keeps its state from the markup.
                if (PaginaPrincipal.PermisosUsuario.ModificaUltimoFolioEmitido)
                {
                    txtUltimofolioAsignado.IsEnabled = true;
                }
                _cargandoForma = false;
            }
        }

        private void chkImprimirEnTiquetera_Click(object sender, EventArgs e)
        {
        }

        private void txtCuentasdeVentasNormales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            CargarGridListadeCuentas();
        }

        private void CargarGridListadeCuentas()
        {
            ListaCuentaVenta _lista = new ListaCuentaVenta();
            ListaCuentaVenta _listaLimpia = new ListaCuentaVenta();

            AjaxRequest _ar = new AjaxRequest();
            _ar.Uri = "Ventas/ObtenerListadeCuentasdeVentas";
            // Runs asynchronously once the request completes, and a.Result carries the JSON
            // account list.
            _ar.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                _lista = (ListaCuentaVenta)JsonManager.ConvertJsonToObject(typeof(ListaCuentaVenta), a.Result);

                string[] arreglo;
                // Expects a non-null string of integer keys. For "3,7" each account with Clave 3
                // or 7 is flagged. An empty piece, as from "3,", is skipped, while a non-numeric
                // piece makes int.Parse throw.
                arreglo = ((SerieFolioDocumento)LayoutRoot_Fuente.DataContext).CuentaVentasNormales.Split(',');
                for (int i = 0; i <= arreglo.Length - 1; i++)
                {
                    // Stops at the first account whose key matches, so each key flags at most one
                    // account.
                    foreach (CuentaVenta item in _lista)
                    {
                        if (!string.IsNullOrEmpty(arreglo.GetValue(i).ToString()))
                        {
                            if (item.Clave == int.Parse(arreglo.GetValue(i).ToString()))
                            {
                                item.Seleccionada = true;
                                break;
                            }
                        }
                    }
                }

                // Flags are set before this filter, so the filtered list keeps the current
                // selection.
                foreach (CuentaVenta item in _lista)
                {
                    if (item.TipoCuentaVenta.Clave == 5110)//VentasNormales
                        _listaLimpia.Add(item);
                }

                PopupCuentasdeVentasdeSeriesyFoliosCompra ppcsf = new PopupCuentasdeVentasdeSeriesyFoliosCompra(_listaLimpia);
                ppcsf.Show();
                // The close handler receives the popup's result and is attached right after Show.
                ppcsf.popup_cerrar += new EventHandler(csf_popup_cerrar);
            };
            // The response handler is registered above, before the request is sent. The busy
            // control is passed to Request.
            _ar.Request(busy_series_folios_comprobantes_ventas, null);
        }

        private void csf_popup_cerrar(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // Expects an object array: element 0 holds the accepted flag, which is converted
                // from its string form, and element 1 holds the edited account list.
                object[] arreglosender = (object[])sender;
                Boolean aceptado;
                aceptado = Convert.ToBoolean(arreglosender[0].ToString());
                if (aceptado)
                {
                    ListaCuentaVenta _lista = (ListaCuentaVenta)arreglosender[1];
                    string _claves = string.Empty;
                    foreach (CuentaVenta item in _lista)
                    {
                        if (item.Seleccionada)
                        {
                            // For selected keys 3 and 7 this builds "3,7,". The Substring below
                            // drops the trailing comma to give "3,7".
                            _claves += item.Clave.ToString() + ",";
                        }
                    }
                    if (_claves.Length > 0)
                    {
                        _claves = _claves.Substring(0, _claves.Length - 1);
                    }
                    else
                    {
                        // The alert's one button reloads the accounts from the server and reopens
                        // the picker, so the user is asked again until at least one account is
                        // chosen.
                        CajaAlerta.Mostrar("Debe seleccionar al menos una cuenta",
                                enumTipoAlerta.Information, enumTipoSecuenciaBotones.UnBoton,
                                    delegate(object ss, EventArgs aa)
                                    {
                                        CargarGridListadeCuentas();
                                    },
                                    "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);

                        return;
                    }
                }
            }
        }

        private void chkRazonar_Click(object sender, EventArgs e)
        {
            HabilitarRazonado();
        }

        private void HabilitarRazonado()
        {
            // IsChecked is a nullable bool, so an indeterminate state falls to the disabling
            // branch.
            if (chkRazonar.IsChecked == true)
            {
                txtrazones.IsEnabled = true;
                txtEnviarCliente.IsEnabled = true;
                txtRazonadoCancelacion.IsEnabled = true;
            }
            else
            {
                // Unchecking also clears the three boxes, so no reason text remains after they are
                // disabled.
                txtrazones.IsEnabled = false;
                txtrazones.Text = "";
                txtEnviarCliente.IsEnabled = false;
                txtEnviarCliente.Text = "";
                txtRazonadoCancelacion.IsEnabled = false;
                txtRazonadoCancelacion.Text = "";
            }
        }

        #endregion

        private void SeriesFoliosComprobantes_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            // Passes the clicked sender on to the base page's new-entity setup.
            InicializarNuevaEntidad(sender);
        }
    }
}
