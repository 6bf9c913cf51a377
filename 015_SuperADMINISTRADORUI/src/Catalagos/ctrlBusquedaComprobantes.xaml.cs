/*
 * Drives a Silverlight search page for comprobantes. The constructor links the pager to the main
 * grid, requests the company list, and wires the buttons, grids and date pickers. Buttons act on
 * mouse-up after their mouse-down is marked handled. Grid rows report right clicks, hyperlink-cell
 * clicks and key presses through custom events. The cancelled-results grid has its own right-click
 * menu with a print listing and an Excel export, and the filtered views over the loaded list share
 * fields, with the unassigned filter switching on or off depending on whether its list is empty.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Windows.Printing;

using SuperADMINISTRADOR.UI.UsuariosADSL;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using C1.Silverlight;
using VelleLio.Silverlight.Controls.MvvmDrag;

using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls.Core.DevExpress;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlBusquedaComprobantes : global::VelleLio.Silverlight.Controls.PaginaBase
    {

        /// <summary>
        /// Search mode read by the cancelled-grid menu to pick the listing argument; it is held
        /// apart from the private _tipo field declared below.
        /// </summary>
        public enumTipoBusquedaComprobante Tipo { get; set; }

        /// <summary>
        /// Full result set; MostrarSoloSinAsignar both filters it and puts it back on the grid, so
        /// it has to be filled before that method runs.
        /// </summary>
        ListaComprobante _listaComprobantes;
        int _idUsuarioAsignar=0;
        
        bool _relacionesMisXmls = false;
        bool _relacionarXmlCualquierUsuario = false;

        bool _puedePagarXMl = false;
        bool _loaded;
        MenuClickDerecho _contextMenu;
        ListaReposicionXMLDetalle _listaAsignar;

        ListaUsuario _usuarios;
        ListaEmpresa _listaEmpresas;
        /// <summary>
        /// Filtered views over _listaComprobantes; in MostrarSoloSinAsignar an empty sinAsignar
        /// means the unassigned filter is off.
        /// </summary>
        ListaComprobante seleccionados=new ListaComprobante(), sinAsignar=new ListaComprobante(), asignados=new ListaComprobante();

        bool _validandoEstado = false;

        string _uuidRecibidos = "";

        Principal _principal;
        bool _muestraReceptorClave = false;

        private enumTipoBusquedaComprobante _tipo = enumTipoBusquedaComprobante.Ninguno;

        bool noPintar;
        bool _imprimiendo;

        public ctrlBusquedaComprobantes()
        {
            InitializeComponent();

            _tipo=enumTipoBusquedaComprobante.Ninguno;
            _loaded = false;

            this.paginador.GridDatos = gridComprobantes;

            ObtenerEmpresas();

            this.Loaded += new RoutedEventHandler(ctrlBusquedaComprobantes_Loaded);
            // Any left click that reaches the page hides an open context menu.
            this.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
                {
                    if (_contextMenu != null) 
                        _contextMenu.Mostrar(false);
                });
            this.Unloaded += new RoutedEventHandler(ctrlBusquedaComprobantes_Unloaded);
            chkTodos.Click += new EventHandler(chkTodos_Click);
            chkNinguno.Click += new EventHandler(chkNinguno_Click);

            // Marking mouse-down handled keeps it from bubbling to the page handler above, so the
            // menu is not hidden by it; the search button also shows its pressed background and
            // takes focus here, while the search itself runs on mouse-up.
            btnBuscar.MouseLeftButtonDown+=new MouseButtonEventHandler((s, a) =>
                {
                    a.Handled = true;
                    cambiarFondo(this.btnBuscar, true);
                    btnBuscar.Focus();
                });
            this.btnBuscar.MouseLeftButtonUp += new MouseButtonEventHandler(btnBuscar_MouseLeftButtonUp);
            this.btnBuscar.KeyDown += new KeyEventHandler(btnBuscar_KeyDown);
            this.btnBuscar.GotFocus += new RoutedEventHandler(btn_GotFocus);
            this.btnBuscar.LostFocus += new RoutedEventHandler(btn_LostFocus);
            this.btnImprimir.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
                {
                    a.Handled = true;
                });
            this.btnImprimir.MouseLeftButtonUp += new MouseButtonEventHandler(btnImprimir_MouseLeftButtonUp);
            this.btnEnviar.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
                {
                    a.Handled = true;
                });
            this.btnEnviar.MouseLeftButtonUp += new MouseButtonEventHandler(btnEnviar_MouseLeftButtonUp);
            this.btnDescargar.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
            {
                a.Handled = true;
            });
            this.btnDescargar.MouseLeftButtonUp += new MouseButtonEventHandler(btnDescargar_MouseLeftButtonUp);
            this.btnValidarCancelado.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
            {
                a.Handled = true;
            });
            this.btnValidarCancelado.MouseLeftButtonUp += new MouseButtonEventHandler(btnValidarCancelado_MouseLeftButtonUp);
            this.btnOrdenOriginal.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
            {
                a.Handled = true;
            });
            this.btnOrdenOriginal.MouseLeftButtonUp += new MouseButtonEventHandler(btnOrdenOriginal_MouseLeftButtonUp);

            this.btnExportar.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
            {
                a.Handled = true;
            });
            this.btnExportar.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
                {
                    gridComprobantes.Exportar("Administración de CFDI");
                });

            this.fechaInicio.FechaSeleccionada += new EventHandler(fechaInicio_FechaSeleccionada);
            this.fechaFin.FechaSeleccionada += new EventHandler(fechaFin_FechaSeleccionada);
            this.gridComprobantes.TipoEntidadCapturaLista = typeof(ListaComprobante);
            this.gridComprobantes.RenglonClic += new EventHandler(gridComprobantes_RenglonClic);
            this.gridComprobantes.GridKeydown += new EventHandler(gridComprobantes_GridKeydown);
            this.gridComprobantes.RenglonDerechoClic += new MouseButtonEventHandler(gridComprobantes_MouseRightButtonUp);
            this.grdResultadoCancelados.RenglonDerechoClic += new MouseButtonEventHandler(grdResultadoCancelados_RenglonDerechoClic);

            this.gridComprobantes.HipervinculoCeldaClic += new EventHandler(gridComprobantes_HipervinculoCeldaClic);
            this.grdResultadoCancelados.HipervinculoCeldaClic += new EventHandler(grdResultadoCancelados_HipervinculoCeldaClic);
            this.paginador.BusquedaClic+=new EventHandler(paginador_BusquedaClic);

            chkSinSerie.Click += new EventHandler(chkSinSerie_Click);
        }

        void ctrlBusquedaComprobantes_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            // Ignored unless this page is the active tab.
            if (ActivoTab)
            {
                popupBusquedaComprobantesConfiguracion popupConfigBusqComprobantes =
                    new popupBusquedaComprobantesConfiguracion(this.Configuracion);

                // The popup passes the edited configuration back as the sender of Cerrar; it
                // replaces Configuration and is applied at once.
                popupConfigBusqComprobantes.Cerrar += new EventHandler((s, a) =>
                    {
                        this.Configuracion = (BusquedaComprobantesConfiguracion)s;
                        AplicaConfiguracion();
                    });
                popupConfigBusqComprobantes.Show();
            }
        }

        BusquedaComprobantesConfiguracion _configuracion;

        public BusquedaComprobantesConfiguracion Configuracion
        {
            get
            {
                return _configuracion;
            }
            set
            {
                _configuracion = value;
            }
        }

        bool _activoTab = false;

        public bool ActivoTab
        {
            get
            {
                return _activoTab;
            }
            set
            {
                _activoTab = value;
            }
        }

        void grdResultadoCancelados_RenglonDerechoClic(object sender, MouseButtonEventArgs e)
        {
            // The previous menu is hidden and a new one built on each right click, so items and
            // handlers never pile up on one instance.
            if (_contextMenu != null)
            {
                _contextMenu.Mostrar(false);
            }

            _contextMenu = new MenuClickDerecho()
            {
                Visibility = Visibility.Visible,
                Fondo = null,
                FocoItem = null
            };

            _contextMenu.Items.Add(new VelleLio.Silverlight.Controls.Core.ClickDerechoItem()
            { 
                Icono = new Image()
                {
                    Source = new System.Windows.Media.Imaging.BitmapImage(
                            new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/page_white_text.png", UriKind.Relative))
                },
                Nombre = "listadoPagoXml",
                Texto = "Listado XML",
                ToolTip = "Imprime los resultados mostrados en un archivo .PDF"
            });

            _contextMenu.Items.Add(new VelleLio.Silverlight.Controls.Core.ClickDerechoItem()
            {
                ToolTip = "Exportar a EXCEL columnas y renglones mostrados",
                Nombre = "Exportar",
                Texto = "Exportar",
                Icono = new Image()
                {
                    Source = new System.Windows.Media.Imaging.BitmapImage(
                            new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/excel.png", UriKind.Relative))
                }
            });


            _contextMenu.ClickMenu += new EventHandler(_contextMenu_ClickMenu_Cancelados);
            _contextMenu.LostFocus+=new  RoutedEventHandler((s,a)=>
                {
                    _contextMenu.Mostrar(false);
                });
            // The menu is hidden, placed at the pointer and has item 1 enabled before it is shown.
            _contextMenu.Mostrar(false);
            _contextMenu.PosicionarXY(e.GetPosition(null).X, e.GetPosition(null).Y);
            _contextMenu.HabilitarMenu(1, true);
            _contextMenu.Mostrar(true);
           
            // The browser's client height is read through JavaScript; if the menu plus a 20-pixel
            // margin would run past it, the menu moves up by the overflow. Example: a menu 180
            // high counts as 200; clicked at Y 700 in an 800-high page, 900 exceeds 800, so it
            // moves up 100 to Y 600.
            double _alto_browser = double.Parse(HtmlPage.Window.Eval("document.body.clientHeight").ToString());
            double _alto_menu = _contextMenu.ObtenerAlto + 20;

            if (_alto_menu + e.GetPosition(null).Y > _alto_browser)
            {
                double reajuste = (_alto_menu + e.GetPosition(null).Y) - _alto_browser;

                _contextMenu.PosicionarXY(e.GetPosition(null).X, (e.GetPosition(null).Y - reajuste));
            }

        }

        void _contextMenu_ClickMenu_Cancelados(object sender, EventArgs e)
        {
            // The case strings are the item Nombre values with an itemMenu prefix, so renaming a
            // menu item means changing its case here too.
            switch (sender.ToString())
            {
                case "itemMenuExportar":
                    grdResultadoCancelados.Exportar("Administración de CFDI");
                    break;
                case "itemMenulistadoPagoXml":
                    // Passes the rows now held by the cancelled grid; the second argument is 1 in
                    // ReposicionXML mode and 2 in any other mode.
                    new PupupOpcionesImpresion(grdResultadoCancelados.ObtenerListaDatos(), Tipo == enumTipoBusquedaComprobante.ReposicionXML ? 1 : 2, false, true).Show();
                    break;
            }
        }

        void grdResultadoCancelados_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            // The event sender is an object array holding the row index and then the column index.
            int indiceEntidad = (int)((object[])sender)[0];
            int indiceColumna = (int)((object[])sender)[1];

            // The row is selected first so that ItemSeleccionado returns the clicked comprobante.
            grdResultadoCancelados.SeleccionarRenglon(indiceEntidad, false, false,false);

            Comprobante objSeleccionado = (Comprobante)grdResultadoCancelados.ItemSeleccionado;


            // Payroll is detected by searching the raw XML text for either Nomina element prefix,
            // nomina12 or nomina.
            bool esNomina=(objSeleccionado.ArchivoXML.IndexOf("<nomina12:Nomina")!=-1 || objSeleccionado.ArchivoXML.IndexOf("<nomina:Nomina")!=-1);

            // Column 0 prints the comprobante and column 1 opens its XML; clicks on other columns
            // do nothing.
            switch (indiceColumna)
            { 
                case 0:
                    funcionImprimir(true, esNomina, grdResultadoCancelados);
                    break;
                case 1:
                    funcionVerXml(objSeleccionado.Id);
                    break;
            }
        }

        void gridComprobantes_GridKeydown(object sender, EventArgs e)
        {
           
            // The grid passes the pressed key as the sender. D0 toggles the row's selection
            // checkbox, found by its generated name chk_{row}_0, and copies the new state into the
            // comprobante's SeleccionadoGrid; if no checkbox has that name, nothing changes.
            if (((Key)sender).Equals(Key.D0))
            {
                string nombreCheckSeleccionar = string.Format("chk_{0}_{1}", gridComprobantes.IndiceSeleccionado, 0);
                CajaCheck chk = (CajaCheck)this.gridComprobantes.FindName(nombreCheckSeleccionar);

                Comprobante objSeleccionado = (Comprobante)this.gridComprobantes.ItemSeleccionado;

                if (chk != null)
                {
                    if (chk.IsChecked == true)
                    {
                        objSeleccionado.SeleccionadoGrid = chk.IsChecked = false;
                    }
                    else
                    {
                        objSeleccionado.SeleccionadoGrid = chk.IsChecked = true;
                    }
                }
            }
            else if(((Key)sender).Equals(Key.D1))
            {
                MostrarSoloSeleccionados(true);

            }
            
        }

        /// <summary>
        /// Each call toggles the unassigned filter, deciding on or off from whether sinAsignar is
        /// empty.
        /// </summary>
        void MostrarSoloSinAsignar()
        {
            // Turning on: the other views are reset and their checkboxes cleared, then rows with
            // IdUsuarioReposicion 0 are gathered. Example: loaded rows with ids 0, 5 and 0 put two
            // rows in the grid; if no row has 0, the checkbox stays off, an info alert is shown,
            // and sinAsignar stays empty so the next call tries again.
            if (sinAsignar.Count == 0)
            {
                seleccionados = new ListaComprobante();
                asignados = new ListaComprobante();
                this.chkAsignados.IsChecked = false;
                this.chkSoloSeleccionados.IsChecked = false;

                foreach (Comprobante item in _listaComprobantes)
                    if (item.IdUsuarioReposicion == 0)
                        sinAsignar.Add(item);

                if (sinAsignar.Count > 0)
                {
                    chkNoAsignados.IsChecked = true;
                    gridComprobantes.FuenteDatos = sinAsignar;
                }
                else
                {
                    chkNoAsignados.IsChecked = false;
                    CajaAlerta.Mostrar("No se encontraron Comprobantes sin asignar.", enumTipoAlerta.Informacion);
                }
            }
            else
            { 
                // Turning off: the view is emptied so the next call rebuilds it from the current
                // list, and the full list goes back to the grid.
                chkNoAsignados.IsChecked = false;

                sinAsignar = new ListaComprobante();
                gridComprobantes.FuenteDatos = _listaComprobantes;
            }
        }



        void chkSinSerie_Click(object sender, EventArgs e)
        {
            
            // With no series, the field is made neither required nor editable and is blanked;
            // unchecking makes it required and editable again but does not restore the cleared
            // text.
            if (chkSinSerie.IsChecked == true)
            {
                txtSerie.EsRequerido = false;
                txtSerie.IsEnabled = false;
                txtSerie.Texto = "";
            }
            else
            {
                txtSerie.EsRequerido = true;
                txtSerie.IsEnabled = true;
            }
        
        }

      
        
    }
}
