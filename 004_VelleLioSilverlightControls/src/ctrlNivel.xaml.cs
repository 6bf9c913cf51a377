/*
 * Builds a row of ComboText boxes, one per level of a hierarchical catalogue, whose structure it
 * fetches from the server for the configured TipoNivel, and keeps the boxes chained from parent to
 * child. On the first Loaded event, Iniciar calls ObtenerEstructura, which sets TotalNiveles from
 * the response, and DibujarNiveles then adds combos named cbo_nivel_1..N to stpNivel; every other
 * method finds them again by that name through ObtenerControlPorNivel. Choosing a value in one
 * combo clears the deeper combos and reloads the next one with the children of the chosen Id,
 * narrowed by the optional Filtro. AsignarNivel and AsignarNivelEdicion walk an entity's Padre
 * chain upward, reloading and selecting each combo, while the remaining methods read the deepest
 * selected combo or clear, enable and delete levels. Methods that touch combos need the structure
 * to have been drawn first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;

using System.Windows.Browser;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlNivel : UserControl
    {
        /// <summary>
        /// Stays true until the first Loaded event starts Iniciar, so a later Loaded event, such as
        /// one after the control is added to the tree again, does not request and draw the
        /// structure a second time.
        /// </summary>
        private bool _cargar = true;
        private string _nombreNivel = string.Empty;
        private bool _recargarNiveles = true;
        private bool _esObligatorio = true;
        /// <summary>
        /// Lectura by default. Escritura turns the drawn combos into key entry (EsClave) and
        /// enables the new-entity handling in SetearControlComoNuevaEntidad and
        /// ObtenerIdSeleccionado. Key-down forwarding and the level-1 hyperlink apply only in
        /// Lectura.
        /// </summary>
        private enumModalidad _modalidad = enumModalidad.Lectura;
        /// <summary>
        /// Label width in pixels given to each combo when labels are shown; DibujarNiveles also
        /// subtracts it when it works out the width left for the legend.
        /// </summary>
        private double _widthEtiqueta = 100;
        /// <summary>
        /// Sent to the server as the structure type, the line lookup type and the deletion type,
        /// and its name becomes each combo's NombreEntidad. It starts as Ninguno and is read when
        /// the control loads, so it should be assigned beforehand.
        /// </summary>
        private enumTipoNivelControlControl _tipoNivel = enumTipoNivelControlControl.Ninguno;

        public ctrlNivel()
        {
            InitializeComponent();
           
            // The structure is fetched on Loaded rather than here, so properties assigned after
            // construction, such as TipoNivel, Filtro, Modalidad and the neighbour controls, are
            // already in place when the combos are drawn.
            this.Loaded += new RoutedEventHandler(ctrlNivel_Loaded);
        }

        /// <summary>
        /// Relays the first combo's own OnControlAtras, with that combo as sender; DibujarNiveles
        /// subscribes only the first listed combo.
        /// </summary>
        public event EventHandler OnControlAtras;

        public Page PaginaPrincipal
        {
            get {
                // Looked up again on every read through AdministradorPersistencia, with this
                // control as the starting point, and cast to Page.
                return (Page)AdministradorPersistencia.ObtenerPaginaPrincipal(this);
            }
        }

        #region Cargar Niveles

        /// <summary>
        /// Runs on every Loaded event. The orientation is set each time, but the structure is
        /// requested only once, because _cargar is cleared as soon as Iniciar has issued its
        /// request.
        /// </summary>
        void ctrlNivel_Loaded(object sender, RoutedEventArgs e)
        {
            // HorizontalControl always returns true, so the stack panel is always laid out
            // horizontally.
            if (HorizontalControl)
                stpNivel.Orientation = System.Windows.Controls.Orientation.Horizontal;

            if (_cargar)
            {
                this.Iniciar();
                _cargar = false;
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Raised with the combo as sender at the start of every selection, before any deeper level
        /// is cleared or reloaded.
        /// </summary>
        public event EventHandler ClicNivel;
        /// <summary>
        /// Forwarded from a combo's key-down only in Lectura mode and only for combos that have a
        /// next level, so keys on the last level are not forwarded.
        /// </summary>
        public event KeyEventHandler KeyDownNivel;
        /// <summary>
        /// Raised with a null sender by ValidarEnviarFoco when the next level ends up with zero
        /// options or one option, that is, when focus leaves the chain for the following grid
        /// column.
        /// </summary>
        public event EventHandler PerdioFocoUltimoNivel;
        public event EventHandler LostFocusNivel;

        /// <summary>
        /// Handles ElementoSeleccionado for every level combo. If the text differs from
        /// ValorAnterior, the deeper levels are cleared and the next level is reloaded with the
        /// children of the selected Id. If the text is unchanged, the next level is only re-enabled
        /// and focus is routed. In the changed case the final loop also empties and disables every
        /// level from two below the current one to the last.
        /// </summary>
        void cbo_ElementoSeleccionado(object sender, EventArgs e)
        {
            ComboText cbo = (ComboText)sender;

            if (cbo != null)
            {
                if (ClicNivel != null)
                {
                    ClicNivel(sender, new EventArgs());
                }

                // The level number is read from the combo name, for example
                // "cbo_nivel_2".Split('_')[2] gives "2", so the name must follow the pattern set
                // in DibujarNiveles.
                int intNivelActual = int.Parse(cbo.Name.Split('_')[2]);

                // FindName gives null when the current combo is the last level, and both branches
                // below test for this.
                ComboText cboRecargar = (ComboText)this.stpNivel.FindName(string.Format("cbo_nivel_{0}", intNivelActual + 1));

                // The text is compared with ValorAnterior to decide whether the selection really
                // changed; when it did not, the child list that is already loaded is kept.
                if (cbo.Text != cbo.ValorAnterior.ToString())
                {
                    if (cboRecargar != null)
                    {
                        LimpiarCombosDesdeNivel(intNivelActual, false);

                        //Recargar Niveles Hijos
                        if (cbo.SelectedId > 0)
                        {
                            cboRecargar.IsEnabled = true;
                            // The parent condition and Filtro are combined. For example,
                            // SelectedId 7 and Filtro "Activo=1" give "entidad.Padre.Id=7 and
                            // Activo=1". "LineaImpresion" is the same value that DibujarNiveles
                            // sets as each combo's PropiedadesExtras.
                            cboRecargar.Recargar(string.Format("entidad.Padre.Id={0}" + (!string.IsNullOrEmpty(this.Filtro) ? " and " + this.Filtro : ""), cbo.SelectedId),
                             (s, a) =>
                             {
                                 // Focus is routed only after the reload has finished, because
                                 // ValidarEnviarFoco decides by the size of the newly loaded list.
                                 ValidarEnviarFoco(cboRecargar);
                             }
                            , null, "LineaImpresion");
                        }
                    }
                }
                else if (cboRecargar != null)
                {
                    // The same parent was chosen again, so the existing child list is reused
                    // without a server call. The return skips the disabling loop below, so the
                    // deeper levels keep their state.
                    cboRecargar.IsEnabled = true;

                    ValidarEnviarFoco(cboRecargar);

                    return;
                }

                for (int i = intNivelActual + 1; i + 1 <= this.TotalNiveles; i++)
                {
                    ComboText cboGuardarNombresTipo = (ComboText)this.stpNivel.FindName(string.Format("cbo_nivel_{0}", i + 1));
                    cboGuardarNombresTipo.ItemsSource = null;
                    cboGuardarNombresTipo.SelectedId = 0;
                    cboGuardarNombresTipo.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Decides where focus goes after a child level has loaded. With no list, focus jumps to
        /// grid column NumeroEditorGrid + 1. With an empty list, PerdioFocoUltimoNivel is raised,
        /// the child is disabled and focus jumps to that column. With exactly one item, the item is
        /// selected automatically and focus again jumps to the next column. With two or more items,
        /// the child combo takes focus.
        /// </summary>
        private void ValidarEnviarFoco(ComboText cboRecargar)
        {
            if (cboRecargar.ItemsSource != null)
            {
                // Count is read through dynamic, so any list type with a Count member works here;
                // the single-item branch also needs the list to be a ListaConsultaGenerica.
                if (((dynamic)cboRecargar.ItemsSource).Count > 0)
                {
                    cboRecargar.IsEnabled = true;

                    if (((dynamic)cboRecargar.ItemsSource).Count == 1)
                    {
                        cboRecargar.SelectedId = ((ListaConsultaGenerica)cboRecargar.ItemsSource)[0].Id;

                        // Focus moves to the grid's next editor column, so GridPadre must be
                        // assigned for this path.
                        GridPadre.ObtenerControlColumna(NumeroEditorGrid + 1).Foco(1);

                        if (PerdioFocoUltimoNivel != null)
                            PerdioFocoUltimoNivel(null, new EventArgs());
                    }
                    else
                        cboRecargar.Foco(1);
                }
                else
                {
                    if (PerdioFocoUltimoNivel != null)
                        PerdioFocoUltimoNivel(null, new EventArgs());

                    cboRecargar.IsEnabled = false;
                    GridPadre.ObtenerControlColumna(NumeroEditorGrid + 1).Foco(1);
                }
            }
            else
                GridPadre.ObtenerControlColumna(NumeroEditorGrid + 1).Foco(1);
        }

        /// <summary>
        /// Handles every combo's key-down. In Lectura mode it forwards the original combo and key
        /// arguments, except on the last level, which has no next combo; Escritura mode forwards
        /// nothing.
        /// </summary>
        void cbo_ComboText_KeyDown(object sender, KeyEventArgs e)
        {
            ComboText cbo = (ComboText)sender;

            if (cbo != null)
            {
                // Parsed only to locate the next level, under the same naming rule as in
                // cbo_ElementoSeleccionado.
                int intNivelActual = int.Parse(cbo.Name.Split('_')[2]);

                if (this.Modalidad.Equals(enumModalidad.Lectura))
                {
                    ComboText cboRecargar = (ComboText)this.stpNivel.FindName(string.Format("cbo_nivel_{0}", intNivelActual + 1));
                    if (cboRecargar != null && KeyDownNivel != null)
                        KeyDownNivel(sender, e);
                }
            }
        }

        /// <summary>
        /// Returns the control to a blank first level. The text and Id of levels 2 and deeper are
        /// cleared, and level 1's Id is reset to 0 and made editable through Habilitar.
        /// EnableDisableControlDesdeNivel(1) disables nothing, because that helper skips every
        /// combo when it starts at level 1.
        /// </summary>
        public void LimpiarNiveles(bool habilitarSiguienteNivel = false)
        {
            LimpiarCombosDesdeNivel(1);
            EnableDisableControlDesdeNivel(1);
            if (habilitarSiguienteNivel)
                this.HabilitarSiguienteNivel(this.TotalNiveles);
            
            ((ComboText)ObtenerControlPorNivel(1)).SelectedId = 0;
            ObtenerControlPorNivel(1).Habilitar = true;
        }

        /// <summary>
        /// Asks the server for the full entity behind a level Id, deserializes it as
        /// TipoNivelCargar and hands it to AsignarNivelEdicion, which rebuilds the combos from the
        /// entity's parent chain. The focus request for level 1 travels as that method's callback.
        /// An empty response changes nothing.
        /// </summary>
        public void ObtenerLineaPorId(int idNivel)
        {
            new AjaxRequest()
            {
                Uri = "Inventarios/ObtenerLineaSL",
                Params = new Dictionary<string, object>()
                {
                    {"id",idNivel},
                    {"tipoNivel",(int)this.TipoNivel}
                },
                AjaxResponse = (s, a) =>
                {
                    //Atribuir entidad recién cargada al modificar
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        //Asignar entidad
                        object nivelCargar = null;
                        // Without TipoNivelCargar the JSON cannot become an entity, so an info
                        // alert is shown and nothing else happens.
                        if (TipoNivelCargar == null)
                        {
                            CajaAlerta.Mostrar("Debe de colocar la propiedad TipoNivelCargar.", enumTipoAlerta.info);
                            return;
                        }

                        nivelCargar = Activator.CreateInstance(TipoNivelCargar);
                        // The entity type comes from TipoNivelCargar, which is the same type
                        // ObtenerNuevoPadre creates for new parents.
                        nivelCargar = JsonManager.ConvertJsonToObject(TipoNivelCargar, a.Result);

                        // AsignarNivelEdicion replaces the 0 with the entity's own NumeroNivel,
                        // and limpiarNiveles false leaves the deeper combos as they are.
                        this.AsignarNivelEdicion(nivelCargar,0,false, (_s, _a) =>
                        {
                            //Asignar Foco al primer nivel
                            this.Foco(1);
                        });
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Loads the full entity behind a combo's selection. Nothing happens when there is no
        /// LayoutRoot, no combo or no positive SelectedId.
        /// </summary>
        private void CargarNivelPantalla(ComboText cbo)
        {
            if (LayoutRoot != null && cbo != null && cbo.SelectedId > 0)
            {
                ObtenerLineaPorId(cbo.SelectedId);
            }
        }

        /// <summary>
        /// Makes a loaded entity the binding source of LayoutRoot and the current entity of
        /// PManager. RecargarNiveles is cleared before LanzarEventoResultadoBusqueda, so the flag
        /// already reads false while that event is handled.
        /// </summary>
        private void AsignarEntidadLinea(object nivelCargar)
        {
            if (LayoutRoot != null)
                LayoutRoot.DataContext = nivelCargar;

            if (PManager != null)
            {
                PManager.Entidad = nivelCargar;
                this.RecargarNiveles = false;
                PManager.LanzarEventoResultadoBusqueda();
            }
        }

        /// <summary>
        /// Does no server work in the designer. Otherwise it requests the structure; when the
        /// structure arrives it is stored in _estructura, whose digit counts Text reads later, and
        /// the combos are drawn. Only then is callback invoked, so code in the callback sees the
        /// new combos.
        /// </summary>
        private void Iniciar(EventHandler callback = null)
        {
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                this.ObtenerEstructura((s, a) =>
                {
                    this._estructura = (EstructuraNivelControl)s;
                    this.DibujarNiveles((EstructuraNivelControl)s);

                    if (callback != null)
                        callback(this, new EventArgs());
                });
            }
        }

        /// <summary>
        /// Prepares a fresh capture: level 1 is enabled and every deeper level is disabled. All
        /// combos must already be drawn.
        /// </summary>
        public void InicializarCaptura()
        {
            for (int numNivel = this.TotalNiveles; numNivel > 0; numNivel--)
            {
                if (numNivel > 1)
                    ObtenerControlPorNivel(numNivel).IsEnabled = false;
                else
                    ObtenerControlPorNivel(numNivel).IsEnabled = true;
            }
        }

        /// <summary>
        ///  Método para setear las claves ids de los niveles anteriores
        /// </summary>
        /// <param name="nivel">Entidad que contiene padres interiores y el último nivel</param>
        /// <param name="numNivel">Nivel en el que se parseará y asignará el padre</param>
        public void AsignarNivel(object nivel, int numNivel = 0)
        {
            // Recursive. numNivel 0 means start at the last level, and each load callback moves up
            // to Padre at numNivel - 1. A level with a Padre reloads its combo with the siblings
            // under Padre.Id, and a root reloads with "Padre is null". After each reload the
            // entity's Id is selected, and an Id of 0 clears and disables from that level through
            // ResetearNiveles.
            if (nivel != null)
            {
                //Identificar el número de nivel a editar - Se usa cuando se llama recursivamente al método de abajo
                if (numNivel.Equals(0))
                    numNivel = this.TotalNiveles;

                // The entity type must expose a Padre property, because it is read through
                // reflection.
                if (nivel.GetType().GetProperty("Padre").GetValue(nivel, null) != null)
                {
                    int idPadre = (int)Tools.ObtenerValorPropiedad("Padre.Id", nivel);

                    // Each parent is handled inside the previous reload's callback, so the levels
                    // are filled from the bottom up, one request at a time.
                    ObtenerControlPorNivel(numNivel).Recargar(string.Format("Padre.Id = {0}" + (!string.IsNullOrEmpty(this.Filtro) ? " and " + this.Filtro : ""), idPadre), (s, a) =>
                    {

                        this.ObtenerControlPorNivel(numNivel).IsEnabled = true;
                        this.ObtenerControlPorNivel(numNivel).SelectedId = (int)Tools.ObtenerValorPropiedad("Id", nivel);

                        //Continuar atribuyendo keyvalues de niveles superiores
                        this.AsignarNivel(nivel.GetType().GetProperty("Padre").GetValue(nivel, null), numNivel - 1);

                        //Si no tiene valor en Id, resetear combos
                        int intId = (int)Tools.ObtenerValorPropiedad("Id", nivel);
                        // ResetearNiveles disables this level and the deeper ones (except when
                        // this level is 1) and clears every level below it.
                        if (intId == 0)
                            this.ResetearNiveles(numNivel);

                    }
                    , null, "LineaImpresion");
                }
                else
                {
                    ObtenerControlPorNivel(numNivel).Recargar(
                          "Padre is null" + (!string.IsNullOrEmpty(this.Filtro) ? " and " + this.Filtro : ""),
                          (s, a) =>
                          {
                              this.ObtenerControlPorNivel(numNivel).IsEnabled = true;
                              this.ObtenerControlPorNivel(numNivel).SelectedId = (int)Tools.ObtenerValorPropiedad("Id", nivel);

                              //Si no tiene valor en Id, resetear combos
                              int intId = (int)Tools.ObtenerValorPropiedad("Id", nivel);
                              if (intId == 0)
                                  this.ResetearNiveles(numNivel);
                          }
                          , null, "LineaImpresion");
                }
            }
        }

        /// <summary>
        /// Método usado ahora para editar por medio de combos
        /// </summary>
        /// <param name="limpiarNiveles">Si se indica, se limpiarán los niveles a partir del nivel de la entidad</param>
        public void AsignarNivelEdicion(object nivel, int numNivel = 0, bool limpiarNiveles = false, EventHandler callback = null)
        {
            // Rebuilds the combos from an entity and its Padre chain. numNivel is always replaced
            // by the entity's own NumeroNivel. That level's combo is reloaded with its siblings,
            // the entity's Id is selected, ValorAnterior takes the shown key so
            // cbo_ElementoSeleccionado sees no change, and the next level is loaded with the
            // children of the selection. callback is invoked only in the branch for an entity
            // without a Padre and is not passed to the recursive call.
            if (nivel != null)
            {
                //Identificar el número de nivel a editar - Se usa cuando se llama recursivamente al método de abajo
                numNivel =(int)Tools.ObtenerValorPropiedad("NumeroNivel", nivel);

                // Clearing happens once, at the entity's own level, before any reload is started.
                if (limpiarNiveles)
                {
                    ResetearNiveles(numNivel);
                    limpiarNiveles = false;
                }

                // When the entity's NumeroNivel has no drawn combo, FindName gives null and the
                // else branch below handles the entity.
                ComboText cbo = this.ObtenerControlPorNivel(numNivel);

                if (cbo != null)
                {
                    //Buscar niveles con padre
                    if (nivel.GetType().GetProperty("Padre").GetValue(nivel, null) != null)
                    {
                        int idPadre = (int)Tools.ObtenerValorPropiedad("Padre.Id", nivel);

                        cbo.Recargar(string.Format("Padre.Id = {0}" + (!string.IsNullOrEmpty(this.Filtro) ? " and " + this.Filtro : ""), idPadre),
                        (s, a) =>
                        {
                            cbo.IsEnabled = true;
                            cbo.SelectedId=(int)Tools.ObtenerValorPropiedad("Id", nivel);
                            cbo.ValorAnterior = cbo.Text;
                            // Selects again by the numeric Clave shown in the text, so the
                            // displayed key must parse as an integer.
                            cbo.SelectByProperty("Clave", int.Parse(cbo.Text), true);

                            //Continuar atribuyendo keyvalues de niveles superiores
                            this.AsignarNivelEdicion(nivel.GetType().GetProperty("Padre").GetValue(nivel, null), numNivel - 1);

                            //Si no tiene valor en Id, resetear combos
                            int intId = (int)Tools.ObtenerValorPropiedad("Id", nivel);
                            if (intId == 0)
                                this.ResetearNiveles(numNivel);

                            //Asigna habilitado para el cbo que sigue
                            HabilitarSiguienteNivel(numNivel);
                        }, null, "LineaImpresion");
                    }
                    else                    
                    {
                        //En al entidad no contienen padre, buscará por niveles que se encuentren sin padre
                        cbo.Recargar("Padre is null" + (!string.IsNullOrEmpty(this.Filtro) ? " and " + this.Filtro : ""),
                        (s, a) =>
                        {
                            cbo.IsEnabled = true;
                            cbo.SelectedId = (int)Tools.ObtenerValorPropiedad("Id", nivel);
                            cbo.ValorAnterior = cbo.Text;
                            cbo.SelectByProperty("Clave", int.Parse(cbo.Text), true);

                            //Si no tiene valor en Id, resetear combos
                            int intId = (int)Tools.ObtenerValorPropiedad("Id", nivel);
                            if (intId == 0)
                                this.ResetearNiveles(numNivel);

                            //Asigna habilitado para el cbo que sigue
                            HabilitarSiguienteNivel(numNivel);

                            if (callback != null)
                                callback(this, new EventArgs());
                        }, null, "LineaImpresion");
                    }
                }
                else
                {
                    if (numNivel == 0)
                    {
                        //Niveles NO modularizados
                        cbo = ObtenerControlPorNivel(1);
                        cbo.ItemsSource.Cast<object>().ToList().Clear();
                    }

                    // For a level that has no combo, the walk goes on with the parent; the
                    // recursive call then replaces numNivel - 1 with the parent's own NumeroNivel.
                    if (numNivel >= 1)
                        this.AsignarNivelEdicion(nivel.GetType().GetProperty("Padre").GetValue(nivel, null), numNivel - 1, limpiarNiveles);
                }
            }

            //Setear nuevo padre si la captura es nueva
            this.SetearControlComoNuevaEntidad(nivel);
        }

        /// <summary>
        /// Setea la nueva asignación de idpadre y el número de nivel cuando la entidad es nueva, siempre cambia.
        /// </summary>
        public void SetearControlComoNuevaEntidad(object nivel)
        {
            // Acts only in Escritura mode and only for an entity with Id 0. It scans from the last
            // level down to level 2. A combo whose EtiquetaDerecha is set or whose text is empty
            // is cleared and disabled. The first combo with text and an empty EtiquetaDerecha is
            // taken as the new record's level, provided the combo above it exists and is enabled:
            // PManager.Entidad then gets a new Padre and the NumeroNivel of that level, and the
            // scan stops. Level 1 is never examined.
            if (this.EsTipoEscritura())
            {
                // The Id is read through its string form, so any numeric Id type parses here.
                int id = int.Parse(Tools.ObtenerValorPropiedad("Id", nivel).ToString());
                if (id == 0)
                {
                    for (int i = this.TotalNiveles; i >= 2; i--)
                    {
                        ComboText cbo = ObtenerControlPorNivel(i);
                        if (cbo != null)
                        {
                            if (!string.IsNullOrEmpty(cbo.EtiquetaDerecha) || string.IsNullOrEmpty(cbo.Text))
                            {
                                cbo.Habilitar = false;
                                cbo.SelectedId = 0;
                                cbo.Text = "";
                                cbo.SelectedItem = null;

                            }
                            else
                            {
                                bool encontroNivel = false;
                                if (i > 1)
                                {
                                    ComboText cboPadre = ObtenerControlPorNivel(i - 1);
                                    if (cboPadre != null && cboPadre.IsEnabled)
                                    {
                                        // The new Padre is a fresh TipoNivelCargar that carries
                                        // only the parent combo's Id. PManager must be set,
                                        // because Padre is written through reflection on
                                        // PManager.Entidad.
                                        object nuevoPadre = ObtenerNuevoPadre(cboPadre.SelectedId);
                                        PManager.Entidad.GetType().GetProperty("Padre").SetValue(PManager.Entidad, nuevoPadre, null);

                                        encontroNivel = true;
                                    }
                                }
                                else if(this.PManager != null)
                                {
                                    PManager.Entidad.GetType().GetProperty("Padre").SetValue(PManager.Entidad, null, null);
                                    encontroNivel = true;
                                }

                                if (encontroNivel)
                                {
                                    // For example, a key typed at level 3 under a level-2
                                    // selection with Id 12 gives Padre.Id 12 and NumeroNivel 3.
                                    // The return ends the scan, so shallower levels are left as
                                    // they are.
                                    PManager.Entidad.GetType().GetProperty("NumeroNivel").SetValue(PManager.Entidad, i, null);
                                    return;
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a blank TipoNivelCargar. Id is set only for a positive id, so id 0 keeps the
        /// type's default Id.
        /// </summary>
        private object ObtenerNuevoPadre(int id = 0)
        {
            //Creación del nuevo padre para nuevo registro
            object owner = Activator.CreateInstance(TipoNivelCargar);

            if (id > 0)
                owner.GetType().GetProperty("Id").SetValue(owner, id, null);

            return owner;
        }

        /// <summary>
        /// Loads the children of the selection at nivelActual into level nivelActual + 1 and, once
        /// they arrive, enables that combo through IsEnabled and Habilitar. It does nothing for
        /// level 0 or below, when either combo is not drawn (for example at the last level), or
        /// when the current level has no positive SelectedId.
        /// </summary>
        public void HabilitarSiguienteNivel(int nivelActual)
        {
            if (nivelActual > 0)
            {
                ComboText cbo = ObtenerControlPorNivel(nivelActual + 1);
                ComboText cboPadre = ObtenerControlPorNivel(nivelActual);

                if (cbo != null && cboPadre != null && cboPadre.SelectedId > 0)
                {
                    cbo.Recargar(string.Format("Padre.Id = {0}" + (!string.IsNullOrEmpty(this.Filtro) ? " and " + this.Filtro : ""), cboPadre.SelectedId),
                        (s, a) =>
                        {
                             cbo.IsEnabled = true;
                             cbo.Habilitar = true;
                        }, null, "LineaImpresion");
                }
            }
        }

        /// <summary>
        /// Builds PManager.SubClaves from the combo names, from nivelActual up to level 1, each
        /// followed by ",false" and separated by "|". For example, nivelActual 2 gives
        /// "cbo_nivel_2,false|cbo_nivel_1,false" once the trailing "|" is cut off. With nivelActual
        /// below 1 the string stays empty.
        /// </summary>
        public void AsignarSubClaves(int nivelActual)
        {
            string subClaves = string.Empty;

            for (int numNivel = nivelActual; numNivel >= 1; numNivel--)
            {
                subClaves = subClaves + this.ObtenerControlPorNivel(numNivel).Name + ",false|";
            }

            if (!string.IsNullOrEmpty(subClaves))
                subClaves = subClaves.Substring(0, subClaves.Length - 1);

            PManager.SubClaves = subClaves;
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Assigned from outside through LayoutRoot. Its DataContext receives loaded entities and
        /// the current NumeroNivel, and while it is null those writes are skipped.
        /// </summary>
        private Grid _layoutRoot;

        /// <summary>
        /// Persistence manager for the screen's entity. Deletion follow-up, new-entity parent
        /// assignment, SubClaves and publishing a loaded entity all go through it.
        /// </summary>
        private AdministradorPersistencia _pManager;

        public AdministradorPersistencia PManager
        {
            get { return _pManager; }
            set { _pManager = value; }
        }

        /// <summary>
        /// Returns the item of the deepest level with a positive SelectedId, searched from the last
        /// level upward; null when no level has a selection.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                for (int i = this.TotalNiveles; i > 0; i--)
                {
                    if (this.ObtenerControlPorNivel(i).SelectedId > 0)
                        return this.ObtenerControlPorNivel(i).SelectedItem;
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the print line of the deepest selected level, taken from the Extra field of its
        /// ConsultaGenerica item and trimmed at both ends; an empty string when nothing is
        /// selected.
        /// </summary>
        public string ObtenerLineaImpresion()
        {
            for (int i = this.TotalNiveles; i > 0; i--)
            {
                if (this.ObtenerControlPorNivel(i).SelectedId > 0)
                    return (((ConsultaGenerica)this.ObtenerControlPorNivel(i).SelectedItem).Extra).TrimEnd().TrimStart();
            }
            return "";
        }

        /// <summary>
        /// A new value changes the drawn levels only after ReiniciarEstructura; line lookups and
        /// deletions read it on each call.
        /// </summary>
        public enumTipoNivelControlControl TipoNivel
        {
            get { return _tipoNivel; }
            set { _tipoNivel = value; }
        }

        private bool _esUltimoControlEditor;

        public bool EsUltimoControlEditor
        {
            get { return _esUltimoControlEditor; }
            set { _esUltimoControlEditor = value; }
        }

        /// <summary>
        /// An extra condition appended with " and " to every parent filter. In several calls it
        /// becomes part of the string.Format pattern, so it must not contain braces.
        /// </summary>
        private string _filtro;

        public string Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }

        private ctrlGrid _gridPadre;

        /// <summary>
        /// The grid whose next editor column receives focus from ValidarEnviarFoco.
        /// </summary>
        public ctrlGrid GridPadre
        {
            get { return _gridPadre; }
            set { _gridPadre = value; }
        }

        private int _numeroEditorGrid;

        /// <summary>
        /// This control's column index in GridPadre; focus moves on to index + 1.
        /// </summary>
        public int NumeroEditorGrid
        {
            get { return _numeroEditorGrid; }
            set { _numeroEditorGrid = value; }
        }

        private bool _habilitar = false;

        /// <summary>
        /// Setting this passes the same value to every drawn level combo. Before the structure is
        /// loaded _totalNiveles is 0, so only the field changes.
        /// </summary>
        public bool Habilitar
        {
            get { return _habilitar; }
            set
            {
                _habilitar = value;
                //Requerimiento del usuario: al habilitar el control, habilitar todos los combos.
                for (int i = 1; i <= this._totalNiveles; i++)
                {
                    this.ObtenerControlPorNivel(i).Habilitar = _habilitar;
                }
            }
        }

        public bool EsObligatorio
        {
            get { return _esObligatorio; }
            set
            {
                _esObligatorio = value;
            }
        }

        private string _text;

        /// <summary>
        /// The getter builds the full key from the combos in stack order. Each non-empty text is
        /// parsed as a long and padded with leading zeros to that level's NumeroDigitos, and the
        /// parts are joined by spaces. For example, texts "1", "" and "7" with 2, 3 and 3 digits
        /// give "01 007". It needs _estructura to be loaded and every text to be numeric.
        /// </summary>
        public string Text
        {
            get
            {
                string text = "";
                int contNiveles = 0;
                foreach (UIElement elemento in this.stpNivel.Children)
                {
                    if (!string.IsNullOrEmpty(((dynamic)elemento).Text))
                    {
                        // contNiveles also advances for empty texts, so each combo stays paired
                        // with its own level's digit count.
                        text += long.Parse(((dynamic)elemento).Text).ToString(new string('0', this._estructura.NombresNiveles[contNiveles].NumeroDigitos)) + " ";
                    }

                    contNiveles++;
                }

                return text.TrimEnd().TrimStart();
            }
            set
            {
                _text = value;
            }
        }

        private bool _esPrimerControlEditor;

        public bool EsPrimerControlEditor
        {
            get { return _esPrimerControlEditor; }
            set { _esPrimerControlEditor = value; }
        }

        private System.Type _tipoNivelCargar;

        /// <summary>
        /// The entity type used to deserialize loaded lines and to create new parents. It needs Id,
        /// Padre and NumeroNivel properties, which are accessed through reflection.
        /// </summary>
        public Type TipoNivelCargar
        {
            get { return _tipoNivelCargar; }
            set { _tipoNivelCargar = value; }
        }

        private bool _cargoContenido;

        /// <summary>
        /// DibujarNiveles sets this to true after it has added the last combo.
        /// </summary>
        public bool CargoContenido
        {
            get { return _cargoContenido; }
            set { _cargoContenido = value; }
        }

        /// <summary>
        /// Always true. Loaded sets horizontal orientation, and DibujarNiveles' esHorizontal, its
        /// negation, is false, so the combos get no label, legend or right label and a width of 8
        /// plus 10 per digit.
        /// </summary>
        public bool HorizontalControl { get { return true; } }

        bool _esPrimerControl;

        bool _esUltimoControl;

        /// <summary>
        /// Passed on only to the level-1 combo as its EsPrimerControl; deeper combos get false.
        /// </summary>
        public bool EsPrimerControl
        {
            get { return _esPrimerControl; }
            set { _esPrimerControl = value; }
        }

        public bool EsUltimoControl
        {
            get { return _esUltimoControl; }
            set { _esUltimoControl = value; }
        }

        /// <summary>
        /// AsignarEntidadLinea clears this before it raises the search-result event.
        /// </summary>
        public bool RecargarNiveles
        {
            get { return _recargarNiveles; }
            set { _recargarNiveles = value; }
        }

        UIElement _controlAnterior;

        UIElement _controlSiguiente;

        /// <summary>
        /// Becomes the ControlAnterior of the level-1 combo when the levels are drawn.
        /// </summary>
        public UIElement ControlAnterior
        {
            get { return _controlAnterior; }
            set { _controlAnterior = value; }
        }

        /// <summary>
        /// Becomes the ControlSiguiente of the last level's combo, and it receives that combo back
        /// as its own ControlAnterior.
        /// </summary>
        public UIElement ControlSiguiente
        {
            get { return _controlSiguiente; }
            set { _controlSiguiente = value; }
        }

        private int _totalNiveles;

        /// <summary>
        /// Set from the structure response, first in ObtenerEstructura and again in DibujarNiveles.
        /// Every level loop uses it as the deepest level number.
        /// </summary>
        public int TotalNiveles
        {
            get { return _totalNiveles; }
            set { _totalNiveles = value; }
        }

        public enumModalidad Modalidad
        {
            get { return _modalidad; }
            set { _modalidad = value; }
        }

        public double WidthEtiqueta
        {
            get { return _widthEtiqueta; }
            set { _widthEtiqueta = value; }
        }

        /// <summary>
        /// The structure stored by Iniciar; Text reads the digit counts of its NombresNiveles by
        /// position.
        /// </summary>
        EstructuraNivelControl _estructura;

        public Grid LayoutRoot
        {
            get { return _layoutRoot; }
            set { _layoutRoot = value; }
        }
        
        #endregion

        #region Métodos útiles

        public void ResetearNiveles(int numNivel, bool todosNiveles = false)
        {
            EnableDisableControlDesdeNivel(numNivel);
            LimpiarCombosDesdeNivel(numNivel, todosNiveles);
        }

        /// <summary>
        /// Eneblea o deshabilita los combos desde el siguiente nivel a los que se les manda como parámetro
        /// </summary>
        public void EnableDisableControlDesdeNivel(int nivel)
        {
            // 0 stands for the level after the deepest filled one. For example, with levels 1 and
            // 2 filled, level 3 onward is disabled, and with nothing filled, level 2 onward.
            // Starting at level 1 disables nothing.
            if (nivel.Equals(0))
                nivel = this.ObtenerNivelActual() + 1;

            for (int intCbo = nivel; intCbo <= _totalNiveles; intCbo++)
            {
                if (nivel != 1)
                    ObtenerControlPorNivel(intCbo).Habilitar = false;
            }
        }

        /// <summary>
        /// Elimina un nivel completo si se tiene una clave válida
        /// </summary>
        public void VerificarEliminar()
        {
            // Asks the server whether the deepest selected level has sub-levels, then asks the
            // user to confirm with a message that depends on the answer. Only a confirmed Si leads
            // to EliminarNivel. The response must parse as an integer, and a non-zero value means
            // sub-levels exist.
            new AjaxRequest()
            {
                Uri = "Control/BuscarSubNivelesSL",
                Params = new Dictionary<string,object>()
                {
                    { "id",ObtenerIdSeleccionado()},
                    { "tipo",this.TipoNivel.ToString()}
                },
                AjaxResponse = (s, a) =>
                {
                    int hasSubNiveles = int.Parse(a.Result);

                    Eliminar(hasSubNiveles == 0 ? false : true);
                }
            }.Request();
        }

        private void Eliminar(bool tieneSubNiveles)
        {
            // The two branches differ only in the warning text; both delete only when the user
            // presses Si.
            if (tieneSubNiveles)
                CajaAlerta.Mostrar("El Nivel a eliminar contiene Subniveles, al eliminarlo estos también serán eliminados, ¿Desea continuar?", enumTipoAlerta.advertencia, enumTipoSecuenciaBotones.AceptarCancelar,(s,a) => 
                {
                    //Eliminar si decide continuar
                    if(((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                        EliminarNivel();
                });
            else
                CajaAlerta.Mostrar("¿Esta seguro de eliminar el registro?", enumTipoAlerta.advertencia, enumTipoSecuenciaBotones.AceptarCancelar,(s,a) => 
                {
                    //Eliminar si decide continuar
                    if(((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                        EliminarNivel();
                });
        }

        private void EliminarNivel()
        {
            // Sends the deletion for the deepest selected Id. On success with a PManager, every
            // combo is cleared, and after a one-shot 100 ms timer the last entity is fetched,
            // bound to LayoutRoot and the record count refreshed. A failed result shows the
            // server's message as an error alert.
            new AjaxRequest()
            {
                Uri = "Control/EliminarNivel",
                Params = new Dictionary<string, object>()
                {
                   { "id",ObtenerIdSeleccionado()},
                   { "tipo",this.TipoNivel.ToString()}
                },
                AjaxResponse = (s, a) =>
                {
                    //Verificar si fue exitoso
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (result.success)
                    {
                        if (PManager != null)
                        {
                            this.ResetearNiveles(0, true);

                            Tools.TimerUnaSolaVez(100, (sender,handler) =>
                            {
                                PManager.ObtenerEntidad(enumTipoBusquedaEntidad.Ultima, 0, string.Empty, null, (aa, ss) =>
                                {
                                    LayoutRoot.DataContext = PManager.Entidad;
                                    PManager.TotalRegistros();
                                });
                            });
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.error);
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Limpia control apartir del nivel que se le manda k el nivel siguiente
        /// </summary>
        public void LimpiarCombosDesdeNivel(int numeroNivel, bool todosNiveles = false)
        {
            if (numeroNivel.Equals(0))
            {
                numeroNivel = this.ObtenerNivelActual();

                //Registrar número de nivel actual en la entidad
                AsignarNumeroNivelDataContext(numeroNivel);
            }

            if (todosNiveles)
                numeroNivel = 0;

            for (int intCbo = this.TotalNiveles; intCbo > numeroNivel; intCbo--)
            {
                ComboText cbo = ObtenerControlPorNivel(intCbo);
                if (cbo != null)
                {
                    cbo.SelectedId = 0;
                    cbo.Text = "";
                }
            }
        }

        private void AsignarNumeroNivelDataContext(int nivel)
        {
            // Once LayoutRoot is set, its DataContext must expose a NumeroNivel property for this
            // reflection write.
            if (this.LayoutRoot != null)
                this.LayoutRoot.DataContext.GetType().GetProperty("NumeroNivel").SetValue(LayoutRoot.DataContext, nivel, null);
        }

        /// <summary>
        /// Returns the deepest level whose combo shows text, searched from the last level. It
        /// returns 1 when no level has text, so an empty control and one with only level 1 filled
        /// give the same result.
        /// </summary>
        public int ObtenerNivelActual()
        {
            int nivelActual = 1;

            for (int i = this.TotalNiveles; i >= 1; i--)
            {
                ComboText cbo = this.ObtenerControlPorNivel(i);
                if (cbo != null && !string.IsNullOrEmpty(cbo.Text))
                    return i;
            }

            return nivelActual;
        }

        public bool EsTipoEscritura()
        {
            // Escritura is the capture mode that makes the combos key fields and turns on the
            // new-entity handling.
            if (this.Modalidad.Equals(enumModalidad.Escritura))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns true only when every level from 1 to TotalNiveles has a non-zero SelectedId.
        /// Otherwise it returns false, with cbo set to the shallowest combo that has none. With
        /// TotalNiveles 0 it returns true.
        /// </summary>
        public bool EsSeleccionValida(out ComboText cbo)
        {
            cbo = null;
            bool esValido = true;
            for (int numNivel = 1; numNivel <= this.TotalNiveles; numNivel++)
            {
                if (this.ObtenerControlPorNivel(numNivel).SelectedId == 0)
                {
                    cbo = this.ObtenerControlPorNivel(numNivel);
                    return false;
                }
            }

            return esValido;
        }

        /// <summary>
        /// Regresa el último valor SelectedId de los respectivos controles.
        /// </summary>
        /// <param name="validarNuevo">Regresa 0, cuando el Control es de modalidad escritura y viene con nuevo Nivel entre sus combos.</param>
        public int ObtenerIdSeleccionado(bool validarNuevo = true)
        {
            // Returns the SelectedId of the deepest level that has one. In Escritura mode with
            // validarNuevo, a deeper level that holds typed text without a selection stops the
            // search with 0, which marks a new key; for example, level 3 typed and level 2 Id 12
            // give 0, or 12 when validarNuevo is false. It also returns 0 when nothing is
            // selected.
            int idAux = 0;
            for (int numCbo = TotalNiveles; numCbo > 0; numCbo--)
            {
                if (this.ObtenerControlPorNivel(numCbo).SelectedId > 0)
                    return this.ObtenerControlPorNivel(numCbo).SelectedId;

                if (EsTipoEscritura())
                {
                    //Si el cbo viene con nuevo registro, regresar id igual a 0
                    if (validarNuevo && !string.IsNullOrEmpty(this.ObtenerControlPorNivel(numCbo).Text))
                        return 0;
                }
            }

            return idAux;
        }

        public string ObtenerNombreSeleccionado()
        {
            // Returns the EtiquetaDerecha of the deepest selected level, or an empty string when
            // no level has a selection.
            string nombreNivel = string.Empty;

            for (int numCbo = TotalNiveles; numCbo > 0; numCbo--)
            {
                if (this.ObtenerControlPorNivel(numCbo).SelectedId > 0)
                {
                    return this.ObtenerControlPorNivel(numCbo).EtiquetaDerecha;
                }
            }

            return nombreNivel;
        }
        #endregion

        #region Obtener estructura y dibujar

        private void ObtenerEstructura(EventHandler callback)
        {
            // Requests the structure for TipoNivel. The response is a ServerResult whose message
            // carries the structure as JSON, so it is deserialized twice. TotalNiveles is set from
            // the number of NombresNiveles before callback receives the structure as its sender.
            new AjaxRequest()
            {
                Uri = "Control/BuscarEstructuraPorTipoSL",
                Params = new Dictionary<string, object>()
                {
                    {"tipo",(int)this.TipoNivel}
                },
                AjaxResponse = (s, a) =>
                {
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    EstructuraNivelControl estructuraNivel = (EstructuraNivelControl)JsonManager.ConvertJsonToObject(typeof(EstructuraNivelControl), result.message);
                    this.TotalNiveles = ((ICollection<EtiquetaNivelControl>)estructuraNivel.NombresNiveles).Count;

                    callback(estructuraNivel, new EventArgs());
                }
            }.Request();
        }

        private void DibujarNiveles(dynamic _estructuraNivel)
        {
            //Creación de cada control capturado en la estructura.
            bool esHiper = false;
            // Level 1 is enabled, loads the roots ("Padre is null" plus Filtro) on its own, is a
            // hyperlink in Lectura mode and gets ControlAnterior. Deeper levels start disabled,
            // with no filter and no autoload, and are filled by selection. Once enabled becomes
            // false it stays false for the rest of the loop.
            bool autocargar = true;
            bool enabled = true;
            string filtroHQL = string.Empty;
            bool esPrimerControl = false;
            bool esHorizontal = !this.HorizontalControl;

            this.TotalNiveles = _estructuraNivel.NombresNiveles.Length;

            Control ctrlAnterior = null;
            Control ctrlSiguiente = null;
            int numEtiqueta = 0;
            foreach (dynamic dinEtiquetaNivelControl in (System.Collections.IEnumerable)_estructuraNivel.NombresNiveles)
            {
                if (dinEtiquetaNivelControl.Nivel == 1)
                {
                    if (this.EsPrimerControl)
                        esPrimerControl = true;

                    filtroHQL = "Padre is null" + (!string.IsNullOrEmpty(this.Filtro) ? " and " + this.Filtro : "");

                    if (this.Modalidad == enumModalidad.Lectura)
                        esHiper = true;

                    autocargar = true;
                    ctrlAnterior = (Control)this.ControlAnterior;
                }
                else
                {
                    esPrimerControl = false;
                    enabled = false;
                    esHiper = false;
                    autocargar = false;
                    filtroHQL = "";
                }

                // Only the combo whose Nivel equals the level count gets ControlSiguiente; earlier
                // combos get null.
                if (dinEtiquetaNivelControl.Nivel == _estructuraNivel.NombresNiveles.Length)
                    ctrlSiguiente = (Control)this.ControlSiguiente;

                //Obtener ancho total de las leyendas
                int intNumeroDigitosLeyenda = 0;

                //Obtener longuitud de los caracteres de la estructura para dibujar leyenda
                foreach (string parte in _estructuraNivel.Estructura.Split(' '))
                {
                    if (parte.Length > intNumeroDigitosLeyenda)
                        intNumeroDigitosLeyenda = parte.Length;
                }

                // For example, ActualWidth 400, WidthEtiqueta 100 and a longest structure part of
                // 4 characters give 400 - 100 - 10 - 7 * 9 = 227. The result is used only when
                // esHorizontal is true.
                double widthLeyendas = this.ActualWidth - this.WidthEtiqueta - 10 - ((Convert.ToDouble(intNumeroDigitosLeyenda + 3) * 9));

                int longMask = dinEtiquetaNivelControl.NumeroDigitos;

                // When esHorizontal is false the width follows the key length, 8 plus 10 per
                // digit, so 3 digits give 38. EsClave is true only in Escritura mode.
                ComboText cboControl = new ComboText()
                {
                    EsPrimerControl = esPrimerControl,
                    NumeroDigitoClave = dinEtiquetaNivelControl.NumeroDigitos,
                    Longitud = dinEtiquetaNivelControl.NumeroDigitos,
                    ControlSiguiente = ctrlSiguiente,
                    EsObligatorio = true,
                    FiltroHQL = filtroHQL,
                    IsEnabled = enabled,
                    ControlAnterior = ctrlAnterior,
                    Name = string.Format("cbo_nivel_{0}", dinEtiquetaNivelControl.Nivel),
                    Width = esHorizontal ? this.Width : 8 + (longMask * 10),
                    WidthLista = 250,
                    OcultarTrigger = true,
                    WidthEtiquetaDerecha = esHorizontal ? widthLeyendas : 0,
                    NumeroNivel = dinEtiquetaNivelControl.Nivel,
                    CampoMostrarPropiedad = "Clave",
                    EtiquetaDerechaPropiedad = esHorizontal ? "Nombre" : "",
                    AutoCargar = autocargar,
                    NombreEntidad = this.TipoNivel.ToString(),
                    Etiqueta = esHorizontal ? dinEtiquetaNivelControl.NombreEtiqueta : "",
                    EsHipervinculo = esHiper,
                    WidthEtiqueta = esHorizontal ? WidthEtiqueta : 0,
                    TextoAyuda = "Clave del Nivel (" + dinEtiquetaNivelControl.NumeroDigitos + " dígitos)",
                    EsClave = (Modalidad.Equals(enumModalidad.Escritura)) ? true : false
                };

                // The new combo becomes the ControlAnterior of the next level's combo, chaining
                // the combos in drawing order.
                ctrlAnterior = cboControl;

                // numEtiqueta counts position, so the first listed entry gets
                // EsPrimerControlEditor and the OnControlAtras relay, while the level-1 settings
                // above follow the entry's Nivel value.
                if (numEtiqueta == 0)
                {
                    cboControl.EsPrimerControlEditor = true;
                    cboControl.OnControlAtras += (s, a) =>
                    {
                        this.OnControlAtras(cboControl, new EventArgs());
                    };
                }
                else
                {
                    // Combos after the first that are not marked as first are shifted 20 px left
                    // and 1.2 px down, so they sit closer to the combo before them.
                    if (!cboControl.EsPrimerControl)
                        cboControl.Margin = new Thickness(cboControl.Margin.Left - 20, cboControl.Margin.Top + 1.2, cboControl.Margin.Right, cboControl.Margin.Bottom);
                }

                numEtiqueta++;

                //Atributos Control
                cboControl.PropiedadesExtras = "LineaImpresion";
                // Every combo shares the same selection and key-down handlers, which recover the
                // level from the combo name.
                cboControl.ElementoSeleccionado += new EventHandler(cbo_ElementoSeleccionado);
                cboControl.ComboText_KeyDown += new EventHandler<KeyEventArgs>(cbo_ComboText_KeyDown);
                this.stpNivel.Children.Add(cboControl);

                // The outer next control receives the last combo as its ControlAnterior through
                // reflection, so it must have a settable ControlAnterior property.
                if (ControlSiguiente != null && dinEtiquetaNivelControl.Nivel.Equals(_estructuraNivel.NombresNiveles.Length))
                    ((Control)this.ControlSiguiente).GetType().GetProperty("ControlAnterior").SetValue(this.ControlSiguiente, cboControl, null);
            }
            CargoContenido = true;
        }
        #endregion

        #region Editar nivel control

        /// <summary>
        /// Recarga estructuras de niveles. Settear las nuevas propiedades como nuevo TipoNivel, antes de invocarlo.
        /// </summary>
        public void ReiniciarEstructura(EventHandler callback = null)
        {
            // Removes every combo and draws the levels again for the current TipoNivel. Until the
            // response arrives, ObtenerControlPorNivel finds nothing, and callback runs only after
            // the new combos exist.
            this.stpNivel.Children.Clear();

            //Invocar estructura del nuevo nivel seleccionado -> TipoNivel
            this.Iniciar(callback);
        }
        #endregion

        #region Foco

        #region Métodos

        public ComboText ObtenerControlPorNivel(int nivel)
        {
            // Looks the combo up by name in stpNivel; returns null for a level that is not drawn,
            // such as 0 or TotalNiveles + 1.
            return (ComboText)this.stpNivel.FindName(string.Format("cbo_nivel_{0}", nivel));
        }

        public void Foco(Int32 milisegundos = 150)
        {
            // Focuses level 1, passing the delay on to the combo's Foco with a default of 150;
            // does nothing before the structure is loaded.
            if (this.TotalNiveles > 0) 
                this.ObtenerControlPorNivel(1).Foco(milisegundos);
        }

        public ComboText ObtenerControlFoco()
        {
            // Returns the level combo that holds keyboard focus, comparing the focused element
            // with each child; returns null when the focused element is none of the level combos.
            object focused = FocusManager.GetFocusedElement();

            foreach (UIElement ctrl in this.stpNivel.Children)
            {
                if (focused.Equals(ctrl))
                    return (ComboText)ctrl;
            }

            return null;
        }

        #endregion

        #endregion
    }
}
