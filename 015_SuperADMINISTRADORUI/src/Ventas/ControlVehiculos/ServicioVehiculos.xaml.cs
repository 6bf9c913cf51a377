/*
 * Code-behind for a page that edits vehicle service records through the persistence manager
 * Pmanager. The constructor configures Pmanager and fills the payment combo. On the first Loaded
 * event the page subscribes to the parent page's form-complete and print events, Pmanager's
 * pre-save event, and the dates-and-comments capture events. Search results become the DataContext
 * of LayoutRoot_Fuente, and the capture control reads and writes its InformacionGenerica at
 * runtime through dynamic.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class ServicioVehiculos : PaginaBase
    {


        /// <summary>
        /// Each read looks up the nearest PaginaBase ancestor through ObtenerPadre instead of
        /// caching it.
        /// </summary>
        private PaginaBase PaginaBase
        {

            get
            {
                return (PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }



        /// <summary>
        /// Keeps the Loaded handler from subscribing twice, since Loaded can fire again when the
        /// page is reattached.
        /// </summary>
        private bool cargandoForma = true;
        /// <summary>
        /// Constructor de la clase. En esta clase se realiza el proceso que tiene de caracteristica esta pantalla.
        /// </summary>
        public ServicioVehiculos()
        {
            InitializeComponent();
            // Runs before Loaded, so Pmanager is configured before any parent event can start a
            // search.
            InicializarAP();
            this.Loaded += new RoutedEventHandler(ServicioVehiculos_Loaded);
        }

        void ServicioVehiculos_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

                Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);

                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda02-09-3Ventas-ServiciosMantenimiento.htm";
                }
                cargandoForma = false;
                txtFechasycomentarios.Aceptar_Click += new EventHandler(txtFechasycomentarios_Aceptar_Click);
                txtFechasycomentarios.AntesAbrirCaptura += new EventHandler(txtFechasycomentarios_AntesAbrirCaptura);
            }
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Asks Pmanager for an entity by key on the Clave property while busy_cuentas_ventas
            // shows progress; the callback moves focus to cboServicios.
            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.Clave,0,"Clave",busy_cuentas_ventas,delegate(object s,EventArgs a)
               {
                   cboServicios.Foco(0);
               },0);
        }

        void txtFechasycomentarios_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // The entity's InformacionGenerica is resolved at runtime, so the DataContext entity
            // must expose that property.
            txtFechasycomentarios.EntidadInformacionGenerica = ((dynamic)LayoutRoot_Fuente.DataContext).InformacionGenerica;

            // Replaces a null value with an empty InformacionGenerica, so the capture control
            // always receives an object.
            if ((((dynamic)LayoutRoot_Fuente.DataContext).InformacionGenerica == null))
            {
                txtFechasycomentarios.EntidadInformacionGenerica = new InformacionGenerica();
            }
            txtFechasycomentarios.Barra = PaginaBase.ObtenerBarraBotones();
            txtFechasycomentarios.Ap = Pmanager;
        }

        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Either field being non-empty is enough to save, and txtRepetir is checked first. For
            // example, an empty Repetir with Cada "30" still saves, while two empty fields show
            // the alert and skip EjecutarGrabar.
            if (!string.IsNullOrEmpty(txtRepetir.Text))
            {
                Pmanager.EjecutarGrabar();
            }
            else if (!string.IsNullOrEmpty(txtCada.Text))
            {
                Pmanager.EjecutarGrabar();
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar por lo menos una opción de repetir", enumTipoAlerta.Alerta);
            }


        }

        void txtFechasycomentarios_Aceptar_Click(object sender, EventArgs e)
        {
            // The sender here is the edited InformacionGenerica itself. Writing it back to the
            // entity includes it in the next save.
            var i = (InformacionGenerica)sender;
            ((dynamic)LayoutRoot_Fuente.DataContext).InformacionGenerica = i;

        }




        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The print popup gets two null arguments, so nothing from the current record is
            // passed in.
            var VentanaImpresion = new PopupImpresionServicioVehiculo(null, null);
            VentanaImpresion.Show();

        }








        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // All bound controls now display the entity found by the search.
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;//LLenar el contexto con la entidad del Administrador de Persistencia
            Pmanager.TotalRegistros();
        }



        private void InicializarAP()
        {
            Pmanager.Busy = busy_cuentas_ventas;
            Pmanager.TipoEntidad = typeof(ServicioVehiculo);//Asginar el tipo de clase para que el administrador pueda crear una instancia
            Pmanager.TipoEntidadLista = typeof(ListaServicioVehiculo);//Asignar el tipo de clase para que el administrador pueda crear una instancia
            // Payment options are fixed in code, and each Clave is its Id written as a string.
            cboPagoA.ItemsSource = new ListaConsultaGenerica()
                {
                    new ConsultaGenerica(){Id=1, Nombre="Contado", Clave="1", ClaveNombre="Contado"},
                    new ConsultaGenerica(){Id=2, Nombre="Crédito", Clave="2", ClaveNombre="Crédito"},
                    new ConsultaGenerica(){Id=3, Nombre="Ninguno", Clave="3", ClaveNombre="Ninguno"},
                };

            // Controls are named by string, so these must match the x:Name values in the XAML.
            Pmanager.ControlFoco = "txtNombre";
            Pmanager.ControlValidarDuplicado = "txtNombre";
            Pmanager.ControlClave = "cboServicios";
            Pmanager.PropiedadClave = "Clave";

            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) =>
                {
                     // The shared search dialog receives the manager that raised the event and the
                     // category "Ventas-Cuentas".
                     Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Ventas-Cuentas", string.Empty);
                });
            // After the next key is obtained, focus jumps to txtNombre.
            Pmanager.ResultadoClaveSiguiente += new EventHandler((s, a) => { txtNombre.Focus();
                 });
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);


        }











    }
}
