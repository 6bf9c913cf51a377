/*
 * Popup that asks for a document series and, on search, loads that series from the server to learn
 * its company, branch and voucher type. The constructor's esPopup flag decides the outcome: true
 * opens a ctrlPopupListadoCFDIPAC listing for the series, and false builds a Fiscal.AuditoriaCFDI
 * view and passes it as the sender of the supplied callback. The mouse, key and focus handlers on
 * btnBuscar keep its highlighted background in step, and clicks and matching keys lead to
 * AbrirPopup.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using System.Windows.Media;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlPopupEmpSucComSerieCFDITimbrados : Popup
    {
        bool _esPopup;
        /// <summary>
        /// Receives the built AuditoriaCFDI as its sender when _esPopup is false; if it is null in
        /// that mode, a successful search only closes the popup.
        /// </summary>
        EventHandler _callback;

        public ctrlPopupEmpSucComSerieCFDITimbrados(bool esPopup = true, EventHandler callback = null)
        {
            InitializeComponent();

            this._esPopup = esPopup;
            _callback = callback;
            this.Loaded += new RoutedEventHandler(ctrlPopupEmpSucComSerieCFDITimbrados_Loaded);
            // Mouse down is marked handled, highlights the button and focuses it; the release then
            // runs the search.
            this.btnBuscar.MouseLeftButtonDown += (s,a) => { a.Handled = true; cambiarFondo(btnBuscar, true); btnBuscar.Focus(); };
            this.btnBuscar.MouseLeftButtonUp += new MouseButtonEventHandler(btnBuscar_MouseLeftButtonUp);
            this.btnBuscar.KeyDown += new KeyEventHandler(btnBuscar_KeyDown);
            this.btnBuscar.GotFocus += new RoutedEventHandler(btn_GotFocus);
            this.btnBuscar.LostFocus += new RoutedEventHandler(btn_LostFocus);
            
        }

        private void ctrlPopupEmpSucComSerieCFDITimbrados_Loaded(object sender, RoutedEventArgs e)
        {
        }

      

        /// <summary>
        /// Iniciar la búsqueda al hacer click.
        /// </summary>
        private void btnBuscar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IniciarBusqueda();
        }

        /// <summary>
        /// Iniciar la búsqueda.
        /// </summary>
        private void IniciarBusqueda()
        {
            // Resets the highlight before searching; keyboard searches call AbrirPopup directly
            // and skip this reset.
            cambiarFondo(btnBuscar, false);
            this.AbrirPopup();
        }

        /// <summary>
        /// Abrir la ventana popup.
        /// </summary>
        private void AbrirPopup()
        {
            // SelectedId 0 means no series is picked: the alert's OK refocuses the combo through
            // Foco(100) and no request is sent.
            if (this.cboSerie.SelectedId == 0)
            {
                CajaAlerta.Mostrar(this.cboSerie.TextoObligatorio, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboSerie.Foco(100); });
                return;
            }

            AjaxRequest cpc = new AjaxRequest();
            cpc.Uri = "Ventas/ObtenerSeriexId";
            cpc.Params = new Dictionary<string, object>() { 
                { "idSerie", this.cboSerie.SelectedId }
            };
            cpc.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                // On a transport error nothing happens and the popup stays open; on success the
                // reply is one SerieFolioDocumento whose ids drive what opens next.
                if (a.Error == null)
                {
                    SerieFolioDocumento serieFolioDocumento = (SerieFolioDocumento)JsonManager.ConvertJsonToObject(typeof(SerieFolioDocumento), a.Result);
                    if (this._esPopup)
                    {
                        ctrlPopupListadoCFDIPAC popup = new ctrlPopupListadoCFDIPAC(serieFolioDocumento.Empresa.Id, serieFolioDocumento.Sucursal.Id, serieFolioDocumento.TipoComprobante.Id, serieFolioDocumento.Serie);
                        popup.Show();
                    }
                    else if (this._callback != null)
                    {
                        SuperADMINISTRADOR.UI.Fiscal.AuditoriaCFDI Factura = new SuperADMINISTRADOR.UI.Fiscal.AuditoriaCFDI(serieFolioDocumento.Empresa.Id, serieFolioDocumento.Sucursal.Id, serieFolioDocumento.TipoComprobante.Id, serieFolioDocumento.Serie);
                        this._callback(Factura, new EventArgs());
                    }
                    // Closes in both modes, even when esPopup is false and no callback was given.
                    this.Close();
                }
            });
            cpc.Request(null, null);
        }

        /// <summary>
        /// Controlar el foco sobre el botón.
        /// </summary>
        private void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, true);
        }

        /// <summary>
        /// Controlar el foco sobre el botón despues de la última selección.
        /// </summary>
        private void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, false);
        }

        /// <summary>
        /// Al presionar enter.
        /// </summary>
        void btnBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            // Tools.teclaNavegacionSiguiente decides which keys count; a match searches without
            // resetting the highlight.
            if (Tools.teclaNavegacionSiguiente(e))
            {
                this.AbrirPopup();
            }
        }

        #region "Funciones Visuales"

        /// <summary>
        /// Cambiar fondo del botón.
        /// </summary>
        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            // Assumes the button's Content is a StackPanel; true picks the lgbBase_over brush and
            // false picks lgbBase from this control's resources.
            StackPanel sp = (StackPanel)btn.Content;
            string gradiente = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush lgb = (LinearGradientBrush)this.Resources[gradiente];
            sp.Background = lgb;
        }
        #endregion
    }
}
