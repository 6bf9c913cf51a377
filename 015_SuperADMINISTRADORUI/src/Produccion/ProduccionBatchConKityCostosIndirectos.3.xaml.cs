/*
 * Handles the unit-production part of a production capture page: finding a source invoice or
 * production order by series and folio, calculating costs or applying the production on the
 * server, deleting it, and one-time page setup on load. Each server call goes through an
 * AjaxRequest whose response callback reads a string result, either pipe-delimited fields or JSON,
 * then updates the form controls and the entity held in ctrlAP.Entidad, cast to
 * ProduccionUnitaria. A result starting with "Error" or equal to a fixed failure text is shown in
 * an alert instead. busy_ProduccionUnitaria.IsBusy is set before each request and cleared in its
 * callbacks. PonerQuitarLeyendaAplicado re-syncs the applied and cancelled banners and buttons
 * whenever the entity changes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class ProduccionBatchConKityCostosIndirectos : PaginaBase
    { 
        //-----> EVENTOS PARA PRODUCCION UNITARIA

        private void txtFolioComprobanteGenera_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts the lookup; other keys are ignored by this handler.
            if (e.Key == Key.Enter)
            {
                // A blank folio or a folio of "0" sends no request and instead resets
                // FolioComprobanteGenera on the entity to 0, leaving the production without a
                // source document.
                if (!String.IsNullOrEmpty(txtFolioComprobanteGenera.Valor) && txtFolioComprobanteGenera.Valor.Trim() != "0")
                {
                    // The busy flag is cleared in each branch of the response callback, including
                    // inside the alert callbacks of the no-balance and not-found cases.
                    busy_ProduccionUnitaria.IsBusy = true;
                    AjaxRequest peticion = new AjaxRequest();
                    // The document is identified by the selected company and branch plus the
                    // series and folio typed by the user.
                    peticion.Uri = "Produccion/ObtenerArticuloySaldoPorSerieFolio";
                    peticion.Params = new Dictionary<string, object>()
                    
                    { 
                        { "idEmpresa", this.cboEmpresa.SelectedId} ,
                        { "idSucursal", this.cboSucursal.SelectedId} ,
                        { "serie", txtSerieComprobanteGenera.Valor} ,
                        { "folio", txtFolioComprobanteGenera.Valor }
                    };
                    // The result is read as a pipe-delimited string; the positions used below are
                    // 2 for the article key, 3 for the article name, 7 for the pending balance, 8
                    // for the inventory account id and, when present, 9 to 11 for the order's
                    // customer id, key and name.
                    peticion.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                    {
                      // Any non-empty result other than "false" that does not start with "Error"
                      // is treated as a found document.
                      if (!String.IsNullOrEmpty(a.Result) && a.Result != "false" && a.Result.Substring(0, 5) != "Error" && a.Result != "")
                        {
                            string[] arregloResultado = ((object)a.Result).ToString().Split('|');
                            // Field 7 is parsed with decimal.Parse; this balance chooses below
                            // between the no-balance warning and filling the form.
                            _saldoPendienteFactura = decimal.Parse(arregloResultado.GetValue(7).ToString());

                            // An inventory account id of 0 leaves the finished-goods account combo
                            // as it was.
                            int idCuentaInventario = int.Parse(arregloResultado.GetValue(8).ToString());
                            int idClienteOrden = 0;
                            int claveCliente = 0;
                            string nombreCliente = "";
                            // The customer fields are optional; with a shorter result the customer
                            // stays 0 and empty and the form's customer boxes and entity are not
                            // touched.
                            if (arregloResultado.Length >= 10) 
                            {
                                idClienteOrden = int.Parse(arregloResultado.GetValue(9).ToString());
                                claveCliente = int.Parse(arregloResultado.GetValue(10).ToString());
                                nombreCliente = arregloResultado.GetValue(11).ToString();
                            }

                            // A zero or negative balance means the document was already fully
                            // produced; the warning's callback refocuses the series box and
                            // reloads the available orders, and the form is not filled.
                            if (_saldoPendienteFactura <= 0)
                            {
                                var mensaje = "La Factura/Orden de Prod. Indicada [" + this.txtSerieComprobanteGenera.Text + this.txtFolioComprobanteGenera.Text + "]no tiene saldo, " +
                                              "Ya fue Producida Completamente, \n\nFavor de Verificar ó indicar otra Factura";

                                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                                    (ses, are) =>
                                    {
                                        this.txtSerieComprobanteGenera.Foco(0);
                                        CargarOrdenesDeProduccionDisponibles(false);
                                        this.busy_ProduccionUnitaria.IsBusy = false;
                                    });
                            }
                            else
                            {
                                // Field 2 fills the article key box and field 3 the article name
                                // box.
                                this.txtArticuloServicio.Text = arregloResultado.GetValue(2).ToString();
                                this.txtArticuloNombre.Text = arregloResultado.GetValue(3).ToString();
                                
                                // A case-insensitive search for "BOMB" anywhere in the article
                                // name sets _esBombeable and makes cboTipodeIndicadorAlterno
                                // mandatory; for example a name "mezcla bomb 250" upper-cases to
                                // "MEZCLA BOMB 250", IndexOf returns 7, so the flag is set, while
                                // a name without that text clears both.
                                if ((arregloResultado.GetValue(3).ToString()).ToUpper().IndexOf("BOMB") != -1)
                                {
                                    this._esBombeable = true;
                                    this.cboTipodeIndicadorAlterno.EsObligatorio = true;
                                }
                                else
                                {
                                    this._esBombeable = false;
                                    this.cboTipodeIndicadorAlterno.EsObligatorio = false;
                                }

                                if (idCuentaInventario != 0)
                                {
                                    this.cboCuentaInventarioPT.SelectedId = idCuentaInventario;
                                }

                                // The order's customer is copied both to the visible boxes and to
                                // IdCliente, ClaveCliente and NombreCliente on the entity, so the
                                // entity carries it and not only the screen.
                                if (idClienteOrden > 0) 
                                {
                                    this.txtClienteClave.Text = claveCliente.ToString();
                                    this.txtClienteNombre.Text = nombreCliente;

                                    ((ProduccionUnitaria)this.ctrlAP.Entidad).IdCliente = idClienteOrden;
                                    ((ProduccionUnitaria)this.ctrlAP.Entidad).ClaveCliente = claveCliente;
                                    ((ProduccionUnitaria)this.ctrlAP.Entidad).NombreCliente = nombreCliente;
                                }

                                // The quantity to produce defaults to the whole pending balance; a
                                // field 7 of "12.5" puts 12.5 in txtCantidad.
                                this.txtCantidad.Text = arregloResultado.GetValue(7).ToString();

                                // porCapturaDirecta false marks this article search as coming from
                                // the document lookup; the article box's Enter handler sets it
                                // true before the same call.
                                this.porCapturaDirecta = false;
                                this.BuscarArticuloServicio(false);

                                this.CargarOrdenesDeProduccionDisponibles(false);                                
                            }

                            // The balance is parsed again from field 7 after both branches, giving
                            // _saldoPendienteFactura the same value as above.
                            _saldoPendienteFactura = decimal.Parse(arregloResultado.GetValue(7).ToString());
                            this.busy_ProduccionUnitaria.IsBusy = false;
                        }
                        else
                        {
                            // Reached for an empty result, "false", or a text starting with
                            // "Error"; the alert callback hides the new-record control, resets the
                            // button bar, clears the busy flag and returns focus to the series
                            // box.
                            var mensaje = "Error !!  El Documento (Serie y/o Folio) indicados  No Existen ó no es de Producción ";

                            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                (se, aa) =>
                                {
                                    ctrlAP.OcultarNuevo();
                                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                    busy_ProduccionUnitaria.IsBusy = false;

                                    txtSerieComprobanteGenera.Foco(30);                                    
                                    return;
                                });
                            return;
                        }
                    });
                    // The callback above handles the response when it arrives; nothing after this
                    // call in the handler depends on it.
                    peticion.Request(null);
                }
                else
                {
                    ((ProduccionUnitaria)this.ctrlAP.Entidad).FolioComprobanteGenera = 0;

                }                  
            }
        }

        /// <summary>
        /// Asks the server to compute costs for the current unit production without applying it,
        /// posting soloCalcularCostos true to the same endpoint the apply button uses.
        /// </summary>
        private void btnCalcularCostosUnitarios_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // An applied production can only be viewed: the handler warns, turns off saving on the
            // button bar and sends nothing.
            if (((ProduccionUnitaria)this.ctrlAP.Entidad).Terminada == true)
            {
                var mensaje = "Esta Produccion esta APLICADA, Solo se puede consultar.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                PaginaBase.ObtenerBarraBotones().EsGuardar = false;
                return;
            }

            // With unsaved changes pending, ProcesoAntesGrabar is called with a callback that
            // tells the user the production was saved before costing.
            if (PaginaBase.ObtenerBarraBotones().EsModoGuardar())
            {
                ProcesoAntesGrabar(new EventHandler((sss, aaa) =>
                {
                    var mensaje = "Habia cambios pendientes por guardar, Se Actualizó la Producción y despues se procedió a Calcular costos.";
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar);

                }));
            }

            // Costing needs at least one component row; with an empty ComponentesDetalle the user
            // is told and no request is sent.
            if (((ProduccionUnitaria)this.ctrlAP.Entidad).ComponentesDetalle.Count == 0)
            {
                var mensaje = "No hay registros Materiales o Insumos en esta Captura, no se pueden calcular costos.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                return;
            }

            busy_ProduccionUnitaria.IsBusy = true;

            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Produccion/AplicarProduccionUnitaria";
            peticion.Params = new Dictionary<string, object>()
                    { {"idProduccionUnitaria", ((ProduccionUnitaria)this.ctrlAP.Entidad).Id}, 
                      {"soloCalcularCostos", true} };

            peticion.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
            {
                // Success is any non-empty result that is not the fixed failure text and does not
                // start with "Error"; that text is then JSON for a full ProduccionUnitaria.
                if (!String.IsNullOrEmpty(a.Result) && a.Result != "La Produccion no se pudo aplicar" && a.Result.Substring(0, 5) != "Error")
                {
                    ProduccionUnitaria produccion = (ProduccionUnitaria)JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), a.Result);

                    if (produccion.Observaciones != null)
                    {
                        // Double quotes in the observations arrive encoded as "_comilla_" and are
                        // restored here before the entity is bound; null observations are left as
                        // they are.
                        produccion.Observaciones = produccion.Observaciones.Replace("_comilla_", "\"");
                    }

                    // The server's copy replaces the entity and is rebound to LayoutRoot_Fuente so
                    // the form shows the recalculated values.
                    this.ctrlAP.Entidad = produccion;

                    this.LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;

                    this.PonerQuitarLeyendaAplicado();

                    this.ctrlAP.OcultarNuevo();
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);

                    // Components without enough stock are copied into a
                    // ListaArticulosExistenciaParaProduccion and shown in a popup with the current
                    // folio; a null or empty list shows nothing.
                    if (produccion.ListaArticulosSinExistencia != null)
                    {
                        if (produccion.ListaArticulosSinExistencia.Count > 0)
                        {
                            ListaArticulosExistenciaParaProduccion lista = new ListaArticulosExistenciaParaProduccion();
                            foreach (ArticulosExistenciaParaProduccion articulo in produccion.ListaArticulosSinExistencia)
                            {
                                lista.Add(articulo);
                            }

                            PopupArticulosSinExistenciaparaProduccion popUp = new PopupArticulosSinExistenciaparaProduccion(lista, this.txtFolio.Text);
                            popUp.Show();
                        }
                    }

                    this.busy_ProduccionUnitaria.IsBusy = false;
                }
                else
                {
                    // The result is shown with every "Error" occurrence removed, so "Error: sin
                    // costo" appears as ": sin costo"; the entity on screen stays as it was.
                    CajaAlerta.Mostrar(a.Result.Replace("Error", ""), enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar);

                    this.ctrlAP.OcultarNuevo();
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);

                    this.busy_ProduccionUnitaria.IsBusy = false;
                }
            });

            peticion.Request(null);
        }

        /// <summary>
        /// Syncs the banners, field set and buttons with the entity's Terminada flag and
        /// FechaCancelada. The cancelled block runs second, so its settings take effect last: for a
        /// production that is not cancelled it re-enables the field set and shows and enables the
        /// apply and costing buttons, whatever the Terminada block set before.
        /// </summary>
        private void PonerQuitarLeyendaAplicado()
        {
            if (((ProduccionUnitaria)this.ctrlAP.Entidad).Terminada == true)
            {
                this.txtAplicada.IniciarAnimacion();
                this.lblFieldSet1.Habilitar = false;
                this.btnAplicarProduccionUnitaria.IsEnabled = false;
                this.btnAplicarProduccionUnitaria.Visibility = System.Windows.Visibility.Collapsed;
                this.btnCalcularCostosUnitarios.Visibility   = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.txtAplicada.FinalizarAnimacion();
                this.lblFieldSet1.Habilitar = true;
                this.btnAplicarProduccionUnitaria.IsEnabled = true;
                this.btnAplicarProduccionUnitaria.Visibility = System.Windows.Visibility.Visible;
                this.btnCalcularCostosUnitarios.Visibility   = System.Windows.Visibility.Visible;
            }

            //cancelada
            Boolean estaCancelada = ((ProduccionUnitaria)this.ctrlAP.Entidad).FechaCancelada.HasValue;
            // Cancellation is decided only by FechaCancelada having a value; the reason shown
            // comes from RazonesCancelacion.
            if (estaCancelada == true)
            {
                // The applied animation is stopped so only the cancelled banner runs.
                this.txtAplicada.FinalizarAnimacion();
                this.txtCancelada.IniciarAnimacion();

                this.txtMensajeCancelado.Visibility = System.Windows.Visibility.Visible;
                txtMensajeMotivoCancelado.Text = ((ProduccionUnitaria)this.ctrlAP.Entidad).RazonesCancelacion;
                txtMensajeMotivoCancelado.Visibility = System.Windows.Visibility.Visible; 

                this.lblFieldSet1.Habilitar = false;
                this.btnAplicarProduccionUnitaria.IsEnabled = false;
                // The un-apply and cancel buttons change only here and in the else branch below;
                // the Terminada block leaves them alone.
                this.btnDesAplicarProduccionUnitaria.IsEnabled = false;
                this.btnCancelarProduccion.IsEnabled = false;

                this.btnAplicarProduccionUnitaria.Visibility = System.Windows.Visibility.Collapsed;
                this.btnCalcularCostosUnitarios.Visibility   = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.txtCancelada.FinalizarAnimacion();

                this.lblFieldSet1.Habilitar = true;
                this.btnAplicarProduccionUnitaria.IsEnabled = true;
                this.btnDesAplicarProduccionUnitaria.IsEnabled = true;
                this.btnCancelarProduccion.IsEnabled = true;
                this.btnAplicarProduccionUnitaria.Visibility = System.Windows.Visibility.Visible;
                this.btnCalcularCostosUnitarios.Visibility   = System.Windows.Visibility.Visible;

                this.txtMensajeCancelado.Visibility = System.Windows.Visibility.Collapsed;

                // The reason text is cleared so a previously loaded cancelled production leaves no
                // text behind.
                txtMensajeMotivoCancelado.Text = "";
                txtMensajeMotivoCancelado.Visibility = System.Windows.Visibility.Collapsed; 
            }
        }
              
        /// <summary>
        /// Applies the unit production on the server: the same guards and endpoint as cost
        /// calculation, but with soloCalcularCostos false.
        /// </summary>
        private void btnAplicarProduccionUnitaria_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Already applied productions only get a warning, and saving is turned off on the
            // button bar.
            if (((ProduccionUnitaria)this.ctrlAP.Entidad).Terminada == true)
            {
                var mensaje = "Esta Produccion esta APLICADA, Solo se puede consultar.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                PaginaBase.ObtenerBarraBotones().EsGuardar = false;
                return;
            }

            // Pending edits are first saved through ProcesoAntesGrabar, whose callback shows the
            // notice below.
            if (PaginaBase.ObtenerBarraBotones().EsModoGuardar())
            {
                ProcesoAntesGrabar(new EventHandler((sss, aaa) =>
                {
                    var mensaje = "Habia cambios pendientes por guardar, Se Actualizó la Producción y despues se procedió a Calcular costos.";
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar);
                }));
            }

            // Applying needs at least one component row; otherwise the user is told and no request
            // is sent.
            if (((ProduccionUnitaria)this.ctrlAP.Entidad).ComponentesDetalle.Count == 0)
            {
                var mensaje = "No hay registros Materiales o Insumos en esta Captura, no se puede Aplicar la producción.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                return;
            }

            busy_ProduccionUnitaria.IsBusy = true;

            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Produccion/AplicarProduccionUnitaria";
            peticion.Params = new Dictionary<string, object>()
                    { { "idProduccionUnitaria", ((ProduccionUnitaria)this.ctrlAP.Entidad).Id }, 
                      { "soloCalcularCostos", false } };

            peticion.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
            {
                // Same success test as cost calculation: not empty, not the fixed failure text and
                // not starting with "Error".
                if (!String.IsNullOrEmpty(a.Result) && a.Result != "La Produccion no se pudo aplicar" && a.Result.Substring(0, 5) != "Error")
                {
                    ProduccionUnitaria produccion = (ProduccionUnitaria)JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), a.Result);

                    if (produccion.Observaciones != null) 
                    {
                        // The "_comilla_" marker is turned back into a double quote before
                        // binding.
                        produccion.Observaciones = produccion.Observaciones.Replace("_comilla_", "\"");
                    }

                    this.ctrlAP.Entidad = produccion;

                    this.LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;

                    // Banners are recomputed from the returned entity, then the un-apply button is
                    // made visible.
                    this.PonerQuitarLeyendaAplicado();

                    this.btnDesAplicarProduccionUnitaria.Visibility = System.Windows.Visibility.Visible;
                    this.ctrlAP.OcultarNuevo();
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    this.busy_ProduccionUnitaria.IsBusy = false;

                    this.PonerQuitarLeyendaAplicado();
                    this.ctrlAP.OcultarNuevo();
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);

                    // Components lacking stock are listed in a popup with the current folio;
                    // nothing is shown when the list is null or empty.
                    if (produccion.ListaArticulosSinExistencia != null)
                    {
                        if (produccion.ListaArticulosSinExistencia.Count > 0)
                        {
                            ListaArticulosExistenciaParaProduccion lista = new ListaArticulosExistenciaParaProduccion();
                            foreach (ArticulosExistenciaParaProduccion articulo in produccion.ListaArticulosSinExistencia)
                            {
                                lista.Add(articulo);
                            }

                            PopupArticulosSinExistenciaparaProduccion popUp = new PopupArticulosSinExistenciaparaProduccion(lista, this.txtFolio.Text);
                            popUp.Show();
                        }
                    }
                }
                else
                {
                    // On failure the entity is left unchanged, but the banners and button bar are
                    // still refreshed and the busy flag cleared.
                    CajaAlerta.Mostrar(a.Result.Replace("Error", ""), enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar);

                    this.PonerQuitarLeyendaAplicado();
                    this.ctrlAP.OcultarNuevo();
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);

                    this.busy_ProduccionUnitaria.IsBusy = false;
                }
            });

            peticion.Request(null);
        }

        private void gridDirectosIndirectos_FinEdicionRenglon(object sender, EventArgs e)
        {
            // After a row edit, the counter box shows the grid's current total row count.
            this.txtRegistrosCostosDirectosIndierctos.Text = this.gridDirectosIndirectos.ObtenerTotalRegistros().ToString();
        }

        private void gridDirectosIndirectos_FinEdicionCelda(object sender, EventArgs e)
        {
            // Per-cell handling is passed to TerminaEdicionCeldaCostosDI with the grid as sender.
            TerminaEdicionCeldaCostosDI(sender);
        }

        private void txtArticuloServicio_LostFocus(object sender, RoutedEventArgs e)
        {
            // On leaving the box, the typed key is reformatted through the capture mask held in
            // _mascaraCapturaClave.
            this.txtArticuloServicio.Text = ServiciosArticulo.ArmarClaveFromMascara(this.txtArticuloServicio.Valor.ToString(), this._mascaraCapturaClave);
        }

        private void txtArticuloServicio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter marks the search as direct capture by the user before looking up the
                // article.
                this.porCapturaDirecta = true;
                this.BuscarArticuloServicio(false);
            }

            // F2 opens the generic search over ArticuloServicio on the "Clave" field, with
            // txtArticuloServicio as the target box.
            if (e.Key == Key.F2)
            {
                ServiciosBusquedaGenerica busquedaGenerica = new ServiciosBusquedaGenerica();
                busquedaGenerica.FiltrarBusqueda(e.Key, typeof(ArticuloServicio), this.txtArticuloServicio, true, null, "Clave", 0, "", false, "", "", null, "");
            }
        }

        //-----> EVENTOS PARA CATALOGO DE PRODUCCION - ADMINISTRADOR DE PRODUCCION

        private void txtFolio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the folio box loads the unit production that matches the entered values.
            if (e.Key == Key.Enter)
            {               
                this.ObtenerProduccionUnitariaPorParametros();
            }
        }
        //<----- EVENTOS PARA CATALOGO DE PRODUCCION - ADMINISTRADOR DE PRODUCCION
        //<----- EVENTOS PARA PRODUCCION UNITARIA
        
        private void ProduccionBatchConKityCostosIndirectos_Unloaded(object sender, RoutedEventArgs e)
        {
            
        }

        //**************************************
        //**************************************

        private void ProduccionBatchConKityCostosIndirectoss_Loaded(object sender, RoutedEventArgs e)
        {
            // _isLoaded lets this setup run once; a repeated Loaded event would otherwise
            // subscribe every handler below again, so each would run several times per click.
            if (_isLoaded == false)
            {
                NoModificarCuentaenGrid();
                this._isLoaded = true;
                // ObtenerConfiguraciones, called below, sets and clears this same busy flag in its
                // own callback.
                busy_ProduccionUnitaria.IsBusy = true;
                InicializarAP();
                VerificarModulosEmpresa();

                // The button bar is taken from the parent PaginaBase found by walking up from
                // cboEmpresa.
                PaginaBase miPaginaPadre = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof (PaginaBase), this.cboEmpresa, "");
                BarraBotones barra = miPaginaPadre.ObtenerBarraBotones();
                // Agregar is hidden here and shown again further down, after the permission
                // request is sent.
                barra.MostrarBoton(enumTipoBoton.Agregar, false);

                ObtenerConfiguraciones();

                // The Extra button is shown only after permissions arrive and only when
                // _otrasOpciones is true.
                ObtenerPermisoUsuario(new EventHandler((aa, rr) =>
                {
                    if (this._otrasOpciones)
                    {
                        barra.MostrarBoton(enumTipoBoton.Extra, this._otrasOpciones);
                    }
                }));

                barra.MostrarBoton(enumTipoBoton.Nuevo, false);
                barra.MostrarBoton(enumTipoBoton.Agregar, true); 
                barra.MostrarBoton(enumTipoBoton.Eliminar, true);
                barra.MostrarBoton(enumTipoBoton.Actualizar, true);
                barra.MostrarBoton(enumTipoBoton.Imprimir, true);
                barra.MostrarBoton(enumTipoBoton.Configuracion, true);
                barra.MostrarBoton(enumTipoBoton.Ayuda, true);
                MostrarBotonImprimir = true;
                EsCatalogo = true;
                
                // Request-manager, print, configuration, delete and new events are wired here,
                // inside the one-time guard.
                this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                this.PaginaBase.btnImprimir_onClick += new System.EventHandler(PaginaBase_btnImprimir_onClick);
                barra.btnConfiguracion_onClick += new EventHandler(barra_btnConfiguracion_onClick);
                barra.btnImprimir_onClick += new System.EventHandler(barra_btnImprimir_onClick);


                barra.btnEliminar_onClick += new System.EventHandler(barra_btnEliminar_onClick);

                barra.btnNuevo_onClickNormal += new EventHandler(barra_btnNuevo_onClickNormal);

                //Evento para grid componentes
                this.gridComponentes.HipervinculoColumnaClic += new EventHandler(gridComponentes_HipervinculoColumnaClic);
                // Row clicks on the component grid record the selected index in indiceSel.
                this.gridComponentes.RenglonClic += new System.EventHandler(gridComponentes_RenglonClic);
                this.gridComponentes.EditorKeyDown += new KeyEventHandler(gridComponentes_EditorKeyDown);
                this.gridComponentes.AntesDibujarCelda += new EventHandler(gridComponentes_AntesDibujarCelda);

                this.ctrlAP.ResultadoDeshacer += new System.EventHandler(ctrlAP_ResultadoDeshacer);

                // The user id is cached from the connection data when the page first loads.
                this.idUsuario = Principal.DatosConexion.idUsuario;

                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina  = "Ayuda12-07Produccion-CapturaProduccionBatch.htm";
                }
            }
        }

        /// <summary>
        /// Asks for confirmation before deleting the current production on the server; only the
        /// answer whose sender string is "Aceptar" goes on.
        /// </summary>
        private void barra_btnEliminar_onClick(object sender, EventArgs e)
        {
            var mensaje = "Se procederá a Eliminar la Produccion Actual, asegurese muy bien que sea esta la producción que desea Eliminar.\n"+
                          "Ya que una vez eliminada, ya no es posible recuperar la producción.\n\n"+
	                      "Desea Continuar ?";

            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarSiNoCancelar,
                new EventHandler((se, ar) => 
                {
                    if (se.ToString() == "Aceptar")
                    {
                        // An Id of 0 means the production was never saved, so there is nothing on
                        // the server to delete and saving is turned off.
                        if (((ProduccionUnitaria)this.ctrlAP.Entidad).Id == 0)
                        {
                            var mensajeNoEliminar = "Esta Produccion NO esta grabada, Solo se pueden Eliminar la Aplicación a las Producciones ya Grabadas.";
                            CajaAlerta.Mostrar(mensajeNoEliminar, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                            PaginaBase.ObtenerBarraBotones().EsGuardar = false;
                            return;
                        }

                        this.busy_ProduccionUnitaria.IsBusy = true;

                        AjaxRequest peticion = new AjaxRequest();
                        peticion.Uri = "Produccion/EliminarProduccionUnitaria";
                        peticion.Params = new Dictionary<string, object>()
                         { { "idProduccionUnitaria", ((ProduccionUnitaria)this.ctrlAP.Entidad).Id } };

                            peticion.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                            {
                                 // Success is any non-empty result that is not the fixed failure
                                 // text and does not start with "Error".
                                 if (!String.IsNullOrEmpty(a.Result) && a.Result != "Esta Produccion no se le pudo Eliminar" && a.Result.Substring(0, 5) != "Error")
                                 {
                                    // After deletion, the latest production for the selected
                                    // company and branch is loaded in its place.
                                    this.ObtenerUltimaEntidad(cboEmpresa.SelectedId, cboSucursal.SelectedId);
                                this.PonerQuitarLeyendaAplicado();
                                    this.ctrlAP.OcultarNuevo();
                                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                    this.busy_ProduccionUnitaria.IsBusy = false;
                                 }

                                else
                                {
                                    // The server's message is shown with "Error" removed, and the
                                    // page keeps the current production.
                                    CajaAlerta.Mostrar(a.Result.Replace("Error", ""), enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar);

                                    this.PonerQuitarLeyendaAplicado();
                                    this.ctrlAP.OcultarNuevo();
                                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);

                                    this.busy_ProduccionUnitaria.IsBusy = false;
                                }
                            });

                            peticion.Request(null);
                    }
                }));     
        }

        private void gridComponentes_RenglonClic(object sender, System.EventArgs e)
        {
            // Only the grid's selected index is kept, in indiceSel, for later use by the page.
            ProduccionUnitariaArticulosComponentes componente = (ProduccionUnitariaArticulosComponentes)this.gridComponentes.ItemSeleccionado;
            this.indiceSel = this.gridComponentes.IndiceSeleccionado;
        }

        //***********************************************************
        //***********************************************************
        //        Call Back o metodos Locales del Catalogo
        //***********************************************************
        //***********************************************************
        private void ObtenerConfiguraciones()
        {
            // Loads inventory settings as a pipe-delimited string: field 0 holds the concepts text
            // for origins and destinations and fields 1 to 4 are boolean flags.
            busy_ProduccionUnitaria.IsBusy = true;
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Inventarios/ObtenerConfiguraciones";

            peticion.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
            {
                string[] resP = a.Result.Split('|');

                // The busy flag is cleared before parsing the fields.
                busy_ProduccionUnitaria.IsBusy = false;
                _conceptosParaOrigenesyDestinos = resP[0];
                // Each flag must be text Convert.ToBoolean accepts, such as "True" or "false"; the
                // order of fields 1 to 4 fixes which setting each one fills.
                _manejaOrigenesEnEntradas = Convert.ToBoolean(resP[1]);
                _manejaDestinosEnSalidas = Convert.ToBoolean(resP[2]);
                _manejaOrigenesyDestinosEnSalidas = Convert.ToBoolean(resP[3]);
                _manejaOrigenesyDestinosEnEntradas = Convert.ToBoolean(resP[4]);
            });
            peticion.Request(null);            
        }
    }
}
