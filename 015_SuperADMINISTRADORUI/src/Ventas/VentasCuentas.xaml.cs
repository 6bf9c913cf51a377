/*
 * Maintains one catalog of accounts on a single form, either sales accounts or purchase accounts,
 * chosen by the int passed to the constructor. In purchase mode the form relabels and hides
 * controls and points its lookups at purchase-account entities. InicializarAP configures the
 * persistence manager Pmanager: entity types, key control, key property and duplicate check. Its
 * search results become the DataContext of LayoutRoot_Fuente. On the first Loaded event, the page
 * subscribes to the enclosing page's request manager and print button. When the form completes, it
 * loads the entity by its string primary key "Clave". The dates-and-comments editor reads and
 * writes InformacionGenerica on the current DataContext through dynamic.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using Lite.ExcelLibrary.CompoundDocumentFormat;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class VentasCuentas : PaginaBase
    {
        /// <summary>
        /// Tipo is compared against enumTipoCuentaPredefinida. ComprasInternas switches the form to
        /// purchase mode, and VentasInternas shows the price list combo. Any other value keeps the
        /// sales layout without the price list.
        /// </summary>
        private int Tipo;
        #region Propiedades

        /// <summary>
        /// This is looked up through ObtenerPadre on every read rather than cached. It is used from
        /// the Loaded and request handlers.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this);
            }
        }

        /// <summary>
        /// Resolved the same way as PaginaBase. It is used to open the price list screen from the
        /// combo's hyperlink.
        /// </summary>
        private Principal Princ
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }

        #endregion

        public VentasCuentas(int tipo)
        {
            this.Tipo = tipo;
            // InicializarAP must run after InitializeComponent, because it uses named controls
            // such as Pmanager and cboPagoA that InitializeComponent creates.
            InitializeComponent();
            this.InicializarAP();
            this.cboListaPrecio.Hipervinculo_onClick += (s, a) =>
            {
                this.Princ.AbrirPantalla("Lista de Precio", null, null);
            };
            cboListaPrecio.Visibility = (tipo == (int)enumTipoCuentaPredefinida.VentasInternas) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            // Purchase mode reuses the sales controls. It relabels them, changes NombreEntidad so
            // the lookups target purchase accounts, rebinds the CXC combo to the "CXP.Id"
            // property, and hides the sales-only fields.
            if (tipo == (int)enumTipoCuentaPredefinida.ComprasInternas)
            {
                this.cboOrdenReporte.Visibility = this.chkBloquearDescuento.Visibility = Visibility.Collapsed;
                this.cboCuentaVentas.Etiqueta = "Cuenta de Compra";
                this.cboCuentaVentas.NombreEntidad = "CuentaCompra";
                this.fieldset2.Etiqueta = "Identificación de la Cuenta de Compras";
                this.cboCuentaVentas.TextoAyuda = "Cuenta de Compras SuperADMINISTRADOR (4 dígitos). Igual o diferente a contabilidad. Si no existe se asume \"ALTA: Registro NUEVO\" para que proceda a capturar sus datos o regrese para cancelar la ALTA.";
                this.txtNombre.TextoAyuda = "Nombre de la Cuenta de Compras (100 caracteres). Ejemplo: Compras Mercancías y Servicios.";
                this.txtAbreviacion.EsUltimoControl = true;
                this.comboText1.Visibility = System.Windows.Visibility.Collapsed;
                this.comboText1.EsObligatorio = false;
                this.fieldset2.Height = 124;
                cboCXC.NombreEntidad = "CuentaDeCuentaPorPagar";
                cboCXC.Etiqueta = "Cuenta CXP relacionada";
                this.cboCXC.PropiedadMapeo = "CXP.Id";
                this.cboCXC.TextoAyuda = "Cuenta de Cuenta por pagar ligada a la Cuenta de Compra, si no se indica ningúna se toma la configurada en el Tipo de Comprobante de Compra, se utiliza para generar los movimientos a Cartera de Proveedores.";
                this.fieldset2.Height = 108;
                // The identification row shrinks to match the controls hidden in purchase mode.
                this.rowIdentificacion.Height = new GridLength(90);
                this.cboCondicion.Visibility = System.Windows.Visibility.Collapsed;
                this.cboMetoPago.Visibility = System.Windows.Visibility.Collapsed;
                this.txtPorcentajeAumentarPrecioBase.Visibility = System.Windows.Visibility.Collapsed;
            }
            this.Loaded += new RoutedEventHandler(VentasCuentas_Loaded);
        }

        /// <summary>
        /// Loaded can fire more than once, for example when the page is re-added to the visual
        /// tree. This flag keeps the event subscriptions below from being attached twice.
        /// </summary>
        private bool cargandoForma = true;

        private void VentasCuentas_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                if (this.PaginaBase != null)
                {
                    // The help page is chosen by mode, so purchase and sales accounts open
                    // different help files.
                    this.PaginaBase.AyudaPagina = this.Tipo == (int)enumTipoCuentaPredefinida.ComprasInternas ? "Ayuda05-01Compras-Cuentas.htm" : "Ayuda02-02Ventas-Cuentas.htm";
                }
                cargandoForma = false;
                this.txtFechasycomentarios.Aceptar_Click += new EventHandler(txtFechasycomentarios_Aceptar_Click);
                this.txtFechasycomentarios.AntesAbrirCaptura += new EventHandler(txtFechasycomentarios_AntesAbrirCaptura);
            }
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Fetches the entity by string primary key on property "Clave", showing the busy
            // container during the fetch. Focus moves to the key combo when the fetch returns.
            this.Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.ClavePrimariaString, 0, "Clave", this.busy_cuentas_ventas, (s, a) =>
            {
                this.cboCuentaVentas.Foco(0);
            });
        }

        void txtFechasycomentarios_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // InformacionGenerica is read through dynamic, so it is bound at run time, and the
            // DataContext must expose that property or a runtime binder exception is thrown. When
            // the property is null, the editor gets a new empty instance, which reaches the entity
            // only if the user accepts.
            this.txtFechasycomentarios.EntidadInformacionGenerica = ((dynamic)this.LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((dynamic)this.LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                this.txtFechasycomentarios.EntidadInformacionGenerica = new InformacionGenerica();
            }
            this.txtFechasycomentarios.Barra = this.PaginaBase.ObtenerBarraBotones();
            this.txtFechasycomentarios.Ap = this.Pmanager;
        }

        /// <summary>
        /// The editor passes its edited InformacionGenerica as the sender, and it is written back
        /// onto the current entity.
        /// </summary>
        void txtFechasycomentarios_Aceptar_Click(object sender, EventArgs e)
        {
            ((dynamic)this.LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The print popup receives the mode, so it prints the same catalog that the form
            // shows.
            PopupImpresionVentasCuentas popup = new PopupImpresionVentasCuentas(this.Tipo, null);
            popup.Show();
        }


        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Setting the DataContext makes every binding show the entity just found.
            // TotalRegistros is then called on Pmanager.
            this.LayoutRoot_Fuente.DataContext = this.Pmanager.Entidad;
            this.Pmanager.TotalRegistros();
        }

        #region Administador de Persistencia
        /// <summary>
        /// Realiza la inicializacion del Administrador de persistencia
        /// </summary>
        private void InicializarAP()
        {
            //Asignacion del contendor del tipo Busy
            this.Pmanager.Busy = this.busy_cuentas_ventas;
            //Tipo de entidad del Administrador de Persistencia
            this.Pmanager.TipoEntidad = this.Tipo == (int)enumTipoCuentaPredefinida.ComprasInternas ? typeof(CuentaCompra) : typeof(CuentaVenta);
            // The entity and list types follow the mode, CuentaCompra/ListaCuentaCompra or
            // CuentaVenta/ListaCuentaVenta, so Pmanager loads and saves the matching catalog.
            this.Pmanager.TipoEntidadLista = this.Tipo == (int)enumTipoCuentaPredefinida.ComprasInternas ? typeof(ListaCuentaCompra) : typeof(ListaCuentaVenta);
            // "Pago A" offers a fixed local list with Ids 1 to 3 and their matching string keys.
            this.cboPagoA.ItemsSource = new ListaConsultaGenerica
            {
                new ConsultaGenerica{Id=1, Nombre="Contado", Clave="1", ClaveNombre="Contado" },
                new ConsultaGenerica{Id=2, Nombre="Crédito", Clave="2", ClaveNombre="Crédito" },
                new ConsultaGenerica{Id=3, Nombre="Ninguno", Clave="3", ClaveNombre="Ninguno" },
            };
            // These strings name controls and a property: focus goes to txtNombre, duplicates are
            // checked on the name, and cboCuentaVentas holds the key mapped to "Clave".
            this.Pmanager.ControlFoco = "txtNombre";
            this.Pmanager.ControlValidarDuplicado = "txtNombre";
            this.Pmanager.ControlClave = "cboCuentaVentas";
            this.Pmanager.PropiedadClave = "Clave";
            this.Pmanager.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                // The generic search opens with a catalog name chosen by mode: "Compras-Cuentas"
                // or "Ventas-Cuentas".
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, this.Tipo == (int)enumTipoCuentaPredefinida.ComprasInternas ? "Compras-Cuentas" : "Ventas-Cuentas");
            };
            this.Pmanager.ResultadoClaveSiguiente += (s, a) =>
            {
                // Once the next free key has been supplied, the user continues at the name field.
                this.txtNombre.Focus();
            };
            //Asignacion del evento de ResultadoBusqueda
            this.Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
        }
        #endregion
    }
}
