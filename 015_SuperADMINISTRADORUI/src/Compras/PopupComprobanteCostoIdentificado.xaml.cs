/*
 * Lists the purchases of one item, for a company and branch, that carry an identified cost, and
 * lets the user pick one. Opening the popup requests the rows from the server and binds them to
 * the grid. Accept and Cancel both close it. The Closed handler then reports the choice through
 * CerroVentana, passing an object array as the sender.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using System.Windows.Interactivity;
using Microsoft.Expression.Interactions.Media;

using VelleLio.Silverlight.Controls.Navigation;
using VelleLio.Silverlight.Navigation.Loaders;

using SuperADMINISTRADOR.UI.Servicio;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupComprobanteCostoIdentificado : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// The company, branch and item ids are kept only to be sent as query parameters when the
        /// list is requested.
        /// </summary>
        int _idEmpresa;
        int _idSucursal;
        long _idArticulo;

        /// <summary>
        /// Set by the buttons just before Close, so the Closed handler can report whether the user
        /// accepted. Closing by any other means leaves it false.
        /// </summary>
        bool _esAceptar;

        public event EventHandler CerroVentana;

        public PopupComprobanteCostoIdentificado(int idEmpresa, int idSucursal, long idArticulo)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idArticulo=idArticulo;

            // The request is started on Loaded rather than here, so the grid and busy indicator
            // exist and the ids are already set.
            Loaded += (s, a) => { ObtenerVentasActivas(); };

            gridDetalle.TipoEntidadCaptura = typeof(CompraArticuloCostoIdentificado);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaCompraArticuloCostoIdentificado);

            btnAceptar.Boton_Click += (s, a) =>
                {
                    // Accept only closes when IndiceSeleccionado is above zero. Otherwise the
                    // popup stays open: a warning is shown if the grid has rows, and nothing
                    // happens if it is empty.
                    if (gridDetalle.IndiceSeleccionado > 0)
                    {
                        _esAceptar = true;
                        Close();
                    }
                    else
                    {
                        if (gridDetalle.ObtenerTotalRegistros() > 0)
                        {
                            CajaAlerta.Mostrar("Debe de seleccionar una Compra.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones._Aceptar);
                        }
                    }
                };

            btnCancelar.Boton_Click += (s, a) =>
                {
                    _esAceptar = false;
                    Close();
                };

            Closed += new EventHandler(PopupComprobanteCostoIdentificado_Closed);
        }

        void PopupComprobanteCostoIdentificado_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                // With no selected row, the listener receives 0 for both the id and the total.
                Int64 _IdCompra = 0;
                decimal _total=new decimal(0);
                if (gridDetalle.ItemSeleccionado != null)
                {
                    _IdCompra = ((CompraArticuloCostoIdentificado)gridDetalle.ItemSeleccionado).IdDetalleCompra;
                    _total = ((CompraArticuloCostoIdentificado)gridDetalle.ItemSeleccionado).TotalCosto;
                }
                // The sender is an array of { accepted flag, IdDetalleCompra, TotalCosto }. It is
                // also raised on Cancel, when the selection values may still be filled in.
                CerroVentana(new object[] { _esAceptar, _IdCompra, _total }, new EventArgs());
            }
        }

        void ObtenerVentasActivas()
        {
            busy.IsBusy = true;
            AjaxRequest helper = new AjaxRequest();
            helper.Uri = "Ventas/ObtenerVentasConArticulosCostoIdentificado";
            helper.Params = new Dictionary<string, object>();
            helper.Params.Add("idEmpresa", _idEmpresa);
            helper.Params.Add("idSucursal", _idSucursal);
            helper.Params.Add("idArticulo", _idArticulo);

            helper.AjaxResponse = (s, a) =>
            {
                // The busy indicator is cleared before deserializing, so it goes off even if
                // conversion of the response fails.
                busy.IsBusy = false;
                ListaCompraArticuloCostoIdentificado lista = (ListaCompraArticuloCostoIdentificado)JsonManager.ConvertJsonToObject(typeof(ListaCompraArticuloCostoIdentificado), a.Result);
                gridDetalle.FuenteDatos = lista;
                
                // The note label is only ever made visible here, when the server returns no rows.
                if (lista.Count == 0)
                {
                    lblNota.Visibility=Visibility.Visible;
                }
            };
            helper.Request();
        }
    }
}
