/*
 * Sets up a page for editing inventory accounts through the persistence manager Pmanager, which is
 * configured in the constructor with the entity types, the key and focus controls and its search
 * callbacks. On the first Loaded event it hooks the host page's form-complete and print events and
 * the dates-and-comments control. When the host form completes, it asks Pmanager for an entity by
 * the Clave key and then focuses the account combo. Search results become the DataContext of
 * LayoutRoot_Fuente, and the comments control reads and writes the InformacionGenerica of that
 * bound CuentaInventario.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Navigation;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CuentaInventarios : PaginaBase
    {
        /// <summary>
        /// Finds the enclosing ancestor of type PaginaBase through ObtenerPadre on every read,
        /// because the result is not cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Lets the Loaded handler subscribe only once, since Loaded can fire again when the
        /// control re-enters the visual tree and each repeat would otherwise add duplicate
        /// handlers.
        /// </summary>
        bool cargandoForma = true;

        #region Constructor

        public CuentaInventarios()
        {
            InitializeComponent();
            InicializarAP();
            cargarCombos();
            Loaded += new RoutedEventHandler(CuentaInventarios_Loaded);
        }

        #endregion Constructor

        #region Navegación

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {

        }

        #endregion Navegación

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The lookup passes 0 as the key value and "Clave" as the key property, and the focus
            // callback runs after the request finishes.
            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "Clave", busy_CuentasInventario, new EventHandler((s, a) =>
            {

                cboCuentaInventario.Foco();


            }));
        }

        #region Eventos
        /// <summary>
        /// Carga inicial de la forma, entra cuando el user control es cargado/invocado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CuentaInventarios_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma == true)
            {
                cargarCombos();

                PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda04-01-4Inventarios-Cuentas.htm";
                }


                cargandoForma = false;
                txtFechasycomentarios.Aceptar_Click += new EventHandler(txtFechasycomentarios_Aceptar_Click);
                txtFechasycomentarios.AntesAbrirCaptura += new EventHandler(txtFechasycomentarios_AntesAbrirCaptura);
            }
        }

        void txtFechasycomentarios_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Hands the capture control the bound entity's current generic information, or a new
            // empty one when it is null, so the control never starts with null.
            txtFechasycomentarios.EntidadInformacionGenerica = ((CuentaInventario)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((CuentaInventario)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtFechasycomentarios.EntidadInformacionGenerica = new SuperADMINISTRADOR.UI.Core.InformacionGenerica();

            }

            // The control also gets the host page's button bar and this page's Pmanager.
            txtFechasycomentarios.Barra = PaginaBase.ObtenerBarraBotones();
            txtFechasycomentarios.Ap = Pmanager;
        }

        /// <summary>
        /// The edited information arrives as the sender and is stored back on the bound entity.
        /// </summary>
        void txtFechasycomentarios_Aceptar_Click(object sender, EventArgs e)
        {
            ((CuentaInventario)LayoutRoot_Fuente.DataContext).InformacionGenerica = (SuperADMINISTRADOR.UI.Core.InformacionGenerica)sender;
        }

        /// <summary>
        /// Invoca a la ventana de Impresion 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The print popup is created with a null argument and shown modelessly through Show.
            PopupImpresionCuentaInventarios dw = new PopupImpresionCuentaInventarios(null);
            dw.Show();
        }

        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            //Traera la entidad 
            this.LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
            // Binding the found entity refreshes every field under LayoutRoot_Fuente, and Pmanager
            // then recounts the records.
            Pmanager.TotalRegistros();
        }


        #endregion Eventos

        #region Metodos
        /// <summary>
        /// Inicaliza el AP para poder ver el estatus del request
        /// </summary>
        void InicializarAP()
        {
            //Inicializar  el administrador de persistencia
            Pmanager.Busy = busy_CuentasInventario;
            Pmanager.TipoEntidad = typeof(CuentaInventario);
            Pmanager.TipoEntidadLista = typeof(ListaCuentaInventario);


            // Controls are named by string, so these values must match the XAML names exactly or
            // focus, duplicate checking and key lookup will not find them.
            Pmanager.ControlFoco = "txtNombre";
            Pmanager.ControlValidarDuplicado = "txtNombre";
            Pmanager.ControlClave = "cboCuentaInventario";
            Pmanager.PropiedadClave = "Clave";

            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) =>
            {
                // Opens the generic search dialog for the "Inventarios-Cuentas" catalog with an
                // empty filter.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Inventarios-Cuentas", "");
            });

            Pmanager.ResultadoClaveSiguiente += new EventHandler((s, a) =>
            {
                // After the next free key is obtained, input moves straight to the name field.
                txtNombre.Focus();
            });

            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);

        }

        void cargarCombos()
        {
            var ls2 = new ListaConsultaGenerica();
            // Each call builds a new list and replaces the combo's ItemsSource, so loading it
            // again in the Loaded handler drops any earlier list.
            ls2 = new ListaConsultaGenerica();
            // Ids 0 to 2 match their Clave strings, and ClaveNombre joins key and name, such as "1
            // Origen" for Id 1.
            ls2.Add(new ConsultaGenerica { Id = 0, Clave = "0", Nombre = "Ninguno", ClaveNombre = "0 Ninguno" });
            ls2.Add(new ConsultaGenerica { Id = 1, Clave = "1", Nombre = "Origen", ClaveNombre = "1 Origen" });
            ls2.Add(new ConsultaGenerica { Id = 2, Clave = "2", Nombre = "Destino", ClaveNombre = "2 Destino" });
            cboTipoorigenDestino.ItemsSource = ls2;
        }
        #endregion Metodos



    }
}
