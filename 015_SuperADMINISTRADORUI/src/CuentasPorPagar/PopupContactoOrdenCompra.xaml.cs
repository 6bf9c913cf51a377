/*
 * Shows a popup with an editable grid of purchase-order contacts, in one of two modes chosen by
 * esPantallaCompras. In the default mode the grid edits the list the caller passes in, and a
 * separate copy of it is kept for cancel. In the other mode the contacts of a supplier are loaded
 * from the server, rows can't be deleted, and accepting needs at least one checked row. On accept
 * the window closes and CerroVentana is raised with the contacts that have an email passed as
 * sender. On cancel EsCancelar is set and _original is passed instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupContactoOrdenCompra : Popup
    {
        /// <summary>
        /// Set from the esPantallaCompras argument; when true, ObtenerLista clears Proveedor and
        /// Prospecto on every contact it returns.
        /// </summary>
        bool _esPantallaVentas = false;
        bool _esCancelar = false;
        int _idProspecto;

        /// <summary>
        /// The cancel button sets this to true before CerroVentana is raised, so a handler can tell
        /// cancel from accept.
        /// </summary>
        public bool EsCancelar
        {
            get { return _esCancelar; }
            set { _esCancelar = value; }
        }

        public event EventHandler CerroVentana;

        /// <summary>
        /// Copy made by serializing the incoming list to JSON and reading it back, so later grid
        /// edits to lista don't reach it. It stays null unless a list was given in the default
        /// mode.
        /// </summary>
        ListaContactoOrdenCompra _original;
        public PopupContactoOrdenCompra(SuperADMINISTRADOR.UI.Core.ListaContactoOrdenCompra lista, bool esPantallaCompras = false, int idProveedor = 0, int idProspecto = 0)
        {
            InitializeComponent();

            _esPantallaVentas = esPantallaCompras;
            _idProspecto = idProspecto;

            // In the default mode the check column (column 0) is disabled and given zero width,
            // editing starts at column 1, and the grid is initialized again so these settings take
            // effect.
            if (!esPantallaCompras)
            {
                gridDetalle.Columnas[0].HabilitarColumnaCheck = false;
                gridDetalle.Columnas[0].Width = 0;
                gridDetalle.IndiceColumnaPrimerEditor = 1;
                gridDetalle.IniciarGrid();
            }
            gridDetalle.TipoEntidadCaptura = typeof(ContactoOrdenCompra);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaContactoOrdenCompra);

            if (!esPantallaCompras)
            {
                if (lista != null)
                {
                    _original = (ListaContactoOrdenCompra)JsonManager.ConvertJsonToObject(typeof(ListaContactoOrdenCompra), JsonManager.ConvertObjectToJSON(lista));
                    gridDetalle.FuenteDatos = lista;
                }
                else
                {
                    gridDetalle.FuenteDatos = new ListaContactoOrdenCompra();
                }
            }
            else
            {
                // In this mode the rows come from the server, so they can't be removed.
                gridDetalle.PuedeEliminarRenglon = false;

                ObtenerContactos(idProveedor);
            }

            // The result travels as the event's sender, not inside the EventArgs.
            btnAceptar.Boton_Click += (s, a) =>
            {
                if (!esPantallaCompras)
                {
                    Close();
                    CerroVentana(ObtenerLista(), new EventArgs());
                }
                else
                {
                    // In compras mode accept is refused with an alert until some row has
                    // Seleccionado set.
                    if (TieneSeleccionado())
                    {
                        Close();
                        CerroVentana(ObtenerLista(), new EventArgs());
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe de seleccionar un registro.");
                    }
                }
            };
           
            btnCancelar.Boton_Click += (s, a) =>
            {
                EsCancelar = true;
                Close();
                CerroVentana(_original, new EventArgs());
            };
        }

        /// <summary>
        /// The request is asynchronous, and the busy indicator stays on until the response arrives.
        /// The JSON result then replaces the grid's data source, so the grid keeps its earlier
        /// source until then.
        /// </summary>
        private void ObtenerContactos(int idProveedor)
        {
            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerContactosOrdenCompra",
                Params = new Dictionary<string, object>()
                {
                    {"idProveedor", idProveedor}
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;

                    ListaContactoOrdenCompra listaContactos = (ListaContactoOrdenCompra)JsonManager.ConvertJsonToObject(typeof(ListaContactoOrdenCompra), a.Result);
                    gridDetalle.FuenteDatos = listaContactos;
                }
            }.Request();
        }

        /// <summary>
        /// Returns on the first selected contact; an empty grid gives false.
        /// </summary>
        private bool TieneSeleccionado()
        {
            foreach (ContactoOrdenCompra contacto in gridDetalle.ObtenerListaDatos())
            {
                if (contacto.Seleccionado)
                    return true;
            }
            return false;
        }

        private ListaContactoOrdenCompra ObtenerLista()
        {
            ListaContactoOrdenCompra lista = new ListaContactoOrdenCompra();
            foreach (ContactoOrdenCompra contacto in gridDetalle.ObtenerListaDatos())
            {
                // Rows whose Correo is null or empty are left out. For example, three rows with
                // one blank email give a list of two.
                if (!string.IsNullOrEmpty(contacto.Correo))
                {
                    if (!_esPantallaVentas)
                    {
                        lista.Add(contacto);
                    }
                    else
                    {
                        contacto.Proveedor = null;
                        contacto.Prospecto = null;
                        lista.Add(contacto);
                    }
                }
            }

            return lista;
        }
    }
}
