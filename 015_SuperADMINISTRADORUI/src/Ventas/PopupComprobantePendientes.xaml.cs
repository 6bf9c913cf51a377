/*
 * Shows a list of sale or purchase receipts still waiting to be saved, which are stored as JSON in
 * an isolated storage file. The user can pick one receipt, export the list, or remove entries from
 * it. The constructor checks the runtime type of the list to decide whether column 5 shows the
 * customer or the supplier RFC, and Loaded binds that list to the grid. Removing one row, or the
 * grid's own delete, rewrites the storage file from the rows left in the grid. Removing all of
 * them deletes the file and binds an empty list of the same kind. Picking a row passes the item to
 * Cerrar subscribers and closes the popup.
 */
using System;
using System.Windows;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobantePendientes : Popup
    {
        /// <summary>
        /// Exactly one of _ventas and _compras is set by the constructor, and Loaded and
        /// EliminarComprobantesPendientes use that to tell which kind of list is shown.
        /// </summary>
        private Core.ListaVenta _ventas;
        private Core.ListaCompra _compras;
        /// <summary>
        /// Isolated storage file that holds the pending list as JSON; every removal path reads or
        /// rewrites it.
        /// </summary>
        private string _nombreArchivo;
        /// <summary>
        /// When true, removing a single row needs a password popup to approve it first; _idSucursal
        /// is passed to that popup.
        /// </summary>
        private bool _autorizacionEliminar;
        private int _idSucursal;

        /// <summary>
        /// Raised with the selected grid item as sender just before the popup closes.
        /// </summary>
        public event EventHandler Cerrar;

        /// <summary>
        /// comprobantes must not be null, and its runtime type must be exactly ListaVenta or
        /// ListaCompra: any other type goes to the else branch and fails the ListaCompra cast.
        /// </summary>
        public PopupComprobantePendientes(object comprobantes, string nombreArchivo, bool autorizacionEliminar = false, int idSucursal = 0)
        {
            InitializeComponent();

            // Equals on the exact type means a subclass of ListaVenta would be treated as a
            // purchase list.
            if (comprobantes.GetType().Equals(typeof(Core.ListaVenta)))
            {
                _ventas = (Core.ListaVenta)comprobantes;
                gridVentas.Columnas[5].Encabezado = "R.F.C. Cliente";
                gridVentas.Columnas[5].Render = "Cliente.Rfc";
            }
            else
            {
                gridVentas.Columnas[5].Encabezado = "R.F.C. Proveedor";
                gridVentas.Columnas[5].Render = "Proveedor.Rfc";
                _compras = (Core.ListaCompra)comprobantes;
            }
            _nombreArchivo = nombreArchivo;
            _autorizacionEliminar = autorizacionEliminar;
            _idSucursal = idSucursal;

            // Binding the list to the grid is left to Loaded.
            Loaded += PopupComprobantePendientes_Loaded;

            gridVentas.RenglonClic += gridVentas_RenglonClic;

            gridVentas.DespuesEliminarRegistro += gridVentas_DespuesEliminarRegistro;

            gridVentas.ImagenCeldaClic += gridVentas_ImagenCeldaClic; 

            // Each button acts when the mouse is released; the press is marked handled so it does
            // not route further up the tree.
            btnExportar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };

            btnExportar.MouseLeftButtonUp += (s, a) =>
            {
                ExportarComprobantesPendientes();
            };

            btnEliminarTodos.MouseLeftButtonDown += (s, a) => { a.Handled = true; };

            btnEliminarTodos.MouseLeftButtonUp += (s, a) =>
            {
                EliminarComprobantesPendientes();
            };





        }

      
        /// <summary>
        /// Asks for confirmation and, on Yes, removes the clicked row; sender is passed on
        /// unchanged because EliminarRenglonPendiente reads the row number from it.
        /// </summary>
        private void gridVentas_ImagenCeldaClic(object sender, EventArgs e)
        {
            CajaAlerta.Mostrar("¿Esta seguro de eliminar el Comprobante de la lista de pendientes?", enumTipoAlerta.Pregunta,
                               enumTipoSecuenciaBotones.No_Si, delegate(Object s, EventArgs a)
                                   {
                                       if (((enumTipoBotonAlerta) s).Equals(enumTipoBotonAlerta.SI))
                                       {
                                           // With authorization required, the row is removed only
                                           // when the password popup reports true to CerroVentana;
                                           // a false result leaves the list as it was.
                                           if (_autorizacionEliminar)
                                           {
                                                gridVentas.PuedeEliminarRenglon = false;
                                                var contra = new PopupContrasenaMovimiento(_idSucursal,false,0,false);
                                                contra.CerroVentana += delegate(object mivalor, EventArgs mae)
                                                                           {
                                                                               bool respuesta = (bool) mivalor;
                                                                               if (respuesta)
                                                                               {
                                                                                   EliminarRenglonPendiente(sender);
                                                                               }
                                                                           };
                                                contra.Show();
                                           }
                                           else
                                               EliminarRenglonPendiente(sender);
                                       }
                                   });
        }

        /// <summary>
        /// Acts only when the grid passes 2 as sender and a row is selected; if nobody subscribed
        /// to Cerrar, the popup stays open.
        /// </summary>
        private void gridVentas_RenglonClic(object sender, EventArgs e)
        {
            if ((int) sender == 2)
            {
                if(gridVentas.ItemSeleccionado != null)
                {
                    if(Cerrar != null)
                    {
                        Cerrar(gridVentas.ItemSeleccionado, new EventArgs());

                        Close();
                    }
                } 
                 
            }
        }

        private void PopupComprobantePendientes_Loaded(object sender, RoutedEventArgs e)
        {
            // When neither list was given to the constructor, the grid stays unbound and the
            // empty-list label is shown.
            if (_ventas != null || _compras != null)
            {
                if (_ventas != null)
                {
                    gridVentas.FuenteDatos = _ventas;
                }
                else
                {
                    gridVentas.FuenteDatos = _compras;
                }
                // A bound but empty list also shows the label instead of focusing the grid.
                if (gridVentas.ObtenerTotalRegistros() > 0)
                {
                    gridVentas.Foco(150);
                }
                else
                {
                    lblEtiqueta.Visibility = Visibility.Visible;
                }
            }
            else
            {
                if (_compras == null)
                {
                    lblEtiqueta.Visibility = Visibility.Visible;
                }
            }
        }

        private void gridVentas_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            ActualizarListaComprobantesPendientes();
        }

        /// <summary>
        /// sender is expected to be an object array whose first element holds the 1-based row
        /// number; for example, a value of 3 removes grid index 2.
        /// </summary>
        private void EliminarRenglonPendiente(object sender)
        {
            int numero = int.Parse(((object[])sender)[0].ToString());

            gridVentas.EliminarRenglon(numero - 1, false, false, true);

            // The remaining rows are read back as a ListaVenta, written to the storage file in
            // place of the old content, and then bound again so grid and file match.
            Core.ListaVenta cola = gridVentas.ObtenerListaDatos();

            IsolatedStorage.BorrarArchivo(_nombreArchivo);

            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(cola), _nombreArchivo);

            gridVentas.FuenteDatos = cola;
        }

        /// <summary>
        /// Nothing happens on Yes when _nombreArchivo is null or empty, because the file delete and
        /// the grid reset are both inside that check; on No the grid gets focus back.
        /// </summary>
        private void EliminarComprobantesPendientes()
        {
            if (gridVentas.ObtenerTotalRegistros() > 0)
            {
                CajaAlerta.Mostrar("¿Esta seguro de eliminar todos los Comprobantes pendientes?", enumTipoAlerta.Pregunta,
                                    enumTipoSecuenciaBotones.No_Si, delegate(Object s, EventArgs a)
                                    {
                                        if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.SI))
                                        {
                                            if (!string.IsNullOrEmpty(_nombreArchivo))
                                            {
                                                IsolatedStorage.BorrarArchivo(_nombreArchivo);
                                                if (_ventas != null)
                                                {
                                                    gridVentas.FuenteDatos = new Core.ListaVenta();
                                                }
                                                else
                                                {
                                                    gridVentas.FuenteDatos = new Core.ListaCompra();
                                                }
                                            }
                                        }
                                        else
                                            gridVentas.Foco(150);
                                    });
            }
            else
            {
                CajaAlerta.Mostrar("No hay Comprobantes para eliminar.", enumTipoAlerta.Pregunta,
                                    enumTipoSecuenciaBotones.Aceptar);
            }
        }

        /// <summary>
        /// Runs after the grid deletes a row itself; with no rows left, the file is written with an
        /// empty string instead of an empty JSON list.
        /// </summary>
        private void ActualizarListaComprobantesPendientes()
        {
            object ventas = gridVentas.ObtenerListaDatos();
            if(gridVentas.ObtenerTotalRegistros() > 0)
            {
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ventas), _nombreArchivo);
            }
            else
            {
                IsolatedStorage.GrabarArchivo("", _nombreArchivo);
            }
        }

        /// <summary>
        /// Exports the grid rows under a fixed title, or warns when the grid is empty.
        /// </summary>
        private void ExportarComprobantesPendientes()
        {
            if (gridVentas.ObtenerTotalRegistros() > 0)
            {
                gridVentas.Exportar("Comprobantes pendientes de grabar");
            }
            else
            {
                CajaAlerta.Mostrar("No hay Comprobantes pendientes para exportar.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar);
            }
        }
    }
}
