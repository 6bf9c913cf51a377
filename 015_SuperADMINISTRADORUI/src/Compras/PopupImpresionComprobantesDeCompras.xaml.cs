/*
 * Prints purchase vouchers for the given company, branch, voucher and series, filtered by the
 * folios typed in txtFiltroFolio. Print turns the folio box into a filter string through
 * ServiciosImpresionGenerica.ObtenerFiltros and removes " where" from it. It passes the result to
 * ServiciosCompra.ImprimirComprobantesCompras and shows a busy indicator until the completion
 * callback. An empty folio box shows a warning instead and focuses the box again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.ViewModels;

using SuperADMINISTRADOR.UI.Servicios;  

using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupImpresionComprobantesDeCompras : VelleLio.Silverlight.Controls.Popup
    {
        int _idEmpresa = 0;
        int _idSucursal = 0;
        int _idComprobante = 0;
        string _serie = "";
        /// <summary>
        /// True from the start of a print request until its completion callback, so extra clicks
        /// meanwhile are ignored.
        /// </summary>
        Boolean _imprimiendo = false;
        

        public PopupImpresionComprobantesDeCompras(int idEmpresa, int idSucursal,int idComprobante,string serie)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idComprobante = idComprobante;
            _serie = serie;
            _imprimiendo = false;

            btnImprimirCompras.Boton_Click += new EventHandler(btnImprimir_Boton_Click);

            this.txtFiltroFolio.Foco(150);
             
            
            
        }


        

        #region Eventos

        private void btnImprimir_Boton_Click(object sender, EventArgs e)
        {
             
            if (_imprimiendo) { return; }

            if (!String.IsNullOrEmpty(this.txtFiltroFolio.Text))
            {
                IList<object> datosValida = new List<object>();
                datosValida.Add(txtFiltroFolio);


                string strFiltro;
                string textFiltrar;
                UI.ViewModels.ServiciosImpresionGenerica sifg = new ServiciosImpresionGenerica();
                sifg.ObtenerFiltros(out strFiltro, out textFiltrar, "", "", "", datosValida, true, "c", "", true, 0, "",false, false, false );
                // Every " where" in the built filter is replaced by a space before the filter is
                // handed to the print service.
                strFiltro = strFiltro.Replace(" where", " ");


                ServiciosCompra.ImprimirComprobantesCompras(_idEmpresa, _idSucursal, _idComprobante, _serie, strFiltro,
                    delegate(object s, EventArgs a)
                    {
                        _imprimiendo = false;
                        this.busy_impresion.IsBusy = false;
                    });
                // The flag and busy indicator are set right after the request starts; the
                // completion delegate clears both.
                _imprimiendo = true;
                this.busy_impresion.IsBusy = true;
            }
            else
            {

                CajaAlerta.Mostrar("Debe Seleccionar por lo menos un Folio de Comprobantes de compra.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate(Object aa, EventArgs ee) { this.txtFiltroFolio.Foco(1); }), "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                
            }
        }

        #endregion
    }
}
