/*
 * Loads one production record for the chosen company, branch, month and folio from the server and
 * handles cell edits in its two grids. The lookup either prepares a blank new record or fills the
 * page, the components grid and the direct/indirect costs grid from the returned JSON. It also
 * sets which action buttons are visible, using the record's finished state and a user permission.
 * In the costs grid, picking a cost in column 0 sets the shared field _costoUnitarioDI. Edits to
 * quantity (column 2) and amount (column 3) then use that unit cost to keep quantity × unit cost
 * equal to the amount. In the components grid, column 0 starts an article lookup and column 4
 * copies the chosen inventory account into the selected row.
 */
using System;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using System.Net;
using SuperADMINISTRADOR.UI.Core;

using SuperADMINISTRADOR.UI.Core.Enumeraciones;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Data;
using SuperADMINISTRADOR.UI.DataService;
using SuperADMINISTRADOR.UI.CustomControls;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public  partial class ProduccionBatchConKityCostosIndirectos : PaginaBase
    {
        /// <summary>
        /// Stores the selected company and branch in _pidEmpresa and _pidSucursal. It then posts
        /// them with the first day of the From date's month and the typed folio, and shapes the
        /// page according to which of four kinds of reply comes back.
        /// </summary>
        private void ObtenerProduccionUnitariaPorParametros()
        {
            _pidEmpresa = cboEmpresa.SelectedId;
            _pidSucursal = cboSucursal.SelectedId;
            // The From date must hold a value here, because Value is read directly before
            // formatting.
            string fecha = cfFechaDesde.Fecha.Value.ToString("yyyy-MM-dd");
            // With the fixed yyyy-MM-dd format, the first eight characters are the year, the month
            // and both dashes. Appending 01 therefore sends day one of the selected month, so a
            // chosen day 17 is sent as day 01.
            fecha = fecha.Substring(0, 8) + "01";
            // The indicator is cleared at the end of the response handler for every reply, and
            // again inside the delayed callback on the new-record path.
            busy_ProduccionUnitaria.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Produccion/ObtenerProduccionUnitariaPorParametros",
                Params = new Dictionary<string, object> { { "idEmpresa", cboEmpresa.SelectedId }, { "idSucursal", cboSucursal.SelectedId }, { "fecha", fecha }, { "folio", (txtFolio.Valor) } },
                AjaxResponse = (s, a) =>
                {
                    // A non-empty reply is treated as an error message, the exact not-found text,
                    // or record JSON, in that order. An empty reply only selects the first
                    // components row.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            // Replies whose first five characters are Error are shown as an error
                            // alert, and the page's data is left as it was.
                            if (a.Result.Substring(0, 5) == "Error")
                            {
                                CajaAlerta.Mostrar(a.Result, enumTipoAlerta.Error);
                            }
                            else
                                if (a.Result.ToString() == "Producción Unitaria no encontrada")
                                {
                                    // The exact not-found text switches the page to new-record
                                    // mode and enables the editing controls before the new record
                                    // is created.
                                    ctrlAP.MostrarNuevo();
                                    ActivarDesactivarControles(true);
                                    // Inside the new-record callback, both grids and both detail
                                    // lists of the entity get fresh empty lists. The layout is
                                    // rebound to the new entity before the next key is requested.
                                    ctrlAP.NuevoRegistro(true,
                                        (ss, aa) =>
                                        {
                                            gridComponentes.FuenteDatos = new ListaProduccionUnitariaArticulosComponentes();
                                            gridDirectosIndirectos.FuenteDatos = new ListaProduccionUnitariaCostoDirectoIndirecto();
                                            txtRegistrosCostosDirectosIndierctos.Text = "0";
                                            ((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle = new ListaProduccionUnitariaArticulosComponentes();
                                            ((ProduccionUnitaria)ctrlAP.Entidad).CostoDirectoIndirectoDetalle = new ListaProduccionUnitariaCostoDirectoIndirecto();
                                            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                            // Once the next key arrives, a single 1500 ms timer
                                            // runs the remaining setup. That setup restores
                                            // company and branch, selects the first progress
                                            // state, sets the inventory account when known,
                                            // focuses the series field and clears the busy
                                            // indicator.
                                            ctrlAP.BuscarSiguienteClave(true, true,
                                        (sss, aaa) =>
                                        {
                                            Tools.TimerUnaSolaVez(1500,
                                             (x, y) => 
                                                {
                                                    // The combos are reset from the logged-in connection
                                                    // data, not from the company and branch values that
                                                    // were sent in the request.
                                                    int idEmpresa = Principal.DatosConexion.idEmpresa;
                                                    int idSucursal = Principal.DatosConexion.idSucursal;
                                                    cboEmpresa.SelectedId = idEmpresa;
                                                    cboSucursal.SelectedId = idSucursal;
                                                    cboEstadodeAvance.SeleccionarPrimerItem();
                                                    // The finished-goods inventory account combo is set
                                                    // only when the entity has an article, that article
                                                    // has an inventory account, and the account Id is
                                                    // nonzero.
                                                    if (((ProduccionUnitaria)ctrlAP.Entidad).ArticuloServicio != null)
                                                    {
                                                        if (((ProduccionUnitaria)ctrlAP.Entidad).ArticuloServicio.CuentaSAInventario != null)
                                                        {
                                                            if (((ProduccionUnitaria)ctrlAP.Entidad).ArticuloServicio.CuentaSAInventario.Id != 0)
                                                            {
                                                                cboCuentaInventarioPT.SelectedId = ((ProduccionUnitaria)ctrlAP.Entidad).ArticuloServicio.CuentaSAInventario.Id;
                                                            }
                                                        }
                                                    }
                                                    txtSerieComprobanteGenera.Foco();
                                                    busy_ProduccionUnitaria.IsBusy = false;
                                                });
                                        });
                                        });
                                    // These two calls follow the NuevoRegistro call directly
                                    // rather than running inside its callback.
                                    PonerQuitarLeyendaAplicado();
                                    DeterminarEsBombeableSioNo();
                                }
                                else
                                {
                                    
                                    // Any other reply is parsed as a ProduccionUnitaria and
                                    // becomes the page entity. Its folio is kept in _folioOriginal
                                    // and the layout is rebound to it.
                                    ProduccionUnitaria p = (ProduccionUnitaria)JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), a.Result);
                                    ctrlAP.Entidad = p;
                                    _folioOriginal = ((ProduccionUnitaria)ctrlAP.Entidad).Folio;
                                    // Establecer el contexto de datos
                                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                    // Saving is turned off for a record that was loaded from the
                                    // server.
                                    PaginaBase.ObtenerBarraBotones().EsGuardar = false;

                                    if (p == null) p = new ProduccionUnitaria();


                                    // A null components list leaves the grid's current source
                                    // untouched. A non-empty list is copied item by item into a
                                    // new list that feeds the grid.
                                    if (((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle != null)
                                    {
                                        if (((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle.Count > 0)
                                        {
                                            ListaProduccionUnitariaArticulosComponentes lpuAC = new ListaProduccionUnitariaArticulosComponentes();
                                            foreach (ProduccionUnitariaArticulosComponentes cd in ((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle)
                                            {
                                                lpuAC.Add(cd);
                                            }
                                            gridComponentes.FuenteDatos = lpuAC;
                                            // The displayed components count is one less than the
                                            // list size, so a list of 4 items shows 3.
                                            txtRegistrosComponentes.Text = (lpuAC.Count - 1).ToString();
                                            
                                        }
                                        else
                                        {
                                            gridComponentes.FuenteDatos = new ListaProduccionUnitariaArticulosComponentes();
                                            txtRegistrosComponentes.Text = "0";
                                        }
                                    }

                                    // The costs list follows the same null, empty and copy rules
                                    // as the components list above.
                                    if (((ProduccionUnitaria)ctrlAP.Entidad).CostoDirectoIndirectoDetalle != null)
                                    {
                                        if (((ProduccionUnitaria)ctrlAP.Entidad).CostoDirectoIndirectoDetalle.Count > 0)
                                        {
                                            ListaProduccionUnitariaCostoDirectoIndirecto lpuCDI = new ListaProduccionUnitariaCostoDirectoIndirecto();
                                            foreach (ProduccionUnitariaCostoDirectoIndirecto cd in ((ProduccionUnitaria)ctrlAP.Entidad).CostoDirectoIndirectoDetalle)
                                            {
                                                lpuCDI.Add(cd);
                                            }
                                            gridDirectosIndirectos.FuenteDatos = lpuCDI;
                                            // Unlike the components count, this shows the full
                                            // list size, so 4 items show 4.
                                            txtRegistrosCostosDirectosIndierctos.Text = lpuCDI.Count.ToString();

                                        }
                                        else
                                        {
                                            gridDirectosIndirectos.FuenteDatos = new ListaProduccionUnitariaCostoDirectoIndirecto();
                                            txtRegistrosCostosDirectosIndierctos.Text = "0";
                                        }
                                    }

                                    // After a record loads, the new button is hidden, the applied
                                    // legend and pumpable state are refreshed, and focus moves to
                                    // the folio after 20. The toolbar is then switched out of edit
                                    // mode with saving still off.
                                    ctrlAP.OcultarNuevo();
                                    PonerQuitarLeyendaAplicado();
DeterminarEsBombeableSioNo();
                                    txtFolio.Foco(20); 
                                    PaginaBase.ObtenerBarraBotones().EsGuardar = false;
                                    VelleLio.Silverlight.Controls.BarraBotones bb = PaginaBase.ObtenerBarraBotones();
                                    bb.ModificarBarra(false);
                                    // The production order combo is reloaded from an empty
                                    // ListaConsultaGenerica.
                                    CargaListaDeOrdenesdeProduccionAlCombo(new ListaConsultaGenerica());
                                    // For a finished record, the undo-apply and cancel buttons are
                                    // both shown unless the user has NoPuedeDesaplicarProduccion,
                                    // in which case both are hidden.
                                    if (((ProduccionUnitaria)ctrlAP.Entidad).Terminada)
                                    {
                                        if (Principal.PermisosUsuario.NoPuedeDesaplicarProduccion)
                                        {
                                            btnDesAplicarProduccionUnitaria.Visibility = System.Windows.Visibility.Collapsed;
                                            btnCancelarProduccion.Visibility = System.Windows.Visibility.Collapsed;
                                        }
                                        else
                                        {
                                            btnDesAplicarProduccionUnitaria.Visibility = System.Windows.Visibility.Visible;
                                            btnCancelarProduccion.Visibility = System.Windows.Visibility.Visible;
                                        }
                                        
                                    }
                                    else
                                    {
                                        // For an unfinished record, undo-apply is always hidden
                                        // and cancel follows the same permission flag.
                                        btnDesAplicarProduccionUnitaria.Visibility = System.Windows.Visibility.Collapsed;
                                        if (Principal.PermisosUsuario.NoPuedeDesaplicarProduccion)
                                        {
                                            btnCancelarProduccion.Visibility = System.Windows.Visibility.Collapsed;


                                        }
                                        else
                                        {
                                            btnCancelarProduccion.Visibility = System.Windows.Visibility.Visible;
                                        }

                                    }

                                }
                        }
                    }
                    else
                    {
                        // An empty reply selects row 0 of the components grid.
                        gridComponentes.SeleccionarRenglon(0);
                    }
                    busy_ProduccionUnitaria.IsBusy = false;
                }
            }.Request();
        }



        /// <summary>
        /// Posts company, branch, inventory account and article to fetch that article's stock, with
        /// consultarCantidadProceso sent as false.
        /// </summary>
        void CargarExistencia(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/ObtenerExistenciaArticulo";
            ajax.Params = new Dictionary<string, object> { 
                    { "idEmpresa", idEmpresa }, 
                    { "idSucursal", idSucursal }, 
                    { "idCuentaInventario", idCuentaInventario }, 
                    { "idArticulo", idArticulo },
                    { "consultarCantidadProceso",false}
            };
            ajax.AjaxResponse += new System.Net.UploadStringCompletedEventHandler(delegate (object s, UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                    
                }
            });
            ajax.Request();
        }

        /// <summary>
        /// Asks the server for the article's costing type and parses the JSON reply into
        /// enumTipoCosteoArticulo, which is then compared with Promedio.
        /// </summary>
        void CargarTipoCosteo(long idArticulo)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/ObtenerTipoCostoArticulo";
            ajax.Params = new Dictionary<string, object> {{ "idArticulo", idArticulo } };
            ajax.AjaxResponse += new System.Net.UploadStringCompletedEventHandler(delegate (object s, UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                    var tipoCosto = (enumTipoCosteoArticulo)JsonManager.ConvertJsonToObject(typeof(enumTipoCosteoArticulo), a.Result);
                    if (tipoCosto == enumTipoCosteoArticulo.Promedio)
                    {
                        
                    }
                    else
                    {
                        
                    }
                }
            });
            ajax.Request();
        }
        /// <summary>
        /// Posts company, branch, inventory account and article to fetch that article's final cost.
        /// </summary>
        void ObtenerCostoFinal(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/ObtenerCostoFinal";
            ajax.Params = new Dictionary<string, object> { 
                    { "idEmpresa", idEmpresa }, 
                    { "idSucursal", idSucursal }, 
                    { "idCuentaInventario", idCuentaInventario }, 
                    { "idArticulo", idArticulo }
            };
            ajax.AjaxResponse += new System.Net.UploadStringCompletedEventHandler(delegate (object s, UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                   
                }
            });
            ajax.Request();
        }

        void CargarDatosdeInventarios()
        {
        }

        #region Grid Articulos

        /// <summary>
        /// The sender is an object array that holds the edited control at index 0 and the column
        /// index at index 1, compared as text. Column 0 starts an article lookup, column 2 checks
        /// the quantity, and column 4 updates the row's inventory account.
        /// </summary>
        private void TerminaEdicionCelda(object sender)
        {
            // Column 0 returns early, so none of the later column checks run for it. The lookup is
            // skipped while _buscandoArticulo shows one is already in progress.
            if (((Object[])sender)[1].ToString() == "0")
            {
                if (!_buscandoArticulo)
                    BuscarArticuloCapturado();
                return;
            }

            UIElement control = (UIElement)((Object[])sender)[0];
            if (((Object[])sender)[1].ToString() == "2")
            {
                if (control.GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto txt = (CajaTexto)control;
                    // Empty text is replaced with 0 before the column 2 control is checked and
                    // parsed below.
                    if(string.IsNullOrEmpty(txt.Text))
                        txt.Text = "0";
                    if (((CajaTexto)gridComponentes.ObtenerControlColumna(2)).Text == "")
                    {
                        // Editing stays cancelled while the alert is open. Pressing Aceptar
                        // re-enables it and puts focus back on the column 2 box after 100.
                        gridComponentes.CancelarEdicion = true;
                        CajaAlerta.Mostrar("Debe de Capturar una cantidad", enumTipoAlerta.Error,
                            enumTipoSecuenciaBotones.Aceptar, delegate (object Ass, EventArgs see)
                            {
                                ((CajaTexto)gridComponentes.ObtenerControlColumna(2)).Foco(100);
                                gridComponentes.CancelarEdicion = false;
                            }
                        );
                    }
                    // Empty text parses as 0; any other text goes through decimal.Parse, which
                    // throws on non-numeric input.
                    decimal costoUnitarioComponente = decimal.Parse((string.IsNullOrEmpty(((CajaTexto)gridComponentes.ObtenerControlColumna(2)).Text)) ? "0" : ((CajaTexto)gridComponentes.ObtenerControlColumna(2)).Text);
                }
            }
            //actualizar la cuenta de inventario del renglon si se modifica el combo de cuenta
            if (!_noModificarCuentaEnGrid)
            {
                // Column 4 edits reach this point only when _noModificarCuentaEnGrid is false.
                if (((Object[])sender)[1].ToString() == "4")
                {
                    control = (UIElement)((Object[])sender)[0];

                    if (control.GetType().Equals(typeof(ComboText)))
                    {
                        ComboText cbo = (ComboText)control;
                        if (cbo.SelectedItem != null)
                        {
                            // A selected item whose runtime type is plain System.Object is
                            // skipped, so only real list items change the row.
                            if (((object)cbo.SelectedItem).GetType().ToString() != "System.Object")
                            {
                                if (ObtenerItemSeleccionado().CuentaInventario == null)//nuevo registro
                                {
                                    // A row without an account gets a new CuentaInventarioDTO
                                    // built from the item's Id. Its Id and Clave properties are
                                    // read through Tools.ObtenerValorPropiedad and parsed as int.
                                    ObtenerItemSeleccionado().CuentaInventario = new CuentaInventarioDTO(int.Parse(Tools.ObtenerValorPropiedad("Id", cbo.SelectedItem).ToString()));
                                    ObtenerItemSeleccionado().CuentaInventario.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", cbo.SelectedItem).ToString());

                                }
                                // Id and Clave are written again here for both new and existing
                                // accounts, so the row always ends with the combo's current
                                // values.
                                ObtenerItemSeleccionado().CuentaInventario.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", cbo.SelectedItem).ToString());
                                ObtenerItemSeleccionado().CuentaInventario.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", cbo.SelectedItem).ToString());
                            }

                        }
                    }
                }
            }
        }


        #endregion
        /// <summary>
        /// Uses the same sender array as TerminaEdicionCelda. Column 0 chooses the cost and sets
        /// the unit cost, column 2 computes the amount from the quantity, and column 3
        /// back-computes the quantity from the amount.
        /// </summary>
        private void TerminaEdicionCeldaCostosDI(object sender)
        {
            if (((Object[])sender)[1].ToString() == "0")
            {
                UIElement control = (UIElement)((Object[])sender)[0];

                if (control.GetType().Equals(typeof(ComboText)))
                {
                    ComboText cbo = (ComboText)control;
                    if (cbo.SelectedItem != null)
                    {
                        if (((object)cbo.SelectedItem).GetType().ToString() != "System.Object")
                        {
                            // A row with no cost gets a new CostoDirectoIndirecto. Id and Clave
                            // are then set for every row, and Nombre is both stored on the row and
                            // shown in the column 1 label.
                            if (ObtenerItemSeleccionadoCostosDI().CostoDirectoIndirecto == null)
                            {
                                ObtenerItemSeleccionadoCostosDI().CostoDirectoIndirecto = new CostoDirectoIndirecto();
                                ObtenerItemSeleccionadoCostosDI().CostoDirectoIndirecto.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", cbo.SelectedItem).ToString());
                                ObtenerItemSeleccionadoCostosDI().CostoDirectoIndirecto.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", cbo.SelectedItem).ToString());
                            }
                            ObtenerItemSeleccionadoCostosDI().CostoDirectoIndirecto.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", cbo.SelectedItem).ToString());
                            ObtenerItemSeleccionadoCostosDI().CostoDirectoIndirecto.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", cbo.SelectedItem).ToString());
                            ObtenerItemSeleccionadoCostosDI().CostoDirectoIndirecto.Nombre = Tools.ObtenerValorPropiedad("Nombre", cbo.SelectedItem).ToString();
                            ((Etiqueta)gridDirectosIndirectos.ObtenerControlColumna(1)).Text = Tools.ObtenerValorPropiedad("Nombre", cbo.SelectedItem).ToString();
                            // The selected item is cast to ConsultaGenerica, and its Extra text
                            // carries the unit cost.
                            string extra = ((ConsultaGenerica)cbo.SelectedItem).Extra;
                            // Resetting to zero first means a cost without Extra gets a unit cost
                            // of 0, not the previous selection's cost.
                            _costoUnitarioDI = 0;
                            if (!string.IsNullOrEmpty(extra))
                            {
                                // The unit cost stays in _costoUnitarioDI for later column 2 and
                                // column 3 edits, so those edits use whichever cost was chosen
                                // last.
                                _costoUnitarioDI = decimal.Parse(extra);
                            }
                        }

                    }
                }
            }
            if (((Object[])sender)[1].ToString() == "2")
            {
                UIElement control = (UIElement)((Object[])sender)[0];

                if (control.GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto txt = (CajaTexto)control;
                    if (string.IsNullOrEmpty(txt.Text))
                        txt.Text = "0";
                    // This grid rejects both 0 and empty text as a quantity, unlike the components
                    // grid, which rejects only empty text.
                    if (((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Text == "0" || ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Text == "")
                    {
                        gridDirectosIndirectos.CancelarEdicion = true;
                        CajaAlerta.Mostrar("Debe de Capturar una cantidad", enumTipoAlerta.Error,
                            enumTipoSecuenciaBotones.Aceptar, delegate (object Ass, EventArgs see)
                            {
                                ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Foco(100);
                                gridDirectosIndirectos.CancelarEdicion = false;
                            }
                        );
                    }
                    decimal cantidad = decimal.Parse((string.IsNullOrEmpty(((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Text)) ? "0" : ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Text);
                    // With quantity 3 and unit cost 12.50, the amount is 37.50, which is stored on
                    // the row and written into column 3.
                    decimal importe = cantidad * _costoUnitarioDI;
                    ObtenerItemSeleccionadoCostosDI().Importe = importe;
                    ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(3)).Text = importe.ToString();
                    
                }
            }
            if (((Object[])sender)[1].ToString() == "3")
            {
                UIElement control = (UIElement)((Object[])sender)[0];

                if (control.GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto txt = (CajaTexto)control;
                    if (string.IsNullOrEmpty(txt.Text))
                        txt.Text = "0";
                    // A zero or empty amount opens an alert, with editing cancelled until Aceptar
                    // puts focus back on column 3.
                    if (((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(3)).Text == "0" || ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(3)).Text == "")
                    {
                        gridDirectosIndirectos.CancelarEdicion = true;
                        CajaAlerta.Mostrar("El Importe del costo Indirecto no puede ser cero o dejarse vacio", enumTipoAlerta.Error,
                            enumTipoSecuenciaBotones.Aceptar, delegate (object Ass, EventArgs see)
                            {
                                ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(3)).Foco(100);
                                gridDirectosIndirectos.CancelarEdicion = false;
                            }
                        );
                    }
                    decimal cantidad = decimal.Parse((string.IsNullOrEmpty(((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Text)) ? "0" : ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Text);
                    decimal importe = decimal.Parse((string.IsNullOrEmpty(((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(3)).Text)) ? "0" : ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(3)).Text);
                    // An amount that differs from quantity × unit cost drives the quantity
                    // instead. With unit cost 12.50, quantity 3 and a typed amount of 50, 50
                    // differs from 37.50, so the quantity becomes 50 / 12.50 = 4 and is written to
                    // the row and column 2.
                    if (importe!= (cantidad* _costoUnitarioDI))
                    {
                        // When the unit cost is 0, any mismatching amount sets the quantity to 1.
                        // For example, an amount of 80 at cost 0 gives quantity 1, and the amount
                        // stays 80.
                        cantidad = (_costoUnitarioDI > 0) ? (importe / _costoUnitarioDI) : 1;
                        ObtenerItemSeleccionadoCostosDI().Cantidad = cantidad;
                        ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Text = cantidad.ToString();
                    }
                    else
                        importe = cantidad * _costoUnitarioDI;
                    // The final amount, either typed or recomputed, is stored on the row and
                    // written back to column 3.
                    ObtenerItemSeleccionadoCostosDI().Importe = importe;
                    ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(3)).Text = importe.ToString();
                }
            }
        }
    }

  
}
