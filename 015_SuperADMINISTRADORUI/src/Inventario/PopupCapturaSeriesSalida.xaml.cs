/*
 * Popup that lets the user choose which serial-numbered items leave inventory for one article
 * line. On Loaded it wires its controls and asks ServiciosSerieArticuloProceso for the available
 * series, marking those already in the incoming list as chosen. Checkboxes, the Tab key and
 * select-all toggle SalidaAplicada on rows, and VerificarCantidadSeleccionada recounts them and
 * caps the count at the rounded-up quantity for non-kit articles. Accepting checks the count and
 * stores the flagged rows in _serie. On close, CerroVentana receives that list as sender when the
 * popup was accepted, or null when it was cancelled.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupCapturaSeriesSalida : Popup
    {
        #region Atributos
        /// <summary>
        /// Set only by CerrarVentana. It decides whether the Closed handler hands back the
        /// selection or null.
        /// </summary>
        private bool _fueAceptar;
        private ListaArticuloIdentificado _serie;
        /// <summary>
        /// Starts as a JSON deep copy of the incoming list and is later replaced by the loaded list
        /// itself.
        /// </summary>
        private ListaArticuloIdentificado _serieOriginal;
        private decimal _cantidad;
        private long _idArticulo;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idCuentaInventario;
        private int _idUsuario;
        private bool _esProductoKit;
        /// <summary>
        /// Keeps the full list while the "only selected" filter shows a subset, so unchecking the
        /// filter can restore it.
        /// </summary>
        private ListaArticuloIdentificado tmpListaCompleta = new ListaArticuloIdentificado();
        private ListaArticuloIdentificado _listaApartadosMismoRenglon = new ListaArticuloIdentificado();
        #endregion

        #region Eventos
        public event EventHandler CerroVentana;
        #endregion

        #region Constructor
        public PopupCapturaSeriesSalida(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, ListaArticuloIdentificado serie, decimal cantidad, int idUsuario = 0, bool esProductoKit = false)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCuentaInventario = idCuentaInventario;
            _idArticulo = idArticulo;
            _idUsuario = idUsuario;
            _esProductoKit = esProductoKit;
            // Series are counted in whole units, so a fractional quantity is rounded up. For
            // example, 2.3 becomes 3 series to select.
            _cantidad = Math.Ceiling(cantidad);
            // A null input becomes an empty list, so later Count checks and the service call get a
            // list.
            if (serie == null)
            {
                serie = new ListaArticuloIdentificado();
            }
            _serie = serie;
            UpdateLayout();
            // Serializing to JSON and back gives a separate copy, so later flag changes on _serie
            // do not touch it.
            _serieOriginal = (ListaArticuloIdentificado)JsonManager.ConvertJsonToObject(typeof(ListaArticuloIdentificado), JsonManager.ConvertObjectToJSON(_serie));
            Loaded += new RoutedEventHandler(PopupCapturaSeriesSalida_Loaded);
        }
        #endregion

        #region Eventos
        private void PopupCapturaSeriesSalida_Loaded(object sender, RoutedEventArgs e)
        {
            txtBuscarSerie.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtBuscarSerie_CajaTexto_KeyDown);
            btnBuscar.Click += new RoutedEventHandler(btnBuscar_Click);
            chkSoloSeleccionados.Click += new EventHandler(chkSoloSeleccionados_Click);
            chkSeleccionarDeseleccionarTodo.Click += new EventHandler(chkSeleccionarDeseleccionarTodo_Click);
            btnAceptar.Boton_Click += (s, a) => { ValidarPantalla(); };
            btnCancelar.Boton_Click += (s, a) => { Close(); };
            txtASeleccionar.Text = _cantidad.ToString();
            Closed += new EventHandler(PopupCapturaSeriesSalida_Closed);
            // The fetch starts last, after every handler is attached and the target count is
            // shown.
            ObtenerListaSeriesDisponiblesParaSalida();
        }

        private void txtBuscarSerie_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                BuscarSerieSegunTexto();
            }
        }

        private void chkSoloSeleccionados_Click(object sender, EventArgs e)
        {
            // The filter shows only flagged rows. The previous source is kept in tmpListaCompleta
            // and put back when the box is unchecked.
            if (chkSoloSeleccionados.IsChecked == true)
            { 
                tmpListaCompleta = (ListaArticuloIdentificado)lstSeriesDisponibles.ItemsSource;
                int totalSel;
                ListaArticuloIdentificado seleccionados = (ListaArticuloIdentificado)lstSeriesDisponibles.ItemsSource;
                ObtenerListaSeleccionados(out totalSel, out seleccionados);
                lstSeriesDisponibles.ItemsSource = seleccionados;
            }
            else
            {
                lstSeriesDisponibles.ItemsSource = tmpListaCompleta;
            }
        }

        private void btnBuscar_Click(object sender, RoutedEventArgs e)
        {
            BuscarSerieSegunTexto();
        }

        /// <summary>
        /// Selects the first row whose Serie contains the trimmed search text as a case-sensitive
        /// substring. If no row matches, indexItem stays 0 and the first row is selected. An empty
        /// list leaves the selection unchanged.
        /// </summary>
        private void BuscarSerieSegunTexto()
        {
            int indexItem = 0;
            ListaArticuloIdentificado totalSel = (ListaArticuloIdentificado)lstSeriesDisponibles.ItemsSource;
            if (totalSel.Count > 0)
            {
                for (int i = 0; i < totalSel.Count; i++)
                {
                    if (totalSel[i].Serie != null && totalSel[i].Serie.IndexOf(txtBuscarSerie.Valor.Trim()) >= 0)
                    {
                        indexItem = i;
                        break;
                    }
                }

                if (indexItem >= 0)
                {
                    lstSeriesDisponibles.SelectedIndex = indexItem;
                }
            }
        }

        /// <summary>
        /// The accepted list, or null on cancel, is passed as the event's sender, so subscribers
        /// must cast sender to read the result.
        /// </summary>
        private void PopupCapturaSeriesSalida_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                ListaArticuloIdentificado seriesSeleccionadas = new ListaArticuloIdentificado();
                if (_fueAceptar) 
                { 
                    seriesSeleccionadas = _serie;
                }
                else
                {
                    seriesSeleccionadas = null;
                }
                
                CerroVentana(seriesSeleccionadas, new EventArgs());
            }
        }

        /// <summary>
        /// Tab flips the selected row's flag. The recount may flip it back when the limit is
        /// exceeded.
        /// </summary>
        private void lstSeriesDisponibles_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Tab) && lstSeriesDisponibles.SelectedItem != null)
            {
                if (((ArticuloIdentificado)lstSeriesDisponibles.SelectedItem).SalidaAplicada == false)
                {
                    ((ArticuloIdentificado)lstSeriesDisponibles.SelectedItem).SalidaAplicada = true;
                    VerificarCantidadSeleccionada(lstSeriesDisponibles.SelectedIndex);
                }
                else
                {
                    ((ArticuloIdentificado)lstSeriesDisponibles.SelectedItem).SalidaAplicada = false;
                    VerificarCantidadSeleccionada(lstSeriesDisponibles.SelectedIndex);
                }
            }
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            CheckBox ch = (CheckBox)sender;
            
            // The row index is parsed from the first child of the checkbox's parent Grid. The item
            // template must therefore keep that TextBlock first and holding a numeric index, or
            // int.Parse throws.
            lstSeriesDisponibles.SeleccionarItem(int.Parse(((TextBlock)((Grid)ch.Parent).Children[0]).Text));
            VerificarCantidadSeleccionada(lstSeriesDisponibles.SelectedIndex);
        }


        #region Check Todas/Ninguna
        /// <summary>
        /// Resets the source to _serie, which drops any "only selected" filter, before setting
        /// every row's flag and the label of the opposite action.
        /// </summary>
        private void chkSeleccionarDeseleccionarTodo_Click(object sender, EventArgs e)
        {
            lstSeriesDisponibles.ItemsSource = _serie;
            if (chkSeleccionarDeseleccionarTodo.IsChecked == true)
            {
                tmpListaCompleta = (ListaArticuloIdentificado)lstSeriesDisponibles.ItemsSource;
                foreach (ArticuloIdentificado item in tmpListaCompleta)
                {
                    item.SalidaAplicada = true;
                }
                lstSeriesDisponibles.ItemsSource = tmpListaCompleta;
                VerificarCantidadSeleccionada();
                chkSeleccionarDeseleccionarTodo.Etiqueta = "  Deseleccionar Todas";
            }
            else
            {
                tmpListaCompleta = (ListaArticuloIdentificado)lstSeriesDisponibles.ItemsSource;
                foreach (ArticuloIdentificado item in tmpListaCompleta)
                {
                    item.SalidaAplicada = false;
                }
                lstSeriesDisponibles.ItemsSource = tmpListaCompleta;
                VerificarCantidadSeleccionada();
                chkSeleccionarDeseleccionarTodo.Etiqueta = "  Seleccionar Todas";
            }
        }
        #endregion
        #endregion

        #region Métodos
        private void CheckBox_GotFocus(object sender, RoutedEventArgs e)
        {

        }

        private void CheckBox_LostFocus(object sender, RoutedEventArgs e)
        {
            VerificarCantidadSeleccionada(lstSeriesDisponibles.SelectedIndex);
        }

        /// <summary>
        /// Non-kit articles close only when exactly _cantidad rows are flagged. With _cantidad 3,
        /// flagging 3 rows closes the popup, while flagging 2 or 4 shows a warning and keeps it
        /// open. Kit products accept any nonzero count. With nothing flagged, the warning's
        /// callback selects the first row.
        /// </summary>
        private void ValidarPantalla()
        {
            int totalSel;
            ListaArticuloIdentificado seriesSeleccionadas;
            ObtenerListaSeleccionados(out totalSel, out seriesSeleccionadas);
            if (totalSel > 0)
            {
                if (!_esProductoKit)
                {
                    if (totalSel != _cantidad)
                    {
                        if (totalSel > _cantidad)
                        {
                            CajaAlerta.Mostrar("El número de series seleccionadas supera la cantidad capturada en el detalle, número de series permitidas = " + int.Parse(_cantidad.ToString()), enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarSiNoCancelar, (s, a) => { //Aceptar
                            });
                        }
                        else if (totalSel < _cantidad)
                        {
                            CajaAlerta.Mostrar("El número de series seleccionadas es menor que la cantidad capturada en el detalle, número de series permitidas = " + int.Parse(_cantidad.ToString()), enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarSiNoCancelar, (s, a) => { //Aceptar
                            });
                        }
                    }
                    else
                    {
                        _serie = seriesSeleccionadas;
                        CerrarVentana();
                    }
                }
                else
                {
                    _serie = seriesSeleccionadas;
                    CerrarVentana();
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe de seleccionar Series.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarSiNoCancelar, (s, a) => { //Aceptar
                    if (lstSeriesDisponibles.Items.Count > 0)
                    {
                        lstSeriesDisponibles.SelectedIndex = 0;
                    }
                });
            }
        }

        /// <summary>
        /// Reads the list currently shown, so under the "only selected" filter it walks the already
        /// filtered rows. The result is the same because those rows are exactly the flagged ones.
        /// </summary>
        private void ObtenerListaSeleccionados(out int totalSelecionados, out ListaArticuloIdentificado aidSeleccionados)
        {
            totalSelecionados = 0;
            aidSeleccionados = new ListaArticuloIdentificado();
            foreach (ArticuloIdentificado item in lstSeriesDisponibles.ItemsSource)
            {
                if (item.SalidaAplicada)
                {
                    aidSeleccionados.Add(item);
                }
            }
            totalSelecionados = aidSeleccionados.Count();
        }

        private void CerrarVentana()
        {
            _fueAceptar = true;
            Close();
        }

        /// <summary>
        /// Counts the flagged rows in the shown list. For non-kit products, going over _cantidad
        /// shows an alert and unflags the row at itemSel, which defaults to the current selection.
        /// For example, flagging a fourth row when _cantidad is 3 reverts that row and displays 3.
        /// With no selection (-1), nothing is unflagged. Kit products are never capped.
        /// </summary>
        private void VerificarCantidadSeleccionada(int itemSel = -1)
        {
            if (itemSel == -1)
            {
                itemSel = lstSeriesDisponibles.SelectedIndex;
            }
            ListaArticuloIdentificado lista = (ListaArticuloIdentificado)lstSeriesDisponibles.ItemsSource;

            int totalSel = lista.Count(p => p.SalidaAplicada);
            if (!_esProductoKit)
            {
                if (totalSel > _cantidad)
                {
                    CajaAlerta.Mostrar("Ha excedido la cantidad permitida de Series seleccionadas", enumTipoAlerta.Exclamativo);
                    if (itemSel >= 0)
                    {
                        ((ListaArticuloIdentificado)lstSeriesDisponibles.ItemsSource)[itemSel].SalidaAplicada = false;
                        totalSel -= 1;
                    }
                }
            }
            txtSeleccionados.Text = totalSel.ToString();
        }

        /// <summary>
        /// The service call is asynchronous, and the callback receives the loaded list as senders.
        /// The busy indicator stays on until that callback runs.
        /// </summary>
        private void ObtenerListaSeriesDisponiblesParaSalida()
        {
            ListaArticuloIdentificado listaSeries = new ListaArticuloIdentificado();
            busy_salidas_series.IsBusy = true;
            bool mandarFoco = true;
            ServiciosSerieArticuloProceso.ObtenerListadeSeriesDisponiblesporArticulo(_idEmpresa, _idSucursal, _idCuentaInventario, _idArticulo, _idUsuario, _serie, (senders, argss) =>
            {
                listaSeries = (ListaArticuloIdentificado)senders;
                int cont = 0;
                if (listaSeries.Count > 0)
                {
                    // A loaded row is flagged when any incoming series has the same Id, so earlier
                    // choices reappear checked.
                    if (_serie.Count > 0)
                    {
                        foreach (ArticuloIdentificado articuloSel in _serie)
                        {
                            cont = 0;
                            foreach (ArticuloIdentificado articuloDisponible in listaSeries)
                            {
                                listaSeries[cont].Orden = cont;
                                if (articuloSel.Id == articuloDisponible.Id)
                                {
                                    listaSeries[cont].SalidaAplicada = true;
                                }
                                cont += 1;
                            }
                        }
                    }
                    // Every row's Orden is set to its position in the loaded list, 0 to Count−1.
                    cont = 0;
                    foreach (ArticuloIdentificado item in listaSeries)
                    {
                        listaSeries[cont].Orden = cont;
                        cont += 1;
                    }
                    // From here on, the loaded list replaces the caller's list as the working
                    // selection source.
                    _serie = listaSeries;
                    _serieOriginal = _serie;
                    // When there is one series and the quantity is 1, that series is flagged
                    // automatically, focus goes to Aceptar and the counter is refreshed. In every
                    // other case, focus goes to the search box.
                    if (listaSeries.Count == 1 && _cantidad == 1)
                    {
                        listaSeries[0].SalidaAplicada = true;
                        mandarFoco = false;
                    }

                    lstSeriesDisponibles.ItemsSource =  _serie;
                    busy_salidas_series.IsBusy = false;
                    if (mandarFoco != true)
                    {
                        btnAceptar.Foco();
                        VerificarCantidadSeleccionada();
                    }
                }
                else
                {
                    // With no series available, an empty list is shown, so every later Count and
                    // foreach still has a list to work on.
                    _serie = new ListaArticuloIdentificado();
                    _serieOriginal = _serie;
                    lstSeriesDisponibles.ItemsSource = _serie;
                    busy_salidas_series.IsBusy = false;
                }

                if (mandarFoco == true)
                {
                    txtBuscarSerie.Foco();
                }
            });
        }
        #endregion

    }
}
