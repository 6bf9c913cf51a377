/*
 * Lists pending-delivery purchase documents for a given company, branch, document type, series and
 * supplier, lets the user pick one, and reports the choice to the caller. The constructor stores
 * the criteria, and on load they are copied into text boxes and a first query runs. That query and
 * any later one from the Consultar button read the boxes, so the user can edit everything except
 * the company. Results arrive Base64-encoded, are deserialized into a list and bound to the grid.
 * When the popup closes, CerroVentana carries an accepted flag and the chosen folio.
 */
#region Bibliotecas
using System;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using VelleLio.Base.Security;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
#endregion

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupCopiarComprobantePendientePorSurtir : Popup
    {
        #region Variables

        /// <summary>
        /// Company sent on every query. Unlike the other criteria, it is never copied to an
        /// editable box.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _tipoComprobante;
        private string _proveedor;
        private string _serie;
        /// <summary>
        /// True only when Aceptar closed the popup with a row selected.
        /// </summary>
        private bool _esAceptar;
        #endregion


        #region Eventos

        /// <summary>
        /// Raised on every close, with an object[] sender holding the accepted flag and a long
        /// folio.
        /// </summary>
        public event EventHandler CerroVentana;

        #endregion

        #region Metodos
        public PopupCopiarComprobantePendientePorSurtir(string Empresa, string Sucursal, string tipoComprobante, string serie, string Proveedor)
        {
            InitializeComponent();
            _empresa = Empresa;
            _sucursal = Sucursal;
            _tipoComprobante = tipoComprobante;
            _serie = serie;
            _proveedor = Proveedor;
            // Set before the first query runs on load, so by default only documents not yet
            // delivered are listed.
            chkSoloNoSurtidos.IsChecked = true;

            Loaded += delegate
            {
                txtSucursal.Text = _sucursal;
                txtTiposComprobantes.Text = _tipoComprobante;
                txtSerie.Text = _serie;
                txtProveedor.Text = _proveedor;
                ObtenerFoliosComprobantePendientePorSurtir();
            };
            
            btnConsultar.Boton_Click += new System.EventHandler(btnConsultar_Boton_Click);
            // Tells the grid which entity and list types it holds. The close handler relies on
            // this when it casts the selected item.
            gridDetalle.TipoEntidadCaptura = typeof(CopiarComprobantePendientePorSurtirCompra);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaCopiarComprobantePendientePorSurtirCompra);
            btnAceptar.Boton_Click += delegate
            {
                // The popup closes as accepted only when IndiceSeleccionado is above zero.
                // Otherwise an alert appears only if the grid has rows, so on an empty grid the
                // click does nothing.
                if (gridDetalle.IndiceSeleccionado > 0)
                {
                    _esAceptar = true;
                    Close();
                }
                else
                {

                    if (gridDetalle.ObtenerTotalRegistros() > 0)
                    {
                        CajaAlerta.Mostrar("Debe de seleccionar una Compra.",
                                                enumTipoAlerta.Alerta);
                    }
                }
            };
            btnCancelar.Boton_Click += delegate
            {
                _esAceptar = false;
                Close();
            };
            this.Closed += PopupComprobanteCostoIdentificado_Closed;
        }

        void btnConsultar_Boton_Click(object sender, EventArgs e)
        {            
           ObtenerFoliosComprobantePendientePorSurtir();            
        }

       
        void PopupComprobanteCostoIdentificado_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                // The folio stays 0 when no row is selected. The event also fires after Cancelar,
                // so listeners must check the first element before using the folio.
                long tmpFolio = 0;
                if (gridDetalle.ItemSeleccionado != null)
                {
                    tmpFolio = ((CopiarComprobantePendientePorSurtirCompra)gridDetalle.ItemSeleccionado).Folio;
                }
                CerroVentana(new object[] { _esAceptar, tmpFolio }, new System.EventArgs());
            }
        }

        private void ObtenerFoliosComprobantePendientePorSurtir()
        {
            busy.IsBusy = true;
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Compras/ObtenerFoliosComprobantePendientePorSurtir",
                Params = new
                    Dictionary<string, object>
                {
                    {"Empresa", _empresa},
                    {"Sucursal", txtSucursal.Text},
                    {"TipoComprobante", txtTiposComprobantes.Text},
                    {"Serie", txtSerie.Text},
                    {"Proveedor", txtProveedor.Text},
                    {"fechaInicio", (txtFechaInicio.Fecha == null) ? "" : txtFechaInicio.Fecha.Value.ToString("yyyy/MM/dd")},
                    {"fechaFin", (txtFechaFin.Fecha == null) ? "" : txtFechaFin.Fecha.Value.ToString("yyyy/MM/dd")},                   
                    {"soloNoSurtidos", chkSoloNoSurtidos.IsChecked.ToString()},

                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    
                    // The busy indicator is cleared before decoding, so it goes away even if
                    // decoding or deserializing throws.
                    busy.IsBusy = false;
                    ListaCopiarComprobantePendientePorSurtirCompra l =
                          (ListaCopiarComprobantePendientePorSurtirCompra)JsonManager.ConvertJsonToObject(typeof(ListaCopiarComprobantePendientePorSurtirCompra), 
                                                  EncryptionHelper.Base64Decode(a.Result));
                    gridDetalle.FuenteDatos = l;
                }
            };
            peticion.Request();
        }
        #endregion

    }
}
