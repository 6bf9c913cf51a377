/*
 * Runs an eight-step popup wizard for one company. Each step sends a catalog choice (fiscal
 * regime, CFDI use, product/service key, print format for chosen series) to a server endpoint.
 * `_index` (0 to 7) is the only navigation state. The back and next buttons, the step labels, the
 * Loaded event and the print-format response all end in `ActivarDesactivarPantalla`. That method
 * shows the label and grid whose names carry the index, then runs that step's `Iniciar...` method.
 * The regime, CFDI-use and product-key buttons move to the next step only when the server reports
 * success. Loading flags keep the regime combo and the predefined product key from being fetched
 * again on later visits.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Linq;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Ventas.Wizard33
{
    public partial class Wizard33 : VelleLio.Silverlight.Controls.Popup
    {
        #region CTORES

        /// <summary>
        /// Current step, 0 to 7. `Anterior` and `Siguiente` keep it in range; `ClickMenu` sets it
        /// directly from a label name.
        /// </summary>
        private int _index;
        private List<Etiqueta> _listEtiquetas;
        private List<Grid> _listGrids;
        /// <summary>
        /// True from the moment F2 is pressed in the key textbox until the search callback runs.
        /// While it is set, `LostFocus` skips its server lookup, so focus moving to the search does
        /// not trigger a second query.
        /// </summary>
        private bool _buscandoClaveSAT;
        /// <summary>
        /// Set as soon as the regime reload is requested. A visit made before the reload finishes
        /// only focuses the combo.
        /// </summary>
        private bool _cargoRegimenes;
        /// <summary>
        /// Set inside the reload callback. A visit made before that callback runs starts another
        /// reload.
        /// </summary>
        private bool _cargoUsoCFDI;
        private bool _cargoClaveProducto;
        /// <summary>
        /// Key sent by the product-key step. Null or Id 0 makes that step's button show an alert
        /// instead of sending.
        /// </summary>
        private c_ClaveProdServ _claveProducto;

        private int _idEmpresa;



        /// <summary>
        /// Wires every handler up front; the first screen is drawn only when Loaded fires, after
        /// the label and grid lists exist.
        /// </summary>
        public Wizard33(int idEmpresa)
        {
            InitializeComponent();
            _index = 0;
            _cargoRegimenes = false;
            _cargoUsoCFDI = false;
            _cargoClaveProducto = false;

            this._idEmpresa = idEmpresa;
            this.Loaded += Wizard33_Loaded;

            // One search service instance, reused by every keystroke in the product-key textbox.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            btn_Salir.Boton_Click += (s, a) =>
            {
                Close();
            };

            btn_Anterior.Boton_Click += (s, a) =>
            {
                Anterior();
            };

            btn_Siguiente.Boton_Click += (s,a) =>
            {
                Siguiente();
            };




            // Label names must be "lnk" plus two digits. `ClickMenu` parses that number and
            // `ActivarDesactivarPantalla` compares against it, so renaming a label breaks both.
            _listEtiquetas = new List<Etiqueta>
            { lnk00, lnk01, lnk02,
              lnk03, lnk04, lnk05,
              lnk06, lnk07 };

            foreach (var _lnk in _listEtiquetas)
            {
                _lnk.Hipervinculo_onClick += (s, a) =>
                {
                    ClickMenu((Etiqueta)s);
                };
            }


            // Grid names follow the same two-digit pattern; matching is by Name, not by list
            // position.
            _listGrids = new List<Grid>
            {grid00, grid01, grid02, grid03,
             grid04, grid05, grid06, grid07 };


            btnPredefinirRegimenFiscal.Boton_Click += (s,a) =>
            {
                // A SelectedId of 0 means no regime is chosen; the alert's callback returns focus
                // to the combo.
                if (cboRegimen.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe Indicar un Régimen Fiscal del Catálogo SAT", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Ninguna, (ss, aa) => cboRegimen.Foco());
                    return;
                }

                // Sends the regime together with the company id. If `success` is false nothing is
                // shown and the wizard stays on this step.
                new AjaxRequest
                {
                    Uri = "Control/AsignarRegimenFiscal",
                    Params = new Dictionary<string, object> {
                  {"idRegimen",cboRegimen.SelectedId},
                  {"idEmpresa",_idEmpresa} 
                },
                    AjaxResponse = (ss, aa) =>
                    {
                        var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                        if (result.success)
                        {
                            Siguiente();
                        }
                    }
                }.Request();
            };


            btnPredefinirUsoCFDI.Boton_Click += (s, a) =>
            {
                if (cboUsoCFDI.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe Indicar un Uso CFDI del Catálogo SAT", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Ninguna, (ss, aa) => cboUsoCFDI.Foco());
                    return;
                }

                new AjaxRequest
                {
                    // Unlike the regime request, only the CFDI-use id is sent; no company id goes
                    // with it.
                    Uri = "Control/AsignarUsoCFDI",
                    Params = new Dictionary<string, object> { { "idUsoCFDI", cboUsoCFDI.SelectedId } },
                    AjaxResponse = (ss, aa) =>
                    {
                        var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                        if (result.success)
                        {
                            Siguiente();
                        }
                    }
                }.Request();
            };

            lnkVerificarMetodosPagos.Hipervinculo_onClick += (s, a) =>
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(MetodoPago), new ComboText());
            };


            lnkVerificarMonedas.Hipervinculo_onClick += (s, a) =>
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(Moneda), new ComboText());
            };


            lnkVerificarUnidadMedida.Hipervinculo_onClick += (s, a) =>
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(UnidadMedida), new ComboText());
            };

            txtClaveProductoServicioSAT.CajaTexto_KeyDown += (s, a) =>
            {
                if (a.Key == Key.F2)
                {
                    _buscandoClaveSAT = true;
                }

                // Every key goes to the filter with the "Clave" field. The callback always clears
                // the search flag, and assigns the key only when an item came back.
                sbg.FiltrarBusqueda(a.Key, typeof(c_ClaveProdServ), txtClaveProductoServicioSAT, false, (ss, aa) =>
                {
                    _buscandoClaveSAT = false;
                    if (ss != null) { AsignarClaveSAT((c_ClaveProdServ)ss); }
                }, "Clave");
            };

            txtClaveProductoServicioSAT.LostFocus += (s, a) =>
            {
                // On leaving the textbox, the typed text is looked up. An Id above 0 counts as
                // found; otherwise an alert is shown and `_claveProducto` is cleared, while the
                // typed text stays.
                if (!_buscandoClaveSAT)
                {
                    var _clave = txtClaveProductoServicioSAT.Text;

                    ServiciosArticulo.ObtenerClaveSAT(_clave, (ss, aa) =>
                    {
                        var item = (c_ClaveProdServ)ss;

                        if (item.Id > 0)
                        {
                            AsignarClaveSAT(item);
                            return;
                        }

                        CajaAlerta.Mostrar("Clave no Encontrada!", enumTipoAlerta.Alerta);
                        _claveProducto = null;
                    });
                }
            };


            btnPredefinirClaveProductoSAT.Boton_Click += (s,a) =>
            {
                // Null covers a failed lookup or a predefined key that never arrived; Id 0 covers
                // an empty entity.
                if (_claveProducto == null)
                {
                    CajaAlerta.Mostrar("Debe Indicar una Clave Producto SAT", enumTipoAlerta.Alerta,enumTipoSecuenciaBotones.Ninguna, (ss,aa) => txtClaveProductoServicioSAT.Foco());
                    return;
                }

                if (_claveProducto.Id == 0)
                {
                    CajaAlerta.Mostrar("Debe Indicar una Clave Producto SAT", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Ninguna, (ss, aa) => txtClaveProductoServicioSAT.Foco());
                    return;
                }

                new AjaxRequest
                {
                    Uri = "Control/AsignarClaveProducto",
                    Params = new Dictionary<string, object> { { "idClaveProducto", _claveProducto.Id } },
                    AjaxResponse = (ss, aa) =>
                    {
                        var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                        if (result.success)
                        {
                            Siguiente();
                        }
                    }
                }.Request();
            };

            btnPredefinirFormato.Boton_Click += (s,a) =>
            {
                // Only the combo text is checked, so any non-empty text is sent as the format
                // name.
                if (string.IsNullOrEmpty(cboFormato.Text))
                {
                    CajaAlerta.Mostrar("Debe Indicar un formato de impresión", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Ninguna, (ss, aa) => cboFormato.Foco());
                    return;
                }

                var result = (ListaSerieFolioDocumentoDTO)gridSeries.ObtenerListaDatos();

                // Rows count only when their `SeleccionadoGrid` is set. With none selected the
                // click does nothing and shows no alert.
                if (result.Where(f => f.SeleccionadoGrid).Count() > 0)
                {
                    // Selected ids are joined with commas, e.g. rows 3 and 7 give "3,7".
                    var _ids = string.Join(",", result.Where(f => f.SeleccionadoGrid).Select(f => f.Id).ToArray());

                    var request = new AjaxRequest();


                    request.Uri = "Ventas/AsignarFormatoImpresion33";
                    request.Params = new Dictionary<string, object> { { "nombreFormato", cboFormato.Text },
                        { "ids", _ids } };
                    // The result is not checked. The redraw keeps `_index` at 7, so formats and
                    // series are fetched again and the combo text is reset.
                    request.AjaxResponse = (ss, aa) =>
                     {
                         ActivarDesactivarPantalla();
                     };

                    request.Request();
                }
            };
        }

        private void Wizard33_Loaded(object sender, RoutedEventArgs e)
        {
            // First draw, at step 0.
            ActivarDesactivarPantalla();
        }

        #endregion

        private void ActivarDesactivarPantalla()
        {
            foreach (var _lnk in this._listEtiquetas)
            {
                // `ToString("0#")` pads to two digits: index 3 gives "03", matching lnk03 and
                // grid03.
                if (_lnk.Name == "lnk" + _index.ToString("0#"))
                {
                    _lnk.EsHipervinculo = true;
                }
                else
                {
                    _lnk.EsHipervinculo = false;
                    // Labels other than the current one get the hand cursor from a one-shot 100 ms
                    // timer, not immediately.
                    Tools.TimerUnaSolaVez(100, (s, a) => _lnk.Cursor = System.Windows.Input.Cursors.Hand);
                }
            }

            foreach (var _grid in this._listGrids)
            {
                _grid.Visibility = (_grid.Name == "grid" + _index.ToString("0#")) ? Visibility.Visible : Visibility.Collapsed;
            }


            // Back is hidden on the first step and Next is disabled on the last, matching the
            // bounds in `Anterior` and `Siguiente`.
            btn_Anterior.Visibility = (_index == 0) ? Visibility.Collapsed : Visibility.Visible;
            btn_Siguiente.IsEnabled = !(_index == 7);
              

            switch (_index)
            {
                // The initializers for steps 0, 3, 4 and 6 are empty, so showing those steps only
                // changes visibility and buttons.
                case 0:
                    IniciarInicio();
                    break;

                case 1:
                    IniciarRegimenFiscal();
                    break;

                case 2:
                    IniciarUsoCFDI();
                    break;

                case 3:
                    IniciarFormaPago();
                    break;

                case 4:
                    IniciarMoneda();
                    break;

                case 5:
                    IniciarProductoServicio();
                    break;

                case 6:
                    IniciarUnidadMedida();
                    break;

                case 7:
                    IniciarFormatoImpresion();
                    break;

                default:
                    break;
            }
        }

        private void IniciarInicio()
        {

        }


        private void IniciarRegimenFiscal()
        {
            if (!_cargoRegimenes)
            {
                cboRegimen.Recargar("", (s,a) =>
                {
                    // After the reload, the first id in the combo becomes the selection, and the
                    // dropdown is closed.
                    cboRegimen.SelectedId = Convert.ToInt32(cboRegimen.ObtenerPrimerId());
                    cboRegimen.Foco();
                    cboRegimen.DesplegarLista = false;
                }, null, "0");

                _cargoRegimenes = true;
                return;
            }

            cboRegimen.Foco();
            cboRegimen.DesplegarLista = false;
        }

        private void IniciarUsoCFDI()
        {
            if (!_cargoUsoCFDI)
            {
                cboUsoCFDI.Recargar("", (s, a) =>
                {
                    // Items are read as dynamic and the one with Clave "P01" is selected. If none
                    // matches, the selection stays as it was.
                    foreach (dynamic item in cboUsoCFDI.ItemsSource)
                    {
                        if (item.Clave == "P01")
                        {
                            cboUsoCFDI.SelectedId = item.Id;
                            break;
                        }
                    }

                    cboUsoCFDI.Foco();
                    cboUsoCFDI.DesplegarLista = false;
                    _cargoUsoCFDI = true;
                }, null, "0");
                return;
            }

            cboUsoCFDI.Foco();
            cboUsoCFDI.DesplegarLista = false;
        }

        private void IniciarFormaPago()
        {

        }

        private void IniciarMoneda()
        {

        }

        private void IniciarProductoServicio()
        {
            if (!_cargoClaveProducto)
            {
                // Fetches the predefined key once. The result is stored before `AsignarClaveSAT`
                // runs, so a null result leaves `_claveProducto` null.
                ServiciosArticulo.ObtenerPredefinidoClaveProducto((ss, aa) =>
                {
                    _claveProducto = (c_ClaveProdServ)ss;
                    AsignarClaveSAT(_claveProducto);
                    _cargoClaveProducto = true;
                    txtClaveProductoServicioSAT.Foco();
                });

                return;
            }

            txtClaveProductoServicioSAT.Foco();
        }


        private void IniciarUnidadMedida()
        {

        }

        private void IniciarFormatoImpresion()
        {
            // Runs on every visit to step 7. Series are requested only after the formats response
            // arrives, and the final callback does nothing.
            ObtenerFormatosdeImpresion((s, a) => 
            {
                ObtenerSeries((ss, aa) => 
                {

                });
            });
        }


        private void ObtenerFormatosdeImpresion(EventHandler callback)
        {
            var request = new AjaxRequest();
            request.Uri = "Ventas/ObtenerFormatoImpresionSL";
            request.Params = new Dictionary<string, object> { { "tipo", 1 } };
            request.AjaxResponse += (s, a) =>
            {
                cboFormato.ItemsSource = (IList<ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result);
                // Overwrites any format the user typed each time the list is loaded.
                cboFormato.Text = "Cfdi33";
                callback(null, new EventArgs());
            };
            request.Request();
        }


        private void ObtenerSeries(EventHandler callback)
        {
            var request = new AjaxRequest();
            request.Uri = "Ventas/ObtenerSeriesFormatos70";
            // Series are fetched for this wizard's company; the grid's data source is replaced
            // with each response.
            request.Params = new Dictionary<string, object> { { "idEmpresa", _idEmpresa } };
            request.AjaxResponse += (s, a) =>
            {
                var _temp = (ListaSerieFolioDocumentoDTO)JsonManager.ConvertJsonToObject(typeof(ListaSerieFolioDocumentoDTO), a.Result);
                gridSeries.FuenteDatos = _temp;
                callback(null, new EventArgs());
            };
            request.Request();
        }


        private void Anterior()
        {
            // At step 0 this does nothing, including no redraw.
            if (_index > 0)
            {
                _index--;
                ActivarDesactivarPantalla();
            }
        }

        private void Siguiente()
        {
            // At step 7 this does nothing. The three Ajax handlers that call it therefore do not
            // move past the last step.
            if (_index < 7)
            {
                _index++;
                ActivarDesactivarPantalla();
            }
        }

        
        private void ClickMenu(Etiqueta lnk)
        {
            // Strips "lnk" and parses the rest, e.g. "lnk05" gives "05" and then 5.
            _index = Convert.ToInt32(lnk.Name.Replace("lnk", ""));
            ActivarDesactivarPantalla();
        }


        private void AsignarClaveSAT(c_ClaveProdServ entity)
        {
            // Both fields are cleared first, so a null entity leaves them empty. `_claveProducto`
            // is only replaced for a non-null entity, so null keeps the previous value.
            txtClaveProductoServicioSAT.Text = "";
            lblClaveProductoServicioSAT.Text = "";
            if (entity != null)
            {
                txtClaveProductoServicioSAT.Text = entity.Clave;
                lblClaveProductoServicioSAT.Text = entity.Nombre;
                _claveProducto = entity;
            }
        }
    }
}
