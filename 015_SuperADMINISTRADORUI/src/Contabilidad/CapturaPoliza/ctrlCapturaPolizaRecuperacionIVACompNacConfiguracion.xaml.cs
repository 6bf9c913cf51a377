/*
 * Loads a company's recovery-IVA configuration for policy capture when the popup appears and shows
 * its UsarSoloFolio flag in a checkbox. On Aceptar the checkbox is written back into that same
 * loaded object, which is then saved through ServiciosCapturaPoliza. The busy indicator is raised
 * while each service call is pending and cleared in its callback. After a save, ClickAceptar
 * subscribers get the saved object and the popup closes.
 */
using System;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Contabilidad.CapturaPoliza
{
    public partial class ctrlCapturaPolizaRecuperacionIVACompNacConfiguracion : Popup
    {

        #region Variables
        
        private int _idEmpresa;
        /// <summary>
        /// Stays null until the load callback assigns it; the Aceptar handler edits and saves this
        /// instance, so it depends on that load having finished.
        /// </summary>
        private CapturaPolizaRecuperacionIVACompNacConfiguracion _conf;

        #endregion

        #region Eventos

        /// <summary>
        /// Raised only from the save callback, with the configuration object as sender rather than
        /// the popup.
        /// </summary>
        public event EventHandler ClickAceptar;

        #endregion

        public ctrlCapturaPolizaRecuperacionIVACompNacConfiguracion(int idEmpresa)
        {
            InitializeComponent();

            // Asignaciones
            _idEmpresa = idEmpresa;

            // Inicializaciones
            this.Loaded += new System.Windows.RoutedEventHandler(ctrlCapturaPolizaRecuperacionIVACompNacConfiguracion_Loaded);
            _conf = null;

            // Enlaces
            btnAceptar.Boton_Click += new System.EventHandler((s,a) => 
                {
                    _conf.UsarSoloFolio = chkUsarSoloFolio.IsChecked;

                    ServiciosCapturaPoliza.GuardarCapturaPolizaRecuperacionIVACompNacConfiguracion(_conf, new System.EventHandler((ss, aa) => 
                    {

                        busy_configuracion.IsBusy = false;

                        if (ClickAceptar != null) ClickAceptar(_conf, new System.EventArgs());

                        this.Close();

                    }));

                    busy_configuracion.IsBusy = true;
                } 
            );

            btnCancelar.Boton_Click += new System.EventHandler((s, a) => this.Close());

        }

        void ctrlCapturaPolizaRecuperacionIVACompNacConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {

            ServiciosCapturaPoliza.ObtenerCapturaPolizaRecuperacionIVACompNacConfiguracion(_idEmpresa, new System.EventHandler((s, a) => 
            {
                // The service callback passes the loaded configuration in as sender, so it is cast
                // from there.
                _conf = (CapturaPolizaRecuperacionIVACompNacConfiguracion)s;

                chkUsarSoloFolio.IsChecked = _conf.UsarSoloFolio;

                busy_configuracion.IsBusy = false;

            }));


            busy_configuracion.IsBusy = true;

        }
    }
}
