/*
 * Shows a summary of payables by due date for one company, branch and date, and lets the user pick
 * a provider and a concept to fill it. The constructor stores the company, branch and date, then
 * wires the popup's events. A navigation key in the provider box looks the provider up by its key
 * and keeps it in proveedorGlobal. Choosing a concept sends the provider's Id, the concept, the
 * date and the ids to the server. The reply fills the short-term and long-term grids and the
 * overdue and due-soon totals.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using SuperADMINISTRADOR.UI.Core;

using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupResumenVencimiento : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Resolved on every read by calling AdministradorPersistencia.ObtenerPadre with the wanted
        /// type and this popup; nothing is cached.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        private SuperADMINISTRADOR.UI.Home.Principal Principal { get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); } }

        private System.Collections.IEnumerable Elementos;
        private Int32 IdEmpresa;
        private Int32 IdSucursal;
        /// <summary>
        /// Sent to the server as a short date string, so its format follows the current culture.
        /// </summary>
        private DateTime Fecha;

        #region Inicio

        public PopupResumenVencimiento(Int32 idEmpresa, Int32 idSucursal, DateTime fecha, System.Collections.IEnumerable itemsGrid)
        {
            this.InitializeComponent();
            this.Fecha=fecha;
            this.IdEmpresa = idEmpresa;
            this.IdSucursal = idSucursal;
            this.Elementos = itemsGrid;

            Loaded += new RoutedEventHandler(PopupResumenVencimiento_Loaded);
            cboConcepto.ElementoSeleccionado += new EventHandler(cboConcepto_ElementoSeleccionado);
            cboProveedor.Hipervinculo_onClick+=new EventHandler(cboProveedor_Hipervinculo_onClick);            
            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);

            // Each time the request manager reports a completed form, focus goes back to the
            // provider box.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }

        #endregion Inicio

        private void cboProveedor_Hipervinculo_onClick(object sender, EventArgs e){ }

        private void btnProceder_Boton_Click(object sender, EventArgs e)
        { this.Close(); }

        /// <summary>
        /// Starts as an empty Proveedor, is replaced after a successful lookup, and is reset to a
        /// new one when the key is not found; its Id is what the summary request sends.
        /// </summary>
        private Core.Proveedor proveedorGlobal = new Core.Proveedor();

        #region cboProveedor

        private void txtCliente_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // The lookup runs only when the box holds a value other than "" or "0" and the key is
            // a navigation key; Int32.Parse throws if the text is not an integer.
            if (cboProveedor.Text != "" && cboProveedor.Text != "0" && Tools.teclaNavegacionSiguiente(e))
            {
                // Set before the request is sent; the response handler then moves focus itself, to
                // the concept box on success or back to the provider box after the alert.
                cboProveedor.CancelarNavegacion = true;

                AjaxRequest ajaxRequest = new AjaxRequest();
                ajaxRequest.Uri = "CuentasPorPagar/BuscarProveedorPorClaveCompletoSL";
                ajaxRequest.Params = new Dictionary<string, object>(){ { "claveProveedor", Int32.Parse(cboProveedor.Text) }, { "idEmpresa", this.IdEmpresa }, { "idSucursal", this.IdSucursal } };
                ajaxRequest.AjaxResponse += (object s, UploadStringCompletedEventArgs a) =>
                {
                    // The reply is pipe-separated; a first segment of "false" (for example
                    // "false|...") means no provider has that key.
                    if (a.Result.Split('|')[0] == "false")
                    {
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("El Proveedor indicado no existe.", VelleLio.Silverlight.Controls.enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { 
                        
                            this.proveedorGlobal = new Core.Proveedor();
                            cboProveedor.Foco(700);
                        });
                        return;
                    }

                    // On success the whole reply, not just one segment, is read as the provider's
                    // JSON.
                    Core.Proveedor item = (Core.Proveedor)JsonManager.ConvertJsonToObject(typeof(Core.Proveedor), a.Result);

                    this.proveedorGlobal = item;
                    cboConcepto.Foco(70);
                };
                ajaxRequest.Request(null, this.RequestManager);
            }
        }

        #endregion cboProveedor

        #region cboConcepto

        void cboConcepto_ElementoSeleccionado(object sender, EventArgs e)
        {
             // Every concept selection sends a new summary request using the provider currently
             // held in proveedorGlobal.
             ObtenerResumenVencimientos();
        }

        #endregion cboConcepto

        #region Funciones: Metodos

        private void ObtenerResumenVencimientos()
        {
            if (cboProveedor.Text == "" && proveedorGlobal.Id != 0)
            {
                CajaAlerta.Mostrar("Debe seleccionar el Proveedor.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { cboProveedor.Foco(100); });
                return;
            }



            AjaxRequest ajaxRequest = new AjaxRequest();
            ajaxRequest.Uri = "CuentasPorPagar/ObtenerResumenVencimientosSL";
            // idConcepto comes from the concept box's SelectedId at the moment the request is
            // built.
            ajaxRequest.Params = new Dictionary<string, object>() { { "idProveedor", proveedorGlobal.Id }, { "idConcepto", cboConcepto.SelectedId }, {"fecha", this.Fecha.ToShortDateString()}, { "idEmpresa", this.IdEmpresa }, { "idSucursal", this.IdSucursal } };
            ajaxRequest.AjaxResponse += (object s, UploadStringCompletedEventArgs a) =>
            {
                // The reply is wrapped in a ServerResult whose message carries pipe-separated
                // JSON; each of the three lists below is read from its first segment.
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);                               
                ListaResumenVencimiento listaCorto = (ListaResumenVencimiento)JsonManager.ConvertJsonToObject(typeof(ListaResumenVencimiento), result.message.Split('|')[0]);
                ListaResumenVencimiento listaLargo = (ListaResumenVencimiento)JsonManager.ConvertJsonToObject(typeof(ListaResumenVencimiento), result.message.Split('|')[0]);
                ListaResumenVencimiento totales = (ListaResumenVencimiento)JsonManager.ConvertJsonToObject(typeof(ListaResumenVencimiento), result.message.Split('|')[0]);

                gridCortoPlazo.FuenteDatos = listaCorto;
                gridLargoPlazo.FuenteDatos = listaLargo;
                // The labels use only the first element of totales.
                lblDocumentoVencRojo.Text = totales[0].DocumentosVencidos.ToString();
                // The "#,##0.00" pattern groups thousands and keeps two decimals, so 1234.5 prints
                // as "1,234.50" with en-US separators.
                lblImporteVencRojo.Text = totales[0].ImporteVencido.ToString("#,##0.00");
                // The percentage keeps its default ToString form with "%" appended, so 12.5 prints
                // as "12.5%".
                lblPorcVencRojo.Text = totales[0].PorcentajeVencido.ToString() + "%";
                lblDocumentoPorVencRojo.Text = totales[0].DocumentosPorVencer.ToString();
                lblImportePorVencRojo.Text = totales[0].ImportePorVencer.ToString("#,##0.00");
                lblPorcPorVencRojo.Text = totales[0].PorcentajePorVencer.ToString() + "%";
            };
            ajaxRequest.Request(null, this.RequestManager);
        }

        #endregion

        #region Eventos en general


        /// <summary>
        /// Gives focus to the provider box once the popup has loaded.
        /// </summary>
        private void PopupResumenVencimiento_Loaded(object sender, RoutedEventArgs e)
        { this.cboProveedor.Foco(100); }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        { this.cboProveedor.Foco(350); }


        #endregion

        private void scrollBar1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

        }

    }
}
