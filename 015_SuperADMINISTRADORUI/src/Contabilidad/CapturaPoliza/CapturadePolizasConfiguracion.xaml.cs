/*
 * Popup that shows and saves the policy-capture settings of one company. A blank
 * CapturaPolizaConfiguracion is bound at construction and replaced on Loaded by the one fetched
 * for the company id. Accept copies the checkbox into it, saves through ServiciosCapturaPoliza and
 * closes once the save callback runs. Cancel closes directly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Contabilidad.CapturaPoliza
{
    public partial class CapturadePolizasConfiguracion : VelleLio.Silverlight.Controls.Popup
    {
        public event EventHandler CerroPopup;
        int _idEmpresa;

        public CapturaPolizaConfiguracion ConfiguracionActual
        {
            get
            {
                return (CapturaPolizaConfiguracion)LayoutRoot_Fuente.DataContext;
            }
            set
            {
                LayoutRoot_Fuente.DataContext = value;
            }
        }

        public CapturadePolizasConfiguracion(int idEmpresa)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            this.Loaded += new RoutedEventHandler(CapturadePolizasConfiguracion_Loaded);
            this.Closing += new EventHandler<CancelEventArgs>(delegate(Object s, CancelEventArgs a)
            {
                // Every close, whether from Accept, Cancel or otherwise, raises CerroPopup with
                // the current configuration as sender, so subscribers get it even when nothing was
                // saved.
                if(this.CerroPopup != null)
                    this.CerroPopup(ConfiguracionActual,new EventArgs());
            });
            this.ConfiguracionActual = new CapturaPolizaConfiguracion();
            this.btnAceptarConfiguracion.Boton_Click += new EventHandler(delegate(Object s, EventArgs a)
            {
                // The checkbox value is copied by hand here, so a change the user makes reaches
                // the configuration only on Accept.
                this.ConfiguracionActual.NoPolizaDescuadrada = this.chkNoPolizaDescuadrada.IsChecked;
                ServiciosCapturaPoliza.GuardarCapturaPolizaConfiguracion(ConfiguracionActual,new EventHandler(delegate(Object ss, EventArgs aa){
                    Close();
                }));
            });

            this.btnCancelarConfiguracion.Boton_Click += new EventHandler(delegate(Object s, EventArgs a)
            {
                Close();
            });
        }

        void CapturadePolizasConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            ServiciosCapturaPoliza.ObtenerCapturaPolizaConfiguracion(_idEmpresa, new EventHandler(delegate(Object s, EventArgs a)
            {
               // The service hands the loaded configuration back as the event sender, and the
               // checkbox is then set from it.
               this.ConfiguracionActual = (CapturaPolizaConfiguracion)s;
               this.chkNoPolizaDescuadrada.IsChecked = this.ConfiguracionActual.NoPolizaDescuadrada;
            }));
        }
    }
}
