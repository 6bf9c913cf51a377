/*
 * A capture page for expense concepts, arranged as a tree of numbered levels inside a selected
 * catalog number and edited through the shared persistence manager Pmanager. The constructor
 * configures Pmanager through InicializarAP and hooks the catalog combo, and the Loaded handler
 * hooks the page toolbar once. Search results arrive in Pmanager_ResultadoBusqueda, which settles
 * the catalog number and resizes the levels area. When _soloPrimeraVez is set, it first rebuilds
 * the level control, then binds the entity through AsignarResultadoBusqueda. The constructor, the
 * generic search and ObtenerUltimaEntidad arm _soloPrimeraVez; a completed reload or leaving the
 * search clears it. Before saving, Pmanager_AntesGrabarEntidad fills Id, catalog number and parent
 * from the level control.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Reflection;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;
using System.Windows.Controls.Primitives;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class ConceptosdeGastos : PaginaBase
    {
        /// <summary>
        /// Resolves the enclosing PaginaBase ancestor on each access, so it is not cached; it can
        /// be null, which the Loaded handler checks before hooking toolbar events.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }
        #region PaginaPrincipal
        /// <summary>
        /// Looks up the enclosing Principal ancestor on each access, the same way as PaginaBase.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); }
        }
        #endregion
        /// <summary>
        /// The concept being edited is whatever is bound as DataContext of LayoutRoot_Fuente;
        /// assigning it rebinds every field of the form.
        /// </summary>
        public ConceptoGasto CCActual
        {
            get { return (ConceptoGasto)LayoutRoot_Fuente.DataContext; }
            set { LayoutRoot_Fuente.DataContext = value; }
        }

        /// <summary>
        /// Keeps the Loaded handler from attaching its handlers again if Loaded fires more than
        /// once.
        /// </summary>
        bool cargandoForma = true;
        public ConceptosdeGastos()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it hands busy_ConceptosdeGastos to Pmanager
            // and subscribes to its search and save events.
            InicializarAP();

            this.Loaded += new RoutedEventHandler(ConceptosdeGastos_Loaded);
            lblPantallaEstructuraConceptosGasto.Hipervinculo_onClick += new EventHandler(lblPantallaEstructuraConceptosGasto_Hipervinculo_onClick);
            // Armed so that the first search result rebuilds the level control for its catalog
            // number.
            _soloPrimeraVez = true;
            cboNumeroCatalogo.ElementoSeleccionado += (object s, EventArgs a) => {
                // Picking a catalog number rebuilds the level structure for that id; afterwards
                // focus goes to the level-1 control, but only if the new structure has one.
                RecargarControlNivel(cboNumeroCatalogo.SelectedId, (ss,aa) =>
                {
                    if (controlNivelConceptosdeGastos.ObtenerControlPorNivel(1) != null)
                    {
                        controlNivelConceptosdeGastos.ObtenerControlPorNivel(1).Foco(100);
                    }
                });
            };

            cboNumeroCatalogo.Hipervinculo_onClick += (object s, EventArgs a) =>
            {
                // The hyperlink opens the generic catalog of catalog numbers, bound to this combo.
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(ConceptoGastoNumeroCatalogo), cboNumeroCatalogo, null, "", null, "");
            };
        }

        private void ConceptosdeGastos_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda08-01-2Contabilidad-Conceptos-SubcuentasGenericas.htm";
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(LineasdeInventario_btnNuevo_onClickNormal);
                    PaginaBase.ObtenerBarraBotones().btnEliminar_onClick += new EventHandler(ConceptosdeGastos_btnEliminar_onClick);
                    // When the form completes, the last saved concept is reloaded.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                }


                controlNivelConceptosdeGastos.KeyDownNivel += new KeyEventHandler(controlNivel_KeyDownNivel);
                // The level control shares the form's data root and the same Pmanager, so its
                // combos edit the concept bound in CCActual.
                controlNivelConceptosdeGastos.LayoutRoot = LayoutRoot_Fuente;
                controlNivelConceptosdeGastos.PManager = Pmanager;

                txtFechasycomentarios.Aceptar_Click += new EventHandler(txtFechasycomentarios_Aceptar_Click);
                txtFechasycomentarios.AntesAbrirCaptura += new EventHandler(txtFechasycomentarios_AntesAbrirCaptura);
                cargandoForma = false;
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Reloads the most recent concept, which also re-arms _soloPrimeraVez.
            ObtenerUltimaEntidad();
        }

        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            //si se  esta editando, cargar Nivel
            if (!this.PaginaBase.EsNuevoRegistro)
            {
                // An existing concept takes its Id from the level control's current selection
                // rather than from the bound entity.
                CCActual.Id = controlNivelConceptosdeGastos.ObtenerIdSeleccionado(true);

            }


            //Evitar que el concepto pierda el padre(directo o indirecto)
            if (CCActual.Id == 0)
            {
                //Asignar Número de Catálogo. El número de catálogo es un NIVEL de máximo orden. 
                CCActual.NumeroCatalogo = new ConceptoGastoNumeroCatalogo { Id = cboNumeroCatalogo.SelectedId };

                //Es automático que un NIVEL Subnivel tenga su nivel padre (si es que existe). 
                if (CCActual.NumeroNivel > 1)
                {
                    // A concept below level 1 gets, as parent, the id selected in the level above;
                    // a level-1 concept keeps no parent.
                    CCActual.Padre = new ConceptoGasto { Id = controlNivelConceptosdeGastos.ObtenerIdSeleccionado(false) };
                }

            }


            // Saving is started here, after the entity is completed, so the Id, catalog number and
            // parent set above are what gets stored.
            Pmanager.EjecutarGrabar();
        }


        #region Clases privadas
        /// <summary>
        /// Abrir la captura de Estructura del Catálogo
        /// </summary>

        void lblPantallaEstructuraConceptosGasto_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the level-structure editor for the current catalog number; when it closes, the
            // last concept is reloaded so structure changes show up.
            PopupEstructuraNivel pEstructura = new PopupEstructuraNivel(enumTipoNivel.ConceptoGasto,cboNumeroCatalogo.SelectedId, 0, 0);
            pEstructura.CerrarEstructuraCodigos += (object s, EventArgs a) =>
            {
                ObtenerUltimaEntidad();
            };

            pEstructura.Show();
        }

        /// <summary>
        /// Establecer la altura de los valores por default de la altura sde los controles
        /// </summary>
        /// <param name="Niveles">Total de niveles a aumentar valor default => 1</param>
        private void EstablecerAltura(int niveles = 1)
        {
            // Starts from the one-level sizes, which are a 17 row, a 98 fieldset and a 150 busy
            // area, so repeated calls never accumulate. Each level beyond the first adds 17 to all
            // three: with 3 levels miAltura is 51, giving a row of 51, a fieldset of 132 and a
            // busy area of 184. A value of 0 or 1 keeps the defaults.
            rowNiveles.Height = new GridLength(17);
            fsIdentificacion.Height = 98;
            busy_ConceptosdeGastos.Height = 150;

            if (niveles > 1)
            {
                //Mientras mayor sea, más espacion entre componentes 
                int miAltura =  17 * niveles;
                rowNiveles.Height = new GridLength(Convert.ToDouble(miAltura.ToString()));
                fsIdentificacion.Height += Convert.ToDouble(miAltura) - 17;
                busy_ConceptosdeGastos.Height += Convert.ToDouble(miAltura) - 17;
            }
        }

        /// <summary>
        /// Evento click de el botón de Eliminar. Realizar varifaciones si se puede eliminar o no el registro actual
        /// </summary>

        void ConceptosdeGastos_btnEliminar_onClick(object sender, EventArgs e)
        {
            //Realizar verificación si se  puede eliminar el nivel
            controlNivelConceptosdeGastos.VerificarEliminar();
        }

        /// <summary>
        ///  Sobrecarga del evento original para nuevos valores enviados por el parámetro sender
        /// </summary>

        void LineasdeInventario_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            // Stops the level control from rebuilding while the new record is being prepared.
            controlNivelConceptosdeGastos.RecargarNiveles = false;
            // The toolbar passes a bool as sender; true means a new sibling of the current
            // concept, so it keeps the same parent and level number.
            if ((bool)sender)
            {
                ConceptoGasto padre = this.CCActual.Padre;
                int numeroNivel = CCActual.NumeroNivel;
                //Tomar el nivel del subnivel (misma lista) actual y mantenerlo en la captura dependiente.
                Pmanager.Entidad = Activator.CreateInstance(typeof(ConceptoGasto));
                // The new entity is created and filled by reflection through its Padre and
                // NumeroNivel property names.
                Pmanager.Entidad.GetType().GetProperty("Padre").SetValue(Pmanager.Entidad, padre, null);
                Pmanager.Entidad.GetType().GetProperty("NumeroNivel").SetValue(Pmanager.Entidad, numeroNivel, null);
                Pmanager.MostrarNuevo();
                Pmanager.EnviarFoco(0);
                int nivelActual = controlNivelConceptosdeGastos.ObtenerNivelActual();
                // The next key for the current level is fetched from the server. The callback
                // parses the returned message as an integer into Clave, then raises
                // ResultadoBusqueda so the form rebinds to the new entity.
                BuscarSiguienteClave(nivelActual, (ss, aa) =>
                {
                    Pmanager.Entidad.GetType().GetProperty("Clave").SetValue(Pmanager.Entidad, Int32.Parse(ss.ToString()), null);
                    Pmanager.LanzarEventoResultadoBusqueda();
                });
              
            }
            else
            {
                // A plain new record: the form is cleared and the next key for the current level
                // is still fetched.
                Pmanager.MostrarNuevo();
                Pmanager.EnviarFoco(0);
                ((Nivel)CCActual).Id = 0;
                int nivelActual = controlNivelConceptosdeGastos.ObtenerNivelActual();
                // Resetting the bound concept's Id to 0 lets Pmanager_AntesGrabarEntidad treat it
                // as new and assign catalog number and parent on save.
                BuscarSiguienteClave(nivelActual, (ss, aa) =>
                {
                    Pmanager.Entidad.GetType().GetProperty("Clave").SetValue(Pmanager.Entidad, Int32.Parse(ss.ToString()), null);
                    Pmanager.LanzarEventoResultadoBusqueda();
                });
             
            }

        }

        /// <summary>
        /// Evento KeyDown para saber si se presionó Enter en el control con el foco. 
        /// Actualizar el text Nombre, solo si el control con el foco no tiene texto
        /// </summary>
        void controlNivel_KeyDownNivel(object sender, KeyEventArgs e)
        {
            // Enter on a level combo copies that combo's right-hand label into the name field,
            // only when the focused level combo is still empty, then moves focus to the name.
            if (e.Key == Key.Enter)
            {
                ComboText miControl = controlNivelConceptosdeGastos.ObtenerControlFoco();
                if (miControl != null && string.IsNullOrEmpty( miControl.Text))
                {
                    this.txtNombreNivel.Text = ((ComboText)sender).EtiquetaDerecha;
                    this.txtNombreNivel.Foco(100);
                }
            }
        }

        #endregion
        #region Control Fechas y comentarios

        void txtFechasycomentarios_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Rebinds the form to Pmanager's current entity before the dates-and-comments capture
            // opens. It hands that capture the entity's generic information, or a fresh
            // InformacionGenerica when there is none, along with the toolbar and the manager.
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
            this.txtFechasycomentarios.EntidadInformacionGenerica = ((ConceptoGasto)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((ConceptoGasto)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                this.txtFechasycomentarios.EntidadInformacionGenerica = new InformacionGenerica();
            }
            this.txtFechasycomentarios.Barra = this.PaginaBase.ObtenerBarraBotones();
            this.txtFechasycomentarios.Ap = Pmanager;
        }

        /// <summary>
        /// The capture passes the edited InformacionGenerica as sender, and it is stored on the
        /// bound concept.
        /// </summary>
        void txtFechasycomentarios_Aceptar_Click(object sender, EventArgs e)
        {
            ((ConceptoGasto)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }
        #endregion

        #region Evento Imprimir
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Opens the print popup for expense concepts, passing no argument.
            PopupImpresionConceptosdeGastos imprimirConceptosdeGastos = new PopupImpresionConceptosdeGastos(null);
            imprimirConceptosdeGastos.Show();
        }
        #endregion

        /// <summary>
        /// Resultado de búsqueda en en administrador de persistencia.
        /// </summary>
        private bool _soloPrimeraVez;
        /// <summary>
        /// The catalog id comes from the entity itself when it is saved, otherwise from the combo.
        /// A new record with combo 5 gives 5 and gets catalog 5 stamped on it; a saved concept in
        /// catalog 3 gives 3. If that yields 0, the entity's own catalog id is tried last. The
        /// height uses the level count the control has before any rebuild.
        /// </summary>
        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            //Obtener el Número de Catálogo por el tipo de búsqueda
            int idNumeroCatalogoActual = ((ConceptoGasto)Pmanager.Entidad).Id != 0 ? ((ConceptoGasto)Pmanager.Entidad).NumeroCatalogo.Id : cboNumeroCatalogo.SelectedId;
            //Obtener el total de registros
            Pmanager.TotalRegistros();
            //Establecer altura si tiene Subniveles
            EstablecerAltura(controlNivelConceptosdeGastos.TotalNiveles);
            //Segundo check de Número de Catálogo
            if (((ConceptoGasto)Pmanager.Entidad).Id == 0)
            {
                ((ConceptoGasto)Pmanager.Entidad).NumeroCatalogo = new ConceptoGastoNumeroCatalogo { Id = idNumeroCatalogoActual };
            }
            //Tercer Check del  Número de Catálogo
            idNumeroCatalogoActual = idNumeroCatalogoActual == 0 ? ((ConceptoGasto)Pmanager.Entidad).NumeroCatalogo.Id : idNumeroCatalogoActual;

          
            // With no catalog number resolved, the level control and form binding are left as they
            // are.
            if (idNumeroCatalogoActual > 0)
            {
                controlNivelConceptosdeGastos.RecargarNiveles = true;
                //Obtener el Nivel Actual del Número de Catálogo mediante su hipervinculo
                if (_soloPrimeraVez)
                {
                    // Only the first result after arming rebuilds the level structure for that
                    // catalog before binding the entity; later results bind straight away.
                    RecargarControlNivel(idNumeroCatalogoActual, (s,a) =>
                    {
                        AsignarResultadoBusqueda();
                        // Cleared after the binding call, so later results skip the rebuild until
                        // something re-arms the flag.
                        _soloPrimeraVez = false;
                    });
                } else
                {
                    AsignarResultadoBusqueda();
                }
            }
        }


        /// <summary>
        /// Crear el nuevo nivel de captura
        /// </summary>
        private void AsignarResultadoBusqueda()
        {
            //Asignar el contexto al control Nivel Actual de Número de Catálogo
            CCActual = (ConceptoGasto)Pmanager.Entidad;
            // Loads the entity into the level control for editing. For an existing concept on a
            // first load, focus moves to that concept's level combo after 1000 ms.
            controlNivelConceptosdeGastos.AsignarNivelEdicion(Pmanager.Entidad, 0, true, (ss, aa) =>
            {
                //Mandar Foco del control tras 1000 ms para dar tiempo de recargar tmb la info de fechas y comentarios
                if (!this.PaginaBase.EsNuevoRegistro && _soloPrimeraVez)
                {
                    Tools.TimerUnaSolaVez(1000, (s, a) =>
                    {
                        controlNivelConceptosdeGastos.ObtenerControlPorNivel(((ConceptoGasto)Pmanager.Entidad).NumeroNivel).Foco(0);
                    });
                }
            });
            // Re-enables level reloads that the new-record handler switches off.
            controlNivelConceptosdeGastos.RecargarNiveles = true;
      
        }

       
        void Pmanager_ResultadoObtenerBusquedaGenerica(object sender, EventArgs e)
        {
            // Builds the generic search window on the manager that raised the event, with title,
            // export file name and icon.
            BusquedaGenerica busqueda = new BusquedaGenerica((AdministradorPersistencia)sender,"");
            busqueda.Titulo = "Búsqueda de Conceptos del Gasto";
            busqueda.NombreArchivoExcel = "Contabilidad-Conceptos del Gasto";
            busqueda.Icono = new System.Windows.Controls.Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/insertar_renglon.png", UriKind.RelativeOrAbsolute)) };
            // Each column is a comma-separated description that starts with the entity property
            // path, including nested InformacionGenerica paths.
            busqueda.Campos = new string[]{
                "Id,,,Id",
                "Clave,,,Concepto del Gasto",
                "LineaImpresion,,,Linea Impresion",
                                        "Nombre,,,Nombre",
                                        "InformacionGenerica.Alta,InformacionGenerica.AltaRender,,Alta,80,date",
                                        "InformacionGenerica.Cambio,InformacionGenerica.CambioRender,,Cambio,80,date",
                                        "InformacionGenerica.Baja,InformacionGenerica.BajaRender,,Baja,80,date",
                                        "InformacionGenerica.CodigoPersona.Nombre,,,Usuario,80",
                                        "InformacionGenerica.Comentario,,,Comentario,80"
                                    };
            busqueda.Show();
            // Armed so that the record picked in the search rebuilds the level control for its
            // catalog.
            _soloPrimeraVez = true;
            //Evitar que se pasara al registro más superior por default
            busqueda.clickBotonSalir += (s, a) =>
            {
                // Closing the search without a pick disarms the flag, so no rebuild or focus jump
                // happens for the record already shown.
                _soloPrimeraVez = false;
            };
        }




        /// <summary>
        /// Obtener el identificador del Grupo para los niveles de captura
        /// </summary>
        private void RecargarControlNivel(int _idNumeroCatalogo, EventHandler _callBack = null)
        {
            // The level control is limited to the given catalog by a filter of the form
            // NumeroCatalogo.Id=5 for catalog 5.
            controlNivelConceptosdeGastos.IdNumeroCatalogo = _idNumeroCatalogo;
            controlNivelConceptosdeGastos.Filtro = "NumeroCatalogo.Id=" + _idNumeroCatalogo.ToString();
            // After the structure is rebuilt, the area is resized for the new level count and the
            // optional callback is invoked with a null sender.
            controlNivelConceptosdeGastos.ReiniciarEstructura(new EventHandler((s, a) =>
            {
                //Establecer altura
                EstablecerAltura(controlNivelConceptosdeGastos.TotalNiveles);
                //llamar evento
                if (_callBack != null)
                {
                    _callBack.Invoke(null, new EventArgs());
                }
            }));
        }

        /// <summary>
        /// Motodo para buscar la siguiente clave del nivel del resgitro del Concepto del Gasto
        /// </summary>
        /// <param name="numeroNivel"></param>
        /// <param name="callback"></param>
        private void BuscarSiguienteClave(int numeroNivel,EventHandler callback)
        {
            // Asks the server for the next key of the given level and type. The parent id goes as
            // 0 when the bound concept has no parent, and is read when the request is built.
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Control/ClaveSiguiente",
                Params = new Dictionary<string, object> {{"nivel",numeroNivel},{"tipo","ConceptoGasto"}, {"idPadre",this.CCActual.Padre != null ?  this.CCActual.Padre.Id : 0 }},
                AjaxResponse = (s, a) =>
                {
                    // The reply's message is the key: the level combo is cleared and shows it as
                    // text, then the message is passed to the callback as sender.
                    ServerResult res = (ServerResult) JsonManager.ConvertJsonToObject(typeof (ServerResult), a.Result);
                    controlNivelConceptosdeGastos.ObtenerControlPorNivel(numeroNivel).SelectedItem = null;
                    controlNivelConceptosdeGastos.ObtenerControlPorNivel(numeroNivel).SelectedId = 0;
                    controlNivelConceptosdeGastos.ObtenerControlPorNivel(numeroNivel).Text = res.message;
                    callback.Invoke(res.message,new EventArgs());
                }
            };

            peticion.Request(null, null);
        }
    
        private void InicializarAP()
        {
            // Tells Pmanager which entity and list types it handles, that Clave is the key
            // property, and that txtNombreNivel takes focus and is used for key and duplicate
            // checks.
            Pmanager.Busy = busy_ConceptosdeGastos;
            Pmanager.TipoEntidad = typeof(ConceptoGasto);
            Pmanager.TipoEntidadLista = typeof(ListaConceptoGasto);
            Pmanager.PropiedadClave = "Clave";
            Pmanager.ControlFoco = "txtNombreNivel";
            Pmanager.ControlClave = "txtNombreNivel";

            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler(Pmanager_ResultadoObtenerBusquedaGenerica);
            // When the manager finishes getting a next key, focus goes to the name field.
            Pmanager.ResultadoClaveSiguiente += (object s, EventArgs a) =>
            {
                this.txtNombreNivel.Foco(0);
                
            };
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.ControlValidarDuplicado = "txtNombreNivel";
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
            
        }

        private void ObtenerUltimaEntidad()
        {
            
            // Fetches the last concept with the busy indicator shown; its completion callback
            // re-arms _soloPrimeraVez so the next search result rebuilds the level control.
            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.Ultimo, 0, string.Empty, busy_ConceptosdeGastos, (s, a) =>
            {
                _soloPrimeraVez = true;
            }, 0);
        
        }

    }

}
