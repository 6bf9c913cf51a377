namespace SuperADMINISTRADOR.UI.CRM
{
    using System;
    using System.Windows;
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.Servicios;
    using System.Windows.Input;
    using System.Collections.Generic;

    /// <summary>
    /// Clase de tipo Popup que muestra la pantalla de 
    /// Configuración de las oportunidades.
    /// </summary>
    public partial class PopupConfigOportunidad : Popup
    {
        int _idUsuario = 0;

        /// <summary>
        /// Constructor de la clase. Inicializa los componentes visuales e 
        /// inicializa los controles de la pantalla para trabajar.
        /// </summary>
        /// <param name="idUsuario"></param>
        public PopupConfigOportunidad(int idUsuario)
        {
            InitializeComponent();

            this._idUsuario = idUsuario;

            //Evento del boton cancelar
            this.btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };

            //Evento del boton aceptar
            this.btnAceptar.Boton_Click += (s, a) =>
            {
                this.Grabar();
            };

            //Clic en el check menor
            this.chkMenor.Click += (s, a) =>
            {
                this.chkIgual.IsChecked = this.chkMayor.IsChecked = false;
                if (this.chkMenor.IsChecked == false)
                    this.chkMenor.IsChecked = true;
            };

            //Clic en el check igual
            this.chkIgual.Click += (s, a) =>
            {
                this.chkMenor.IsChecked = this.chkMayor.IsChecked = false;
                if (this.chkIgual.IsChecked == false)
                    this.chkIgual.IsChecked = true;
            };

            //Clic en el check mayor
            this.chkMayor.Click += (s, a) =>
            {
                this.chkMenor.IsChecked = this.chkIgual.IsChecked = false;
                if (this.chkMayor.IsChecked == false)
                    this.chkMayor.IsChecked = true;
            };
            txtFechaCierre.FechaSeleccionada += new EventHandler(txtFechaCierre_FechaSeleccionada);

            //Autocompletado en la etapa de la venta
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            this.txtEtapa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(EtapaVenta), this.txtEtapa);
            };

            //Autocompletado en el cliente
            this.txtCliente.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), this.txtCliente);
            };

            Loaded += new RoutedEventHandler(PopupConfigOportunidad_Loaded);
        }

        void txtFechaCierre_FechaSeleccionada(object sender, EventArgs e)
        {
            if (txtFechaCierre.Fecha != null)
            {
                this.txtFechaCierre.CancelarNavegacion = true;
                this.txtFechaCierre2.IsEnabled = true;
                this.txtFechaCierre2.Foco(70);
            }
            else
            {
                this.txtFechaCierre2.IsEnabled = false;
                this.txtFechaCierre2.Text = "";
                this.txtFechaCierre2.Fecha = null;
            }
        }

        void PopupConfigOportunidad_Loaded(object sender, RoutedEventArgs e)
        {
            this.ObtenerConfiguracionPorUsuario();
        }

        /// <summary>
        /// Método que obtiene la configuración de etapa 1 y etapa 2
        /// de la venta guardadas por usuario.
        /// </summary>
        private void ObtenerConfiguracionPorUsuario()
        {
            this.busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Crm/ObtenerConfiguracionPorUsuario",
                Params = new Dictionary<string, object>
                {
                    { "idUsuario", _idUsuario }
                },
                AjaxResponse = (s, a) =>
                {
                    this.busy.IsBusy = false;
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ConfigOportunidadUsuario config = (ConfigOportunidadUsuario)JsonManager.ConvertJsonToObject(typeof(ConfigOportunidadUsuario), a.Result);
                        this.LayoutRoot_Fuente.DataContext = config;
                        if (config.FechaCierreFinal != null)
                        {
                            this.txtFechaCierre2.IsEnabled = true;
                        }
                    }
                    else
                    {
                        this.LayoutRoot_Fuente.DataContext = new ConfigOportunidadUsuario();
                    }
                    txtEtapa.Foco(10);
                }
            }.Request();
        }

        /// <summary>
        /// Método que graba la configuración de la oportunidad del usuario
        /// y cierra la pantalla.
        /// </summary>
        private void Grabar()
        {
            this.busy.IsBusy = true;

            ConfigOportunidadUsuario config = (ConfigOportunidadUsuario)this.LayoutRoot_Fuente.DataContext;

            config.Id = 0;

            new AjaxRequest
            {
                Uri = "Crm/GrabarConfiguracionPorUsuario",
                Params = new Dictionary<string, object>
                {
                    { "idUsuario", this._idUsuario },
                    { "strJson", JsonManager.ConvertObjectToJSON(config) },
                },
                AjaxResponse = (s, a) =>
                {
                    this.Close();
                }
            }.Request();

        }
    }
}
