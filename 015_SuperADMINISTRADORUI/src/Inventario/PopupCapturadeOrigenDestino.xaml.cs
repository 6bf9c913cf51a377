/*
 * Implements a popup that captures the origin/destination of an inventory movement, an optional
 * alternate one, the accounting branch and an agricultural activity, and returns the choice
 * through the CerroVentana event. The constructor stores the caller's preselected ids and mode
 * flags and switches to a compact layout when only one combo is needed. When the popup's request
 * manager reports the form complete, RecargarCombosSegunConfiguracion loads the branch combo. It
 * then fills one or two origin/destination combos with filters chosen from the flags and the
 * concept key, and restores the preselected values in the reload callbacks. The Proceed button
 * validates the required combos and calls CerrarVentana, which marks the close as accepted. The
 * Closed handler then builds a positional list whose length depends on the mode and raises
 * CerroVentana with that list as sender, or with -1 after an alert when the selection does not fit
 * the mode.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;


using SuperADMINISTRADOR.UI.Servicios;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupCapturadeOrigenDestino : VelleLio.Silverlight.Controls.Popup
    {
        #region Atributos y Propiedades

        /// <summary>
        /// Positional payload for CerroVentana subscribers; the Closed handler appends to it and
        /// then reuses it as the event's list, so the order of the Add calls there is the contract
        /// with the caller.
        /// </summary>
        List<object> _datos = new List<object>();

        /// <summary>
        /// Raised from the Closed handler with the result as the sender argument instead of this
        /// popup: a List&lt;object&gt; of captured values, or the boxed int -1 after the
        /// missing-origin alert is acknowledged.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// Becomes true only in CerrarVentana, after Proceed passed validation; any other close
        /// leaves it false, and the Closed handler then sends only branch and activity ids, or in
        /// two-destination mode raises nothing.
        /// </summary>
        bool _fueAceptar;
        /// <summary>
        /// Mode flags copied from the constructor arguments at the very end of construction;
        /// together with _claveConceptoEntradaSalida they decide which combos are shown, how they
        /// are filtered, which validations apply and which list layout is returned.
        /// </summary>
        bool _esAmbos = false;
        bool _manejaDosDestinos = false;
        bool _manejaDosOrigenes = false;
        /// <summary>
        /// When set, the activity combo is shown and required by Proceed, and the main combo's
        /// selection can fill it from the entry's Extra value.
        /// </summary>
        bool _manejaActividadPorDestino = false;

        /// <summary>
        /// Ids and observations chosen earlier by the caller; the reload callbacks write them back
        /// into the combos and text boxes, and an id of 0 means no preselection.
        /// </summary>
        private int _idOrigenDestino;
        private string _observacionesOD = string.Empty;
        private int _idOrigenDestinoAlterno;
        private string _observacionesODAlterno = string.Empty;
        /// <summary>
        /// Concept key that picks the filter set: with a single combo, keys below 100 load origins
        /// and the rest destinations; with two combos, 101 to 200 are handled as transfers and up
        /// to 100 as exits.
        /// </summary>
        private int _claveConceptoEntradaSalida;
        /// <summary>
        /// Branch to preselect in cboSucursal once it has loaded; 0 leaves the choice to the
        /// first-item fallback at the end of the reload method.
        /// </summary>
        private int _idSucursalContable;
        /// <summary>
        /// Activity to preselect in two-combo modes; it is assigned both before and after the
        /// origin/destination reloads are started.
        /// </summary>
        private int _idActividadAgricola;
        private int _idEmpresa;
        /// <summary>
        /// Comma-separated tipo-centro clave lists inserted verbatim inside an "in (...)" clause of
        /// the combo filters, so "1,4" yields Clave in (1,4); empty strings select the variants
        /// without that restriction.
        /// </summary>
        private string _tiposCCparaODPrincipal = "";
        private string _tiposCCparaODAlterno = "";
        private string _tiposCCparaODenCaptura = "";
        /// <summary>
        /// Hides the observation boxes, branch combo, activity combo and one label; Proceed still
        /// checks cboSucursal, which the reload method fills with its first item when nothing was
        /// preselected.
        /// </summary>
        private bool _ocultarControlesEnCapturadeDestinos;

        #endregion

        #region Constructor

        //Popup de Captura de Orgen - Destino - Especializado//
        public PopupCapturadeOrigenDestino(int idEmpresa, int idSucursal, int idOrigenDestino, string observacionesOrigenDestino,
            int idOrigenDestinoAlterno, string observacionesOrigenDestinoAlterno, int claveConceptoEntradaSalida, bool esAmbosOD = false, int idSucursalContable = 0,
            bool manejaDosDestinos = false, bool manejaActividadPorDestino = false, int idActividadAgricola = 0, bool manejaDosOrigenes = false,
            string tiposCCparaODPrincipal = "", string tiposCCparaODAlterno = "",string tiposCCparaODenCaptura = "",
            bool ocultarControlesEnCapturadeDestinos = false)
        {
            //Incializacion de los componentes Graficos//
            InitializeComponent();
            // The company id is kept for RecargarCombosSegunConfiguracion, where it filters the
            // branch combo; the constructor itself loads no data.
            _idEmpresa = idEmpresa;

            // The Closed handler, not the Proceed button, reports the result, so every way of
            // closing the popup passes through it.
            this.Closed += new EventHandler(PopupCapturadeOrigenDestino_Closed);
            // Selecting an entry in either combo may copy an activity id from the entry's Extra
            // value into cboActividadAgricola.
            cboOrigenDestino.ElementoSeleccionado += new EventHandler(cboOrigenDestino_ElementoSeleccionado);
            cboOrigenDestinoAlterno.ElementoSeleccionado += new EventHandler(cboOrigenDestinoAlterno_ElementoSeleccionado);

            // Loading is deferred to the request manager's FormComplete event; the handler reads
            // the mode fields when it runs, so it sees the flags assigned at the end of this
            // constructor.
            base.PopupBase.RequestManager.FormComplete += delegate(object s, EventArgs a) { RecargarCombosSegunConfiguracion(); };
            // Checks run in order and stop at the first failure, showing an alert whose
            // acknowledgement moves focus to the offending combo; only when every check passes
            // does CerrarVentana mark the close as accepted.
            btnProceder.Boton_Click += delegate(object s, EventArgs a) { 
                
                #region Validaciones
                
                // The main combo is mandatory unless two destinations are handled, where either
                // combo may be left empty.
                if (cboOrigenDestino.SelectedId == 0 && !_manejaDosDestinos)
                { 
                   
                           VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe indicar el Origen/Destino", VelleLio.Silverlight.Controls.enumTipoAlerta.AccionIncompleta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                               delegate(object ss, EventArgs aa) { 
                                                        cboOrigenDestino.Foco(0);                                
                   });
                   return;
                }  

                // The alternate is mandatory only in combined mode; with two destinations it stays
                // optional.
                if (cboOrigenDestinoAlterno.SelectedId == 0 && _esAmbos && !_manejaDosDestinos)
                {
                   
                           VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe indicar el Origen/Destino Alterno", VelleLio.Silverlight.Controls.enumTipoAlerta.AccionIncompleta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                               delegate(object ss, EventArgs aa) {
                                                       cboOrigenDestinoAlterno.Foco(0);                                
                   });
                   return;
                }

                // A branch is required whatever the flags, including when the branch combo is
                // hidden.
                if (cboSucursal.SelectedId == 0)
                {

                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe indicar la sucursal que afecta contablemente", VelleLio.Silverlight.Controls.enumTipoAlerta.AccionIncompleta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                        delegate(object ss, EventArgs aa)
                        {
                            cboSucursal.Foco(0);
                        });
                    return;
                }

                // The activity is required only when the activity-per-destination option is on.
                if (cboActividadAgricola.SelectedId == 0 && _manejaActividadPorDestino)
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe indicar la Actividad correspondiente al Movimiento", VelleLio.Silverlight.Controls.enumTipoAlerta.AccionIncompleta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                        delegate(object ss, EventArgs aa)
                        {
                            cboActividadAgricola.Foco(0);
                        });
                    return;
                }
                
                #endregion

                CerrarVentana();
            
            };
            // Made visible here, but the hide option below collapses it again when both options
            // are set.
            if (manejaActividadPorDestino)
                cboActividadAgricola.Visibility = System.Windows.Visibility.Visible;


            // Kept for the reload callbacks, which restore these values only after the combos have
            // been filled.
            _idOrigenDestino = idOrigenDestino;
            _observacionesOD = observacionesOrigenDestino;
            _idOrigenDestinoAlterno = idOrigenDestinoAlterno;
            _observacionesODAlterno = observacionesOrigenDestinoAlterno;
            _claveConceptoEntradaSalida = claveConceptoEntradaSalida; 
            _idSucursalContable = idSucursalContable; 
            _idActividadAgricola = idActividadAgricola;
            _tiposCCparaODPrincipal = tiposCCparaODPrincipal;
            _tiposCCparaODAlterno = tiposCCparaODAlterno;
            _tiposCCparaODenCaptura = tiposCCparaODenCaptura;
            _ocultarControlesEnCapturadeDestinos = ocultarControlesEnCapturadeDestinos;
            //Ocultar Controles
            if (_ocultarControlesEnCapturadeDestinos)
            {
                txtObservaciones.Visibility = System.Windows.Visibility.Collapsed;
                txtObservacionesAlterno.Visibility = System.Windows.Visibility.Collapsed;
                cboSucursal.Visibility = System.Windows.Visibility.Collapsed;
                cboActividadAgricola.Visibility = System.Windows.Visibility.Collapsed;
                etiqueta4.Visibility = System.Windows.Visibility.Collapsed;
            }

            //Si el bit de Esambos y el de manejaDosDestinos estan en falso entonces los controles de Destino(alterno, observaciones
            //y combo de los mismos son escondidos)

            if (esAmbosOD == false && manejaDosDestinos == false)
            {
                // With neither combined nor two-destination mode, the alternate fieldset, combo
                // and observations are hidden and the window (height 180), root grid and remaining
                // controls are moved into a compact layout.
                fsOrigenDestinoAlterno.Visibility = System.Windows.Visibility.Collapsed;
                cboOrigenDestinoAlterno.Visibility = System.Windows.Visibility.Collapsed;
                txtObservacionesAlterno.Visibility = System.Windows.Visibility.Collapsed;                
                base.Height = 180;
                LayoutRoot.Height = 124;
                btnProceder.Margin = new Thickness(364, 87, 0, 0);
                cboOrigenDestino.Margin = new Thickness(0, 18, 0, 90);
                cboSucursal.Margin = new Thickness(41, 94, 0, 0);
                etiqueta4.Margin = new Thickness(15, 78, 0, 0);
                txtObservaciones.Margin = new Thickness(0, 35, 18, 52);
                // The alternate is not required in single mode; combined mode marks it required in
                // the branch below.
                cboOrigenDestinoAlterno.EsObligatorio = false;

                
                InitializeComponent();

            }
            else if (esAmbosOD)
            {
                cboOrigenDestinoAlterno.EsObligatorio = true;
            }

            // The flags are assigned last; the Proceed, FormComplete and Closed handlers read them
            // only when they run, after construction.
            _esAmbos = esAmbosOD;
            _manejaDosDestinos = manejaDosDestinos;
            _manejaDosOrigenes = manejaDosOrigenes;
            _manejaActividadPorDestino = manejaActividadPorDestino;
        }

        #endregion

        #region Eventos controles

        void cboOrigenDestinoAlterno_ElementoSeleccionado(object sender, EventArgs e)
        {
            // When the selected entry carries an Extra value, it is parsed as an int and used as
            // the activity id, with no flag check for this combo; int.Parse throws FormatException
            // on non-numeric text.
            if (!string.IsNullOrEmpty((cboOrigenDestinoAlterno.SelectedItem as ConsultaGenerica).Extra))
            {
                cboActividadAgricola.SelectedId = int.Parse((cboOrigenDestinoAlterno.SelectedItem as ConsultaGenerica).Extra.ToString());
            }
        }

        void cboOrigenDestino_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the generic catalog screen for the OrigenDestino entity, bound to
            // cboOrigenDestino.
            ServiciosCatalogoGenerico.MostrarCatalogo(typeof(SuperADMINISTRADOR.UI.Core.OrigenDestino),cboOrigenDestino);

        }

        void cboOrigenDestino_ElementoSeleccionado(object sender, EventArgs e)
        {           
            if (cboOrigenDestino.SelectedId != 0)
            {
                // The main combo fills the activity only in single-destination activity mode, and
                // only then is focus moved to the observations; with two destinations the
                // alternate's handler is the one that copies an activity.
                if (_manejaActividadPorDestino && !_manejaDosDestinos)
                {
                    if (!string.IsNullOrEmpty((cboOrigenDestino.SelectedItem as ConsultaGenerica).Extra))
                    {
                        cboActividadAgricola.SelectedId = int.Parse((cboOrigenDestino.SelectedItem as ConsultaGenerica).Extra.ToString());
                        txtObservaciones.Foco(100);
                    }
                }
            }
        }

        #endregion

        #region Eventos

        void PopupCapturadeOrigenDestino_Closed(object sender, EventArgs e)
        {
            EventHandler handlerSeleccionaMas = null;
            // Combined or two-destination mode with both combos filled. An accepted close sends
            // nine values: origin id, observations, alternate id, alternate observations, origin
            // name, alternate name, activity name (or a single space), branch id and activity id;
            // other closes send just the last two.
            if (cboOrigenDestino.SelectedId != 0 && cboOrigenDestinoAlterno.SelectedId != 0)
            {
                if (_esAmbos || _manejaDosDestinos)
                {
                    if (CerroVentana != null)
                    {
                        //Lista que envia los parametros
                        List<object> lista = new List<object>();

                        if (_fueAceptar && cboOrigenDestino.SelectedId != 0)
                        {
                            _datos.Add(cboOrigenDestino.SelectedId);
                            _datos.Add(txtObservaciones.Text);

                            if (_esAmbos || _manejaDosDestinos)
                            {
                                _datos.Add(cboOrigenDestinoAlterno.SelectedId);
                                _datos.Add(txtObservacionesAlterno.Text);
                                _datos.Add((cboOrigenDestino.SelectedItem as ConsultaGenerica).Nombre);
                                _datos.Add((cboOrigenDestinoAlterno.SelectedItem as ConsultaGenerica).Nombre);

                                if (_manejaActividadPorDestino)
                                {
                                    // The name is read from the selected activity item; in this
                                    // mode Proceed has already required an activity to be chosen.
                                    _datos.Add((cboActividadAgricola.SelectedItem as ConsultaGenerica).Nombre);
                                }
                                else
                                {
                                    _datos.Add(" ");
                                }
                            }
                            // From here the list and _datos are the same object, so the branch and
                            // activity ids below are appended to _datos too.
                            lista = _datos;
                        }

                        // Appended on accepted and non-accepted closes alike, so callers can tell
                        // them apart by length: 9 versus 2.
                        lista.Add(cboSucursal.SelectedId);
                        lista.Add(cboActividadAgricola.SelectedId);

                        // Subscribers receive the list as the sender argument, with empty
                        // EventArgs.
                        CerroVentana(lista, new EventArgs());
                    }
                    else
                    {
                        CerroVentana(null, new EventArgs());
                    }
                    return;
                }
            }

            // Reached with exactly one combo filled. In two-destination mode an accepted close
            // sends six values: origin id and observations, alternate id and observations (0 for
            // the empty combo), branch id, and activity id or 0; a non-accepted close raises
            // nothing.
            if (cboOrigenDestino.SelectedId != 0 || cboOrigenDestinoAlterno.SelectedId != 0)
            {
                if (_manejaDosDestinos)
                {
                    if (CerroVentana != null)
                    {
                        //Lista que envia los parametros
                        List<object> lista = new List<object>();

                        if (_fueAceptar)
                        {
                            _datos.Add(cboOrigenDestino.SelectedId);
                            _datos.Add(txtObservaciones.Text);

                         
                            _datos.Add(cboOrigenDestinoAlterno.SelectedId);
                            _datos.Add(txtObservacionesAlterno.Text);
         
                            lista = _datos;
                            lista.Add(cboSucursal.SelectedId);
                            if (_manejaActividadPorDestino)
                                lista.Add(cboActividadAgricola.SelectedId);
                            else 
                                lista.Add(0);
                            CerroVentana(lista, new EventArgs());
                        }
                    }
                    else
                    {
                        CerroVentana(null, new EventArgs());
                    }
                    return;
                }
            }

            // Single-combo mode with only the main combo filled. An accepted close sends origin
            // id, observations, branch id and activity id (0 without activity mode); other closes
            // send only the last two. The alternate block below adds nothing here because both
            // flags are false.
            if (cboOrigenDestino.SelectedId != 0 && cboOrigenDestinoAlterno.SelectedId == 0 && !_esAmbos && !_manejaDosDestinos)
            {
                if (CerroVentana != null)
                {
                    //Lista que envia los parametros
                    List<object> lista = new List<object>();

                    if (_fueAceptar && cboOrigenDestino.SelectedId != 0)
                    {
                        _datos.Add(cboOrigenDestino.SelectedId);
                        _datos.Add(txtObservaciones.Text);

                        if (_esAmbos || _manejaDosDestinos)
                        {
                            _datos.Add(cboOrigenDestinoAlterno.SelectedId);
                            _datos.Add(txtObservacionesAlterno.Text);
                        }
                        lista = _datos;
                    }

                    lista.Add(cboSucursal.SelectedId);
                    if (_manejaActividadPorDestino)
                        lista.Add(cboActividadAgricola.SelectedId);
                    else
                        lista.Add(0);
                    CerroVentana(lista, new EventArgs());
                }
                else
                {
                    CerroVentana(null, new EventArgs());
                }
                return;
            }

            // Any other combination, such as nothing selected, or combined mode with only one side
            // filled, shows an alert; on acknowledgement focus returns to the main combo and
            // CerroVentana is raised with -1 as sender, after the popup has already closed.
            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar el Origen/Destino", VelleLio.Silverlight.Controls.enumTipoAlerta.AccionIncompleta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                      handlerSeleccionaMas = delegate(object ss, EventArgs pp)
                      {                               
                          cboOrigenDestino.Foco(0);
                          CerroVentana(-1, new EventArgs());
                      });
        }

        #endregion

        #region Metodos auxiliares

        private void RecargarCombosSegunConfiguracion()
        {
            // The busy indicator is raised once and cleared by the reload callbacks; the branch
            // callback clears it too, so it can drop before the origin/destination combos finish.
            busy_configuracion_emision.IsBusy = true;
            // Branches are filtered to the constructor's company, and the preselected branch is
            // applied inside the callback, after the items have loaded.
            cboSucursal.Recargar("entidad.Empresa.Id = " + _idEmpresa.ToString(),
                new EventHandler(
                    delegate(object s, EventArgs a)
                    {
                        busy_configuracion_emision.IsBusy = false;
                        if (_idSucursalContable != 0)
                            cboSucursal.SelectedId = _idSucursalContable;
                    })
                    , null, "0");

            // Single-combo mode: a key below 100, e.g. 50, loads origins (TipoOrigenDestino 1 or
            // 3); any other key, e.g. 100 or 150, goes to the destination branch (2 or 3).
            if (_esAmbos == false && _manejaDosDestinos == false)
            {
                if (_claveConceptoEntradaSalida < 100)
                {
                    Titulo = "Captura Origenes y Destinos - [ORIGEN]";
                    //Combo Normal
                    cboOrigenDestino.Etiqueta = "Seleccione Origen";
                    fsOrigenDestino.Etiqueta = "Origen del Movimiento";

                    // The preselected id and observations are applied inside the callback, so they
                    // are set after the items have been loaded.
                    cboOrigenDestino.Recargar("entidad.TipoOrigenDestino = 1 or entidad.TipoOrigenDestino = 3 ",
                        new EventHandler(
                            delegate(object s, EventArgs a)
                            {
                                busy_configuracion_emision.IsBusy = false;

                                cboOrigenDestino.Foco(100);
                                if (_idOrigenDestino != 0)
                                {
                                    cboOrigenDestino.SelectedId = _idOrigenDestino;
                                    txtObservaciones.Text = _observacionesOD;
                                }
                            })
                            , null, "0");
                }
                else if (_manejaDosDestinos )
                {
                    Titulo = "Captura Origenes y Destinos - [DESTINO]";
                    //Combo Normal
                    cboOrigenDestino.Etiqueta = "Seleccione Destino";
                    fsOrigenDestino.Etiqueta = "Destino del Movimiento";

                    cboOrigenDestino.Recargar("entidad.TipoOrigenDestino = 2 or entidad.TipoOrigenDestino = 3",
                        new EventHandler(
                            delegate(object s, EventArgs a)
                            {
                                busy_configuracion_emision.IsBusy = false;

                                cboOrigenDestino.Foco(100);
                                if (_idOrigenDestino != 0)
                                {
                                    cboOrigenDestino.SelectedId = _idOrigenDestino;
                                    txtObservaciones.Text = _observacionesOD;
                                }
                                cboOrigenDestino.Foco(100);
                            })
                            , null, "0");
                    cboOrigenDestino.Foco(100);
                }
                else
                {
                    Titulo = "Captura Origenes y Destinos - [DESTINO]";
                    //Combo Normal
                    cboOrigenDestino.Etiqueta = "Seleccione Destino";
                    fsOrigenDestino.Etiqueta = "Destino del Movimiento";
                    // Actividad.Id is requested as an extra property here and in the reload call;
                    // the selection handlers parse an entry's Extra as an activity id.
                    cboOrigenDestino.PropiedadesExtras = "Actividad.Id";
                    string where = " ";
                    // The tipo-centro restriction is added only when both the capture list and the
                    // principal list are non-empty; e.g. principal "1,4" with capture "4" keeps
                    // clave 4 only. Either way, only entries with NoMostrar = 0 are kept.
                    if (!string.IsNullOrEmpty(_tiposCCparaODenCaptura) && !string.IsNullOrEmpty(_tiposCCparaODPrincipal))
                    {
                        where = " (entidad.TipoOrigenDestino = 2 or entidad.TipoOrigenDestino = 3 ) "
                                  + " and entidad.OrigenDestinoTipoCentro.Clave in (" + _tiposCCparaODPrincipal + ") "
                                  + (string.IsNullOrEmpty(_tiposCCparaODenCaptura) ? "" : " and entidad.OrigenDestinoTipoCentro.Clave in (" + _tiposCCparaODenCaptura + ") ")
                                  + " and entidad.NoMostrar = 0 ";
                    }
                    else
                    {
                        where = " (entidad.TipoOrigenDestino = 2 or entidad.TipoOrigenDestino = 3 )  "
                              + " and entidad.NoMostrar = 0 ";
                    }
                    cboOrigenDestino.Recargar(where,
                        new EventHandler(
                            delegate(object s, EventArgs a)
                            {
                                busy_configuracion_emision.IsBusy = false;

                                cboOrigenDestino.Foco(800);
                                if (_idOrigenDestino != 0)
                                {
                                    cboOrigenDestino.SelectedId = _idOrigenDestino;
                                    txtObservaciones.Text = _observacionesOD;
                                }
                                cboOrigenDestino.Foco(800);
                            })
                            , busy_configuracion_emision, "Actividad.Id");
                    cboOrigenDestino.Foco(800);
                }
            }
            else if (_manejaDosDestinos || _manejaDosOrigenes)
            {
                //Traspasos
                if (_claveConceptoEntradaSalida > 100 && _claveConceptoEntradaSalida < 201)
                {
                    // Two-combo mode with two destinations or two origins. Keys 101 to 200 are
                    // transfers, keys up to 100 are exits, and keys above 200 reload neither combo
                    // and only preselect the activity.
                    if (_idActividadAgricola != 0)
                    {
                        cboActividadAgricola.SelectedId = _idActividadAgricola;
                    }
                    //Combo Normal
                    if (!string.IsNullOrEmpty(_tiposCCparaODPrincipal) && !string.IsNullOrEmpty(_tiposCCparaODAlterno))
                    {
                        // With both lists, the main combo is filtered by the principal list and
                        // the alternate by the alternate list, both also by the capture list when
                        // it is non-empty; e.g. principal "1" and alternate "2" split destinations
                        // by those claves.
                        Titulo = "Captura Destinos - ";

                        cboOrigenDestino.Etiqueta = "Seleccione Dest.";
                        cboOrigenDestinoAlterno.Etiqueta = "Selecc. Alterno";
                        fsOrigenDestino.Etiqueta = "Orig/Dest. del Movimiento";
                        fsOrigenDestinoAlterno.Etiqueta = "Orig/Dest. Alterno del Movimiento";
                        cboOrigenDestino.PropiedadesExtras = "Actividad.Id";
                        // The alternate reload starts in the main reload's callback, and
                        // preselected values are restored only in the innermost callback, after
                        // both combos have loaded.
                        cboOrigenDestino.Recargar(" (entidad.TipoOrigenDestino = 2 or entidad.TipoOrigenDestino = 3 ) "
                                  + " and entidad.OrigenDestinoTipoCentro.Clave in (" + _tiposCCparaODPrincipal + ") "
                                  + (string.IsNullOrEmpty(_tiposCCparaODenCaptura) ? "" : " and entidad.OrigenDestinoTipoCentro.Clave in (" + _tiposCCparaODenCaptura + ") ")
                                  + " and entidad.NoMostrar = 0 ", new EventHandler(
                        (s, a) =>
                        {
                            cboOrigenDestinoAlterno.PropiedadesExtras = "Actividad.Id";
                            cboOrigenDestinoAlterno.Recargar(" (entidad.TipoOrigenDestino = 2 or entidad.TipoOrigenDestino = 3 ) "+
                                "and entidad.OrigenDestinoTipoCentro.Clave  in ("+_tiposCCparaODAlterno+")  " +
                                (string.IsNullOrEmpty(_tiposCCparaODenCaptura) ? "" : " and entidad.OrigenDestinoTipoCentro.Clave in (" + _tiposCCparaODenCaptura + ") ")
                                +"  and entidad.NoMostrar = 0 ", new EventHandler(
                                (ss, aa) =>
                                {
                                    busy_configuracion_emision.IsBusy = false;
                                    cboOrigenDestino.Foco(100);
                                    if (_idOrigenDestino != 0)
                                    {
                                        cboOrigenDestino.SelectedId = _idOrigenDestino;
                                        txtObservaciones.Text = _observacionesOD;
                                    }
                                    if (_idOrigenDestinoAlterno != 0)
                                    {
                                        cboOrigenDestinoAlterno.SelectedId = _idOrigenDestinoAlterno;
                                        txtObservacionesAlterno.Text = _observacionesODAlterno;
                                    }
                                }), busy_configuracion_emision, "Actividad.Id");
                        }), busy_configuracion_emision, "Actividad.Id");
                    }
                    else
                    {
                        // Without both lists, the main combo, labelled for maquinaria, gets
                        // destinations whose clave is not 2, and the alternate, labelled for
                        // lotes, those whose clave is 2.
                        Titulo = "Captura Destinos - [MAQUINARIA y LOTES]";
                        //Combo Normal
                        cboOrigenDestino.Etiqueta = "Seleccione Maq.";
                        cboOrigenDestinoAlterno.Etiqueta = "Seleccione Lotes";
                        fsOrigenDestino.Etiqueta = "Maquinaria del Movimiento";
                        fsOrigenDestinoAlterno.Etiqueta = "Lotes del Movimiento";

                        cboOrigenDestino.Recargar(" (entidad.TipoOrigenDestino = 2 or entidad.TipoOrigenDestino = 3 )  "+
                            "and entidad.OrigenDestinoTipoCentro.Clave <> 2 "+
                            "and entidad.NoMostrar = 0 ", new EventHandler(
                        (s, a) =>
                        {
                            cboOrigenDestinoAlterno.Recargar(" (entidad.TipoOrigenDestino = 2 or entidad.TipoOrigenDestino = 3 ) "+
                                "and entidad.OrigenDestinoTipoCentro.Clave = 2   "+
                                "and entidad.NoMostrar = 0 ", new EventHandler(
                                (ss, aa) =>
                                {
                                    busy_configuracion_emision.IsBusy = false;
                                    cboOrigenDestino.Foco(100);
                                    if (_idOrigenDestino != 0)
                                    {
                                        cboOrigenDestino.SelectedId = _idOrigenDestino;
                                        txtObservaciones.Text = _observacionesOD;
                                    }
                                    if (_idOrigenDestinoAlterno != 0)
                                    {
                                        cboOrigenDestinoAlterno.SelectedId = _idOrigenDestinoAlterno;
                                        txtObservacionesAlterno.Text = _observacionesODAlterno;
                                    }
                                }), null, "0");
                        }), null, "0");
                    }
                    
                    
                }

                // Exits use the same two variants as transfers; key 100 falls here and key 150 in
                // the block above, never both.
                if (_claveConceptoEntradaSalida < 101)
                {    //Salidas
                    if (_idActividadAgricola != 0)
                    {
                        cboActividadAgricola.SelectedId = _idActividadAgricola;
                    }
                    //Combo Normal
                    if (!string.IsNullOrEmpty(_tiposCCparaODPrincipal) && !string.IsNullOrEmpty(_tiposCCparaODAlterno))
                    {
                        // Same principal/alternate split by tipo-centro lists as for transfers,
                        // with the same chained reloads.
                        Titulo = "Captura Destinos - ";

                        cboOrigenDestino.Etiqueta = "Seleccione Dest.";
                        cboOrigenDestinoAlterno.Etiqueta = "Selecc. Alterno";
                        fsOrigenDestino.Etiqueta = "Orig/Dest. del Movimiento";
                        fsOrigenDestinoAlterno.Etiqueta = "Orig/Dest. Alterno del Movimiento";
                        cboOrigenDestino.PropiedadesExtras = "Actividad.Id";
                        cboOrigenDestino.Recargar(" (entidad.TipoOrigenDestino = 2 or entidad.TipoOrigenDestino = 3 ) "
                                  + " and entidad.OrigenDestinoTipoCentro.Clave in (" + _tiposCCparaODPrincipal + ") "
                                  + (string.IsNullOrEmpty(_tiposCCparaODenCaptura) ? "" : " and entidad.OrigenDestinoTipoCentro.Clave in (" + _tiposCCparaODenCaptura + ") ")
                                  + " and entidad.NoMostrar = 0 ", new EventHandler(
                        (s, a) =>
                        {
                            cboOrigenDestinoAlterno.PropiedadesExtras = "Actividad.Id";
                            cboOrigenDestinoAlterno.Recargar(" (entidad.TipoOrigenDestino = 2 or entidad.TipoOrigenDestino = 3 ) " +
                               "and entidad.OrigenDestinoTipoCentro.Clave  in (" + _tiposCCparaODAlterno + ")  " +
                                (string.IsNullOrEmpty(_tiposCCparaODenCaptura) ? "" : " and entidad.OrigenDestinoTipoCentro.Clave in (" + _tiposCCparaODenCaptura + ") ") +"  and entidad.NoMostrar = 0 ", new EventHandler(
                                (ss, aa) =>
                                {
                                    busy_configuracion_emision.IsBusy = false;
                                    cboOrigenDestino.Foco(100);
                                    if (_idOrigenDestino != 0)
                                    {
                                        cboOrigenDestino.SelectedId = _idOrigenDestino;
                                        txtObservaciones.Text = _observacionesOD;
                                    }
                                    if (_idOrigenDestinoAlterno != 0)
                                    {
                                        cboOrigenDestinoAlterno.SelectedId = _idOrigenDestinoAlterno;
                                        txtObservacionesAlterno.Text = _observacionesODAlterno;
                                    }
                                }), busy_configuracion_emision, "Actividad.Id");
                        }), busy_configuracion_emision, "Actividad.Id");
                    }
                    else
                    {
                        // Without both lists the same clave-2 split is used, labelled as origins.
                        Titulo = "Captura  Origen ";
                        //Combo Normal
                        cboOrigenDestino.Etiqueta = "Seleccione.";
                        cboOrigenDestinoAlterno.Etiqueta = "Seleccione Alterno.";
                        fsOrigenDestino.Etiqueta = "Origen del Movimiento";
                        fsOrigenDestinoAlterno.Etiqueta = "Origen Alterno del Movimiento ";

                        cboOrigenDestino.Recargar(" (entidad.TipoOrigenDestino = 2 or entidad.TipoOrigenDestino = 3 )  " +
                            "and entidad.OrigenDestinoTipoCentro.Clave <> 2 " +
                            "and entidad.NoMostrar = 0 ", new EventHandler(
                        (s, a) =>
                        {
                            cboOrigenDestinoAlterno.Recargar(" (entidad.TipoOrigenDestino = 2 or entidad.TipoOrigenDestino = 3 ) " +
                                "and entidad.OrigenDestinoTipoCentro.Clave = 2   " +
                                "and entidad.NoMostrar = 0 ", new EventHandler(
                                (ss, aa) =>
                                {
                                    busy_configuracion_emision.IsBusy = false;
                                    cboOrigenDestino.Foco(100);
                                    if (_idOrigenDestino != 0)
                                    {
                                        cboOrigenDestino.SelectedId = _idOrigenDestino;
                                        txtObservaciones.Text = _observacionesOD;
                                    }
                                    if (_idOrigenDestinoAlterno != 0)
                                    {
                                        cboOrigenDestinoAlterno.SelectedId = _idOrigenDestinoAlterno;
                                        txtObservacionesAlterno.Text = _observacionesODAlterno;
                                    }
                                }), null, "0");
                        }), null, "0");
                    }

                   
                }
                // Set again after the reloads are started, which also covers keys above 200 where
                // no combo is reloaded.
                if (_idActividadAgricola != 0)
                {
                    cboActividadAgricola.SelectedId = _idActividadAgricola;
                }
            }
            else if (_manejaDosOrigenes)
            {
                if (_claveConceptoEntradaSalida < 101 || _claveConceptoEntradaSalida == 201)
                {
                    if (_idActividadAgricola != 0)
                    {
                        cboActividadAgricola.SelectedId = _idActividadAgricola;
                    }
                    Titulo = "Captura  Origen ";
                            //Combo Normal
                            cboOrigenDestino.Etiqueta = "Seleccione.";
                            cboOrigenDestinoAlterno.Etiqueta = "Seleccione.";
                            fsOrigenDestino.Etiqueta = "Origen del Movimiento";
                            fsOrigenDestinoAlterno.Etiqueta = "Origen del Movimiento";

                            cboOrigenDestino.Recargar(" (entidad.TipoOrigenDestino = 2 or entidad.TipoOrigenDestino = 3 )  " +
                                "and entidad.OrigenDestinoTipoCentro.Clave <> 2 " +
                                "and entidad.NoMostrar = 0 ", new EventHandler(
                            (s, a) =>
                            {
                                cboOrigenDestinoAlterno.Recargar(" (entidad.TipoOrigenDestino = 2 or entidad.TipoOrigenDestino = 3 ) " +
                                    "and entidad.OrigenDestinoTipoCentro.Clave = 2   " +
                                    "and entidad.NoMostrar = 0 ", new EventHandler(
                                    (ss, aa) =>
                                    {
                                        busy_configuracion_emision.IsBusy = false;
                                        cboOrigenDestino.Foco(100);
                                        if (_idOrigenDestino != 0)
                                        {
                                            cboOrigenDestino.SelectedId = _idOrigenDestino;
                                            txtObservaciones.Text = _observacionesOD;
                                        }
                                        if (_idOrigenDestinoAlterno != 0)
                                        {
                                            cboOrigenDestinoAlterno.SelectedId = _idOrigenDestinoAlterno;
                                            txtObservacionesAlterno.Text = _observacionesODAlterno;
                                        }
                                    }), null, "0");
                            }), null, "0");
                }

                if (_idActividadAgricola != 0)
                {
                    cboActividadAgricola.SelectedId = _idActividadAgricola;
                }
            }
            else
            {
                // Combined mode without the two-destination and two-origin flags: the main combo
                // lists origins (TipoOrigenDestino 1 or 3) and the alternate lists destinations (2
                // or 3), loaded one after the other.
                Titulo = "Captura Origenes y Destinos - [ORIGEN y DESTINO]";

                //Combos Dobles
                cboOrigenDestino.Etiqueta = "Seleccione Origen";
                cboOrigenDestinoAlterno.Etiqueta = "Seleccione Destino";
                fsOrigenDestino.Etiqueta = "Origen del Movimiento";
                fsOrigenDestinoAlterno.Etiqueta = "Destino del Movimiento";

                cboOrigenDestino.Recargar("entidad.TipoOrigenDestino = 1 or entidad.TipoOrigenDestino = 3 ", new EventHandler(
                        (s, a) =>
                        {
                            cboOrigenDestinoAlterno.Recargar("entidad.TipoOrigenDestino = 2 or entidad.TipoOrigenDestino = 3 ", new EventHandler(
                                (ss, aa) =>
                                {
                                    // Runs only after both combos have loaded, so the preselected
                                    // origin and destination can be applied to filled lists.
                                    busy_configuracion_emision.IsBusy = false;
                                    cboOrigenDestino.Foco(100);
                                    if (_idOrigenDestino != 0)
                                    {
                                        cboOrigenDestino.SelectedId = _idOrigenDestino;
                                        txtObservaciones.Text = _observacionesOD;
                                    }
                                    if (_idOrigenDestinoAlterno != 0)
                                    {
                                        cboOrigenDestinoAlterno.SelectedId = _idOrigenDestinoAlterno;
                                        txtObservacionesAlterno.Text = _observacionesODAlterno;
                                    }
                                }), null, "0");
                        }), null, "0");
            }

            //Si en combo de SUCURSALES está vacio, le asignamos el primer registro
            if (cboSucursal.SelectedId == 0)
            {
                // Runs right after the reloads are issued, not in their callbacks; when no branch
                // is selected at that point the first item is picked, which lets the Proceed check
                // on cboSucursal succeed when the combo is hidden.
                cboSucursal.SeleccionarPrimerItem();
                cboOrigenDestino.Foco(120);
            }

            cboOrigenDestino.Foco(800);
        }

        private void CerrarVentana()
        {
            // The flag must be set before Close so that the Closed handler, subscribed in the
            // constructor, treats this close as accepted and sends the captured values.
            _fueAceptar = true;
            this.Close();
        }

        #endregion
    }
}
