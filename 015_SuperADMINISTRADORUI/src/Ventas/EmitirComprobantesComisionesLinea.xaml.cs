/*
 * Lets the user split one sale's net amount across commission lines in an editable grid, then
 * saves the split for that sale. The constructor wires the grid's events and the two buttons. On
 * load the saved rows for the sale are fetched and shown. Cell-edit handlers keep each row's
 * percentage and amount columns in step with each other and with the net sale. CalcularTotales
 * refreshes the footer totals and the remaining percentage and amount, which new rows are
 * prefilled with. Accept runs Validaciones, stamps the sale id on every row, saves through
 * ServiciosLineaComision and raises GuardoComisiones before closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using Microsoft.Maps.MapControl;
using Microsoft.Maps.MapControl.Platform;
using Microsoft.Maps.MapControl.Design;
using Microsoft.Maps.MapControl.Common;


namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class EmitirComprobantesComisionesLinea : Popup
	{
        /// <summary>
        /// Sale whose commission rows are loaded and saved; it is written into every row just
        /// before saving.
        /// </summary>
        private long _idVenta;
        /// <summary>
        /// Net sale amount that the row amounts are computed from; percentages in column 1 are
        /// taken of this value.
        /// </summary>
        private decimal _ventaNeta;
        /// <summary>
        /// Percentage of the sale not yet given to any row, kept by CalcularTotales as 100 minus
        /// the sum of row percentages.
        /// </summary>
        private decimal _porcentajeRestante;
        /// <summary>
        /// Amount of the net sale not yet given to any row, kept by CalcularTotales as net sale
        /// minus the sum of row amounts.
        /// </summary>
        private decimal _porcentajeImporteRestante;
        /// <summary>
        /// Main window, used to open the commission lines screen from the grid's hyperlink column.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal _principal;

		/// <summary>
		/// Initializes a new instance of the <see cref="EmitirComprobantesComisionesLinea"/> class.
		/// </summary>
		public EmitirComprobantesComisionesLinea(long idVenta, SuperADMINISTRADOR.UI.Home.Principal principal, decimal ventaNeta)
		{
			// Required to initialize variables
			InitializeComponent();
			_idVenta = idVenta;
			_principal = principal;
            _ventaNeta = ventaNeta;

            // The data fetch waits for Loaded so the grid's column controls exist when the first
            // editor is set up.
            this.Loaded += new RoutedEventHandler(EmitirComprobantesComisionesLinea_Loaded);

            #region Configurar grid
            (this.grdMovimientos.Columnas[0]).TipoControl = typeof(LineaComision);
            // Rows captured by the grid are created as ComisionLinea, and ObtenerListaDatos
            // returns them as a ListaComisionLinea.
            this.grdMovimientos.TipoEntidadCaptura = typeof(ComisionLinea);
            this.grdMovimientos.TipoEntidadCapturaLista = typeof(ListaComisionLinea);
            

            // Editing a row starts at column 0, the commission line picker.
            this.grdMovimientos.IndiceColumnaPrimerEditor = 0;
            this.grdMovimientos.FinEdicionRenglon += new EventHandler(grdMovimientos_FinEdicionRenglon);
            this.grdMovimientos.InicioEdicion += new EventHandler(grdMovimientos_InicioEdicion);
            this.grdMovimientos.DespuesEliminarRegistro += new EventHandler(grdMovimientos_DespuesEliminarRegistro);
            this.grdMovimientos.FinEdicionCelda += new EventHandler(grdMovimientos_FinEdicionCelda);
            this.grdMovimientos.ImagenCeldaClic += new EventHandler(grdMovimientos_ImagenCeldaClic);
            this.grdMovimientos.AntesDibujarCelda += new EventHandler(grdMovimientos_AntesDibujarCelda);            

            this.grdMovimientos.TerminoEdicionRenglon += new EventHandler(grdMovimientos_TerminoEdicionRenglon);
            this.grdMovimientos.HipervinculoColumnaClic += (s, a) =>
            {
                // Opens the commission lines catalog screen in the main window, so lines can be
                // maintained without leaving this popup.
                _principal.AbrirPantalla("Líneas Comisiones", null, null, "", false, true, null, 0, 1, false, 0, null, null, null, false);
            };

            this.grdMovimientos.CambioSeleccion += (s, a) =>
            {
                Tools.TimerUnaSolaVez(100, (ss, aa) =>
                {
                });
            };

            this.grdMovimientos.RenglonClic += (s, a) =>
            {
                Tools.TimerUnaSolaVez(100, (ss, aa) =>
                {
                });
            };

            // The context menu offers only inserting and deleting rows.
            this.grdMovimientos.OpcionesContexMenu = new List<SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ContextMenuOpciones>() { SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ContextMenuOpciones.Insertar, SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ContextMenuOpciones.Eliminar};

            this.grdMovimientos.DespuesInsertarRenglon_ModoInsert += (s, a) =>
            {
            };

           
            this.grdMovimientos.MouseLeaveRow += (s, a) =>
            {
                var numero_renglon = (int)s;

            };
            

            #endregion

            #region Eventos de botones
            // An empty list is set first so the grid has a source before the saved rows arrive
            // from the service on load.
            this.grdMovimientos.FuenteDatos = new ListaComisionLinea();

            this.btnAceptarComision.Boton_Click += (s, a) =>
            {
                // The save runs only inside the Validaciones callback, which fires only when every
                // check passes.
                this.Validaciones((srA, raA) =>
                {
                    ListaComisionLinea _listaComisiones = this.grdMovimientos.ObtenerListaDatos();

                    // Rows carry no sale id of their own while edited, so the sale id is copied
                    // into each one right before saving.
                    foreach (ComisionLinea comisionL in _listaComisiones)
                    {
                        comisionL.IdVenta = this._idVenta;
                    }

                    // The completion callback clears the busy indicator, tells the listener the
                    // save succeeded through GuardoComisiones, and closes the popup.
                    ServiciosLineaComision.GuardarActualizarComisionLinea(_listaComisiones, (ss, aa) =>
                    {
                        this.busy_comisiones_linea.IsBusy = false;
                        if (this.GuardoComisiones != null)
                        {
                            this.GuardoComisiones(true, new EventArgs());
                        }
                        this.Close();
                    });
                    // The busy flag is raised after the save call is issued and is cleared again
                    // in that call's completion callback.
                    this.busy_comisiones_linea.IsBusy = true;
                });
            };

            this.btnCancelarComision.Boton_Click += (s, a) =>
            {
                this.Close();
            };
            #endregion

            // Starting values before any rows exist: the whole 100 percent and the whole net sale
            // remain to be assigned.
            this._porcentajeRestante = new decimal(100);
            this._porcentajeImporteRestante = ventaNeta;
		}

        #region Eventos Generales
        /// <summary>
        /// Shows the net sale, then fetches the saved rows for this sale and resets the line picker
        /// before binding them to the grid.
        /// </summary>
        void EmitirComprobantesComisionesLinea_Loaded(object sender, RoutedEventArgs e)
        {
            this.lblVentaNeta.Text = this._ventaNeta.ToString("#,##0.00");
            ServiciosLineaComision.ObtenerComisionLinea(this._idVenta, (s,a)=>
                {
                    var _list = ((ListaComisionLinea)s);
                    // Rows are bound only after the line picker in column 0 has rebuilt its
                    // structure, so they show against a ready picker.
                    if (this.grdMovimientos.ObtenerControlColumna(0) != null)
                    {
                        ctrlNivel _ctrlLinea = (ctrlNivel)this.grdMovimientos.ObtenerControlColumna(0);
                        _ctrlLinea.EsPrimerControlEditor = true;
                        // The picker is always loaded for company id 1 here.
                        _ctrlLinea.IdEmpresa = 1;
                        _ctrlLinea.DesplegarListasControl = true;
                        // When the picker is ready, the fetched list replaces the grid source,
                        // totals are recomputed from it and focus moves to the grid.
                        _ctrlLinea.ReiniciarEstructura((ss, aa) =>
                        {
                            this.busy_comisiones_linea.IsBusy = false;
                            this.grdMovimientos.FuenteDatos = _list;
                            this.CalcularTotales();
                            this.grdMovimientos.Foco(100);
                        }, 0);
                        this.busy_comisiones_linea.IsBusy = true;
                    }
                    
                });
            // Runs at once on the still empty grid, so totals show zero and the remaining values
            // are reset before the fetch returns.
            CalcularTotales();
            this.busy_comisiones_linea.IsBusy = true;
        }
        #endregion

        #region Eventos del Grid

        void grdMovimientos_ClickMenu(object sender, EventArgs e)
        {
        }

        void grdMovimientos_TerminoEdicionRenglon(object sender, EventArgs e)
        {
           
        }

        void grdMovimientos_AntesDibujarCelda(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The sender is an object array of the clicked row index and cell index; cell 5 opens the
        /// sellers popup and cell 8 the workers popup.
        /// </summary>
        void grdMovimientos_ImagenCeldaClic(object sender, EventArgs e)
        {
            var _rowIndex = int.Parse(((object[])sender)[0].ToString());
            var _numeroCelda = int.Parse(((object[])sender)[1].ToString());
            // The clicked row is selected first so ItemSeleccionado returns that row's
            // ComisionLinea.
            grdMovimientos.SeleccionarRenglon(_rowIndex, false, false, false, false, true, false);
            ComisionLinea _comision = (ComisionLinea)grdMovimientos.ItemSeleccionado;
            // Sellers can be assigned only once the row has a sale commission amount above zero;
            // that amount goes to the popup to be shared out.
            if (_numeroCelda== 5 && _comision.PorcentajeComisionVentaImporte > Convert.ToDecimal("0.00"))
            {
                ListaComisionLineaUsuario lineaUsuario = new ListaComisionLineaUsuario();

                if (_comision.Vendedores != null)
                {
                    // The sellers are cloned through JSON, so edits in the popup touch only the
                    // copy until the user accepts.
                    lineaUsuario = Tools.ClonarJson<ListaComisionLineaUsuario>(_comision.Vendedores);
                }
                EmitirComprobantesComisionesLineaUsuarios emitirComprobanteComisionesLinea = new EmitirComprobantesComisionesLineaUsuarios(1, lineaUsuario,_comision.PorcentajeComisionVentaImporte);

                emitirComprobanteComisionesLinea.ClickAceptar += (s, a) =>
                {
                    // On accept the returned list replaces the row's sellers and the grid redraws;
                    // closing without accepting keeps the previous list.
                    _comision.Vendedores = (ListaComisionLineaUsuario)s;
                    grdMovimientos.IniciarGrid(false, false);
                };

                emitirComprobanteComisionesLinea.Show();
            }

            // Same flow for workers, using the work commission amount and popup mode 2.
            if (_numeroCelda == 8 && _comision.PorcentajeComisionTrabajoImporte > Convert.ToDecimal("0.00"))
            {
                ListaComisionLineaUsuario lineaUsuario = new ListaComisionLineaUsuario();

                if (_comision.Trabajadores != null)
                {
                    lineaUsuario = Tools.ClonarJson<ListaComisionLineaUsuario>(_comision.Trabajadores);
                }
                EmitirComprobantesComisionesLineaUsuarios emitirComprobanteComisionesLinea = new EmitirComprobantesComisionesLineaUsuarios(2, lineaUsuario, _comision.PorcentajeComisionTrabajoImporte);

                emitirComprobanteComisionesLinea.ClickAceptar += (s, a) =>
                {
                    _comision.Trabajadores = (ListaComisionLineaUsuario)s;
                    grdMovimientos.IniciarGrid(false, false);
                };

                emitirComprobanteComisionesLinea.Show();
            }
        }

        /// <summary>
        /// After a cell edit, reads the column index from the sender array and updates the selected
        /// row from the column's editor text. Each percentage column recomputes its amount, and
        /// each amount column back-fills its percentage only while that percentage is still zero.
        /// All amounts are rounded to two decimals by formatting to "0.00" and parsing back.
        /// </summary>
        void grdMovimientos_FinEdicionCelda(object sender, EventArgs e)
        {
            int _numeroCelda = Convert.ToInt32(((object[])sender)[1]);
            ComisionLinea _comision = (ComisionLinea)grdMovimientos.ItemSeleccionado;
            decimal _porcentajeVenta = 0;
            decimal _porcentajeImporteVenta = 0;
            decimal _porcentajeComisionVenta = 0;
            decimal _porcentajeComisionImporteVenta = 0;
            decimal _porcentajeTrabajo = 0;
            decimal _porcentajeComisionImporteTrabajo = 0;

            #region Obtenemos Controles y Variables
            // Column layout used below: 0 line, 1 sale percent, 2 sale amount, 3 sale commission
            // percent, 4 sale commission amount, 6 work commission percent, 7 work commission
            // amount, 9 date.
            ctrlNivel _ctrlNivel = (ctrlNivel)grdMovimientos.ObtenerControlColumna(0);
            CajaTexto _cajaPorcentajeVenta = (CajaTexto)grdMovimientos.ObtenerControlColumna(1);
            CajaTexto _cajaImporteVenta = (CajaTexto)grdMovimientos.ObtenerControlColumna(2);
            CajaTexto _cajaPorcentajeComsionVenta = (CajaTexto)grdMovimientos.ObtenerControlColumna(3);
            CajaTexto _cajaComisionImporteVenta = (CajaTexto)grdMovimientos.ObtenerControlColumna(4);
            CajaTexto _cajaPorcentajeComisionTrabajo = (CajaTexto)grdMovimientos.ObtenerControlColumna(6);
            CajaTexto _cajaComisionImporteTrabajo = (CajaTexto)grdMovimientos.ObtenerControlColumna(7);
            ctrlFecha _ctrlFecha = (ctrlFecha)grdMovimientos.ObtenerControlColumna(9);
            #endregion


            #region Columna "Linea"
            // A picked line with a positive id is fetched so its children count and default
            // percentages are known; an id of zero or less gives a beep and an alert.
            if (_numeroCelda == 0 && _ctrlNivel.SelectedItem != null)
            {
                int _idLinea = _ctrlNivel.SelectedItem.Id;
                if (_idLinea > 0)
                {
                    ServiciosLineaComision.ObtenerLineaComisionPorId(_idLinea, (s, a) =>
                    {
                        var _linea = (LineaComision)s;
                        // Only leaf lines may be used; a line with child lines is rejected and
                        // focus goes back to the picker.
                        if (_linea.NumeroHijos > 0)
                        {
                            CajaAlerta.Mostrar("Favor de capturar a ultimo nivel la Línea", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                            {
                                _ctrlNivel.Foco(100);
                            });
                        }
                        else
                        {
                            _comision.Linea = _linea;
                            if (_linea.AplicaVentas)
                            {
                                decimal valorPorcentajeVenta = _comision.PorcentajeComisionVenta;
                                // The line's default commission percentage is used only when the
                                // row's own value formats as 0.00, so a percentage already typed
                                // by the user is kept.
                                if (valorPorcentajeVenta.ToString("0.00") == "0.00")
                                {
                                    _comision.PorcentajeComisionVenta = _linea.PorcentajeVentas;
                                }
                            }

                            if (_linea.AplicaTrabajos)
                            {
                                if (_comision.PorcentajeComisionTrabajo.ToString("0.00") == "0.00")
                                {
                                    _comision.PorcentajeComisionTrabajo = _linea.PorcentajeTrabajos;
                                }
                            }
                            // Enables or clears the commission editors to match what the line
                            // allows.
                            this.AsignarLineaComision(_linea, _comision);
                        }
                    });
                }
                else
                {
                    sonido.Stop();
                    sonido.Play();
                    CajaAlerta.Mostrar("Debe indicar una Linea", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        ((ctrlNivel)grdMovimientos.ObtenerControlColumna(_numeroCelda)).Foco(100);
                    });
                }

            }
            #endregion
            #region Columna "%"
            if (_numeroCelda == 1)
            {
                // Text that does not parse leaves the stored percentage as it was.
                if (decimal.TryParse(_cajaPorcentajeVenta.Text, out _porcentajeVenta))
                {
                    _comision.PorcentajeVenta = _porcentajeVenta;
                }

                if (_comision.PorcentajeVenta >  Convert.ToDecimal("0.00"))
                {
                    // Amount is the net sale times the percentage over 100; for example a net sale
                    // of 2000 at 25 percent gives 500.00.
                    _comision.PorcentajeVentaImporte = Convert.ToDecimal((_ventaNeta / 100 * _comision.PorcentajeVenta).ToString("0.00"));

                    _cajaImporteVenta.Text = _comision.PorcentajeVentaImporte.ToString("0.00");
                }
                
            }
            #endregion
            #region Columna "$"
            if (_numeroCelda == 2)
            {
                // Column 1 is parsed again because the user may have left the percentage column
                // without the earlier handler storing it.
                if (decimal.TryParse(_cajaPorcentajeVenta.Text, out _porcentajeVenta))
                {
                    _comision.PorcentajeVenta = _porcentajeVenta;
                }

                if (decimal.TryParse(_cajaImporteVenta.Text, out _porcentajeImporteVenta))
                {
                    _comision.PorcentajeVentaImporte = _porcentajeImporteVenta;
                }
                if (_comision.PorcentajeVentaImporte > Convert.ToDecimal("0.00"))
                {
                    decimal _porcentajeVentaS = _comision.PorcentajeVenta;
                    // The percentage is derived from the amount only when no percentage is set
                    // yet; for example 500 of a 2000 net sale gives 25.00. A zero net sale would
                    // make this division throw.
                    if ((_porcentajeVentaS).ToString("0.00")=="0.00")
                    {
                        _comision.PorcentajeVenta = Convert.ToDecimal((_comision.PorcentajeVentaImporte * 100 / _ventaNeta).ToString("0.00"));
                        _cajaPorcentajeVenta.Text = _comision.PorcentajeVenta.ToString("0.00");
                    }
                    
                }
            }
            #endregion

            #region Columna "%"
            if (_numeroCelda == 3)
            {
                // Sale commissions are based on the row's sale amount, so that amount is refreshed
                // from column 2 first.
                if (decimal.TryParse(_cajaImporteVenta.Text, out _porcentajeImporteVenta))
                {
                    _comision.PorcentajeVentaImporte = _porcentajeImporteVenta;
                }

                if (decimal.TryParse(_cajaPorcentajeComsionVenta.Text, out _porcentajeComisionVenta))
                {
                    _comision.PorcentajeComisionVenta = _porcentajeComisionVenta;
                }
                if (_comision.PorcentajeComisionVenta > Convert.ToDecimal("0.00"))
                {
                    // Commission amount is the row's sale amount times the commission percent over
                    // 100; for example 10 percent of 500 gives 50.00.
                    _comision.PorcentajeComisionVentaImporte = Convert.ToDecimal((_comision.PorcentajeVentaImporte / 100 * _comision.PorcentajeComisionVenta).ToString("0.00"));

                    ((CajaTexto)grdMovimientos.ObtenerControlColumna(4)).Text = _comision.PorcentajeComisionVentaImporte.ToString("0.00");
                }

               
            }
            #endregion
            #region Columna "$"
            if (_numeroCelda == 4)
            {
                if (decimal.TryParse(_cajaImporteVenta.Text, out _porcentajeImporteVenta))
                {
                    _comision.PorcentajeVentaImporte = _porcentajeImporteVenta;
                }

                if (decimal.TryParse(_cajaPorcentajeComsionVenta.Text, out _porcentajeComisionVenta))
                {
                    _comision.PorcentajeComisionVenta = _porcentajeComisionVenta;
                }

                // The typed commission amount wins; its percentage is derived only while the
                // commission percent is still zero.
                if (decimal.TryParse(_cajaComisionImporteVenta.Text, out _porcentajeComisionImporteVenta))
                {
                    _comision.PorcentajeComisionVentaImporte = _porcentajeComisionImporteVenta;
                }
                if (_comision.PorcentajeComisionVentaImporte > Convert.ToDecimal("0.00"))
                {
                    decimal _porcentajeVentaS = _comision.PorcentajeComisionVenta;
                    if ((_porcentajeVentaS).ToString("0.00") == "0.00")
                    {
                        // Reverse calculation: 50 of a 500 sale amount gives 10.00 percent; a zero
                        // sale amount would make this division throw.
                        _comision.PorcentajeComisionVenta = Convert.ToDecimal((_comision.PorcentajeComisionVentaImporte * 100 / _comision.PorcentajeVentaImporte).ToString("0.00"));
                        _cajaPorcentajeComsionVenta.Text = _comision.PorcentajeComisionVenta.ToString("0.00");
                    }
                    
                }

               
            }
            #endregion
            #region Columna "%"
            if (_numeroCelda == 6)
            {
                // Work commissions are also based on the row's sale amount in column 2, not on the
                // net sale.
                if (decimal.TryParse(_cajaImporteVenta.Text, out _porcentajeImporteVenta))
                {
                    _comision.PorcentajeVentaImporte = _porcentajeImporteVenta;
                }

                if (decimal.TryParse(_cajaPorcentajeComisionTrabajo.Text, out _porcentajeTrabajo))
                {
                    _comision.PorcentajeComisionTrabajo = _porcentajeTrabajo;
                }
                if (_comision.PorcentajeComisionTrabajo > Convert.ToDecimal("0.00"))
                {
                    // For example 5 percent of a 500 sale amount gives 25.00 in column 7.
                    _comision.PorcentajeComisionTrabajoImporte = Convert.ToDecimal((_comision.PorcentajeVentaImporte / 100 * _comision.PorcentajeComisionTrabajo).ToString("0.00"));

                    _cajaComisionImporteTrabajo.Text = _comision.PorcentajeComisionTrabajoImporte.ToString("0.00");
                }

                
            }
            #endregion
            #region Columna "$"
            if (_numeroCelda == 7)
            {
                if (decimal.TryParse(_cajaImporteVenta.Text, out _porcentajeImporteVenta))
                {
                    _comision.PorcentajeVentaImporte = _porcentajeImporteVenta;
                }

                if (decimal.TryParse(_cajaPorcentajeComisionTrabajo.Text, out _porcentajeTrabajo))
                {
                    _comision.PorcentajeComisionTrabajo = _porcentajeTrabajo;
                }

                if (decimal.TryParse(_cajaComisionImporteTrabajo.Text, out _porcentajeComisionImporteTrabajo))
                {
                    _comision.PorcentajeComisionTrabajoImporte = _porcentajeComisionImporteTrabajo;
                }
                if (_comision.PorcentajeComisionTrabajoImporte > Convert.ToDecimal("0.00"))
                {
                    decimal _porcentajeVentaS = _comision.PorcentajeComisionTrabajo;
                    if ((_porcentajeVentaS).ToString("0.00") == "0.00")
                    {
                        // Derives the work percentage from the typed amount only while it is zero;
                        // 25 of a 500 sale amount gives 5.00.
                        _comision.PorcentajeComisionTrabajo = Convert.ToDecimal((_comision.PorcentajeComisionTrabajoImporte * 100 / _comision.PorcentajeVentaImporte).ToString("0.00"));
                        _cajaPorcentajeComisionTrabajo.Text = _comision.PorcentajeComisionTrabajo.ToString("0.00");
                    }
                    
                }
            }
            #endregion
        }

        void grdMovimientos_DespuesEliminarRegistro(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On entering a row, recomputes what is left of the sale and uses it to prefill a new row
        /// or to block it when nothing remains.
        /// </summary>
        void grdMovimientos_InicioEdicion(object sender, EventArgs e)
        {
            ComisionLinea _comision = (ComisionLinea)grdMovimientos.ItemSeleccionado;
            ctrlNivel _ctrlNivel = (ctrlNivel)grdMovimientos.ObtenerControlColumna(0);
            CajaTexto _cajaPorcentaje = (CajaTexto)grdMovimientos.ObtenerControlColumna(1);
            CajaTexto _cajaImporte = (CajaTexto)grdMovimientos.ObtenerControlColumna(2);
            this.CalcularTotales();
            
            // When the whole sale is already assigned and this row has no percentage, editing is
            // cancelled so no row can push the total past 100.
            if (_porcentajeImporteRestante <= Convert.ToDecimal("0.00") && String.IsNullOrEmpty(_cajaPorcentaje.Text))
            {
                grdMovimientos.TerminarEdicion(false);
                return;
            }
            // An empty row takes whatever is left; for example with 60 percent of a 2000 sale
            // assigned, it is prefilled with 40.00 and 800.00.
            if (String.IsNullOrEmpty(_cajaPorcentaje.Text))
            {
                _comision.PorcentajeVenta = _porcentajeRestante;
                _comision.PorcentajeVentaImporte = _porcentajeImporteRestante;
                _cajaPorcentaje.Text = _comision.PorcentajeVenta.ToString("0.00");
                _cajaImporte.Text = _comision.PorcentajeVentaImporte.ToString("#,##0.00");
            }
            // For a row that already has a line, the line is fetched again so the editors are
            // enabled to match it before focus moves.
            if (_comision.Linea != null)
            {
                int _idLinea = _comision.Linea.Id;
                ServiciosLineaComision.ObtenerLineaComisionPorId(_idLinea, (ls, la) =>
                {
                    _comision.Linea = (LineaComision)ls;
                    this.AsignarLineaComision(_comision.Linea, _comision);
                    _ctrlNivel.Foco(100);
                    
                });
            }

            _ctrlNivel.Foco(100);
            
        }

        /// <summary>
        /// Totals are recounted once, 100 ms later, rather than inside the row-end event itself.
        /// </summary>
        void grdMovimientos_FinEdicionRenglon(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(100, (s, a) =>
            {
                CalcularTotales();
            });
        }
        #endregion

        #region Metodos Estructura
        /// <summary>
        /// Sums every grid row's percentage and amounts, stores the remaining percentage and amount
        /// for new rows and writes the four footer totals. An empty grid gives zero totals, 100
        /// remaining percent and the full net sale remaining.
        /// </summary>
        private void CalcularTotales()
        {
            ListaComisionLinea _listaComisiones = this.grdMovimientos.ObtenerListaDatos();

            decimal _porcenctajeVenta = _listaComisiones.Select(f => f.PorcentajeVenta).Sum();

            decimal _importeVenta = _listaComisiones.Select(f => f.PorcentajeVentaImporte).Sum();
            // The remaining values can go negative when the rows exceed 100 percent or the net
            // sale; InicioEdicion treats zero or below as nothing left.
            this._porcentajeRestante = Convert.ToDecimal("100.00") - _porcenctajeVenta;

            this._porcentajeImporteRestante = this._ventaNeta - _importeVenta;

            this.lblTPorcentaje.Text = _porcenctajeVenta.ToString("0.00");
            this.lblTImporte.Text = _importeVenta.ToString("#,##0.00");
            this.lblTComisionVentas.Text = _listaComisiones.Select(f => f.PorcentajeComisionVentaImporte).Sum().ToString("#,##0.00");
            this.lblTComisionTabajos.Text = _listaComisiones.Select(f => f.PorcentajeComisionTrabajoImporte).Sum().ToString("#,##0.00");
        }

        /// <summary>
        /// Checks the grid rows and calls the callback only when all checks pass; each failure
        /// shows one alert and stops at the first problem found.
        /// </summary>
        private void Validaciones(EventHandler callback)
        {
            ListaComisionLinea _listaComisiones = this.grdMovimientos.ObtenerListaDatos();
            if (_listaComisiones.Count == 0)
            {
                CajaAlerta.Mostrar("Debe indicar al menos un renglon", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { return; });
                return;
            }
            var _sumaPorcentajeVenta = _listaComisiones.Select(f => f.PorcentajeVenta).Sum();
            // The sum is rounded to a whole number before comparing, so 33.33 three times (99.99)
            // passes as 100, while 99.4 fails.
            var _testPorcentaje = Convert.ToInt32(_sumaPorcentajeVenta);
            if (_testPorcentaje != 100)
            {
                CajaAlerta.Mostrar("Lo indicado no suma el 100%, reparta el porcentaje.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { return; });

                return;
            }
            // Row number shown in the alerts; it starts at 1 and advances only for rows that have
            // a line.
            var renglon=1;
            foreach (ComisionLinea item in _listaComisiones)
            {
                // Rows without a line skip the seller and worker checks.
                if (item.Linea != null)
                {
                    if (item.Linea.AplicaVentas)
                    {
                        // A line that applies to sales needs a non-empty sellers list, and one
                        // that applies to work needs a non-empty workers list.
                        if (item.Vendedores == null)
                        {
                            CajaAlerta.Mostrar("No a asignado Vendedores en el renglon: "+ renglon, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { return; });
                            return;
                        }
                        if (item.Vendedores.Count == 0)
                        {
                            CajaAlerta.Mostrar("No a asignado Vendedores en el renglon: " + renglon, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { return; });
                            return;
                        }
                    }
                    if (item.Linea.AplicaTrabajos)
                    {
                        if (item.Trabajadores == null)
                        {
                            CajaAlerta.Mostrar("No a asignado Trabajadores en el renglon: " + renglon, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { return; });
                            return;
                        }
                        if (item.Trabajadores.Count == 0)
                        {
                            CajaAlerta.Mostrar("No a asignado Trabajadores en el renglon: " + renglon, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { return; });
                            return;
                        }
                    }
                    renglon++;
                }
               
            }
            callback(true, new EventArgs());
        }

        /// <summary>
        /// Adjusts the row's editors to the chosen line: the date column only for line type 2, sale
        /// commission boxes only when the line applies to sales, and work commission boxes only
        /// when it applies to work. It also marks which editor ends the row so the grid knows where
        /// editing stops.
        /// </summary>
        private void AsignarLineaComision(LineaComision linea,ComisionLinea comision)
        {
            ctrlNivel _ctrlNivel = (ctrlNivel)this.grdMovimientos.ObtenerControlColumna(0);
            CajaTexto _cajaVentaPorcentaje = (CajaTexto)this.grdMovimientos.ObtenerControlColumna(1);
            CajaTexto _cajaVentaImporte = (CajaTexto)this.grdMovimientos.ObtenerControlColumna(2);
            CajaTexto _cajaComisionVentaPorcentaje = (CajaTexto)this.grdMovimientos.ObtenerControlColumna(3);
            CajaTexto _cajaComisionVentaImporte = (CajaTexto)this.grdMovimientos.ObtenerControlColumna(4);
            CajaTexto _cajaComisionTrabajoPorcentaje = (CajaTexto)this.grdMovimientos.ObtenerControlColumna(6);
            CajaTexto _cajaComisionTrabajoImporte = (CajaTexto)this.grdMovimientos.ObtenerControlColumna(7);
            ctrlFecha _ctrlFecha = (ctrlFecha)this.grdMovimientos.ObtenerControlColumna(9);

            // Line type 2 makes the date editable and the last editor of the row.
            _ctrlFecha.IsEnabled = (linea.Tipo.Clave == 2);
            _ctrlFecha.EsUltimoControl = (linea.Tipo.Clave == 2);
            _ctrlFecha.EsUltimoControlEditor = (linea.Tipo.Clave == 2);

            // Reset first; the sale commission amount becomes the last editor again further down
            // only when work commissions do not apply.
            _cajaComisionVentaImporte.EsUltimoControl = false;
            _cajaComisionVentaImporte.EsUltimoControlEditor = false;

            _cajaComisionVentaPorcentaje.IsEnabled = linea.AplicaVentas;
            _cajaComisionVentaImporte.IsEnabled = linea.AplicaVentas;
            if (linea.AplicaVentas)
            {
                _cajaComisionVentaPorcentaje.Text = comision.PorcentajeComisionVenta.ToString("0.00");
            }
            else
            {
                // Disabled boxes are emptied so no stale values show for a line that does not
                // apply to sales.
                _cajaComisionVentaPorcentaje.Text = "";
                _cajaComisionVentaImporte.Text = "";
            }
            
            _cajaComisionTrabajoPorcentaje.IsEnabled = linea.AplicaTrabajos;
            _cajaComisionTrabajoImporte.IsEnabled = linea.AplicaTrabajos;

            // Without a dated line, the work commission amount is the last editor of the row.
            _cajaComisionTrabajoImporte.EsUltimoControl = !_ctrlFecha.EsUltimoControlEditor;
            _cajaComisionTrabajoImporte.EsUltimoControlEditor = !_ctrlFecha.EsUltimoControlEditor;

            if (linea.AplicaTrabajos)
            {
                _cajaComisionTrabajoPorcentaje.Text = comision.PorcentajeComisionTrabajo.ToString("0.00");
            }
            else
            {
                // With no work commission and no date, the sale commission amount box is also
                // marked as the row's last editor.
                _cajaComisionVentaImporte.EsUltimoControl = !_ctrlFecha.EsUltimoControlEditor;
                _cajaComisionVentaImporte.EsUltimoControlEditor = !_ctrlFecha.EsUltimoControlEditor;

                _cajaComisionTrabajoPorcentaje.Text = "";
                _cajaComisionTrabajoImporte.Text = "";
            }
            // Lines of any other type drop a previously chosen date.
            if (linea.Tipo.Clave!=2)
            {
                _ctrlFecha.Fecha = null;
            }
        }

        #endregion

        /// <summary>
        /// Main window used for opening other screens; set in the constructor and replaceable
        /// through this property.
        /// </summary>
        public SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        /// <summary>
        /// Raised after a successful save, with true as the sender, just before the popup closes.
        /// </summary>
        public event EventHandler GuardoComisiones;
	}
}
