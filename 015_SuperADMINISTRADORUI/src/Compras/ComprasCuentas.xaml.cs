/*
 * Drives a page for capturing and browsing purchase accounts (CuentaCompra) through the shared
 * Pmanager. The constructor sets labels and help texts and configures Pmanager's entity types, key
 * control and event handlers. On the first Loaded event the page subscribes to the parent page's
 * form-complete and print events and to the dates-and-comments editor. Each search result becomes
 * the DataContext of LayoutRoot_Fuente, and the dates-and-comments editor reads and writes
 * InformacionGenerica on that bound object through dynamic access.
 */
using System;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.RecursosHumanos;
using SuperADMINISTRADOR.UI.Almacen;
using System.Windows.Controls.Primitives;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.ControlesUsuario;


namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ComprasCuentas : PaginaBase
    {
        /// <summary>
        /// Resolved through AdministradorPersistencia.ObtenerPadre on every access rather than
        /// stored, and read only from event handlers. Inside this class the name refers to this
        /// property, not the base type.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }

        }
        private Principal Princ
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            }

        }
        
        /// <summary>
        /// Keeps the Loaded handler's subscriptions to its first run. Loaded can fire again when
        /// the page re-enters the tree, and without this flag every handler would be attached again
        /// and run once per extra subscription.
        /// </summary>
        bool cargandoForma = true;

        public ComprasCuentas()
        {
            InitializeComponent();
            InicializarAP();
            cboCuentaCompras.Etiqueta = "Cuenta de Compra";
            cboCuentaCompras.NombreEntidad = "CuentaCompra";
            fieldset2.Etiqueta = "Identificación de la Cuenta de Compras";
            cboCuentaCompras.TextoAyuda = "Cuenta de Compras SuperADMINISTRADOR (4 dígitos). Igual o diferente a contabilidad. Si no existe se asume \"ALTA: Registro NUEVO\" para que proceda a capturar sus datos o regrese para cancelar la ALTA.";
            txtNombre.TextoAyuda = "Nombre de la Cuenta de Compras (100 caracteres). Ejemplo: Compras Mercancías y Servicios.";
            txtAbreviacion.EsUltimoControl = true;
            // Hidden and not mandatory together, since a collapsed mandatory field could never be
            // filled in by the user.
            comboText1.Visibility = Visibility.Collapsed;
            comboText1.EsObligatorio = false;
            cboCXC.NombreEntidad = "CuentaDeCuentaPorPagar";
            cboCXC.Etiqueta = "Cuenta CXP relacionada";
            cboCXC.PropiedadMapeo = "CXP.Id";
            cboCXC.TextoAyuda = "Cuenta de Cuenta por pagar ligada a la Cuenta de Compra, si no se indica ningúna se toma la configurada en el Tipo de Comprobante de Compra, se utiliza para generar los movimientos a Cartera de Proveedores.";
            this.Loaded += new RoutedEventHandler(VentasCuentas_Loaded);

        }

        void VentasCuentas_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {

                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda05-01Compras-Cuentas.htm";
                }
                cargandoForma = false;
                txtFechasycomentarios.Aceptar_Click += new EventHandler(txtFechasycomentarios_Aceptar_Click);
                txtFechasycomentarios.AntesAbrirCaptura += new EventHandler(txtFechasycomentarios_AntesAbrirCaptura);

            }
        }
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Once the parent form completes, requests an entity by key on the Clave property
            // while showing busy_cuentas_compras. The callback moves focus to the account combo so
            // capture starts at the key.
            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.PorClave, 0, "Clave", this.busy_cuentas_compras, new EventHandler(delegate(object s, EventArgs a) { cboCuentaCompras.Foco(); }), 0);
        }

        void txtFechasycomentarios_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // The editor receives the current record's object. When that is null a fresh
            // InformacionGenerica stands in, and it is attached to the record only if
            // Aceptar_Click writes it back.
            txtFechasycomentarios.EntidadInformacionGenerica = ((dynamic)((FrameworkElement)this.LayoutRoot_Fuente).DataContext).InformacionGenerica;
            if (((dynamic)((FrameworkElement)this.LayoutRoot_Fuente).DataContext).InformacionGenerica == null)
            {
                txtFechasycomentarios.EntidadInformacionGenerica = new InformacionGenerica();
            }
            txtFechasycomentarios.Barra = PaginaBase.ObtenerBarraBotones();
            txtFechasycomentarios.Ap = Pmanager;
        }

        /// <summary>
        /// The editor passes the edited InformacionGenerica as sender. The cast throws if any other
        /// type arrives.
        /// </summary>
        void txtFechasycomentarios_Aceptar_Click(object sender, EventArgs e)
        {
            ((dynamic)((FrameworkElement)this.LayoutRoot_Fuente).DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }


        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            new PopupImpresionComprasCuentas(null).Show();
        }

        /// <summary>
        /// Rebinding the root makes every bound control show the newly found entity before the
        /// record count is refreshed.
        /// </summary>
        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            ((FrameworkElement)this.LayoutRoot_Fuente).DataContext = Pmanager.Entidad;
            Pmanager.TotalRegistros();
        }

        private void InicializarAP()
        {
            Pmanager.Busy = this.busy_cuentas_compras;
            Pmanager.TipoEntidad = typeof(CuentaCompra);
            Pmanager.TipoEntidadLista = typeof(ListaCuentaCompra);
            // Fixed payment options: Id 1 Contado, 2 Crédito, 3 Ninguno, with Clave being the same
            // number as text.
            cboPagoA.ItemsSource = new ListaConsultaGenerica() { new ConsultaGenerica() { Id = 1, Nombre = "Contado", Clave = "1", ClaveNombre = "Contado" }, new ConsultaGenerica() { Id = 2, Nombre = "Crédito", Clave = "2", ClaveNombre = "Crédito" }, new ConsultaGenerica() { Id = 3, Nombre = "Ninguno", Clave = "3", ClaveNombre = "Ninguno" } };
            // Focus after loading and the duplicate check both use txtNombre, while the record key
            // is read from cboCuentaCompras and stored in the Clave property.
            Pmanager.ControlFoco = "txtNombre";
            Pmanager.ControlValidarDuplicado = "txtNombre";
            Pmanager.ControlClave = "cboCuentaCompras";
            Pmanager.PropiedadClave = "Clave";

            // Opens the generic search dialog for the "Compras-Cuentas" context, using the manager
            // that raised the event.
            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler(delegate(object s, EventArgs a) { ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Compras-Cuentas", "", null, false, null, null, ""); });
            // After the next free key is assigned, capture continues at the name field.
            Pmanager.ResultadoClaveSiguiente += new EventHandler(delegate(object s, EventArgs a) { this.txtNombre.Focus(); });
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
        }

    }
}
