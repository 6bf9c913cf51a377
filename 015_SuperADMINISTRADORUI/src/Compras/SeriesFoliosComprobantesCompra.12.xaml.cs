/*
 * Adds server checks and small editing actions to a page for setting up document series and
 * folios. Two methods send an AjaxRequest with company, branch and key values and handle the reply
 * in a response handler, with the page's busy indicator passed to the request. One checks whether
 * the current series already appears on issued documents and stores the answer in a page field.
 * The other checks whether the ticket customer key exists and alerts the user when it does not. A
 * link handler clears the logo name on the entity and in the bound view.
 */
namespace SuperADMINISTRADOR.UI.Compras
{
    #region Usings

    #region .NET Framework

    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Windows;
    using System.Windows.Resources;
    using Divelements.SilverlightControls;
    using Divelements.SilverlightNavigation;

    #endregion

    #region Terceros

    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.Controls.Core;
    using SuperADMINISTRADOR.UI.Core;
    using VelleLio.Silverlight.Controls.EditorHTML;
    using VelleLio.Silverlight.Controls.MonthPicker;
    using Microsoft.Maps.MapControl;
    using Microsoft.Maps.MapControl.Extensions;
    using SuperADMINISTRADOR.UI.Catalagos.Contabilidad;
    using SuperADMINISTRADOR.UI.Catalagos.Diversos;
    using SuperADMINISTRADOR.UI.FImpresionOperaciones.Comercial;
    using SuperADMINISTRADOR.UI.Recursos;
    using SuperADMINISTRADOR.UI.Ventas.BancaElectronica;
    #endregion

    #endregion

    public partial class SeriesFoliosComprobantesCompra : PaginaBase
    {
        /// <summary>
        /// Asks the server whether the entity's series is already used on documents of the same
        /// company, branch and document type, and stores the answer in
        /// _serieEstaEnUsoenComprobantes.
        /// </summary>
        private void VerificaSerieEnUsoenComprobantes(EventHandler callback = null)
        {
            var ajaxRequest = new AjaxRequest();
            ajaxRequest.Uri = "Ventas/VerificarSerieUsadaenComprobantesSL";
            var param = new Dictionary<string, dynamic>();
            param.Add("idEmpresa", Pmanager.Entidad.Empresa.Id);
            param.Add("idSucursal", Pmanager.Entidad.Sucursal.Id);
            param.Add("idTipoComprobante", Pmanager.Entidad.TipoComprobante.Id);
            param.Add("Serie", Pmanager.Entidad.Serie);
            ajaxRequest.Params = param;
            // The field is set only when the reply arrives, so code that reads it should run from
            // the callback rather than right after this method returns.
            ajaxRequest.AjaxResponse += (s, a) => 
            {
                // Convert.ToBoolean expects the reply text to be "True" or "False" in any case,
                // and throws on other text.
                _serieEstaEnUsoenComprobantes = Convert.ToBoolean(a.Result);
                if (callback != null){
                    callback(this, new EventArgs());                
                }                
            
            };
            ajaxRequest.Request(busy_series_folios_comprobantes_ventas);
        }
        #region Metodos
        private void cargarCombos()
        {
            // Each entry uses the same number for Id and Clave, and its name carries a number in
            // parentheses.
            ListaConsultaGenerica ListaFormatosTiket = new ListaConsultaGenerica();
            ListaFormatosTiket = new ListaConsultaGenerica();
            ListaFormatosTiket.Add(new ConsultaGenerica() { Id = 1, Clave = "1", Nombre = "Térmica (56)", ClaveNombre = "Térmica 56 Cr" });
            ListaFormatosTiket.Add(new ConsultaGenerica() { Id = 2, Clave = "2", Nombre = "Matriz (40)", ClaveNombre = "Matriz 40 Cr" });
            ListaFormatosTiket.Add(new ConsultaGenerica() { Id = 3, Clave = "3", Nombre = "Star Micronics (38)", ClaveNombre = "StarMicronics 38 Cr" });
            ListaFormatosTiket.Add(new ConsultaGenerica() { Id = 4, Clave = "4", Nombre = "Térmica (64)", ClaveNombre = "Térmica 64 Cr" });


        }


        #endregion

        #region Eventos
        /// <summary>
        /// Does nothing when the logo name is already null or empty, so the button bar is not
        /// marked as modified in that case.
        /// </summary>
        void txtQuitarLogotipo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            object valor = VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("NombreLogotipo", Pmanager.Entidad, false);
            if (valor != null &&
                !string.IsNullOrEmpty(valor.ToString()))
            {
                // The name is cleared on both the entity and the view's DataContext so the saved
                // data and the bound view agree.
                VelleLio.Silverlight.Base.Tools.SetearValorPropiedad("NombreLogotipo", Pmanager.Entidad, string.Empty);
                VelleLio.Silverlight.Base.Tools.SetearValorPropiedad("NombreLogotipo", LayoutRoot_Fuente.DataContext, string.Empty);
                txtLogotipo.Text = string.Empty;
                // Marks the button bar as modified so the cleared logo can be saved.
                ObtenerBarraBotones().ModificarBarra(true);
            }           
        }
        /// <summary>
        /// Company and branch are read from the selected combo items, not from the entity.
        /// </summary>
        void VerificaClienteExiste(string claveCliente)
        {
            var ajaxRequest = new AjaxRequest();
            ajaxRequest.Uri = "CuentasPorCobrar/BuscarClientePorClaveSL";
            ajaxRequest.Params = new Dictionary<string, dynamic>
            {
                {"claveCliente", claveCliente},
                {"idEmpresa",cboEmpresas.SelectedId},
                {"idSucursal",cboSucursales.SelectedId}
            };
            ajaxRequest.AjaxResponse += (s, a) =>
            {
                var R = a.Result.Split('|');
                // The reply is pipe-separated, and only an exact lowercase "true" in the first
                // part means the customer exists, in which case nothing is shown.
                if (R[0] == "true")
                    return;
                string Mensaje = "La clave del Cliente para ticket no existe.";
                enumTipoAlerta TipoAlerta = enumTipoAlerta.Alerta;
                enumTipoSecuenciaBotones BotonesMostrar = enumTipoSecuenciaBotones.Aceptar;
                CajaAlerta.Mostrar(Mensaje, TipoAlerta, BotonesMostrar, (s0, a0) =>
                {

                    // After the user accepts the alert, this tab is selected so the customer key
                    // can be corrected there.
                    tabDiversos.IsSelected = true;
                });
            };
            ajaxRequest.Request(busy_series_folios_comprobantes_ventas);
        }

        #endregion
    }
}
