/*
 * Lets the user split a quantity of one inventory article into lots. Lots are either typed into an
 * editable grid or generated by a range window. The constructor stores the ids, the target
 * quantity and any existing lots. The Loaded handler wires the buttons and grid events and binds
 * the grid. Cell-end events check for repeated lot identifiers and for quantities whose running
 * sum would pass the target. Accepting needs the lot quantities to add up exactly to the target,
 * and on close CerroVentana subscribers get either the grid's lots or null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Linq;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Inventario
{
	public partial class PopupMantenimientodeLotes : Popup
	{
        /// <summary>
        /// Only CerrarVentana sets this, and the Closed handler reads it to decide whether to send
        /// the grid's lots or null.
        /// </summary>
        private bool _fueAceptar;
        private ListaLotesdeInventario _lotes;
        /// <summary>
        /// Deep copy of the incoming lots, made by a JSON round trip so it is a separate object
        /// graph from the list bound to the grid. It stays null when no lots or an empty list were
        /// passed in.
        /// </summary>
        private ListaLotesdeInventario _lotesOriginales;
        /// <summary>
        /// Target quantity that the lot quantities must add up to exactly before the window can be
        /// accepted.
        /// </summary>
        private decimal _cantidad;
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Stays 0 when no folio string is given. A nonzero value is written into each lot's
        /// Numero, and its Saldo is set, when that lot's quantity is accepted.
        /// </summary>
        private int _folio;
        private int _idCuentaInventario;
        private long _idArticulo;
        /// <summary>
        /// Nothing in this class changes it, so accepting returns the grid's lots rather than the
        /// single empty lot.
        /// </summary>
        private bool _manejaLotes = true;        
        /// <summary>
        /// True once the range window has filled the grid with at least one lot. The identifier
        /// column is then disabled, and editing starts and ends on the quantity column.
        /// </summary>
        private bool _lotesGenerados;
        /// <summary>
        /// Grid column index of the lot quantity. Column 0 holds the lot identifier.
        /// </summary>
        private const int _gridColumnaCantidad = 1;
        
        public PopupMantenimientodeLotes(int idEmpresa, int idSucursal, int idCuentaInventario, 
                                         long idArticulo, ListaLotesdeInventario lotes, decimal cantidad,
                                         string folio = "")
		{
			this.InitializeComponent();

            _lotes = lotes;
            _cantidad = cantidad;
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCuentaInventario = idCuentaInventario;
            _idArticulo = idArticulo;

            // A non-empty folio must be valid integer text, because Int32.Parse throws otherwise.
            if (folio != "")
            {
                _folio = Int32.Parse(folio);

            }
            
            gridLotes.Habilitar = true;
            this.UpdateLayout();

            if(lotes != null && lotes.Count >0){
                // The copy is taken before the grid is bound, so it holds the lots as they were
                // received.
                _lotesOriginales = (ListaLotesdeInventario)JsonManager.ConvertJsonToObject(typeof(ListaLotesdeInventario), JsonManager.ConvertObjectToJSON(_lotes));
            }

            // Event wiring and grid binding wait for Loaded, when the child controls exist.
            this.Loaded += new RoutedEventHandler(PopupMantenimientodeLotes_Loaded);
		}

        private void PopupMantenimientodeLotes_Loaded(object sender, RoutedEventArgs e)
        {
            this.btnAceptar.Boton_Click += (s, a) => ValidarPantalla();
            this.btnCancelar.Boton_Click += (s, a) => Close();
            // Marks the button-down as handled so it does not bubble to parent elements. The range
            // window opens on button-up.
            this.btnLotesRango.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            this.btnLotesRango.MouseLeftButtonUp += (s, a) => MostrarVentanaRangos();

            gridLotes.TipoEntidadCaptura = typeof(LotesdeInventario);
            gridLotes.TipoEntidadCapturaLista = typeof(ListaLotesdeInventario);

            gridLotes.FinEdicionRenglon += new EventHandler(gridLote_FinEdicionRenglon);
            gridLotes.FinEdicionCelda += new EventHandler(gridLotes_FinEdicionCelda);
            gridLotes.InicioEdicion += new EventHandler(gridLotes_InicioEdicion);

            if (_lotes != null)
            {
                // The grid is bound to the caller's list instance itself, not to the copy.
                gridLotes.FuenteDatos = _lotes; 
            }
            else
            {
                // With no lots supplied, the grid starts on an empty list so new rows can be
                // captured.
                gridLotes.FuenteDatos = new ListaLotesdeInventario();
            }
            
            gridLotes.Foco(150);
            gridLotes.IniciarEdicion(_gridColumnaCantidad);
            

            this.Closed += new EventHandler(PopupMantenimientodeLotes_Closed);
            
            // Shows the target with thousands separators and two to six decimals. For example,
            // 1234.5 is shown as "1,234.50".
            txtCantidadaCapturar.Text = _cantidad.ToString("##,###,##0.00####");
        }

        void gridLotes_InicioEdicion(object sender, EventArgs e)
        {
            // Refreshes the running total before focus moves into the row.
            CalcularTotales();

            // Generated lots already carry identifiers, so focus goes to the quantity column.
            // Otherwise the user starts on the identifier column.
            if (_lotesGenerados == true)
            {
                ((CajaTexto)gridLotes.ObtenerControlColumna(_gridColumnaCantidad)).Foco();
            }
            else
            {
                ((CajaTexto)gridLotes.ObtenerControlColumna(0)).Foco();
            }
        }

        void gridLotes_FinEdicionCelda(object sender, EventArgs e)
        {
            TerminaEdicionCelda(sender);
        }
        
        /// <summary>
        /// Raised on close. The sender is the accepted lot list, or null when the window was not
        /// accepted; the EventArgs carry nothing.
        /// </summary>
        public event EventHandler CerroVentana;
        /// <summary>
        /// Runs however the window closes. Nothing is built when no handler is subscribed.
        /// </summary>
        private void PopupMantenimientodeLotes_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                ListaLotesdeInventario actualizadoLotes = new ListaLotesdeInventario();
                if (_fueAceptar)
                {
                    //--Si maneja lotes      
                    if (_manejaLotes == true)
                    {
                        actualizadoLotes = gridLotes.ObtenerListaDatos();
                    }
                    else
                    {
                        actualizadoLotes.Add(new LotesdeInventario());
                    }
                    
                    CerroVentana(actualizadoLotes, new System.EventArgs());
                    
                }
                else
                {
                    CerroVentana(null, new EventArgs());
                }
            }
        }

        void gridLote_FinEdicionRenglon(object sender, EventArgs e)
        {
            if(_lotesGenerados ==true) {
                // When a generated set's last row is committed, focus jumps to the Aceptar button.
                if (gridLotes.IndiceSeleccionado.Equals(gridLotes.ObtenerTotalRegistros() - 1))
                {
                    btnAceptar.Foco();
                }
            }

            CalcularTotales();
        }

        private void MostrarVentanaRangos()
        {
            // The range window receives the target quantity as an integer parsed from its text.
            PopupGenerarLotesPorRango ventana = new PopupGenerarLotesPorRango(_idEmpresa, _idSucursal,
                                               _idCuentaInventario, _idArticulo, Int32.Parse(_cantidad.ToString()));

                ventana.CerroVentana += (a, b) =>
                {
                    // A null sender means the range window closed without lots. The else branch
                    // then restores manual identifier entry on column 0.
                    if (a != null)
                    {
                        // The full type name string is compared, so only a ListaLotesdeInventario
                        // result replaces the grid's data.
                        if (a.GetType().ToString() == "SuperADMINISTRADOR.UI.Core.ListaLotesdeInventario")
                        {
                            // Replaces the grid source with the generated list, so rows already in
                            // the grid are no longer shown.
                            this.gridLotes.FuenteDatos = ((ListaLotesdeInventario)a); 

                            // A non-empty generated list locks the identifier column and makes
                            // quantity the first editor. An empty list switches back to manual
                            // entry.
                            if (((ListaLotesdeInventario)this.gridLotes.FuenteDatos).Count > 0)
                            {
                                ((CajaTexto)gridLotes.ObtenerControlColumna(0)).IsEnabled = false;
                                ((CajaTexto)gridLotes.ObtenerControlColumna(0)).EsPrimerControlEditor = false;
                                ((CajaTexto)gridLotes.ObtenerControlColumna(_gridColumnaCantidad)).EsPrimerControlEditor = true;
                                _lotesGenerados = true;
                            }
                            else
                            {
                                _lotesGenerados = false;
                                ((CajaTexto)gridLotes.ObtenerControlColumna(0)).IsEnabled = true;
                                ((CajaTexto)gridLotes.ObtenerControlColumna(0)).EsPrimerControlEditor = true;
                                ((CajaTexto)gridLotes.ObtenerControlColumna(_gridColumnaCantidad)).EsPrimerControlEditor = false;
                            }

                            this.gridLotes.Foco(100);
                            this.gridLotes.IniciarEdicion(_gridColumnaCantidad);
                        }
                    }
                    else
                    {
                        _lotesGenerados = false;
                        ((CajaTexto)gridLotes.ObtenerControlColumna(0)).IsEnabled = true;
                        ((CajaTexto)gridLotes.ObtenerControlColumna(0)).EsPrimerControlEditor = true;
                        ((CajaTexto)gridLotes.ObtenerControlColumna(_gridColumnaCantidad)).EsPrimerControlEditor = false;

                        this.gridLotes.Foco(100);
                        this.gridLotes.IniciarEdicion(_gridColumnaCantidad);

                    }
                };

                ventana.Show();        
        }

        private void ValidarPantalla()
        {
            //Valida que capturó lotes >0
            ListaLotesdeInventario lotesCapturados = gridLotes.ObtenerListaDatos();
            // Sums CantidadUltimoMovimiento over all grid rows. For a target of 10, lots of 4 and
            // 6 total 10 and close the window, while 4 and 5 total 9 and show the "less than"
            // message.
            decimal totalCapturado = lotesCapturados.Sum(p => p.CantidadUltimoMovimiento);
            
            // A total of zero or below means no lot quantity was captured.
            if (totalCapturado > 0)
            {
                //Valida que capturó todo la cantidad de la entrada
                if (totalCapturado == _cantidad)
                {
                    CerrarVentana();

                //Si la cantidad en lotes no coincide envía mensaje
                }else {
                    EnviarMensajeExcedido(totalCapturado);
                }
            }
            else
            {
                // Either alert button resumes editing on the quantity column.
                CajaAlerta.Mostrar("Debe de indicar al menos un Lote.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) => { gridLotes.IniciarEdicion(_gridColumnaCantidad); });
            }

        }

        private void CerrarVentana()
        {
            // Must be set before Close, because the Closed handler reads it while choosing what to
            // return.
            _fueAceptar = true;
            Close();
        }

        /// <summary>
        /// Called only when the total differs from the target, so the else branch means the total
        /// is below it. The optional handler runs when the alert is dismissed.
        /// </summary>
        private void EnviarMensajeExcedido(decimal total, EventHandler handler = null)
        {
            if (total > _cantidad)
            {
                CajaAlerta.Mostrar("La cantidad capturada en los lotes supera la cantidad por capturar = " + _cantidad.ToString("##,###,##0.00"),
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar,
                    (s, a) =>
                    {
                        if (handler != null)
                        {
                            handler(null, new EventArgs());
                        }
                    });
            }
            else
            {
                CajaAlerta.Mostrar("La cantidad capturada en los lotes es menor que la cantidad por capturar = " + _cantidad.ToString("##,###,##0.00"),
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar,
                    (s, a) =>
                    {
                        if (handler != null)
                        {
                            handler(null, new EventArgs());
                        }
                    });
            }
             
        }

	    private void TerminaEdicionCelda(object sender)
	    {
	        // The grid passes sender as an object array. Element 0 is the editor control and
	        // element 1 is the column index, compared here as text.
	        if (((object[]) sender)[1].ToString() == "0")
	        {
	            UIElement control = (UIElement) ((object[]) sender)[0];

	            if (control.GetType().Equals(typeof (CajaTexto)))
	            {
					//Valida Identificador del Lote 
					var txt = (CajaTexto)control;
	                if (string.IsNullOrEmpty(txt.Text))
	                {
	                    // Clearing the identifier text also clears it on the selected lot.
	                    ObtenerItemSeleccionado().Identificador = string.Empty;
	                    txt.Text = string.Empty;
	                }
	                else
	                {

	                    ListaLotesdeInventario lotes = gridLotes.ObtenerListaDatos();
	                    // Counts rows whose identifier matches the typed text. The next check
	                    // skips the row's own current identifier, so re-confirming an unchanged
	                    // value raises no alert.
	                    bool loteExiste = lotes.Where(p => p.Identificador == txt.Text).Count() > 0;
	                   
                        if (loteExiste && txt.Text != ObtenerItemSeleccionado().Identificador)
                        {
                            CajaAlerta.Mostrar("El Lote Indicado, ya fue capturado previamente, Verificar la lista de lotes capturados.",
                                        enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar,
                                        (_a, _s) => { ((CajaTexto)gridLotes.ObtenerControlColumna(0)).Foco(10);
                                                      // After the repeated-lot alert is dismissed, focus
                                                      // returns to the identifier editor and edit
                                                      // cancelling is switched off.
                                                      gridLotes.CancelarEdicion = false;
                                        });
                        }
                      

	                }
	            }
	        }


	        if (((object[]) sender)[1].ToString() == "1")
	        {
                //Validaciones del campo cantidad
	            UIElement control = (UIElement) ((object[]) sender)[0];

	            if (control.GetType().Equals(typeof (CajaTexto)))
	            {
	                var txt = (CajaTexto) control;
	                if (string.IsNullOrEmpty(txt.Text))
	                {
	                    txt.Text = "0";
	                }

	                // Zeroing the selected item first keeps its old quantity out of the sum below,
	                // when that item is in the grid's list.
	                ObtenerItemSeleccionado().CantidadUltimoMovimiento = 0;

	                // Reads the new quantity from the column-1 editor's Valor and treats empty as
	                // 0. Decimal.Parse throws on other non-numeric text.
	                decimal actualLoteInicial = Decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridLotes.ObtenerControlColumna(1)).Valor.ToString()) ?
                        "0" : ((CajaTexto)gridLotes.ObtenerControlColumna(1)).Valor.ToString());

	                ListaLotesdeInventario lotesIniciales = gridLotes.ObtenerListaDatos();
	                decimal totalCapturado = lotesIniciales.Sum(p => p.CantidadUltimoMovimiento);

	                // For example, with a target of 10, other rows totalling 7 and a new value of
	                // 4, 7+4=11 exceeds 10, so the edit is cancelled.
	                if ((totalCapturado + actualLoteInicial) > _cantidad)
	                {
	                    // CancelarEdicion stays set while the alert is shown and is cleared when
	                    // the alert is dismissed.
	                    gridLotes.CancelarEdicion = true;
                        CajaAlerta.Mostrar("La Cantidad capturada supera la cantidad por capturar.", enumTipoAlerta.Advertencia, 
                            enumTipoSecuenciaBotones.AceptarCancelar, (Ass, see) => { ((CajaTexto)gridLotes.ObtenerControlColumna(1)).Foco(100);
                                                          // Suggests the remaining quantity. With a target of
                                                          // 10 and other rows totalling 7, the field becomes
                                                          // 3.
                                                          txt.Text = Math.Abs(_cantidad - totalCapturado).ToString();
                                                          gridLotes.CancelarEdicion = false;
                                                        });
	                }
	                else
	                {
	                    ObtenerItemSeleccionado().CantidadUltimoMovimiento = actualLoteInicial;
					    //asignar el folio
                        if (_folio != 0)
                        {
                            // When a folio was supplied, the lot's balance starts equal to its
                            // accepted quantity.
                            ObtenerItemSeleccionado().Saldo = actualLoteInicial;
                            ObtenerItemSeleccionado().Numero = _folio;
                        }
	                    
	                    txtTotalCantidad.Text = totalCapturado.ToString("#,###,##0.00###");
	                }
	            }
	        }



            if (((object[])sender)[1].ToString() == "2")
            {
	            UIElement control = (UIElement) ((object[]) sender)[0];

	            // Column 2 is edited with a ctrlFecha date control rather than a CajaTexto.
	            if (control.GetType().Equals(typeof(ctrlFecha)))
                {
                    ctrlFecha dat = (ctrlFecha)control;
                    if (string.IsNullOrEmpty(dat.Text))
                    {
                        ObtenerItemSeleccionado().Identificador = string.Empty;
                        dat.Text = string.Empty;
                    }
                
	            }
	        }
            

	        if (((object[]) sender)[1].ToString() == "3")
	        {
	            UIElement control = (UIElement) ((object[]) sender)[0];

	            if (control.GetType().Equals(typeof (CajaTexto)))
	            {
	                var txt = (CajaTexto) control;
	                if (string.IsNullOrEmpty(txt.Text))
	                {
	                    ObtenerItemSeleccionado().Identificador = string.Empty;
	                    txt.Text = string.Empty;
	                }
	            }
                //Si al salir de la celda es el ultimo renglon, muestra el foco en el boton Aceptar
                if(_lotesGenerados ==true) {
                    // Leaving column 3 on the last row of a generated set moves focus to Aceptar.
                    // The >= test also covers an index past the last row.
                    int total = gridLotes.ObtenerTotalRegistros() -1;
                    int actual = gridLotes.IndiceSeleccionado;

                    if (actual >= total)
                    {
                        btnAceptar.Foco();
                    }
                }
	        }
	    }
       
        /// <summary>
        /// The displayed total is the sum of all grid rows. The selected item's quantity is added
        /// when the selected index is beyond the list's count. For example, rows of 4 and 3 display
        /// "7.00".
        /// </summary>
        private void CalcularTotales()
        {
            if (gridLotes.FuenteDatos != null)
            {
                ListaLotesdeInventario lstLotes = gridLotes.ObtenerListaDatos();

                //Valida que la celda en que se encuentra en mayor a los renglones existentes (Nuevo Lote)
                //Suma cantidad lote seleccionado + cantidad de los demas lotes.
                decimal actual = new decimal(0);
                if (gridLotes.IndiceSeleccionado > lstLotes.Count)
                {
                    actual = ObtenerItemSeleccionado().CantidadUltimoMovimiento;
                }
                
                // With no rows and no pending quantity, the displayed total is left as it was.
                if(lstLotes.Count > 0 || actual > 0){
                        decimal capturada = lstLotes.Sum(p => p.CantidadUltimoMovimiento);
                        txtTotalCantidad.Text = (actual + capturada).ToString("#,###,##0.00###");
                }
            }
        }

        /// <summary>
        /// Returns the grid's selected row cast to a lot. Every per-row change in this class goes
        /// through it.
        /// </summary>
        private LotesdeInventario ObtenerItemSeleccionado()
        {
            return (LotesdeInventario)gridLotes.ItemSeleccionado;
        }

	}
}
