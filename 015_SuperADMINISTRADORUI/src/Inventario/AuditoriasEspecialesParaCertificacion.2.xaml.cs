/*
 * Handles the capture of physical-inventory audit movements on this page. The header holds the
 * company, branch, inventory account, date and folio number, and a detail grid of articles sits
 * below it. InicializarAP attaches the handlers here to ctrlAP, gridDetalleMID, dfFecha and the
 * combos, so it must run before any of them can fire. Choosing an inventory account runs
 * BuscarNumeroFecha, which fetches the next folio and binds a fresh entity to the grid; entering
 * grid column 6 fetches stock and cost for the row; ctrlAP_AntesGrabarEntidad gates each save.
 * Underscore fields such as _buscandoArticulos, _mostrandoMensaje and _validarCostoRepetido carry
 * state between these handlers and their asynchronous callbacks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Net;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Ink;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Clases;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class AuditoriasEspecialesParaCertificacion : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Métodos 

        /// <summary>
        /// Fires on key presses in the grid editor, with the column index passed as sender. Only F2
        /// in column 0 opens the article search.
        /// </summary>
        void gridDetalleMID_EditorKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if ((int)sender == 0 && e.Key == Key.F2)
            {
                // _buscandoArticulos stops a second search from opening while one is active. Only
                // the completion delegate below clears it.
                if (_buscandoArticulos) return;

                _buscandoArticulos = true;

                string Filtro = "";

                // The combo selections are used only when both catalog ids are 0. If either is
                // nonzero, both stored ids are used: company 0 with branch 5 builds the filter
                // from 0 and 5, not from the combos.
                if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
                {
                    Filtro = string.Format("obj.Empresa.Id = {0} and obj.Sucursal.Id = {1}) ", this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId);            
                }
                else
                {
                    Filtro = string.Format("obj.Empresa.Id = {0} and obj.Sucursal.Id = {1}) ", _idEmpresaObtieneCatalogo , _idSucursalObtieneCatalogo);            
                }
                

                ServiciosBusquedaGenerica svcBusqueda = new ServiciosBusquedaGenerica();
                // The search looks up ArticuloServicio by "Clave" under the filter and works
                // against the column 0 text box of the current row.
                svcBusqueda.FiltrarBusqueda(e.Key, typeof(ArticuloServicio), (CajaTexto)gridDetalleMID.ObtenerControlColumna(0), false, delegate(object ss, EventArgs aa)
                {
                    _buscandoArticulos = false;
                }, "Clave", 0, Filtro);
            }
            
        }

        /// <summary>
        /// Reloads the branch combo with only the branches of the newly selected company. The
        /// completion delegate is empty, so nothing waits on the reload.
        /// </summary>
        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            this.cboSucursal.Recargar("entidad.Empresa.Id=" + this.cboEmpresa.SelectedId.ToString(), delegate(object ss, EventArgs aa) { }, null, "0"); //Consulta todas las Sucursales de la Empresa deseada.                
        }

        /// <summary>
        /// Runs before ctrlAP saves. There are two separate checks: one for an unsaved entity (Id
        /// 0) and one for a stored entity.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // For a new movement, the applied flag, date and time are cleared before saving. The
            // save happens only when the grid has at least one row.
            if (((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Id == 0)
            {
                ListaMovimientosInventarioFisicoDetalle _lista = new ListaMovimientosInventarioFisicoDetalle();

                ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Aplicado = false;
                ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).FechaAplicado = null;
                ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).HoraAplicado = null;

                _lista = gridDetalleMID.ObtenerListaDatos();

                if (_lista.Count > 0)
                {
                    // int.Parse throws if txtNumero is empty or not numeric, and then the save is
                    // never reached.
                    _folioAGrabar = int.Parse(txtNumero.Text);
                    GuardarMovimientodeInventarioFisicoAuditoria();
                }
                else
                {
                    string s = "No se puede Grabar Movimientos de Inventario Físico, sin registros en el detalle";
                    VelleLio.Silverlight.Controls.enumTipoAlerta a = VelleLio.Silverlight.Controls.enumTipoAlerta.Error;
                    enumTipoSecuenciaBotones t = enumTipoSecuenciaBotones.Aceptar;
                    // After the user accepts the alert, the edit is undone through
                    // LanzarEventoDeshacer, the applied date and status displays are refreshed,
                    // and focus returns to txtNumero.
                    EventHandler u =
                    delegate
                    {
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        ctrlAP.LanzarEventoDeshacer(ctrlAP.Entidad);
                        PonerFechayHoradeAplicado();
                        EsAplicadoCanceladoAutomatico();
                        this.txtNumero.Foco(0);
                    };

                    CajaAlerta.Mostrar(s, a, t, u);
                }
            }

            // A stored movement is saved only when it is neither canceled (FechaCancelado null)
            // nor applied (dfFechaAplicado empty) and it has detail rows.
            if (((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Id != 0)
            {
                if (((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).FechaCancelado == null && (string.IsNullOrEmpty(dfFechaAplicado.Text)))
                {
                    if (((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).MovimientosInventarioFisicoDetalle.Count > 0)
                    {
                        if (_noPuedeModificarCapturasdeFechasAnteriores) //Validamos que ningún usuario, modifique capturas con fecha distinta a la actual
                        {
                            // Both dates are formatted as yyyyMMdd, so only the calendar day is
                            // compared and the time of day is ignored.
                            string f = this.dfFecha.Fecha.Value.ToString("yyyyMMdd");
                            string f1 = System.DateTime.Now.ToString("yyyyMMdd");

                            if (f != f1)
                            {
                                string s = "No esta autorizado para Modificar capturas con fecha distinta a la actual, Solo un usuario Supervisor de Inventarios podrá modificarla.";
                                VelleLio.Silverlight.Controls.enumTipoAlerta a = VelleLio.Silverlight.Controls.enumTipoAlerta.Error;
                                enumTipoSecuenciaBotones t = enumTipoSecuenciaBotones.Aceptar;
                                EventHandler u =
                                delegate
                                {
                                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                    ctrlAP.LanzarEventoDeshacer(ctrlAP.Entidad);
                                    PonerFechayHoradeAplicado();
                                    EsAplicadoCanceladoAutomatico();
                                    this.txtNumero.Foco(0);
                                };

                                CajaAlerta.Mostrar(s, a, t, u);
                            }
                            else
                            {
                                GuardarMovimientodeInventarioFisicoAuditoria();
                            }
                        }
                        else
                        {
                            GuardarMovimientodeInventarioFisicoAuditoria();
                        }
                    }
                    else
                    {
                        // Unlike the other alerts, this one has no callback, so nothing is undone
                        // and focus does not move.
                        CajaAlerta.Mostrar("El Documento no tiene registros.", VelleLio.Silverlight.Controls.enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                    }
                }
            }

        }

        /// <summary>
        /// The flag makes the folio callback in BuscarNumeroFecha move focus to txtNumero once and
        /// then clear the flag.
        /// </summary>
        void cboCuentaInventario_ElementoSeleccionado(object sender, EventArgs e)
        {
            _esDesdeCuentaInventario = true;
            BuscarNumeroFecha();
        }

        /// <summary>
        /// Opens the inventory configuration popup for the current company and branch.
        /// </summary>
        private void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            PopUpInventariosConfiguracion popTmp = new PopUpInventariosConfiguracion(cboEmpresa.SelectedId, cboSucursal.SelectedId);
            popTmp.Show();
        }

        /// <summary>
        /// Opens the authorization popup for the current entity. The entity needs at least one
        /// detail row, because the user who created it is read from row 0.
        /// </summary>
        private void AbrirVetanaAutorizacion(bool enviarFocoUsuarioElabora, EventHandler callback = null)
        {
            MovimientosInventarioFisicoAuditoria movinvActual = new MovimientosInventarioFisicoAuditoria();
            movinvActual = (MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad;
            UsuarioDTO ElaboraUs = movinvActual.MovimientosInventarioFisicoDetalle[0].Usuario;

            // The stored passwords are passed in and, once the popup closes, replaced with the
            // values it returns, so the next call reuses them.
            PopupComprobanteAutorizacion pop = new PopupComprobanteAutorizacion(ctrlAP.Entidad, enviarFocoUsuarioElabora,
            _contrasenaUsuarioElabora, _contrasenaUsuarioAutoriza, false, "", Principal._datosConexion.idUsuario);

            // The popup passes an object array as sender: [0] is the new data context, [1] and [2]
            // are the two passwords, and [3] says whether to run callback.
            pop.CerrarAutorizacion += (s, a) =>
            {
                int idUsuarioElimina = movinvActual.UsuarioElimina != null ? movinvActual.UsuarioElimina.Id : 0;
                int idUsuarioElabora = ElaboraUs != null ? ElaboraUs.Id : 0;

                // A missing user counts as id 0. The button bar is enabled only when the deleting
                // user and the creating user differ, so two missing users leave it unchanged.
                if (idUsuarioElimina != idUsuarioElabora)
                {
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                }

                LayoutRoot_Fuente.DataContext = ((object[])s)[0];
                idUsuarioAutorizaElimina = idUsuarioElimina;
                _contrasenaUsuarioElabora = ((object[])s)[1].ToString();
                _contrasenaUsuarioAutoriza = ((object[])s)[2].ToString();

                if ((bool)((object[])s)[3])
                {
                    if (callback != null)
                        callback(this, new EventArgs());
                }
            };
            pop.Show();
        }

        /// <summary>
        /// Configures ctrlAP and the grid and attaches every handler with +=. Calling this twice
        /// would attach each handler twice.
        /// </summary>
        private void InicializarAP()
        {
            this.ctrlAP.Busy = this.busy_AuditoriasEspecialesParaCertificacion;
            this.ctrlAP.TipoEntidad = typeof(MovimientosInventarioFisicoAuditoria);
            this.ctrlAP.TipoEntidadLista = typeof(ListaMovimientosInventarioFisicoAuditoria);
            this.ctrlAP.ControlFoco = "txtNumero";
            // Folio is the key property, entered in txtNumero. SubClaves lists control,flag pairs
            // separated by "|".
            this.ctrlAP.PropiedadClave = "Folio";
            this.ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            this.ctrlAP.SubClaves = "cboEmpresa,false|cboSucursal,true|cboCuentaInventario,false|Anio,false";
            this.ctrlAP.ControlClave = "txtNumero";

            // After the next key is obtained, focus returns to the folio box.
            ctrlAP.ResultadoClaveSiguiente += delegate(object s, EventArgs a)
            {
                txtNumero.Foco(0);
            };

            this.ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);

            // The grid captures audit detail entities and moves back to txtNumero as its previous
            // control.
            this.gridDetalleMID.TipoEntidadCaptura = typeof(MovimientosInventarioFisicoDetalleAuditoria);
            this.gridDetalleMID.TipoEntidadCapturaLista = typeof(ListaMovimientosInventarioFisicoDetalleAuditoria);
            this.gridDetalleMID.ControlAnterior = this.txtNumero;
            this.gridDetalleMID.EditorKeyDown += new System.Windows.Input.KeyEventHandler(gridDetalleMID_EditorKeyDown);
            this.gridDetalleMID.DespuesEliminarRegistro += new EventHandler(gridDetalleMID_DespuesEliminarRegistro);
            this.gridDetalleMID.FinEdicionCelda += new EventHandler(gridDetalleMID_FinEdicionCelda);
            this.gridDetalleMID.CeldaGotFocus += new EventHandler(gridDetalleMID_CeldaGotFocus);
            this.gridDetalleMID.InicioEdicion += new EventHandler(gridDetalleMID_InicioEdicion);

            this.gridDetalleMID.FinEdicionRenglon += new EventHandler(gridDetalleMID_FinEdicionRenglon);

            this.dfFecha.OnControlAdelante += new EventHandler(dfFecha_OnControlAdelante);

            //Asignación de eventos de cambio a elemento des combos.
            this.cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            this.cboCuentaInventario.ElementoSeleccionado += new EventHandler(cboCuentaInventario_ElementoSeleccionado);
            this.cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
        }

        /// <summary>
        /// Runs when a grid cell gains focus, with the column index passed as sender. Only column 6
        /// triggers the lookup of stock and cost.
        /// </summary>
        void gridDetalleMID_CeldaGotFocus(object sender, EventArgs e)
        {
            int columnaActual = (int)sender;

            if (columnaActual == 6) //'--- Buscar existencia y costo
            {
                string diferencia = ((Etiqueta)gridDetalleMID.ObtenerControlColumna(4)).Text;

                // The lookup happens only before anything has been captured, shown by column 4
                // still reading "0".
                if (!_seHizoCaptura && diferencia == "0") //Si la Diferencia es igual a 0, significa que no se ha capturado nada en la columan Cantidad física
                {
                    int IdEmpresadeslose = cboEmpresa.SelectedId;
                    int IdSuc = cboSucursal.SelectedId;
                    int IdCuentaInventario = cboCuentaInventario.SelectedId;
                    // When the setting is off, fechaCaptura is sent as an empty string.
                    string fecha = "";

                    if (_existenciasFechaCaptura) //esta activa la Configuracion
                    {
                        fecha = dfFecha.Fecha.Value.AddDays(1).ToString("yyyyMMdd"); //Agregamos 1 dia debido a que el servidor considera el dia de la captura como anterior a este
                    }

                    // The selected row must already have an article, because its id is sent to the
                    // server.
                    long idArticuloAux = ObtenerItemSeleccionado().ArticuloServicio.Id;

                    //Ajax que busca la existencia y costo de la linea que estoy capturando //Busca la ultima existencia y costo
                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "Inventarios/ObtenerExistenciayCostoFinal";
                    ajax.Params = new Dictionary<string, object>()
                    {
                        { "idEmpresa", IdEmpresadeslose },
                        { "idSucursal", IdSuc },
                        { "idCuentaInventario", IdCuentaInventario },
                        { "idArticulo", idArticuloAux },
                        { "consultarCantidadProceso", false },
                        { "fechaCaptura", fecha }
                    };

                    ajax.AjaxResponse += (ss, aa) =>
                    {
                        if (aa.Error == null)
                        {
                            // The JSON reply is a list of strings read by position: [0] cost, [1]
                            // system stock, [2] quantity pending to supply. An empty list leaves
                            // the row unchanged.
                            IList<string> _lista = (List<string>)JsonManager.ConvertJsonToObject(typeof(List<string>), aa.Result);
                            if (_lista.Count > 0)
                            {
                                busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
                                HabilitadesHabilitaColumnasGrid(true);

                                HabilitarEditores(true);

                                // decimal.Parse uses the current culture and throws on text it
                                // cannot read.
                                decimal costo = decimal.Parse(_lista[0]);
                                _existeciaSistema = decimal.Parse(_lista[1]);
                                decimal PendienteSurtir = decimal.Parse(_lista[2]);

                                string validasucursalcapturaPendientedeSurtir = _sucursalesParaCapturaCantidadPendientedeSurtir;

                                // This is a substring test on the branch's display text, so
                                // "Norte" matches a list containing "Norte" anywhere, including
                                // inside a longer name.
                                bool auxsuc = validasucursalcapturaPendientedeSurtir.IndexOf(this.cboSucursal.Text) == -1 ? false : true;

                                // The pending quantity is written into column 6 only when the
                                // setting is on and the branch is listed.
                                if (_capturaCantidadPendientedeSurtir)
                                {
                                    if (auxsuc)
                                    {
                                        ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(6)).Text = PendienteSurtir.ToString();

                                        ObtenerItemSeleccionado().PendienteporSurtir = PendienteSurtir;
                                    }
                                }

                                ((Etiqueta)gridDetalleMID.ObtenerControlColumna(4)).Text = costo.ToString();
                                ((Etiqueta)gridDetalleMID.ObtenerControlColumna(3)).Text = _existeciaSistema.ToString();

                                // The selected item receives the same cost and stock as the
                                // labels, so the values are kept when the row is saved.
                                ObtenerItemSeleccionado().Costo = costo;
                                ObtenerItemSeleccionado().ExistenciaSistema = _existeciaSistema;

                                int contar = gridDetalleMID.IndiceSeleccionado;

                                // When ajustes are blocked and the article has conversions, the
                                // editors are disabled and the conversion panel takes the input.
                                // Otherwise focus goes to the column 5 text box.
                                if (_noPuedeAplicarAjustes) //Cuando se selecciona que no te regrese la diferencia de (o sea, no pueda aplicar ajustes) --columna Existencias de la columna.
                                {
                                    if (_manejaConversiones)
                                    {
                                        HabilitarEditores(false);
                                        panelConversiones.ActivarConversiones(_articuloConversion, 0, 0, 0, 0);
                                    }
                                    else
                                    {
                                        HabilitarEditores(true);

                                        if (!_ocultarColumnasExiCostoDiferencia)
                                        {
                                            ((Etiqueta)gridDetalleMID.ObtenerControlColumna(4)).Habilitar = false;
                                        }

                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Foco(1);
                                    }
                                }
                                else
                                {
                                    HabilitarEditores(true);
                                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Foco(1);
                                }
                            }
                        }
                    };
                    ajax.Request();
                }
            }
        }

        /// <summary>
        /// Changing the branch re-checks which company and branch supply the article catalog.
        /// </summary>
        void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            VerificarComparteCatalogos();
        }

        /// <summary>
        /// Asks the server for the next folio for the header, then starts a new movement with that
        /// folio.
        /// </summary>
        private void BuscarNumeroFecha()
        {
            // An empty date, or the text "01/01/1", is rejected and focus goes back to the date
            // field.
            if (dfFecha.Text == "01/01/1" || dfFecha.Text == "")
            {
                string s = "Fecha Invalida.";
                VelleLio.Silverlight.Controls.enumTipoAlerta a = VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia;
                enumTipoSecuenciaBotones t = enumTipoSecuenciaBotones.Aceptar;
                EventHandler u =
                delegate
                {
                    dfFecha.Foco(80);
                };

                CajaAlerta.Mostrar(s, a, t, u);
                return;
            }

            // The header values are saved here and written back after ctrlAP.MostrarNuevo in the
            // callback, so the new entity keeps the chosen company, branch, account and date.
            _pidEmpresa = cboEmpresa.SelectedId;
            _pidSucursal = cboSucursal.SelectedId;
            _pidCuentaInventario = cboCuentaInventario.SelectedId;
            // Without a date value, _pfechas keeps whatever it held from an earlier call.
            if (dfFecha.Fecha.HasValue)
            {
                _pfechas = (DateTime)dfFecha.Fecha;
            }
            _pNumero = txtNumero.Text;

            //Ajax que obtiene el folio siguiente del movimiento de inventario físico
            AjaxRequest _ajax = new AjaxRequest();
            _ajax.Uri = "Inventarios/ObtenerFolioSiguienteMovimientoInventarioFisico";
            _ajax.Params = new Dictionary<string, object>()
            {
                { "idEmpresa", this.cboEmpresa.SelectedId },
                { "idSucursal", this.cboSucursal.SelectedId },
                { "idCuentaInventario", this.cboCuentaInventario.SelectedId },
                { "fecha", this.dfFecha.Fecha.Value.ToString("yyyy-MM-dd") }
            };
            _ajax.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                // The server's folio replaces the text only when manual folios are not allowed.
                // Otherwise the number the user typed stays.
                if (!_permitirFolioManual)
                {
                    txtNumero.Text = a.Result;
                }
                // The grid is bound to the detail list of the new entity before MostrarNuevo, so
                // rows typed in the grid go into that entity.
                ctrlAP.Entidad = new MovimientosInventarioFisicoAuditoria();
                gridDetalleMID.FuenteDatos = ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).MovimientosInventarioFisicoDetalle;
                ctrlAP.MostrarNuevo();
                cboEmpresa.SelectedId = _pidEmpresa;
                cboSucursal.SelectedId = _pidSucursal;
                cboCuentaInventario.SelectedId = _pidCuentaInventario;
                dfFecha.Fecha = _pfechas;
                LimpiarTotalesPantalla();
                LimpiarCombosConceptos();
                PonerFechayHoradeAplicado();
                EsAplicadoCanceladoAutomatico();
                MostrarOcultarTextoCancelado((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad);
                MostrarOcultarTextoAplicado((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad);

                CalcularTotales();
                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);

                EsNuevoPredefinir();

                // When _clave or _esFecha is set, editing starts at grid column 1. Both flags are
                // then reset, so this happens only once.
                if (_clave || _esFecha)
                {
                    gridDetalleMID.IniciarEdicion(1);
                    _clave = false;
                    _esFecha = false;
                }

                if (_esDesdeCuentaInventario) //Si se selecciono por medio de Cta. de Inventario, sólo lo debe hacer una vez. 
                {
                    txtNumero.Foco(100);
                    _esDesdeCuentaInventario = false;
                }

                // The busy indicator is cleared only here, after the new movement has been fully
                // set up.
                busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
            };
            _ajax.Request();
        }

        /// <summary>
        /// Returns true when, with _validarCostoRepetido on, a row has the same Costo and
        /// ExistenciaSistema as the row just before it. The later row of each pair is marked red.
        /// </summary>
        private bool ExisteCostoExistenciaRepetido()
        {
            bool _buscarRepetidos = false;

            ListaMovimientosInventarioFisicoDetalle movDetalleInvFisico = new ListaMovimientosInventarioFisicoDetalle();

            movDetalleInvFisico = gridDetalleMID.ObtenerListaDatos();

            int TotalRegistros = 0;
            TotalRegistros = movDetalleInvFisico.Count;

            if (_validarCostoRepetido)
            {
                // Only neighbouring rows are compared. For rows (10,5), (12,5), (10,5) nothing is
                // flagged, even though the first and third rows match.
                for (int i = 0; i < TotalRegistros; i++)
                {
                    if (i >= 1)
                    {
                        if ((movDetalleInvFisico[i - 1].Costo == movDetalleInvFisico[i].Costo) && (movDetalleInvFisico[i - 1].ExistenciaSistema == movDetalleInvFisico[i].ExistenciaSistema))
                        {
                            movDetalleInvFisico[i].MarcarRojo = true;

                            _buscarRepetidos = true;
                        }
                    }
                }
            }

            // The alert offers three buttons, and its callback decides whether to save or go back
            // to the grid.
            if (_buscarRepetidos)
            {
                if (!_mostrandoMensaje) //Controlar que no nos haga la busqueda dos veces
                {
                    _mostrandoMensaje = true;

                    string b0 = " Grabar sin revisar ";

                    string b1 = " Corregir ";

                    string s = "Se encontró algún registro con costos y existencia repetidos, se  marcarán en rojo en rojo.";
                    VelleLio.Silverlight.Controls.enumTipoAlerta a = VelleLio.Silverlight.Controls.enumTipoAlerta.Error;
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones t = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.VarioBotones3;
                    EventHandler u =
                    delegate(object ss, EventArgs aa)
                    {
                        {
                            _mostrandoMensaje = false;

                            // The sender is the button that was pressed. B1 saves with the check
                            // turned off and _modificaRegistros set, so the next call of this
                            // method returns false.
                            enumTipoBotonAlerta tipoBoton = (enumTipoBotonAlerta)ss;

                            if (tipoBoton == enumTipoBotonAlerta.B1)
                            {
                                _validarCostoRepetido = false;
                                _modificaRegistros = true;
                                GuardarMovimientodeInventarioFisicoAuditoria();
                            }
                            else //Corregir 
                            {
                                // Any other button rebinds the grid to the marked list so the red
                                // rows show, and keeps the check on.
                                gridDetalleMID.FuenteDatos = movDetalleInvFisico; //Marcar columnas en Rojo
                                _validarCostoRepetido = true;
                                PaginaBase.ObtenerBarraBotones().ModificaRegistro = true;
                            }
                        }
                    };

                    CajaAlerta.Mostrar(s, a, t, u, "", b0, "_Si", "_No", b1);
                }
            }

            // Returns as soon as the alert is shown, before the user answers, so the caller sees
            // true and any save happens later in the callback.
            return _buscarRepetidos;
        }
          
		#endregion

    }


}
