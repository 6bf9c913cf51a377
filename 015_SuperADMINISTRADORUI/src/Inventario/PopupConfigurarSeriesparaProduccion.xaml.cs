/*
 * Lets the user design the serial-number format used in production for one article as up to ten
 * concatenated sections, and loads and saves that format through the server. A single item list
 * feeds all ten section combos. Choosing an item fills that section's sample and size boxes and
 * rebuilds the full preview in txtSerieCompleta. Shortly after construction, a delayed call
 * fetches any stored configuration and copies it into the controls. Saving copies the combo ids,
 * sample texts and sizes back into entidadActual, posts it as JSON and closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core.Catalogos;
using SuperADMINISTRADOR.UI.Core.Preferencias;
using SuperADMINISTRADOR.UI.Catalogos;
 
namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupConfigurarSeriesparaProduccion : VelleLio.Silverlight.Controls.Popup
    {

        #region Propiedades
        /// <summary>
        /// Finds the nearest ancestor of type Popup through AdministradorPersistencia.ObtenerPadre;
        /// it can be null, so callers check it before use.
        /// </summary>
        private VelleLio.Silverlight.Controls.Popup PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.Popup)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.Popup), this); }
        }
        /// <summary>
        /// Guards the one-time setup in the Loaded handler, because Loaded can fire more than once
        /// for the same element.
        /// </summary>
        bool cargandoForma = true;
        long _idArticulo;
        string _claveArticulo = string.Empty;
        string _nombreArticulo = string.Empty;
        int _idEmpresa;
        int _idSucursal;
        int _idUsuarioEnSesion;
        /// <summary>
        /// The configuration being edited; it is replaced by the object returned from the server,
        /// or by a blank one, in CargarConfiguraciondeSeries, and it is filled from the controls on
        /// save.
        /// </summary>
        SeriesParaProducciondeArticulos entidadActual = new SeriesParaProducciondeArticulos();
        #endregion

        #region Constructores
        /// <summary>
        /// The base popup is hosted in the application's root visual, which is cast to
        /// UserControlContainer.
        /// </summary>
        public PopupConfigurarSeriesparaProduccion(long idArticulo, string claveArticulos, string nombreArticulo, int idEmpresa,int idSucursal,int usuarioEnSesion)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            // Fills the combos and schedules the delayed load; the load reads the id fields
            // assigned below, which are set by the time the deferred callback runs because the
            // constructor finishes first.
            cargarCombos();

            this.Loaded += new RoutedEventHandler(PopupConfigurarSeriesparaProduccion_Loaded);
            this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            this.TieneBotonAyuda = true;

            _idArticulo = idArticulo;
            _claveArticulo = claveArticulos;
            _nombreArticulo = nombreArticulo;
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idUsuarioEnSesion = usuarioEnSesion;

            // Each button runs its action on MouseLeftButtonDown and marks the matching
            // MouseLeftButtonUp as handled, so the release does not bubble to parent elements.
            btnImprimirRep.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a) { a.Handled = true; };
            btnImprimirRep.MouseLeftButtonDown += new MouseButtonEventHandler(btnImprimirRep_Boton_Click);

            btnGuardar.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a) { a.Handled = true; };
            btnGuardar.MouseLeftButtonDown += new MouseButtonEventHandler(btnGuardar_Boton_Click);

            btnRefresh.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a) { a.Handled = true; };
            btnRefresh.MouseLeftButtonDown += new MouseButtonEventHandler(btnRefresh_Boton_Click);
        }
        #endregion

        #region Eventos Forma

        void bbPopupConfigurarSeriesparaProduccion_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the first-load setup only once: it sets the help page on the hosting popup, if
        /// there is one, and shows the article key and name separated by two spaces.
        /// </summary>
        void PopupConfigurarSeriesparaProduccion_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda00-20ImpuestoAplicableVenta-Compra.htm";
                }
                

                txtIdentificacionArticulo.Text = _claveArticulo + "  " + _nombreArticulo;

                // Cleared so that later Loaded events leave the header text and the help page as
                // they are.
                cargandoForma = false;
            }
        }
        
        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Builds the 15 section types and shares one list instance across all ten combos, then
        /// defers the load of the saved configuration.
        /// </summary>
        private void cargarCombos()
        {
            // Each item's Id is the value HabiltarInhabilitarCajas switches on and the value
            // stored in IdTipoSeccionN, so the ids and their order must stay in step with that
            // switch.
            cboSeccion1.ItemsSource = new ListaConsultaGenerica
            {
                new ConsultaGenerica{ Id = 1         ,Clave = "No Incluir",Nombre = "No Incluir",                           ClaveNombre = "No Incluir"} ,
                new ConsultaGenerica{ Id = 2         ,Clave = "Texto Libre",Nombre = "Texto Libre",                         ClaveNombre = "Texto Libre"} ,
                new ConsultaGenerica{ Id = 3         ,Clave = "Número del País a 3 digitos",Nombre = "Número del País a 3 digitos",ClaveNombre = "Número del País a 3 digitos"} ,
                new ConsultaGenerica{ Id = 4         ,Clave = "Código del País (2 caracteres)",Nombre = "Código del País (2 caracteres)",ClaveNombre = "Código del País (2 caracteres)"} ,
                new ConsultaGenerica{ Id = 5         ,Clave = "Abreviación del País (3 caracteres)",Nombre = "Abreviación del País (3 caracteres)" ,ClaveNombre = "Abreviación del País (3 caracteres)"} ,
                new ConsultaGenerica{ Id = 6         ,Clave = "Número del Estado a (2 digitos)",Nombre = "Número del Estado a (2 digitos)",ClaveNombre = "Número del Estado a (2 digitos)"} ,
                new ConsultaGenerica{ Id = 7         ,Clave = "Código del Estado(3 caracteres)",Nombre = "Código del Estado(3 caracteres)",ClaveNombre = "Código del Estado(3 caracteres)"},
                new ConsultaGenerica{ Id = 8         ,Clave = "Año en Decimal(4 dígitos)",Nombre = "Año en Decimal(4 dígitos)",ClaveNombre = "Año en Decimal(4 dígitos)" } ,
                new ConsultaGenerica{ Id = 9         ,Clave = "Año en Hexadecimal(3 caracteres)",Nombre = "Año en Hexadecimal(3 caracteres)",ClaveNombre = "Año en Hexadecimal(3 caracteres)"} ,  
                new ConsultaGenerica{ Id = 10    ,Clave = "Mes en Decimal(2 dígitos)",Nombre = "Mes en Decimal(2 dígitos)",ClaveNombre = "Mes en Decimal(2 dígitos)" }   ,
                new ConsultaGenerica{ Id = 11    ,Clave = "Mes en Hexadecimal(1 caracter)",Nombre = "Mes en Hexadecimal(1 caracter)",ClaveNombre = "Mes en Hexadecimal(1 caracter)"},
                new ConsultaGenerica{ Id = 12    ,Clave = "Día en Decimal(2 dígitos)",Nombre = "Día en Decimal(2 dígitos)",ClaveNombre = "Dia en Decimal(2 dígitos)"},
                new ConsultaGenerica{ Id = 13    ,Clave = "Día en Hexadecimal(2 caracteres)",Nombre = "Día en Hexadecimal(2 caracteres)",ClaveNombre = "Día en Hexadecimal(2 caracteres)"},
                new ConsultaGenerica{ Id = 14    ,Clave = "Consecutivo Serie",Nombre = "Consecutivo Serie",ClaveNombre = "Consecutivo Serie"},
                new ConsultaGenerica{ Id = 15    ,Clave = "Folio producción",Nombre = "Folio producción",ClaveNombre = "Folio producción"}
            };
            // The same ItemsSource object is assigned to every combo, so a change to the list
            // affects all ten sections.
            cboSeccion2.ItemsSource = cboSeccion1.ItemsSource;
            cboSeccion3.ItemsSource = cboSeccion1.ItemsSource;
            cboSeccion4.ItemsSource = cboSeccion1.ItemsSource;
            cboSeccion5.ItemsSource = cboSeccion1.ItemsSource;
            cboSeccion6.ItemsSource = cboSeccion1.ItemsSource;
            cboSeccion7.ItemsSource = cboSeccion1.ItemsSource;
            cboSeccion8.ItemsSource = cboSeccion1.ItemsSource;
            cboSeccion9.ItemsSource = cboSeccion1.ItemsSource;
            cboSeccion10.ItemsSource = cboSeccion1.ItemsSource;


            // The load runs once, later, through Tools.TimerUnaSolaVez with a delay of 1000,
            // rather than directly in the constructor.
            Tools.TimerUnaSolaVez(1000, delegate(Object CFDDetalleValidacion, EventArgs dda)
            {
                CargarConfiguraciondeSeries();
            });
        }

        /// <summary>
        /// Sets the sample text and the size for one section from the chosen type id, then rebuilds
        /// the full preview. Ids with no case leave both boxes as they are, but the preview is
        /// still rebuilt.
        /// </summary>
        private void HabiltarInhabilitarCajas(CajaTexto muestra,CajaTexto tamano,int indice)
        {
            string _retorno = string.Empty;
            switch (indice)
            {
                // "No Incluir" disables the sample box and empties both boxes, so the section adds
                // nothing to the concatenated preview.
                case 1:
                    muestra.Habilitar = false;
                    muestra.IsEnabled = false;
                    muestra.IsHitTestVisible = false;
                    muestra.EsSoloLectura = true;
                    muestra.Text = "";
                    tamano.Text = "";
                    break;
                // "Texto Libre" is the only case that makes the sample box editable again; it puts
                // in placeholder text with a size of 5.
                case 2:
                    muestra.Habilitar = true;
                    muestra.IsEnabled = true;
                    muestra.IsHitTestVisible = true;
                    muestra.EsSoloLectura = false;
                    muestra.Text = "Texto";
                    tamano.Text = "5";
                    break;
                // Cases 3 through 15 only change the text. The enabled and read-only state stays
                // as the previous choice left it (disabled after case 1, editable after case 2).
                case 3:
                    muestra.Text = "052";
                    tamano.Text = "3";
                    break;
                case 4:
                    muestra.Text = "MX";
                    tamano.Text = "2";
                    break;
                case 5:
                    muestra.Text = "MEX";
                    tamano.Text = "3";
                    break;
                case 6:
                    muestra.Text = "26";
                    tamano.Text = "2";
                    break;
                case 7:
                    muestra.Text = "SON";
                    tamano.Text = "3";
                    break;
                case 8:
                    muestra.Text = DateTime.Now.Year.ToString();
                    tamano.Text = "4";
                    break;
                case 9:
                    // The year is written in hexadecimal and its size is taken from the result's
                    // length; for example, 2024 gives "7E8" and a size of "3".
                    _retorno = DateTime.Now.Year.ToString("X");
                    muestra.Text = _retorno;
                    tamano.Text = _retorno.Length.ToString();
                    break;
                case 10:
                    // The month is zero-padded to two digits; March gives "03".
                    muestra.Text = DateTime.Now.Month.ToString().PadLeft(2, '0');
                    tamano.Text = "2";
                    break;
                case 11:
                    // The hexadecimal month is a single character for months 1 to 12; for example,
                    // 12 gives "C", so the size is "1".
                    _retorno = DateTime.Now.Month.ToString("X");
                    muestra.Text = _retorno;
                    tamano.Text = _retorno.Length.ToString();
                    break;
                case 12:
                    muestra.Text = DateTime.Now.Day.ToString().PadLeft(2, '0');
                    tamano.Text = "2";
                    break;
                case 13:
                    // The length of the hexadecimal day varies: day 9 gives "9" with size "1", and
                    // day 31 gives "1F" with size "2".
                    _retorno = DateTime.Now.Day.ToString("X");
                    muestra.Text = _retorno;
                    tamano.Text = _retorno.Length.ToString();
                    break;
                case 14:
                    muestra.Text = "0001";
                    tamano.Text = "4";
                    break;
                case 15:
                    muestra.Text = "0256";
                    tamano.Text = "4";
                    break;
            }
            // Rebuilds the preview on every selection so that txtSerieCompleta always matches the
            // section boxes after a combo change.
            ArmadodeSerieMuestraGenerada();
        }

        /// <summary>
        /// Joins the ten sample texts in section order with no separator; empty sections add
        /// nothing. Save uses this text to decide whether any section is defined.
        /// </summary>
        private void ArmadodeSerieMuestraGenerada()
        {
            txtSerieCompleta.Text = txtSerieGeneradaSeccion1.Text +
                                    txtSerieGeneradaSeccion2.Text +
                                    txtSerieGeneradaSeccion3.Text +
                                    txtSerieGeneradaSeccion4.Text +
                                    txtSerieGeneradaSeccion5.Text +
                                    txtSerieGeneradaSeccion6.Text +
                                    txtSerieGeneradaSeccion7.Text +
                                    txtSerieGeneradaSeccion8.Text +
                                    txtSerieGeneradaSeccion9.Text +
                                    txtSerieGeneradaSeccion10.Text;
        }

        /// <summary>
        /// Each handler passes its own section's sample box, size box and selected id to
        /// HabiltarInhabilitarCajas; the ten handlers differ only in the section number.
        /// </summary>
        private void cboSeccion2_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabiltarInhabilitarCajas(txtSerieGeneradaSeccion2, txtTamanoSeccion2,cboSeccion2.SelectedId);
        }

        private void cboSeccion1_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabiltarInhabilitarCajas(txtSerieGeneradaSeccion1, txtTamanoSeccion1, cboSeccion1.SelectedId);
        }

        private void cboSeccion3_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabiltarInhabilitarCajas(txtSerieGeneradaSeccion3, txtTamanoSeccion3, cboSeccion3.SelectedId);
        }

        private void cboSeccion4_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabiltarInhabilitarCajas(txtSerieGeneradaSeccion4, txtTamanoSeccion4, cboSeccion4.SelectedId);
        }

        private void cboSeccion5_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabiltarInhabilitarCajas(txtSerieGeneradaSeccion5, txtTamanoSeccion5, cboSeccion5.SelectedId);
        }

        private void cboSeccion6_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabiltarInhabilitarCajas(txtSerieGeneradaSeccion6, txtTamanoSeccion6, cboSeccion6.SelectedId);
        }

        private void cboSeccion7_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabiltarInhabilitarCajas(txtSerieGeneradaSeccion7, txtTamanoSeccion7, cboSeccion7.SelectedId);
        }

        private void cboSeccion8_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabiltarInhabilitarCajas(txtSerieGeneradaSeccion8, txtTamanoSeccion8, cboSeccion8.SelectedId);
        }

        private void cboSeccion9_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabiltarInhabilitarCajas(txtSerieGeneradaSeccion9, txtTamanoSeccion9, cboSeccion9.SelectedId);
        }

        private void cboSeccion10_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabiltarInhabilitarCajas(txtSerieGeneradaSeccion10, txtTamanoSeccion10, cboSeccion10.SelectedId);
        }

        /// <summary>
        /// Copies the form into entidadActual and posts it. Because entidadActual is the loaded
        /// object (or a blank one), any field this method does not set keeps the value it was
        /// loaded with.
        /// </summary>
        private void btnGuardar_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            entidadActual.Empresa = new EmpresaDTO { Id = _idEmpresa };
            entidadActual.Sucursal = new SucursalDTO { Id = _idSucursal };
            entidadActual.Articulo = new ArticuloDTO { Id = _idArticulo };
            entidadActual.IdTipoSeccion1 = cboSeccion1.SelectedId;
            entidadActual.IdTipoSeccion2 = cboSeccion2.SelectedId;
            entidadActual.IdTipoSeccion3 = cboSeccion3.SelectedId;
            entidadActual.IdTipoSeccion4 = cboSeccion4.SelectedId;
            entidadActual.IdTipoSeccion5 = cboSeccion5.SelectedId;
            entidadActual.IdTipoSeccion6 = cboSeccion6.SelectedId;
            entidadActual.IdTipoSeccion7 = cboSeccion7.SelectedId;
            entidadActual.IdTipoSeccion8 = cboSeccion8.SelectedId;
            entidadActual.IdTipoSeccion9 = cboSeccion9.SelectedId;
            entidadActual.IdTipoSeccion10 = cboSeccion10.SelectedId;
            entidadActual.SerieSeccion1 = txtSerieGeneradaSeccion1.Text;
            entidadActual.SerieSeccion2 = txtSerieGeneradaSeccion2.Text;
            entidadActual.SerieSeccion3 = txtSerieGeneradaSeccion3.Text;
            entidadActual.SerieSeccion4 = txtSerieGeneradaSeccion4.Text;
            entidadActual.SerieSeccion5 = txtSerieGeneradaSeccion5.Text;
            entidadActual.SerieSeccion6 = txtSerieGeneradaSeccion6.Text;
            entidadActual.SerieSeccion7 = txtSerieGeneradaSeccion7.Text;
            entidadActual.SerieSeccion8 = txtSerieGeneradaSeccion8.Text;
            entidadActual.SerieSeccion9 = txtSerieGeneradaSeccion9.Text;
            entidadActual.SerieSeccion10 = txtSerieGeneradaSeccion10.Text;
            // Sizes are reset to 0 first, so an empty size box is saved as 0. Text that is not
            // numeric makes int.Parse throw before the request is sent.
            entidadActual.TamanoSeccion1=0;
            entidadActual.TamanoSeccion2 = 0;
            entidadActual.TamanoSeccion3 = 0;
            entidadActual.TamanoSeccion4 = 0;
            entidadActual.TamanoSeccion5 = 0;
            entidadActual.TamanoSeccion6 = 0;
            entidadActual.TamanoSeccion7 = 0;
            entidadActual.TamanoSeccion8 = 0;
            entidadActual.TamanoSeccion9 = 0;
            entidadActual.TamanoSeccion10 = 0;

            if(!string.IsNullOrEmpty(txtTamanoSeccion1.Text)){entidadActual.TamanoSeccion1 = int.Parse(txtTamanoSeccion1.Text); }
            if(!string.IsNullOrEmpty(txtTamanoSeccion2.Text)){entidadActual.TamanoSeccion2 = int.Parse(txtTamanoSeccion2.Text); }
            if(!string.IsNullOrEmpty(txtTamanoSeccion3.Text)){entidadActual.TamanoSeccion3 = int.Parse(txtTamanoSeccion3.Text); }
            if(!string.IsNullOrEmpty(txtTamanoSeccion4.Text)){entidadActual.TamanoSeccion4 = int.Parse(txtTamanoSeccion4.Text); }
            if(!string.IsNullOrEmpty(txtTamanoSeccion5.Text)){entidadActual.TamanoSeccion5 = int.Parse(txtTamanoSeccion5.Text); }
            if(!string.IsNullOrEmpty(txtTamanoSeccion6.Text)){entidadActual.TamanoSeccion6 = int.Parse(txtTamanoSeccion6.Text); }
            if(!string.IsNullOrEmpty(txtTamanoSeccion7.Text)){entidadActual.TamanoSeccion7 = int.Parse(txtTamanoSeccion7.Text); }
            if(!string.IsNullOrEmpty(txtTamanoSeccion8.Text)){entidadActual.TamanoSeccion8 = int.Parse(txtTamanoSeccion8.Text); }
            if(!string.IsNullOrEmpty(txtTamanoSeccion9.Text)){entidadActual.TamanoSeccion9 = int.Parse(txtTamanoSeccion9.Text); }
            if(!string.IsNullOrEmpty(txtTamanoSeccion10.Text)){entidadActual.TamanoSeccion10 = int.Parse(txtTamanoSeccion10.Text); }

            // The session user is attached as a UsuarioDTO that carries only its id, like the
            // company, branch and article above.
            entidadActual.CodigoUsuario = new UsuarioDTO { Id = _idUsuarioEnSesion };
            // The decision uses the preview text, which is updated by combo changes, by the
            // refresh button and after loading. A section typed into by hand is counted only once
            // one of these has rebuilt the preview.
            if (txtSerieCompleta.Text.Trim().Length > 0)
            {
                // The entity is serialized to JSON and sent as the single parameter
                // "ConfiguracionSeries".
                new AjaxRequest
                       {
                           Uri = "Inventarios/GuardarConfiguracionSeriesdeArticulosParaProduccion",
                           Params =
                                new Dictionary<string, object>
                                                {
                                                    {"ConfiguracionSeries", JsonManager.ConvertObjectToJSON(entidadActual)}
                                                },
                           AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                           {
                               // The popup closes on any response; the result text is not
                               // inspected.
                               this.Close();
                           }
                       }.Request(null);
            }
            else
            {
                // With an empty preview nothing is sent. The user is told there is nothing to
                // save, and the popup closes when the alert is accepted.
                CajaAlerta.Mostrar("No se ha definido ninguna seccion, no hay configuración que guardar", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,delegate(object sss, EventArgs aa) { this.Close(); });
            }
        }

        private void btnImprimirRep_Boton_Click(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the preview on demand, which picks up hand edits to the sample boxes such as
        /// free text.
        /// </summary>
        private void btnRefresh_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            ArmadodeSerieMuestraGenerada();
        }

        /// <summary>
        /// Asks the server for the configuration of this company, branch and article. A non-empty
        /// reply is deserialized and shown in the controls. An empty reply installs a blank entity
        /// and leaves the controls untouched. In both branches the busy indicator is cleared.
        /// </summary>
        public void CargarConfiguraciondeSeries()
        {
            // Shows the busy indicator until the response handler clears it.
            busy_Articulo_Impuestos.IsBusy = true;      
                new AjaxRequest()
                {
                    Uri = "Inventarios/ObtenerConfiguracionSeriesdeArticulosParaProduccion",
                    Params = new Dictionary<string, object>
                                {
                                    {"idEmpresa", _idEmpresa},
                                    {"idSucursal",_idSucursal},
                                    {"idArticulo",_idArticulo}
                                },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                                {
                                    // An empty result string is treated as "no configuration
                                    // stored yet".
                                    if (!string.IsNullOrEmpty(a.Result))
                                    {
                                        SeriesParaProducciondeArticulos configuracionSeries = new SeriesParaProducciondeArticulos();
                                        configuracionSeries = (SeriesParaProducciondeArticulos)JsonManager.ConvertJsonToObject(typeof(SeriesParaProducciondeArticulos), a.Result);
                                        // The same object becomes both the entity edited by this
                                        // form and Pmanager's entity.
                                        entidadActual = configuracionSeries;
                                        Pmanager.Entidad = configuracionSeries;
                                        AsignarValoresAControles();
                                        busy_Articulo_Impuestos.IsBusy = false;
                                    }
                                    else
                                    {
                                        SeriesParaProducciondeArticulos configuracionSeries = new SeriesParaProducciondeArticulos();
                                        entidadActual = configuracionSeries;
                                        Pmanager.Entidad = configuracionSeries;
                                        busy_Articulo_Impuestos.IsBusy = false;
                                    }
                                }
                }.Request();
        }


        /// <summary>
        /// Configures Pmanager with the busy indicator, the entity and list types, cboSeccion1 as
        /// both the focus and the key control, and the search-result and before-save events.
        /// </summary>
        private void InicializarAP()
        {
            Pmanager.Busy = busy_Articulo_Impuestos;
            Pmanager.TipoEntidad = typeof(SeriesParaProducciondeArticulos);
            Pmanager.TipoEntidadLista = typeof(ListaSeriesParaProducciondeArticulos);
            Pmanager.ControlFoco = "cboSeccion1";
            Pmanager.ControlClave = "cboSeccion1";
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
        }

        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Binds the layout to the entity found by Pmanager and updates its record count.
        /// </summary>
        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
            Pmanager.TotalRegistros();
        }

        /// <summary>
        /// Copies entidadActual into the controls in three passes: combo ids, sample texts, then
        /// sizes. It finishes by rebuilding the preview, so txtSerieCompleta reflects the loaded
        /// sections.
        /// </summary>
        private void AsignarValoresAControles()
        {
            // The combos are set before the text boxes. If changing a selection raises
            // ElementoSeleccionado and refills a section, the stored texts and sizes assigned
            // afterwards are the ones that remain.
            cboSeccion1.SelectedId = entidadActual.IdTipoSeccion1;
            cboSeccion2.SelectedId = entidadActual.IdTipoSeccion2;
            cboSeccion3.SelectedId = entidadActual.IdTipoSeccion3;
            cboSeccion4.SelectedId = entidadActual.IdTipoSeccion4;
            cboSeccion5.SelectedId = entidadActual.IdTipoSeccion5;
            cboSeccion6.SelectedId = entidadActual.IdTipoSeccion6;
            cboSeccion7.SelectedId = entidadActual.IdTipoSeccion7;
            cboSeccion8.SelectedId = entidadActual.IdTipoSeccion8;
            cboSeccion9.SelectedId = entidadActual.IdTipoSeccion9;
            cboSeccion10.SelectedId = entidadActual.IdTipoSeccion10;
            txtSerieGeneradaSeccion1.Text=entidadActual.SerieSeccion1;
            txtSerieGeneradaSeccion2.Text = entidadActual.SerieSeccion2;
            txtSerieGeneradaSeccion3.Text = entidadActual.SerieSeccion3;
            txtSerieGeneradaSeccion4.Text = entidadActual.SerieSeccion4;
            txtSerieGeneradaSeccion5.Text = entidadActual.SerieSeccion5;
            txtSerieGeneradaSeccion6.Text = entidadActual.SerieSeccion6;
            txtSerieGeneradaSeccion7.Text = entidadActual.SerieSeccion7;
            txtSerieGeneradaSeccion8.Text = entidadActual.SerieSeccion8;
            txtSerieGeneradaSeccion9.Text = entidadActual.SerieSeccion9;
            txtSerieGeneradaSeccion10.Text = entidadActual.SerieSeccion10;
            // Sizes are shown as their integer text, so a section saved as empty shows "0" rather
            // than a blank box.
            txtTamanoSeccion1.Text=entidadActual.TamanoSeccion1.ToString();
            txtTamanoSeccion2.Text = entidadActual.TamanoSeccion2.ToString();
            txtTamanoSeccion3.Text = entidadActual.TamanoSeccion3.ToString();
            txtTamanoSeccion4.Text = entidadActual.TamanoSeccion4.ToString();
            txtTamanoSeccion5.Text = entidadActual.TamanoSeccion5.ToString();
            txtTamanoSeccion6.Text = entidadActual.TamanoSeccion6.ToString();
            txtTamanoSeccion7.Text = entidadActual.TamanoSeccion7.ToString();
            txtTamanoSeccion8.Text = entidadActual.TamanoSeccion8.ToString();
            txtTamanoSeccion9.Text = entidadActual.TamanoSeccion9.ToString();
            txtTamanoSeccion10.Text = entidadActual.TamanoSeccion10.ToString();
            // Without this call the preview would keep whatever it showed before the load.
            ArmadodeSerieMuestraGenerada();
        }
    }
}
