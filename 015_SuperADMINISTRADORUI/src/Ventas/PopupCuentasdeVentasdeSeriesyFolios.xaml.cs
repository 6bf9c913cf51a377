/*
 * A popup that lets the user mark sales accounts in a grid bound to the list given by the caller.
 * The constructor stores the list and sets up Pmanager. The first Loaded wires the buttons and
 * grid events and binds the list, and each Loaded focuses the first grid row after 700 ms. Accept
 * requires at least one account with Seleccionada set and then raises popup_cerrar with {true,
 * list}. Cancel raises popup_cerrar with {false, new empty list}.
 */
using System;
using System.Dynamic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupCuentasdeVentasdeSeriesyFolios : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// This flag limits the event wiring and data binding to the first Loaded event.
        /// </summary>
        private bool cargandoForma = true;

        ListaCuentaVenta _cuentasdeVentas = new ListaCuentaVenta();

        public PopupCuentasdeVentasdeSeriesyFolios()
        {

        }

        /// <summary>
        /// This returns the nearest Popup ancestor, which may be null; the Loaded handler checks
        /// for null before setting the help page.
        /// </summary>
        private Popup PaginaBase
        {
            get
            {
                return (Popup)AdministradorPersistencia.ObtenerPadre(typeof(Popup), this, "");
            }
        }

        /// <summary>
        /// The base receives the application's RootVisual cast to UserControlContainer, and the
        /// popup is marked as not a catalog.
        /// </summary>
        public PopupCuentasdeVentasdeSeriesyFolios(ListaCuentaVenta listaCuentas)
            : base((UserControlContainer)App.Current.RootVisual)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupCuentasdeVentasdeSeriesyFolios_Loaded);
            this.EsCatalogo = false;
            _cuentasdeVentas = listaCuentas;
            InicializarAP();
            gridCuentasdeVentasNormales.TipoEntidadCaptura = typeof(CuentaVenta);
            gridCuentasdeVentasNormales.TipoEntidadCapturaLista = typeof(ListaCuentaVenta);
        }

        public event EventHandler popup_cerrar;

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
        }

        private void PopupCuentasdeVentasdeSeriesyFolios_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                base.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
                btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
                gridCuentasdeVentasNormales.AntesEliminarRegistro += new EventHandler(gridCuentasdeVentasNormales_AntesEliminarRegistro);

                if (PaginaBase != null)                
                    PaginaBase.AyudaPagina = "Ayuda08-01Contabilidad-Catalogo-Cuentas.htm";

                cargandoForma = false;

                // Pmanager's entity and the grid's data source are both given the caller's list.
                Pmanager.Entidad = _cuentasdeVentas;
                gridCuentasdeVentasNormales.FuenteDatos = _cuentasdeVentas;
            }
            Tools.TimerUnaSolaVez(700, (er, se) =>
            {
                gridCuentasdeVentasNormales.Foco(150);
                gridCuentasdeVentasNormales.SeleccionarRenglon(0);
            });
        }



        /// <summary>
        /// Deleting is refused: an informative alert is shown and then EliminarRenglon is called on
        /// row 0.
        /// </summary>
        void gridCuentasdeVentasNormales_AntesEliminarRegistro(object sender, EventArgs e)
        {
            CajaAlerta.Mostrar("No se pueden eliminar cuentas", enumTipoAlerta.Informativo);
            gridCuentasdeVentasNormales.EliminarRenglon(0, false, false, false);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            bool huboSeleccion = false;
            // The scan stops at the first selected account, since one is enough to accept.
            foreach (var c in _cuentasdeVentas)
            {
                if (c.Seleccionada)
                {
                    huboSeleccion = true;
                    break;
                }
            }
            if (!huboSeleccion)
            {
                // With nothing selected, the popup stays open and focus returns to the grid after
                // the alert is dismissed.
                CajaAlerta.Mostrar("Debe seleccionar al menos una cuenta", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    gridCuentasdeVentasNormales.Foco(100);
                });
                return;
            }
            this.Close();
            if (popup_cerrar != null)
                popup_cerrar(new object[] { true, _cuentasdeVentas }, new EventArgs());
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            // Cancel returns a fresh empty list rather than the caller's list.
            if (popup_cerrar != null)
                popup_cerrar(new object[] { false, new ListaCuentaVenta() }, new EventArgs());
        }

        private void AsignarDatos()
        {
            CuentaVenta ComprobanteBase = (CuentaVenta)LayoutRoot_Fuente.DataContext;

            _cuentasdeVentas = (ListaCuentaVenta)gridCuentasdeVentasNormales.ObtenerListaDatos();

            LayoutRoot_Fuente.DataContext = ComprobanteBase;
        }

        void InicializarAP()
        {
            Pmanager.Busy = busy_ClasesCentrosCosto;
            Pmanager.TipoEntidad = typeof(CuentaVenta);
            Pmanager.TipoEntidadLista = typeof(ListaCuentaVenta);
            Pmanager.ControlFoco = "gridCuentasdeVentasNormales";
        }
    }
}
