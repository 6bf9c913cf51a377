/*
 * Edit page for account catalog entries that serves receivables or, when constructed with tipo 2,
 * payables. That value switches the entity types, labels, help texts, search title, help page and
 * print popup mode. Loading and searching go through the ctrlAP persistence control. Once the
 * parent page reports its form complete, a record is fetched by Clave, and each search result
 * becomes the layout's data context. The generic-information box reads its entity from that data
 * context before opening and writes the accepted value back into ctrlAP.Entidad.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.CuentasPorCobrar;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using System.ServiceModel;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Resources;


namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class CuentaCXC : PaginaBase
    {
        /// <summary>
        /// Value passed to the constructor; 2 selects payables and any other value selects
        /// receivables.
        /// </summary>
        int TipoPantalla;

        #region Propiedades
        /// <summary>
        /// Nearest ancestor of type PaginaBase, found through
        /// AdministradorPersistencia.ObtenerPadre and resolved again on every access.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        private Home.Principal PaginaPrincipal
        {
            get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); }
        }
        #endregion Propiedades

        public CuentaCXC(int tipo)
        {
            // Stored before InicializarAP runs, because that method reads it to choose the entity
            // and list types.
            TipoPantalla = tipo;
            InitializeComponent();
            InicializarAP();
            // Only the payables case overrides the XAML-defined help texts, labels and combo
            // entity bindings; any other value keeps the receivables setup.
            if (tipo == 2)
            {
                txtNombre.TextoAyuda = "Nombre de la Cuenta por Pagar (30 caracteres).";
                cboClase.TextoAyuda = "Seleccione la Cuenta Tipo para diferenciar su operación. Ejemplo: 2120=Proveedor.";
                cboClase.NombreEntidad = "TipoCuentaDeCuentaPorPagar";
                cboClase.PropiedadMapeo = "TipoCuentaDeCuentaPorPagar.Id";
                cboClave.Etiqueta = "Cuenta por Pagar";
                cboClave.NombreEntidad = "CuentaDeCuentaPorPagar";
                flstEncabezado.Etiqueta = "Identificación de las Cuentas por Pagar";
            }
            Loaded += new RoutedEventHandler(CuentaCXC_Loaded);
            txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
        }

        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // The dynamic cast resolves InformacionGenerica at run time, so whatever object is the
            // data context must expose that member.
            txtInformacionGenerica.EntidadInformacionGenerica = ((dynamic)LayoutRoot_Fuente.DataContext).InformacionGenerica;

            // Null means the record has no generic information yet, so the box gets an empty
            // InformacionGenerica to fill.
            if (((dynamic)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();

            // The box also receives the parent page's button bar and this page's persistence
            // control before capture opens.
            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }

        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((dynamic)ctrlAP.Entidad).InformacionGenerica = sender;
        }


        #region Configuracion
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_cuentaCXC;
            // The entity and list types follow TipoPantalla, so a payables screen loads and
            // searches CuentaDeCuentaPorPagar records.
            ctrlAP.TipoEntidad = TipoPantalla == 2 ? typeof(CuentaDeCuentaPorPagar) : typeof(CuentaDeCuentaPorCobrar);
            ctrlAP.TipoEntidadLista = TipoPantalla == 2 ? typeof(ListaCuentaDeCuentaPorPagar) : typeof(ListaCuentaDeCuentaPorCobrar);
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {

                // The search dialog title changes with TipoPantalla so it matches the kind of
                // account being edited.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, TipoPantalla == 2 ? "Cuentas de Cuentas por Pagar" : "Cuentas de Cuentas por Cobrar");
            };
            ctrlAP.ResultadoClaveSiguiente += (s, a) =>
            {
                txtNombre.Focus();

            };

            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            // The name box is both the control that gets focus and the one named for the duplicate
            // check.
            ctrlAP.ControlValidarDuplicado = "txtNombre";
        }


        #endregion 

        #region Eventos

        #region Comportamiento Página
        void CuentaCXC_Loaded(object sender, RoutedEventArgs e)
        {
            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
            //Actualizar la pagina, el binding y Botones cuando la tabla de abajo ya tenga valores.
            if (PaginaBase != null)
            {
                // The record fetch waits for the parent request manager's FormComplete event
                // instead of running directly in Loaded.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                // The help page is chosen by TipoPantalla, matching the payables or receivables
                // setup from the constructor.
                PaginaBase.AyudaPagina = TipoPantalla == 2 ? "Ayuda06-03CuentasPorPagar-Cuentas.htm" : "Ayuda03-03CuentasPorCobrar-Cuentas.htm";
            }
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Passes TipoPantalla so the print popup prints the same kind of account this screen
            // edits.
            PopupImpresionCuentaCXC modalImpresionCuentaCXC = new PopupImpresionCuentaCXC(TipoPantalla, null, null);
            modalImpresionCuentaCXC.Show();
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Fetches by the Clave field with 0 as the value argument; when the fetch finishes,
            // focus moves to the key combo.
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.PorCampo, 0, "Clave", busy_cuentaCXC, (s, a) =>
            {
                cboClave.Foco(700);

            });
        }
        #endregion Comportamiento Página

        #region Eventos Control
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // The record count is refreshed before the layout is rebound to the entity that was
            // found.
            ctrlAP.TotalRegistros();
            // Setting the data context rebinds the whole layout to the found entity; the
            // generic-information box later reads its value from here.
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
        }
        #endregion
        #region Eventos GUI

        private void cboClase_ElementoSeleccionado(object sender, EventArgs e)
        {

        }
        private void txtDecimalesRedondear_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            sender.ToString();
        }
        private void linkMonedas_Hipervinculo_onClick(object sender, EventArgs e)
        {
        }
        #endregion Eventos GUI
        #endregion Eventos
    }
}
