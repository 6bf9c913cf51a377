/*
 * Edits a commission-line record through the persistence manager Pmanager, whose current entity is
 * bound as the DataContext of LayoutRoot_Fuente. The constructor configures Pmanager and wires the
 * UI events. A search result binds the entity, shows the detail panels, and resyncs the percentage
 * fields and the scheme combo with the loaded data. Selecting a node in ctrlNivel hides the panels
 * again unless a LineaImpresion item was chosen. The Loaded handler passes Pmanager to ctrlNivel
 * once, and CargarCuentas reloads ctrlNivel while toggling an optional busy indicator.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Controls.Navigation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones
{
    public partial class ctrlCatalogoLineasComisiones : UserControl
    {
        /// <summary>
        /// Guards the Loaded handler so its setup runs only on the first load, even if Loaded fires
        /// again.
        /// </summary>
        private bool _loaded = false;
        private bool _aplicandoTextChanged = false;
        /// <summary>
        /// Set to true when the generic search popup is shown and back to false when that popup's
        /// exit button is clicked.
        /// </summary>
        private bool _soloPrimeraVez = false;
        private bool _recargar = false;
        private BusyIndicator _bussyIndicatorPantalla = null;

        /// <summary>
        /// Reads and writes the DataContext of LayoutRoot_Fuente, so assigning it rebinds every
        /// control under that root; the getter's cast fails if the context holds another type.
        /// </summary>
        public LineaComision LineaComisionActual
        {
            get { return (LineaComision)LayoutRoot_Fuente.DataContext; }
            set { LayoutRoot_Fuente.DataContext = value; }
        }

        /// <summary>
        /// Looked up again on every read by asking ObtenerPadre for an enclosing PaginaBase of this
        /// control.
        /// </summary>
        PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        Home.Principal PaginaPrincipal { get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); } }

        public BusyIndicator BussyIndicatorPantalla
        {
            get { return _bussyIndicatorPantalla; }
            set { _bussyIndicatorPantalla = value; }
        }

        public ctrlCatalogoLineasComisiones()
        {
            InitializeComponent();
            // Pmanager is configured here, before any handler wired below can use it.
            InicializarAP();

            this.Loaded += new RoutedEventHandler(ctrlCatalogoLineasComisiones_Loaded);

            // A null sender or a non-LineaImpresion item collapses the panels; a LineaImpresion
            // selection leaves their visibility unchanged.
            ctrlNivel.ItemSeleccionado += new EventHandler((s, a) =>
            {
                if (s != null)
                {
                    if (((ItemNivel)s).Tipo != Core.enumTipoNivel.LineaImpresion)
                        mostrarOcultarPaneles(3);
                }
                else
                    mostrarOcultarPaneles(3);
            });

            ctrlNivel.Click_Imprimir += new EventHandler((s, a) =>
            {

            });

            // Copies the edited InformacionGenerica, passed as the sender, onto the bound entity
            // viewed as a Nivel.
            txtFechasycomentarios.Aceptar_Click += new EventHandler((s, a) =>
            {
                ((Nivel)((LineaComision)LayoutRoot_Fuente.DataContext)).InformacionGenerica = (InformacionGenerica)s;
            });

            txtFechasycomentarios.AntesAbrirCaptura += new EventHandler((s, a) =>
            {

                // Rebinds to the manager's current entity so the editor gets that entity's data; a
                // missing InformacionGenerica is replaced with a new one so the editor never
                // receives null.
                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                txtFechasycomentarios.EntidadInformacionGenerica = ((Nivel)((LineaComision)LayoutRoot_Fuente.DataContext)).InformacionGenerica;

                if (((Nivel)((LineaComision)LayoutRoot_Fuente.DataContext)).InformacionGenerica == null)
                    txtFechasycomentarios.EntidadInformacionGenerica = new InformacionGenerica();

                txtFechasycomentarios.Ap = Pmanager;

            });


            chkAplicaVentas.Click += new EventHandler((s, a) => { ClickCheck(chkAplicaVentas); });
            chkAplicaTrabajos.Click += new EventHandler((s, a) => { ClickCheck(chkAplicaTrabajos); });

            Navegacion.AsignarNavegacion(LayoutRoot_Fuente);

            // Any left or right click on the control closes ctrlNivel's context menu.
            this.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { ctrlNivel.CerrarContextMenu(); });
            this.MouseRightButtonDown += new MouseButtonEventHandler((s, a) => { ctrlNivel.CerrarContextMenu(); });

            // Panels start collapsed until a search loads an entity.
            mostrarOcultarPaneles(3);

            cboTipo.ElementoSeleccionado += new EventHandler((s, a) => { cboTipoElementoSeleccionado(new EventHandler((ss, aa) => { cboEsquema.Foco(100); })); });
            // When the partial scheme catalog closes, cboEsquema is reloaded with the arguments
            // "", a refocus callback, null and "0".
            cboEsquema.Hipervinculo_onClick += new EventHandler((s, a) => { ServiciosLineaComision.AbrirCatalogoLineaComisionEsquemaParcial(new EventHandler((ss, aa) => { cboEsquema.Recargar("",new EventHandler((rs,ra)=> { cboEsquema.Foco(100); }),null, "0"); })); });
        }
        
        void ctrlCatalogoLineasComisiones_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded == false)
            {
                ctrlNivel.PManager = Pmanager;

                _loaded = true;

                PaginaBase.AyudaPagina = "Ayuda02-33-1Ventas-LineasComisiones.htm";
            }
        }

        private void InicializarAP()
        {
            Pmanager.TipoEntidad = typeof(LineaComision);
            Pmanager.TipoEntidadLista = typeof(ListaLineaComision);
            Pmanager.PropiedadClave = "Clave";
            Pmanager.ControlFoco = "";
            Pmanager.ControlClave = "";
            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler(Pmanager_ResultadoObtenerBusquedaGenerica);
            // The next-key result is handled with a no-op.
            Pmanager.ResultadoClaveSiguiente += new EventHandler((s, a) => { return; });
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
        }

        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // The save proceeds at once; this handler adds no validation of its own.
            Pmanager.EjecutarGrabar();
        }

        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // The entity is bound first so that the label, the checkbox sync and the scheme check
            // below all read the new data.
            LineaComisionActual = (LineaComision)Pmanager.Entidad;

            mostrarOcultarPaneles(1);

            // For example, LineaImpresion "A1" and Nombre "Motores" give the label "A1 Motores".
            fsIdentificacion.Etiqueta = string.Format("{0} {1}", LineaComisionActual.LineaImpresion, LineaComisionActual.Nombre);

            // Called directly rather than through a click, so each percentage box's enabled state
            // matches the loaded checkbox value.
            ClickCheck(chkAplicaVentas);
            ClickCheck(chkAplicaTrabajos);

            cboTipoElementoSeleccionado(null);
        }

        void Pmanager_ResultadoObtenerBusquedaGenerica(object sender, EventArgs e)
        {
            _soloPrimeraVez = true;
            BusquedaGenerica popposGenerico = ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)sender, "Ventas - Comisiones - Lineas Comisiones");
            popposGenerico.clickBotonSalir += new EventHandler((s, a) => { _soloPrimeraVez = false; });
        }

        public void CargarCuentas(EventHandler callBack = null)
        {
            if (BussyIndicatorPantalla != null)
                BussyIndicatorPantalla.IsBusy = true;

            ctrlNivel.Recargar(new EventHandler((s, a) =>
            {
                if (BussyIndicatorPantalla != null)
                    BussyIndicatorPantalla.IsBusy = false;

                if (callBack != null)
                    callBack(s, new EventArgs());
            }));
        }

        private void mostrarOcultarPaneles(int tipo)
        {
            Visibility v = Visibility.Collapsed;
            // 1 shows the panels and 3 hides them; any other value also hides them, because v
            // starts as Collapsed.
            switch (tipo)
            {
                case 1:
                    v = Visibility.Visible;
                    break;
                case 3:
                    v = Visibility.Collapsed;
                    break;
            }

            fsIdentificacion.Visibility = v;
            fsTrabajos.Visibility = v;
            fsVentas.Visibility = v;

            spIdentificacion.Visibility = v;
        }

        private void ClickCheck(CajaCheck chk)
        {
            // Matched by Name, so any checkbox other than chkAplicaVentas drives
            // txtPorcentajeTrabajos.
            if (chk.Name == chkAplicaVentas.Name)
            {
                txtPorcentajeVentas.IsEnabled = chk.IsChecked;
            }
            else
                txtPorcentajeTrabajos.IsEnabled = chk.IsChecked;
        }

        private void cboTipoElementoSeleccionado(EventHandler callback=null)
        {
            // Hidden by default on every call, so a previous selection never leaves the combo
            // visible.
            cboEsquema.Visibility = Visibility.Collapsed;

            // Shown only when an item is selected and its Clave is "2"; a Clave of 1 keeps it
            // hidden. The dynamic access fails at runtime if the item has no Clave.
            if (cboTipo.SelectedId > 0)
                if (((dynamic)cboTipo.SelectedItem).Clave.ToString() == "2")
                    cboEsquema.Visibility = Visibility.Visible;

            // The callback runs whether or not the combo became visible.
            if (callback != null)
                callback(null, new EventArgs());
        }
    }
}
