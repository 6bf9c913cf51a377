/*
 * Handles the user events of the post-production capture page. These are hyperlinks that open
 * popups for finished product, available supplies and raw-material receipt reports; toolbar
 * buttons; and the editing events of the finished-product grid (gridProduccion) and the
 * raw-material grid (GridMateriasPrimas). A shared _popUpAbierto flag stops a second
 * finished-product popup or supplies print from starting while one is in progress. After a search,
 * ctrlAP_ResultadoBusqueda binds the found PostProduccion to the layout and refreshes the
 * cancelled and applied states. It also starts asynchronous service calls that fill page fields
 * such as the capture mask, decimals and inventory concept ids whenever they answer. Both grids
 * use _EsBuscarArticuloLostFocus so that an article cell in column 0 is finished once, by end of
 * edit or by losing focus.
 */
using System;
using SuperADMINISTRADOR.UI.Core;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Inventarios;
using System.Windows.Input;

using SuperADMINISTRADOR.UI.Compras;
using System.Windows.Markup;


namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class CapturadePostProduccion : PaginaBase
    {
        private void lblFieldSet1_Hipervinculo_onClick(object sender, EventArgs e)
        {
           
            // A cancelled post-production (FechaCancelada set) is rejected before the popup flag
            // is touched, so _popUpAbierto keeps its value and focus goes back to the folio box
            // once the alert is accepted.
            if (((PostProduccion)ctrlAP.Entidad).FechaCancelada != null)
                                                { 
                                                 CajaAlerta.Mostrar("No se puede modificar o agregar Producto Terminado a una Produccion que este CANCELADA !!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SoloBotonAceptar, (_s, _a) => { txtFolio.Foco(); });
                                             return;
                                                      }

            // Guards against a second click while the finished-product popup is still open; the
            // flag is cleared only in the close handler or in the unsaved branch below.
            if (_popUpAbierto) return;

            _popUpAbierto = true;
            // An Id of 0 means the post-production has not been saved yet, so details cannot be
            // attached; the else branch asks the user to save first.
            if (((PostProduccion)ctrlAP.Entidad).Id != 0)
            {
                ListaPostProduccionDetalle datosaenviara = (ListaPostProduccionDetalle)gridProduccion.FuenteDatos;
                // The popup gets the grid's current detail list together with company, branch,
                // entity, folio, date and shift, so it works on the rows already captured.
                PopupCapturaProductoTerminadoPostProduccion Captura = new PopupCapturaProductoTerminadoPostProduccion(cboEmpresa.SelectedId,cboSucursal.SelectedId, (PostProduccion)ctrlAP.Entidad, txtFolio.Text, cfFechaDesde.Fecha.Value, cboTurno.Text, datosaenviara);
                // On close, a non-null sender is the updated detail list and replaces the grid
                // source; a null sender keeps the current rows. In both cases the flag is reset so
                // the link works again.
                Captura.CerroVentana += (_s, _a) => {
                    if (_s != null)
                    {
                        gridProduccion.FuenteDatos = (ListaPostProduccionDetalle)_s;
                        
                    }
                    _popUpAbierto = false;
                
                };
                Captura.Show();
            }
            else
            {
                CajaAlerta.Mostrar("Primero debe grabar la PostProducción", enumTipoAlerta.Normal, enumTipoSecuenciaBotones.SoloBotonAceptar, null);
                // No popup was opened, so the flag set above must be released here or the link
                // would stay blocked.
                _popUpAbierto = false;
            }

        
        }
   
        private void lblInsumosDisponibles_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_popUpAbierto) return;

            _popUpAbierto = true;
            // The flag is raised only for the duration of this call and cleared as soon as it
            // returns.
            ImprimirInsumosyMateriasPrimasDisponibles(true);
            _popUpAbierto = false;
        }
        


        private void lblCuadrodeCompras_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Report parameters saved earlier are read from isolated storage; when the file text
            // is empty the click does nothing, with no alert and no configuration popup.
            string Datos = IsolatedStorage.LeerArchivo("PostProduccion_rptRecMatPrima.txt");
            Type tipo = typeof(rptVerificadorComprobantesCompras);
            if (Datos != "")
            {
                try
                {
                    // The stored JSON is turned into a rptVerificadorComprobantesCompras and kept
                    // in datosRecepcionMateriaPrima before the receipt report is printed.
                    datosRecepcionMateriaPrima = (rptVerificadorComprobantesCompras)JsonManager.ConvertJsonToObject(tipo, IsolatedStorage.LeerArchivo("PostProduccion_rptRecMatPrima.txt"));
                    ImprimirRecepciondeMateriasPrimas();
                }
                catch
                {
                    // Any exception from deserializing or printing lands here; accepting the alert
                    // opens the configuration popup, whose close handler prints with the new
                    // parameters.
                    CajaAlerta.Mostrar("No se han configurado parametros para generación de informe", enumTipoAlerta.Normal, enumTipoSecuenciaBotones.SoloBotonAceptar,
                          (_s, _a) => {
                              ConfigurarRecpeciondeMateriaPrima();
                          });
                }
            }
        }

        private void lblInsumosDisponiblesConfigurar_Hipervinculo_onClick(object sender, EventArgs e)
        {
         // Opens the supplies configuration for the company and branch currently selected in the
         // combos.
         PopupInsumosPostProduccion cuadro = new PopupInsumosPostProduccion(cboEmpresa.SelectedId,cboSucursal.SelectedId);
            cuadro.Show();     
            
        }
        private void lblCuadrodeComprasConfigurar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ConfigurarRecpeciondeMateriaPrima();
        }


        /// <summary>
        /// Opens the purchases-summary parameter popup; cuadro_CerroVentana prints the receipt
        /// report once it closes.
        /// </summary>
        private void ConfigurarRecpeciondeMateriaPrima()
        {
            PopupCuadrodeCompras cuadro = new PopupCuadrodeCompras();
            cuadro.CerroVentana += new EventHandler(cuadro_CerroVentana);
            cuadro.Show();

        }

        private void cuadro_CerroVentana(object sender, EventArgs e)
        {
            // The popup passes its chosen parameters as sender; null means it was closed without
            // configuring, so nothing is stored or printed.
            if (sender != null)
            {
                datosRecepcionMateriaPrima = (rptVerificadorComprobantesCompras)sender;
                ImprimirRecepciondeMateriasPrimas();
            }
        }


        private void cboTurno_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PresentarCatalogodeTurnos();
        }

        private void barra_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            // When the page is not already on a new record, ctrlAP starts one and, in its
            // callback, looks up the folio for the date and shift. Enabling the grids happens only
            // on a click made while already on a new record.
            if (!EsNuevoRegistro)
            {
                ctrlAP.NuevoRegistro(true, (_s, _a)=> {
                                                          BuscarFolioPorFechayTurno(true);
                                                      });
                return;
            }
            
                                                      // On a new record both grids are enabled and made
                                                      // editable, and editing starts in the
                                                      // finished-product grid.
                                                      gridProduccion.IsEnabled = true;
                                                      GridMateriasPrimas.IsEnabled = true;   
                                                      gridProduccion.Habilitar = true;
                                                      GridMateriasPrimas.Habilitar = true;
                                                      gridProduccion.IniciarEdicion(1);
                                                      
                                                    
        }

        private void txtCodigoaCambiar_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Enter:
                    
                    break;
            }
        }
        
        private void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            PostProduccion entidad = (PostProduccion)ctrlAP.Entidad;
            // Company and branch ids come from the bound entity, not from the combos, and are
            // narrowed to int for the configuration popup.
            PopupProduccionConfiguracion popupConfiguracion = new PopupProduccionConfiguracion((int)entidad.Empresa.Id, (int)entidad.Sucursal.Id);
            popupConfiguracion.Show();
        }
        private void txtRenglonCambiar_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            
        }
        private void gridProduccion_HipervinculoColumnaClic(object sender, EventArgs e)
        {
                // Here sender is the clicked column index: 0 opens the articles screen, 2 opens
                // the raw-material catalog, and any other column does nothing.
                if ((int)sender == 0)
                {
                    PaginaPrincipal.AbrirPantalla("Artículos/Servicios");
                }
                if ((int)sender == 2)
                {
                    PresentarCatalogodeMateriasPrimas();
                }

                
                 
        }
        private void txtHoraCancelacion_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void txtHoraCancelacion_OnControlAdelante(object sender, EventArgs e)
        {
            // A one-shot 500 ms timer defers moving focus to the button bar, so focus leaves the
            // cancellation hour box only after the delay.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(500, (_s, _a) => { PaginaBase.ObtenerBarraBotones().Focus(); PaginaBase.ObtenerBarraBotones().EnviarFoco(); });
        }
        private void barra_btnEliminar_onClick(object sender, EventArgs e)
        {
            VerificarEliminarMovimiento();
        }
        private void barra_btnImprimir_onClick(object sender, EventArgs e)
        {

            // The folio is read with int.Parse, so a blank or non-numeric folio throws
            // FormatException. The same date is passed as both start and end, limiting the print
            // to one day.
            PopupControlGridPostProduccion mensaje = new PopupControlGridPostProduccion(cboEmpresa.SelectedId, ((ConsultaGenerica)cboEmpresa.SelectedItem).Clave, ((ConsultaGenerica)cboEmpresa.SelectedItem).Nombre, ((ConsultaGenerica)cboSucursal.SelectedItem).Id, ((ConsultaGenerica)cboSucursal.SelectedItem).Clave, ((ConsultaGenerica)cboSucursal.SelectedItem).Nombre, int.Parse(txtFolio.Text), cfFechaDesde.Fecha.Value, cfFechaDesde.Fecha.Value, cboTurno.SelectedId, cboTurno.Text, 1);
            mensaje.Show();
        }
        private void ctrlAP_ResultadoDeshacer(object sender, EventArgs e)
        {
            
        }
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
         
        }
        /// <summary>
        /// Runs when the form finishes loading. It clears the busy indicator, binds a fresh
        /// PostProduccion, picks the first shift and starts a movement for the connection's company
        /// and branch on today's date.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            
            busy_CapturadePostProduccion.IsBusy = false;
            ctrlAP.TotalRegistros();
            int empresa = Principal.DatosConexion.idEmpresa;
            int sucursal = Principal.DatosConexion.idSucursal;
            DateTime hoy = System.DateTime.Today;
            LayoutRoot_Fuente.DataContext = new PostProduccion();
            cboTurno.SeleccionarPrimerItem();
            InicializaMovimiento(empresa, sucursal, hoy);
        }
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Observations are stored with "_comilla_" in place of double quotes; the quotes are
            // restored before the entity is bound so the text box shows them.
            if (((PostProduccion)ctrlAP.Entidad).Observaciones!=null)
            ((PostProduccion)ctrlAP.Entidad).Observaciones = ((PostProduccion)ctrlAP.Entidad).Observaciones.Replace("_comilla_","\"");
            LayoutRoot_Fuente.DataContext = (PostProduccion)ctrlAP.Entidad;
            // The details grid, cancellation date and time, cancelled caption, movement hour and
            // applied caption are all refreshed from the newly found entity.
            AsignarDatosaGridDetalle();
            PonerFechayHoradeCancelacion();
            MostrarOcultarTextoCancelado((PostProduccion)ctrlAP.Entidad);
            PonerlaHoraMovimiento();
            PonerQuitarLeyendaAplicado();
            txtErrorNoAplicada.FinalizarAnimacion();
            txtTituloErrorNoAplicada.FinalizarAnimacion();

            // A Fecha that prints as the default DateTime (01/01/0001) is replaced with the
            // current date and time so the page does not show an empty date.
            if (((PostProduccion)ctrlAP.Entidad).Fecha.ToShortDateString() == "01/01/0001")
                ((PostProduccion)ctrlAP.Entidad).Fecha = DateTime.Now;
            
            VelleLio.Silverlight.Controls.BarraBotones Barra = (VelleLio.Silverlight.Controls.BarraBotones)PaginaBase.ObtenerBarraBotones();
            Barra.ModificarBarra( false);

            // Any unsaved capture is restored after the entity is bound, and totals are computed
            // only when the grid has a data source.
            CargarUltimaCapturaNoGrabada();

            if (gridProduccion.FuenteDatos!=null)
                                                 {CalcularTotales(); }

            // Each ServiciosArticulo call answers asynchronously. The fields below change whenever
            // the replies arrive, so right after this method returns they may still hold earlier
            // values.
            ServiciosArticulo.ObtenerMascaraCapturaClave(((_s,_a)=>{
                                                                 _mascaraCapturaClave = _s.ToString();
                       }));

            ServiciosArticulo.ObtenerConceptosnoPermitidosenCaptura(((_s, _a) =>
            {
                _conceptosNoPermitidos = _s.ToString();
            }));

            ServiciosArticulo.ObtenerCuentasPermitidas(((_s, _a) =>
            {
                _cuentasPermitidas = _s.ToString();
            }));

            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosProduccionDecimales", ((_s, _a) => {
                // An empty reply leaves _numeroDecimalesUsar unchanged; non-numeric text would
                // make int.Parse throw inside the callback.
                if (!string.IsNullOrEmpty(_s.ToString()))
                    _numeroDecimalesUsar = int.Parse(_s.ToString());
            }), false);

            // Same rule for the inventory concept used for production entries: it is set only when
            // the stored value is not empty.
            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosConceptoInventarioParaEntardasDeProduccion", ((_s, _a) => {
                if (!string.IsNullOrEmpty(_s.ToString()))
                    _idConceptoInventarioEntradasProduccion = int.Parse(_s.ToString());
            }), false);

            // Same rule for the inventory concept used for issues to production.
            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosConceptoInventarioParaSalidasAProduccion", ((_s, _a) => {
                if (!string.IsNullOrEmpty(_s.ToString()))
                    _idConceptoInventarioSalidasProduccion = int.Parse(_s.ToString());
            }), false);


        }

        private void PonerQuitarLeyendaAplicado()
        {
            // An applied post-production is locked: both fieldsets, observations, shift chief and
            // the apply and cancel buttons are disabled, and the application timestamp is shown.
            // FechaAplicada.Value throws if it is null while Aplicada is true.
            if (((PostProduccion)ctrlAP.Entidad).Aplicada)
            {
                txtAplicada.IniciarAnimacion();
                lblFieldSet1.Habilitar = false;
                lblFieldSet2.Habilitar = false;
                lblFechaHoraAplicada.Text = ((PostProduccion)ctrlAP.Entidad).FechaAplicada.Value.ToString("dd/MM/yyyy HH:mm:ss");
                lblFechaHoraAplicada.Visibility = Visibility.Visible;
                txtObservaciones.Habilitar = false;
                cboJefeDeTurno.Habilitar = false;
                btnAplicar.IsEnabled = false;
                btnCancelar.IsEnabled = false;
                cboAplicoProduccion.Habilitar = false;
                
            }
            else
            {
                // When not applied, the same controls are unlocked and the timestamp label is
                // cleared and collapsed.
                txtAplicada.FinalizarAnimacion();
                lblFieldSet1.Habilitar = true;
                lblFieldSet2.Habilitar = true;
                lblFechaHoraAplicada.Text = "";
                lblFechaHoraAplicada.Visibility = Visibility.Collapsed;
                txtObservaciones.Habilitar = true;
                cboJefeDeTurno.Habilitar = true;
                btnAplicar.IsEnabled = true;
                btnCancelar.IsEnabled = true;
                cboAplicoProduccion.Habilitar = false;
                
            }
        }

        private void CalcularTotales(bool esDesdeGrabar = false)
        {
            
        }

        private void cboClase_ElementoSeleccionado(object sender, EventArgs e)
        {

        }

        private void txtDecimalesRedondear_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            string TextChanged= sender.ToString();
        }

        private void txtDecimalesRedondear_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void txtDecimalesRedondear_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void lblResumenConceptos_Hipervinculo_onClick_1(object sender, EventArgs e)
        {

        }
        private void cboClave_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void btnAplicarModificacion_Boton_Click(object sender, EventArgs e)
        {

        }

        private void etiqueta5_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void etiqueta3_Hipervinculo_onClick(object sender, EventArgs e)
        {
        }

        #region ResumenVencimientos
        private void lblResumenVenci_Hipervinculo_onClick(object sender, EventArgs e)
        {
        }
        #endregion

        private void lblResumenConceptos_Hipervinculo_onClick(object sender, EventArgs e)
        {
        }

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
            // Builds a generic catalog popup over TipoPoliza entities with five columns. Clave is
            // unique with at most 2 characters, "Inicia Enumeración" is a Mes|Año list, and Clase
            // is a required list bound to ClasePoliza.Id with its own required-field message.
            ctrlCatalogoGenerico popupCatalogo = new ctrlCatalogoGenerico((ComboText)null)
            {
                Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.Relative)) },
                Titulo = "Tipo de Póliza (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "Tipo de Póliza",
                EtiquetaTotales = "Tipos de Pólizas",
                Width = 700,
                TituloReporte = "Tipo de Póliza",
                TipoEntidadLista = typeof(ListaTipoPoliza),
                TipoEntidad = typeof(TipoPoliza),
                Columnas = new ListaColumnaGrid() {
                                                              new ColumnaGrid() { Unico= true, TipoEditor= enumTipoEditor.Caja,
                                                                  Encabezado = "Clave", EsObligatorio = false, Longitud = 2,
                                                                  TipoDato=enumTipoDato.Carateres, PropiedadMapeo = "Clave" },
                                                              new ColumnaGrid()
                                                              {Encabezado = "Nombre", TipoEditor=enumTipoEditor.Caja,
                                                                  EsObligatorio = false, Longitud = 20, TipoDato=enumTipoDato.Carateres,
                                                                  Width = 225,PropiedadMapeo = "Nombre"
                                                              },
                                                              new ColumnaGrid() {
                                                                  Encabezado = "Inicia Enumeración", TipoEditor=enumTipoEditor.Lista,
                                                                  EsObligatorio = true, Longitud = 1, ValoresCombo = "Mes|Año",
                                                                  TipoDato=enumTipoDato.Carateres, Width = 100, PropiedadMapeo = "IniciaNumeracion", 
                                                                  Render = "IniciaNumeracionCompleta"
                                                              },
                                                              new ColumnaGrid() {
                                                                  Encabezado = "Clase", TipoEditor= enumTipoEditor.Lista,
                                                                  EsObligatorio = true, Longitud = 20, Entidad="ClasePoliza",
                                                                  TipoDato=enumTipoDato.Carateres, Width = 50, PropiedadMapeo = "ClasePoliza.Id",
                                                                  Render="ClasePoliza.Nombre", TextoObligatorio = "Debe de indicar la Clase de Póliza"
                                                              },
                                                              new ColumnaGrid(){Encabezado = "Observaciones", TipoEditor= enumTipoEditor.Caja,
                                                                  EsObligatorio = false, Longitud = 20, TipoDato=enumTipoDato.Carateres,
                                                                  Width = 240, PropiedadMapeo = "Observaciones"
                                                              }
                                                          }
            };
            popupCatalogo.Show();
        }
        
        private void cfFechaDesde_OnControlAdelante(object sender, EventArgs e)
        {
            // Marks the search as coming from the date field rather than the folio before
            // buscarProduccionPorFolio is called.
            _esFecha = true;
            _desdeFolio = false;
            // A disabled production grid is switched to edit mode and enabled before the search
            // runs.
            if (!gridProduccion.Habilitar)
            {gridProduccion.EsEdicion = true;gridProduccion.Habilitar = true;}
   
                            buscarProduccionPorFolio();
            
                            
        }

        private void gridProduccion_InicioEdicion(object sender, EventArgs e)
        {
        }

        private void gridProduccion_FinEdicionRenglon(object sender, EventArgs e)
        {
            // One second after a row is finished, totals are recalculated and the per-row article
            // state (available stock, customs info and serial flags) is reset so the next row
            // starts clean.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1000, (_s, _a) => { CalcularTotales(); _existeciaDisponible = 0; _manejaInfoAduanera = false; _manejaSerie = false; });
        }

        private void gridProduccion_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            CalcularTotales();
        }
        private void gridProduccion_FinEdicionCelda(object sender, EventArgs e)
        {        
            // For cell events, sender is an object array whose second element is the column index.
            int columna = int.Parse(((object[])sender)[1].ToString());
            // Ending the article column clears the flag, so the lost-focus event that follows does
            // not finish the same cell a second time.
            if (columna == 0)
            {
                _EsBuscarArticuloLostFocus = false;
            }
             TerminaEdicionCelda(sender);
        }
        private void gridProduccion_EditorKeyDown(object sender, KeyEventArgs e)
        {

            // In key events sender is the column index itself as a boxed int, unlike the array
            // sent by cell events.
            int columna = (int)sender;
            if (e.Key.Equals(Key.F2))
            {
                switch (columna)
                {
                    case 0: //Articulo
                        {
                            ServiciosBusquedaGenerica busqueda = new ServiciosBusquedaGenerica();
                            // F2 in the article column opens a generic search over
                            // ArticuloServicio. A chosen article writes its Clave into the editor
                            // and, if that is not blank, looks the article up; a null result
                            // changes nothing.
                            busqueda.FiltrarBusqueda(e.Key, typeof(ArticuloServicio), (CajaTexto)gridProduccion.ObtenerControlColumna(0), false, (_sendi, _argi) =>                                                                                                {   if (_sendi != null)
                                                                                                                                                                                {
                                                                                                                                                                                    ((CajaTexto)gridProduccion.ObtenerControlColumna(0)).Text = ((ArticuloServicio)_sendi).Clave;
                                                                                                                                                                                            if (!string.IsNullOrEmpty( ((CajaTexto)gridProduccion.ObtenerControlColumna(0)).Text.Trim()))
                                                                                                                                                                                          {
                                                                                                                                                                                               BuscarArticuloCapturado();
                                                                                                                                                                                         }
                                                                                                                                                                                    
                                                                                                                                                                                }
                                                                                                                                                                            });
                        }
                        break;
                    case 3:
                        // F2 in column 3 shows stock across branches for the selected row's
                        // article in the selected company; closing the popup returns focus to the
                        // column 2 combo.
                        PopupExistenciaSucursales popupCatalogo = new PopupExistenciaSucursales(((ConsultaGenerica)cboEmpresa.SelectedItem).Id, ObtenerItemSeleccionado().ArticuloServicio.Clave);
                        popupCatalogo.Closed += (_s, _a) =>
                        {
                            ((ComboText)gridProduccion.ObtenerControlColumna(2)).Foco();
                        };
                        popupCatalogo.Show();
                        break;
                }
            }
                     
                // Escape in the article column clears the flag so that leaving the cell afterwards
                // does not finish it.
                if (e.Key.Equals(Key.Escape))
                {
                    switch (columna)
                    {
                        case 0:
                            _EsBuscarArticuloLostFocus = false;
                            break;
                    }
                }
            
        }
        private void gridProduccion_CeldaLostFocus(object sender, EventArgs e)
        {
            int columna = int.Parse(((object[])sender)[1].ToString());
            // Example: Enter ends the cell, FinEdicionCelda sets the flag to false and finishes
            // it; LostFocus then sees false, skips, and sets the flag back to true. A plain
            // tab-out with the flag true finishes the cell here instead.
            if (columna == 0 && _EsBuscarArticuloLostFocus)
            {
                TerminaEdicionCelda(sender);
            }
            // The flag always returns to true, so the next lost focus on column 0 is handled
            // unless an end-of-edit or Escape clears it first.
            _EsBuscarArticuloLostFocus = true;

        }
        private void gridProduccion_TerminoEdicionRenglon(object sender, EventArgs e)
        {

        }

     
        
   
        private void GridMateriasPrimas_InicioEdicion(object sender, EventArgs e)
        {
        }
    
        private void GridMateriasPrimas_FinEdicionRenglon(object sender, EventArgs e)
        {
            // Same delayed recalculation and per-row reset as the production grid, triggered by
            // raw-material rows.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1000, (_s, _a) => { CalcularTotales(); _existeciaDisponible = 0; _manejaInfoAduanera = false; _manejaSerie = false; });
        }
        private void GridMateriasPrimas_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            CalcularTotales();
        }
        private void GridMateriasPrimas_FinEdicionCelda(object sender, EventArgs e)
        {
            // Column index from the sender array; column 0 clears the same flag shared with the
            // production grid before the raw-material cell is finished.
            int columna = int.Parse(((object[])sender)[1].ToString());
            if (columna == 0)
            {
                _EsBuscarArticuloLostFocus = false;
            }
            TerminaEdicionCeldaMateriasPrimas(sender);
        }  
        private void GridMateriasPrimas_EditorKeyDown(object sender, KeyEventArgs e)
        {

            int columna = (int)sender;
            if (e.Key.Equals(Key.F2))
            {
                switch (columna)
                {
                    case 0: //Articulo
                        {
                            ServiciosBusquedaGenerica busqueda = new ServiciosBusquedaGenerica();
                            // F2 search for the raw-material article column; the chosen Clave is
                            // written into this grid's editor and then looked up when not blank.
                            busqueda.FiltrarBusqueda(e.Key, typeof(ArticuloServicio), (CajaTexto)GridMateriasPrimas.ObtenerControlColumna(0), false, (_sendi, _argi) =>
                            {
                                if (_sendi != null)
                                {
                                    ((CajaTexto)GridMateriasPrimas.ObtenerControlColumna(0)).Text = ((ArticuloServicio)_sendi).Clave;
                                    if (!string.IsNullOrEmpty(((CajaTexto)GridMateriasPrimas.ObtenerControlColumna(0)).Text.Trim()))
                                    {
                                        BuscarArticuloCapturado();
                                    }

                                }
                            });
                        }
                        break;
                    case 3:
                        // F2 in column 3 shows stock across branches; closing the popup returns
                        // focus to this grid's column 2 combo.
                        PopupExistenciaSucursales popupCatalogo = new PopupExistenciaSucursales(((ConsultaGenerica)cboEmpresa.SelectedItem).Id, ObtenerItemSeleccionado().ArticuloServicio.Clave);
                        popupCatalogo.Closed += (_s, _a) =>
                        {
                            ((ComboText)GridMateriasPrimas.ObtenerControlColumna(2)).Foco();
                        };
                        popupCatalogo.Show();
                        break;
                }
            }

            // Escape in the article column clears the flag so that leaving the cell does not
            // finish it.
            if (e.Key.Equals(Key.Escape))
            {
                switch (columna)
                {
                    case 0:
                        _EsBuscarArticuloLostFocus = false;
                        break;
                }
            }

        }
        private void GridMateriasPrimas_CeldaLostFocus(object sender, EventArgs e)
        {
            int columna = int.Parse(((object[])sender)[1].ToString());
            // Same once-only finishing rule as the production grid, but using
            // TerminaEdicionCeldaMateriasPrimas and the same shared flag.
            if (columna == 0 && _EsBuscarArticuloLostFocus)
            {
                TerminaEdicionCeldaMateriasPrimas(sender);
            }
            _EsBuscarArticuloLostFocus = true;

        }
        private void GridMateriasPrimas_TerminoEdicionRenglon(object sender, EventArgs e)
        {

        }
       
    }



}
