/*
 * Shows the purchases of one article from one supplier. The constructor stores the company,
 * branch, article and supplier ids. On Loaded the grid gets its entity types and an empty list,
 * and then CargarGrid requests the data from the server. The reply is parsed as a ServerResult. On
 * success its message is Base64-decoded and parsed into the list that replaces the grid's source.
 * Accept just closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupListaComprasPorProveedorArticulo : Popup
    {
        /// <summary>
        /// These ids are kept from the constructor and sent by CargarGrid as the request
        /// parameters.
        /// </summary>
        int _idEmpresa;
        int _idSucursal;
        int _idProveedor;
        long _idArticulo;
        public PopupListaComprasPorProveedorArticulo(int idEmpresa, int idSucursal, long idArticulo, int idProveedor) : base()
        
        {
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;
            this._idArticulo = idArticulo;
            this._idProveedor = idProveedor;
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupGenerarSeriesPorRango_Loaded);
            
        }

        #region eventos

        private void btnSeriesRango_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        #endregion eventos

        private void PopupGenerarSeriesPorRango_Loaded(object sender, RoutedEventArgs e)
        {
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            gridListas.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.ComprasPorArticuloProveedor);
            gridListas.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaComprasPorArticuloProveedor);

            // An empty list gives the grid a data source before the asynchronous reply arrives.
            gridListas.FuenteDatos = new ListaComprasPorArticuloProveedor() as System.Collections.IEnumerable;


            CargarGrid();
        }

        private void CargarGrid()         
        {
            AjaxRequest ar = new AjaxRequest()
            {
                Uri = "Compras/BuscarComprasPorArticuloProveedor",
                Params = new Dictionary<string, object>() { { "idArticulo", this._idArticulo },{ "idEmpresa", this._idEmpresa },
                    { "idSucursal",this._idSucursal }, { "idProveedor",this._idProveedor }},
                AjaxResponse = delegate(object ss, System.Net.UploadStringCompletedEventArgs aa)
                {
                    // The response runs when the upload finishes. The outer JSON carries the
                    // success flag and a Base64-encoded payload in message.
                    Core.ServerResult sr = (Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(Core.ServerResult), aa.Result);
                    // If success is false, the grid keeps the empty list and nothing is shown to
                    // the user.
                    if (sr.success)
                    {
                        ListaComprasPorArticuloProveedor lcpap = (ListaComprasPorArticuloProveedor)JsonManager.ConvertJsonToObject(typeof(Core.ListaComprasPorArticuloProveedor), VelleLio.Base.Security.EncryptionHelper.Base64Decode(sr.message));
                        gridListas.FuenteDatos = lcpap;
                    }
                }
            };

            // Request sends the call. The grid is filled later, inside AjaxResponse.
            ar.Request();
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
