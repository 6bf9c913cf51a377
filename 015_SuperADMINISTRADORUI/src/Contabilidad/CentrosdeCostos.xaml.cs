/*
 * Runs a cost-center maintenance page. It wires a persistence manager (Pmanager) to a multi-level
 * code control, a dates-and-comments capture control and the page's button bar. Once the level
 * control reports its content loaded, it requests an entity with search type xClave and value 0.
 * Each search result binds the CentroCosto to LayoutRoot_Fuente and, after a one-second delay,
 * pushes it into the level control. "New" asks the server for the suggested next key of the
 * current level and writes it into both the level combo and the entity's Clave. Before saving, Id
 * and Padre are taken from the level control's selection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class CentrosdeCostos : PaginaBase
    {
        #region Propiedades
        /// <summary>
        /// The parent page is searched for again through ObtenerPadre on every access, so each use
        /// repeats the walk up from this control.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }
        private Home.Principal PaginaPrincipal
        {
            get
            {
                return (Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this);
            }
        }
        /// <summary>
        /// Reads the DataContext of LayoutRoot_Fuente, so it is whichever entity was last assigned
        /// there. The cast yields null for a null DataContext and throws for any other type.
        /// </summary>
        public CentroCosto CCActual
        {
            get
            {
                return (CentroCosto)LayoutRoot_Fuente.DataContext;
            }
        }

        #endregion

        #region Variables
        /// <summary>
        /// Starts true so the one-time wiring in the Loaded handler runs only on the first Loaded
        /// event. ObtenerUltimaEntidad also clears it.
        /// </summary>
        bool cargandoForma = true;
        public CentrosdeCostos()
        {
            InitializeComponent();
            // Runs before Loaded so the Pmanager handlers are attached before the first entity
            // request.
            InicializarAP();

            this.Loaded += new RoutedEventHandler(LineasdeInventario_Loaded);
        }

        /// <summary>
        /// For an existing record the Id comes from ObtenerIdSeleccionado(true). A record below
        /// level 1 whose Id is still 0 gets a Padre built from ObtenerIdSeleccionado(). The save is
        /// then started here with EjecutarGrabar, after these adjustments.
        /// </summary>
        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (!PaginaBase.EsNuevoRegistro)
            {
                CCActual.Id = controlNivelCentrosdeCostos.ObtenerIdSeleccionado(true);
            }

            // Level 1 entries have no parent, so only deeper levels receive one.
            if (CCActual.NumeroNivel > 1)
            {
                if (CCActual.Id == 0)
                {
                    CCActual.Padre = new CentroCosto { Id = controlNivelCentrosdeCostos.ObtenerIdSeleccionado() };
                }
            }

            Pmanager.EjecutarGrabar();
        }

        #endregion

        private void lblPantallaEstructuraLineas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // When the structure popup closes, the level control rebuilds its structure. Its
            // callback resizes the header for the new level count and reloads the entity.
            PopupEstructuraNivel popupEstructura = new PopupEstructuraNivel(enumTipoNivel.CENTROS_COSTO);
            popupEstructura.CerrarEstructuraCodigos += (s, a) =>
            {
                controlNivelCentrosdeCostos.ReiniciarEstructura((ss, aa) =>
                {
                    EstablecerAltura(controlNivelCentrosdeCostos.TotalNiveles);
                    ObtenerUltimaEntidad();
                });
            };
            popupEstructura.Show();
        }

        /// <summary>
        /// Each level takes 17 units of height. For example, 3 levels give a row of 51, and the
        /// fieldset (95) and busy area (137) each grow by 34, to 129 and 171. A count of 1 or less
        /// keeps the base sizes.
        /// </summary>
        private void EstablecerAltura(int niveles = 1)
        {
            // Base sizes are reset first so the header also shrinks when the level count drops.
            rowNiveles.Height = new GridLength(17); ;
            fsIdentificacion.Height = 95;
            busy_CentrosdeCostos.Height = 137;

            if (niveles > 1)
            {
                string AlturaNiveles = (17 * niveles).ToString();
                rowNiveles.Height = new GridLength(Convert.ToDouble(AlturaNiveles));
                fsIdentificacion.Height += Convert.ToDouble(AlturaNiveles) - 17;
                busy_CentrosdeCostos.Height += Convert.ToDouble(AlturaNiveles) - 17;
            }
        }

        private void LineasdeInventario_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
               
                if (PaginaBase != null)
                    PaginaBase.AyudaPagina = "Ayuda08-01-3Contabilidad-Centros-Costos.htm";

                cargandoForma = false;
                controlNivelCentrosdeCostos.KeyDownNivel += new System.Windows.Input.KeyEventHandler(controlNivel_KeyDownNivel);
                // The level control edits through this layout root and persistence manager.
                controlNivelCentrosdeCostos.LayoutRoot = LayoutRoot_Fuente;
                controlNivelCentrosdeCostos.PManager = Pmanager;

                PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(LineasdeInventario_btnNuevo_onClickNormal);
                PaginaBase.ObtenerBarraBotones().btnEliminar_onClick += new EventHandler(CentrosdeCostos_btnEliminar_onClick);
               
                txtFechasycomentarios.Aceptar_Click += new EventHandler(txtFechasycomentarios_Aceptar_Click);
                txtFechasycomentarios.AntesAbrirCaptura += new EventHandler(txtFechasycomentarios_AntesAbrirCaptura);


                // Polls once a second until CargoContenido is true, then stops the timer and loads
                // the entity, so this first load waits for the level editors.
                System.Windows.Threading.DispatcherTimer myDispatcherTimer = new System.Windows.Threading.DispatcherTimer();
                myDispatcherTimer.Interval = new TimeSpan(0, 0, 0, 1);
                myDispatcherTimer.Tick += (s,a)=>
                {
                    if(controlNivelCentrosdeCostos.CargoContenido)
                    {
                        myDispatcherTimer.Stop();
                        ObtenerUltimaEntidad();
                    }
                };
                myDispatcherTimer.Start();
            }
        }

        

        private void CentrosdeCostos_btnEliminar_onClick(object sender, EventArgs e)
        {
            controlNivelCentrosdeCostos.VerificarEliminar();
        }

        /// <summary>
        /// The sender is unboxed to bool and throws if it is anything else. Clearing
        /// RecargarNiveles makes the next search result skip the level reload. That keeps the
        /// suggested key typed into the combo instead of having it replaced from the entity.
        /// </summary>
        private void LineasdeInventario_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            controlNivelCentrosdeCostos.RecargarNiveles = false;
            if ((bool)sender)
            {
                // The parent and level are captured before the entity is replaced, so the new
                // record is created under the same parent at the same level.
                CentroCosto padre = CCActual.Padre;
                int nivel = CCActual.NumeroNivel;
                // A fresh CentroCosto is created, and Padre and NumeroNivel are set on it by
                // reflection.
                Pmanager.Entidad = Activator.CreateInstance(typeof(CentroCosto));
                Pmanager.Entidad.GetType().GetProperty("Padre").SetValue(Pmanager.Entidad, padre, null);
                Pmanager.Entidad.GetType().GetProperty("NumeroNivel").SetValue(Pmanager.Entidad, nivel, null);
                Pmanager.MostrarNuevo();
                Pmanager.EnviarFoco();

                int numeroNivel = controlNivelCentrosdeCostos.ObtenerNivelActual();

                //Para no tener que brincar y esperar a que cargue la siguiente clave, lo mande a llamar una sola vez.
                EventHandler _Callback = null;
                // The callback receives the server's key text as sender. int.Parse throws if it is
                // not numeric. It then raises the search-result event so the page rebinds the
                // entity with its new Clave.
                _Callback = (ss, aa) =>
                {
                    Pmanager.Entidad.GetType().GetProperty("Clave").SetValue(Pmanager.Entidad, int.Parse(ss.ToString()), null);
                    Pmanager.LanzarEventoResultadoBusqueda();
                };

                BuscarSiguienteClave(numeroNivel, _Callback);
            }
            else
            {
                Pmanager.MostrarNuevo();
                Pmanager.EnviarFoco();
                // A zero Id makes the save handler treat the record as new and assign its Padre.
                CCActual.Id = 0;

                int numeroNivel = controlNivelCentrosdeCostos.ObtenerNivelActual();

                EventHandler _Callback = null;
                _Callback = (ss, aa) =>
                {
                    Pmanager.Entidad.GetType().GetProperty("Clave").SetValue(Pmanager.Entidad, int.Parse(ss.ToString()), null);
                    Pmanager.LanzarEventoResultadoBusqueda();
                };
                BuscarSiguienteClave(numeroNivel, _Callback);
            }
        }

        /// <summary>
        /// On Enter, if the focused level combo is empty, the sender combo's EtiquetaDerecha is
        /// copied into txtNombreNivel and focus moves there via Foco(100).
        /// </summary>
        void controlNivel_KeyDownNivel(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                VelleLio.Silverlight.Controls.ComboText control = controlNivelCentrosdeCostos.ObtenerControlFoco();
                if (control != null)
                    if (string.IsNullOrEmpty(control.Text))
                    {
                        txtNombreNivel.Text = ((VelleLio.Silverlight.Controls.ComboText)sender).EtiquetaDerecha;
                        txtNombreNivel.Foco(100);

                    }
            }
        }

        /// <summary>
        /// Rebinds the current entity and hands its InformacionGenerica to the capture control, or
        /// a new empty one when it is null. The capture also gets the button bar and Pmanager.
        /// </summary>
        void txtFechasycomentarios_AntesAbrirCaptura(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
            txtFechasycomentarios.EntidadInformacionGenerica = ((CentroCosto)LayoutRoot_Fuente.DataContext).InformacionGenerica;

            if (((CentroCosto)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                txtFechasycomentarios.EntidadInformacionGenerica = new InformacionGenerica();

            txtFechasycomentarios.Barra = PaginaBase.ObtenerBarraBotones();
            txtFechasycomentarios.Ap = Pmanager;
        }

        /// <summary>
        /// The sender is the InformacionGenerica edited in the capture. It is stored back on the
        /// bound entity.
        /// </summary>
        void txtFechasycomentarios_Aceptar_Click(object sender, EventArgs e)
        {
            ((CentroCosto)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionCentrosdeCostos popupImprimir = new PopupImpresionCentrosdeCostos(null);
            popupImprimir.Show();
        }
        #region Base de datos
        /// <summary>
        /// The header height is recalculated from TotalNiveles before the entity is bound.
        /// </summary>
        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            Pmanager.TotalRegistros();
            
            
            //establecer altura del header
            EstablecerAltura(controlNivelCentrosdeCostos.TotalNiveles);
          
            LayoutRoot_Fuente.DataContext = (CentroCosto)Pmanager.Entidad;

            // After a 1000 one-shot timer the levels are reloaded unless RecargarNiveles was
            // cleared. The flag is then set back to true, so clearing it suppresses exactly one
            // reload.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1000, (s, a) =>
            {
                if(controlNivelCentrosdeCostos.RecargarNiveles)
                    controlNivelCentrosdeCostos.AsignarNivelEdicion((CentroCosto)Pmanager.Entidad, 0, true, (ss, aa) => { });
                controlNivelCentrosdeCostos.RecargarNiveles = true;
            });
        }

        void Pmanager_ResultadoObtenerBusquedaGenerica(object sender, EventArgs e)
        {
            // Builds the generic search dialog over the manager that raised the event. Each Campos
            // entry is a comma-separated spec that starts with a property path on CentroCosto.
            new VelleLio.Silverlight.Controls.BusquedaGenerica((VelleLio.Silverlight.Controls.AdministradorPersistencia)sender)
            {
                Titulo = "Búsqueda de Centros de Costo",
                NombreArchivoExcel = "Inventarios-Centros de Costo",
                Icono = new Image()
                {
                    Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/layout.png", UriKind.RelativeOrAbsolute))
                },
                Campos = new string[] {"Id,,,Id"
                                       ,"Clave,,,Centro de Costo"
                                       ,"LineaImpresion,,,Linea Impresion"
                                       ,"Nombre,,,Nombre",
 								       "Clase.Nombre,,,Tipo",
 								       "InformacionGenerica.Alta,InformacionGenerica.AltaRender,,Alta,80,date"
                                       ,"InformacionGenerica.Cambio,InformacionGenerica.CambioRender,,Cambio,80,date"
                                       ,"InformacionGenerica.Baja,InformacionGenerica.BajaRender,,Baja,80,date"
                                       ,"InformacionGenerica.CodigoPersona.Nombre,,,Usuario,80"
                                       ,"InformacionGenerica.Comentario,,,Comentario,80"}
            }.Show();
        }

        /// <summary>
        /// Sends nivel, tipo "CentroCosto" and idPadre to Control/ClaveSiguiente. idPadre is 0 when
        /// the bound entity has no parent.
        /// </summary>
        private void BuscarSiguienteClave(int numeroNivel, EventHandler callback)
        {
            // Recuperar la clave sugerida para el nuevo nivel
            VelleLio.Silverlight.Base.AjaxRequest ajax = new VelleLio.Silverlight.Base.AjaxRequest();
            ajax.Uri = "Control/ClaveSiguiente";
            ajax.Params = new Dictionary<string, dynamic>();
            ajax.Params.Add("nivel", numeroNivel);
            ajax.Params.Add("tipo", "CentroCosto");
            ajax.Params.Add("idPadre", CCActual.Padre != null ? CCActual.Padre.Id : 0);
            ajax.AjaxResponse = (s, a) =>
            {
                // The JSON reply is deserialized into ServerResult, and its message carries the
                // suggested key.
                ServerResult result = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                // The combo for this level is cleared of its selection and shows the suggested key
                // before the callback runs.
                controlNivelCentrosdeCostos.ObtenerControlPorNivel(numeroNivel).SelectedItem = null;
                controlNivelCentrosdeCostos.ObtenerControlPorNivel(numeroNivel).SelectedId = 0;
                controlNivelCentrosdeCostos.ObtenerControlPorNivel(numeroNivel).Text = result.message;

                // The key text is passed as the callback's sender.
                callback(result.message, new EventArgs());
            };
            ajax.Request();
        }
        #endregion

        private void InicializarAP()
        {
            Pmanager.Busy = busy_CentrosdeCostos;
            Pmanager.TipoEntidad = typeof(CentroCosto);
            Pmanager.TipoEntidadLista = typeof(ListaCentroCosto);
            Pmanager.PropiedadClave = "Clave";
            // Both the focus control and the key control are identified by the Name of
            // txtNombreNivel.
            Pmanager.ControlFoco = txtNombreNivel.GetValue(NameProperty) as string; 
            Pmanager.ControlClave = txtNombreNivel.GetValue(NameProperty) as string;

            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler(Pmanager_ResultadoObtenerBusquedaGenerica);
            // Once the next key is resolved, focus returns to txtNombreNivel.
            Pmanager.ResultadoClaveSiguiente += (s,a) => { txtNombreNivel.Foco(); };
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.AntesGrabarEntidad+=new EventHandler(Pmanager_AntesGrabarEntidad);
        }

        private void ObtenerUltimaEntidad()
        {
            // Requests an entity by xClave with value 0 and an empty string. The callback binds it
            // and refreshes the record total.
            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.xClave, 0, string.Empty, busy_CentrosdeCostos, (aa, ss) =>
            {
                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                Pmanager.TotalRegistros();
                if (!PaginaBase.EsNuevoRegistro)
                {
                    // For an existing record, the level combo matching the entity's NumeroNivel
                    // gets focus after a 1000 one-shot delay.
                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1000, (s, a) => { controlNivelCentrosdeCostos.ObtenerControlPorNivel(((CentroCosto)Pmanager.Entidad).NumeroNivel).Foco(); });
                }
                
                if(cargandoForma)
                {
                    cargandoForma = false;
                }
            });
            
        }
    }
}
