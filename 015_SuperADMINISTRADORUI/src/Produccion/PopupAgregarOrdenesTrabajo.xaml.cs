/*
 * Collects a client's work orders into a grid by folio, keeping only their uninvoiced detail
 * lines, and returns the collected list on accept. The grid starts empty, and the folio given to
 * the constructor is searched as soon as the popup loads; further folios come from the search box.
 * BuscarOTPorFolio asks the server for the order and shows a warning for missing orders, orders of
 * another client and fully invoiced orders. Any other order is appended as a filtered copy. Cancel
 * raises CerroVentana with null and accept raises it with the grid's list, in both cases after
 * closing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupAgregarOrdenesTrabajo : Popup
    {
        public event EventHandler CerroVentana;
        /// <summary>
        /// Empresa and sucursal scope the server search; _idCliente is compared against each found
        /// order's client.
        /// </summary>
        int _idEmpresa, _idSucursal, _idCliente;
        long _folio;
        /// <summary>
        /// Attached to every accepted order before it is filtered and added.
        /// </summary>
        ConfiguracionOrdenTrabajo _config;
        public PopupAgregarOrdenesTrabajo(int idEmpresa, int idSucursal, int idCliente, long folio, ConfiguracionOrdenTrabajo config)
        {
            InitializeComponent();
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;
            this._idCliente = idCliente;
            this._folio = folio;
            this._config = config;

            // The indicator is turned off only inside a search response.
            busy.IsBusy = true;
            gridDetalle.TipoEntidadCaptura = typeof(OrdenDeTrabajo);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaOrdenDeTrabajo);
            // The grid starts with an empty list, so its contents are exactly the orders added by
            // searches.
            gridDetalle.FuenteDatos = new ListaOrdenDeTrabajo();

            this.Loaded += new RoutedEventHandler(PopupAgregarOrdenesTrabajo_Loaded);
            btnBuscar.Boton_Click += (s, a) =>
            {
                long folioBuscado;
                // Text that does not parse leaves folioBuscado at 0, and BuscarOTPorFolio ignores
                // folios that are not positive.
                long.TryParse(txtFolio.Text, out folioBuscado);
                BuscarOTPorFolio(false, (ss, aa) => { }, folioBuscado);
            };
            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
                CerroVentana(null, new EventArgs());
            };
            btnAceptar.Boton_Click += (s, a) =>
            {
                this.Close();
                CerroVentana(gridDetalle.ObtenerListaDatos(), new EventArgs());
            };
        }

        void PopupAgregarOrdenesTrabajo_Loaded(object sender, RoutedEventArgs e)
        {
            BuscarOTPorFolio(true, (s, a) => { }, _folio);
        }


        /// <summary>
        /// Returns a copy of the order whose Detalle holds only the lines not yet invoiced; the
        /// JSON round trip yields a separate object, so OT keeps its full Detalle. The kept lines
        /// are the same objects taken from OT.Detalle. For an order with three lines of which one
        /// is invoiced, the copy has two lines.
        /// </summary>
        private OrdenDeTrabajo FiltrarNoFacturado(OrdenDeTrabajo OT)
        {
            OrdenDeTrabajo verificado = (OrdenDeTrabajo)JsonManager.ConvertJsonToObject(typeof(OrdenDeTrabajo), JsonManager.ConvertObjectToJSON(OT));

            ListaOrdenTrabajoDetalle detalle_noFacturado = new ListaOrdenTrabajoDetalle();
            foreach (OrdenTrabajoDetalle item in OT.Detalle)
            {
                if (!item.Facturado)
                    detalle_noFacturado.Add(item);
            }
            verificado.Detalle = detalle_noFacturado;
            return verificado;
        }

        void BuscarOTPorFolio(bool esPrimera = false, EventHandler cb = null, long folio = 0)
        {
            // For a folio of zero or less, no request is sent and cb is never called.
            if (folio > 0)
            {
                busy.IsBusy = true;
                new AjaxRequest()
                {
                    Uri = "Produccion/BuscarOTporFolio",
                    Params = new Dictionary<string, object>()
                {
                    { "idEmpresa", _idEmpresa },
                    { "idSucursal", _idSucursal },
                    { "folio", folio.ToString() }
                },
                    AjaxResponse = (s, a) =>
                    {
                        busy.IsBusy = false;
                        // An empty reply means no order matched; the early return also skips cb.
                        if (string.IsNullOrEmpty(a.Result))
                        {
                            CajaAlerta.Mostrar("La orden de trabajo no existe.", enumTipoAlerta.Advertencia,
                                enumTipoSecuenciaBotones.Derecha, (Ss, aa) =>
                                {
                                    txtFolio.Foco(50);
                                });
                            return;
                        }
                        else
                        {
                            OrdenDeTrabajo OT = (OrdenDeTrabajo)JsonManager.ConvertJsonToObject(typeof(OrdenDeTrabajo), a.Result);
                            if (OT.Cliente.Id != _idCliente)
                            {
                                CajaAlerta.Mostrar("La orden de trabajo no pertenece al mismo Cliente, verifique.",
                                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Derecha, (x, y) => { txtFolio.Text = ""; txtFolio.Foco(50); });
                            }
                            else
                            {
                                // The grid's current list is extended and reassigned as
                                // FuenteDatos; searching the same folio again appends another
                                // copy.
                                ListaOrdenDeTrabajo lista = (ListaOrdenDeTrabajo)gridDetalle.ObtenerListaDatos();
                                if (!OT.Facturado)
                                {
                                    OT.Configuracion = _config;
                                    OrdenDeTrabajo sinFacturar = FiltrarNoFacturado(OT);
                                    // Marks the copy as an invoice rather than a quote.
                                    sinFacturar.EsFactura = true;
                                    sinFacturar.EsCotizacion = false;
                                    lista.Add(sinFacturar);
                                    gridDetalle.FuenteDatos = lista;
                                    txtFolio.Foco(50);
                                    txtFolio.Text = "";
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("La orden de trabajo ya está facturada en su totalidad.", enumTipoAlerta.Advertencia,
                                        enumTipoSecuenciaBotones.Derecha);
                                }
                            }
                        }
                        // Reached for the client-mismatch, added and already-invoiced cases alike.
                        if (cb != null)
                            cb(null, new EventArgs());
                    }
                }.Request();
            }
        }
    }
}
