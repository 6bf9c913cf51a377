/*
 * Code-behind for a Silverlight page that captures special physical-inventory audits. It turns
 * grid rows and their lots into delimited text, posts the capture to the server through an
 * AjaxRequest, and then reloads the saved entity into `ctrlAP`, the layout's DataContext and
 * `gridDetalleMID`. The save flow checks, in order, for rows with unexplained differences, copies
 * grid data into the entity, serializes the details, and rejects repeated cost/stock rows before
 * it sends anything. The instance flags `_seEstaGuardando`, `_aplicandoAjustes`,
 * `_modificaRegistros` and `_contadorGuardadas` carry state between the button click, the alert
 * callbacks and the asynchronous response. The remaining helpers toggle grid columns and start or
 * stop the animated status labels.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class AuditoriasEspecialesParaCertificacion : PaginaBase
    {
        #region Eventos
        /// <summary>
        /// Runs when the lots window closes. A non-null sender is taken to be the edited lot list,
        /// so it is cast, attached to the selected detail row, and the row edit is committed with
        /// cancelling disabled. A null sender leaves the row untouched. Either way the flag is
        /// cleared so the lots window can be opened again.
        /// </summary>
        void mtto_CerroVentana(object sender, EventArgs e)
        {
            if (sender != null)
            {
                ListaLotesdeInventario Lotes = new ListaLotesdeInventario();
                Lotes = (ListaLotesdeInventario)sender;
                this.ObtenerItemSeleccionado().ListaLotesdeInventario = Lotes;
                // The grid has to accept the edit before FinalizarEdicionRenglon(true) runs, or
                // the new lot list could be dropped along with a cancelled edit.
                gridDetalleMID.CancelarEdicion = false;
                gridDetalleMID.FinalizarEdicionRenglon(true);
            }
            _abrioVentanaLotes = false;
        }
        #endregion

        #region JSON
        /// <summary>
        /// Serializes each lot as one record of 16 fields separated by '¬', and ends each record
        /// with '~'. The last '~' is trimmed afterwards, so two lots give "r1~r2". An empty list
        /// gives an empty string. This method also changes the items themselves: it fills in Numero
        /// and Estatus when they are missing.
        /// </summary>
        private string ObtenerCadenaLotesdeInventario(ListaLotesdeInventario lista)
        {
            StringBuilder cadena = new StringBuilder();
            String cadenaLotesdeInventario = String.Empty;
            foreach (LotesdeInventario item in lista)
            {
                string fechaRegistro = "";
                string fechaUltimoMovimiento = "";
                string fechaCaducidad = "";
                // An unset DateTime prints as "00010101" (DateTime.MinValue). In that case the
                // current time is sent instead of year 1.
                if (item.FechaRegistro.ToString("yyyyMMdd") != "00010101")
                {
                    DateTime fRegistro = Convert.ToDateTime(item.FechaRegistro);
                    fechaRegistro = fRegistro.ToString("yyyy/MM/dd HH:mm:ss");
                }
                else {
                    DateTime fRegistro = DateTime.Now;
                    fechaRegistro = fRegistro.ToString("yyyy/MM/dd HH:mm:ss");
                }
                if (item.FechaUltimoMovimiento.ToString("yyyyMMdd") != "00010101")
                {
                    DateTime fUltimoMovimiento = Convert.ToDateTime(item.FechaUltimoMovimiento);
                    fechaUltimoMovimiento = fUltimoMovimiento.ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    DateTime fUltimoMovimiento = DateTime.Now;
                    fechaUltimoMovimiento = fUltimoMovimiento.ToString("yyyy/MM/dd HH:mm:ss");
                }
                // When FechaCaducidad is null, the expiry field stays as an empty string in the
                // record and no date is sent.
                if (item.FechaCaducidad != null)
                {
                    DateTime fCaducidad = Convert.ToDateTime(item.FechaCaducidad);
                    fechaCaducidad = fCaducidad.ToString("yyyy/MM/dd HH:mm:ss");
                }

                // Unnumbered lots take their 1-based position in the list. For example, the third
                // lot with Numero 0 becomes 3. IndexOf finds the first equal item.
                if (item.Numero == 0)
                {
                    item.Numero = lista.IndexOf(item) + 1;
                }

                // One alert is shown for each lot whose identifier is null or empty. The loop
                // carries on to the next statements for that lot.
                if (string.IsNullOrEmpty(item.Identificador))
                {
                    CajaAlerta.Mostrar("No se permite registrar Lotes sin Número Identificador, El Lote no se registrará",
                                       enumTipoAlerta.Alerta,
                                       enumTipoSecuenciaBotones.Aceptar
                                       , (_a, _b) => { }
                                       , ""
                                       , "_Aceptar"
                                       , "_Si"
                                       , "_No"
                                       , "_Cancelar"
                                       );
                }
                string desc = string.Empty;
                string descAdc = string.Empty;
                string estatus = string.Empty;
                if (!string.IsNullOrEmpty(item.Descripcion)) { desc = item.Descripcion; }
                if (!string.IsNullOrEmpty(item.DescripcionAdicional)) { descAdc = item.DescripcionAdicional; }
                // Lots with no status get a new TiposdeEstatusdeLotes with Id 1. This ensures the
                // status field (13) is never null when it is formatted below.
                if (item.Estatus == null) { item.Estatus = new TiposdeEstatusdeLotes(); item.Estatus.Id = 1; }
                if (!string.IsNullOrEmpty(item.NombreEstatus)) { estatus = item.NombreEstatus; }
                // The field order is fixed: the server splits on '¬' and '~'. Fields 11 and 12 are
                // the descriptions, 14 is EsProduccionInterna and 15 is the status name. Any text
                // field containing '¬' or '~' would shift the fields for the reader.
                cadena.Append(string.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}¬{10}¬{11}¬{12}¬{13}¬{14}¬{15}~",
                    item.Id.ToString() //0
                    , item.Numero.ToString() //1
                    , item.Identificador //2
                    , fechaRegistro //3
                    , fechaUltimoMovimiento //4
                    , fechaCaducidad //5
                    , item.CantidadOriginal.ToString() //6
                    , item.CantidadEnSalidas.ToString()//7
                    , item.CantidadEnEntradas.ToString() //8
                    , item.Saldo.ToString() //9
                    , item.CantidadMovimientoActual.ToString()//10
                    , desc
                    , descAdc
                    , item.Estatus.Id //13
                    , item.EsProduccionInterna.ToString()
                    , estatus));
            }
            cadenaLotesdeInventario = cadena.ToString();
            // Removes the final '~' only when something was written. This keeps the empty-list
            // case from calling Substring with a negative length.
            if (!string.IsNullOrEmpty(cadenaLotesdeInventario)) { cadenaLotesdeInventario = cadenaLotesdeInventario.Substring(0, cadenaLotesdeInventario.Length - 1); };
            return string.Format("{0}", cadenaLotesdeInventario);

        }
        #endregion

        private void LimpiarTotalesPantalla()
        {
            txtNumRegistros.Text = string.Empty;
            txtExistenciaSistema.Text = string.Empty;
            txtPendientePorSurtir.Text = string.Empty;
            txtConteoFisico.Text = string.Empty;
            txtDiferencia.Text = string.Empty;
        }
        /// <summary>
        /// Casts the grid's selected item to a detail row. Callers depend on a row being selected.
        /// </summary>
        private MovimientosInventarioFisicoDetalleAuditoria ObtenerItemSeleccionado()
        {
            return (MovimientosInventarioFisicoDetalleAuditoria)gridDetalleMID.ItemSeleccionado;
        }

        private void HabilitadesHabilitaColumnasGrid(Boolean habilitar)
        {
            
        }

        /// <summary>
        /// Saves the audit capture. `_seEstaGuardando` blocks re-entry while a save is in progress,
        /// and the Save button is disabled for the same period. Every exit path below resets these,
        /// whether it is a validation stop, the response handler, or the non-modifiable case.
        /// </summary>
        private void GuardarMovimientodeInventarioFisicoAuditoria()
        {
            if (!_seEstaGuardando)
            {
                _seEstaGuardando = true;
                this.PaginaBase.ObtenerBarraBotones().EsGuardar = false;
                // A save is refused while any row has a difference but no cause, but only once the
                // capture has been done. The alert callback re-enables saving, focuses the grid
                // and lists the offending article codes.
                if (VerificaDiferencias() && ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).SeHizoCaptura)
                {
                    CajaAlerta.Mostrar("Antes de Grabar debe de seleccionar la Causa en todos los registros con diferencias.",
                                        enumTipoAlerta.Aceptar,
                                        enumTipoSecuenciaBotones.Aceptar
                                        , (se, sr) =>
                                        {
                                            gridDetalleMID.Foco(150);
                                            this._seEstaGuardando = false;
                                            this.PaginaBase.ObtenerBarraBotones().EsGuardar = true;
                                            MostrarMensajeDiferencias();
                                        }
                                        , ""
                                        , "_Aceptar"
                                        , "_Si"
                                        , "_No"
                                        , "_Cancelar"
                                        );
                    return;
                }
                // Copies the current grid rows into the entity before serializing. Without this,
                // obtenerCadenaDetalle would read stale detail.
                ColocarDatosIdenDetalle();
                if (!_aplicandoAjustes)
                {
                    _aplicandoAjustes = true;
                    Boolean modific = this.PaginaBase.ObtenerBarraBotones().ModificaRegistro;
                    if (modific) { _modificaRegistros = true; }
                    // New captures (Id 0) are always sent. Existing ones are sent only when the
                    // button bar reports modification, or when `_modificaRegistros` was set by an
                    // earlier save.
                    if (((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Id == 0 || (((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Id != 0 && _modificaRegistros == true))
                    {
                        _modificaRegistros = false;
                        string detalleMovimientosInventarioFisicoAuditoria = obtenerCadenaDetalle();
                        if (!_noValidarSemejantes)
                        {
                            // When similar rows have not been explicitly allowed, a repeated
                            // cost/stock combination stops the save. All flags are restored so the
                            // user can correct the rows and try again.
                            if (ExisteCostoExistenciaRepetido())
                            {
                                _seEstaGuardando = false;
                                this._aplicandoAjustes = false;
                                this.PaginaBase.ObtenerBarraBotones().EsGuardar = true;
                                return;
                            }
                        }
                        // The call counter goes up on each attempt for a new capture. For an
                        // existing capture it is reset to 1. It is sent as "contadordeLlamadas"
                        // and set back to 0 after a successful save of a saved entity.
                        if (((Core.MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Id == 0)
                        {
                            _contadorGuardadas = _contadorGuardadas + 1;
                        }
                        else
                        {
                            _contadorGuardadas = 1;
                        }

                        string hora="";
                        busy_AuditoriasEspecialesParaCertificacion.IsBusy = true;
                        AjaxRequest w = new AjaxRequest();
                        w.Uri = "Inventarios/SaveMovimientosInventarioFisicoAuditoriaSL";
                        // int.Parse throws when txtNumero is not numeric, and dfFecha.Fecha.Value
                        // throws when no date is chosen. Either happens before the request is
                        // built. The date is sent as yyyy-MM-dd and the time as an empty string.
                        w.Params = new Dictionary<String, object> { 
                            { "id", ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Id }
                            ,{"idEmpresa",cboEmpresa.SelectedId}
                            ,{"idSucursal",cboSucursal.SelectedId}
                            ,{"idCuentaInventario",cboCuentaInventario.SelectedId}
                            ,{"folio", int.Parse(txtNumero.Text)}
                            ,{"fecha",dfFecha.Fecha.Value.ToString("yyyy-MM-dd")}
                            ,{"hora",hora}
                            ,{"observaciones",txtObservaciones.Text}
                            ,{"idConceptoEntradas",9}
                            ,{"idConceptoSalidas",21}
                            ,{"esParaAplicacionGlobal","false"}
                            ,{"detalleMovimientosInventarioFisicoAuditoria", detalleMovimientosInventarioFisicoAuditoria}
                            ,{"contadordeLlamadas", _contadorGuardadas}
                        };
                        // The response is treated as an error when its uppercase text contains
                        // "ERROR" or when it contains the retry message. Otherwise it is parsed as
                        // JSON into a MovimientosInventarioFisicoAuditoria.
                        w.AjaxResponse = (s, a) =>
                            {
                                _seEstaGuardando = false;
                                Boolean mostrarMensaje = true;
                                Boolean tieneError = (a.Result.ToUpper().IndexOf("ERROR") != -1) || (a.Result.IndexOf("Problemas al registrar la captura, favor de intentarlo de nuevo") != -1);
                                if (!tieneError)
                                {
                                    Core.MovimientosInventarioFisicoAuditoria id = new Core.MovimientosInventarioFisicoAuditoria();
                                    // Only Id, Folio and SeHizoCaptura are copied from the parsed
                                    // reply into ctrlAP.Entidad. Id and Folio are also written to
                                    // the current DataContext, so both show the server's values
                                    // before the reload.
                                    id = (Core.MovimientosInventarioFisicoAuditoria)JsonManager.ConvertJsonToObject(typeof(Core.MovimientosInventarioFisicoAuditoria), a.Result);
                                    ((Core.MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Id = ((Core.MovimientosInventarioFisicoAuditoria)id).Id;
                                    ((Core.MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Folio = ((Core.MovimientosInventarioFisicoAuditoria)id).Folio;
                                    ((Core.MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).SeHizoCaptura = ((Core.MovimientosInventarioFisicoAuditoria)id).SeHizoCaptura;
                                    mostrarMensaje = true;
                                    ((MovimientosInventarioFisicoAuditoria)LayoutRoot_Fuente.DataContext).Id = id.Id;
                                    ((MovimientosInventarioFisicoAuditoria)LayoutRoot_Fuente.DataContext).Folio = id.Folio;
                                    // With a saved Id, the columns for stock, cost, difference and
                                    // cause are shown once the capture is done and hidden
                                    // otherwise. The verification print button appears only in the
                                    // first case.
                                    if (((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Id != 0)
                                    {
                                        if (((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).SeHizoCaptura)
                                        {
                                            OcultarColumnasExistenciaCostoDiferenciaCausaDiferencia(false);
                                            this._seHizoCaptura = true;
                                            this.btnImprimirVerificadordeAuditoria.Visibility = Visibility.Visible;
                                        }
                                        else
                                        {
                                            OcultarColumnasExistenciaCostoDiferenciaCausaDiferencia(true);
                                            this._seHizoCaptura = false;
                                        }
                                        this._contadorGuardadas = 0;
                                        // Records the Id, then reloads the entity from the server
                                        // by that Id. The DataContext and the grid source are then
                                        // rebound to ctrlAP.Entidad, so the screen shows the
                                        // persisted detail rather than the edited copy.
                                        ctrlAP.IdAnterior = ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).Id;
                                        ctrlAP.ObtenerEntidadLong(default(enumTipoBusquedaEntidad), 0, "", busy_AuditoriasEspecialesParaCertificacion, null, id.Id);
                                        LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                        // The callback passed to IniciarGrid re-applies column
                                        // visibility and read-only mode after the grid is rebuilt,
                                        // because rebuilding can reset them.
                                        gridDetalleMID.IniciarGrid(false, false,
                                                                   (ss, aa) =>
                                                                   {
                                                                       OcultarColumnasExistenciaCostoDiferenciaCausaDiferencia(false);
                                                                       ColumnasSoloLectura(true);
                                                                   }
                                                                  );
                                        gridDetalleMID.FuenteDatos = ((Core.MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).MovimientosInventarioFisicoDetalle;
                                        // Walks up from dfFecha to the hosting PaginaBase to reach
                                        // its button bar. The bar is then taken out of edit mode
                                        // and the New action is hidden.
                                        var barraBotones = (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), dfFecha);
                                        var _barraBotones = barraBotones.ObtenerBarraBotones();
                                        _barraBotones.ModificarBarra(false);
                                        ctrlAP.OcultarNuevo();
                                        // After a successful save, the locally stored copy of the
                                        // last capture is deleted.
                                        VelleLio.Silverlight.Base.IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);
                                        OcultarColumnasExistenciaCostoDiferenciaCausaDiferencia(false);
                                        ColumnasSoloLectura(true);
                                        if (mostrarMensaje)
                                        {
                                            CajaAlerta.Mostrar("Se actualizo correctamente la captura",
                                                                enumTipoAlerta.Alerta,
                                                                enumTipoSecuenciaBotones.Aceptar
                                                                , (ss, aa) =>
                                                                {
                                                                    OcultarColumnasExistenciaCostoDiferenciaCausaDiferencia(false);
                                                                    ColumnasSoloLectura(true);
                                                                }
                                                                , ""
                                                                , "_Aceptar"
                                                                , "_Si"
                                                                , "_No"
                                                                , "_Cancelar"
                                                                );
                                        }
                                        else
                                        {
                                            CajaAlerta.Mostrar("Se guardo correctamente la captura",
                                                                enumTipoAlerta.Alerta,
                                                                enumTipoSecuenciaBotones.Aceptar
                                                                , (ss, aa) => { }
                                                                , ""
                                                                , "_Aceptar"
                                                                , "_Si"
                                                                , "_No"
                                                                , "_Cancelar"
                                                                );
                                            OcultarColumnasExistenciaCostoDiferenciaCausaDiferencia(false);
                                            ColumnasSoloLectura(true);
                                        }
                                    }
                                    // Refreshes derived screen state after the save: the
                                    // difference warnings, totals, who captured the movement, the
                                    // applied date, the automatic flags, the adjustment permission
                                    // and the cancelled banner.
                                    MostrarMensajeDiferencias();
                                    CalcularTotales();
                                    QuienCapturoMovimiento();
                                    PonerFechayHoradeAplicado();
                                    EsAplicadoCanceladoAutomatico();
                                    NoPuedeAplicarAjustes(this._noPuedeAplicarAjustes);
                                    _seEstaGuardando = false;
                                    busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
                                    MostrarOcultarTextoCancelado(((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad));
                                    _seEstaGuardando = false;
                                    _aplicandoAjustes = false;
                                    ctrlAP.TotalRegistros();
                                }
                                else
                                {
                                    // On an error reply, the bar still leaves edit mode and the
                                    // local capture file is deleted. The busy indicator and the
                                    // adjustment flag are cleared, but the entity is not updated.
                                    var barraBotones1 = (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), txtNumero);
                                    var _barraBotones = barraBotones1.ObtenerBarraBotones();
                                    _barraBotones.ModificarBarra(false);
                                    ctrlAP.OcultarNuevo();
                                    VelleLio.Silverlight.Base.IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);
                                    _aplicandoAjustes = false;
                                   busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
                            }
                            };
                        w.Request();
                        _aplicandoAjustes = false;
                        ctrlAP.TotalRegistros(); 
                    }
                    else
                    {
                        // Reached when an existing capture was not modified. Nothing is sent, and
                        // the flags and busy indicator are reset so later saves can run.
                        this.PaginaBase.ObtenerBarraBotones();
                        _aplicandoAjustes = false;
                        _seEstaGuardando = false;
                        busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
                    }
                }
            }
        }

        /// <summary>
        /// Collects the Clave of each row that has a non-zero Diferencia and no CausadeDiferencia.
        /// If there are any, one alert lists them. Each code is written as " code,", and TrimEnd
        /// drops only the final comma. For example, rows A1 and B2 show "[  A1, B2]".
        /// </summary>
        private void MostrarMensajeDiferencias()
        {
            ListaMovimientosInventarioFisicoDetalleAuditoria detalles = ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).MovimientosInventarioFisicoDetalle;
            StringBuilder claves = new StringBuilder();
            foreach (var articulo in detalles)
            {
                if (articulo.Diferencia != 0 && articulo.CausadeDiferencia == null)
                {
                    claves.Append(" " + articulo.ArticuloServicio.Clave + ",");
                }
            }
            String clavesSinComa = claves.ToString().TrimEnd(',');
            if (!string.IsNullOrEmpty(clavesSinComa))
            {
                CajaAlerta.Mostrar("Se detectaron diferencias en su captura, deberá indicar la Causa, Articulos con diferencia [ " + clavesSinComa + "]",
                                    enumTipoAlerta.Alerta,
                                    enumTipoSecuenciaBotones.Aceptar
                                    , (se, sr) =>
                                    {
                                    }
                                    , ""
                                    , "_Aceptar"
                                    , "_Si"
                                    , "_No"
                                    , "_Cancelar"
                                    );
            }
        }

        /// <summary>
        /// Uses the same condition as MostrarMensajeDiferencias. It returns true as soon as one row
        /// matches, and false for an empty detail list.
        /// </summary>
        private bool VerificaDiferencias()
        {
            ListaMovimientosInventarioFisicoDetalleAuditoria detalles = ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).MovimientosInventarioFisicoDetalle;
            Boolean existe = false;
            foreach (var articulo in detalles)
            {
                if (articulo.Diferencia != 0 && articulo.CausadeDiferencia == null)
                {
                    existe = true;
                }
            }
            return existe;
        }

        /// <summary>
        /// Columns are addressed by index, so reordering the grid columns changes which ones this
        /// affects. With true, columns 0, 5 and 6 become read-only and columns 3, 7 and 8 get
        /// widths 100, 100 and 200. With false, columns 3, 7 and 8 are hidden by setting their
        /// width to 0, and column 8 is made read-only.
        /// </summary>
        private void ActivarDesActivarColumnas(Boolean seHizo)
        {
            if (seHizo)
            {
                this.gridDetalleMID.Columnas[0].TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.TextoSinEditar;
                this.gridDetalleMID.Columnas[5].TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.TextoSinEditar;
                this.gridDetalleMID.Columnas[6].TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.TextoSinEditar;
                this.gridDetalleMID.Columnas[3].Width = 100;
                this.gridDetalleMID.Columnas[7].Width = 100;
                this.gridDetalleMID.Columnas[8].Width = 200;
            }
            else
            {
                this.gridDetalleMID.Columnas[3].Width = 0;
                this.gridDetalleMID.Columnas[7].Width = 0;
                this.gridDetalleMID.Columnas[8].Width = 0;
                this.gridDetalleMID.Columnas[8].TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.TextoSinEditar;
            }
        }

        /// <summary>
        /// First gives ctrlAP.Entidad a fresh, empty detail list. The DataContext entity then takes
        /// the grid's rows. Each row gets a user object if it has none, the connected user's id,
        /// and Orden equal to its 0-based position, so the first row is 0.
        /// </summary>
        private void ColocarDatosIdenDetalle()
        {
            ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).MovimientosInventarioFisicoDetalle = new ListaMovimientosInventarioFisicoDetalleAuditoria();
            Core.MovimientosInventarioFisicoAuditoria entiDevoluAuditoria = (Core.MovimientosInventarioFisicoAuditoria)LayoutRoot_Fuente.DataContext;
            entiDevoluAuditoria.MovimientosInventarioFisicoDetalle = gridDetalleMID.ObtenerListaDatos();
            for (int i = 0; i < ((Core.MovimientosInventarioFisicoAuditoria)LayoutRoot_Fuente.DataContext).MovimientosInventarioFisicoDetalle.Count; i++)
            {
                if (((Core.MovimientosInventarioFisicoAuditoria)LayoutRoot_Fuente.DataContext).MovimientosInventarioFisicoDetalle[i].Usuario == null)
                {
                    ((Core.MovimientosInventarioFisicoAuditoria)LayoutRoot_Fuente.DataContext).MovimientosInventarioFisicoDetalle[i].Usuario = new Core.UsuarioDTO();
                }
                ((Core.MovimientosInventarioFisicoAuditoria)LayoutRoot_Fuente.DataContext).MovimientosInventarioFisicoDetalle[i].Usuario.Id = Principal.DatosConexion.idUsuario;
                ((Core.MovimientosInventarioFisicoAuditoria)LayoutRoot_Fuente.DataContext).MovimientosInventarioFisicoDetalle[i].Orden = i;
            }

        }

        /// <summary>
        /// Succeeds when the text contains a 24-hour hh:mm value. For example, "09:30" and "23:59"
        /// match, while "24:00" and "9:30" do not, because the hour needs two digits from 00 to 23.
        /// </summary>
        public static bool esHoraValida(string hora)
        {  
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("([0-1][0-9]|2[0-3]):[0-5][0-9]");
            System.Text.RegularExpressions.Match match = regex.Match(hora);
            return match.Success;
        }

        /// <summary>
        /// Starts the cancelled banner animation when FechaCancelado has a value, and stops it
        /// otherwise.
        /// </summary>
        private void MostrarOcultarTextoCancelado(MovimientosInventarioFisicoAuditoria mi)
        {
            if (mi.FechaCancelado != null)
            {
                txtCancelado.IniciarAnimacion();
                return;
            }
            txtCancelado.FinalizarAnimacion();
        }

        /// <summary>
        /// Starts the applied banner animation when the audit is marked Aplicado, and stops it
        /// otherwise.
        /// </summary>
        private void MostrarOcultarTextoAplicado(MovimientosInventarioFisicoAuditoria mi)
        {
            if (mi.Aplicado)
            {
                txtAplicada.IniciarAnimacion();
                return;
            }
            txtAplicada.FinalizarAnimacion();
        }

        /// <summary>
        /// Starts the non-editable banner animation for automatic global audits, and stops it
        /// otherwise.
        /// </summary>
        private void MostrarOcultarTextoAplicacionGlobal(MovimientosInventarioFisicoAuditoria mi)
        {
            if (mi.EsAutomaticoGlobal)
            {
                txtNoEditableAutomatico.IniciarAnimacion();
                return;
            }
            txtNoEditableAutomatico.FinalizarAnimacion();
        }
    }
}
