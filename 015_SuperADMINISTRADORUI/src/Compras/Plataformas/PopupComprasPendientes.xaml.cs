/*
 * Shows the pending purchases for one company, branch, document type and series, and lets the user
 * tick which ones to send. The rows are fetched from the server when the popup loads, and again
 * whenever chkTodosBuscar is clicked. The popup reports back through CerroVentana: the sender is a
 * ListaCompra holding the ticked rows on accept, or null on cancel or when the server finds
 * nothing. The four filter fields are set once in the constructor and sent with every request,
 * together with the current state of chkTodosBuscar.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using BaseService = VelleLio.Silverlight.Base;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras.Plataformas
{
    public partial class PopupComprasPendientes : Popup
    {
        /// <summary>
        /// Subscribers get the outcome in the sender argument, not in the EventArgs: a ListaCompra
        /// on accept, or null otherwise.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// Filter values, fixed at construction, that ObtenerComprasPendientes sends on every
        /// request.
        /// </summary>
        int _idTipoComprobante = 0;
        int _idEmpresa = 0;
        int _idSucursal = 0;
        string _serie = "";
        public PopupComprasPendientes(int idEmpresa, int idSucursal, int idTipoComprobante, string serie)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupFacturasParciales_Loaded);
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;
            this._idTipoComprobante = idTipoComprobante;
            this._serie = serie;
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            // Tells the grid its row and list types, so ObtenerListaDatos returns a ListaCompra of
            // Compra items that the handlers below can cast.
            gridAnticipos.TipoEntidadCaptura = typeof(Compra);
            gridAnticipos.TipoEntidadCapturaLista = typeof(ListaCompra);


            chkNinguno.Click += new EventHandler(chkNinguno_Click);
            chkTodos.Click += new EventHandler(chkTodos_Click);
            chkTodosBuscar.Click += new EventHandler(chkTodosBuscar_Click);
        }





        /// <summary>
        /// Re-queries the server with the new checkbox state, and the result replaces the grid
        /// contents.
        /// </summary>
        void chkTodosBuscar_Click(object sender, EventArgs e)
        {
            ObtenerComprasPendientes();
        }

        /// <summary>
        /// chkTodos and chkNinguno behave like a radio pair: ticking one clears the other and sets
        /// every row's flag. A click that would untick it is reverted, so the box stays checked.
        /// </summary>
        void chkTodos_Click(object sender, EventArgs e)
        {
            if (chkTodos.IsChecked)
            {
                chkNinguno.IsChecked = false;
                ListaCompra listaCuentas = gridAnticipos.ObtenerListaDatos();

                foreach (Compra item in listaCuentas)
                    item.Seleccionado = true;

                // Assigning the list back to FuenteDatos refreshes the grid, so the changed
                // Seleccionado flags become visible.
                gridAnticipos.FuenteDatos = listaCuentas;
            }
            else
                chkTodos.IsChecked = true;
        }

        void chkNinguno_Click(object sender, EventArgs e)
        {
            if (chkNinguno.IsChecked)
            {
                chkTodos.IsChecked = false;
                ListaCompra listaCuentas = gridAnticipos.ObtenerListaDatos();

                foreach (Compra item in listaCuentas)
                    item.Seleccionado = false;

                gridAnticipos.FuenteDatos = listaCuentas;
            }
            else
                chkNinguno.IsChecked = true;
        }

        /// <summary>
        /// Copies only the ticked rows into a new list. For example, 5 rows with 2 ticked send a
        /// list of 2 and close the popup. With 0 ticked, a warning is shown and the popup stays
        /// open.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            ListaCompra nuevaLista = new ListaCompra();
            foreach (Compra itemx in gridAnticipos.ObtenerListaDatos())
            {
                if (itemx.Seleccionado)
                    nuevaLista.Add(itemx);
            }

            if (nuevaLista.Count > 0)
            {
                CerroVentana(nuevaLista, new EventArgs());
                this.Close();
            }
            else
            {
                CajaAlerta.Mostrar("Debe de seleccionar por lo menos un Comprobante a envíar.",
                                            enumTipoAlerta.Aviso,
                                            enumTipoSecuenciaBotones.BotonAceptar,
                                            null);
            }

        }



        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            CerroVentana(null, new EventArgs());
        }


        /// <summary>
        /// Turns on the busy indicator before the first fetch, and the response callback turns it
        /// off.
        /// </summary>
        void PopupFacturasParciales_Loaded(object sender, RoutedEventArgs e)
        {
            busy.IsBusy = true;
            ObtenerComprasPendientes();
        }


        /// <summary>
        /// Posts the filters to Ventas/ObtenerComprasPendientes, then Base64-decodes the response
        /// and deserializes the JSON into a ListaCompra. An empty result shows an information
        /// alert, and its button closes the popup and raises CerroVentana with null.
        /// </summary>
        private void ObtenerComprasPendientes()
        {
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Ventas/ObtenerComprasPendientes",
                Params = new Dictionary<string, object>
                    {
                        {"idEmpresa",  _idEmpresa},
                        {"idSucursal",  _idSucursal},
                        {"idTipoDocto",  _idTipoComprobante},
                        {"serie",  _serie},
                        {"todos",chkTodosBuscar.IsChecked},
                    },

                AjaxResponse = ((s, a) =>
                {
                    busy.IsBusy = false;
                    ListaCompra lista = (ListaCompra)BaseService.JsonManager.ConvertJsonToObject(typeof(ListaCompra), VelleLio.Base.Security.EncryptionHelper.Base64Decode(a.Result));
                    
                    if (lista.Count == 0)
                    {
                        CajaAlerta.Mostrar("No se encontraron Compras para envío en Plataforma.",
                                                           enumTipoAlerta.Informacion,
                                                           enumTipoSecuenciaBotones.BotonAceptar,
                                                           (ss, aa) => { this.Close(); CerroVentana(null, new EventArgs()); });
                    }
                    else
                    {
                        // Setting the data source here replaces the previous rows, including any
                        // ticks the user made.
                        gridAnticipos.FuenteDatos = lista;
                    }


                    
                })

            }.Request();
        }


    }
}
