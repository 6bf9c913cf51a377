/*
 * Builds, at run time, one ComboText per level of a hierarchical key structure inside the panel
 * stpNivel, and lets the user pick a parent-to-child chain of items whose catalog is chosen by
 * TipoNivel. On Loaded with AutoCargar set, Iniciar asks the server for the level structure,
 * DibujarNiveles creates combos named "cbo_nivel_N", and BuscarCuentas loads items: accounting
 * accounts, treasury accounts and commission lines are kept in local lists and filtered by parent
 * id, while other types let each combo reload itself from the server with a "Padre" filter.
 * Picking an item in level N usually refills level N+1 and empties the deeper levels, and
 * AsignarNivel and AsignarNivelEdicion walk an entity's Padre chain upward to show an existing
 * record. When a level has nothing further to pick, focus moves to the next column of GridPadre.
 * The loaded entity is shared with LayoutRoot's DataContext and with the AdministradorPersistencia
 * in PManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Reflection;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Catalagos.ControlesTemp
{
    public partial class ctrlNivel : UserControl
    {
        /// <summary>
        /// Raised with the first-level combo as sender whenever that combo raises its own
        /// OnControlAtras; the forwarding is wired in DibujarNiveles for the first combo only.
        /// </summary>
        public event EventHandler OnControlAtras;

        // SET AND GETS

        private string _nombreNivel = string.Empty;
        /// <summary>
        /// Resolved on every read by asking AdministradorPersistencia for the page that contains
        /// this control; nothing is cached here.
        /// </summary>
        public System.Windows.Controls.Page PaginaPrincipal { get { return AdministradorPersistencia.ObtenerPaginaPrincipal(this); } }

        /// <summary>
        /// Flattened ConsultaGenerica items built by BuscarCuentas for accounting and treasury
        /// accounts. Each item's Extra holds the parent id as text, which LlenarComboCuentas
        /// converts back to int to pick the children of a given parent. Stays null until that load
        /// completes.
        /// </summary>
        private ListaConsultaGenerica _cuentasCombo;
        /// <summary>
        /// Same flattened list as _cuentasCombo, but for commission lines; LlenarComboCuentas reads
        /// it only when TipoNivel is ControlNivelLineasDeComision.
        /// </summary>
        private ListaConsultaGenerica _lineasComisionCombo;

        /// <summary>
        /// Passed to ServiciosCuentaContable.ObtenerCuentasContablesCombo when BuscarCuentas loads
        /// accounting accounts.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal _principal;
        public SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }
        /// <summary>
        /// Raised with a null sender when focus leaves the levels because the next level has
        /// nothing to pick; ValidarEnviarFoco raises it through a 100 ms one-shot timer, Foco
        /// raises it at once.
        /// </summary>
        public event EventHandler PerdioFocoUltimoNivel;
        /// <summary>
        /// Evento que indica el cambio de control de nivel seleccionado.
        /// </summary>
        public event EventHandler NombreNivelSeleccionado;
        /// <summary>
        /// Evento que indica la necesidad de recargar la estructura
        /// de niveles la cual es tomada de un catalogo temporal.
        /// </summary>
        public event EventHandler SolicitudReinicioEstructura;

        

        /// <summary>
        /// Raw treasury account list deserialized from the server in BuscarCuentas; used to look up
        /// names on selection and to rebuild the Padre chain in ObtenerCuentaLocal.
        /// </summary>
        private ListaCuentaTesoreriaNivelCombo _cuentasTesoreria;
        public ListaCuentaTesoreriaNivelCombo CuentasTesoreria
        {
            get { return _cuentasTesoreria; }
            set { _cuentasTesoreria = value; }
        }

        /// <summary>
        /// Raw accounting account list from ServiciosCuentaContable; its items carry Id, Clave,
        /// Nombre, NumeroNivel, LineaImpresion and IdPadre, which ObtenerCuentaLocal copies into
        /// CuentaContable entities.
        /// </summary>
        private ListaCuentaContableCombo _cuentasContables;
        public ListaCuentaContableCombo CuentasContables
        {
            get { return _cuentasContables; }
            set { _cuentasContables = value; }
        }

        /// <summary>
        /// Filled by the second request in BuscarCuentas for accounting accounts; the callback
        /// passed to BuscarCuentas runs only after this list has arrived.
        /// </summary>
        ListaCuentaContable _cuentasContablesMayor;
        public ListaCuentaContable CuentasContablesMayor
        {
            get { return _cuentasContablesMayor; }
            set { _cuentasContablesMayor = value; }
        }

        /// <summary>
        /// Raw commission line list from ServiciosLineaComision; source for _lineasComisionCombo,
        /// name lookups and ObtenerCuentaLocal.
        /// </summary>
        private ListaLineaComisionCombo _lineasComision;
        public ListaLineaComisionCombo LineasComision
        {
            get { return _lineasComision; }
            set { _lineasComision = value; }
        }

        /// <summary>
        /// True only when the raw account list has arrived and the flattened list built from it has
        /// at least one item.
        /// </summary>
        public bool TieneCuentasContables
        {
            get
            {
                if (_cuentasContables == null) { return false; }
                if (_cuentasCombo.Count == 0) { return false; }
                return true;
            }
        }

        /// <summary>
        /// Reset to false at the start of Iniciar; set again from the local list count in
        /// BuscarCuentas, or from the first-level combo's item count after that combo reloads
        /// itself.
        /// </summary>
        private bool _tieneRegistros;
        public bool TieneRegistros
        {
            get { return _tieneRegistros; }
            set { _tieneRegistros = value; }
        }

        /// <summary>
        /// Setting Habilitar pushes the value to the combos of levels 1 to _totalNiveles; while
        /// _totalNiveles is still 0 the loop does nothing and only the flag is stored.
        /// </summary>
        private bool _habilitar;
        public bool Habilitar
        {
            get { return _habilitar; }
            set
            {
                _habilitar = value;
                for (int i = 1; i <= _totalNiveles; i++)
                {
                    ObtenerControlPorNivel(i).Habilitar = _habilitar;
                }
            }
        }

        /// <summary>
        /// When true, selecting an item in level 1 does not load level 2: cbo_ElementoSeleccionado
        /// drops the next combo and sends focus out of the control.
        /// </summary>
        public bool CapturarSoloPrimerNivel { get; set; }

        /// <summary>
        /// Set true by the constructor; the Loaded handler runs Iniciar once and clears it, so a
        /// later Loaded event does not redraw the levels.
        /// </summary>
        private bool _autoCargar;
        public bool AutoCargar
        {
            get { return _autoCargar; }
            set { _autoCargar = value; }
        }

        /// <summary>
        /// Copied to each combo's DesplegarLista whenever LlenarComboCuentas refills it; the
        /// constructor sets it to false.
        /// </summary>
        private bool _desplegarListasControl;
        public bool DesplegarListasControl
        {
            get { return _desplegarListasControl; }
            set { _desplegarListasControl = value; }
        }

        /// <summary>
        /// In ValidarEnviarFoco a true value sends focus back to GridPadre's first editor column
        /// instead of the column after NumeroEditorGrid.
        /// </summary>
        private bool _esUltimoControlEditor;
        public bool EsUltimoControlEditor
        {
            get { return _esUltimoControlEditor; }
            set { _esUltimoControlEditor = value; }
        }



        /// <summary>
        /// Extra condition joined with " and " to the "Padre is null" or "Padre.Id = n" filters
        /// used where combos reload themselves; a null or empty value adds nothing.
        /// </summary>
        private string _filtro;
        public string Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }

        /// <summary>
        /// Starts true; AsignarEntidadLinea turns it off after pushing a loaded entity to PManager.
        /// </summary>
        private bool _recargarNiveles = true;

        private bool _esObligatorio = true;
        public bool EsObligatorio
        {
            get { return _esObligatorio; }
            set { _esObligatorio = value; }
        }


        private string _text;
        /// <summary>
        /// The getter rebuilds the key from the combos and never reads _text, so a value given to
        /// the setter is only stored.
        /// </summary>
        public string Text
        {
            get
            {
                // Each non-empty level text is zero-padded to that level's digit count and joined
                // with spaces. Example: digits 3, 2, 4 and texts "1", "5", "" give "001 05".
                string strClave = "";
                int contador = 0;
                // Relies on stpNivel holding only ComboText children in level order, as
                // DibujarNiveles adds them, so contador matches the index into
                // _estructura.NombresNiveles.
                foreach (var item in stpNivel.Children)
                {
                    if (!string.IsNullOrEmpty((item as ComboText).Text))
                    {
                        // new string('0', 3) gives the custom format "000", so the value 5 becomes
                        // "005"; a level with an empty text is skipped but contador still
                        // advances.
                        strClave += long.Parse((item as ComboText).Text).ToString(new string('0', this._estructura.NombresNiveles[contador].NumeroDigitos)) +
                                    " ";
                    }
                    contador++;
                }
                // Removes the trailing separator left after the last non-empty level.
                return strClave.TrimEnd().TrimStart();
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

        /// <summary>
        /// Entity type created by ObtenerNuevoPadre and used to deserialize the server reply in
        /// ObtenerLineaPorId; it needs a parameterless constructor and Id, Padre and NumeroNivel
        /// properties.
        /// </summary>
        private Type _tipoNivelCargar;
        public Type TipoNivelCargar
        {
            get { return _tipoNivelCargar; }
            set { _tipoNivelCargar = value; }
        }

        /// <summary>
        /// Set to true at the end of DibujarNiveles once every level combo has been created.
        /// </summary>
        private bool _cargoContenido;
        public bool CargoContenido
        {
            get { return _cargoContenido; }
            set { _cargoContenido = value; }
        }



        /// <summary>
        /// Constant true: the Loaded handler lays stpNivel out horizontally, and DibujarNiveles
        /// derives its local flag horizontal as the negation, so combos are built in the narrow
        /// form without labels.
        /// </summary>
        public bool HorizontalControl
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Copied into the level-1 combo as EsPrimerControl when the levels are drawn.
        /// </summary>
        private bool _esPrimerControl;
        public bool EsPrimerControl
        {
            get { return _esPrimerControl; }
            set { _esPrimerControl = value; }
        }

        private bool _esUltimoControl;
        public bool EsUltimoControl
        {
            get { return _esUltimoControl; }
            set { _esUltimoControl = value; }
        }

        /// <summary>
        /// Set true by the constructor and given to every combo as EsObligatorio; when false, a
        /// cleared selection is still processed and can send focus out of the control.
        /// </summary>
        private bool _capturarUltimoNivel;
        public bool CapturarUltimoNivel
        {
            get { return _capturarUltimoNivel; }
            set { _capturarUltimoNivel = value; }
        }

        /// <summary>
        /// Determina si se recargaran los niveles de cuentas despues de haber guardado
        /// Si desea almacenar mas de un nivel sin necesidad de recargar todos los niveles
        /// se debera establecer en False
        /// </summary>
        public bool RecargarNiveles
        {
            // Only turned off by AsignarEntidadLinea within this control; callers read it to
            // decide whether to reload after saving.
            get { return _recargarNiveles; }
            set { _recargarNiveles = value; }
        }

        private UIElement _controlAnterior;
        /// <summary>
        /// Establace a cual elemento es necsario enviar el foco.
        /// </summary>
        public UIElement ControlAnterior
        {
            // Given to the level-1 combo as its ControlAnterior when the levels are drawn.
            get { return _controlAnterior; }
            set { _controlAnterior = value; }
        }

        private UIElement _controlSiguiente;
        /// <summary>
        /// Establace a cual elemento es necsario enviar el foco.
        /// </summary>
        public UIElement ControlSiguiente
        {
            // Given to the last level's combo as ControlSiguiente, and its own ControlAnterior is
            // set back to that combo through reflection in DibujarNiveles.
            get { return _controlSiguiente; }
            set { _controlSiguiente = value; }
        }


        /// <summary>
        /// Number of levels in the loaded structure; set in ObtenerEstructura and again in
        /// DibujarNiveles, and every loop treats levels as 1 to this value, matching the
        /// "cbo_nivel_N" names.
        /// </summary>
        private int _totalNiveles;
        public int TotalNiveles
        {
            get { return _totalNiveles; }
            set { _totalNiveles = value; }
        }





        /// <summary>
        /// Defaults to Lectura. In Lectura the first combo becomes a hyperlink and key-downs are
        /// forwarded; in Escritura combos are marked as keys and SetearControlComoNuevaEntidad does
        /// its work.
        /// </summary>
        private enumModalidad _modalidad = enumModalidad.Lectura;
        public enumModalidad Modalidad
        {
            get { return _modalidad; }
            set { _modalidad = value; }
        }

        /// <summary>
        /// Label width used in the right-label width formula of DibujarNiveles and as the combos'
        /// label width in the wide layout.
        /// </summary>
        private double _widthEtiqueta = 100;
        public double WidthEtiqueta
        {
            get { return _widthEtiqueta; }
            set { _widthEtiqueta = value; }
        }


        /// <summary>
        /// External grid whose DataContext receives the loaded entity;
        /// AsignarNumeroNivelDataContext writes NumeroNivel into it through reflection.
        /// </summary>
        private Grid _layoutRoot;
        public Grid LayoutRoot
        {
            get { return _layoutRoot; }
            set { _layoutRoot = value; }
        }

        /// <summary>
        /// When set, receives the loaded entity, the SubClaves string and the Padre and NumeroNivel
        /// of a new entity being captured.
        /// </summary>
        private AdministradorPersistencia _pManager;
        public AdministradorPersistencia PManager
        {
            get { return _pManager; }
            set { _pManager = value; }
        }

        /// <summary>
        /// Stored by Iniciar before DibujarNiveles runs; the Text getter reads each level's
        /// NumeroDigitos from it by index.
        /// </summary>
        private EstructuraNivelControl _estructura;

        public object SelectedItem
        {
            // Scans from the deepest level upward and returns the item of the first combo with a
            // positive SelectedId. Example: three levels with ids 10, 25, 0 return level 2's item;
            // null when no level has a selection.
            get
            {
                for (int i = this.TotalNiveles; i > 0; i--)
                {
                    if (this.ObtenerControlPorNivel(i).SelectedId > 0)
                    {
                        return this.ObtenerControlPorNivel(i).SelectedItem;
                    }
                }
                return null;
            }
        }

        public string ObtenerLineaImpresion()
        {
            // Same deepest-first scan as SelectedItem; the selected item is cast to
            // ConsultaGenerica and its trimmed Extra is returned, or "" when nothing is selected.
            for (int i = this.TotalNiveles; i > 0; i--)
            {
                if (this.ObtenerControlPorNivel(i).SelectedId > 0)
                {
                    // For locally filled combos Extra holds the parent id set by ObtenerItemCombo;
                    // combos that reload themselves request "LineaImpresion" as their extra
                    // property.
                    return ((ConsultaGenerica)this.ObtenerControlPorNivel(i).SelectedItem).Extra.TrimEnd().TrimStart();
                }
            }
            return "";
        }



        /// <summary>
        /// Chooses the catalog, the server endpoints and local versus remote filling in every
        /// switch of this control; the default Ninguno falls into the default branches.
        /// </summary>
        private enumTipoNivelControlControl _tipoNivel = enumTipoNivelControlControl.Ninguno;
        public enumTipoNivelControlControl TipoNivel
        {
            get { return _tipoNivel; }
            set { _tipoNivel = value; }
        }

        /// <summary>
        /// ValidarEnviarFoco and Foco move focus to columns of this grid and read it without a null
        /// check, so it must be set wherever those paths can run.
        /// </summary>
        private ctrlGrid _gridPadre;
        public ctrlGrid GridPadre
        {
            get { return _gridPadre; }
            set { _gridPadre = value; }
        }

        /// <summary>
        /// Column index of this control inside GridPadre; focus moves on to the column at this
        /// index plus one.
        /// </summary>
        private int _numeroEditorGrid;
        public int NumeroEditorGrid
        {
            get { return _numeroEditorGrid; }
            set { _numeroEditorGrid = value; }
        }

        private int _idEmpresa;
        /// <summary>
        /// Identificador de empresa a buscar en el control.
        /// </summary>
        public int IdEmpresa
        {
            // BuscarCuentas loads nothing while this is 0 and just runs its callback; the value is
            // sent with the structure, account and treasury requests.
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        private int _idSucursal;
        public int IdSucursal
        {
            // Sent only with the treasury accounts request.
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        private BusyIndicator _busy;
        public BusyIndicator Busy
        {
            get { return _busy; }
            set { _busy = value; }
        }


        /// <summary>
        /// Sets the defaults the Loaded handler and DibujarNiveles rely on before any level is
        /// drawn.
        /// </summary>
        public ctrlNivel()
        {
            this.InitializeComponent();
            this._desplegarListasControl = false;
            this._autoCargar = true;
            this._capturarUltimoNivel = true;
            // Loading starts from Loaded, so TipoNivel, IdEmpresa, Modalidad and similar
            // properties assigned after construction are in place when the structure is requested.
            this.Loaded += new RoutedEventHandler(ctrlNivel_Loaded);
        }

        private void ctrlNivel_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.HorizontalControl)
            {
                this.stpNivel.Orientation = System.Windows.Controls.Orientation.Horizontal;
            }
            // Clearing the flag after the first load keeps a second Loaded event from appending a
            // second set of combos to stpNivel.
            if (this._autoCargar)
            {
                this.Iniciar();
                this._autoCargar = false;
            }
        }

        /// <summary>
        /// Evento que indica que se ha hecho clic en algun control de Nivel.
        /// </summary>
        public event EventHandler ClicNivel;

        /// <summary>
        /// Evento que indica que se ha precionado una tecla mientras el focus esta en 
        /// algun control de nivel en modo lectura.
        /// </summary>
        public event KeyEventHandler KeyDownNivel;

        /// <summary>
        /// Evento lanzado cuando se ha terminado de recargar el primer nivel
        /// de la estructura jerarquica.
        /// </summary>
        public event EventHandler TerminoRecargarPrimerNivel;

        /// <summary>
        /// Raised from KeyUp with the level number, boxed as an int, as sender when Enter is
        /// pressed on a numeric text that matched no item.
        /// </summary>
        public event EventHandler ClaveNivelNoExistente;
        private void cbo_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Handles a selection in any level: ignores an empty pick on a mandatory combo, raises
            // ClicNivel and NombreNivelSeleccionado, decides whether the next level must be
            // refilled, moves focus, and finally empties the levels two or more below the one
            // changed.
            ComboText cbo = (ComboText)sender;
            if (cbo != null)
            {
                // With EsObligatorio true, a selection that resolves to id 0 is ignored entirely,
                // so the deeper levels keep their state.
                if (cbo.SelectedId == 0 && cbo.EsObligatorio)
                {
                    return;
                }
                if (this.ClicNivel != null)
                {
                    this.ClicNivel(sender, new EventArgs());
                }

                // The level number comes from the name given in DibujarNiveles:
                // "cbo_nivel_3".Split('_') is ["cbo", "nivel", "3"], so index 2 gives 3; a
                // different naming scheme breaks this parse.
                int numNivel = int.Parse(cbo.Name.Split('_')[2]);

                // Null when the changed combo is the last level, because no combo named for the
                // next number exists.
                ComboText cboRecargar = (ComboText)stpNivel.FindName(string.Format("cbo_nivel_{0}", numNivel + 1));
                if (this.NombreNivelSeleccionado != null && cbo.SelectedId > 0)
                {
                    string nombre = "";
                    // Only the three locally loaded types have a name lookup; for product levels
                    // and the rest the event is raised with an empty name as sender.
                    switch (this.TipoNivel)
                    {
                        case enumTipoNivelControlControl.ControlNivelCuentasContables:
                            // Looks up the raw account with the selected id and sends its Nombre
                            // as the event sender.
                            nombre = this._cuentasContables.Where(f => f.Id == cbo.SelectedId).ToList()[0].Nombre;
                            break;
                        case enumTipoNivelControlControl.ControlNivelCuentasTesoreria:
                            nombre = this._cuentasTesoreria.Where(f => f.Id == cbo.SelectedId).ToList()[0].Nombre;
                            break;
                        case enumTipoNivelControlControl.ControlNivelLineasDeComision:
                            nombre = this._lineasComision.Where(f => f.Id == cbo.SelectedId).ToList()[0].Nombre;
                            break;
                        case enumTipoNivelControlControl.ControlNivelNivelesProducto:
                            break;
                        default:
                            break;
                    }
                    this.NombreNivelSeleccionado(nombre, new EventArgs());
                }
                // With CapturarSoloPrimerNivel, level 1 acts as the last level: the next combo is
                // dropped and focus leaves the control below.
                if (this.CapturarSoloPrimerNivel && numNivel == 1)
                {
                    cboRecargar = null;
                }
                if (cboRecargar != null)
                {
                    // Refills the next level when the key text changed from ValorAnterior, or when
                    // it is unchanged but the next level has no selection. Example: ValorAnterior
                    // "01", text "02" refills; text "01" with the next level at id 0 also refills.
                    if (cbo.Text != cbo.ValorAnterior.ToString() || (cbo.Text == cbo.ValorAnterior.ToString() && cboRecargar.SelectedId == 0))
                    {
                        // Limpiar todo y recargar lo k sigue del combo k se esta redefiniendo
                        this.LimpiarCombosDesdeNivel(numNivel);
                        // Local types filter the in-memory list by the selected id at once; other
                        // types reload from the server and move focus only inside the reload
                        // callback, so ValidarEnviarFoco sees the new items.
                        if (cbo.SelectedId  > 0)
                        {
                            cboRecargar.IsEnabled = true;
                            switch (this.TipoNivel)
                            {
                                case enumTipoNivelControlControl.ControlNivelCuentasContables:
                                    this.LlenarComboCuentas(cboRecargar, cbo.SelectedId);
                                    this.ValidarEnviarFoco(cboRecargar);
                                    break;
                                case enumTipoNivelControlControl.ControlNivelCuentasTesoreria:
                                    this.LlenarComboCuentas(cboRecargar, cbo.SelectedId);
                                    this.ValidarEnviarFoco(cboRecargar);
                                    break;
                                case enumTipoNivelControlControl.ControlNivelLineasDeComision:
                                    this.LlenarComboCuentas(cboRecargar, cbo.SelectedId);
                                    this.ValidarEnviarFoco(cboRecargar);
                                    break;
                                default:
                                    // The server filter is "entidad.Padre.Id=" plus the selected
                                    // id, and "LineaImpresion" is requested as the extra property
                                    // of each item.
                                    cboRecargar.Recargar(string.Format("entidad.Padre.Id={0}", cbo.SelectedId),
                                        new EventHandler( (object s, EventArgs a) => 
                                        {
                                            this.ValidarEnviarFoco(cboRecargar);
                                        }), null, "LineaImpresion");
                                    break;
                            }
                        }
                        else
                        {
                            // The pick was cleared on a non-mandatory combo, so focus leaves the
                            // control instead of stopping on an empty next level.
                            if (!this._capturarUltimoNivel)
                            {
                                this.ValidarEnviarFoco(null);
                            }
                        }
                    }
                    else
                    {
                        // Same key and a next level already chosen: the next combo is only enabled
                        // and focused, and the early return keeps the deeper levels untouched.
                        cboRecargar.IsEnabled = true;
                        this.ValidarEnviarFoco(cboRecargar);
                        return;
                    }
                }
                else
                {
                    // Reached for the last level or when CapturarSoloPrimerNivel stops at level 1;
                    // cboRecargar is null here, so focus leaves the control.
                    this.ValidarEnviarFoco(cboRecargar);
                }
                // Empties every level from numNivel + 2 to TotalNiveles. Example: with 4 levels
                // and numNivel 1, levels 3 and 4 lose items and selection and are disabled, while
                // level 2 keeps what was just loaded.
                for (int i = (numNivel + 1); i + 1 <= this.TotalNiveles; i++)
                {
                    ComboText cboReiniciar = (ComboText)stpNivel.FindName(string.Format("cbo_nivel_{0}", i + 1));
                    cboReiniciar.ItemsSource = null;
                    cboReiniciar.SelectedId = 0;
                    cboReiniciar.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Valida el combo de nivel pasado y en base a el angumenta el flujo de control para el
        /// response a los usuarios.
        /// </summary>
        /// <param name="cboRecargar"></param>
        private void ValidarEnviarFoco(ComboText cboRecargar)
        {
            // Moves focus after a level changes: a next combo with items is enabled and focused; a
            // next combo with an empty or null list, or no next combo at all, hands focus to the
            // grid and schedules PerdioFocoUltimoNivel through Tools.TimerUnaSolaVez after 100 ms.
            if (cboRecargar != null)
            {
                if (cboRecargar.ItemsSource != null)
                {
                    // Count is read through dynamic, so the list only needs a Count member at run
                    // time, whatever its concrete type.
                    if (((dynamic)cboRecargar.ItemsSource).Count == 0)
                    {
                        if (this.PerdioFocoUltimoNivel != null)
                        {
                            int segundos = 100;
                            Tools.TimerUnaSolaVez(segundos, new EventHandler((object s, EventArgs a) =>
                            {
                                this.PerdioFocoUltimoNivel(null, new EventArgs());
                            }));
                        }
                        // An empty next level is disabled so the user cannot type into a level
                        // with nothing to pick.
                        cboRecargar.IsEnabled = false;
                        // Moves to the next grid column only when one exists and this is not the
                        // last editor. Example: 5 columns and NumeroEditorGrid 2 gives 5 > 3, so
                        // column 3 gets focus; with NumeroEditorGrid 4 nothing moves.
                        if (this.GridPadre.Columnas.Count > (this.NumeroEditorGrid + 1) && !this.EsUltimoControlEditor)
                        {
                            this.GridPadre.ObtenerControlColumna(this.NumeroEditorGrid + 1).Foco(1);
                        }
                        // The last editor wraps focus back to the grid's first editor column.
                        if (this.EsUltimoControlEditor)
                        {
                            this.GridPadre.EnviarFocoPrimercolumnaEditor();
                        }
                    }
                    else
                    {
                        cboRecargar.IsEnabled = true;
                        if (cboRecargar != null)
                        {
                            cboRecargar.Foco(1);
                        }
                    }
                }
                else
                {
                    // A next combo whose list was never assigned is treated like an empty one.
                    if (this.PerdioFocoUltimoNivel != null)
                    {
                        int segundos = 100;
                        Tools.TimerUnaSolaVez(segundos, new EventHandler((object s, EventArgs a) =>
                        {
                            this.PerdioFocoUltimoNivel(null, new EventArgs());
                        }));
                    }
                    cboRecargar.IsEnabled = false;
                    if (this.GridPadre.Columnas.Count > (this.NumeroEditorGrid + 1) && !this.EsUltimoControlEditor)
                    {
                        this.GridPadre.ObtenerControlColumna(this.NumeroEditorGrid + 1).Foco(1);
                    }
                    if (this.EsUltimoControlEditor)
                    {
                        this.GridPadre.EnviarFocoPrimercolumnaEditor();
                    }
                }
            }
            else
            {
                // No next combo: focus leaves this control through the same grid rules.
                if (this.PerdioFocoUltimoNivel != null)
                {
                    int segundos = 100;
                    Tools.TimerUnaSolaVez(segundos, new EventHandler((object s, EventArgs a) =>
                    {
                        this.PerdioFocoUltimoNivel(null, new EventArgs());
                    }));
                }
                if (this.GridPadre.Columnas.Count > (this.NumeroEditorGrid + 1) && !this.EsUltimoControlEditor)
                {
                    this.GridPadre.ObtenerControlColumna(this.NumeroEditorGrid + 1).Foco(1);
                }
                if (this.EsUltimoControlEditor)
                {
                    this.GridPadre.EnviarFocoPrimercolumnaEditor();
                }
            }
        }

        private void cbo_ComboText_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards key-downs through KeyDownNivel only in Lectura mode and only when a deeper
            // level exists, so keys pressed in the last level are not forwarded.
            ComboText cbo = (ComboText)sender;
            if (cbo != null)
            {
                // Parses the level number from the "cbo_nivel_N" name, as in
                // cbo_ElementoSeleccionado.
                int numNivel = int.Parse(cbo.Name.Split('_')[2]);
                if (this.Modalidad.Equals(enumModalidad.Lectura))
                {
                    ComboText cboRecargar = (ComboText)stpNivel.FindName(string.Format("cbo_nivel_{0}", numNivel + 1));
                    if (cboRecargar != null)
                    {
                        if (this.KeyDownNivel != null)
                        {
                            this.KeyDownNivel(sender, e);
                        }
                    }
                }
            }
        }

        private void cbo_ComboText_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs three independent checks on each key release: open the list for a typed name,
            // report an unknown numeric key on Enter, and request a rebuild on F9.
            ComboText cbo = (ComboText)sender;
            if (cbo != null)
            {
                int id = 0;
                if (!cbo.DesplegarLista)
                {
                    // Three or more characters that do not parse as an int are taken as a name
                    // search and open the list. Example: "caj" opens it, "120" does not.
                    if (cbo.Text.Length >= 3 && !int.TryParse(cbo.Text, out id))
                    {
                        cbo.MostrarLista();
                    }
                }
                // Enter on a numeric text with no matching item raises ClaveNivelNoExistente so
                // the caller can react, for example by offering to create that key.
                if (int.TryParse(cbo.Text, out id) && e.Key == Key.Enter && cbo.SelectedId == 0)
                {
                    int numNivel = int.Parse(cbo.Name.Split('_')[2]);
                    if (this.ClaveNivelNoExistente != null)
                    {
                        this.ClaveNivelNoExistente(numNivel, new EventArgs());
                    }
                }
                // F9 asks the host to rebuild the levels; TextoAyuda set in DibujarNiveles tells
                // the user about this key.
                if (e.Key == Key.F9)
                {
                    if (this.SolicitudReinicioEstructura != null)
                    {
                        this.SolicitudReinicioEstructura(this, new EventArgs());
                    }
                }
            }
        }

        #region Metodos de Llenado

        /// <summary>
        /// Llena el combobox recibido con los niveles del combobox seleccionado
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="idPadre"></param>
        private void LlenarComboCuentas(VelleLio.Silverlight.Controls.ComboText cbo, int idPadre = 0)
        {
            // Replaces the combo's items with the children of idPadre taken from the local
            // flattened list for the current type; the default 0 keeps items whose stored parent
            // id is 0, which is what level 1 is filled with. Other types get an empty list.
            if (cbo != null)
            {
                ListaConsultaGenerica cuentas = new ListaConsultaGenerica();
                switch (this.TipoNivel)
                {
                    case enumTipoNivelControlControl.ControlNivelCuentasContables:
                        // Extra holds IdPadre as text, written by ObtenerItemCombo in
                        // BuscarCuentas, so it is converted back to int for the comparison; the
                        // list must already be loaded.
                        foreach (ConsultaGenerica item in this._cuentasCombo.Where(f => (Convert.ToInt32(f.Extra) == idPadre)))
                        {
                            cuentas.Add(item);
                        }
                        break;
                    case enumTipoNivelControlControl.ControlNivelCuentasTesoreria:
                        foreach (ConsultaGenerica item in this._cuentasCombo.Where(f => (Convert.ToInt32(f.Extra) == idPadre)))
                        {
                            cuentas.Add(item);
                        }
                        break;
                    case enumTipoNivelControlControl.ControlNivelLineasDeComision:
                        foreach (ConsultaGenerica item in this._lineasComisionCombo.Where(f => (Convert.ToInt32(f.Extra) == idPadre)))
                        {
                            cuentas.Add(item);
                        }
                        break;
                    case enumTipoNivelControlControl.ControlNivelNivelesProducto:
                        break;
                    default:
                        break;
                }

                // Sorts by the numeric ClaveNumero, so keys 10, 2, 5 are listed as 2, 5, 10
                // instead of in text order "10", "2", "5"; the result is a new List each time.
                cbo.ItemsSource = cuentas.OrderBy(f => f.ClaveNumero).ToList();
                cbo.DesplegarLista = this._desplegarListasControl;
            }
        }

        /// <summary>
        /// Agrega un item a list del combobo de manera local.
        /// </summary>
        /// <param name="cbo"></param>
        private void AgregarItemCombo(ComboText cbo, int id, int clave, string nombre, string extra = "")
        {
            // Appends one item to the combo's existing list, creating a ListaConsultaGenerica when
            // ItemsSource is null; the existing list must be a ListaConsultaGenerica for the cast
            // to work.
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(
                new ConsultaGenerica
                {
                    Id = id,
                    Clave = clave.ToString(),
                    Nombre = nombre,
                    ClaveNombre = string.Format("{0} {1}", clave, nombre),
                    Extra = extra
                });
        }

        /// <summary>
        /// Obtiene una nstancia con la defincion enviada.
        /// </summary>
        /// <returns></returns>
        private ConsultaGenerica ObtenerItemCombo(int id, int clave, string nombre, string extra = "")
        {
            // Builds a combo item in which ClaveNumero keeps the numeric key for sorting and
            // ClaveNombre joins key and name, so clave 3 with name "Caja" gives "3 Caja";
            // BuscarCuentas passes the parent id as extra.
            return new ConsultaGenerica
                {
                    Id = id,
                    ClaveNumero = clave,
                    Clave = clave.ToString(),
                    Nombre = nombre,
                    ClaveNombre = string.Format("{0} {1}", clave, nombre),
                    Extra = extra
                };
        }

        #endregion Metodos de Llenado

        /// <summary>
        /// Limpia y deshabilita todos los niveles de control.
        /// </summary>
        /// <param name="habilitarSiguienteNivel">Determina si se habilitara el nivel
        /// siguiente al ultimo nivel de control</param>
        public void LimpiarNiveles(bool habilitarSiguienteNivel = false)
        {
            // Levels 2 and deeper lose text, selection and items; level 1 keeps its items but its
            // selection is reset and it is re-enabled.
            this.LimpiarCombosDesdeNivel(1);
            this.EnableDisableControlDesdeNivel(1);
            if (habilitarSiguienteNivel)
            {
                // HabilitarSiguienteNivel looks up the level after TotalNiveles, for which no
                // combo exists.
                this.HabilitarSiguienteNivel(this.TotalNiveles);
            }
            this.ObtenerControlPorNivel(1).SelectedId = 0;
            this.ObtenerControlPorNivel(1).Habilitar = true;
        }

        public void ObtenerLineaPorId(int idNivel, bool asignarFoco = false)
        {
            // Shows the entity with the given id in the levels: the three local types rebuild it
            // with its Padre chain from memory, departments do nothing, and other types fetch it
            // from the server and deserialize it as TipoNivelCargar.
            object localObject;
            switch (this.TipoNivel)
            {
                case enumTipoNivelControlControl.ControlNivelCuentasContables:
                case enumTipoNivelControlControl.ControlNivelCuentasTesoreria:
                case enumTipoNivelControlControl.ControlNivelLineasDeComision:
                    localObject = this.ObtenerCuentaLocal(idNivel);
                    // AsignarNivelEdicion runs this callback only from its branch for an entity
                    // without Padre; its recursive calls for parents pass no callback.
                    this.AsignarNivelEdicion(localObject, 0, false,
                        new EventHandler((object _s, EventArgs _a) =>
                        {
                            if (asignarFoco)
                            {
                                this.Foco(1);
                            }
                        }));
                    break;
                case enumTipoNivelControlControl.ControlNivelDepartamentos:
                    break;
                case enumTipoNivelControlControl.ControlNivelLineasComision:
                case enumTipoNivelControlControl.ControlNivelNivelesProducto:
                default:
                    AjaxRequest ajaxLocal = new AjaxRequest();
                    ajaxLocal.Uri = "Inventarios/ObtenerLineaSL";
                    ajaxLocal.Params = new Dictionary<string, object>() { { "id", idNivel }, { "tipoNivel", (int)this.TipoNivel } };
                    // The server is asked for the entity by id and by the numeric value of
                    // TipoNivel; an empty reply leaves the levels as they are.
                    ajaxLocal.AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        object nivelCargar;
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            nivelCargar = Activator.CreateInstance(this.TipoNivelCargar);
                            // The reply is deserialized as TipoNivelCargar, replacing the instance
                            // created just before.
                            nivelCargar = JsonManager.ConvertJsonToObject(this.TipoNivelCargar, a.Result);
                            this.AsignarNivelEdicion(nivelCargar, 0, false,
                                new EventHandler((object _s, EventArgs _a) =>
                                {
                                    if (asignarFoco)
                                    {
                                        this.Foco(1);
                                    }
                                }));
                        }
                    });
                    ajaxLocal.Request();
                    break;
            }
        }

        private dynamic ObtenerCuentaLocal(int idNivel)
        {
            // Builds an entity of the current type from the raw local list and recurses on IdPadre
            // to fill Padre. Example: id 30 with IdPadre 12, and 12 with IdPadre 0, give an
            // account 30 whose Padre is 12, whose Padre stays null.
            object resultado = null;
            switch (this.TipoNivel)
            {
                case enumTipoNivelControlControl.ControlNivelCuentasContables:
                    CuentaContableCombo cuentaCombo;
                    CuentaContable cuenta;
                    // The id must be present in the raw list, because the first element of the
                    // filtered result is read directly.
                    cuentaCombo = this._cuentasContables.Where(f => f.Id == idNivel).ToList()[0];
                    cuenta = new CuentaContable()
                    {
                        Id = cuentaCombo.Id,
                        Clave = cuentaCombo.Clave,
                        Nombre = cuentaCombo.Nombre,
                        NumeroNivel = cuentaCombo.NumeroNivel,
                        LineaImpresion = cuentaCombo.LineaImpresion
                    };
                    if (cuentaCombo.IdPadre > 0)
                    {
                        cuenta.Padre = this.ObtenerCuentaLocal(cuentaCombo.IdPadre);
                    }
                    resultado = cuenta;
                    break;
                case enumTipoNivelControlControl.ControlNivelCuentasTesoreria:
                    // Treasury entities are only built once the treasury list has been loaded;
                    // otherwise null is returned.
                    if (this._cuentasTesoreria != null)
                    {
                        CuentaTesoreriaNivelCombo cuentaCombo2;
                        CuentaTesoreriaNivel cuenta2;
                        cuentaCombo2 = this._cuentasTesoreria.Where(f => f.Id == idNivel).ToList()[0];
                        cuenta2 = new CuentaTesoreriaNivel()
                        {
                            Id = cuentaCombo2.Id,
                            Clave = cuentaCombo2.Clave,
                            Nombre = cuentaCombo2.Nombre,
                            NumeroNivel = cuentaCombo2.NumeroNivel,
                            LineaImpresion = cuentaCombo2.LineaImpresion
                        };
                        if (cuentaCombo2.IdPadre > 0)
                        {
                            cuenta2.Padre = this.ObtenerCuentaLocal(cuentaCombo2.IdPadre);
                        }
                        resultado = cuenta2;
                    }
                    break;
                case enumTipoNivelControlControl.ControlNivelLineasDeComision:
                    LineaComisionCombo lineaCombo;
                    LineaComision linea;
                    lineaCombo = this._lineasComision.Where(f => f.Id == idNivel).ToList()[0];
                    linea = new LineaComision()
                    {
                        Id = lineaCombo.Id,
                        Clave = lineaCombo.Clave,
                        Nombre = lineaCombo.Nombre,
                        NumeroNivel = lineaCombo.NumeroNivel,
                        LineaImpresion = lineaCombo.LineaImpresion
                    };
                    if (lineaCombo.IdPadre > 0)
                    {
                        linea.Padre = this.ObtenerCuentaLocal(lineaCombo.IdPadre);
                    }
                    resultado = linea;
                    break;
                // Types not kept in local lists yield null.
                case enumTipoNivelControlControl.ControlNivelLineasComision:
                case enumTipoNivelControlControl.ControlNivelNivelesProducto:
                default:
                    break;
            }
            return resultado;
        }

        /// <summary>
        /// Obtiene el objeto correspondiente a la informacion que contiene el control.
        /// </summary>
        /// <param name="cbo"></param>
        private void CargarNivelPantalla(ComboText cbo)
        {
            // Loads the selected line only when a layout target is attached and the combo has a
            // positive selection.
            if (this.LayoutRoot != null && cbo != null)
            {
                if (cbo.SelectedId > 0)
                {
                    this.ObtenerLineaPorId(cbo.SelectedId);
                }
            }
        }

        private void AsignarEntidadLinea(object nivelCargar)
        {
            // The entity becomes the DataContext of the external layout, so its bindings show the
            // loaded record.
            if (this.LayoutRoot != null)
            {
                this.LayoutRoot.DataContext = nivelCargar;
            }
            if (this.PManager != null)
            {
                // RecargarNiveles is turned off before PManager raises its search-result event, so
                // handlers of that event see it as false.
                this.PManager.Entidad = nivelCargar;
                this.RecargarNiveles = false;
                this.PManager.LanzarEventoResultadoBusqueda();
            }

        }

        /// <summary>
        /// Inicia el proceso de carga de informacion a los niveles de cuentas.
        /// </summary>
        private void Iniciar(EventHandler callback = null, int idLineaSeleccionar = 0)
        {
            // Skipped in the designer; otherwise resets _tieneRegistros and chains three steps:
            // fetch the structure, draw one combo per level, then load items. Drawing must come
            // first, since BuscarCuentas fills the level-1 combo found by name.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(App.Current.RootVisual))
            {
                this._tieneRegistros = false;

                this.ObtenerEstructura(new EventHandler( (object s, EventArgs a) => {
                    // The structure arrives as the sender of the callback raised by
                    // ObtenerEstructura.
                    this._estructura = (EstructuraNivelControl)s;
                    this.DibujarNiveles(s);
                    this.BuscarCuentas(callback, idLineaSeleccionar);
                }));
            }
        }

        /// <summary>
        /// Metodo que busca las cuentas a llenar en los niveles de cuentas.
        /// </summary>
        private void BuscarCuentas(EventHandler _callback = null, int idLineaSeleccionar = 0)
        {
            // Loads the catalog for the current type and fills level 1 from it, optionally showing
            // a line by id; a zero IdEmpresa, or a type without a local list, runs the callback at
            // once without loading anything.
            if (this.IdEmpresa != 0)
            {
                switch (this.TipoNivel)
                {
                    case enumTipoNivelControlControl.ControlNivelCuentasContables:
                        // Accounting accounts take two requests: the combo list first, then the
                        // major accounts; the callback waits for the second one.
                        ServiciosCuentaContable.ObtenerCuentasContablesCombo(IdEmpresa, new EventHandler((object s, EventArgs a) =>
                        {
                            this._cuentasContables = (ListaCuentaContableCombo)s;

                            this._cuentasCombo = new ListaConsultaGenerica();

                            foreach (CuentaContableCombo item in _cuentasContables)
                            {
                                // The parent id travels as text in Extra so LlenarComboCuentas can
                                // filter children later.
                                this._cuentasCombo.Add(this.ObtenerItemCombo(item.Id, item.Clave, item.Nombre, item.IdPadre.ToString()));
                            }
                            this.LlenarComboCuentas(this.ObtenerControlPorNivel(1));
                            // Showing a line by id needs the local list loaded, so it happens only
                            // inside this callback.
                            if (idLineaSeleccionar > 0)
                            {
                                this.ObtenerLineaPorId(idLineaSeleccionar, false);
                            }
                            this._tieneRegistros = this._cuentasCombo.Count > 0;
                            ServiciosCuentaContable.ObtenerCuentasContablesMayor(this.IdEmpresa, new EventHandler(delegate(object cms, EventArgs cma) 
                            {
                                this._cuentasContablesMayor = (ListaCuentaContable)cms;
                                if (_callback != null)
                                {
                                    _callback(this, new EventArgs());
                                }
                            }));
                        }), this.Principal);
                        break;
                    case enumTipoNivelControlControl.ControlNivelCuentasTesoreria:
                        // Treasury accounts come from a plain request with company and branch;
                        // this branch does not show a line by id.
                        AjaxRequest ajax = new AjaxRequest();
                        ajax.Uri = "Tesoreria/ObtenerCuentasTesoreriaNivelCombo";
                        ajax.Params = new Dictionary<string, object>() { { "idEmpresa", this.IdEmpresa }, { "idSucursal", this.IdSucursal } };
                        ajax.AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                        {
                           // The reply text is deserialized straight into the treasury list type.
                           this._cuentasTesoreria = (ListaCuentaTesoreriaNivelCombo)JsonManager.ConvertJsonToObject(typeof(ListaCuentaTesoreriaNivelCombo), a.Result);

                            this._cuentasCombo = new ListaConsultaGenerica();

                            foreach (CuentaTesoreriaNivelCombo item in _cuentasTesoreria)
                            {
                                this._cuentasCombo.Add(this.ObtenerItemCombo(item.Id, item.Clave, item.Nombre, item.IdPadre.ToString()));
                            }
                           this.LlenarComboCuentas(this.ObtenerControlPorNivel(1));
                            this._tieneRegistros = this._cuentasCombo.Count > 0;
                            if (_callback != null)
                            {
                                _callback(this, new EventArgs());
                            }
                        });
                        ajax.Request();
                        break;
                    case enumTipoNivelControlControl.ControlNivelLineasDeComision:
                        // Commission lines are loaded without company parameters, although a
                        // nonzero IdEmpresa is still needed to reach this branch.
                        ServiciosLineaComision.ObtenerLineasComisionCombo(new EventHandler((object s, EventArgs a) =>
                        {
                            this._lineasComision = (ListaLineaComisionCombo)s;

                            this._lineasComisionCombo = new ListaConsultaGenerica();

                            foreach (LineaComisionCombo item in _lineasComision)
                            {
                                this._lineasComisionCombo.Add(this.ObtenerItemCombo(item.Id, item.Clave, item.Nombre, item.IdPadre.ToString()));
                            }
                            this.LlenarComboCuentas(this.ObtenerControlPorNivel(1));
                            if (idLineaSeleccionar > 0)
                            {
                                this.ObtenerLineaPorId(idLineaSeleccionar, false);
                            }
                            this._tieneRegistros = this._lineasComisionCombo.Count > 0;
                            if (_callback != null)
                            {
                                _callback(this, new EventArgs());
                            }
                        }));
                        break;
                    default:
                        if (_callback != null)
                        {
                            _callback(this, new EventArgs());
                        }
                        break;
                }
            }
            else
            {
                if (_callback != null)
                {
                    _callback(this, new EventArgs());
                }
            }
        }

        public void InicializarCaptura()
        {
            // Leaves only level 1 enabled for a new capture; unlike LimpiarNiveles it does not
            // clear text or selections.
            for (int i = this.TotalNiveles; i > 0; i--)
            {
                if (i > 1)
                {
                    this.ObtenerControlPorNivel(i).IsEnabled = false;
                }
                else
                {
                    this.ObtenerControlPorNivel(i).IsEnabled = true;
                }
            }
        }

        public void AsignarNivel(object nivel, int numNivel = 0)
        {
            // Fills the levels from an entity by walking its Padre chain upward: each call fills
            // level numNivel and recurses with the parent at numNivel - 1, with 0 meaning
            // TotalNiveles. The entity type needs Padre and Id properties.
            int idPadre, id;
            if (nivel != null)
            {
                if (numNivel.Equals(0))
                {
                    numNivel = this.TotalNiveles;
                }
                if (nivel.GetType().GetProperty("Padre").GetValue(nivel, null) != null)
                {
                    // Example: a level-3 entity whose Padre is 7 fills level 3 with the children
                    // of 7 and selects the entity's id, then recurses with parent 7 at level 2.
                    idPadre = (int)(object)Tools.ObtenerValorPropiedad("Padre.Id", nivel);
                    switch (this.TipoNivel)
                    {
                        case enumTipoNivelControlControl.ControlNivelCuentasContables:
                        case enumTipoNivelControlControl.ControlNivelCuentasTesoreria:
                        case enumTipoNivelControlControl.ControlNivelLineasDeComision:
                            // Local types fill and select synchronously, so the recursion
                            // completes before this call returns.
                            this.LlenarComboCuentas(ObtenerControlPorNivel(numNivel), idPadre);
                            this.ObtenerControlPorNivel(numNivel).IsEnabled = true;
                            this.ObtenerControlPorNivel(numNivel).SelectedId = (int)(object)Tools.ObtenerValorPropiedad("Id", nivel);
                            this.AsignarNivel(nivel.GetType().GetProperty("Padre").GetValue(nivel, null), numNivel - 1);
                            id = (int)(object)Tools.ObtenerValorPropiedad("Id", nivel);
                            // An entity with id 0 is a new record, so the levels from this one
                            // down are reset.
                            if (id == 0)
                            {
                                this.ResetearNiveles(numNivel);
                            }
                            break;
                        case enumTipoNivelControlControl.ControlNivelLineasComision:
                        case enumTipoNivelControlControl.ControlNivelNivelesProducto:
                        default:
                            // Remote types reload first and select inside the reload callback, so
                            // each parent level is filled only after its child's reload finishes.
                            // Example: idPadre 7 with Filtro "Activo = 1" asks for "Padre.Id = 7
                            // and Activo = 1".
                            ObtenerControlPorNivel(numNivel).Recargar(
                                    string.Format("Padre.Id = {0}" + (!string.IsNullOrEmpty(this.Filtro) ? " and " + this.Filtro : ""), idPadre),
                                    new EventHandler((object s, EventArgs a) =>
                                        {
                                            this.ObtenerControlPorNivel(numNivel).IsEnabled = true;
                                            this.ObtenerControlPorNivel(numNivel).SelectedId = (int)(object)Tools.ObtenerValorPropiedad("Id", nivel);
                                            this.AsignarNivel(nivel.GetType().GetProperty("Padre").GetValue(nivel, null), numNivel - 1);

                                            id = (int)(object)Tools.ObtenerValorPropiedad("Id", nivel);
                                            if (id == 0)
                                            {
                                                this.ResetearNiveles(numNivel);
                                            }
                                        }), null, "LineaImpresion");
                            break;
                    }
                }
                else
                {
                    // An entity without Padre belongs to the top of the chain: its level is filled
                    // with root items and the recursion stops.
                    switch (this.TipoNivel)
                    {
                        case enumTipoNivelControlControl.ControlNivelCuentasContables:
                        case enumTipoNivelControlControl.ControlNivelCuentasTesoreria:
                        case enumTipoNivelControlControl.ControlNivelLineasDeComision:
                            LlenarComboCuentas(ObtenerControlPorNivel(numNivel), 0);
                            this.ObtenerControlPorNivel(numNivel).IsEnabled = true;
                            this.ObtenerControlPorNivel(numNivel).SelectedId = (int)(object)Tools.ObtenerValorPropiedad("Id", nivel);
                            id = (int)(object)Tools.ObtenerValorPropiedad("Id", nivel);
                            if (id == 0)
                            {
                                this.ResetearNiveles(numNivel);
                            }
                            break;
                        case enumTipoNivelControlControl.ControlNivelLineasComision:
                        case enumTipoNivelControlControl.ControlNivelNivelesProducto:
                        default:
                            // Root items of remote types are those with no Padre, narrowed by
                            // Filtro when one is set.
                            ObtenerControlPorNivel(numNivel).Recargar(
                                    "Padre is null" + (!string.IsNullOrEmpty(this.Filtro) ? " and " + this.Filtro : ""),
                                    new EventHandler((object s, EventArgs a) =>
                                        {
                                            this.ObtenerControlPorNivel(numNivel).IsEnabled = true;
                                            this.ObtenerControlPorNivel(numNivel).SelectedId = (int)(object)Tools.ObtenerValorPropiedad("Id", nivel);

                                            id = (int)(object)Tools.ObtenerValorPropiedad("Id", nivel);
                                            if (id == 0)
                                            {
                                                this.ResetearNiveles(numNivel);
                                            }
                                        }), null, "LineaImpresion");
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Edit-mode counterpart of AsignarNivel: the level comes from the entity's NumeroNivel,
        /// ValorAnterior is recorded for change detection, the next level is enabled outside
        /// Lectura, and the root step raises TerminoRecargarPrimerNivel and runs the callback.
        /// </summary>
        public void AsignarNivelEdicion(object nivel,
            int numNivel = 0, bool limpiarNiveles = false, EventHandler callback = null)
        {
            if (nivel != null)
            {
                int idPadre, id, idNuevo;

                // The numNivel argument is overwritten by the entity's own NumeroNivel, so the
                // value passed in is not used when nivel is not null.
                numNivel = (int)(object)Tools.ObtenerValorPropiedad("NumeroNivel", nivel);
                // Levels below this entity are reset before filling; the flag is then cleared so
                // the recursive call made when no combo exists does not reset again.
                if (limpiarNiveles)
                {
                    this.ResetearNiveles(numNivel);
                    limpiarNiveles = false;
                }
                ComboText cbo = this.ObtenerControlPorNivel(numNivel);
                if (cbo != null)
                {
                    if (nivel.GetType().GetProperty("Padre").GetValue(nivel, null) != null)
                    {
                        idPadre = (int)(object)Tools.ObtenerValorPropiedad("Padre.Id", nivel);
                        switch (this.TipoNivel)
                        {
                            case enumTipoNivelControlControl.ControlNivelCuentasContables:
                            case enumTipoNivelControlControl.ControlNivelCuentasTesoreria:
                            case enumTipoNivelControlControl.ControlNivelLineasDeComision:
                                LlenarComboCuentas(cbo, idPadre);
                                cbo.IsEnabled = true;
                                cbo.SelectedId = (int)(object)Tools.ObtenerValorPropiedad("Id", nivel);
                                // Recording the shown text as ValorAnterior makes
                                // cbo_ElementoSeleccionado treat a later pick of the same key as
                                // no change.
                                cbo.ValorAnterior = cbo.Text;
                                if (cbo.Text != "")
                                {
                                    // Selects again by the numeric Clave so the combo's item
                                    // matches its text; the text must parse as an int.
                                    cbo.SelectByProperty("Clave", int.Parse(cbo.Text), true);
                                }
                                this.AsignarNivelEdicion(nivel.GetType().GetProperty("Padre").GetValue(nivel, null), numNivel - 1);
                                
                                id = (int)(object)Tools.ObtenerValorPropiedad("Id", nivel);
                                if (id == 0)
                                {
                                    this.ResetearNiveles(numNivel);
                                }
                                // In Lectura the next level is left as it is; outside it the next
                                // level is loaded and enabled for capture.
                                if (!this.Modalidad.Equals(enumModalidad.Lectura))
                                {
                                    this.HabilitarSiguienteNivel(numNivel);
                                }
                                break;
                            case enumTipoNivelControlControl.ControlNivelLineasComision:
                            case enumTipoNivelControlControl.ControlNivelNivelesProducto:
                            default:
                                // The remote reload uses only the parent id, without Filtro, and
                                // does the same selection work inside its callback.
                                cbo.Recargar(
                                        string.Format("Padre.Id = {0}", idPadre),
                                        new EventHandler((object s, EventArgs a) =>
                                        {
                                            cbo.IsEnabled = true;
                                            cbo.SelectedId = (int)(object)Tools.ObtenerValorPropiedad("Id", nivel);
                                            cbo.ValorAnterior = cbo.Text;
                                            if (cbo.Text != "")
                                            {
                                                cbo.SelectByProperty("Clave", int.Parse(cbo.Text), true);
                                            }
                                            this.AsignarNivelEdicion(nivel.GetType().GetProperty("Padre").GetValue(nivel, null), numNivel - 1);

                                            id = (int)(object)Tools.ObtenerValorPropiedad("Id", nivel);
                                            if (id == 0)
                                            {
                                                this.ResetearNiveles(numNivel);
                                            }
                                            if (!this.Modalidad.Equals(enumModalidad.Lectura))
                                            {
                                                this.HabilitarSiguienteNivel(numNivel);
                                            }
                                        }), null, "LineaImpresion");
                                break;
                        }
                    }
                    else
                    {
                        switch (this.TipoNivel)
                        {
                            case enumTipoNivelControlControl.ControlNivelCuentasContables:
                            case enumTipoNivelControlControl.ControlNivelCuentasTesoreria:
                            case enumTipoNivelControlControl.ControlNivelLineasDeComision:
                                // Root level of a local type: filled with items whose stored
                                // parent id is 0.
                                LlenarComboCuentas(cbo, 0);
                                idNuevo = (int)(object)Tools.ObtenerValorPropiedad("Id", nivel);
                                cbo.IsEnabled = true;
                                cbo.SelectedId = idNuevo;
                                cbo.ValorAnterior = cbo.Text;
                                if (cbo.Text != "")
                                {
                                    cbo.SelectByProperty("Clave", int.Parse(cbo.Text), true);
                                }
                                if (idNuevo == 0)
                                {
                                    this.ResetearNiveles(numNivel);
                                }
                                // In this root branch the next level is enabled whatever the
                                // Modalidad.
                                this.HabilitarSiguienteNivel(numNivel);
                                
                                // Selects the key text so the user can type over it.
                                cbo.SeleccionarTexto();

                                if (this.TerminoRecargarPrimerNivel != null)
                                {
                                    this.TerminoRecargarPrimerNivel(this, new EventArgs());
                                }

                                if (callback != null)
                                {
                                    callback(this, new EventArgs());
                                }
                                break;
                            case enumTipoNivelControlControl.ControlNivelLineasComision:
                            case enumTipoNivelControlControl.ControlNivelNivelesProducto:
                            default:
                                // The remote root reload applies Filtro and repeats the root
                                // selection steps inside its callback.
                                cbo.Recargar(
                                        "Padre is null" + (!string.IsNullOrEmpty(this.Filtro) ? " and " + this.Filtro : ""),
                                        new EventHandler((object s, EventArgs a) =>
                                        {
                                            int _idNuevo = (int)(object)Tools.ObtenerValorPropiedad("Id", nivel);
                                            cbo.IsEnabled = true;
                                            cbo.SelectedId = _idNuevo;
                                            cbo.ValorAnterior = cbo.Text;
                                            if (cbo.Text != "")
                                            {
                                                cbo.SelectByProperty("Clave", int.Parse(cbo.Text), true);
                                            }
                                            if (_idNuevo == 0)
                                            {
                                                this.ResetearNiveles(numNivel);
                                            }
                                            this.HabilitarSiguienteNivel(numNivel);

                                            cbo.SeleccionarTexto();

                                            if (this.TerminoRecargarPrimerNivel != null)
                                            {
                                                this.TerminoRecargarPrimerNivel(this, new EventArgs());
                                            }

                                            if (callback != null)
                                            {
                                                callback(this, new EventArgs());
                                            }
                                        }), null, "LineaImpresion");
                                break;
                        }
                    }
                }
                else
                {
                    // No combo exists for this NumeroNivel, such as a number above TotalNiveles;
                    // for a positive number the entity is skipped and its Padre is tried one level
                    // up.
                    if (numNivel == 0)
                    {
                        cbo = this.ObtenerControlPorNivel(1);
                        cbo.ItemsSource.Cast<object>().ToList().Clear();
                    }
                    if (numNivel >= 1)
                    {
                        this.AsignarNivelEdicion(nivel.GetType().GetProperty("Padre").GetValue(nivel, null), numNivel - 1, limpiarNiveles);
                    }
                }
            }
            // Runs at the end of every call, including the recursive calls made for each parent.
            this.SetearControlComoNuevaEntidad(nivel);
        }

        public void SetearControlComoNuevaEntidad(object nivel)
        {
            // Acts only in Escritura and only for a new entity with Id 0: it finds which level the
            // user is creating and sets PManager.Entidad's Padre and NumeroNivel to match.
            // PManager must be set.
            if (this.EsTipoEscritura())
            {
                if (int.Parse(Tools.ObtenerValorPropiedad("Id", nivel).ToString()) == 0)
                {
                    // Scans from the deepest level up to level 2. Levels with a non-empty
                    // EtiquetaDerecha or an empty text are cleared and disabled; the first level
                    // with text but no EtiquetaDerecha is taken as the level being created.
                    for (int i = this.TotalNiveles; i >= 2; i--)
                    {
                        ComboText cbo = this.ObtenerControlPorNivel(i);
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
                                bool asignado = false;
                                if (i > 1)
                                {
                                    ComboText cboPadre = this.ObtenerControlPorNivel(i - 1);
                                    if (cboPadre != null)
                                    {
                                        if (cboPadre.IsEnabled)
                                        {
                                            // Example: level 2 holds text "05" with no
                                            // EtiquetaDerecha and enabled level 1 has id 14, so
                                            // Entidad.Padre becomes a new TipoNivelCargar with Id
                                            // 14 and NumeroNivel becomes 2.
                                            object cuentaPadre = this.ObtenerNuevoPadre(cboPadre.SelectedId);
                                            this.PManager.Entidad.GetType().GetProperty("Padre").SetValue(this.PManager.Entidad, cuentaPadre, null);
                                            asignado = true;
                                        }
                                    }
                                }
                                else
                                {
                                    if (this.PManager != null)
                                    {
                                        this.PManager.Entidad.GetType().GetProperty("Padre").SetValue(this.PManager.Entidad, null, null);
                                        asignado = true;
                                    }
                                }
                                if (asignado)
                                {
                                    this.PManager.Entidad.GetType().GetProperty("NumeroNivel").SetValue(this.PManager.Entidad, i, null);
                                    // Stops at the first level assigned, so shallower levels are
                                    // neither cleared nor examined.
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        private object ObtenerNuevoPadre(int id = 0)
        {
            // Creates a bare instance of TipoNivelCargar to stand as parent; Id is set only for a
            // positive id, so 0 leaves the type's default.
            object nuevoPadre = Activator.CreateInstance(this.TipoNivelCargar);
            if (id > 0)
            {
                nuevoPadre.GetType().GetProperty("Id").SetValue(nuevoPadre, id, null);
            }
            return nuevoPadre;
        }

        /// <summary>
        /// Habilita el siguiente nivel a partir del actual indicado.
        /// Este metodo solo se utiliza para capturar cuentas y hacer un foco a
        /// partir del proximo nivel a asignar.
        /// </summary>
        /// <param name="nivelActual"></param>
        public void HabilitarSiguienteNivel(int nivelActual)
        {
            // Loads level nivelActual + 1 with the children of the current level's selection and
            // enables it only when it gets at least one item; nothing happens for a level of 0 or
            // less, a missing combo, or a current selection of 0.
            if (nivelActual > 0)
            {
                ComboText cbo = this.ObtenerControlPorNivel(nivelActual + 1);
                ComboText cboAnterior = this.ObtenerControlPorNivel(nivelActual);
                if (cbo != null && cboAnterior != null && cboAnterior.SelectedId > 0)
                {
                    switch (this.TipoNivel)
                    {
                        case enumTipoNivelControlControl.ControlNivelCuentasContables:
                        case enumTipoNivelControlControl.ControlNivelCuentasTesoreria:
                        case enumTipoNivelControlControl.ControlNivelLineasDeComision:
                            // Local types fill synchronously from memory; the count check right
                            // after sees the new items.
                            this.LlenarComboCuentas(cbo, cboAnterior.SelectedId);
                            // Count is read from the combo through dynamic, resolved at run time.
                            if (((dynamic)cbo).Count > 0)
                            {
                                cbo.IsEnabled = true;
                                cbo.Habilitar = true;
                            }
                            break;
                        case enumTipoNivelControlControl.ControlNivelLineasComision:
                            // Commission lines reload without Filtro; the enable check runs in the
                            // reload callback, after the items arrive.
                            cbo.Recargar(
                                        string.Format("Padre.Id = {0}", cboAnterior.SelectedId),
                                        new EventHandler((object s, EventArgs a) =>
                                        {
                                            if (((dynamic)cbo).Count > 0)
                                            {
                                                cbo.IsEnabled = true;
                                                cbo.Habilitar = true;
                                            }
                                        }), null, "LineaImpresion");
                            break;
                        case enumTipoNivelControlControl.ControlNivelNivelesProducto:
                        default:
                            // Other types reload with the parent filter plus Filtro when it is
                            // set.
                            cbo.Recargar(
                                        string.Format("Padre.Id = {0}" + (!string.IsNullOrEmpty(this.Filtro) ? " and " + this.Filtro : ""), cboAnterior.SelectedId),
                                        new EventHandler((object s, EventArgs a) =>
                                        {
                                            if (((dynamic)cbo).Count > 0)
                                            {
                                                cbo.IsEnabled = true;
                                                cbo.Habilitar = true;
                                            }
                                        }), null, "LineaImpresion");
                            break;
                    }
                }
                this.EsTipoEscritura();
            }
        }

        public  void AsignarSubClaves(int nivelActual)
        {
            //la cadena de subclaves usadas para la busqueda de los niveles anteriores,
            //sirve para el nivel de seguridad asignado al usuario y su cuenta contable.
            string subClaves = string.Empty;
            // Lists level combo names from nivelActual up to 1, each with ",false", joined by "|".
            // Example: nivelActual 3 gives
            // "cbo_nivel_3,false|cbo_nivel_2,false|cbo_nivel_1,false"; 0 gives an empty string.
            for (int i = nivelActual; i >= 1; i--)
            {
                subClaves += ((ComboText)this.ObtenerControlPorNivel(i)).Name + ",false|";
            }
            if (!string.IsNullOrEmpty(subClaves))
            {
                // Drops the trailing "|" added after the last entry.
                subClaves = subClaves.Substring(0, subClaves.Length - 1);
            }
            // PManager must be set before this is called.
            this.PManager.SubClaves = subClaves;
        }

        public void ResetearNiveles(int numNivel, bool todosNiveles = false)
        {
            EnableDisableControlDesdeNivel(numNivel);
            LimpiarCombosDesdeNivel(numNivel, todosNiveles);
        }

        /// <summary>
        /// Determina si un control de nivel estara habilitado/deshabilitado .
        /// </summary>
        /// <param name="nivel">Nivel de control desde el cual se deshabilitaran todos los siguientes</param>
        public void EnableDisableControlDesdeNivel(int nivel)
        {
            // A level of 0 means the level after the deepest one with text. Example: 4 levels with
            // text up to level 2 disable levels 3 and 4.
            if (nivel.Equals(0))
            {
                nivel = this.ObtenerNivelActual() + 1;
            }
                // When the starting level is 1 the loop disables nothing, because the check is
                // made on the starting level rather than on i.
                for (int i = nivel; i <= this._totalNiveles; i++)
                {
                    if (nivel != 1)
                    {
                        this.ObtenerControlPorNivel(i).Habilitar = false;
                    }
                }
        }

        public void VerificarEliminar()
        {
            // Asks the server how many sublevels the selected id has; the reply text is parsed as
            // an int, and any nonzero count makes Eliminar ask a stronger confirmation.
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Control/BuscarSubNivelesSL";
            ajax.Params = new Dictionary<string, object>() { { "id", this.ObtenerIdSeleccionado() }, { "tipo", this.TipoNivel.ToString() } };
            ajax.AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a) 
            {
                int subNiveles = int.Parse(a.Result);
                this.Eliminar(subNiveles == 0 ? false : true);
            });
            ajax.Request();
        }

        private void Eliminar(bool tieneSubNiveles)
        {
            // Both branches ask yes or no; the dialog passes the pressed button as sender, and
            // only Aceptar goes on to EliminarNivel.
            if (tieneSubNiveles)
            {
                CajaAlerta.Mostrar("El Nivel a eliminar contiene Subniveles, al eliminarlo estos también serán eliminados, ¿Desea continuar?",
                    enumTipoAlerta.SiYNo,
                    enumTipoSecuenciaBotones.AceptarPrimero,
                    new EventHandler((object s, EventArgs a) => 
                    {
                        if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            this.EliminarNivel();
                        }
                    }));
            }
            else
            {
                CajaAlerta.Mostrar("¿Esta seguro de eliminar el registro?",
                    enumTipoAlerta.SiYNo,
                    enumTipoSecuenciaBotones.AceptarPrimero,
                    new EventHandler((object s, EventArgs a) => {
                        if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            this.EliminarNivel();
                        }
                    }));
            }
        }

        private void EliminarNivel()
        {
            // Deletes the currently selected id, read again when the request is built; the type is
            // sent as the enum name, not its number.
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Control/EliminarNivel";
            ajax.Params = new Dictionary<string, object>() { { "id", this.ObtenerIdSeleccionado() }, { "tipo", this.TipoNivel.ToString() } };
            ajax.AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a) 
            {
                ServerResult serverOperation = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (serverOperation.success)
                {
                    if (this.PManager != null)
                    {
                        // On success all levels are cleared; after a 100 ms one-shot timer
                        // PManager reloads the entity and the layout is rebound and the total
                        // count refreshed. Without PManager a success changes nothing on screen.
                        this.ResetearNiveles(0, true);
                        Tools.TimerUnaSolaVez(100, new EventHandler(
                            delegate(object sender, EventArgs handler)
                            {
                                this.PManager.ObtenerEntidad(enumTipoBusquedaEntidad.Todo, 0, string.Empty, null,
                                    new EventHandler(delegate(object aa, EventArgs ss)
                                    {
                                        this.LayoutRoot.DataContext = PManager.Entidad;
                                        this.PManager.TotalRegistros();
                                    }));
                            }));
                    }
                }
                else
                {
                    // A failed deletion shows the server's message in an alert.
                    CajaAlerta.Mostrar(serverOperation.message);
                }
            });
            ajax.Request();
        }

        /// <summary>
        /// Elimina la informacion del combo requerido.
        /// </summary>
        /// <param name="numeroNivel">Numero del combo que se limpiara. Si se establece a 0, se limpiaran
        /// todos los combos desde el primer nivel</param>
        public void LimpiarCombosDesdeNivel(int numeroNivel, bool todosNiveles = false)
        {
            // Keeps levels 1 to numeroNivel and clears text and selection from the deeper ones;
            // level 1 never loses its items. Example: 4 levels and numeroNivel 2 clear levels 4
            // and 3.
            if (numeroNivel.Equals(0))
            {
                // A value of 0 means the deepest level with text, and that number is also written
                // into the layout's DataContext as NumeroNivel.
                numeroNivel = this.ObtenerNivelActual();
                // Asignacion "Y" por si se manipula el control de niveles fuera del userControl que los maneja:
                this.AsignarNumeroNivelDataContext(numeroNivel);
            }
            if (todosNiveles)
            {
                numeroNivel = 0;
            }
            for (int i = this.TotalNiveles; i > numeroNivel; i--)
            {
                ComboText cbo = this.ObtenerControlPorNivel(i);
                if (cbo != null)
                {
                    cbo.SelectedId = 0;
                    cbo.Text = "";
                    if (i > 1)
                    {
                        cbo.ItemsSource = null;
                    }
                }
            }
        }

        private void AsignarNumeroNivelDataContext(int nivel)
        {
            // The DataContext must be an object with a writable int NumeroNivel property; nothing
            // happens without a layout.
            if (this.LayoutRoot != null)
            {
                this.LayoutRoot.DataContext.GetType().GetProperty("NumeroNivel").SetValue(this.LayoutRoot.DataContext, nivel, null);
            }
        }

        /// <summary>
        /// Obtiene el nivel de control actual desde el combobox seleccionado
        /// </summary>
        /// <returns></returns>
        public int ObtenerNivelActual()
        {
            // Returns the deepest level whose text is not empty, judged by text rather than
            // selection, or 1 when all are empty. Example: texts "01", "05", "" give 2.
            int nivel = 1;
            for (int x = this.TotalNiveles; x >= 1; x--)
            {
                ComboText cbo = this.ObtenerControlPorNivel(x);
                if (cbo != null && !string.IsNullOrEmpty(cbo.Text))
                {
                    return x;
                }
            }
            return nivel;
        }

        /// <summary>
        /// Determina si el control esta configurado en modo de escritura.
        /// </summary>
        /// <returns></returns>
        public bool EsTipoEscritura()
        {
            // Only Escritura counts; every other mode returns false.
            if (this.Modalidad.Equals(enumModalidad.Escritura))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determina que todos los niveles cuenten con un combo seleccionado.
        /// </summary>
        /// <param name="cbo"></param>
        /// <returns></returns>
        public bool EsSeleccionValida(out ComboText cbo)
        {
            // Checks levels from 1 down and returns false with the first combo whose SelectedId is
            // 0 in the out parameter; with every level chosen, or no levels at all, it returns
            // true and cbo stays null.
            cbo = null;
            bool seleccionValida = true;
            for (int i = 1; i <= this.TotalNiveles; i++)
            {
                if (this.ObtenerControlPorNivel(i).SelectedId == 0)
                {
                    cbo = this.ObtenerControlPorNivel(i);
                    return false;
                }
            }
            return seleccionValida;
        }


        /// <summary>
        /// Obtiene el id del ultimo nivel seleccionado.
        /// </summary>
        /// <param name="validarNuevo">Indica si se debe retornar cero 
        /// cuando se esta creando un nuevo elemento.</param>
        /// <returns></returns>
        public int ObtenerIdSeleccionado(bool validarNuevo = true)
        {
            // Returns the deepest positive SelectedId. In Escritura with validarNuevo, a deeper
            // level with text but no id means a new key is being typed, so 0 is returned. Example:
            // level 1 id 14 and level 2 text "05" id 0 give 0, or 14 with validarNuevo false.
            int id = 0;
            for (int i = this.TotalNiveles; i > 0; i--)
            {
                if (this.ObtenerControlPorNivel(i).SelectedId > 0)
                {
                    return this.ObtenerControlPorNivel(i).SelectedId;
                }
                else 
                {
                    if (this.EsTipoEscritura())
                    {
                        if (validarNuevo && !string.IsNullOrEmpty(this.ObtenerControlPorNivel(i).Text))
                        {
                            return 0;
                        }
                    }
                }
            }
            return id;
        }

        public string ObtenerNombreSeleccionado()
        {
            // Returns the EtiquetaDerecha of the deepest combo with a selection, or an empty
            // string when none has one.
            string nombre = string.Empty;
            for (int i = this.TotalNiveles; i > 0; i--)
            {
                if (this.ObtenerControlPorNivel(i).SelectedId > 0)
                {
                    return this.ObtenerControlPorNivel(i).EtiquetaDerecha;
                }
            }
            return nombre;
        }

        private void ObtenerEstructura(EventHandler callback)
        {
            // Accounting accounts use a per-company structure request; every other type asks by
            // its numeric tipo. Either way TotalNiveles is set before the callback gets the
            // structure as sender.
            switch (this._tipoNivel)
            {
                case enumTipoNivelControlControl.ControlNivelCuentasContables:
                    AjaxRequest ajaxCC = new AjaxRequest();
                    ajaxCC.Uri = "Control/BuscarEstructuraCuentaContable";
                    ajaxCC.Params = new Dictionary<string, object>() { { "tipo", (int)this.TipoNivel }, { "idEmpresa", this.IdEmpresa } };
                    ajaxCC.AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        ServerResult serverOperation = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        // The reply is a ServerResult whose message is itself the JSON of the
                        // structure, so it is deserialized twice.
                        EstructuraNivelControl estructuraNivel = (EstructuraNivelControl)JsonManager.ConvertJsonToObject(typeof(EstructuraNivelControl), serverOperation.message);
                        this.TotalNiveles = estructuraNivel.NombresNiveles.Count;
                        callback(estructuraNivel, new EventArgs());
                    });
                    ajaxCC.Request();
                    break;
                default:
                    AjaxRequest ajaxN = new AjaxRequest();
                    ajaxN.Uri = "Control/BuscarEstructuraPorTipoSL";
                    ajaxN.Params = new Dictionary<string, object>() { { "tipo", (int)this.TipoNivel } };
                    ajaxN.AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        ServerResult serverOperation = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        EstructuraNivelControl estructuraNivel = (EstructuraNivelControl)JsonManager.ConvertJsonToObject(typeof(EstructuraNivelControl), serverOperation.message);
                        this.TotalNiveles = estructuraNivel.NombresNiveles.Count;
                        callback(estructuraNivel, new EventArgs());
                    });
                    ajaxN.Request();
                    break;
            }
        }

        /// <summary>
        /// Creates one ComboText per level of the structure, chaining ControlAnterior from level to
        /// level, wiring selection and key handlers, and adding each combo to stpNivel in structure
        /// order so names and positions line up.
        /// </summary>
        private void DibujarNiveles(dynamic _estructuraNivel)
        {
            bool ultimoControl = false;
            bool habilitado = true;
            bool autocargar = true;
            string filtro = string.Empty;
            bool primerControl = false;
            // HorizontalControl is constant true, so this flag is false and each combo is built
            // narrow, without labels or right-hand name.
            bool horizontal = !this.HorizontalControl;
            this.TotalNiveles = _estructuraNivel.NombresNiveles.Length;
            Control controlAnt = null;
            Control controlSiguiente = null;

            int maximoTamanioTexto = 0;
            int numeroControl = 0;
            List<enumTipoNivelControlControl> asignarListas = new List<enumTipoNivelControlControl>() { 
                    enumTipoNivelControlControl.ControlNivelCuentasContables,
                    enumTipoNivelControlControl.ControlNivelCuentasTesoreria,
                    enumTipoNivelControlControl.ControlNivelLineasDeComision
                };
            // Ciclo que crea los controles de los distintos niveles de las cuentas.
            foreach (var nivel in _estructuraNivel.NombresNiveles)
            {
                // Only level 1 is enabled, may autoload its root items and gets Filtro; the three
                // local types skip autoload because BuscarCuentas fills them from memory.
                if (nivel.Nivel.Equals(1))
                {
                    if (this.EsPrimerControl)
                    {
                        primerControl = true;
                    }
                    filtro = "Padre is null" + (!string.IsNullOrEmpty(this.Filtro) ? " and " + this.Filtro : "");
                    // In Lectura the level-1 combo is drawn as a hyperlink.
                    if (this.Modalidad == enumModalidad.Lectura)
                    {
                        ultimoControl = true;
                    }
                    autocargar = true;
                    if (asignarListas.Contains(this.TipoNivel))
                    {
                        autocargar = false;
                    }
                    controlAnt = (Control)this.ControlAnterior;
                }
                else
                {
                    // Deeper levels start disabled and empty; cbo_ElementoSeleccionado and
                    // HabilitarSiguienteNivel fill and enable them later.
                    primerControl = false;
                    ultimoControl = false;
                    habilitado = false;
                    autocargar = false;
                    filtro = "";
                }
                // Only the last level hands focus on to ControlSiguiente.
                if (nivel.Nivel == _estructuraNivel.NombresNiveles.Length)
                {
                    controlSiguiente = (Control)this.ControlSiguiente;
                }
                int numDigitos = nivel.NumeroDigitos;
                maximoTamanioTexto = 0;
                // Takes the longest space-separated segment of the structure mask. Example: "000
                // 00 0000" gives 4.
                foreach (string str in _estructuraNivel.Estructura.Split(' '))
                {
                    // Aproximadamente el tamaño de caracteres que usara el combo a mostrar.
                    if (str.Length > maximoTamanioTexto)
                    {
                        maximoTamanioTexto = str.Length;
                    }
                }
                // Example: ActualWidth 600, WidthEtiqueta 100 and longest segment 4 give 600 - 100
                // - 10 - 7 * 9 = 427; it is only applied in the wide layout.
                double widthEtiquetaDerecha = this.ActualWidth - this.WidthEtiqueta - 10 - ((Convert.ToDouble(maximoTamanioTexto + 3)) * 9);
                double widthControl = this.Width;
                if (!horizontal)
                {
                    // Narrow width is 6 pixels per digit plus 14, so a 3-digit level is 32 wide.
                    widthControl = (6 * nivel.NumeroDigitos) + 4 + 10;
                }
                ComboText cbo = new ComboText()
                {
                    EsPrimerControl = primerControl,
                    NumeroDigitoClave = nivel.NumeroDigitos,
                    Longitud = nivel.NumeroDigitos,
                    ControlSiguiente = controlSiguiente,
                    EsObligatorio = this._capturarUltimoNivel,
                    FiltroHQL = filtro,
                    IsEnabled = habilitado,
                    ControlAnterior = controlAnt,
                    Name = string.Format("cbo_nivel_{0}", nivel.Nivel),
                    Width = widthControl,
                    WidthLista = 250,
                    OcultarTrigger = true,
                    WidthEtiquetaDerecha = horizontal ? widthEtiquetaDerecha : 0,
                    NumeroNivel = nivel.Nivel,
                    CampoMostrarPropiedad = "Clave",
                    EtiquetaDerechaPropiedad = horizontal ? "Nombre" : "",
                    AutoCargar = autocargar,
                    NombreEntidad = this.TipoNivel.ToString(),
                    Etiqueta = horizontal ? nivel.NombreEtiqueta : "",
                    EsHipervinculo = ultimoControl,
                    WidthEtiqueta = horizontal ? this.WidthEtiqueta : 0,
                    NavegaAutomatico = false,
                    TextoAyuda = string.Format("Clave del Nivel ({0} dígitos)", nivel.NumeroDigitos)+ (this.TipoNivel == enumTipoNivelControlControl.ControlNivelCuentasContables ? ". Teclee F2 Para Desplegar la lista de las Cuentas." : "")+" Teclee F9 para Recargar el Control de Nivel. "
                };
                // In Escritura the combos are marked as key fields.
                cbo.EsClave = ((this.Modalidad).Equals(enumModalidad.Escritura) ? true : false);
                // The next level's ControlAnterior will be this combo, chaining back-navigation
                // level by level.
                controlAnt = cbo;
                // The first combo created is the first editor of the control and forwards
                // OnControlAtras; later combos are shifted 10 pixels left so the keys sit closer
                // together.
                if (numeroControl == 0)
                {
                    cbo.EsPrimerControlEditor = true;
                    cbo.OnControlAtras += new EventHandler((object s, EventArgs a) => {
                        if (this.OnControlAtras != null)
                        {
                            this.OnControlAtras(cbo, new EventArgs());
                        }
                    });
                }
                else
                {
                    cbo.Margin = new Thickness(cbo.Margin.Left - 10, cbo.Margin.Top, cbo.Margin.Right, cbo.Margin.Bottom);
                }
                // After level 1 reloads itself, record whether it has items and raise
                // TerminoRecargarPrimerNivel.
                cbo.DespuesDeRecargar += new EventHandler((object s, EventArgs a) => {
                    if (cbo.Name == "cbo_nivel_1")
                    {
                        this._tieneRegistros = ((dynamic)cbo.ItemsSource).Count > 0;
                        if (this.TerminoRecargarPrimerNivel != null)
                        {
                            this.TerminoRecargarPrimerNivel(this, new EventArgs());
                        }
                    }
                });
                numeroControl++;
                // Requests the LineaImpresion property as each item's extra value when the combo
                // reloads itself.
                cbo.PropiedadesExtras = "LineaImpresion";
                cbo.ElementoSeleccionado += new EventHandler(this.cbo_ElementoSeleccionado);
                cbo.ComboText_KeyDown += new EventHandler<KeyEventArgs>(this.cbo_ComboText_KeyDown);
                cbo.ComboText_KeyUp += new EventHandler<KeyEventArgs>(this.cbo_ComboText_KeyUp);
                // Accounting combos do not open their list automatically; the help text tells the
                // user to press F2 instead.
                cbo.DesplegarLista = (this.TipoNivel == enumTipoNivelControlControl.ControlNivelCuentasContables) ? false : true;
                if (this.stpNivel != null && cbo != null && this.stpNivel.Children != null) 
                {
                    // Any exception from adding the combo to the panel is caught and ignored,
                    // leaving that level out of stpNivel.
                    try
                    {                         
                        this.stpNivel.Children.Add(cbo);
                    }
                    catch { }
                }
                // Links ControlSiguiente back to the last combo through reflection, so that
                // control needs a ControlAnterior property.
                if (this.ControlSiguiente != null)
                {
                    if (nivel.Nivel.Equals(_estructuraNivel.NombresNiveles.Length))
                    {
                        this.ControlSiguiente.GetType().GetProperty("ControlAnterior").SetValue(this.ControlSiguiente, cbo, null);
                    }
                }
            }
            // Marks that the level combos exist.
            this._cargoContenido = true;
        }

        public void ReiniciarEstructura(EventHandler callback = null, int idLineaSeleccionar = 0)
        {
            // Old combos are removed before rebuilding, so the new ones do not join the old ones
            // in stpNivel.
            this.stpNivel.Children.Clear();
            this.Iniciar(callback, idLineaSeleccionar);
        }

        public ComboText ObtenerControlPorNivel(int nivel)
        {
            // Finds a combo by its "cbo_nivel_N" name, with N counted from 1; returns null when no
            // such level exists.
            return (ComboText)stpNivel.FindName(string.Format("cbo_nivel_{0}", nivel));
        }

        /// <summary>
        /// Sends focus to level 1, passing milisegundos to the combo's Foco. If level 1 has an
        /// empty list, PerdioFocoUltimoNivel is raised at once and focus moves to the next grid
        /// column, without the last-editor check used by ValidarEnviarFoco.
        /// </summary>
        public void Foco(int milisegundos = 150)
        {
            if (this.TotalNiveles > 0)
            {
                
                if (this.ObtenerControlPorNivel(1).ItemsSource != null)
                {
 
                    if (this.ObtenerControlPorNivel(1).ItemsSource.Cast<object>().Count() == 0)
                    {
                        if (this.PerdioFocoUltimoNivel != null)
                        {
                            this.PerdioFocoUltimoNivel(null, new EventArgs());
                        }
                        if (this.GridPadre.Columnas.Count > (this.NumeroEditorGrid + 1))
                        {
                            this.GridPadre.ObtenerControlColumna(this.NumeroEditorGrid + 1).Foco(1);
                        }
                    }
                    else
                    {
                        this.ObtenerControlPorNivel(1).Foco(milisegundos);
                    }
                }
                else
                {
                    this.ObtenerControlPorNivel(1).Foco(milisegundos);
                }
                
            }
        }

        public ComboText ObtenerControlFoco()
        {
            // Compares the focused element with each child of stpNivel and returns the matching
            // combo, or null when focus is elsewhere.
            object focoActual = FocusManager.GetFocusedElement();
            foreach (UIElement item in this.stpNivel.Children)
            {
                if (focoActual.Equals(item))
                {
                    return (ComboText)item;
                }
            }
            return null;
        }
    }
}
