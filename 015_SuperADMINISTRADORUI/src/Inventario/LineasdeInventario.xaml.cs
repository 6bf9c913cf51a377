/*
 * Manages a data-entry page for inventory lines arranged in a hierarchy of levels, each with a
 * cost center and an optional SAT product/service key. The constructor configures the persistence
 * manager Pmanager and wires the SAT key box. The first Loaded event subscribes to toolbar and
 * level events, then waits until both level controls have loaded before fetching the last stored
 * record. Pmanager then drives the page through ResultadoBusqueda, which rebinds and resizes the
 * form, and AntesGrabarEntidad, which copies level, parent and cost-center choices into the entity
 * before saving. The flag _buscandoClaveSAT is shared by the F2 search and the LostFocus lookup so
 * that only one of them resolves the key.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;


namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class LineasdeInventario : PaginaBase
    {
        #region Propiedades

        /// <summary>
        /// Bandera que indica si se está buscando una clave SAT actualmente (activadas por (F2). 
        /// Para ocupar el LostFocus y que no  se ejecute cuando ya se están buscando
        /// </summary>
        private bool _buscandoClaveSAT; 

        /// <summary>
        /// PageBase: Pagina contenedora PageBase2 o PageBase3
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                // Resolved by walking up from this control on every access rather than being
                // cached.
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Pagina contenedora Principal.xaml
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this);
            }
        }

        /// <summary>
        /// Entidad actual
        /// </summary>
        public Linea LineaActual
        {
            // Whatever entity is bound to LayoutRoot_Fuente; it can differ from Pmanager.Entidad
            // until the DataContext is reassigned, which is why several handlers write the SAT key
            // to both.
            get { return (Linea)this.LayoutRoot_Fuente.DataContext; }
        }

        #endregion Propiedades

        #region Eventos

        /// <summary>
        /// Stays true until the first Loaded event is handled, so a repeated Loaded event does not
        /// subscribe the handlers a second time.
        /// </summary>
        bool cargandoForma = true;
        /// <summary>
        /// Constructor de forma
        /// </summary>
        public LineasdeInventario() : base()
        {
            InitializeComponent();
            
            //=== FASE DE INICIALIZACION
            //PONER TODOS LOS INICIALIZADORES DE PROPIEDADES DENTRO DE ESTA FUNCION
            InicializarAP();
            _buscandoClaveSAT = false;
            //===
            this.Loaded += new RoutedEventHandler(LineasdeInventario_Loaded);
            // A single search-service instance is captured by the key-down closure and reused for
            // every key press.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtClaveProductoServicioSAT.CajaTexto_KeyDown +=
                   new EventHandler<KeyEventArgs>((s, a) =>
                   {
                       // F2 raises the flag so the LostFocus handler, fired when focus leaves for
                       // the search window, skips its own server lookup; the search callback
                       // clears the flag again.
                       if (a.Key == System.Windows.Input.Key.F2)
                       {
                           _buscandoClaveSAT = true;
                       }
                       // Every key press is passed to FiltrarBusqueda; its callback receives the
                       // chosen c_ClaveProdServ as sender.
                       sbg.FiltrarBusqueda(a.Key, typeof(c_ClaveProdServ), 
                           txtClaveProductoServicioSAT, false, new EventHandler((ss, aa) => { 
                                    _buscandoClaveSAT = false;
                                    // Only a non-null selection changes the entity, so a cancelled
                                    // search keeps the previous key.
                                    if (ss != null)
                           {
                                        ((Linea) Pmanager.Entidad).ClaveProductoServicioSAT = (c_ClaveProdServ) ss;
                                        // Refreshes the key text and label and copies the key onto
                                        // the bound entity as well.
                                        this.AsignarClaveSAT((Linea)Pmanager.Entidad);
                                        //DESBLOQUEAR BOTON GRABAR
                                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                                    }
                                }));
                   });
            // Leaving the box with a typed key resolves that key on the server, unless an F2
            // search is in progress.
            txtClaveProductoServicioSAT.LostFocus += new RoutedEventHandler((s, a) =>
            {
                if (!_buscandoClaveSAT)
                {
                    string ClaveSAT = txtClaveProductoServicioSAT.Text;
                    ServiciosArticulo.ObtenerClaveSAT(ClaveSAT,
                        new EventHandler((ss, aa) =>
                        {
                            c_ClaveProdServ ClaveProductoServicioSAT = (c_ClaveProdServ)ss;
                            // An Id above 0 means the key was found; otherwise the key is cleared
                            // on both Pmanager.Entidad and LineaActual so a stale key is not
                            // saved.
                            if (ClaveProductoServicioSAT.Id > 0)
                            {
                             ((Linea)Pmanager.Entidad).ClaveProductoServicioSAT = ClaveProductoServicioSAT;
                                LineaActual.ClaveProductoServicioSAT = ClaveProductoServicioSAT;
                                this.AsignarClaveSAT((Linea)Pmanager.Entidad);
                                //DESBLOQUEAR BOTON GRABAR
                             PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                            } else
                            {
                             ((Linea)Pmanager.Entidad).ClaveProductoServicioSAT = null;
                              LineaActual.ClaveProductoServicioSAT = null;
                          }
                        }));
                }
            });
        }

        private void LineasdeInventario_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                //===  FASE DE SUSCRIPCION A EVENTOS
                this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                //PONER TODOS LOS EVENTOS DENTRO DE ESTA FUNCION

                if (this.PaginaBase != null)
                {
                    // Help page shown by the container for this screen.
                    this.PaginaBase.AyudaPagina = "Ayuda04-01-5Inventarios-Lineas.htm";
                }
                //===
                cargandoForma = false;
                // Enter on a level combo moves focus to the name field (see
                // controlNivel_KeyDownNivel).
                controlNivel.KeyDownNivel += new KeyEventHandler(controlNivel_KeyDownNivel);

                // The level control reads and writes the same layout root and persistence manager
                // as this page.
                controlNivel.LayoutRoot = this.LayoutRoot_Fuente;
                controlNivel.PManager = Pmanager;

                this.PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new System.EventHandler(LineasdeInventario_btnNuevo_onClickNormal);
                this.PaginaBase.ObtenerBarraBotones().btnEliminar_onClick += new System.EventHandler(LineasdeInventario_btnEliminar_onClick);
                txtFechasycomentarios.Aceptar_Click += new EventHandler(txtFechasycomentarios_Aceptar_Click);
                txtFechasycomentarios.AntesAbrirCaptura += new EventHandler(txtFechasycomentarios_AntesAbrirCaptura);

                // Polls because the last record can only be positioned once both level controls
                // have loaded.
                DispatcherTimer myDispatcherTimer = new DispatcherTimer();

                // Days, hours, minutes, seconds and milliseconds, so the timer ticks every second.
                myDispatcherTimer.Interval = new TimeSpan(0, 0, 0, 1, 0);

                myDispatcherTimer.Tick += (s, a) =>
                {
                    // The timer is stopped before loading so that ObtenerUltimaEntidad runs only
                    // once.
                    if (controlNivel.CargoContenido && controlNivelCostos.CargoContenido)
                    {
                        myDispatcherTimer.Stop();
                        ObtenerUltimaEntidad();
                    }
                };
                myDispatcherTimer.Start();
                
            }
        }

        /// <summary>
        /// Runs before every save; the save itself proceeds only through the EjecutarGrabar call at
        /// the end.
        /// </summary>
        private void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (((Linea)Pmanager.Entidad).ClaveProductoServicioSAT != null)
            {
                ((Linea)this.LayoutRoot_Fuente.DataContext).ClaveProductoServicioSAT = ((Linea)Pmanager.Entidad).ClaveProductoServicioSAT;
            }
            // An existing record takes its Id from the node selected in the level control, while a
            // new record keeps Id 0.
            if (!this.PaginaBase.EsNuevoRegistro)
             //Si es nuevo registro no puede cambiarle la posición de niveles al registro
             ((Nivel)LineaActual).Id = controlNivel.ObtenerIdSeleccionado(true);

            if (LineaActual.Centro == null)
            {
                // Creates the cost center if it is missing so its Id can be assigned.
                LineaActual.Centro = new CentroCosto();
            }
            LineaActual.Centro.Id = controlNivelCostos.ObtenerIdSeleccionado(true);

            // For example, a new line at level 2 (Id 0) gets a Padre whose Id is the selected node
            // one level up; a level-1 line never gets a parent here.
            if (((Nivel)LineaActual).NumeroNivel > 1 && ((Nivel)LineaActual).Id == 0)
            {
                LineaActual.Padre = new Linea() {Id= controlNivel.ObtenerIdSeleccionado(false) };
            }

            Pmanager.EjecutarGrabar();

        }

        private void lblPantallaEstructuraLineas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // After the structure popup closes, the levels are rebuilt. Heights are then
            // recomputed and the last record is reloaded, because the number of levels may have
            // changed.
            PopupEstructuraNivel popup = new PopupEstructuraNivel(enumTipoNivel.Linea);
            popup.CerrarEstructuraCodigos += new EventHandler((s, a) =>
            {
                controlNivel.ReiniciarEstructura(new EventHandler((ss, aa) =>
                {
                    this.EstablecerAltura(controlNivel.TotalNiveles, controlNivelCostos.TotalNiveles);
                    ObtenerUltimaEntidad();
                }));
            });
            popup.Show();
        }

        /// <summary>
        /// Establece las altura respectiva al incremento de cada nivel
        /// </summary>
        /// <param name="nivelesLineas">Niveles seleccionado de lineas</param>
        /// <param name="nivelesCentros">Niveles seleccionado de centros</param>
        private void EstablecerAltura(int nivelesLineas = 1, int nivelesCentros = 1)
        {
            // Each level row is 17 units high; both rows and the containers are reset to their
            // one-level sizes before any growth is added.
            this.rowNivelesLineas.Height = new GridLength(17);
            this.rowNivelesCentros.Height = new GridLength(17);

            this.fsIdentificacion.Height = 125;
            this.busy_LineasdeInventario.Height = 195;
            // For example, 3 line levels give hei = 51, a row of 51, fsIdentificacion 125 + 34 =
            // 159 and the busy indicator 195 + 34 = 229.
            if (nivelesLineas > 1)
            {
                int hei = 17 * nivelesLineas;
                this.rowNivelesLineas.Height = new GridLength(Convert.ToDouble(hei.ToString()));
                this.fsIdentificacion.Height += hei - 17;
                this.busy_LineasdeInventario.Height += hei - 17;

            }

        }

        #endregion Eventos

        #region Métodos
        /// <summary>
        /// Muestra el confirmacion de eliminar campo
        /// </summary>
        private void LineasdeInventario_btnEliminar_onClick(object sender, EventArgs e)
        {
            // The level control asks for confirmation and carries out the delete.
            this.controlNivel.VerificarEliminar();
        }

        /// <summary>
        /// Prepara la entidad para la captura
        /// </summary>
        /// <param name="sender">Fuente del sender</param>
        /// <param name="e">Argumentos del Evento</param>
        private void LineasdeInventario_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            // Stops the next ResultadoBusqueda from reloading levels over the new entry;
            // Pmanager_ResultadoBusqueda sets it back to true.
            this.controlNivel.RecargarNiveles = false;
            // The sender is a bool. True builds a fresh Linea that keeps the current parent and
            // level, creating a sibling; false reuses the shown entity and sets its Id to 0.
            if ((bool)sender)
            {
                //Obtenemos entidad anterior
                Linea padre = LineaActual.Padre;
                int numeroNivel = ((Linea)LineaActual).NumeroNivel;

                //Habilita Nuevo
                Pmanager.Entidad = Activator.CreateInstance(typeof(Linea));
                // Padre and NumeroNivel are read from LineaActual before Pmanager.Entidad is
                // replaced, because that object is not the new entity.
                Pmanager.Entidad.GetType().GetProperty("Padre").SetValue(Pmanager.Entidad, padre, null);
                Pmanager.Entidad.GetType().GetProperty("NumeroNivel").SetValue(Pmanager.Entidad, numeroNivel, null);
                Pmanager.MostrarNuevo();

                Pmanager.EnviarFoco(0);
                int nivelActual = controlNivel.ObtenerNivelActual();

                // The server message is parsed as an int for Clave, so a non-numeric reply throws
                // FormatException.
                this.BuscarSiguienteClave(nivelActual, new EventHandler((ss, aa) => {
                    Pmanager.Entidad.GetType().GetProperty("Clave").SetValue(Pmanager.Entidad, int.Parse(ss.ToString()), null);
                    // Raising ResultadoBusqueda runs Pmanager_ResultadoBusqueda, which rebinds and
                    // resizes the form for the new entity.
                    Pmanager.LanzarEventoResultadoBusqueda();
                }));
            }
            else
            {
                Pmanager.MostrarNuevo();

                Pmanager.EnviarFoco(0);
                ((Linea)LineaActual).Id = 0;
                int nivelActual = controlNivel.ObtenerNivelActual();

                this.BuscarSiguienteClave(nivelActual, new EventHandler((ss, aa) => {

                    Pmanager.Entidad.GetType().GetProperty("Clave").SetValue(Pmanager.Entidad, int.Parse(ss.ToString()), null);
                    Pmanager.LanzarEventoResultadoBusqueda();
                }));
            }
        }

        private void BuscarSiguienteClave(int numeroNivel, EventHandler callback)
        {
            // Asks the server for the next key at the given level; idPadre is 0 when the current
            // line has no parent.
            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Control/ClaveSiguiente", // URL del controlador
                Params = new Dictionary<string, object>() 
                    {
                        {"nivel", numeroNivel},
                        {"tipo", "Linea"},
                        {"idPadre", (LineaActual.Padre != null ? ((Nivel)LineaActual.Padre).Id : 0)}
                    }, // Parametros
                AjaxResponse = (s, a) =>
                {
                    ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // Clears the selection in that level's combo and shows the suggested key as
                    // its text before handing the key to the callback.
                    this.controlNivel.ObtenerControlPorNivel(numeroNivel).SelectedItem = null;
                    this.controlNivel.ObtenerControlPorNivel(numeroNivel).SelectedId = 0;
                    this.controlNivel.ObtenerControlPorNivel(numeroNivel).Text = sr.message;
                    callback.Invoke(sr.message, new EventArgs());
                }
            };

            ajax.Request(null);
        }

        /// <summary>
        /// Depliega la información genérica de la entidad
        /// </summary>
        /// <param name="sender">Quien invoco el evento</param>
        /// <param name="e">Argumento del evento</param>
        private void txtFechasycomentarios_AntesAbrirCaptura(object sender, EventArgs e)
        {

            // Binds the current Pmanager entity first so the dialog edits the record that is on
            // screen.
            this.LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
            txtFechasycomentarios.EntidadInformacionGenerica = ((Nivel)(Linea)this.LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((Nivel)(Linea)this.LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                // A blank InformacionGenerica is shown when the record has none; the entity only
                // receives it when Aceptar is pressed.
                txtFechasycomentarios.EntidadInformacionGenerica = new InformacionGenerica();
            }
            // Gives the dialog the toolbar and persistence manager it works with.
            txtFechasycomentarios.Barra = this.PaginaBase.ObtenerBarraBotones();
            txtFechasycomentarios.Ap = Pmanager;
        }

        /// <summary>
        /// Toma los valores seleccionados en la ventana de Fechas y comentarios
        /// </summary>
        /// <param name="sender">Entidad de información genérica</param>
        /// <param name="e">Argumentos del evento</param>
        private void txtFechasycomentarios_Aceptar_Click(object sender, EventArgs e)
        {
            ((Nivel)(Linea)this.LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Opens the print dialog for inventory lines.
            PopupImpresionLineasdeInventario popup = new PopupImpresionLineasdeInventario();
            popup.Show();
        }


        void controlNivel_KeyDownNivel(object sender, KeyEventArgs e)
        {
            // Only Enter is handled. When the combo that has focus is empty, the sender's
            // right-hand label is copied into the name field and focus moves there.
            if (e.Key == Key.Enter)
            {
                //foco a nombre de nivel
                ComboText c = controlNivel.ObtenerControlFoco();
                if (c != null)
                {
                    if (string.IsNullOrEmpty(c.Text))
                    {
                        this.txtNombreNivel.Text = ((ComboText)sender).EtiquetaDerecha;//Ponemos el foco en el control de nombre
                        this.txtNombreNivel.Foco(100);
                    }
                }
            }
        }

        /// <summary>
        /// Ejecuta asinconamente la configuración de niveles del primer registro
        /// </summary>
        private void ObtenerUltimaEntidad()
        {
            // Loads the last record while the busy indicator is shown; the callback binds it and
            // refreshes the record count.
            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.UltimoRegistro, 0, "", busy_LineasdeInventario,new EventHandler((aa,ss) =>{
                this.LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                Pmanager.TotalRegistros();
                // For an existing record, after 1000 ms, focus goes to the combo for that record's
                // level.
                if (!this.PaginaBase.EsNuevoRegistro)
                {
                    int MiliSegundos = 1000;
                    Tools.TimerUnaSolaVez(MiliSegundos, new EventHandler((s, a) =>
                    {
                        controlNivel.ObtenerControlPorNivel(LineaActual.NumeroNivel).Foco(0);                            
                    }));
                }
                
                // Clears the loading flag in case it is still set when this runs.
                if (cargandoForma)
                {
                    cargandoForma = false;//asi no se vuelve a ejecutar
                }
                }), 0);
        }

        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Refreshes the count and recomputes heights from the current number of levels before
            // rebinding the form.
            Pmanager.TotalRegistros();           
            EstablecerAltura(controlNivel.TotalNiveles, controlNivelCostos.TotalNiveles);
            ((FrameworkElement)LayoutRoot_Fuente).DataContext = ((Linea)Pmanager.Entidad);

            // Shows the SAT key of the found entity, or blank fields when it has none.
            AsignarClaveSAT((Linea)Pmanager.Entidad);

            // After a one-second delay, levels are repositioned on the found entity, unless a
            // new-record setup turned RecargarNiveles off.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1000, new EventHandler((s, a) =>
            {
                if (controlNivel.RecargarNiveles)
                {
                    controlNivel.AsignarNivelEdicion((Linea)Pmanager.Entidad, 0, true, new EventHandler((ss, aa) =>
                    {}));
                }
                controlNivel.RecargarNiveles = true; //Para que se recarguen los niveles de nuevo
            }));
        }
#endregion Métodos

        #region AsignacionObtencionClaveSAT

        /// <summary>
        /// Clears the box and label first so a record without a key does not show the previous
        /// record's key.
        /// </summary>
        private void AsignarClaveSAT(Linea linea)
        {
            this.txtClaveProductoServicioSAT.Text = "";
            this.lblClaveProductoServicioSAT.Text = "";
            if (linea != null)
                if (linea.ClaveProductoServicioSAT != null)
                {
                    // Also writes the key onto the bound entity so LineaActual and
                    // Pmanager.Entidad agree.
                    this.txtClaveProductoServicioSAT.Text = linea.ClaveProductoServicioSAT.Clave;
                    this.lblClaveProductoServicioSAT.Text = linea.ClaveProductoServicioSAT.Nombre;

                    //Modificar la entidad Linea
                    ((Linea)((FrameworkElement)LayoutRoot_Fuente).DataContext).ClaveProductoServicioSAT = linea.ClaveProductoServicioSAT;

                }
        }

        #endregion

        #region CONFIGURACION DE REGLAS DE NEGOCIO

        private void InicializarAP()
        {
            // Sets what Pmanager persists: Linea entities, ListaLinea lists, and "Clave" as the
            // key property, the same property set by reflection for new records.
            this.Pmanager.Busy = busy_LineasdeInventario;
            this.Pmanager.TipoEntidad = typeof(Linea);
            this.Pmanager.TipoEntidadLista = typeof(ListaLinea);
            this.Pmanager.PropiedadClave = "Clave";
            // The name field receives focus and is also the key and duplicate-check control.
            Pmanager.ControlFoco = "txtNombreNivel";
            Pmanager.ControlClave = "txtNombreNivel";

            //Primero pasar el tipo de pantalla busquedageneral
            Pmanager.ResultadoObtenerBusquedaGenerica += new System.EventHandler((s, a) =>
                {
                    // Opens the generic search screen identified as "Inventarios-Lineas".
                    ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Inventarios-Lineas");
                });
            Pmanager.ResultadoClaveSiguiente += new System.EventHandler((s, a) =>
            {
                         // After the next key is obtained, capture continues in the name field.
                         txtNombreNivel.Foco();
            });
            Pmanager.ResultadoBusqueda += new System.EventHandler(this.Pmanager_ResultadoBusqueda);
            Pmanager.ControlValidarDuplicado = "txtNombreNivel";
            // Hooks the pre-save step that fills in level, parent and cost center.
            Pmanager.AntesGrabarEntidad += new System.EventHandler(Pmanager_AntesGrabarEntidad);
            
        }

        #endregion

    }
}
