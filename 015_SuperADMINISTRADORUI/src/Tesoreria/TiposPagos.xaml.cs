/*
 * Code-behind for the Tesorería payment-types page, built on a persistence manager (Pmanager) that
 * loads, searches and saves TipoPago entities keyed by "Clave". The constructor configures
 * Pmanager through InicializarAP and hooks the Loaded event, which subscribes once to the host
 * page's form-complete and print events. When the form completes, Pmanager fetches an entity; each
 * search result becomes the DataContext of LayoutRoot_Fuente. The generic-information capture
 * control reads from and writes back to that DataContext. Hyperlink handlers open related screens
 * and catalogs, and AbrirCatalogoPolizasGenerar builds a grid catalog whose row-edit handlers copy
 * combo display values onto the row's nested objects.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Media.Imaging;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class TiposPagos : PaginaBase
    {
        #region Constructor
        /// <summary>
        /// Guards TiposPagos_Loaded so its subscriptions run only on the first Loaded. Loaded can
        /// fire again when the page re-enters the visual tree, and without this flag duplicate
        /// handlers would make one print click open several popups.
        /// </summary>
        private bool cargandoForma = true;

        public TiposPagos()
        {
            // Required to initialize variables
            InitializeComponent();
            // Pmanager must be configured before any Loaded or FormComplete event can ask it for
            // an entity.
            InicializarAP();

            #region Carga forma
                    this.Loaded += new RoutedEventHandler(TiposPagos_Loaded);
            #endregion            	
      
            this.txtFechasyComentarios.Aceptar_Click += new EventHandler(txtFechasyComentarios_Aceptar_Click);
            this.txtFechasyComentarios.AntesAbrirCaptura += new EventHandler(txtFechasyComentarios_AntesAbrirCaptura);
        }

        /// <summary>
        /// Runs before the capture control opens. It gives the control the current entity's
        /// InformacionGenerica, or a new empty instance when that is null, so the control always
        /// has an object to edit. It also passes the button bar and Pmanager. The DataContext is
        /// read through dynamic, so the InformacionGenerica property is resolved at run time.
        /// </summary>
        void txtFechasyComentarios_AntesAbrirCaptura(object sender, EventArgs e)
        {
            dynamic CrtlInformacionGenerica = LayoutRoot_Fuente.DataContext;
            txtFechasyComentarios.EntidadInformacionGenerica = CrtlInformacionGenerica.InformacionGenerica;
            if (CrtlInformacionGenerica.InformacionGenerica == null)
                txtFechasyComentarios.EntidadInformacionGenerica = new InformacionGenerica();
            txtFechasyComentarios.Barra  = PaginaBase.ObtenerBarraBotones();
            txtFechasyComentarios.Ap = Pmanager;
        }

        /// <summary>
        /// The capture control raises Aceptar_Click with the edited InformacionGenerica as sender,
        /// and that object is stored back on the entity bound to LayoutRoot_Fuente.
        /// </summary>
        void txtFechasyComentarios_Aceptar_Click(object sender, EventArgs e)
        {
            ((dynamic)LayoutRoot_Fuente.DataContext).InformacionGenerica =(InformacionGenerica)sender;
        }
      


        #endregion

        #region Metodos Requeridos
        /// <summary>
        /// Finds the nearest ancestor of type PaginaBase through ObtenerPadre. It is looked up
        /// again on every access, so it only works once the page sits inside that host.
        /// </summary>
        private PaginaBase PaginaBase 
        { 
            get 
            {
                return (PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            } 
        }

        /// <summary>
        /// Same ancestor lookup as PaginaBase, for the Principal shell that opens other screens by
        /// title.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get
            {
                return (Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            }
        }

        #endregion

        #region Eventos

      

        #region Eventos Forma General

        /// <summary>
        /// After the host form completes, Pmanager fetches an entity using "Clave" and the
        /// busy_tipos_pago indicator. In the callback, an empty key list sets the key combo's text
        /// to "1". Otherwise focus moves to the key combo through Foco(700).
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            Pmanager.ObtenerEntidad(0, 0, "Clave", busy_tipos_pago, (s, a) =>
            {
                if ((this.cboTipoPago.ItemsSource as ListaConsultaGenerica).Count == 0)
                {
                    this.cboTipoPago.Text = "1";
                }
                else
                {
                    this.cboTipoPago.Foco(700);
                }
            }, 0);
        }

        void TiposPagos_Loaded(object sender, RoutedEventArgs e)
        {
            // The host page is only reachable once the control is in the tree, which is why these
            // subscriptions are made here and not in the constructor.
            if (cargandoForma)
            {
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

                //Ayuda forma
                PaginaBase.AyudaPagina = "Ayuda07-01-5Tesoreria-TiposPagos.htm";

                cargandoForma = false;
            }
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The print popup is created with a null argument and shown on each print click.
            PopupImpresionTiposPagos popuImprTiposPg = new PopupImpresionTiposPagos(null);
            popuImprTiposPg.Show();
        }

        #endregion

        #region Eventos Controles
        /// <summary>
        /// Each search result refreshes the record count and rebinds LayoutRoot_Fuente to
        /// Pmanager.Entidad. That bound entity is what the capture-control handlers above read and
        /// write through dynamic.
        /// </summary>
        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            Pmanager.TotalRegistros();
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
        }

        /// <summary>
        /// The hyperlink handlers below open a related screen in the shell by passing its title
        /// string to AbrirPantalla.
        /// </summary>
        private void cboCuentadeTesoreria_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Cuentas de Tesorería");
        }

        private void cboConceptoTesoreria_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Conceptos CargosAbonos Tesorería");
        }
        
        private void cboCuentaxCobrar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Cuentas de Cuentas por Pagar");
        }

        private void cboConceptoCuentaxPagar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Conceptos Cargos/Abonos CXP");
        }

        #endregion
        #endregion    

        #region Inicialización Control AP
        /// <summary>
        /// Tells Pmanager which entity and list types to load and which property is the key. It
        /// also sets which busy indicator to show and how to react to its events. ControlClave,
        /// ControlFoco and ControlValidarDuplicado name controls by string, so they must stay in
        /// step with the cboTipoPago and txtNombreTipo names used elsewhere on this page.
        /// </summary>
        private void InicializarAP()
        {
            Pmanager.TipoEntidad = typeof(TipoPago);
            Pmanager.TipoEntidadLista = typeof(ListaTipoPago);
            Pmanager.Busy = busy_tipos_pago;
            Pmanager.PropiedadClave = "Clave";
            // A generic search result opens the shared search dialog under the
            // "Tesorería-TiposPagos" key with Pmanager as its source.
            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) => { ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Tesorería-TiposPagos", "",null,false,null,null); });
            // After Pmanager produces the next key, focus jumps to the name field so a new record
            // can be typed straight away.
            Pmanager.ResultadoClaveSiguiente += new EventHandler((s, a) => { txtNombreTipo.Focus(); });
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.ControlClave = "cboTipoPago";
            Pmanager.ControlFoco = "txtNombreTipo";
            Pmanager.ControlValidarDuplicado = "txtNombreTipo";
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
        }

        /// <summary>
        /// Pmanager raises this before saving, and the handler lets the save proceed at once
        /// through EjecutarGrabar with no page-specific step in between.
        /// </summary>
        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            Pmanager.EjecutarGrabar();
        }
        #endregion        

        
        #region Tipo Póliza
        /// <summary>
        /// Opens the policy-type catalog. When that catalog finishes, cboTipoPoliza is reloaded
        /// with an empty filter so newly added types appear, and only after the reload completes
        /// does it take focus.
        /// </summary>
        private void cboTipoPoliza_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ServiciosTipoPoliza.AbrirCatalogoTipoPoliza((s, a) =>
            {
                cboTipoPoliza.Recargar("", (ss, aa) =>
                {
                    cboTipoPoliza.Foco();
                });
            });
        }
        #endregion

        #region Polizas Generar
        /// <summary>
        /// Builds and shows a modal generic catalog for PolizaGenerarCatalogo rows, sorted by
        /// "Clave" and 1000 wide.
        /// </summary>
        private void AbrirCatalogoPolizasGenerar()
        {
           

            #region Configuración catálogo PolizasGenerar           
            ctrlCatalogoGenerico ctaBan = new ctrlCatalogoGenerico();
            ctaBan.Icono = new Image() { Source = new BitmapImage(new System.Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/polizas.png", UriKind.RelativeOrAbsolute)) };
            ctaBan.Titulo = "Instalación de Pólizas a Generar (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            ctaBan.CampoOrdenar = "Clave";
            ctaBan.Width = 1000;
            ctaBan.EtiquetaClave = "";
            ctaBan.EtiquetaTotales = "";
            ctaBan.TituloReporte = "";
            ctaBan.TipoEntidad = typeof(PolizaGenerarCatalogo);
            ctaBan.TipoEntidadLista = typeof(ListaPolizaGenerarCatalogo);
            #region Columnas            
            // Column order is relied on by ObtenerControlColumna below: 1 is Módulo, 2 is Tipo, 3
            // is Número, 6 is Formato and 12 is Otra pól. Inserting or moving a column breaks
            // those handlers. Combo columns store an Id through PropiedadMapeo but display a
            // nested field through Render, which is why the row-edit handler copies names and keys
            // by hand.
            ctaBan.Columnas = new ListaColumnaGrid()
            {
                new ColumnaGrid() { ColocarToolTipAutomatico = true,TextoAyuda="Nombre de la Póliza a generar (30 caracteres). Ejemplo: Ventas, Notas de Crédito, Ingresos, Costos, Compras.",TextoObligatorio="Debe de indicar el nombre.", Unico = true, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Nombre póliza", EsObligatorio = true, Longitud = 30, TipoDato = enumTipoDato.Caracteres, Width = 155, PropiedadMapeo = "Nombre" },
                new ColumnaGrid() { ColocarToolTipAutomatico = true,TextoAyuda="Módulo que contiene los comprobantes/movimientos de entrada. Ejemplos: Ventas, Cuentas por Cobrar.",CamporMostrarPropiedad = "Nombre", CampoMostrarLista = "Nombre", WidthLista = 200,TextoObligatorio="Debe de indicar el Módulo.", Unico = false, TipoEditor = enumTipoEditor.CatalogoGenerico, Entidad = "PolizaModulo", Encabezado = "Módulo", EsObligatorio = true, Longitud = 30, TipoDato = enumTipoDato.Caracteres, Width = 90, PropiedadMapeo = "Modulo.Id",Render="Modulo.Nombre"},
                new ColumnaGrid() { ColocarToolTipAutomatico = true,TextoAyuda="Tipo de Póliza a generar. Ejemplos: Diario, Ingreso, nada. Modificable al generar. ", Unico=false,TipoEditor=enumTipoEditor.CatalogoGenerico, Entidad = "TipoPoliza", Encabezado = "Tipo", EsObligatorio = false, Longitud = 30, TipoDato = enumTipoDato.EnteroSimple, Width = 45, Render="TipoPoliza.Clave", PropiedadMapeo = "TipoPoliza.Id",Alineacion=TextAlignment.Center},
                new ColumnaGrid() { ColocarToolTipAutomatico = true,TextoAyuda="Número de Póliza a generar (5 dígitos). Ejemplos: 1,0. Modificable al generar.", Unico=false, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Número", EsObligatorio = false, Longitud = 5, TipoDato = enumTipoDato.ABC123, Width = 50, PropiedadMapeo = "NumeroPoliza",Alineacion=TextAlignment.Center, },
                new ColumnaGrid() { ColocarToolTipAutomatico = true,TextoAyuda="Concepto general de la Póliza (200 caracteres). Ejemplo: Ventas. Modificable al generar.", Unico = false, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Concepto general", Longitud = 200, TipoDato = enumTipoDato.Caracteres, Width = 100, PropiedadMapeo = "ConceptoGeneral" },
                new ColumnaGrid() { ColocarToolTipAutomatico = true,TextoAyuda="Concepto de cada renglón de la Póliza (30 caracteres). Ejemplo: Ventas. Modificable al generar.", Unico = false, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Concepto renglón", Longitud = 100, TipoDato = enumTipoDato.Caracteres, Width = 100, PropiedadMapeo = "ConceptoRenglon" },
                new ColumnaGrid() { ColocarToolTipAutomatico = true,TextoAyuda="Formato de archivo a generar para importarlo después en sistema contable. Nada=No generar archivo.", WidthLista=200, Unico = false, TipoEditor = enumTipoEditor.CatalogoGenerico, CamporMostrarPropiedad = "Nombre", Entidad = "FormatoPoliza", Encabezado = "Formato", EsObligatorio = false, Longitud = 30, TipoDato = enumTipoDato.Caracteres, Width = 60, PropiedadMapeo = "FormatoPoliza.Id", Render="FormatoPoliza.Nombre"},
                new ColumnaGrid() { ColocarToolTipAutomatico = true,TextoAyuda="Active para generar asientos contables por cada Empresa y Sucursal.", TipoEditor = enumTipoEditor.CheckBox, Encabezado = "Empresa", Width = 50, PropiedadMapeo = "ContabilizarEmpresaSucursal",Alineacion=TextAlignment.Center,Render="ContabilizarEmpresaSucursalRender",TipoColumna=enumTipoColumna.ColumnaEnCelda,HabilitarColumnaCheck=false},
                new ColumnaGrid() { ColocarToolTipAutomatico = true,TextoAyuda="Filtro de Tipos de Comprobantes o de Conceptos que intervienen según Módulo de entrada (200 caracteres). Ejemplo: 30,33,37-39.", Unico = false, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Filtro", EsObligatorio = false, Longitud = 200, TipoDato = enumTipoDato.Todos, Width = 60, PropiedadMapeo = "FiltroTipoComprobante" },
                new ColumnaGrid() { ColocarToolTipAutomatico = true,TextoAyuda="Filtro de Cuentas de Cuentas por Cobrar que intervienen para el módulo de Crédito y Cobranza(200 caracteres). Ejemplo: 30,33,37-39.", Unico = false, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Cuenta", EsObligatorio = false, Longitud = 200, TipoDato = enumTipoDato.Todos, Width = 60, PropiedadMapeo = "FiltroCuenta" },
                new ColumnaGrid() { ColocarToolTipAutomatico = true,TextoAyuda="Filtro de Conceptos de Cuentas por Cobrar que intervienen para el módulo de Crédito y Cobranza (200 caracteres). Ejemplo: 30,33,37-39.", Unico = false, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Concepto", EsObligatorio = false, Longitud = 200, TipoDato = enumTipoDato.Todos, Width = 80, PropiedadMapeo = "FiltroConcepto" },
                new ColumnaGrid() { ColocarToolTipAutomatico = true,TextoAyuda="Filtro de Métodos de Pago de Cuentas por Cobrar que intervienen para el módulo de Crédito y Cobranza (200 caracteres). Ejemplo: 30,33,37-39.", Unico = false, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Método", EsObligatorio = false, Longitud = 200, TipoDato = enumTipoDato.Todos, Width = 80, PropiedadMapeo = "FiltroMetodoCXC" },
                new ColumnaGrid() { ColocarToolTipAutomatico = true,TextoAyuda="Opción de generar otra póliza junto con esta. Nada=No generar otra póliza. Clic en siguiente columna para mantenimiento de los Asientos Contables de la póliza.",CampoMostrarLista="Nombre",CamporMostrarPropiedad="Nombre",WidthLista=200,TipoEditor=enumTipoEditor.CatalogoGenerico,Entidad="PolizaGenerar",Encabezado="Otra pól.",Longitud=30,TipoDato=enumTipoDato.Caracteres,Width=55,PropiedadMapeo="PolizaSiguiente.Id",Render="PolizaSiguiente.Nombre" },
                new ColumnaGrid() { ColocarToolTipAutomatico = true,TipoColumna=enumTipoColumna.ColumnaEnCelda,Encabezado="Transito",Render="TransitoRender",PropiedadMapeo="Transito",Alineacion=TextAlignment.Left,Width=50,TextoAyuda="Esta opción aplica para Traspasos entre Sucursales, si esta opción esta activada solo se tomaran en cuenta los Traspasos que estan en Tránsito"},
                new ColumnaGrid() { ColocarToolTipAutomatico = true,TipoColumna=enumTipoColumna.Hipervinculo,Encabezado="Asientos",Render="AsientoRender",Alineacion=TextAlignment.Left,Width=50}
            };
            #endregion

            #region Eventos y propiedades genéricas

            ctaBan.GridCaptura.ElementoSeleccionadoCombo += (s,a) =>
            {
                ComboText cboTemp = (ComboText)s;
                if(cboTemp.NombreEntidad=="PolizaModulo"){
                }
            };

            ctaBan.GridCaptura.InicioEdicion += (s, a) =>
            {
                ComboText cboModulo = (ComboText)ctaBan.GridCaptura.ObtenerControlColumna(1);
            };

            // The sender is an object array whose first element is the clicked row's 1-based
            // number. Clicking the third row gives 3, so index becomes 2 in the zero-based data
            // list.
            ctaBan.GridCaptura.HipervinculoCeldaClic += (s, a) =>
            {
                int index = ((int)((object[])s)[0]) - 1;
                PolizaGenerarCatalogo polizaGenerar = (PolizaGenerarCatalogo)(ctaBan.GridCaptura.ObtenerListaDatos()[index]);
                #region Siguiente php&CRM_V7
                // Only a row already saved, and so holding a positive Id, can have Asientos
                // maintained. For such a row the grid reselects it, passing the 1-based number
                // back.
                if (polizaGenerar.Id > 0)
                {
                    ctaBan.GridCaptura.SeleccionarRenglon(index + 1);
                }
                else
                {                    
                    // An unsaved row only gets an informational alert with a single Aceptar
                    // button.
                    CajaAlerta.Mostrar("Primero debe guardar la Poliza a generar para poder agregar Asientos Contables.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                }
                #endregion
            };

            // When a row edit ends, the combo selections are mirrored onto the selected item's
            // nested objects so the Render columns show the new values. Each nested object is
            // created first if it is null.
            ctaBan.GridCaptura.FinEdicionRenglon += (s, a) =>
            {
                // The Tipo column is optional, so its Clave is copied only when a policy type is
                // actually selected (SelectedId above 0).
                if (((ComboText)ctaBan.GridCaptura.ObtenerControlColumna(2)).SelectedId > 0)
                {
                    if (((PolizaGenerarCatalogo)ctaBan.GridCaptura.ItemSeleccionado).TipoPoliza == null)
                        ((PolizaGenerarCatalogo)ctaBan.GridCaptura.ItemSeleccionado).TipoPoliza = new TipoPoliza();
                    ((PolizaGenerarCatalogo)ctaBan.GridCaptura.ItemSeleccionado).TipoPoliza.Clave = (((ConsultaGenerica)((ComboText)ctaBan.GridCaptura.ObtenerControlColumna(2)).SelectedItem).Clave);
                }
                // Módulo is a required column, so its name is copied with no SelectedId check.
                if (((PolizaGenerarCatalogo)ctaBan.GridCaptura.ItemSeleccionado).Modulo == null)
                    ((PolizaGenerarCatalogo)ctaBan.GridCaptura.ItemSeleccionado).Modulo = new PolizaModulo();
                ((PolizaGenerarCatalogo)ctaBan.GridCaptura.ItemSeleccionado).Modulo.Nombre = ((ConsultaGenerica)((ComboText)ctaBan.GridCaptura.ObtenerControlColumna(1)).SelectedItem).Nombre;

                // For Formato the combo's visible Text is copied, not the Nombre of its
                // SelectedItem.
                if (((ComboText)ctaBan.GridCaptura.ObtenerControlColumna(6)).SelectedId > 0)
                {
                    if (((PolizaGenerarCatalogo)ctaBan.GridCaptura.ItemSeleccionado).FormatoPoliza == null)
                        ((PolizaGenerarCatalogo)ctaBan.GridCaptura.ItemSeleccionado).FormatoPoliza = new FormatoPoliza();
                    ((PolizaGenerarCatalogo)ctaBan.GridCaptura.ItemSeleccionado).FormatoPoliza.Nombre = (((ComboText)ctaBan.GridCaptura.ObtenerControlColumna(6)).Text);
                }

                // Otra pól. is optional: PolizaSiguiente is filled in only when another policy is
                // chosen.
                if (((ComboText)ctaBan.GridCaptura.ObtenerControlColumna(12)).SelectedId > 0)
                {
                    if (((PolizaGenerarCatalogo)ctaBan.GridCaptura.ItemSeleccionado).PolizaSiguiente == null)
                        ((PolizaGenerarCatalogo)ctaBan.GridCaptura.ItemSeleccionado).PolizaSiguiente = new PolizaGenerarDTO();
                    ((PolizaGenerarCatalogo)ctaBan.GridCaptura.ItemSeleccionado).PolizaSiguiente.Nombre = (((ConsultaGenerica)((ComboText)ctaBan.GridCaptura.ObtenerControlColumna(12)).SelectedItem).Nombre);
                }

                //Forzar a zero. depuracion
                if (string.IsNullOrEmpty(((CajaTexto)ctaBan.GridCaptura.ObtenerControlColumna(3)).Text))
                    ((CajaTexto)ctaBan.GridCaptura.ObtenerControlColumna(3)).Text="0";
            };

            
            ctaBan.Closed += (s,a) =>
            {
                
            };

            #endregion
            // Column definitions and all grid handlers are attached before Show, so they are
            // already active on the first edit.
            ctaBan.Show();
            #endregion            
        }            
        #endregion
    }
}
