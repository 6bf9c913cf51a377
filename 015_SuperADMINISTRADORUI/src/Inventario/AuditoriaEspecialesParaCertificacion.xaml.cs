/*
 * Code-behind for a page that records special audits of physical inventory movements. It sets up
 * the detail grid's columns and whether they can be edited, and decides when the apply-adjustments
 * button is shown. It also fetches the next folio number, opens the causes-of-difference catalog
 * and the capture verifier, and reacts to grid edits. Several private flags are read across the
 * handlers: _noPuedeAplicarAjustes, _permitirFolioManual, _seHizoCaptura,
 * _noMostrarCostosEnCaptura and imprimiendo. RequestManager_FormComplete first binds an empty
 * movement. After that, ctrlAP_ResultadoBusqueda binds each movement found and refreshes the grid,
 * labels, button bar and button visibility.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Media.Imaging;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class AuditoriasEspecialesParaCertificacion : PaginaBase
    {
        /// <summary>
        /// Switches detail columns 3 to 9 between a short capture layout and a full layout. Hidden
        /// columns get both Longitud and Width set to 0. Column 0 is made read-only in both
        /// layouts.
        /// </summary>
        private void OcultarColumnasExistenciaCostoDiferenciaCausaDiferencia(bool ocultar)
        {
            ((CajaTexto)(gridDetalleMID.ObtenerControlColumna(0))).EsSoloLectura = true;
            // Short layout: only columns 5 and 6 stay visible, as editable text boxes 100 wide.
            // Columns 3, 4, 7, 8 and 9 collapse to zero width.
            if (ocultar)
            {
                gridDetalleMID.Columnas[3].Longitud = 0;
                gridDetalleMID.Columnas[3].Width = 0;
                gridDetalleMID.Columnas[3].TipoColumna = enumTipoColumna.Simple;
                gridDetalleMID.Columnas[3].TipoEditor = enumTipoEditor.Etiqueta;

                gridDetalleMID.Columnas[4].Longitud = 0;
                gridDetalleMID.Columnas[4].Width = 0;
                gridDetalleMID.Columnas[4].TipoColumna = enumTipoColumna.Simple;
                gridDetalleMID.Columnas[4].TipoEditor = enumTipoEditor.Etiqueta;

                gridDetalleMID.Columnas[5].Longitud = 10;
                gridDetalleMID.Columnas[5].Width = 100;
                gridDetalleMID.Columnas[5].TipoColumna = enumTipoColumna.Texto;
                gridDetalleMID.Columnas[5].TipoEditor = enumTipoEditor.CajaTexto;               
                ((CajaTexto)(gridDetalleMID.ObtenerControlColumna(5))).EsSoloLectura = false;

                gridDetalleMID.Columnas[6].Longitud = 10;
                gridDetalleMID.Columnas[6].Width = 100;
                gridDetalleMID.Columnas[6].TipoColumna = enumTipoColumna.Texto;
                gridDetalleMID.Columnas[6].TipoEditor = enumTipoEditor.CajaTexto;
                ((CajaTexto)(gridDetalleMID.ObtenerControlColumna(6))).EsSoloLectura = false;

                gridDetalleMID.Columnas[7].Longitud = 0;
                gridDetalleMID.Columnas[7].Width = 0;
                gridDetalleMID.Columnas[7].TipoColumna = enumTipoColumna.Simple;
                gridDetalleMID.Columnas[7].TipoEditor = enumTipoEditor.Etiqueta;

                gridDetalleMID.Columnas[8].Longitud = 0;
                gridDetalleMID.Columnas[8].Width = 0;
                gridDetalleMID.Columnas[8].TipoColumna = enumTipoColumna.Simple;
                // Column 8 keeps its list editor while hidden, but its combo is disabled through
                // both IsEnabled and Habilitar so it cannot be reached.
                gridDetalleMID.Columnas[8].TipoEditor = enumTipoEditor.ListaTexto;
                ((ComboText)(gridDetalleMID.ObtenerControlColumna(8))).IsEnabled = false;
                ((ComboText)(gridDetalleMID.ObtenerControlColumna(8))).Habilitar = false;

                gridDetalleMID.Columnas[9].Longitud = 0;
                gridDetalleMID.Columnas[9].Width = 0;
                gridDetalleMID.Columnas[9].TipoColumna = enumTipoColumna.Texto;
                gridDetalleMID.Columnas[9].TipoEditor = enumTipoEditor.Etiqueta;
            }
            else
            {
                // Full layout: column 3 shows as a read-only label 100 wide. Column 4 stays
                // collapsed here, and gridDetalleMID_InicioEdicion only toggles whether its label
                // is enabled.
                gridDetalleMID.Columnas[3].Longitud = 10;
                gridDetalleMID.Columnas[3].Width = 100;
                gridDetalleMID.Columnas[3].TipoColumna = enumTipoColumna.Texto;
                gridDetalleMID.Columnas[3].TipoEditor = enumTipoEditor.Etiqueta;
                
                gridDetalleMID.Columnas[4].Longitud = 0;
                gridDetalleMID.Columnas[4].Width = 0;
                gridDetalleMID.Columnas[4].TipoColumna = enumTipoColumna.Simple;
                gridDetalleMID.Columnas[4].TipoEditor = enumTipoEditor.Etiqueta;
               
                gridDetalleMID.Columnas[5].Longitud = 10;
                gridDetalleMID.Columnas[5].Width = 100;
                gridDetalleMID.Columnas[5].TipoColumna = enumTipoColumna.Texto;
                gridDetalleMID.Columnas[5].TipoEditor = enumTipoEditor.CajaTexto;
                if (_noPuedeAplicarAjustes)
                {
                    ((CajaTexto)(gridDetalleMID.ObtenerControlColumna(5))).EsSoloLectura = false; ;
                }
                else
                {
                    ((CajaTexto)(gridDetalleMID.ObtenerControlColumna(5))).EsSoloLectura = false; ;
                }                

                gridDetalleMID.Columnas[6].Longitud = 10;
                gridDetalleMID.Columnas[6].Width = 100;
                gridDetalleMID.Columnas[6].TipoColumna = enumTipoColumna.Texto;
                gridDetalleMID.Columnas[6].TipoEditor = enumTipoEditor.CajaTexto;
                if (_noPuedeAplicarAjustes)
                {
                    ((CajaTexto)(gridDetalleMID.ObtenerControlColumna(6))).EsSoloLectura = false; ;
                }
                else
                {
                    ((CajaTexto)(gridDetalleMID.ObtenerControlColumna(6))).EsSoloLectura = false; ;
                }                

                // Column 7 becomes a visible read-only label, like column 3.
                gridDetalleMID.Columnas[7].Longitud = 10;
                gridDetalleMID.Columnas[7].Width = 100;
                gridDetalleMID.Columnas[7].TipoColumna = enumTipoColumna.Texto;
                gridDetalleMID.Columnas[7].TipoEditor = enumTipoEditor.Etiqueta;
                
                // Column 8 is widened to 240 and its combo is re-enabled so a cause of difference
                // can be picked from the list.
                gridDetalleMID.Columnas[8].Longitud=3;
                gridDetalleMID.Columnas[8].Width = 240;
                gridDetalleMID.Columnas[8].TipoColumna = enumTipoColumna.Texto;
                gridDetalleMID.Columnas[8].TipoEditor = enumTipoEditor.ListaTexto;
                ((ComboText)(gridDetalleMID.ObtenerControlColumna(8))).IsEnabled = true;
                ((ComboText)(gridDetalleMID.ObtenerControlColumna(8))).Habilitar = true;
                // Column 8 becomes a hyperlink only when adjustments may be applied. The link is
                // what lets gridDetalleMID_HipervinculoColumnaClic open the causes catalog.
                if (_noPuedeAplicarAjustes)
                {
                    gridDetalleMID.Columnas[8].TipoColumna = enumTipoColumna.Simple;
                }
                else
                {
                    gridDetalleMID.Columnas[8].TipoColumna = enumTipoColumna.Hipervinculo;
                }                
               
                // Column 9 becomes a visible read-only label 100 wide.
                gridDetalleMID.Columnas[9].Longitud = 10;
                gridDetalleMID.Columnas[9].Width = 100;
                gridDetalleMID.Columnas[9].TipoColumna = enumTipoColumna.Texto;
                gridDetalleMID.Columnas[9].TipoEditor = enumTipoEditor.Etiqueta;
            }
        }

        /// <summary>
        /// Sets columns 5 and 6 to the given read-only state, and sets the column 8 combo's
        /// IsEnabled and Habilitar to that same value. Column 0 is always read-only. Called with no
        /// argument, the flag defaults to true.
        /// </summary>
        private void ColumnasSoloLectura(bool esSoloLectura = true)
        {
            ((CajaTexto)(gridDetalleMID.ObtenerControlColumna(0))).EsSoloLectura = true;
            ((CajaTexto)(gridDetalleMID.ObtenerControlColumna(5))).EsSoloLectura = esSoloLectura;
            ((CajaTexto)(gridDetalleMID.ObtenerControlColumna(6))).EsSoloLectura = esSoloLectura;
            ((ComboText)(gridDetalleMID.ObtenerControlColumna(8))).IsEnabled = esSoloLectura;
            ((ComboText)(gridDetalleMID.ObtenerControlColumna(8))).Habilitar = esSoloLectura; 
        }

        /// <summary>
        /// Drives the visibility of the apply-adjustments button. A true argument always collapses
        /// it.
        /// </summary>
        private void NoPuedeAplicarAjustes(bool noPuede)
        {
            if (noPuede)
            {
                // Collapsed rather than hidden, so the button gives up its space in the layout.
                btnAplicarAjustes.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                // If no entity is loaded, the movement counts as not applied and the button is
                // shown.
                bool aplicado = false;
                if (ctrlAP.Entidad != null)
                {
                    if (((MovimientosInventarioFisicoAuditoria)(ctrlAP.Entidad)).Aplicado)
                    {
                        aplicado = true;
                    }
                }
                
                // When the loaded movement is already applied, this branch changes nothing, so the
                // button keeps whatever visibility it had before.
                if (!aplicado)
                {
                    btnAplicarAjustes.Visibility = System.Windows.Visibility.Visible;
                }   
            }            
        }

        /// <summary>
        /// Runs when ctrlAP starts a new record. If folios are not entered by hand, it asks the
        /// server for the next inventory folio, scoped to the selected company, branch and
        /// inventory account.
        /// </summary>
        private void ctrlAP_ResultadoNuevoRegistro(object sender, EventArgs e)
        {
            if (!_permitirFolioManual)
            {
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Inventarios/ObtenerFolioSiguienteInventarioFisico";
                ajax.Params = new Dictionary<string, object> { 
                    { "idEmpresa", cboEmpresa.SelectedId },
                    { "idSucursal", cboSucursal.SelectedId },
                    { "idCuentaInventario", cboCuentaInventario.SelectedId }
                };
                // The response arrives later. txtNumero is filled only when the result is neither
                // null nor empty, so any number already typed stays if the server returns nothing.
                ajax.AjaxResponse += (s, a) =>
                {
                    if (a.Result != null && a.Result != "")
                    {
                        txtNumero.Text = a.Result;
                    }
                };
                ajax.Request(null, null);
            }
            // These two calls run right away and do not wait for the folio response.
            LimpiarCombosConceptos();
            NoPuedeAplicarAjustes(_noPuedeAplicarAjustes);
        }
        
        private void btnAplicarAjustes_Boton_Click(object sender, EventArgs e)
        {
            AplicarAjustesMovimientodeInventarioFisicoAuditoria();
        }

        /// <summary>
        /// The sender carries the clicked column index as a boxed int, so the cast fails if any
        /// other type is sent.
        /// </summary>
        private void gridDetalleMID_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            if ((int)sender == 0)
            {
                PaginaPrincipal.AbrirPantalla("Artículos/Servicios");
            }
            if ((int)sender == 8)
            {
                // If adjustments are not allowed, the column is turned back to plain text and no
                // catalog opens, even if a link was showing.
                if (_noPuedeAplicarAjustes)
                {
                    gridDetalleMID.Columnas[8].TipoColumna = enumTipoColumna.Simple;
                }
                else
                {
                    gridDetalleMID.Columnas[8].TipoColumna = enumTipoColumna.Hipervinculo;
                    MantenimientoACausasdeDiferencia();
                }                
            }
        }

        /// <summary>
        /// Opens a generic catalog window for causes of difference, built on the column 8 combo. It
        /// lists CausadeDiferencia entities sorted by Clave.
        /// </summary>
        private void MantenimientoACausasdeDiferencia()
        {
            System.Windows.Controls.Image img = new System.Windows.Controls.Image();
            ctrlCatalogoGenerico ctrlCatGenerico = new ctrlCatalogoGenerico((ComboText)gridDetalleMID.ObtenerControlColumna(8));
            img.Source = new BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute));
            ctrlCatGenerico.Icono = img;
            ctrlCatGenerico.Titulo = "Causas de Diferencia (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            ctrlCatGenerico.CampoOrdenar = "Clave";
            ctrlCatGenerico.EtiquetaClave = "Causa de Diferencia";
            ctrlCatGenerico.EtiquetaTotales = "Causas de Diferencia";
            ctrlCatGenerico.Width = 770;
            ctrlCatGenerico.TituloReporte = "Causa de Diferencia";
            ctrlCatGenerico.TipoEntidadLista = typeof(ListaCausadeDiferencia);
            ctrlCatGenerico.TipoEntidad = typeof(CausadeDiferencia);
            ctrlCatGenerico.Columnas = new ListaColumnaGrid()
            {
                new ColumnaGrid()
                { 
                    // Clave is marked unique and limited to 2 alphabetic characters. Nombre allows
                    // up to 100 characters in a 225-wide column. Neither field is required.
                    Unico=true,
                    TipoEditor = enumTipoEditor.CajaTexto,
                    Encabezado = "Clave",
                    EsObligatorio = false,
                    Longitud = 2,
                    TipoDato = enumTipoDato.Alfabetico,
                    PropiedadMapeo = "Clave"
                },
                new ColumnaGrid()
                { 
                    Encabezado = "Nombre",
                    TipoEditor = enumTipoEditor.CajaTexto,
                    EsObligatorio = false,
                    Longitud = 100,
                    TipoDato = enumTipoDato.Alfabetico,
                    Width = 225,
                    PropiedadMapeo = "Nombre"
                }
            };
            // Show opens the window and the method returns right away. Anything the catalog
            // changes reaches the grid only through the combo passed to its constructor.
            ctrlCatGenerico.Show();
        }

        /// <summary>
        /// When the focus enters the hour box, it is prefilled only if an applied date exists and
        /// the hour is still blank. Typed hours are never overwritten.
        /// </summary>
        private void txtHoraAplicado_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(dfFechaAplicado.Text)
                && string.IsNullOrEmpty(txtHoraAplicado.Text))
            {
                // Uses a 24-hour clock with seconds, so a quarter past two in the afternoon
                // becomes 14:15:00.
                txtHoraAplicado.Text = DateTime.Now.ToString("HH:mm:ss");
            }
        }

        /// <summary>
        /// A one-shot timer waits 500 ms before moving the focus from the hour box to the page's
        /// button bar.
        /// </summary>
        private void txtHoraAplicado_OnControlAdelante(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(500, (s, a) => 
            {
                PaginaBase.ObtenerBarraBotones().Focus();
                PaginaBase.ObtenerBarraBotones().EnviarFoco();
            });
        }

        /// <summary>
        /// The imprimiendo flag stops a second click from starting another print until the timer
        /// callback resets it.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (!imprimiendo)
            {
                imprimiendo = true;
                // In save mode the movement is saved first. Then the verifier screen opens after
                // 200 ms, using the same parameters as the other branch.
                if (PaginaBase.ObtenerBarraBotones().EsModoGuardar())
                {
                    GuardarMovimientodeInventarioFisicoAuditoria();
                    Tools.TimerUnaSolaVez(200, (dd, gg) =>
                    {
                        // Joins the parameters with pipes in this order: company text, branch
                        // text, account text, short date, folio. For example,
                        // "Emp|Suc|Cta|01/02/2024|15" (made-up values). dfFecha.Fecha must have a
                        // value, or reading Value throws.
                        string par = cboEmpresa.Text + "|" + cboSucursal.Text + "|" + cboCuentaInventario.Text + "|" + dfFecha.Fecha.Value.ToShortDateString() + "|" + txtNumero.Text;
                        PaginaPrincipal.AbrirPantalla("Verificador de Capturas de Inventarios Físico", null, null, par);
                        imprimiendo = false;
                    });
                }
                else
                {
                    Tools.TimerUnaSolaVez(200, (dd, gg) =>
                    {
                        string par = cboEmpresa.Text + "|" + cboSucursal.Text + "|" + cboCuentaInventario.Text + "|" + dfFecha.Fecha.Value.ToShortDateString() + "|" + txtNumero.Text;
                        PaginaPrincipal.AbrirPantalla("Verificador de Capturas de Inventarios Físico", null, null, par);
                        imprimiendo = false;
                    });
                }               
            }
        }

        /// <summary>
        /// Runs once the form's requests finish. It removes the busy indicator and refreshes the
        /// record count. It then binds a fresh, empty movement before initializing it with the
        /// session's company and branch and today's date.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
            ctrlAP.TotalRegistros();
            int empresa = Principal.DatosConexion.idEmpresa;
            int sucursal = Principal.DatosConexion.idSucursal;
            DateTime fecha = DateTime.Today;
            LayoutRoot_Fuente.DataContext = new MovimientosInventarioFisicoAuditoria();
            InicializaMovimiento(empresa, sucursal, fecha);
            // The catalog check and the button visibility update come after initialization, so
            // they see the new empty movement.
            VerificarComparteCatalogos();
            NoPuedeAplicarAjustes(_noPuedeAplicarAjustes);
        }

        /// <summary>
        /// Runs after ctrlAP loads a record. It makes sure the grid is editable, then binds the
        /// found movement and refreshes the detail rows, capture user, applied date and time, and
        /// status labels.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            if (!gridDetalleMID.Habilitar)
            {
                gridDetalleMID.EsEdicion = true;
                gridDetalleMID.Habilitar = true;
            }
            LayoutRoot_Fuente.DataContext = (MovimientosInventarioFisicoAuditoria)(ctrlAP.Entidad);
            AsignarDatosaGridDetalle();             
            QuienCapturoMovimiento();
            PonerFechayHoradeAplicado();                    
            EsAplicadoCanceladoAutomatico();
            MostrarOcultarTextoCancelado((MovimientosInventarioFisicoAuditoria)(ctrlAP.Entidad));
            MostrarOcultarTextoAplicado((MovimientosInventarioFisicoAuditoria)(ctrlAP.Entidad));
            
            BarraBotones barra = PaginaBase.ObtenerBarraBotones();
            // Puts the button bar back into its unmodified state, since the record has just been
            // loaded.
            barra.ModificarBarra(false);
            
            CargarUltimaCapturaNoGrabada();
            // Totals are calculated only when the grid has a data source.
            if (gridDetalleMID.FuenteDatos != null)
            {
                CalcularTotales();
            }
            // An Id of 0 means the search returned an unsaved movement, so the defaults for a new
            // record are applied.
            if (((MovimientosInventarioFisicoAuditoria)(ctrlAP.Entidad)).Id == 0)
            {
                EsNuevoPredefinir();
            }

            // These three service calls finish asynchronously, so the values they set are not
            // ready yet when the rest of this handler runs.
            ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
            {
                _mascaraCapturaClave = send.ToString();
            });

            ServiciosArticulo.ObtenerCapturarCantidadPendiente((send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    // Convert.ToBoolean accepts only "True" or "False" in any casing. Any other
                    // non-empty text throws inside the callback.
                    _capturaCantidadPendientedeSurtir = Convert.ToBoolean(send.ToString());
                }
            });

            ServiciosArticulo.PermitirFolioManualenCapturasdeInventarioFisico((send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _permitirFolioManual = Convert.ToBoolean(send.ToString());
                }
                else
                {
                    // An empty answer means folios are assigned by the server, which is what
                    // ctrlAP_ResultadoNuevoRegistro relies on.
                    _permitirFolioManual = false;
                }
            });
            // A movement meant for global application always hides the apply button, whatever the
            // value of _noPuedeAplicarAjustes.
            if(((MovimientosInventarioFisicoAuditoria)(ctrlAP.Entidad)).EsParaAplicacionGlobal){
                NoPuedeAplicarAjustes(true);
            }else{
                NoPuedeAplicarAjustes(_noPuedeAplicarAjustes);
            }                        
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
            Principal.AbrirPantalla("Cuentas de Inventarios");
        }

        /// <summary>
        /// Until a capture has been made (_seHizoCaptura), each edit starts in the short layout,
        /// which hides stock, cost, difference and cause.
        /// </summary>
        private void gridDetalleMID_InicioEdicion(object sender, EventArgs e)
        {
            OcultarColumnasExistenciaCostoDiferenciaCausaDiferencia(!_seHizoCaptura);
            if (!_ocultarColumnasExiCostoDiferencia)
            {
                // The cost label in column 4 is enabled only when adjustments may be applied and
                // costs are not suppressed during capture.
                if (_noPuedeAplicarAjustes || _noMostrarCostosEnCaptura)
                {
                    ((Etiqueta)(gridDetalleMID.ObtenerControlColumna(4))).Habilitar = false; 
                }
                else
                {
                    ((Etiqueta)(gridDetalleMID.ObtenerControlColumna(4))).Habilitar = true;
                }
            }
        }

        private void gridDetalleMID_FinEdicionRenglon(object sender, EventArgs e)
        {
            // After a row edit, waits 500 ms. It then resets the stock, customs-info and serial
            // flags kept for the last row and recalculates the totals.
            Tools.TimerUnaSolaVez(500, (se, ar) => 
            {
                _existeciaSistema = 0;
                _manejaInfoAduanera = false;
                _manejaSerie = false;                
                CalcularTotales();
            });
        }

        private void gridDetalleMID_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            ((ControlBase)PaginaBase.ObtenerBarraBotones()).ModificaRegistro = true;
            // A deletion marks the record as modified and switches the button bar to modified
            // mode, so the change can be saved. Totals are then recalculated without the deleted
            // row.
            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            CalcularTotales();
        }

        private void dfFecha_OnControlAdelante(object sender, EventArgs e)
        {
            // Moving forward from the date sets the flags to a date-driven load, not a key-driven
            // one, before the day's audit is requested.
            _esFecha = true;
            _clave = false;
            if (!gridDetalleMID.Habilitar)
            {
                gridDetalleMID.EsEdicion = true;
                gridDetalleMID.Habilitar = true;
            }
            // Loads the audit for the selected company, branch and date. dfFecha.Fecha must hold a
            // value here.
            CargaAuditoriadelDia(cboEmpresa.SelectedId, cboSucursal.SelectedId, dfFecha.Fecha.Value);
        }

        /// <summary>
        /// The grid's sender object is passed through unchanged, so TerminaEdicionCelda gets the
        /// same sender the grid supplied.
        /// </summary>
        private void gridDetalleMID_FinEdicionCelda(object sender, EventArgs e)
        {
            TerminaEdicionCelda(sender);
        }
    }
}
