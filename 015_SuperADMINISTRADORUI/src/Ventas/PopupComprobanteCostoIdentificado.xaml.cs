/*
 * Loads the purchases that hold a given article for a company and branch, shows them in a grid,
 * and lets the user either pick one as the cost source or accept a zero cost. The fetch starts
 * when the popup is loaded, and its Ajax response fills the grid. The accept and cancel buttons
 * set a shared accept flag and then close the window. On close, the handler reports that flag, the
 * selected purchase detail id and its total cost to whoever subscribed to CerroVentana.
 */
#region LIBRERIAS

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

#endregion

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteCostoIdentificado : Popup
    {
        #region VARIABLES
        private int _idEmpresa;
        private int _idSucursal;
        private long _idArticulo;
        /// <summary>
        /// Set to true only by the accept paths and read once when the popup closes.
        /// </summary>
        private bool _esAceptar;
        #endregion

        #region EVENTOS
        /// <summary>
        /// Raised on close with an object array as the sender: [bool accepted, long detail id,
        /// decimal total cost], not the popup itself.
        /// </summary>
        public event EventHandler CerroVentana;
        #endregion

        #region CONSTRUCTOR
        public PopupComprobanteCostoIdentificado(int idEmpresa, int idSucursal, long idArticulo)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idArticulo = idArticulo;

            // The purchase list is requested only after the popup is loaded, not inside the
            // constructor.
            Loaded += (s, a) => ObtenerComprasActivas();

            gridDetalle.TipoEntidadCaptura = typeof(CompraArticuloCostoIdentificado);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaCompraArticuloCostoIdentificado);

            btnAceptar.Boton_Click += (s, a) =>
                                          {                                              
                                              // Only an index above zero counts as a selection
                                              // here. Otherwise, if rows exist and zero cost is
                                              // unchecked, the user is told to pick one. With no
                                              // rows or zero cost checked, a confirmation question
                                              // is asked instead.
                                              if (gridDetalle.IndiceSeleccionado > 0)
                                              {
                                                  _esAceptar = true;
                                                  Close();                                                  
                                              }
                                              else if (gridDetalle.ObtenerTotalRegistros() > 0 && !chkCostoCero.IsChecked)                                                  
                                                  CajaAlerta.Mostrar("Debe de seleccionar una Compra.");                                                 
                                              else CajaAlerta.Mostrar("¿Desea marcar con costo cero?.", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, callBack: (x, y) =>
                                              {
                                                  // Answering Si marks zero cost and closes as
                                                  // accepted; any other answer moves focus back to the
                                                  // checkbox and leaves the popup open.
                                                  if (((enumTipoBotonAlerta) x).Equals(enumTipoBotonAlerta.Si))
                                                  {
                                                      chkCostoCero.IsChecked = true;
                                                      _esAceptar = true;
                                                      Close();
                                                  }
                                                  else chkCostoCero.Foco();
                                              });                                               
                                          };

            btnCancelar.Boton_Click += (s, a) =>
                                           {
                                               // Clearing the flag makes subscribers see a
                                               // rejection, though a selected row's id and cost are
                                               // still reported.
                                               _esAceptar = false;
                                               Close();
                                           };

            Closed += PopupComprobanteCostoIdentificado_Closed;
        }
        #endregion

        #region EVENTOS GLOBALES
        private void PopupComprobanteCostoIdentificado_Closed(object sender, EventArgs e)
        {           
           // With no subscribers the close passes silently and nothing is computed.
           if(CerroVentana != null)
           {
               // Both values stay zero without a selected row, so a zero-cost acceptance reports
               // (true, 0, 0).
               long idDetalleCompra = 0;
               decimal totalCosto = 0;
               if (gridDetalle.ItemSeleccionado != null)
               {
                   idDetalleCompra = ((CompraArticuloCostoIdentificado) gridDetalle.ItemSeleccionado).IdDetalleCompra;
                   totalCosto = ((CompraArticuloCostoIdentificado) gridDetalle.ItemSeleccionado).TotalCosto;
               }
               
               // Subscribers must unpack the array in exactly this order.
               CerroVentana(new object[] {_esAceptar, idDetalleCompra, totalCosto }, new EventArgs());
           }
        }
        #endregion

        #region METODOS GLOBALES
        private void ObtenerComprasActivas()
        {                   
            // The busy indicator stays on until the response arrives and is cleared first thing in
            // the callback.
            busy.IsBusy = true;

            new AjaxRequest
                {
                    Uri = "Compras/ObtenerComprasConArticulosCostoIdentificado",
                    Params = new Dictionary<string, object>
                                 {
                                     {"idEmpresa", _idEmpresa},
                                     {"idSucursal", _idSucursal},
                                     {"idArticulo", _idArticulo}
                                 },
                    AjaxResponse = (s, a) =>
                                       {
                                           busy.IsBusy = false;

                                           var lista = (ListaCompraArticuloCostoIdentificado)
                                                       JsonManager.ConvertJsonToObject(
                                                           typeof(ListaCompraArticuloCostoIdentificado), a.Result);

                                           gridDetalle.FuenteDatos = lista;

                                           // An empty result shows the note and pre-checks zero
                                           // cost, so Aceptar goes straight to the zero-cost
                                           // question.
                                           if (lista.Count == 0)
                                           {
                                               lblNota.Visibility = Visibility.Visible;
                                               chkCostoCero.IsChecked = true;
                                           }
                                       }
                }.Request();
        }
        #endregion
    }
}
