/*
 * Shows a list of warehouse stock entries in a grid, preselects the row whose warehouse Id matches
 * the given inventory account id, and reports the chosen entry to the owner through CerroVentana.
 * The grid handlers and the Closed handler are attached only once the popup has loaded, and then
 * the grid gets its data and a row is selected. Enter, or a row click with value 2, sets
 * _fueAceptar and closes the popup. On close that flag decides whether the selected item or null
 * is passed as the event sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteCuentasInventarioAlmacen : Popup
    {
        public event EventHandler CerroVentana;

        #region Campos
        private ListaAlmacenExistencia _almacenes;
        /// <summary>
        /// Set only by the accepting actions just before Close, and read by the Closed handler to
        /// choose between sending the selected item or null.
        /// </summary>
        private bool _fueAceptar;
        private int _idCuentaInventarioArticulo;
        #endregion

        #region Constructor
        public PopupComprobanteCuentasInventarioAlmacen(ListaAlmacenExistencia almacenes, int idCuentaInventarioArticulo)
        {
            InitializeComponent();

            _almacenes = almacenes;
            _idCuentaInventarioArticulo = idCuentaInventarioArticulo;
            Loaded += new RoutedEventHandler(this.PopupComprobanteCuentasInventarioAlmacen_Loaded);
        }
        #endregion

        #region Eventos
        /// <summary>
        /// If accepted with a row selected (index above zero), subscribers get the selected item as
        /// sender. If accepted with no selection, an alert is shown and no event is raised.
        /// Otherwise subscribers get null.
        /// </summary>
        private void PopupComprobanteCuentasInventarioAlmacen_Closed(object sender, EventArgs e)
        {
            if (_fueAceptar)
            {
                if (gridAlmacenes.IndiceSeleccionado > 0)
                {
                    if (CerroVentana != null)
                        this.CerroVentana(gridAlmacenes.ItemSeleccionado, new EventArgs());
                }
                else
                {
                    this.EnviarMensajeObligatorio("Cuenta de Inventario");
                    return;
                }
            }
            else if (CerroVentana != null)
                this.CerroVentana(null, new EventArgs());
        }

        private void PopupComprobanteCuentasInventarioAlmacen_Loaded(object sender, RoutedEventArgs e)
        {
            Closed += new EventHandler(this.PopupComprobanteCuentasInventarioAlmacen_Closed);
            gridAlmacenes.GridKeydown += new EventHandler(gridAlmacenes_GridKeydown);
            gridAlmacenes.RenglonClic += new EventHandler(gridAlmacenes_RenglonClic);

            // Data is assigned before SeleccionarCuentaInventarioArticulo runs, so the row index
            // it computes refers to loaded rows.
            gridAlmacenes.FuenteDatos = _almacenes;

            SeleccionarCuentaInventarioArticulo();
        }

        private void gridAlmacenes_GridKeydown(object sender, EventArgs e)
        {
            // The grid passes the pressed key as the sender, so it is cast to Key here.
            if (((Key)sender).Equals(System.Windows.Input.Key.Enter))
            {
                if (gridAlmacenes.IndiceSeleccionado > 0)
                {
                    _fueAceptar = true;
                    Close();
                }
                else
                {
                    this.EnviarMensajeObligatorio("Cuenta de Inventario");
                    return;
                }
            }
            else if (((Key)sender).Equals(Key.Escape))
            {
                // Escape closes only when no row is selected (index zero). With a selection it
                // does nothing here, and a close from Escape never counts as accepted.
                if (gridAlmacenes.IndiceSeleccionado == 0)
                    Close();
            }


        }

        private void gridAlmacenes_RenglonClic(object sender, EventArgs e)
        {
            // The grid passes an integer as the sender, and only the value 2 accepts and closes.
            int indice = (int)sender;

            if (indice == 2)
            {
                _fueAceptar = true;
                Close();
            }
        }
        #endregion

        #region Metodos
        private void SeleccionarCuentaInventarioArticulo()
        {
            // Ids of zero or below skip the search and select row 1.
            if (_idCuentaInventarioArticulo > 0)
            {
                // Grid rows are counted from 1, and the loop adds one for each non-matching item.
                // A match on the third item gives index 3, and no match leaves the item count plus
                // one.
                int indiceGrid = 1;

                foreach (AlmacenExistencia item in _almacenes)
                {
                    if (item.Almacen.Id.Equals(this._idCuentaInventarioArticulo))
                        break;
                    else
                        indiceGrid++;
                }

                gridAlmacenes.SeleccionarRenglon(indiceGrid, false, false, false, false, true, false);
            }
            else
                gridAlmacenes.SeleccionarRenglon(1, false, false, false, false, true, false);
        }

        private void EnviarMensajeObligatorio(string nombreCampoSinArroba)
        {
            CajaAlerta.Mostrar(
                        "Debe de seleccionar una " + nombreCampoSinArroba + ".",
                        enumTipoAlerta.Error,
                        enumTipoSecuenciaBotones.Aceptar,
                        (object caja, EventArgs valores) =>
                        {
                            // After the alert is dismissed, row 1 is selected again.
                            gridAlmacenes.SeleccionarRenglon(1, false, false, false, false, true, false);
                        },
                        String.Empty, "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
        }
        #endregion
    }
}
