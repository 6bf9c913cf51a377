/*
 * Handles events on the physical inventory capture page. It imports counts uploaded from devices
 * into the detail rows of the current movement. It shows or hides grid columns by index and
 * toggles the apply-adjustments button. It also reacts to the new, search and form-loaded results
 * and to grid edits. Shared fields carry state between handlers: _conLotes picks the import
 * endpoint, _noPuedeAplicarAjustes drives the button, _permitirFolioManual decides whether a folio
 * is requested, and imprimiendo and _buscandoArticulos block re-entry. RequestManager_FormComplete
 * binds an empty movement, ctrlAP_ResultadoBusqueda rebinds a found one, and each import replaces
 * the detail list of whatever movement is bound.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using System.ServiceModel;
using System.Windows.Input;
using System.Windows.Browser;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Report;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.ToolBar;
using SuperADMINISTRADOR.UI.Reportes;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using SuperADMINISTRADOR.UI.Reportes.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturadeInventarioFisico : PaginaBase
    {
        #region eventos y metodos de control de archivos

         /// <summary>
         /// Runs when the file control finishes uploading. It sends the uploaded file's location
         /// and the selected company, branch, inventory account and capture date to the server,
         /// then rebuilds the movement's detail list from the JSON reply.
         /// </summary>
         private void ctrlFile_TerminoSubirArchivos(object sender, EventArgs e)
        {
            // Marks the page as having modified records before the import starts, so the pending
            // changes are known even while the request is in flight.
            _modificaRegistros = true;
            string metodo = "";
            // The lots endpoint is used only when _conLotes is true; any other value falls to the
            // plain device import.
            if (_conLotes ==  false )
            {
                metodo = "Inventarios/ImportaciondeCapturasdeInventarioFisicodesdeDispositivos";
            }
            else
            {
                metodo = "Inventarios/ImportaciondeCapturasdeInventarioFisicodesdeDispositivosLotes";
            }

            // The busy indicator stays on until the response handler turns it off; it is not
            // cleared if no response arrives.
            busy_CapturadeInventarioFisico.IsBusy = true;
            new AjaxRequest()
            {
                // strObject joins directory and file name with a pipe, and the capture date is
                // sent as eight digits, year then month then day.
                Uri = metodo,
                Params = new Dictionary<string, object>() { { "strObject", _directorio + "|" + _archivoCatalogoNombre}
                                                        , { "idEmpresa" , cboEmpresa.SelectedId}
                                                        , { "idSucursal" , cboSucursal.SelectedId}
                                                        , { "idCuentaInvenatrio" , cboCuentaInventario.SelectedId}
                                                        , { "fechaCaptura" , dfFecha.Fecha.Value.ToString("yyyyMMdd")}  },
                AjaxResponse = (s, a) =>
                {
                    // Detaches this handler, so a later upload completion does not trigger another
                    // import unless the handler is attached again.
                    ctrlFile.TerminoSubirArchivos -= new EventHandler(ctrlFile_TerminoSubirArchivos);

                    // The form's bound movement is handed to ctrlAP before its detail list is
                    // replaced further down, so the cast on ctrlAP.Entidad below sees the same
                    // object.
                    ctrlAP.Entidad = LayoutRoot_Fuente.DataContext;
                    //asignamos los articulos
                    ListaMovimientosInventarioFisicoDetalle lmovD = new ListaMovimientosInventarioFisicoDetalle();
                    // Deserializes the server reply into the detail list; its rows still carry the
                    // article data used for the split below.
                    lmovD = (ListaMovimientosInventarioFisicoDetalle)JsonManager.ConvertJsonToObject(typeof(ListaMovimientosInventarioFisicoDetalle), a.Result);

                    // Resets the lots flag, so the next upload uses the plain endpoint unless the
                    // flag is set again.
                    _conLotes = false;

                    ListaMovimientosInventarioFisicoDetalle lmovDU = new ListaMovimientosInventarioFisicoDetalle();
                    List<string> articulosnoencontrados = new List<string>();

                    // Splits the rows: those whose article Id is nonzero are kept, and those with
                    // Id 0 are only reported by key and name in the alert.
                    foreach (var item in lmovD)
                    {
                        if (item.ArticuloServicio.Id != 0)
                        {
                            // Each kept row is stamped with the connected user's Id.
                            item.Usuario = new UsuarioDTO() { Id = Principal.DatosConexion.idUsuario};
                            // The concept follows the sign of the difference. A difference of 3
                            // gets the entries concept, and a difference of -2 or 0 gets the exits
                            // concept.
                            if (item.Diferencia > 0)
                            {
                                item.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = cboConceptoESEntradas.SelectedId };
                            }
                            else if (item.Diferencia < 0)
                            {
                                item.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = cboConceptoESSalidas.SelectedId };
                            }
                            else
                            {
                                item.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = cboConceptoESSalidas.SelectedId };
                            }
                            lmovDU.Add(item);
                        }
                        else
                        {
                            // Builds "Clave - Nombre" text for the alert, for example "A1 - X".
                            articulosnoencontrados.Add(item.ArticuloServicio.Clave + " - "+ item.ArticuloServicio.Nombre);
                        }
                    }

                    ((MovimientosInventarioFisico)ctrlAP.Entidad).MovimientosInventarioFisicoDetalle = lmovDU;
                    // Refreshes the grid, the totals, the cancel and applied stamps and their
                    // labels against the new detail list, then puts the toolbar into modified
                    // mode.
                    AsignarDatosaGridDetalle();
                    CalcularTotales();
                    PonerFechayHoradeCancelacion();
                    PonerFechayHoradeAplicado();
                    MostrarOcultarTextoCancelado(((MovimientosInventarioFisico)ctrlAP.Entidad));
                    MostrarOcultarTextoAplicado(((MovimientosInventarioFisico)ctrlAP.Entidad));
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);

                    busy_CapturadeInventarioFisico.IsBusy = false;

                    // Clears the recalculation flag and records the current time as the last
                    // recalculation.
                    _recalculandoDiferencias = false;
                    _ultimoRecalculoDiferencias = DateTime.Now;

                    // Joins the missing items with commas, so "A1 - X" and "B2 - Y" become "A1 -
                    // X,B2 - Y".
                    string articulosnoencontradossting = String.Join(",", articulosnoencontrados);
                    string sms = " Codigos no encontrado  ó Presentan Error de Captura: " + System.Environment.NewLine + "  " +  "[" + articulosnoencontradossting + "] ";
                    // The alert is shown after every import; when every article was found it shows
                    // empty brackets.
                    CajaAlerta.Mostrar( sms, enumTipoAlerta.Informativos);
                }
            }.Request(null);
        }

        
        #endregion

        #region metodos
        /// <summary>
        /// Ocultamos columna Cantidad Pendiente por Surtir
        /// </summary>
        /// <param name="ocultar"></param>
        private void OcultarColumnaCantidadPendientePorSurtir(bool ocultar)
        {
            // Only hides column 6; passing false leaves the column exactly as it was.
            if (ocultar)
            { 
                //columna Cantidad Pendiente por Surtir
                gridDetalleMID.Columnas[6].Longitud = 0;
                gridDetalleMID.Columnas[6].Width = 0;
                gridDetalleMID.Columnas[6].TipoColumna = enumTipoColumna.Oculto;
                gridDetalleMID.Columnas[6].TipoEditor = enumTipoEditor.Oculto;
            }
        }
        /// <summary>
        /// mostrar/ocultar  las columnas de Costos
        /// </summary>
        /// <param name="ocultar"></param>
        private void OcultarColumnasdeCostos(bool ocultar)
        { 
            // Only the width of the cost column (index 4) changes, to 0 or 100; its type and
            // editor stay as configured.
            if (ocultar)
            {
                gridDetalleMID.Columnas[4].Width = 0;
            }
            else
            {
                gridDetalleMID.Columnas[4].Width = 100;
            }
        }

        /// <summary>
        /// Mostrar la columna de Observaciones
        /// </summary>
        /// <param name="mostrar"></param>
        private void MostrarColumnaObservacionesDetalle(bool mostrar)
        {
            // Makes column 9 a left-aligned, editable alphanumeric text column bound to
            // ObservacionesRenglon, holding up to 500 characters.
            if (mostrar == true)
            {
                //columna para las observaciones
                gridDetalleMID.Columnas[9].Encabezado = "Observaciones";
                gridDetalleMID.Columnas[9].PropiedadMapeo = "ObservacionesRenglon";
                gridDetalleMID.Columnas[9].Longitud = 500;
                gridDetalleMID.Columnas[9].Width = 240;
                gridDetalleMID.Columnas[9].TipoColumna = enumTipoColumna.Comun;
                gridDetalleMID.Columnas[9].TipoEditor = enumTipoEditor.CajaTexto;
                gridDetalleMID.Columnas[9].Alineacion = TextAlignment.Left;
                gridDetalleMID.Columnas[9].TipoDato = enumTipoDato.Alfanumerico;
            }
            else
            {
                // Hiding sets length and width to 0 and marks both the column and its editor as
                // hidden.
                gridDetalleMID.Columnas[9].Longitud = 0;
                gridDetalleMID.Columnas[9].Width = 0;
                gridDetalleMID.Columnas[9].TipoColumna = enumTipoColumna.Oculto;
                gridDetalleMID.Columnas[9].TipoEditor = enumTipoEditor.Oculto;
            }
        }

        /// <summary>
        /// Hides the existence (3), cost (4), pending (6) and difference (7) columns and collapses
        /// their matching text boxes outside the grid; false changes nothing.
        /// </summary>
        private void OcultarColumnasExistenciaCostoDiferencia(bool ocultar)
        {
            if (ocultar)
            {
                //columna Existencia a sistema
                gridDetalleMID.Columnas[3].Longitud = 0;
                gridDetalleMID.Columnas[3].Width = 0;
                gridDetalleMID.Columnas[3].TipoColumna = enumTipoColumna.Oculto;
                gridDetalleMID.Columnas[3].TipoEditor = enumTipoEditor.Oculto;
                //columna Costo
                gridDetalleMID.Columnas[4].Longitud = 0;
                gridDetalleMID.Columnas[4].Width = 0;
                gridDetalleMID.Columnas[4].TipoColumna = enumTipoColumna.Oculto;
                gridDetalleMID.Columnas[4].TipoEditor = enumTipoEditor.Oculto;

                //columna Cantidad Pendiente por Surtir
                gridDetalleMID.Columnas[6].Longitud = 0;
                gridDetalleMID.Columnas[6].Width = 0;
                gridDetalleMID.Columnas[6].TipoColumna = enumTipoColumna.Oculto;
                gridDetalleMID.Columnas[6].TipoEditor = enumTipoEditor.Oculto;

                //columna de diferencias
                gridDetalleMID.Columnas[7].Longitud = 0;
                gridDetalleMID.Columnas[7].Width = 0;
                gridDetalleMID.Columnas[7].TipoColumna = enumTipoColumna.Oculto;
                gridDetalleMID.Columnas[7].TipoEditor = enumTipoEditor.Oculto;


                //acomodar los controles fuera del grid
                txtExistenciaSistema.Visibility = Visibility.Collapsed;
                txtPendientePorSurtir.Visibility = Visibility.Collapsed;
                txtDiferencia.Visibility = Visibility.Collapsed;

                // Moves the physical count box into the existence box's margin, so it takes the
                // slot left by the collapsed boxes.
                txtConteoFisico.Margin = txtExistenciaSistema.Margin;
            }
        }

        /// <summary>
        /// Collapses the apply-adjustments button when true and shows it otherwise.
        /// </summary>
        private void NoPuedeAplicarAjustes(bool noPuede)
        {
            if (noPuede)
            {
                btnAplicarAjustes.Visibility = Visibility.Collapsed;

            }
            else
            {
                btnAplicarAjustes.Visibility = Visibility.Visible;
            }
        }

        #endregion 

        #region eventos

        #region eventos control

        #endregion 

        #region eventos objetos

        /// <summary>
        /// A checked global-application box always hides the button; unchecking restores the
        /// visibility given by _noPuedeAplicarAjustes.
        /// </summary>
        private void chkEsParaAplicacionGlobal_Click(object sender, EventArgs e)
        {
            if (chkEsParaAplicacionGlobal.IsChecked == true)
            {
                NoPuedeAplicarAjustes(true);
            }
            else
            {
                NoPuedeAplicarAjustes(_noPuedeAplicarAjustes);
            }
        }


        #endregion 

        #region eventos CtrlAP

        /// <summary>
        /// On a new record, the next folio is requested from the server only when manual folios are
        /// not allowed. The request sends today's date as yyyy-MM-dd.
        /// </summary>
        private void ctrlAP_ResultadoNuevoRegistro(object sender, EventArgs e)
        {
            if (_permitirFolioManual == false)
            {
                new AjaxRequest()
                {
                    Uri = "Inventarios/ObtenerFolioSiguienteInventarioFisico",
                    Params = new Dictionary<string, object>() { { "idEmpresa", cboEmpresa.SelectedId}
                                                                ,{ "idSucursal", cboSucursal.SelectedId }
                                                                ,{ "idCuentaInventario", cboCuentaInventario.SelectedId }
                                                                ,{ "fecha", DateTime.Now.ToString("yyyy-MM-dd") } 
                                                                },

                    AjaxResponse = (s, a) =>
                    {
                        // The folio box is overwritten only by a non-empty reply, so a null or
                        // empty reply keeps whatever was typed.
                        if (a.Result != null && a.Result != "")
                        {
                            txtNumero.Text = a.Result;
                        }

                    }
                }.Request();
            }

            // These two calls run right away, without waiting for the folio reply. Button
            // visibility depends here only on _noPuedeAplicarAjustes, not on the
            // global-application flag.
            LimpiarCombosConceptos();
            NoPuedeAplicarAjustes(_noPuedeAplicarAjustes);
        }

        #endregion 

        private void btnAplicarAjustes_Boton_Click(object sender, EventArgs e)
        {
            AplicarAjustesMovimientodeInventarioFisico();
        }

        private void chkSugerirConceptosPredefinidos_Click(object sender, EventArgs e)
        {
            SugerirConceptosPredefinidos();
        }

        #region eventos gridDetalle

        /// <summary>
        /// The sender carries the clicked column index; only the link in column 0 opens the
        /// articles screen.
        /// </summary>
        private void gridDetalleMID_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            if ((int)sender == 0)
            {
                PaginaPrincipal.AbrirPantalla("Artículos/Servicios");
            }
        }

        #endregion

        #region eventos txtHoraAplicado

        /// <summary>
        /// pone la hora actual si no tiene hora y le da focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHoraAplicado_GotFocus(object sender, RoutedEventArgs e)
        {
            // Fills the current time only when an applied date exists and the hour is still empty,
            // so a typed hour is never replaced.
            if (!string.IsNullOrEmpty(dfFechaAplicado.Text))
            {
                if (string.IsNullOrEmpty(txtHoraAplicado.Text))
                {
                    txtHoraAplicado.Text = DateTime.Now.ToString("HH:mm:ss");
                }
            }
        }

        /// <summary>
        /// Ir al focus de la barra de botones del formulario
        /// </summary>
        private void txtHoraAplicado_OnControlAdelante(object sender, EventArgs e)
        {
            // Waits 500 ms before focusing the toolbar, so the focus change happens after the
            // current key handling finishes.
            Tools.TimerUnaSolaVez(500, (s, a) =>
            {
                PaginaBase.ObtenerBarraBotones().Focus();
                PaginaBase.ObtenerBarraBotones().EnviarFoco();
            });
        }

        #endregion 
       

        private void barra_btnEliminar_onClick(object sender, EventArgs e)
        {
            VerificarEliminarMovimiento();
        }

        private void barra_btnImprimir_onClick(object sender, EventArgs e)
        {

        }

        private void ctrlAP_ResultadoDeshacer(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The imprimiendo flag blocks repeated clicks. It is cleared only inside the timer
        /// callback, so a second click within the 200 ms delay does nothing.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (imprimiendo == false)
            {
                imprimiendo = true;
                // When the toolbar is in save mode, the movement is saved first. The verifier
                // screen then opens after 200 ms, whether or not the save has completed.
                if (PaginaBase.ObtenerBarraBotones().EsModoGuardar())
                {
                    GuardarMovimientodeInventarioFisico();
                }

                Tools.TimerUnaSolaVez(200, (dd, gg) =>
                {
                    // The verifier receives company, branch, account, short date and folio, joined
                    // by pipes in that order.
                    string especial = cboEmpresa.Text + "|" + cboSucursal.Text + "|" + cboCuentaInventario.Text + "|" +  dfFecha.Fecha.Value.ToShortDateString() + "|" + txtNumero.Text;
                    PaginaPrincipal.AbrirPantalla("Verificador de Capturas de Inventarios Físico", especial: especial);
                    imprimiendo = false;
                });
            }
        }

        #endregion





        /// <summary>
        /// Runs when the form finishes loading. It hides the busy indicator, refreshes the record
        /// count and binds an empty movement for the session's company and branch and today's date.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_CapturadeInventarioFisico.IsBusy = false;
            
            ctrlAP.TotalRegistros();

            //inicializar la pantalla con un objeto vacio ( nuevo)
            int idempresa = Principal.DatosConexion.idEmpresa;
            int idsucursal = Principal.DatosConexion.idSucursal;
            DateTime fecha = DateTime.Today;

            // The new movement must be the DataContext before InicializaMovimiento runs, since
            // that call works on the bound form.
            LayoutRoot_Fuente.DataContext = new MovimientosInventarioFisico();

            InicializaMovimiento(idempresa, idsucursal, fecha);

            // Runs last, after the movement has been initialized.
            VerificarComparteCatalogos();
        }

        #region eventos CTRLAP

        /// <summary>
        /// After a search, enables the grid if needed and binds the found entity, then refreshes
        /// the details, the capture user, the cancel and applied stamps, and the automatic applied
        /// and cancelled states.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            if (gridDetalleMID.Habilitar == false)
            {
                gridDetalleMID.EsEdicion = true;
                gridDetalleMID.Habilitar = true;
            }

            LayoutRoot_Fuente.DataContext = (MovimientosInventarioFisico)ctrlAP.Entidad;

            AsignarDatosaGridDetalle();
            QuienCapturoMovimiento();
            PonerFechayHoradeCancelacion();
            PonerFechayHoradeAplicado();

            EsAplicadoCanceladoAutomatico();

            MostrarOcultarTextoCancelado(((MovimientosInventarioFisico)ctrlAP.Entidad));
            MostrarOcultarTextoAplicado(((MovimientosInventarioFisico)ctrlAP.Entidad));

            BarraBotones barra = PaginaBase.ObtenerBarraBotones();
            // Passing false puts the toolbar in unmodified mode for the freshly loaded record.
            barra.ModificarBarra(false);
            
            CargarUltimaCapturaNoGrabada();

            // Totals and the cancelled state are evaluated only when the grid has a data source.
            if (gridDetalleMID.FuenteDatos != null)
            {
                CalcularTotales();
                EvaluamosEstadoCancelado();
            }

            // Id 0 means the movement has not been saved, so predefined values are applied.
            if (((MovimientosInventarioFisico)ctrlAP.Entidad).Id == 0)
            {
                EsNuevoPredefinir();
            }

            // The three lookups below finish asynchronously. Their values apply to later actions,
            // such as editing or the next new record, not to the code that follows them here.
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
                                                    {
                                                        _mascaraCapturaClave = send.ToString();
                                                    });

            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal, "DiversosInventariosCapturarCantidadPendienteEnInventarioFisico", (send, args) =>
                                                    {
                                                       if (!string.IsNullOrEmpty(send.ToString()))
                                                       {
                                                           // Convert.ToBoolean accepts "True" or "False" in any
                                                           // case; any other text throws a FormatException.
                                                           _capturaCantidadPendientedeSurtir = Convert.ToBoolean(send.ToString());
                                                       }
                                                    }, true);


            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.PermitirFolioManualenCapturasdeInventarioFisico((send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    // An empty reply leaves manual folios disabled, so the next new record
                    // requests a folio from the server.
                    _permitirFolioManual = Convert.ToBoolean(send.ToString());
                }
                else
                {
                    _permitirFolioManual = false;
                }
            });

            // Same rule as the checkbox handler: global application always hides the button,
            // otherwise the permission flag decides.
            if (((MovimientosInventarioFisico)ctrlAP.Entidad).EsParaAplicacionGlobal == true)
            {
                NoPuedeAplicarAjustes(true);
            }
            else
            {
                NoPuedeAplicarAjustes(_noPuedeAplicarAjustes);
            }
        }


        #endregion 

        #region combo clase


        #endregion


        #region cajatextso

        private void cboClase_ElementoSeleccionado(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// funcion para asignar los datos decimales de los costos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDecimalesRedondear_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            sender.ToString();
        }

        private void txtDecimalesRedondear_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void txtDecimalesRedondear_LostFocus(object sender, RoutedEventArgs e)
        {
        }


        #endregion

        #region cajaBusquedas


        #endregion

        #region combos



        private void cboClave_Loaded(object sender, RoutedEventArgs e)
        {

        }
        #endregion

        #region etiqueta

        private void etiqueta5_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// These three links open the related company, branch and inventory-account screens.
        /// </summary>
        private void lblEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Empresas");
        }

        private void etiqueta5_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Sucursales");
        }

        private void etiqueta6_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Cuentas de Inventarios");
        }

        #endregion


        #region eventos GRID


        /// <summary>
        /// When the existence, cost and difference columns are visible, the cost editor (column 4)
        /// is enabled only if the user can apply adjustments and costs are shown in capture.
        /// </summary>
        private void gridDetalleMID_InicioEdicion(object sender, EventArgs e)
        {
            if (_ocultarColumnasExiCostoDiferencia == false)
            {
                if (_noPuedeAplicarAjustes == true || _noMostrarCostosEnCaptura == true)
                {
                    //columna costo
                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(4)).Habilitar = false;
                }
                else
                {
                    //columna costo
                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(4)).Habilitar = true;
                }
            }


        }
        /// <summary>
        /// After 500 ms, clears the per-row existence, customs-info and serial flags and
        /// recalculates totals.
        /// </summary>
        private void gridDetalleMID_FinEdicionRenglon(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(500, (se, ar) =>
            {
                _existeciaSistema = 0;
                _manejaInfoAduanera = false;
                _manejaSerie = false;
                CalcularTotales();
            });
        }

        /// <summary>
        /// A deleted row marks the record as modified, turns the toolbar to modified mode and
        /// recalculates totals.
        /// </summary>
        private void gridDetalleMID_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            PaginaBase.ObtenerBarraBotones().ModificaRegistro = true;
            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);

            CalcularTotales();
        }

        #endregion 

        #region eventos fechas

       

        /// <summary>
        /// Pressing forward from the date sets the search mode to date and enables the grid before
        /// searching.
        /// </summary>
        private void dfFecha_OnControlAdelante(object sender, EventArgs e)
        {
            _esFecha = true;
            _clave = false;

            if (gridDetalleMID.Habilitar == false)
            {
                gridDetalleMID.EsEdicion = true;
                gridDetalleMID.Habilitar = true;
            }

            buscarMovimientoPorNumero();

        }

        #endregion
        #region eventos GridDetalle
        private void gridDetalleMID_FinEdicionCelda(object sender, EventArgs e)
        {
             TerminaEdicionCelda(sender);
        }


        #endregion


        #region abrir la lupa del grid


        /// <summary>
        /// F2 in column 0 opens the article search. _buscandoArticulos stops a second search from
        /// opening until the search callback clears it.
        /// </summary>
        private void gridDetalleMID_EditorKeyDown(object sender, KeyEventArgs e)
        {
            if ((int)sender == 0)
            {
                
                if (e.Key == Key.F2)
                {
                    if (_buscandoArticulos) return;
                    _buscandoArticulos = true;
                    string filtro = "";

                    // Uses the selected company and branch when both catalog ids are 0; if either
                    // is nonzero, both catalog ids are used.
                    if ( _idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
                    {
                        filtro = string.Format("obj.Empresa.Id = {0} and obj.Sucursal.Id = {1}) ", cboEmpresa.SelectedId, cboSucursal.SelectedId);

                    }
                    else {
                        filtro = string.Format("obj.Empresa.Id = {0} and obj.Sucursal.Id = {1}) ", _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo);
                    }

                    ServiciosBusquedaGenerica genericos = new ServiciosBusquedaGenerica();

                    genericos.FiltrarBusqueda(e.Key, typeof(ArticuloServicio)
                                                    , (CajaTexto)gridDetalleMID.ObtenerControlColumna(0), false, (ss, aa) =>
                                                    {
                                                        // Clearing the flag in the callback allows the next
                                                        // F2 search.
                                                        _buscandoArticulos = false;
                                                    }
                                                    , "Clave", 0, filtro);
                }
            }
        }



        #endregion
        
        /// <summary>
        /// si es true, todo lo esta buscando por clave
        /// si es false, todo lo esta buscando por fecha
        /// </summary>
        private void txtNumero_OnControlAdelante(object sender, EventArgs e)
        {
            // Pressing forward from the number sets the search mode to key, and the same search
            // routine as the date path runs.
            _clave = true;
            _esFecha = false;

            if (_esLostFocus)
            {
                _esLostFocus = false;
            }

            buscarMovimientoPorNumero();
        }


        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads the branch combo filtered by the newly selected company's Id.
            cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), (ss, aa) => { }, null, "0");
        }

    }
}
