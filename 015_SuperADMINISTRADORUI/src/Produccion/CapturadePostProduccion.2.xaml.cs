/*
 * Event handlers for a post-production capture page. They apply or un-apply the current
 * post-production record through a server call, each after two confirmation alerts. They also open
 * popups for lot queries, production control reports and capturing component consumption. Apply
 * and un-apply both take the entity held by ctrlAP and send its Id to an endpoint. On an accepted
 * response they deserialize a new PostProduccion, make it the entity, rebind the layout and
 * refresh grid, totals, shift and user combos. The flags _estaAplicandoProduccion,
 * _estaDesAplicandoProduccion and _popUpAbierto are shared across handlers to block a second
 * request or popup while one is still open.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class CapturadePostProduccion : PaginaBase
    {
        /// <summary>
        /// Un-applies the current post-production. It shares _estaAplicandoProduccion with
        /// btnAplicar, so an un-apply cannot start while that flag is set by an apply in progress.
        /// The server is reached only after the record passes the cancelled/applied check and the
        /// user answers Si and then Aceptar.
        /// </summary>
        private void btnDesAplicarPostProduccion_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Stops the error text and title animations left over from a previous attempt, and
            // blanks the entity's reasons, so that only this attempt's outcome is shown.
            txtErrorNoAplicada.FinalizarAnimacion();
            txtTituloErrorNoAplicada.FinalizarAnimacion();

            ((PostProduccion)ctrlAP.Entidad).RazonesNoAplicada = "";

            // Reentry guard. The flag is cleared again by the response handler on both branches
            // and by the not-applied alert callback.
            if (_estaAplicandoProduccion == false)
            {
                _estaAplicandoProduccion = true;

                // A value in FechaCancelada means the record is cancelled. Both a cancelled record
                // and one not yet applied are refused before any confirmation is shown.
                if (((PostProduccion)(ctrlAP.Entidad)).FechaCancelada != null || ((PostProduccion)(ctrlAP.Entidad)).Aplicada == false)
                {
                    CajaAlerta.Mostrar("No se puede DesAplicar una Produccion que este CANCELADA ó que NO este APLICADA !!",
                        enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                     (s, a) =>
                     {
                         txtFolio.Foco();
                     });
                    return;
                }
                else
                {
                    // First confirmation with Si/No buttons. It describes what the server undoes
                    // (inventory movements for raw-material outputs and finished-product inputs)
                    // and that capture is enabled again.
                    CajaAlerta.Mostrar("Este proceso DesMarcará la Producción como aplicada(Anulará la Aplicación) y " +
                        "Eliminará los movimientos de Inventario correspondientes a las Salidas de Materias Primas, " +
                        "Insumos y Otros y las Entradas de Producto Terminado, Habilitará la captura de Producción " +
                        "para su futura Aplicación.\n\r" +
                        "\n\r" +
                        "¿Desea continuar con la Anulación de la Aplicación? ",
                        enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiYNo,
                    (_s, _a) =>
                    {
                        // The callback's first argument carries the pressed button. Any answer
                        // other than Si ends the flow with no further message.
                        if ((enumTipoBotonAlerta)_s == enumTipoBotonAlerta.Si)
                        {
                            // Second confirmation. Only Aceptar continues, and
                            // _estaDesAplicandoProduccion stops a second server request from
                            // starting while one is pending.
                            CajaAlerta.Mostrar("¿Seguro de continuar con el proceso de Anular la Aplicación la Producción? ",
                                enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarYCancelar,
                            (_s1, _a1) =>
                            {
                                if ((enumTipoBotonAlerta)_s1 == enumTipoBotonAlerta.Aceptar && _estaDesAplicandoProduccion == false)
                                {
                                    _estaDesAplicandoProduccion = true;

                                    // The entity is read again here, after the user has answered
                                    // both alerts, and its Id is what the request sends.
                                    PostProduccion id = (PostProduccion)(ctrlAP.Entidad);

                                    // If the record is not applied, the user is warned and both
                                    // flags are cleared in the alert callback so the buttons can
                                    // be used again.
                                    if (!id.Aplicada)
                                    {
                                        CajaAlerta.Mostrar("La Producción Actual NO esta Aplicada. " +
                                            "Seleccione una Producción que este aplicada",
                                            enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                                        (a, s) =>
                                        {
                                            _estaDesAplicandoProduccion = false;
                                            _estaAplicandoProduccion = false;
                                            txtFolio.Foco();
                                        });
                                    }
                                    else
                                    {
                                        // The busy indicator stays on until the response handler
                                        // turns it off on either the success or the failure
                                        // branch.
                                        busy_CapturadePostProduccion.IsBusy = true;
                                        new AjaxRequest
                                        {
                                            // Sends the record's Id under the key
                                            // "idPostProduccion". The apply path sends it under
                                            // "idProduccion" instead.
                                            Uri = "Produccion/DesAplicarPostProduccion",
                                            Params = new Dictionary<string, object>
                                            {
                                                {"idPostProduccion",id.Id}
                                            },
                                            AjaxResponse = (s, a) =>
                                            {
                                                // A response counts as success only if it is
                                                // non-empty, differs from the server's exact failure
                                                // sentence, and does not start with "Error". For
                                                // example, "Error sin existencias" goes to the else
                                                // branch. There every "Error" is removed, so the
                                                // user sees " sin existencias".
                                                if (!string.IsNullOrEmpty(a.Result) && a.Result != "La Produccion no se pudo DesAplicar" && a.Result.Substring(0, 5) != "Error")
                                                {
                                                    // On success the response body is JSON for the
                                                    // updated record, and it replaces the page's current
                                                    // entity.
                                                    PostProduccion data = (PostProduccion)JsonManager.ConvertJsonToObject(typeof(PostProduccion), a.Result);

                                                    // Quotes in Observaciones arrive encoded as the
                                                    // token "_comilla_" and are restored here. For
                                                    // example, "lote _comilla_A_comilla_" becomes "lote
                                                    // "A"". The null check avoids calling Replace on a
                                                    // missing value.
                                                    if (data.Observaciones != null) 
                                                    { 
                                                       data.Observaciones =   data.Observaciones.Replace("_comilla_", "\"");
                                                    }
                                                    
                                                    // A successful response can still carry
                                                    // RazonesNoAplicada. When present, it is shown in
                                                    // the animated error text alongside the final alert.
                                                    if (!string.IsNullOrEmpty(data.RazonesNoAplicada))
                                                    {
                                                        txtErrorNoAplicada.Text = data.RazonesNoAplicada;
                                                        txtErrorNoAplicada.IniciarAnimacion();
                                                        txtTituloErrorNoAplicada.IniciarAnimacion();
                                                    }

                                                    // The entity is replaced before the layout is
                                                    // rebound, so the bindings read the record the
                                                    // server returned rather than the old one.
                                                    ctrlAP.Entidad = data;
                                                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

                                                    // Refreshes the page from the new entity in this
                                                    // order: applied legend, detail grid, cancellation
                                                    // date and time, movement hour, hiding of "new",
                                                    // toolbar, cancelled text, totals and shift.
                                                    PonerQuitarLeyendaAplicado();
                                                    AsignarDatosaGridDetalle();
                                                    PonerFechayHoradeCancelacion();
                                                    PonerlaHoraMovimiento();
                                                    ctrlAP.OcultarNuevo();
                                                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                                    MostrarOcultarTextoCancelado(data);
                                                    CalcularTotales(false);
                                                    LimpiarTotalesPantalla();
                                                    DefinirTurnoPorHora();
                                                    // Both combos are set to the logged-in user's id,
                                                    // taken from the connection data.
                                                    cboCapturo.SelectedId = PaginaPrincipal.DatosConexion.idUsuario;
                                                    cboJefeDeTurno.SelectedId = PaginaPrincipal.DatosConexion.idUsuario;
                                                    // The busy indicator and both flags are cleared only
                                                    // after the page has been refreshed.
                                                    busy_CapturadePostProduccion.IsBusy = false;
                                                    _estaDesAplicandoProduccion = false;
                                                    _estaAplicandoProduccion = false;

                                                    // Reports Observaciones and RazonesNoAplicada joined
                                                    // by "  --  ". Either part may be blank.
                                                    CajaAlerta.Mostrar(data.Observaciones + "  --  " + data.RazonesNoAplicada,
                                                      enumTipoAlerta.OK);
                                                }
                                                else
                                                {
                                                    // Failure branch: the server text, stripped of
                                                    // "Error", goes to both the animated error text and
                                                    // an alert. The page is then refreshed from the
                                                    // entity it already holds, since no new record was
                                                    // received.
                                                    txtErrorNoAplicada.Text = a.Result.Replace("Error", "");
                                                    txtErrorNoAplicada.IniciarAnimacion();
                                                    txtTituloErrorNoAplicada.IniciarAnimacion();

                                                    CajaAlerta.Mostrar(a.Result.Replace("Error", ""),
                                                      enumTipoAlerta.OK);

                                                    PonerQuitarLeyendaAplicado();
                                                    AsignarDatosaGridDetalle();
                                                    PonerFechayHoradeCancelacion();
                                                    PonerlaHoraMovimiento();
                                                    ctrlAP.OcultarNuevo();
                                                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);

                                                    // Clears busy and both flags so that apply or
                                                    // un-apply can be tried again.
                                                    busy_CapturadePostProduccion.IsBusy = false;
                                                    _estaDesAplicandoProduccion = false;
                                                    _estaAplicandoProduccion = false;
                                                }
                                            }
                                        }.Request();
                                    }
                                }
                            },
                            "Confirma proceder Anular Aplicación de PostProducción", "", "Si", "No", "", 470, enumTipoBotonAlerta.No);
                        }
                    }, "Anular Aplicación de PostProducción", "Anular Aplicación", "", "", "Cancelar", 270, enumTipoBotonAlerta.Cancelar);
                }
            }
        }
        /// <summary>
        /// Applies the current post-production. Only cancellation is checked up front; whether the
        /// record is already applied is checked after the two confirmations.
        /// _estaAplicandoProduccion is the only reentry guard here, and it is set once the second
        /// alert is accepted.
        /// </summary>
        private void btnAplicar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clears the previous error animations and reasons, as the un-apply handler does.
            txtErrorNoAplicada.FinalizarAnimacion();
            txtTituloErrorNoAplicada.FinalizarAnimacion();
            ((PostProduccion)ctrlAP.Entidad).RazonesNoAplicada = "";

            // A cancelled record is refused and focus returns to the folio field.
            if (((PostProduccion)(ctrlAP.Entidad)).FechaCancelada != null)
            {
                CajaAlerta.Mostrar("No se puede aplicar una Produccion que este CANCELADA !!",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                 (s, a) =>
                 {
                     txtFolio.Foco();
                 });
                return;
            }
            else
            {
                // First confirmation with Si/No buttons. It explains that applying creates the
                // inventory movements and locks the capture against later changes.
                CajaAlerta.Mostrar("Este proceso marcará a la Producción como aplicada y generará los " +
                    "movimientos de Inventario correspondientes a las Salidas de Materias Primas, Insumos " +
                    "y Otros y las Entradas de Producto Terminado, así mismo inhabilitara la captura de " +
                    "Producción para futuras modificaciones.\n\r" +
                    "\n\r" +
                    "¿Desea continuar con la Aplicación? ",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiYNo,
                (_s, _a) =>
                {
                    // Only Si opens the second confirmation. Any other answer ends the flow with
                    // no message.
                    if ((enumTipoBotonAlerta)_s == enumTipoBotonAlerta.Si)
                    {

                        // Second confirmation. Only Aceptar sends the request.
                        CajaAlerta.Mostrar("¿Seguro de continuar con el proceso de Aplicar la Producción? ",
                            enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarYCancelar,
                        (_s1, _a1) =>
                        {


                            // The flag check stops a second apply request while one is pending.
                            if ((enumTipoBotonAlerta)_s1 == enumTipoBotonAlerta.Aceptar && _estaAplicandoProduccion == false)
                            {
                                _estaAplicandoProduccion = true;

                                PostProduccion id = (PostProduccion)(ctrlAP.Entidad);

                                // An already applied record is refused with a warning, and focus
                                // returns to the folio field.
                                if (id.Aplicada)
                                {
                                    CajaAlerta.Mostrar("La Producción Actual ya esta Aplicada. Seleccione una Producción que no este aplicada",
                                        enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                                    (a, s) =>
                                    {
                                        txtFolio.Foco();
                                    });
                                }
                                else
                                {
                                    // The busy indicator stays on until the response handler
                                    // clears it on either branch.
                                    busy_CapturadePostProduccion.IsBusy = true;

                                    new AjaxRequest
                                    {
                                        // Sends the record's Id under the key "idProduccion".
                                        Uri = "Produccion/AplicarProduccionPostProduccion",
                                        Params = new Dictionary<string, object>
                                        {
                                            {"idProduccion",id.Id}
                                        },
                                        AjaxResponse = (s, a) =>
                                        {
                                            // Same success test as the un-apply path, but compared
                                            // against this endpoint's own failure sentence.
                                            if (!string.IsNullOrEmpty(a.Result) && a.Result != "La Produccion no se pudo aplicar" && a.Result.Substring(0, 5) != "Error")
                                            {
                                                // The returned JSON becomes the new entity, after
                                                // its "_comilla_" tokens are turned back into
                                                // quotes.
                                                PostProduccion data = (PostProduccion)JsonManager.ConvertJsonToObject(typeof(PostProduccion), a.Result);

                                                if (data.Observaciones != null)
                                                {
                                                    data.Observaciones = data.Observaciones.Replace("_comilla_", "\"");
                                                }

                                                // Any reasons the server gives for not applying are
                                                // shown in the animated error text.
                                                if (!string.IsNullOrEmpty(data.RazonesNoAplicada))
                                                {
                                                    txtErrorNoAplicada.Text = data.RazonesNoAplicada;
                                                    txtErrorNoAplicada.IniciarAnimacion();
                                                    txtTituloErrorNoAplicada.IniciarAnimacion();
                                                }

                                                // Replaces the entity, rebinds the layout and runs
                                                // the same refresh sequence as a successful
                                                // un-apply.
                                                ctrlAP.Entidad = data;
                                                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                                PonerQuitarLeyendaAplicado();

                                                AsignarDatosaGridDetalle();
                                                PonerFechayHoradeCancelacion();
                                                PonerlaHoraMovimiento();
                                                ctrlAP.OcultarNuevo();
                                                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                                MostrarOcultarTextoCancelado(data);
                                                CalcularTotales(false);
                                                LimpiarTotalesPantalla();
                                                DefinirTurnoPorHora();
                                                cboCapturo.SelectedId = PaginaPrincipal.DatosConexion.idUsuario;
                                                cboJefeDeTurno.SelectedId = PaginaPrincipal.DatosConexion.idUsuario;
                                                busy_CapturadePostProduccion.IsBusy = false;
                                                // Only the apply flag is cleared, since this path
                                                // never sets _estaDesAplicandoProduccion. No final
                                                // alert is shown on success.
                                                _estaAplicandoProduccion = false;
                                            }
                                            else
                                            {
                                                // Failure branch: shows the server text without
                                                // "Error", refreshes from the current entity, then
                                                // clears busy and the flag.
                                                txtErrorNoAplicada.Text = a.Result.Replace("Error", "");
                                                txtErrorNoAplicada.IniciarAnimacion();
                                                txtTituloErrorNoAplicada.IniciarAnimacion();

                                                CajaAlerta.Mostrar(a.Result.Replace("Error", ""),
                                                  enumTipoAlerta.OK);

                                                PonerQuitarLeyendaAplicado();
                                                AsignarDatosaGridDetalle();
                                                PonerFechayHoradeCancelacion();
                                                PonerlaHoraMovimiento();
                                                ctrlAP.OcultarNuevo();
                                                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                                busy_CapturadePostProduccion.IsBusy = false;
                                                _estaAplicandoProduccion = false;
                                            }
                                        }
                                    }.Request();
                                }
                            }
                        },
                           "Confirmación de Aplicación de Producción y PostProducción",
                            "", "Si", "No", "", 470, enumTipoBotonAlerta.No);
                    }
                },
                    "Aplicación de Producción y PostProducción", "Aplicar", "", "", "Cancelar", 270, enumTipoBotonAlerta.Cancelar);
            }
        }

        #region Hipervinculos
        /// <summary>
        /// Opens the lot query popup for the selected company and branch, using the ConSaldo
        /// filter. _popUpAbierto blocks a second popup until the close event clears it.
        /// </summary>
        private void lblProductoTerminadoDisponible_Hipervinculo_onClick(object sender, EventArgs e)
        {
              if (!_popUpAbierto)
               {
                _popUpAbierto = true;
                PopupConsultadeLotesGeneral csp = new PopupConsultadeLotesGeneral(cboEmpresa.SelectedId, cboSucursal.SelectedId, enumTipoSaldo.ConSaldo);
                csp.CerrarListaLotes += new EventHandler(csp_CerrarListaLotes);
                csp.Show();
               }
        }
        /// <summary>
        /// Runs when the lot popup closes. It clears _popUpAbierto so the link can open the popup
        /// again.
        /// </summary>
        private void csp_CerrarListaLotes(object sender, EventArgs e)
        {
            if (sender != null)
            {
                ListaLotesdeInventario lista = (ListaLotesdeInventario)sender;
            }
            _popUpAbierto = false;
        }
        /// <summary>
        /// Opens the period control report, or the configuration popup when no parameters are
        /// saved.
        /// </summary>
        private void lblControldeProduccionPeriodo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            VerificarDatosConfigurarControlProduccion();
        }
        /// <summary>
        /// Reads the saved report parameters from the isolated-storage file named by
        /// _nombreArchivoUltimosTecleadosPP and turns them into
        /// rptControlConfiguracionPostProduccion. It then opens the control grid in mode 3 with the
        /// saved start and end dates. Any exception inside the try lands in the catch. That
        /// includes a failed read or conversion, a missing combo selection, or int.Parse on a
        /// non-numeric folio.
        /// </summary>
        private void VerificarDatosConfigurarControlProduccion()
        {
            IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleadosPP);

            Type tipo = typeof(rptControlConfiguracionPostProduccion);

            try
            {
                // The result is kept in datosControlPostProduccion, so the saved dates stay on the
                // page after this call.
                datosControlPostProduccion = (rptControlConfiguracionPostProduccion)JsonManager.ConvertJsonToObject(tipo, IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleadosPP));
                PopupControlGridPostProduccion cp = new PopupControlGridPostProduccion(
                     cboEmpresa.SelectedId,
                     ((ConsultaGenerica)(cboEmpresa.SelectedItem)).Clave,
                     ((ConsultaGenerica)(cboEmpresa.SelectedItem)).Nombre,

                     ((ConsultaGenerica)(cboSucursal.SelectedItem)).Id,
                     ((ConsultaGenerica)(cboSucursal.SelectedItem)).Clave,
                     ((ConsultaGenerica)(cboSucursal.SelectedItem)).Nombre,

                     int.Parse(txtFolio.Text),
                     datosControlPostProduccion.FechaInicio,
                     datosControlPostProduccion.FechaFin,

                     cboTurno.SelectedId,
                     cboTurno.Text,
                     3);
                cp.Show();
            }
            catch
            {
                // In the catch, the user is told no parameters are configured. Accepting the alert
                // opens the configuration popup.
                CajaAlerta.Mostrar("No se han configurado parametros para generación de informe", enumTipoAlerta.OK, enumTipoSecuenciaBotones.Aceptar,
                (s, a) =>
                {
                    ConfigurarControldeProduccion();
                });
            }
        }
        /// <summary>
        /// Lets the user edit the report parameters directly.
        /// </summary>
        private void lblControlPostProduccionConfigurar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ConfigurarControldeProduccion();
        }
        /// <summary>
        /// Opens the configuration popup. Its CerroVentana handler calls
        /// VerificarDatosConfigurarControlProduccion again, so closing it leads straight to the
        /// report. If the parameters still cannot be read, the alert and the configuration popup
        /// appear again.
        /// </summary>
        private void ConfigurarControldeProduccion()
        {
            PopupConfigurarControldePostProduccion configurarControl = new PopupConfigurarControldePostProduccion();
            configurarControl.CerroVentana += new EventHandler(configurarControl_CerroVentana);
            configurarControl.Show();
        }
        private void configurarControl_CerroVentana(object sender, EventArgs e)
        {
            VerificarDatosConfigurarControlProduccion();
        }
        /// <summary>
        /// Prints available raw materials and supplies, passing false to the shared print method.
        /// </summary>
        private void lblMateriasPrimasDisponibles_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ImprimirInsumosyMateriasPrimasDisponibles(false);
        }
        /// <summary>
        /// Opens the control grid in mode 2. The same cfFechaDesde.Fecha value is passed as both
        /// the start and the end date. The folio text must parse as an integer, or int.Parse throws
        /// here, since there is no try around this call.
        /// </summary>
        private void lblControldeProduccionMensual_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupControlGridPostProduccion cp = new PopupControlGridPostProduccion(
                  cboEmpresa.SelectedId,
                  ((ConsultaGenerica)(cboEmpresa.SelectedItem)).Clave,
                  ((ConsultaGenerica)(cboEmpresa.SelectedItem)).Nombre,

                  ((ConsultaGenerica)(cboSucursal.SelectedItem)).Id,
                  ((ConsultaGenerica)(cboSucursal.SelectedItem)).Clave,
                  ((ConsultaGenerica)(cboSucursal.SelectedItem)).Nombre,
                  int.Parse(txtFolio.Text),
                  (DateTime)cfFechaDesde.Fecha,
                  (DateTime)cfFechaDesde.Fecha,
                  cboTurno.SelectedId,
                  cboTurno.Text,
                  2);
            cp.Show();
        }
        /// <summary>
        /// Opens the control grid in mode 1 for the date in cfFechaDesde, but only for a record
        /// that is not cancelled.
        /// </summary>
        private void lblControldeProduccionDiario_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (((PostProduccion)(ctrlAP.Entidad)).FechaCancelada != null)
            {
                CajaAlerta.Mostrar("No se puede revisar calculos o rendimientos a una Produccion que este CANCELADA !!",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                 (s, a) =>
                 {
                     txtFolio.Foco();
                 });
                return;
            }
            else
            {
                // The company and branch arguments are read from the selected ConsultaGenerica
                // items, so both combos need a selection before this runs.
                PopupControlGridPostProduccion cp = new PopupControlGridPostProduccion(
                    cboEmpresa.SelectedId,
                    ((ConsultaGenerica)(cboEmpresa.SelectedItem)).Clave,
                    ((ConsultaGenerica)(cboEmpresa.SelectedItem)).Nombre,

                    ((ConsultaGenerica)(cboSucursal.SelectedItem)).Id,
                    ((ConsultaGenerica)(cboSucursal.SelectedItem)).Clave,
                    ((ConsultaGenerica)(cboSucursal.SelectedItem)).Nombre,

                    int.Parse(txtFolio.Text),
                    (DateTime)cfFechaDesde.Fecha,
                    (DateTime)cfFechaDesde.Fecha,

                    cboTurno.SelectedId,
                    cboTurno.Text,
                    1);
                cp.Show();
            }
        }
        /// <summary>
        /// Opens the popup that captures raw material, supply and spare-part consumption for the
        /// current record. A cancelled record is refused, and _popUpAbierto stops a second popup
        /// from opening.
        /// </summary>
        private void lblFieldSet2_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (((PostProduccion)(ctrlAP.Entidad)).FechaCancelada != null)
            {
                CajaAlerta.Mostrar("No se puede modificar o agregar componentes a una Produccion que este CANCELADA !!",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                 (s, a) =>
                 {
                     txtFolio.Foco();
                 });
                return;
            }
            else
            {
                if (_popUpAbierto == false)
                {
                    _popUpAbierto = true;

                    // An Id of 0 means the record has not been saved yet. The popup needs a saved
                    // record, so the user is told to save first.
                    if (((PostProduccion)(ctrlAP.Entidad)).Id != 0)
                    {
                        // Passes the grid's current detail list so the popup starts from what is
                        // already captured. The company and branch combo texts must parse as
                        // integers.
                        ListaPostProduccionComponentesDetalle detalle = (ListaPostProduccionComponentesDetalle)GridMateriasPrimas.FuenteDatos;

                        PopupCapturaConsumosMateriasPrimasInsumosyRefaccionesPostProduccion cp =
                            new PopupCapturaConsumosMateriasPrimasInsumosyRefaccionesPostProduccion(
                            cboEmpresa.SelectedId,
                            cboSucursal.SelectedId,
                            (PostProduccion)(ctrlAP.Entidad),
                            txtFolio.Text,
                            (DateTime)cfFechaDesde.Fecha,
                            cboTurno.Text,
                            detalle,
                            PaginaPrincipal,
                            int.Parse(cboEmpresa.Text),
                            int.Parse(cboSucursal.Text));

                        // On close, a non-null sender is taken as the edited detail list and
                        // becomes the grid's new source. A null sender leaves the grid as it was.
                        // The flag is cleared in both cases.
                        cp.CerroVentana += (s, a) =>
                        {
                            if (s != null)
                            {
                                GridMateriasPrimas.FuenteDatos = (ListaPostProduccionComponentesDetalle)s;
                            }
                            _popUpAbierto = false;
                        };
                        cp.Show();
                    }
                    else
                    {
                        // No popup was opened, so the flag set above is cleared here to keep the
                        // link usable.
                        CajaAlerta.Mostrar("Primero debe grabar la PostProducción",
                                enumTipoAlerta.OK, enumTipoSecuenciaBotones.Aceptar);
                        _popUpAbierto = false;

                    }
                }
            }
        }
        #endregion
    }
}
