/*
 * Drives a Silverlight page for capturing operation indicators, built around the persistence
 * control ctrlAP, which loads, searches and binds IndicadordeOperacion entities. The constructor
 * configures ctrlAP and wires the formula box's search. The Loaded handler runs setup once: it
 * fills the calculation-type combo and hooks the parent page's events and the child controls'
 * events. When the parent page's request manager reports form complete, the page requests an
 * entity and binds it, or a new one with Clave 1 when the returned Id is 0, to LayoutRoot_Fuente.
 * The calculation type (Id 1) decides whether the formula box is enabled, both on selection and
 * after each search result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalogos;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Seguridad;
using SuperADMINISTRADOR.UI.Servicios;
using Image = System.Windows.Controls.Image;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class IndicadoresdeOperacion : PaginaBase
    {
        /// <summary>
        /// Shares its name with the base type and is resolved again on every access through
        /// AdministradorPersistencia.ObtenerPadre, starting from this page; the result is not
        /// cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }
        /// <summary>
        /// Guards the Loaded handler so combo loading and event subscriptions happen only on the
        /// first Loaded event; without it a repeated Loaded would attach every handler again and
        /// each event would run twice.
        /// </summary>
        bool cargandoForma = true;
        public IndicadoresdeOperacion()
        {
            InitializeComponent();
            // Runs right after InitializeComponent because it reads XAML-created controls such as
            // ctrlAP and busy_IndicadoresdeOperacion.
            InicializarAP();
            this.Loaded += IndicadoresdeOperacion_Loaded;

            // One search service instance is created per page and captured by the key handler
            // below, so every keystroke reuses it.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtFormulaCalculo.CajaTexto_KeyDown +=
                (s, a) =>
                {
                    // Each key pressed in the formula box is passed to FiltrarBusqueda against
                    // ArticuloServicio, using "Clave" as the field argument and "[" and "]" as the
                    // final two arguments.
                    sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFormulaCalculo, true, null, "Clave", 0, "", false, "[", "]");
                };
        }

        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
            }
        }

        /// <summary>
        /// Resolves the same Principal ancestor as PaginaPrincipal; the persona-responsable handler
        /// uses it to open another screen.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
            }
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {

        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Requests an entity by id with the value 0, showing busy_IndicadoresdeOperacion while
            // the call is pending, and continues in the callback.
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.ObtenerEntidadPorId, 0, "Clave", busy_IndicadoresdeOperacion,
                (s, a) =>
                {
                    // Id 0 means no stored record came back, so a fresh entity with Clave 1 is
                    // bound instead, giving the form an object to edit.
                    if (((SuperADMINISTRADOR.UI.Core.IndicadordeOperacion) ctrlAP.Entidad).Id == 0)
                    {
                        ctrlAP.Entidad = new SuperADMINISTRADOR.UI.Core.IndicadordeOperacion(){Clave = 1};
                    }
                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

                    cboIndicadordeOperacion.Foco(700);
                });
        }

        private void IndicadoresdeOperacion_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                cargarCombos();
                // Entity loading waits for this parent-page signal, not for Loaded itself.
                PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;
                PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                if (PaginaBase != null)
                    PaginaBase.AyudaPagina = "Ayuda12-02Produccion-Indicadores.htm";
                cargandoForma = false;
                txtFechasycomentarios.Aceptar_Click += txtFechasycomentarios_Aceptar_Click;
                txtFechasycomentarios.AntesAbrirCaptura += txtFechasycomentarios_AntesAbrirCaptura;
                cboAreaResponsable.Hipervinculo_onClick += cboAreaResponsable_Hipervinculo_onClick;
                cboTipodeIndicador.Hipervinculo_onClick += cboTipodeIndicador_Hipervinculo_onClick;
                cboTipodeCalculo.ElementoSeleccionado += cboTipodeCalculo_ElementoSeleccionado;
            }
        }

        /// <summary>
        /// The Ids come from cargarCombos: selecting Id 1 ("Por Calculo") enables the formula box,
        /// while Id 2 ("Captura Manual") or any other value disables it.
        /// </summary>
        void cboTipodeCalculo_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboTipodeCalculo.SelectedId == 1)
                txtFormulaCalculo.Habilitar = true;
            else
                txtFormulaCalculo.Habilitar = false;
        }

        void cboTipodeIndicador_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the generic catalog editor for indicator types, bound to the combo; Clave
            // accepts a positive integer of up to 2 characters and Nombre free text of up to 140.
            ctrlCatalogoGenerico ctrl = new ctrlCatalogoGenerico(cboTipodeIndicador)
            {
                Icono = new Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuClientesDeudores.png", UriKind.RelativeOrAbsolute)) },
                Titulo = "Tipo de Indicador (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 574,
                EtiquetaClave = "Tipo de Indicador",
                EtiquetaTotales = "Tipos de Indicador",
                TituloReporte = "Tipos de Indicador",
                TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.TipodeIndicador),
                TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaTipodeIndicador),
                Columnas = new ListaColumnaGrid
                {
                    new ColumnaGrid{PropiedadMapeo = "Clave", Unico = true, TipoEditor = enumTipoEditor.texto, Encabezado = "Clave", EsObligatorio = false, Longitud = 2, TipoDato = enumTipoDato.EnteroPositivo},
                    new ColumnaGrid{PropiedadMapeo = "Nombre", Unico = true, TipoEditor = enumTipoEditor.texto, Encabezado = "Nombre", EsObligatorio = false, Longitud = 140, TipoDato = enumTipoDato.TextoLibre, Width = 470}
                }
            };

            ctrl.Show();
        }

        void cboAreaResponsable_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Same catalog editor, set up for areas/departments; here Nombre allows up to 120
            // characters.
            ctrlCatalogoGenerico ctrl = new ctrlCatalogoGenerico(cboAreaResponsable)
            {
                Icono = new Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuClientesDeudores.png", UriKind.RelativeOrAbsolute)) },
                Titulo = "Areas/Departamentos (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 574,
                EtiquetaClave = "AreaDepartamento",
                EtiquetaTotales = "AreaDepartamento",
                TituloReporte = "Areas/Departamentos",
                TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.AreaDepartamento),
                TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaAreaDepartamento),
                Columnas = new ListaColumnaGrid
                {
                    new ColumnaGrid{PropiedadMapeo = "Clave", Unico = true, TipoEditor = enumTipoEditor.texto, Encabezado = "Clave", EsObligatorio = false, Longitud = 2, TipoDato = enumTipoDato.EnteroPositivo},
                    new ColumnaGrid{PropiedadMapeo = "Nombre", Unico = true, TipoEditor = enumTipoEditor.texto, Encabezado = "Nombre", EsObligatorio = false, Longitud = 120, TipoDato = enumTipoDato.TextoLibre, Width = 470}
                }
            };

            ctrl.Show();
        }

        void txtFechasycomentarios_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // The capture control is given the current entity's InformacionGenerica; if that is
            // null, an empty InformacionGenerica is passed instead so the dialog always has an
            // object to edit.
            txtFechasycomentarios.EntidadInformacionGenerica = ((SuperADMINISTRADOR.UI.Core.IndicadordeOperacion)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((SuperADMINISTRADOR.UI.Core.IndicadordeOperacion)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                txtFechasycomentarios.EntidadInformacionGenerica = new SuperADMINISTRADOR.UI.Core.InformacionGenerica();

            // The capture control also receives the parent page's button bar and ctrlAP.
            txtFechasycomentarios.Barra = PaginaBase.ObtenerBarraBotones();
            txtFechasycomentarios.Ap = ctrlAP;
        }

        /// <summary>
        /// The sender is cast to InformacionGenerica and stored on the bound entity, so accepted
        /// dates and comments become part of the record.
        /// </summary>
        void txtFechasycomentarios_Aceptar_Click(object sender, EventArgs e)
        {
            ((SuperADMINISTRADOR.UI.Core.IndicadordeOperacion)LayoutRoot_Fuente.DataContext).InformacionGenerica = (SuperADMINISTRADOR.UI.Core.InformacionGenerica)sender;
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {

        }

        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Rebinds the form to the entity ctrlAP found and refreshes the record total.
            LayoutRoot_Fuente.DataContext = (SuperADMINISTRADOR.UI.Core.IndicadordeOperacion)ctrlAP.Entidad;
            ctrlAP.TotalRegistros();

            // Applies the calculation-type rule again so the formula box's enabled state matches
            // the newly loaded record.
            if (cboTipodeCalculo.SelectedId == 1)
                txtFormulaCalculo.Habilitar = true;
            else
                txtFormulaCalculo.Habilitar = false;
        }

        private void InicializarAP()
        {

            ctrlAP.Busy = busy_IndicadoresdeOperacion;

            ctrlAP.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.IndicadordeOperacion);
            ctrlAP.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaIndicadordeOperacion);
            // Controls are named by string; ctrlAP uses "txtNombre" for focus and duplicate
            // checks, and "cboIndicadordeOperacion" with property "Clave" as the key.
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ControlValidarDuplicado = "txtNombre";
            ctrlAP.ControlClave = "cboIndicadordeOperacion";
            ctrlAP.PropiedadClave = "Clave";

            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                // Opens the generic search dialog with the sender cast to
                // AdministradorPersistencia.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Inventarios-Cuentas", "");
            };
            ctrlAP.ResultadoClaveSiguiente += (s, a) =>
            {
                // After ctrlAP produces the next key, focus moves to the name field so typing can
                // continue there.
                txtNombre.Focus();
            };

            ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;

        }

        private void cargarCombos()
        {
            // A fixed list; Id 1 is the value the formula-enabling checks compare against.
            var lista = new ListaConsultaGenerica
            {
                new ConsultaGenerica{Id=1, Clave="1", Nombre="Por Calculo", ClaveNombre="Por Calculo"},
                new ConsultaGenerica{Id=2, Clave="2", Nombre="Captura Manual", ClaveNombre="Captura Manual"}
            };

            cboTipodeCalculo.ItemsSource = lista;
        }

        private void cboPersonaResponsable_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the users/vendors/workers screen through the Principal ancestor.
            Principal.AbrirPantalla("Usuarios, Vendedores y/o Trabajadores");
        }
    }
}
