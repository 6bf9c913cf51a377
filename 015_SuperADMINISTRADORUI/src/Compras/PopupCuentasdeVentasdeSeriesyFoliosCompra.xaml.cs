/*
 * A popup that shows a caller-supplied list of sales accounts in a grid and reports the user's
 * choice back through popup_cerrar. The constructor that takes the list stores it and sets the
 * entity types for Pmanager and the grid. The Loaded handler, on its first run only, wires the
 * buttons and grid events and binds that same list object to both Pmanager and the grid. Accept
 * requires at least one account with Seleccionada set. Both Accept and Cancel close the popup and
 * then raise popup_cerrar with an object array as the sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupCuentasdeVentasdeSeriesyFoliosCompra : VelleLio.Silverlight.Controls.Popup
    {
        public PopupCuentasdeVentasdeSeriesyFoliosCompra()
        {
        }

        /// <summary>
        /// Looks up the nearest ancestor Popup through AdministradorPersistencia.ObtenerPadre on
        /// every read, so the result can be null, which the Loaded handler checks.
        /// </summary>
        private VelleLio.Silverlight.Controls.Popup PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.Popup)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.Popup), this); }
        }

        /// <summary>
        /// The result travels in the sender, not the EventArgs: an object[] whose element 0 is the
        /// bool accepted flag and element 1 is a ListaCuentaVenta, so listeners must cast sender.
        /// </summary>
        public event EventHandler popup_cerrar;
        /// <summary>
        /// Stays true until the first Loaded run finishes, so a later Loaded does not subscribe the
        /// button and grid handlers a second time.
        /// </summary>
        private bool cargandoForma = true;
        private SuperADMINISTRADOR.UI.Core.ListaCuentaVenta _cuentasdeVentas = new SuperADMINISTRADOR.UI.Core.ListaCuentaVenta();

        /// <summary>
        /// The base container comes from Application.Current.RootVisual through an "as" cast, which
        /// yields null if the root visual is some other type.
        /// </summary>
        public PopupCuentasdeVentasdeSeriesyFoliosCompra(SuperADMINISTRADOR.UI.Core.ListaCuentaVenta listaCuentas)
            : base(Application.Current.RootVisual as VelleLio.Silverlight.Controls.UserControlContainer)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupCuentasdeVentasdeSeriesyFolios_Loaded);
            EsCatalogo = false;
            // Keeps the caller's list reference, so Seleccionada flags changed in the grid are
            // read from the same object the caller passed in.
            _cuentasdeVentas = listaCuentas;
            InicializarAP();

            this.gridCuentasdeVentasNormales.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.CuentaVenta);
            this.gridCuentasdeVentasNormales.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaCuentaVenta);
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
        }

        private void PopupCuentasdeVentasdeSeriesyFolios_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
                btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
                gridCuentasdeVentasNormales.AntesEliminarRegistro += gridCuentasdeVentasNormales_AntesEliminarRegistro;

                if (PaginaBase != null) PaginaBase.AyudaPagina = "Ayuda08-01Contabilidad-Catalogo-Cuentas.htm";

                cargandoForma = false;
                Pmanager.Entidad = _cuentasdeVentas;
                gridCuentasdeVentasNormales.FuenteDatos = _cuentasdeVentas;
            }
            // Runs on every Loaded, not only the first: after a one-shot 700 ms timer it focuses
            // the grid and selects row 0.
            Tools.TimerUnaSolaVez(700, (er, se) => { gridCuentasdeVentasNormales.Foco(150); gridCuentasdeVentasNormales.SeleccionarRenglon(0, false, false, false, false, true, false); });
        }

        void gridCuentasdeVentasNormales_AntesEliminarRegistro(object sender, EventArgs e)
        {
            CajaAlerta.Mostrar("No se pueden eliminar cuentas", VelleLio.Silverlight.Controls.enumTipoAlerta.Error);
            gridCuentasdeVentasNormales.EliminarRenglon(0, false, false, false);
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            bool continuar = false;
            // The scan stops at the first selected account; an empty list leaves continuar false
            // and shows the alert.
            foreach (Core.CuentaVenta cuenta in _cuentasdeVentas)
            {
                if (cuenta.Seleccionada)
                {
                    continuar = true;
                    break;
                }
            }

            if (!continuar)
            {
                CajaAlerta.Mostrar("Debe seleccionar al menos una cuenta", VelleLio.Silverlight.Controls.enumTipoAlerta.Alerta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.AceptarNo, (ss, aa) => { gridCuentasdeVentasNormales.Foco(100); });
            }
            else
            {
                // The popup is closed before the event is raised, so listeners run after it has
                // left the screen.
                this.Close();
                if (popup_cerrar != null)
                {
                    popup_cerrar(new object[] { true, _cuentasdeVentas }, new EventArgs());
                }
            }
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            if (popup_cerrar != null)
            {
                // A new empty list is sent here, so a listener reading element 1 after Cancel gets
                // zero accounts.
                popup_cerrar(new object[] { false, new SuperADMINISTRADOR.UI.Core.ListaCuentaVenta() }, new EventArgs());
            }
        }

        private void AsignarDatos()
        {
            SuperADMINISTRADOR.UI.Core.CuentaVenta _cuentaVentaAnt = ((SuperADMINISTRADOR.UI.Core.CuentaVenta)LayoutRoot_Fuente.DataContext);
            _cuentasdeVentas = (SuperADMINISTRADOR.UI.Core.ListaCuentaVenta)gridCuentasdeVentasNormales.ObtenerListaDatos();
            LayoutRoot_Fuente.DataContext = _cuentaVentaAnt;
        }

        /// <summary>
        /// Uses the named XAML controls, so it must run after InitializeComponent, as the
        /// constructor does.
        /// </summary>
        private void InicializarAP()
        {
            Pmanager.Busy = busy_ClasesCentrosCosto;
            Pmanager.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.CuentaVenta);
            Pmanager.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaCuentaVenta);
            Pmanager.ControlFoco = "gridCuentasdeVentasNormales";
        }
    }
}
