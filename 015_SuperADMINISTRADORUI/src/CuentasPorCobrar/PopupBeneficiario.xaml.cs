/*
 * A popup form that edits a Beneficiario record through the AdmPers persistence manager, with a
 * print-format combo, an address capture and an optional PNG logo. The constructor wires up
 * AdmPers and the control events. On load, and again whenever RequestManager raises FormComplete,
 * the entity is fetched by its "Clave" property and focus moves to cboBeneficiario. A search
 * result becomes the layout's DataContext and sets the format combo and the logo text. Before a
 * save, the combo texts are copied into the entity; after the save, a logo picked earlier is
 * streamed to the server.
 */
using System.Windows;
using System.Windows.Controls;
using System.Net;
using System;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System.IO;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupBeneficiario : VelleLio.Silverlight.Controls.Popup
    {
        #region Variables

        
        /// <summary>
        /// Holds the open read stream of the logo picked in btnLogotipo_Boton_Click until
        /// UploadFile sends it after a save. It is set back to null once written, so a later save
        /// without a new pick uploads nothing.
        /// </summary>
        private Stream ImagenLogotipo;
        #endregion

        #region Eventos
        // Define the events that are raised by the control.
        public event EventHandler CerrarPopUpBeneficiario;

        /// <summary>
        /// Repeats the load-time fetch and focus each time RequestManager raises FormComplete.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.AdmPers.ObtenerEntidad(enumTipoBusquedaEntidad.PorPropiedad, 0, "Clave", this.busy_articulo_Condicion_pago, (s, a) =>
            {
                this.cboBeneficiario.Foco(700);
            });


            // Creates the focus message on LayoutRoot_Fuente with a 350 left margin and hides it
            // at once, so AdmPers keeps it ready without showing it.
            AdmPers.MensajeNuevo = ctrlMensajeFoco.Mostrar("",this.LayoutRoot_Fuente,new Thickness(350,0,0,0), enumColorMensajeFoco.Amarillo);
            AdmPers.MensajeNuevo.Visibility = Visibility.Collapsed; 
        }

        private void bbCondicionPago_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs in the constructor before Loaded can fire, because the ObtenerEntidad calls rely on
        /// the busy indicator, the entity types and the "Clave" key property set here.
        /// </summary>
        private void InicializarPM()
        {
            this.AdmPers.Busy = busy_articulo_Condicion_pago;
            this.AdmPers.TipoEntidad = typeof(Beneficiario);
            this.AdmPers.TipoEntidadLista = typeof(ListaBeneficiario);
            this.AdmPers.PropiedadClave = "Clave";
            this.AdmPers.BuscarClave = false;
            this.AdmPers.ControlClave = "cboBeneficiario";
            this.AdmPers.ControlFoco = "txtNombre";


            // When AdmPers asks for a generic search, the "Beneficiario" search dialog is opened
            // on that same manager.
            this.AdmPers.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Beneficiario", "");
            };


            this.AdmPers.ResultadoBusqueda += new EventHandler(AdmPers_ResultadoBusqueda);

            this.AdmPers.AntesGrabarEntidad += new EventHandler(AdmPers_AntesGrabarEntidad);

            this.AdmPers.DespuesGrabarEntidad += new EventHandler(AdmPers_DespuesGrabarEntidad);

            
        }

        /// <summary>
        /// Obtiene la página padre
        /// </summary>
        private PaginaBase PaginaBase
        {
            // Walks up from this popup to the nearest PaginaBase ancestor through ObtenerPadre.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        #endregion

        #region Constructor
        public PopupBeneficiario(Principal p = null)
            : base(Application.Current.RootVisual as UserControlContainer)
        {
            // Required to initialize variables
            InitializeComponent();

            InicializarPM();

            Loaded += new RoutedEventHandler(PopupCondicionPago_Loaded);

            this.Closed += new EventHandler(PopupBeneficiario_Closed);

            bbCondicionPago.btnSalir_onClick += new EventHandler(bbCondicionPago_btnSalir_onClick);

            // FormComplete is a static event of RequestManager, so this handler answers it
            // wherever in the application it is raised.
            SuperADMINISTRADOR.UI.Home.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            this.txtDomicilio.Aceptar_Click += new EventHandler(txtDomicilio_Aceptar_Click);

            this.txtDomicilio.AntesAbrirCaptura += new EventHandler(txtDomicilio_AntesAbrirCaptura);

            this.btnLogotipo.Boton_Click += new EventHandler(btnLogotipo_Boton_Click);
        }
        #endregion

        #region Eventos de los controles
        /// <summary>
        /// Subscribers receive the boxed value true as sender rather than the popup itself.
        /// </summary>
        void PopupBeneficiario_Closed(object sender, EventArgs e)
        {
            if (this.CerrarPopUpBeneficiario != null)
                this.CerrarPopUpBeneficiario(true, new EventArgs());
        }

        void txtDomicilio_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Makes sure the address capture always gets a Direccion instance by creating an empty
            // one on first use. It also hands the capture the button bar.
            if (((Beneficiario)this.LayoutRoot_Fuente.DataContext).Direccion == null)
            {
                ((Beneficiario)this.LayoutRoot_Fuente.DataContext).Direccion = new Direccion();
            }
            txtDomicilio.EntidadDireccion = ((Beneficiario)this.LayoutRoot_Fuente.DataContext).Direccion;
            txtDomicilio.Barra = bbCondicionPago;
        }

        /// <summary>
        /// Clave and FormatoImpresion are taken from the combos' text, so a typed value is saved
        /// even when no list item is selected. The save itself is started here with EjecutarGrabar.
        /// </summary>
        void AdmPers_AntesGrabarEntidad(object sender, EventArgs e)
        {
            ((Beneficiario)AdmPers.Entidad).FormatoImpresion = this.cboFomatos.Text;
            ((Beneficiario)AdmPers.Entidad).Clave = this.cboBeneficiario.Text;

            this.AdmPers.EjecutarGrabar();
        }

        void AdmPers_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            // The upload runs only after a save, so its query uses the entity's Id as it stands
            // after saving.
            this.UploadFile();
        }

        void btnLogotipo_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog Dialogo = new OpenFileDialog();

            Dialogo.Multiselect = false;
            Dialogo.Filter = "Logotipos PNG(*.png)|*.png";

            // Only a confirmed pick records the file name and opens its stream.
            if ((bool)Dialogo.ShowDialog())
            {
                this.txtLogotipo.Text = Dialogo.File.Name;

                #region Abrir el archivo seleccionado
                // The stream stays open until the upload finishes, and the entity stores only the
                // file name.
                Stream lect = Dialogo.File.OpenRead();

                ((Beneficiario)this.LayoutRoot_Fuente.DataContext).Logotipo = Dialogo.File.Name;

                ImagenLogotipo = lect;
                #endregion

                //Modificar barra
                this.bbCondicionPago.ModificarBarra(true);
            }
        }

        void txtDomicilio_Aceptar_Click(object sender, EventArgs e)
        {
            ((Beneficiario)this.LayoutRoot_Fuente.DataContext).Direccion = (Direccion)sender;
        }

        #endregion

        #region Eventos del formulario
        void PopupCondicionPago_Loaded(object sender, RoutedEventArgs e)
        {
            // Requests the entity by property "Clave" with value 0, then passes 700 to
            // cboBeneficiario.Foco once the fetch completes.
            this.AdmPers.ObtenerEntidad(enumTipoBusquedaEntidad.PorPropiedad, 0, "Clave", this.busy_articulo_Condicion_pago, (s, a) =>
            {
                this.cboBeneficiario.Foco(700);
            });

            this.bbCondicionPago.MostrarBoton(enumTipoBoton.Cancelar);

            this.bbCondicionPago.MostrarBoton(enumTipoBoton.Imprimir);

            this.bbCondicionPago.btnImprimir_onClick += new EventHandler(bbCondicionPago_btnImprimir_onClick);

            cargarFormatoImpresion();
        }

        void bbCondicionPago_btnImprimir_onClick(object sender, EventArgs e)
        {
            new PopupImpresionBeneficiario().Show();
        }

        void cargarFormatoImpresion()
        {
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerFormatoImpresionSL",
                AjaxResponse = (s, a) =>
                {
                    ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    // The server wraps JSON inside the message field. Before parsing, each
                    // backslash is doubled and "/Date" and ")/" are escaped, so a value like
                    // /Date(123)/ becomes \/Date(123)\/.
                    ListaConsultaGenerica lista = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), sr.message.Replace(@"\", @"\\").Replace(@"/Date", @"\/Date").Replace(@")/", @")\/"));
                    this.cboFomatos.ItemsSource = lista;                
                }

            }.Request();
        }

        private void AdmPers_ResultadoBusqueda(object sender, EventArgs e)
        {
            this.LayoutRoot_Fuente.DataContext = this.AdmPers.Entidad;

            // If the entity has a format name, the item whose Nombre matches is selected by Id,
            // and the last match wins. If the list has not arrived yet, nothing is selected. An
            // empty or null name clears the combo instead.
            if (((Beneficiario)AdmPers.Entidad).FormatoImpresion != null && ((Beneficiario)AdmPers.Entidad).FormatoImpresion != "")
            {
                if ((ListaConsultaGenerica)cboFomatos.ItemsSource != null)
                {
                    foreach (ConsultaGenerica cg in ((ListaConsultaGenerica)cboFomatos.ItemsSource))
                    {
                        if (cg.Nombre == ((Beneficiario)AdmPers.Entidad).FormatoImpresion)
                        {
                            cboFomatos.SelectedId = cg.Id;
                        }
                    }
                }
            }
            else
            {
                cboFomatos.SelectedId = 0;
                cboFomatos.Text = "";
            }

            // A null Logotipo leaves whatever text txtLogotipo already shows.
            if (((Beneficiario)AdmPers.Entidad).Logotipo != null)
            {
                this.txtLogotipo.Text = ((Beneficiario)AdmPers.Entidad).Logotipo;
            }
        }
        #endregion

        #region Metodos

        void UploadFile()
        {
            Beneficiario benef = ((Beneficiario)this.LayoutRoot_Fuente.DataContext);

            // Nothing is sent unless there is both a logo name and a pending stream from a pick
            // made in this popup.
            if (string.IsNullOrEmpty(benef.Logotipo))
                return;

            if (ImagenLogotipo == null)
                return;

            //Definimos la URI y la consulta
            var uriBuilder = new UriBuilder(Tools.ServerUri() + "CuentasPorCobrar/RecuperarLogoSL") { Query = string.Format("id={0}&nombre={1}&tipo={2}", ((Beneficiario)AdmPers.Entidad).Id, ((Beneficiario)this.LayoutRoot_Fuente.DataContext).Logotipo, 1) };

            //Iniciamos la escritura del archivo
            WebClient webClient = new WebClient();

            // Once the server's write stream opens, the logo is copied into it, both streams are
            // closed, and the field is cleared.
            webClient.OpenWriteCompleted += (sender, e) =>
            {
                this.PushData(this.ImagenLogotipo, e.Result);

                e.Result.Close();

                this.ImagenLogotipo.Close();

                ImagenLogotipo = null;
            };

            webClient.OpenWriteAsync(uriBuilder.Uri);
        }

        /// <summary>
        /// Copies the input in 4096-byte chunks until Read returns 0, writing only the n bytes
        /// actually read. A 10,000-byte file takes reads of 4096, 4096 and 1808 bytes before the
        /// final 0.
        /// </summary>
        void PushData(Stream input, Stream output)
        {
            byte[] bytes = new byte[4096];
            int n;

            while ((n = input.Read(bytes, 0, bytes.Length)) != 0)
            {
                output.Write(bytes, 0, n);
            }
        }

        #endregion
    }
}
