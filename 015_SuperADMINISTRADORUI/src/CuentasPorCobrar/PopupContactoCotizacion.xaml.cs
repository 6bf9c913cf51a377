/*
 * Shows the contacts of a quote in an editable grid and returns them to the caller through the
 * CerroVentana event, with the list as the event's sender. In the accounts-receivable mode
 * (esPantallaVentas false) the grid edits the list that was passed in, and a JSON deep copy of it
 * is kept so Cancel can hand back the untouched contacts. In the sales mode the contacts are
 * fetched from the server by client or prospect id, rows cannot be deleted, and Accept needs at
 * least one checked row. Accept always sends only the rows that have an email.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupContactoCotizacion : VelleLio.Silverlight.Controls.Popup
    {
        #region Eventos Publicas
        public event EventHandler CerroVentana;
        #endregion
        #region campos


        /// <summary>
        /// _esPantallaVentas picks the mode for the constructor and for ObtenerLista. _esCancelar
        /// backs EsCancelar.
        /// </summary>
        private bool _esPantallaVentas, _esCancelar;
        int _idProspecto;
        /// <summary>
        /// Snapshot of the incoming list, assigned only in accounts-receivable mode when a list is
        /// given. In sales mode it stays null, so Cancel then sends null as the sender.
        /// </summary>
        private ListaContactoCotizacion _original;
        #endregion
        #region propiedades
        /// <summary>
        /// Set to true only by the Cancel button, so a CerroVentana listener can tell Cancel from
        /// Accept.
        /// </summary>
        public bool EsCancelar
        {
            get { return _esCancelar; }
            set { _esCancelar = value; }
        }
        #endregion

        #region Ce y Constructor

        /// <summary>
        /// Inicializa los campos y componentes
        /// </summary>
        public PopupContactoCotizacion(ListaContactoCotizacion lista, bool esPantallaVentas = false, int idCliente=0,int idProspecto=0)
        {
            InitializeComponent();
            //atributo de pantalla CXC
            _esPantallaVentas = esPantallaVentas;

            _idProspecto = idProspecto;
            // Accounts-receivable mode has no selection, so the check column is hidden by giving
            // it zero width, and editing starts at column 1.
            if (!esPantallaVentas)
            {
                //Campos desde pantalla CXC
                gridDetalle.Columnas[0].HabilitarColumnaCheck = false;
                gridDetalle.Columnas[0].Width = 0;
                gridDetalle.IndiceColumnaPrimerEditor = 1;
                gridDetalle.IniciarGrid();
            }

            gridDetalle.TipoEntidadCaptura = typeof(ContactoCotizacion);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaContactoCotizacion);

            if (!esPantallaVentas)
            {
                if (lista!=null)
                {
                    // Serializing to JSON and reading it back builds a separate copy, so grid
                    // edits to lista do not reach _original.
                    _original = (ListaContactoCotizacion)JsonManager.ConvertJsonToObject(typeof(ListaContactoCotizacion), JsonManager.ConvertObjectToJSON(lista));
                    gridDetalle.FuenteDatos = lista;
                }
                else
                {
                    gridDetalle.FuenteDatos = new ListaContactoCotizacion();
                }
            }
            else//pantalla ventas
            {
                gridDetalle.PuedeEliminarRenglon = false;
                // A client id takes precedence over a prospect id. If both are 0, no request is
                // made and the grid gets no data source.
                if (idCliente > 0)
                    ObtenerContactos(idCliente);
                else if (_idProspecto > 0)
                    ObtenerContactosProspecto(idProspecto);
            }



            btnAceptar.Boton_Click += delegate(object s, EventArgs a)
            {
                if (!esPantallaVentas)
                {
                    this.Close();
                    // The window closes before the event fires. The list built from the current
                    // grid rows goes out as the sender.
                    CerroVentana(ObtenerLista(), new EventArgs());
                }
                else//venta
                {
                    if (TieneSeleccionado())
                    {
                        this.Close();
                        CerroVentana(ObtenerLista(), new EventArgs());
                    }
                    else
                    {
                        // The alert is shown and the window stays open for another try.
                        CajaAlerta.Mostrar("Debe de seleccionar un registro.", enumTipoAlerta.Error);
                    }
                }
            };
            btnCancelar.Boton_Click += delegate(object s, EventArgs a)
            {
                this.EsCancelar = true;
                this.Close();
                // Cancel returns the pre-edit snapshot, not the grid rows.
                CerroVentana(_original, new EventArgs());
            };

        }

        /// <summary>
        /// Asynchronous: the busy indicator stays on until the response arrives, and then the
        /// parsed result becomes the grid's data source.
        /// </summary>
        private void ObtenerContactosProspecto(int idProspecto)
        {
            busy.IsBusy = true;

            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Crm/ObtenerContactosCotizacion",
                Params = new Dictionary<string, object> 
            { 
                {"idProspecto",idProspecto}
            },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    ListaContactoCotizacion lista = (ListaContactoCotizacion)JsonManager.ConvertJsonToObject(typeof(ListaContactoCotizacion), a.Result);
                    this.gridDetalle.FuenteDatos = lista;
                }
            };
            ajax.Request();
        }

        private void ObtenerContactos(int idCliente)
        {
            busy.IsBusy = true;

            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerContactosCotizacion",
                Params = new Dictionary<string, object> 
            { 
                {"idCliente",idCliente}
            },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    ListaContactoCotizacion lista = (ListaContactoCotizacion)JsonManager.ConvertJsonToObject(typeof(ListaContactoCotizacion), a.Result);
                    this.gridDetalle.FuenteDatos = lista;
                }
            };
            ajax.Request();
        }
        private bool TieneSeleccionado()
        {
            // Returns on the first checked row. An empty grid gives false.
            foreach (ContactoCotizacion row in gridDetalle.ObtenerListaDatos())
            {
                if (row.Seleccionado)
                    return true;
            }

            return false;
        }

        private ListaContactoCotizacion ObtenerLista()
        {
            ListaContactoCotizacion lista = new ListaContactoCotizacion();

            // A row with a null or empty Correo is dropped. For example, three rows where one has
            // no email yield a list of two.
            foreach (ContactoCotizacion row in gridDetalle.ObtenerListaDatos())
            {
                //un contacto no puede ser mas que solo con datos del renglon
                if (!string.IsNullOrEmpty(row.Correo))
                {
                    //Cuando no es pantalla ventas,debe de guardar el listado de contactos que va a la cotizacion
                    if (!_esPantallaVentas)
                    {
                        lista.Add(row);
                    }
                    else
                    {
                        //poner en null datos que biene del servicio,pero no se utilizan en el captura
                        row.Cliente = null;
                        // In sales mode this clears Cliente and Prospecto on the grid's own row
                        // objects before adding them to the list.
                        row.Prospecto = null;
                        lista.Add(row);
                    }
                }
            }
            return lista;
        }

        #endregion


    }
}
