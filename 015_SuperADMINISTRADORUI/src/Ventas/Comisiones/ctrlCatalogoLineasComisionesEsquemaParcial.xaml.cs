/*
 * Sets up a popup that edits records of type LineaComisionEsquemaParcial through the ctrlAP
 * persistence control. The constructor loads the markup, then InicializarAP tells ctrlAP which
 * types, key property and controls to use, and hooks its events. Only after the page's request
 * manager raises FormComplete does the popup ask ctrlAP for the first entity and move focus to the
 * key combo. Closing the popup raises CerroPopup.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.SuperCALCULADORA;
using Lite.Elementos;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Windows.Controls;
using System.Windows;
using SuperADMINISTRADOR.UI.Controles;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Paginas;
using SuperADMINISTRADOR.UI.Clases;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones
{
    public partial class ctrlCatalogoLineasComisionesEsquemaParcial : Popup
    {
        public event EventHandler CerroPopup;

        public ctrlCatalogoLineasComisionesEsquemaParcial()
        {
            // InitializeComponent has to run before InicializarAP, because it is what assigns
            // ctrlAP, txtNombre and cboClave; called later, InicializarAP would find them null.
            InitializeComponent();
            InicializarAP();

            this.Loaded += new RoutedEventHandler(ctrlCatalogoLineasComisionesEsquemaParcial_Loaded);
            // If no one has subscribed to CerroPopup, closing the popup raises nothing.
            this.Closed += delegate(object s, EventArgs a)
            {
                if (CerroPopup != null)
                    CerroPopup(this, new EventArgs());
            };
        }

        void ctrlCatalogoLineasComisionesEsquemaParcial_Loaded(object sender, RoutedEventArgs e)
        {
            this.PopupBase.RequestManager.FormComplete += delegate(object s, EventArgs a)
            {
                // Asks for the entity by id 0 through the "Clave" property while the busy
                // indicator shows, and focuses cboClave when the request completes.
                this.ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.POR_ID, 0, "Clave", busy_comision_linea_esquema, delegate(object ss, EventArgs aa)
                    {
                        this.cboClave.Foco(100);

                    }, 0);
                
                this.bb.btnImprimir_onClick += delegate(object ss, EventArgs aa)
                {
                };
            };
        }

        private void InicializarAP()
        {
            this.ctrlAP.Busy = this.busy_comision_linea_esquema;
            this.ctrlAP.TipoEntidad = typeof(LineaComisionEsquemaParcial);
            this.ctrlAP.TipoEntidadLista = typeof(ListaLineaComisionEsquemaParcial);
            // These take control names rather than references, so renaming a control in the markup
            // must be matched here.
            this.ctrlAP.ControlFoco = this.txtNombre.Name;
            this.ctrlAP.ControlClave = this.cboClave.Name;
            this.ctrlAP.PropiedadClave = "Clave";

            this.ctrlAP.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
            {
                // The sender is cast to AdministradorPersistencia, so this event must only come
                // from ctrlAP or another persistence control.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Líneas Comisión - Esquema Parcial", "", null, false, null, null, "");
            };

            // After the next key is fetched, focus moves past the key combo to the name field.
            this.ctrlAP.ResultadoClaveSiguiente += delegate(object s, EventArgs a)
            {
                this.txtNombre.Focus();
            };

            this.ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            // The name field is the one checked for duplicate values.
            this.ctrlAP.ControlValidarDuplicado = this.txtNombre.Name;

           
        }

   }
}
