/*
 * Captures serial numbers and customs data for one purchase detail line and returns them through
 * CerroVentana. The constructor stores the caller's list, rounds the quantity up into the grid's
 * row limit and keeps a JSON deep copy. Loaded wires the buttons and the grid, then prefills the
 * customs fields from that copy. Accepting runs ValidarPantalla, which drops blank serials and
 * checks the count against the quantity before CerrarVentana sets _fueAceptar and closes. The
 * Closed handler reads that flag to pass either the captured list or null as the event sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using C1.Silverlight;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupCapturaSeriesPedimento : Popup
    {
        #region Atributos
        /// <summary>
        /// Set only by CerrarVentana before closing; the Closed handler uses it to tell an accepted
        /// capture from a cancel or any other close.
        /// </summary>
        bool _fueAceptar;
        bool _manejaSerie;
        bool _manejaInfoAduanera;
        SuperADMINISTRADOR.UI.Core.ListaCompraDetalleSeriePedimento _serie;
        /// <summary>
        /// Deep copy of the incoming list, independent of any later edits made through _serie.
        /// </summary>
        SuperADMINISTRADOR.UI.Core.ListaCompraDetalleSeriePedimento _serieOriginal;
        /// <summary>
        /// Quantity from the detail line, rounded up; it is the grid's row limit and the count that
        /// ValidarPantalla requires.
        /// </summary>
        decimal _cantidad;
        bool _esCompra;
        /// <summary>
        /// Mirrors the fetched setting; true lets the first grid column accept repeated values.
        /// </summary>
        bool _repetirSeries;
        int _idEmpresa;
        int _idSucursal;
        #endregion
        #region Eventos
        /// <summary>
        /// Evento
        /// </summary>
        public event EventHandler CerroVentana;
        #endregion
        #region Propiedades
        /// <summary>
        /// Both properties look up a containing element of the named type through
        /// AdministradorPersistencia.ObtenerPadre on each access.
        /// </summary>
        PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Inicializa una nueva instancia de la clase PopupCapturaSeriesPedimento.
        /// </summary>
        public PopupCapturaSeriesPedimento(ListaCompraDetalleSeriePedimento serie, bool manejaSerie, bool manejaInfoAduanera, decimal cantidad, bool esCompra = false, int idEmpresa=0, int idSucursal=0)
        {
            InitializeComponent();
            _serie = serie;
            _esCompra = esCompra;
            _manejaSerie = manejaSerie;
            _manejaInfoAduanera = manejaInfoAduanera;
            // Ceiling lets a fractional quantity still get enough rows, e.g. 1.2 gives a limit of
            // 2 rows.
            _cantidad = decimal.Ceiling(cantidad);
            gridSeries.MaximoRenglones = (int)_cantidad;
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            if (!manejaInfoAduanera)
            {
                txtFechaPedimento.Habilitar = false;
                txtAduana.Habilitar = false;
                txtPedimento.Habilitar = false;
            }

            // The setting arrives in a callback. An empty value leaves the first column's
            // uniqueness as the grid had it; otherwise the string is parsed as a boolean and Unico
            // is set to its opposite.
            ServiciosArticulo.ObtenerValorXCampo(_idEmpresa, _idSucursal, "DiversosInventariosPermitirNumerosdeSerieRepetidos", (send, args) =>
                {
                    if (!String.IsNullOrEmpty(send.ToString()))
                    {
                        _repetirSeries = Convert.ToBoolean(send.ToString());
                        if (_repetirSeries)
                        {
                            gridSeries.Columnas[0].Unico = false;
                        }
                        else
                            gridSeries.Columnas[0].Unico = true;
                    }
                }, false);

            if (!_manejaSerie)
            {
                gridSeries.Habilitar = false;
            }
            UpdateLayout();
            
            // A null list is replaced by an empty one so the JSON copy below and the grid binding
            // in Loaded always have an instance.
            if (_serie == null)
            {
                _serie = new ListaCompraDetalleSeriePedimento();
            }

            // Serializing and deserializing builds new objects, so _serieOriginal shares no rows
            // with _serie.
            _serieOriginal = (ListaCompraDetalleSeriePedimento)JsonManager.ConvertJsonToObject(typeof(ListaCompraDetalleSeriePedimento), JsonManager.ConvertObjectToJSON(_serie));
            Loaded += PopupCapturaSeriesPedimento_Loaded;
        }
        #endregion
        #region Eventos
        private void PopupCapturaSeriesPedimento_Loaded(object sender, RoutedEventArgs e)
        {
            btnAceptar.Boton_Click += (s, a) =>
            {
                ValidarPantalla();
            };
            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };

            // Marking the press as handled stops it from bubbling to parent elements; the range
            // window opens on the button release instead.
            btnSeriesRango.MouseLeftButtonDown += ((s, a) =>
                {
                    a.Handled = true;
                });

            btnSeriesRango.MouseLeftButtonUp += ((s, a) =>
                {
                    MostrarVentanaRangos();
                });

            // Tells the grid which row and list types to create while editing, which the code
            // relies on when it later casts the grid's data to ListaCompraDetalleSeriePedimento.
            gridSeries.TipoEntidadCaptura = typeof(CompraDetalleSeriePedimento);
            gridSeries.TipoEntidadCapturaLista = typeof(ListaCompraDetalleSeriePedimento);
            gridSeries.FinEdicionRenglon += new EventHandler(gridSeries_FinEdicionRenglon);

            // The busy indicator stays on until the pedimento lookup calls back; only then does
            // txtNumPedimento get focus.
            txtNumPedimento.ObtenerPedimentos(new EventHandler(delegate(object s, EventArgs a)
            {
                busy_compras_series.IsBusy = false;
                txtNumPedimento.Foco(100);
            }));

            // Same lookup as in the constructor; whichever callback runs last decides the column's
            // uniqueness.
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(_idEmpresa, _idSucursal, "DiversosInventariosPermitirNumerosdeSerieRepetidos", (send, args) =>
            {
                if (!String.IsNullOrEmpty(send.ToString()))
                {
                    _repetirSeries = Convert.ToBoolean(send.ToString());
                    if (_repetirSeries)
                    {
                        gridSeries.Columnas[0].Unico = false;
                    }
                    else
                        gridSeries.Columnas[0].Unico = true;
                }
            }, false);

            // In a purchase the customs fields and their group are hidden, but _manejaInfoAduanera
            // alone still decides whether they are validated and copied onto the rows.
            if (_esCompra)
            {
                txtPedimento.Visibility = Visibility.Collapsed;
                txtAduana.Visibility = Visibility.Collapsed;
                txtAgenciaAduanal.Visibility = Visibility.Collapsed;
                txtFechaPedimento.Visibility = Visibility.Collapsed;
                flstInfoAduanera.Visibility = Visibility.Collapsed;
            }

            // The grid is bound to the caller's list itself only when serials are handled;
            // otherwise it has no source and was disabled in the constructor.
            if (_manejaSerie)
            {
                gridSeries.FuenteDatos = _serie;
            }

            // Customs data is stored on every row but shown once, so the first row of the copy
            // supplies the fields; a null or empty agency becomes an empty string.
            if (_serieOriginal != null && _serieOriginal.Count > 0)
            {
                if (_manejaInfoAduanera)
                {
                    txtFechaPedimento.Fecha = _serieOriginal[0].FechaPedimento;
                    txtAduana.Text = _serieOriginal[0].Aduana;
                    if (!String.IsNullOrEmpty(_serieOriginal[0].AgenciaAduanal))
                    {
                        txtAgenciaAduanal.Text = _serieOriginal[0].AgenciaAduanal;
                    }
                    else
                    {
                        txtAgenciaAduanal.Text = "";
                    }

                    txtNumPedimento.Text = _serieOriginal[0].NumeroPedimento;
                }
            }
            
            gridSeries.Foco(150);
            // The Closed handler builds the result passed to CerroVentana.
            this.Closed += new EventHandler(PopupCapturaSeriesPedimento_Closed);
        }

        /// <summary>
        /// Each row is compared only with the row before it, so A, A triggers the warning while A,
        /// B, A does not. The value S/N may repeat, and a pair where both are empty is skipped.
        /// Each repeated pair shows its own alert, and dismissing it restarts editing at row 1.
        /// </summary>
        private void gridSeries_FinEdicionRenglon(object sender, EventArgs e)
        {
            var registros = (ListaCompraDetalleSeriePedimento)gridSeries.FuenteDatos;
            var ant = "";
            foreach (var registro in registros)
            {
                if (!String.IsNullOrEmpty(ant) || !String.IsNullOrEmpty(registro.Serie))
                {

                    if (ant == registro.Serie && registro.Serie != "S/N")
                    {
                        CajaAlerta.Mostrar("Esta Capturando un Número de Serie Repetido, favor de verificar y corregir", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate(object ss, EventArgs aa)
                        {
                            gridSeries.IniciarEdicion(1);
                            gridSeries.Foco(150);
                        }));
                    }
                    
                }
                ant = registro.Serie;
            }
            // When the selected index reaches the row limit, focus moves on to txtPedimento if it
            // is enabled, otherwise to the accept button.
            if (gridSeries.IndiceSeleccionado.Equals(gridSeries.MaximoRenglones))
            {
                if (txtPedimento.Habilitar)
                {
                    txtPedimento.Foco();
                }
                else
                {
                    btnAceptar.Foco();
                }
            }
        }
        /// <summary>
        /// Opens PopupGenerarSeriesPorRango with the rounded quantity; when that window closes, a
        /// null sender restarts editing at row 1.
        /// </summary>
        private void MostrarVentanaRangos()
        {
            if (_manejaSerie)
            {
                var popUpRangos = new PopupGenerarSeriesPorRango(int.Parse(_cantidad.ToString()));
                popUpRangos.CerroVentana += new EventHandler(delegate(object a, EventArgs b)
                {
                    if (a == null)
                    {
                        gridSeries.IniciarEdicion(1);
                    }
                    else
                    {
                        // A sender whose type is ListaArticuloIdentificado is ignored; any other
                        // non-null sender is cast and becomes the grid's new source.
                        if (a.GetType().ToString() != "SuperADMINISTRADOR.UI.Core.ListaArticuloIdentificado")
                        {
                            gridSeries.FuenteDatos = (ListaCompraDetalleSeriePedimento)a;
                            txtPedimento.Foco();
                        }
                    }
                });

                popUpRangos.Show();
            }
            else
            {
                CajaAlerta.Mostrar("El Artículo/Servicio no maneja Números de Serie.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate(object s, EventArgs a)
                {
                    btnAceptar.Foco();
                }));
            }
        }

        /// <summary>
        /// With serials handled, blank rows are dropped and the grid is rebound to the rest before
        /// counting, and the grid total is reduced by one before comparing. For _cantidad 3, a
        /// total of 4 closes, after the three customs fields pass their required checks when
        /// customs data is handled. A total of 1 or less asks for serials. Any other total shows
        /// the over or under message when the filtered count also differs from _cantidad.
        /// </summary>
        private void ValidarPantalla()
        {
            if (_manejaSerie)
            {
                var serieTemp = new ListaCompraDetalleSeriePedimento();
                var lista = (ListaCompraDetalleSeriePedimento)gridSeries.ObtenerListaDatos();
                foreach (var item in lista)
                {
                    if (!String.IsNullOrEmpty(item.Serie))
                        serieTemp.Add(item);
                }

                gridSeries.FuenteDatos = serieTemp;

                if (gridSeries.ObtenerTotalRegistros() - 1 > 0)
                {
                    if (gridSeries.ObtenerTotalRegistros() - 1 == _cantidad)
                    {
                        if (_manejaInfoAduanera)
                        {
                            if (txtNumPedimento.ValidarObligatorio() && txtAduana.ValidarObligatorio() && txtFechaPedimento.ValidarObligatorio())
                                CerrarVentana();
                        }
                        else
                        {
                            CerrarVentana();
                            return;
                        }
                    }
                    else if ((serieTemp).Count != _cantidad)
                    {
                        EnviarMensajeExcedido();
                        return;
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe de indicar las Series.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate(object s, EventArgs a)
                    {
                        gridSeries.IniciarEdicion(1);

                    }));
                    return;
                }
            }
            else
            {
                // Without serials only the three customs fields are checked.
                if (txtNumPedimento.ValidarObligatorio() && txtAduana.ValidarObligatorio() && txtFechaPedimento.ValidarObligatorio())
                    CerrarVentana();
            }
        }

        /// <summary>
        /// Picks the message by comparing the grid's row count with _cantidad: more rows gives the
        /// over-limit text, anything else the under-limit text. The optional handler runs after the
        /// alert is dismissed, with a null sender.
        /// </summary>
        private void EnviarMensajeExcedido(EventHandler handler = null)
        {
            if (((ListaCompraDetalleSeriePedimento)gridSeries.ObtenerListaDatos()).Count > _cantidad)
            {
                var mensaje = "El número de series capturadas supera la cantidad capturada en el detalle, número de series permitidas = " + int.Parse(_cantidad.ToString());

                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate(object s, EventArgs a)
                {
                    if (handler != null)
                        handler(null, new EventArgs());
                }));
            }
            else
            {
                var mensaje = "El número de series capturadas es menor que la cantidad capturada en el detalle, número de series permitidas = " + int.Parse(_cantidad.ToString());

                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate(object s, EventArgs a)
                {
                    if (handler != null)
                        handler(null, new EventArgs());
                }));
            }
        }

        private void CerrarVentana()
        {
            // The flag must be set before Close, because the Closed handler reads it to decide
            // what to return.
            _fueAceptar = true;
            this.Close();
        }
        
        /// <summary>
        /// Does nothing without subscribers. On accept the result is the grid's rows, or one empty
        /// row when serials are not handled so the customs data still has a carrier. The list
        /// travels as the event's sender, and a cancel sends null.
        /// </summary>
        private void PopupCapturaSeriesPedimento_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                ListaCompraDetalleSeriePedimento serie = new ListaCompraDetalleSeriePedimento();
                if (_fueAceptar)
                {
                    if (_manejaSerie)
                    {
                        serie = gridSeries.ObtenerListaDatos();
                    }
                    else
                    {
                        serie.Add(new CompraDetalleSeriePedimento());
                    }

                    if (_manejaInfoAduanera)
                    {
                        foreach (var item in serie)
                        {
                            item.Aduana = txtAduana.Text;
                            item.AgenciaAduanal = txtAgenciaAduanal.Text;
                            // Every accepted path with customs data has passed
                            // txtFechaPedimento.ValidarObligatorio in ValidarPantalla before
                            // reaching here.
                            item.FechaPedimento = txtFechaPedimento.Fecha.Value;
                            item.NumeroPedimento = txtNumPedimento.Text;
                        }
                    }

                    CerroVentana(serie, new EventArgs());
                }
                else
                {
                    CerroVentana(null, new EventArgs());
                }
            }
        }
        #endregion
    }
}
