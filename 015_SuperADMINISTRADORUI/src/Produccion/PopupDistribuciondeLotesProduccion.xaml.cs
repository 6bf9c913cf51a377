/*
 * Provides a popup in which the quantity of a production item is split among inventory lots, which
 * the user enters as rows of an editable grid. The constructor stores the context and the incoming
 * lots, and the Loaded handler binds the grid and wires the buttons and the grid's editing events.
 * Each finished cell goes through TerminaEdicionCelda, which checks duplicate identifiers and
 * writes the quantity into the selected lot, while CalcularTotales refreshes the running total.
 * Accept closes the popup only when the lot quantities add up to more than zero, and the Closed
 * handler then raises CerroVentana with the captured list as sender, or with null on cancel.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using Microsoft.CSharp;
using SuperADMINISTRADOR.UI.Core;

///*** Aqui se implementa la forma en como se trabajaran los lotes del cada articulo  ***///

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupDistribuciondeLotesProduccion : Popup
    {
        /// <summary>
        /// Index of the quantity column in the grid; the identifier is column 0, the expiry date
        /// column 2 and the reference column 3, as TerminaEdicionCelda compares them.
        /// </summary>
        const int _gridColumnaCantidad = 1;
        /// <summary>
        /// Set only by CerrarVentana, so the Closed handler can tell an accepted close from a
        /// cancel or any other close.
        /// </summary>
        bool _fueAceptar;
        ListaLotesdeInventarioProduccionEnProceso _lotes;
        ListaLotesdeInventarioProduccionEnProceso _lotesOriginales;
        decimal _cantidad;
        int _idEmpresa, _idSucursal, _folio, _idCuentaInventario;
        long _idArticulo;
        bool _lotesGenerados;
        bool _manejaLotes = true;

        // Evento que controla cuando se cierra la ventana
        public event EventHandler CerroVentana;

        public PopupDistribuciondeLotesProduccion(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, ListaLotesdeInventarioProduccionEnProceso lotes, decimal cantidad, string folio = "")
        {
            InitializeComponent();

            // The incoming list is bound directly as the grid source in the Loaded handler, so
            // edits made in the grid act on this same instance.
            _lotes = lotes;
            _cantidad = cantidad;

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCuentaInventario = idCuentaInventario;
            _idArticulo = idArticulo;

            // Without a folio, _folio stays 0 and TerminaEdicionCelda does not fill Saldo and
            // Numero; a non-numeric folio makes int.Parse throw here.
            if (folio != "")
            {
                _folio = int.Parse(folio);
            }

            gridLotes.Habilitar = true;
            this.UpdateLayout();

            // Serializing to JSON and reading it back yields a separate copy, so later grid edits
            // to _lotes do not alter this snapshot.
            if (lotes != null && lotes.Count > 0)
            {
                // por si acaso se le hace un clic al botón Cancelar y para tener referenica de los cálculos
                _lotesOriginales = (ListaLotesdeInventarioProduccionEnProceso)
                    JsonManager.ConvertJsonToObject(typeof(ListaLotesdeInventarioProduccionEnProceso), JsonManager.ConvertObjectToJSON(_lotes));
            }

            // Grid configuration, event wiring and the data binding wait until the visual tree is
            // loaded.
            this.Loaded += new RoutedEventHandler(PopupDistribuciondeLotesProduccion_Loaded);
        }

        void PopupDistribuciondeLotesProduccion_Loaded(object sender, RoutedEventArgs e)
        {
            // Accept goes through validation before closing; Cancel closes directly, leaving
            // _fueAceptar false.
            btnAceptar.Boton_Click += (s, a) => { ValidarPantalla(); };


            // al darle click al botón
            btnCancelar.Boton_Click += (s, a) =>
                {
                    Close();
                };

            // The grid needs the row type and the list type so it can create new rows and return
            // ObtenerListaDatos with the right type.
            gridLotes.TipoEntidadCaptura = typeof(LotesdeInventarioProduccionEnProceso);
            gridLotes.TipoEntidadCapturaLista = typeof(ListaLotesdeInventarioProduccionEnProceso);
            gridLotes.FinEdicionRenglon += new EventHandler(gridLote_FinEdicionRenglon);
            gridLotes.FinEdicionCelda += new EventHandler(gridLotes_FinEdicionCelda);
            gridLotes.InicioEdicion += new EventHandler(gridLotes_InicioEdicion);

            // With no incoming lots the grid gets an empty list, so the total handlers never work
            // on a null source.
            if (_lotes != null)
            {
                gridLotes.FuenteDatos = _lotes;
            }
            else
            {
                gridLotes.FuenteDatos = new ListaLotesdeInventarioProduccionEnProceso();
            }
            gridLotes.Foco(150);
            gridLotes.IniciarEdicion(1);

            // evento que controla al cerrar, para saber si se le dió en aceptar o simplemente cerrar
            this.Closed += new EventHandler(PopupDistribuciondeLotesProduccion_Closed);

            // The format shows at least two and up to six decimals with thousands separators, e.g.
            // 1234.5 becomes 1,234.50.
            txtCantidadaCapturar.Text = _cantidad.ToString("##,###,##0.00####");
        }
        /// <summary>
        /// Every time a row starts editing, the total is refreshed and focus goes to the quantity
        /// cell when lots were generated, otherwise to the identifier cell.
        /// </summary>
        void gridLotes_InicioEdicion(object sender, EventArgs e)
        {
            CalcularTotales();
            
            if (_lotesGenerados)
            {
                ((CajaTexto)gridLotes.ObtenerControlColumna(_gridColumnaCantidad)).Foco(0);
            }
            else
            {
                ((CajaTexto)gridLotes.ObtenerControlColumna(0)).Foco(0);
            }
        }
        void gridLotes_FinEdicionCelda(object sender, EventArgs e)
        {
            TerminaEdicionCelda(sender);
        }

        /// <summary>
        /// The captured list reaches the subscriber as the sender argument; subscribers get null
        /// when the popup closed without Accept.
        /// </summary>
        void PopupDistribuciondeLotesProduccion_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                ListaLotesdeInventarioProduccionEnProceso lotes = new ListaLotesdeInventarioProduccionEnProceso();

                if (_fueAceptar)
                {
                    // When lots are not handled, a single empty lot is sent so the subscriber
                    // still receives a non-empty list.
                    if (_manejaLotes)
                    {
                        lotes = gridLotes.ObtenerListaDatos();
                    }
                    else
                    {
                        lotes.Add(new LotesdeInventarioProduccionEnProceso());
                    }
                    CerroVentana(lotes, new EventArgs());
                }
                else
                {
                    CerroVentana(null, new EventArgs());
                }
            }
        }
        /// <summary>
        /// With generated lots, finishing the last row moves focus to Accept, because the user has
        /// no more rows to fill.
        /// </summary>
        void gridLote_FinEdicionRenglon(object sender, EventArgs e)
        {
            if (_lotesGenerados)
            {
                if (gridLotes.IndiceSeleccionado.Equals(gridLotes.ObtenerTotalRegistros()-1))
                {
                    btnAceptar.Foco(0);
                }
            }
            CalcularTotales();
        }
 
        // Metodo que valida la información esté bien
        private void ValidarPantalla()
        {
            #region Valida el capturo de lotes ...
            // Only a positive sum of CantidadUltimoMovimiento is required here; a zero total shows
            // an alert and, after it is dismissed, editing starts again.
            ListaLotesdeInventarioProduccionEnProceso lst = (ListaLotesdeInventarioProduccionEnProceso)gridLotes.ObtenerListaDatos();
            decimal total = lst.Sum(p => p.CantidadUltimoMovimiento);

            if (total > 0)
            {
                CerrarVentana();
            }
            else
            {
                // nunca capturaron un lote
                CajaAlerta.Mostrar("Debe de indicar al menos un Lote.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    gridLotes.IniciarEdicion(1);
                }, "");
            }
            #endregion
        }
        // Cuando se cierre la ventana, envía el evento para que el control que envie el evento meintras (por ejemplo mostrador de venta)
        private void CerrarVentana()
        {
            _fueAceptar = true;
            this.Close();
        }
        
        
        
        /// <summary>
        /// Picks the message by comparing with _cantidad: a total above it reports an excess, and
        /// any other value, equality included, reports a shortfall; the optional handler runs once
        /// the alert is dismissed.
        /// </summary>
        private void EnviarMensajeExcedido(decimal total, EventHandler handler = null)
        {
            if (total > _cantidad)
            {
                CajaAlerta.Mostrar("La cantidad capturada en los lotes supera la cantidad por capturar = " + _cantidad.ToString("##,###,##0.00"), enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    if (handler != null)
                    {
                        handler(null, new EventArgs());
                    }
                }, "");
            }
            else
            {
                CajaAlerta.Mostrar("La cantidad capturada en los lotes es menor que la cantidad por capturar = " + _cantidad.ToString("##,###,##0.00"), enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    if (handler != null)
                    {
                        handler(null, new EventArgs());
                    }
                }, "");
            }
        }

        /// <summary>
        /// En base a la columna y al valor obtenido, realiza algún cálculo
        /// </summary>
        /// <param name="sender">
        /// sender[0] = Control que disparó el evento
        /// sender[1] = Número de columna
        /// sender[2] = Valor que fue capturado en el control
        /// </param>
        private void TerminaEdicionCelda(object sender)
        {
            #region Si fue Identificador ...
            // Columns are told apart by the text of sender[1], so every region below compares
            // strings and no more than one of them matches a given cell.
            if (((object[])sender)[1].ToString() == "0")
            {
                // vemos que tipo de control es
                UIElement ui = (UIElement)((object[])sender)[0];

                if (ui.GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto txt = (CajaTexto)ui;

                    // An empty identifier clears the selected lot's identifier, so that row no
                    // longer matches others in the duplicate check.
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        ObtenerItemSeleccionado().Identificador = string.Empty;
                        txt.Text = string.Empty;
                    }
                    else
                    {
                        ListaLotesdeInventarioProduccionEnProceso lista = (ListaLotesdeInventarioProduccionEnProceso)gridLotes.ObtenerListaDatos();
                        // The count includes the row being edited, so the alert appears only when
                        // the typed value differs from that row's stored identifier, meaning
                        // another row already holds it.
                        bool numeroRepetido = lista.Count(p => p.Identificador == txt.Text) > 0;

                        if (numeroRepetido)
                        {
                            if (txt.Text != ObtenerItemSeleccionado().Identificador)
                            {
                                CajaAlerta.Mostrar("El Lote Indicado, ya fue capturado previamente, Verificar la lista de lotes capturados.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (_a, _s) =>
                                {
                                    ((CajaTexto)gridLotes.ObtenerControlColumna(0)).Foco(10);
                                    // After the alert, focus returns to the identifier cell and
                                    // CancelarEdicion is set to false.
                                    gridLotes.CancelarEdicion = false;
                                }, "");
                            }
                        }
                    }
                }
            }
            #endregion

            #region Cuando es Cantidad ...
            if (((object[])sender)[1].ToString() == _gridColumnaCantidad.ToString())
            {
                // vemos que tipo de control es
                UIElement ui = (UIElement)((object[])sender)[0];

                if (ui.GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto txt = (CajaTexto)ui;

                    // An empty quantity cell is written back as "0" so the cell never stays blank.
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        txt.Text = "0";
                    }

                    // The selected lot is zeroed before summing, so the sum leaves out its
                    // previous quantity; e.g. rows 10 and 5 with row 5 being edited give 10.
                    ObtenerItemSeleccionado().CantidadUltimoMovimiento = 0;
                    // The quantity is read from the column control's Valor, and an empty value
                    // counts as 0; a non-numeric value makes decimal.Parse throw.
                    decimal cantidad = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridLotes.ObtenerControlColumna(_gridColumnaCantidad)).Valor.ToString()) ? "0" : ((CajaTexto)gridLotes.ObtenerControlColumna(_gridColumnaCantidad)).Valor.ToString());

                    ListaLotesdeInventarioProduccionEnProceso lotes = (ListaLotesdeInventarioProduccionEnProceso)gridLotes.ObtenerListaDatos();
                    decimal total = lotes.Sum(p => p.CantidadUltimoMovimiento);

                    ObtenerItemSeleccionado().CantidadUltimoMovimiento = cantidad;

                    // With a folio, the new quantity is also written as Saldo and the folio as
                    // Numero of the selected lot.
                    if (_folio != 0)
                    {
                        ObtenerItemSeleccionado().Saldo = cantidad;
                        ObtenerItemSeleccionado().Numero = _folio;
                    }

                    txtTotalCantidad.Text = total.ToString("#,###,##0.00###");
                }
            }
            #endregion

            #region Cuando es Caducidad ...
            if (((object[])sender)[1].ToString() == "2")
            {
                // vemos que tipo de control es
                UIElement ui = (UIElement)((object[])sender)[0];

                if (ui.GetType().Equals(typeof(ctrlFecha)))
                {
                    ctrlFecha txt = (ctrlFecha)ui;

                    // Clearing the date also clears the selected lot's identifier, as in the other
                    // regions.
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        ObtenerItemSeleccionado().Identificador = string.Empty;
                        txt.Text = string.Empty;
                    }
                }
            }
            #endregion

            #region Cuando es Referencia ...
            if (((object[])sender)[1].ToString() == "3")
            {
                // vemos que tipo de control es
                UIElement ui = (UIElement)((object[])sender)[0];

                if (ui.GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto txt = (CajaTexto)ui;

                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        ObtenerItemSeleccionado().Identificador = string.Empty;
                        txt.Text = string.Empty;
                    }
                }

                // With generated lots, leaving the reference cell of the last row moves focus to
                // Accept.
                if (_lotesGenerados)
                {
                    int numeroRegistros = gridLotes.ObtenerTotalRegistros() - 1;
                    int registroActual = gridLotes.IndiceSeleccionado;

                    if (registroActual >= numeroRegistros)
                    {
                        btnAceptar.Foco(0);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Calcula la cantidad nueva que si se pasa al siguiente itemcomo ultimo
        /// </summary>
        private void CalcularTotales()
        {
            // Adds the quantity of the selected item only when the selected index is beyond the
            // list count; e.g. rows of 10 and 5 plus a selected item of 3 outside the list show
            // 18.
            if (gridLotes.FuenteDatos != null)
            {
                ListaLotesdeInventarioProduccionEnProceso lotes = (ListaLotesdeInventarioProduccionEnProceso)gridLotes.ObtenerListaDatos();

                decimal cantidadAnterior = 0;

                if (gridLotes.IndiceSeleccionado > lotes.Count)
                {
                    cantidadAnterior = ObtenerItemSeleccionado().CantidadUltimoMovimiento;
                }

                // When the list is empty and no selected quantity applies, the total box keeps its
                // previous text.
                if (lotes.Count > 0 || cantidadAnterior > 0)
                {
                    decimal cantidadLote = lotes.Sum(p => p.CantidadUltimoMovimiento);
                    txtTotalCantidad.Text = (cantidadAnterior + cantidadLote).ToString("#,###,##0.00###");
                }
            }
        }

        /// <summary>
        /// Obtiene el Lote que está seleccionado en el momento
        /// </summary>
        private LotesdeInventarioProduccionEnProceso ObtenerItemSeleccionado()
        {
            // Casts the grid's current item; callers use the result directly.
            return (LotesdeInventarioProduccionEnProceso)gridLotes.ItemSeleccionado;
        }
    }
}
