/*
 * Edits a company's chart of accounting accounts, where each account sits at a level shown and
 * chosen through controlNivelCuentasContables. The constructor wires cascading classification
 * combos (state, rubro, subrubro, subsubrubro) and popup catalog editors. Loaded hooks the host
 * page's toolbar and request manager. Pmanager loads and saves CuentaContable entities: its
 * ResultadoBusqueda handler picks the company, rebuilds the level control when _recargar or
 * _soloPrimeraVez ask for it, then AsignarResultadoBusqueda binds the account to LayoutRoot_Fuente
 * and refills the dependent combos. ObtenerUltimaEntidad reloads the company's account after
 * deletes, undo and popups, and AntesGrabarEntidad resolves Id and Padre from the level control
 * before saving.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Reflection;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Core;
using System.Text.RegularExpressions;
using System.Windows.Media.Imaging;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class CatalogoCuentasContables : PaginaBase
    {
        #region Privadas
        /// <summary>
        /// True until the first Loaded run; the Loaded handler only wires toolbar, level control
        /// and combo items while it is true, so a second Loaded adds no duplicate handlers or combo
        /// items.
        /// </summary>
        private bool cargandoForma = true;
        /// <summary>
        /// Reentrancy guard for the level text box: assigning Valor inside its TextChanged handler
        /// raises that handler again, and this flag turns the nested call into a no-op.
        /// </summary>
        private bool _aplicandoTextChanged;
        /// <summary>
        /// Id handed to Pmanager.ObtenerEntidad by ObtenerUltimaEntidad. It comes from the
        /// constructor, is set to the parent level's id before a delete, and is reset to 0 in the
        /// load callback so later loads are not pinned to it.
        /// </summary>
        private int _idEntidad;

        /// <summary>
        /// Main page given to the constructor; read through the Principal property for permissions
        /// and passed to the print popup.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal _principal;

        /// <summary>
        /// When true, the next search result rebuilds the level control even if the company did not
        /// change. The generic search and ObtenerUltimaEntidad's callback set it; a finished
        /// rebuild or leaving the search clears it.
        /// </summary>
        private bool _soloPrimeraVez;
        /// <summary>
        /// Asks the next search result to rebuild the level control. It is set after a save and
        /// when the loaded account's company differs from the combo, and cleared in
        /// AsignarResultadoBusqueda.
        /// </summary>
        private bool _recargar;
        #endregion
        #region Publicas
        public CatalogoCuentasContables(SuperADMINISTRADOR.UI.Home.Principal principal, int idEntidad = 0)
        {
            InitializeComponent();
            // Must run after InitializeComponent because it hands the named busy indicator from
            // the XAML to Pmanager.
            InicializarAP();
            Loaded += new RoutedEventHandler(CatalogoCuentasContables_Loaded);

            _aplicandoTextChanged = false;
            _soloPrimeraVez = true;

            _idEntidad = idEntidad;
            _principal = principal;
            #region Eventos
            // Choosing a state or balance reloads the rubro combo filtered by that
            // BalanceResultado Id, and focuses rubro only once the reload callback fires.
            cboEstado.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                cboRubro.Recargar(string.Format("entidad.BalanceResultado.Id={0}", cboEstado.SelectedId), (ss, aa) =>
                {
                    cboRubro.Foco(100);
                });
            });
            btnEliminarCuentas.MouseLeftButtonUp += (s, a) => EliminarCuentas();

            // The structure link is shown only to users whose permissions include
            // VerConfiguracion.
            lblPantallaEstructuraLineas.Visibility = (Principal.PermisosUsuario.VerConfiguracion ? Visibility.Visible : Visibility.Collapsed);

            lblPantallaEstructuraLineas.Hipervinculo_onClick += new EventHandler((s, a) =>
            {
                // The level structure belongs to a company, so without one selected the user is
                // alerted and sent back to the company combo.
                if (cboEmpresas.SelectedId == 0)
                    CajaAlerta.Mostrar("Debe seleccionar una Empresas."
                        , enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => cboEmpresas.Foco(100));
                else
                {
                    var ventana = new PopupEstructuraNivel(enumTipoNivel.Empresa, 0, cboEmpresas.SelectedId);
                    // When the structure popup closes, the last entity is reloaded so the form
                    // reflects any structure change.
                    ventana.CerrarEstructuraCodigos += (ss, aa) => ObtenerUltimaEntidad();
                    ventana.Show();
                }
            });

            cboEmpresas.Hipervinculo_onClick += new EventHandler((s, a) => PaginaPrincipal.AbrirPantalla("Empresas"));
            // Selecting a company rebuilds the level control filtered by that company, then
            // focuses the level-1 control once the rebuild has finished.
            cboEmpresas.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                RecargarControlNivel(cboEmpresas.SelectedId, (ss, aa) => controlNivelCuentasContables.ObtenerControlPorNivel(1).Foco(100));
            });
            cboRubro.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                // Rubro selection drives the subrubro list through the RubroTotal Id filter,
                // mirroring the state-to-rubro chain above.
                cboSubRubro.Recargar(string.Format("entidad.RubroTotal.Id={0}", cboRubro.SelectedId), (ss, aa) =>
                {
                    cboSubRubro.Foco(100);
                });
            });
            cboRubro.Hipervinculo_onClick += new EventHandler((s, a) =>
            {
                // The rubro editor lists rubros of one state, so a state must be chosen first;
                // otherwise an alert returns focus to cboEstado.
                if (cboEstado.SelectedId > 0)
                {
                    ListaColumnaGrid columnas = new ListaColumnaGrid();
                    // State Id 1 gets four columns, including the Resultado Ejercicio check and a
                    // 250-wide name. Any other state, e.g. Id 2, gets Clave, a 350-wide Nombre and
                    // Tipo only.
                    if (cboEstado.SelectedId == 1)
                        columnas = new ListaColumnaGrid
                        {
                            new ColumnaGrid { Unico = true, Encabezado = "Clave", TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", Longitud = 2, TipoDato = enumTipoDato.Entero, PropiedadMapeo = "Clave" },
                            new ColumnaGrid { Encabezado = "Nombre", TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, Longitud = 100, TextoObligatorio = "Debe de indicar el nombre.", TipoDato = enumTipoDato.Cadena, Width = 250, PropiedadMapeo = "Nombre" },
                            new ColumnaGrid { Encabezado = "Tipo", TipoEditor = enumTipoEditor.ComboTextSelectedId, Entidad = "TipoRubro", Longitud = 100, TipoDato = enumTipoDato.Cadena, Width = 100, PropiedadMapeo = "Tipo.Id", Render = "TipoNombre" },
                            new ColumnaGrid { Encabezado = "Resultado Ejercicio", TipoEditor = enumTipoEditor.Check, Width = 100, PropiedadMapeo = "AplicaResultadoEjercicio", Render = "AplicaResultadoEjercicioRender" },
                        };
                    else
                        columnas = new ListaColumnaGrid 
                        { 
                            new ColumnaGrid { Unico = true, Encabezado = "Clave", TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", Longitud = 2, TipoDato = enumTipoDato.Entero, PropiedadMapeo = "Clave" },
                            new ColumnaGrid { Encabezado = "Nombre", TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, Longitud = 100, TextoObligatorio = "Debe de indicar el nombre.", TipoDato = enumTipoDato.Cadena, Width = 350, PropiedadMapeo = "Nombre" },
                            new ColumnaGrid { Encabezado = "Tipo", TipoEditor = enumTipoEditor.ComboTextSelectedId, Entidad = "TipoRubro", Longitud = 100, TipoDato = enumTipoDato.Cadena, Width = 100, PropiedadMapeo = "Tipo.Id", Render = "TipoNombre" },
                        };

                    // Generic catalog editor tied to cboRubro, showing only rubros whose
                    // BalanceResultado matches the chosen state.
                    var _cat = new ctrlCatalogoGenerico(cboRubro)
                    {
                        Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) },
                        Titulo = "Contabilidad - Cuentas Contables - Rubros (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                        CampoOrdenar = "Clave",
                        Width = 574,
                        EtiquetaClave = "Rubro o Total",
                        EtiquetaTotales = "Rubros",
                        TituloReporte = "Rubros",
                        Filtro = string.Format("BalanceResultado.Id={0}", cboEstado.SelectedId),
                        TipoEntidad = typeof(RubroTotal),
                        TipoEntidadLista = typeof(ListaRubroTotal),
                        Columnas = columnas,
                    };
                    // When a row edit ends, the row is tied to the current state. If the Tipo
                    // combo (column index 2) has a selection, a TipoRubro carrying both its Id and
                    // Nombre is built for the row.
                    _cat.GridCaptura.FinEdicionRenglon += new EventHandler((ss, aa) =>
                    {
                        ((RubroTotal)_cat.GridCaptura.ItemSeleccionado).BalanceResultado = new BalanceResultado { Id = cboEstado.SelectedId };
                        ComboText combo = (ComboText)_cat.GridCaptura.ObtenerControlColumna(2);
                        if (combo.SelectedId > 0)
                            ((RubroTotal)_cat.GridCaptura.ItemSeleccionado).Tipo = new TipoRubro { Id = combo.SelectedId, Nombre = (string)combo.SelectedItem.Nombre };
                    });
                    // Handlers are attached before Show so the first edited row already gets them.
                    _cat.Show();
                }
                else
                    CajaAlerta.Mostrar("Debe indicar un Estado o Balance"
                        , enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => cboEstado.Foco(100));
            });
            // Subrubro selection reloads subsubrubros filtered by the subrubro Id, then focuses
            // that combo.
            cboSubRubro.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                cboSubsubRubro.Recargar(string.Format("entidad.Subrubrosubtotal.Id={0}", cboSubRubro.SelectedId), (ss, aa) =>
                {
                    cboSubsubRubro.Foco(100);
                });
            });
            cboSubRubro.Hipervinculo_onClick += new EventHandler((s, a) =>
            {
                // Subrubros hang from a rubro, so one must be selected; the column layout below
                // still follows the chosen state, not the rubro.
                if (cboRubro.SelectedId > 0)
                {
                    ListaColumnaGrid columnas = new ListaColumnaGrid();
                    if (cboEstado.SelectedId == 1)
                        columnas = new ListaColumnaGrid
                        {
                            new ColumnaGrid { Unico = true, Encabezado = "Clave", TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", Longitud = 2, TipoDato = enumTipoDato.Entero, PropiedadMapeo = "Clave" },
                            new ColumnaGrid { Unico = true, Encabezado = "Nombre", TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, Longitud = 100, TextoObligatorio = "Debe de indicar el nombre.", TipoDato = enumTipoDato.Cadena, Width = 370, PropiedadMapeo = "Nombre" },
                            new ColumnaGrid { Encabezado = "Resultado Ejercicio", TipoEditor = enumTipoEditor.Check, Width = 100, PropiedadMapeo = "AplicaResultadoEjercicio", Render = "AplicaResultadoEjercicioRender" },
                        };
                    else
                        columnas = new ListaColumnaGrid 
                        { 
                            new ColumnaGrid { Unico = true, Encabezado = "Clave", TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", Longitud = 2, TipoDato = enumTipoDato.Entero, PropiedadMapeo = "Clave" },
                            new ColumnaGrid { Unico = true, Encabezado = "Nombre", TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, Longitud = 100, TextoObligatorio = "Debe de indicar el nombre.", TipoDato = enumTipoDato.Cadena, Width = 470, PropiedadMapeo = "Nombre" },
                        };
                    ctrlCatalogoGenerico _cat = new ctrlCatalogoGenerico(cboSubRubro)
                    {
                        Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) },
                        Titulo = "Contabilidad - Cuentas Contables - Subrubros (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                        CampoOrdenar = "Clave",
                        Width = 574,
                        EtiquetaClave = "Subrubro",
                        EtiquetaTotales = "Subrubros",
                        TituloReporte = "Subrubros",
                        Filtro = string.Format("RubroTotal.Id={0}", cboRubro.SelectedId),
                        TipoEntidad = typeof(Subrubrosubtotal),
                        TipoEntidadLista = typeof(ListaSubrubrosubtotal),
                        Columnas = columnas,
                    };
                    // Each edited row is linked to the currently selected rubro through a
                    // RubroTotal holding only its Id.
                    _cat.GridCaptura.FinEdicionRenglon += new EventHandler((ss, aa) =>
                    {
                        ((Subrubrosubtotal)_cat.GridCaptura.ItemSeleccionado).RubroTotal = new RubroTotal { Id = cboRubro.SelectedId };
                    });
                    _cat.Show();
                }
                else
                    CajaAlerta.Mostrar("Debe indicar un Rubro"
                        , enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => cboRubro.Foco(100));
            });
            cboSubsubRubro.Hipervinculo_onClick += new EventHandler((s, a) =>
            {
                // Subsubrubros hang from a subrubro; without one the user is alerted and refocused
                // on cboSubRubro.
                if (cboSubRubro.SelectedId > 0)
                {
                    ListaColumnaGrid columnas = new ListaColumnaGrid();
                    if (cboEstado.SelectedId == 1)
                        columnas = new ListaColumnaGrid
                        {
                            new ColumnaGrid { Unico = true, Encabezado = "Clave", TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", Longitud = 2, TipoDato = enumTipoDato.Entero, PropiedadMapeo = "Clave" },
                            new ColumnaGrid { Unico = true, Encabezado = "Nombre", TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, Longitud = 100, TextoObligatorio = "Debe de indicar el nombre.", TipoDato = enumTipoDato.Cadena, Width = 370, PropiedadMapeo = "Nombre" },
                            new ColumnaGrid { Encabezado = "Resultado Ejercicio", TipoEditor = enumTipoEditor.Check, Width = 100, PropiedadMapeo = "AplicaResultadoEjercicio", Render = "AplicaResultadoEjercicioRender" },
                        };
                    else
                        columnas = new ListaColumnaGrid 
                        { 
                            new ColumnaGrid { Unico = true, Encabezado = "Clave", TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", Longitud = 2, TipoDato = enumTipoDato.Entero, PropiedadMapeo = "Clave" },
                            new ColumnaGrid { Unico = true, Encabezado = "Nombre", TipoEditor = enumTipoEditor.Texto, EsObligatorio = true, Longitud = 100, TextoObligatorio = "Debe de indicar el nombre.", TipoDato = enumTipoDato.Cadena, Width = 470, PropiedadMapeo = "Nombre" },
                        };
                    ctrlCatalogoGenerico _cat = new ctrlCatalogoGenerico(cboSubsubRubro)
                    {
                        Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) },
                        Titulo = "Contabilidad - Cuentas Contables - Subsubrubros (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                        CampoOrdenar = "Clave",
                        Width = 574,
                        EtiquetaClave = "Subsubrubro",
                        EtiquetaTotales = "Subsubrubros",
                        TituloReporte = "Subsubrubros",
                        Filtro = string.Format("Subrubrosubtotal.Id={0}", cboSubRubro.SelectedId),
                        TipoEntidad = typeof(Subsubrubro),
                        TipoEntidadLista = typeof(ListaSubsubrubro),
                        Columnas = columnas,
                    };
                    // Each edited row is linked to the selected subrubro through a
                    // Subrubrosubtotal holding only its Id.
                    _cat.GridCaptura.FinEdicionRenglon += new EventHandler((ss, aa) =>
                    {
                        ((Subsubrubro)_cat.GridCaptura.ItemSeleccionado).Subrubrosubtotal = new Subrubrosubtotal { Id = cboSubRubro.SelectedId };
                    });
                    _cat.Show();
                }
                else
                    CajaAlerta.Mostrar("Debe indicar un Subrubro"
                        , enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => cboSubRubro.Foco(100));
            });
            // After a cell edit, the display name of the combo in column 0 is copied into the
            // row's Nombre. This assumes that combo has a SelectedItem when the edit ends.
            gridClasesCentrosdeCostos.FinEdicionCelda += new EventHandler((s, a) => ((ClaseCentroCosto)gridClasesCentrosdeCostos.ItemSeleccionado).Nombre = ((ComboText)gridClasesCentrosdeCostos.ObtenerControlColumna(0)).SelectedItem.Nombre);
            // The cost-center grid captures ClaseCentroCosto rows into a ListaClaseCentroCosto,
            // which AntesGrabarEntidad later puts on the account.
            gridClasesCentrosdeCostos.TipoEntidadCaptura = typeof(ClaseCentroCosto);
            gridClasesCentrosdeCostos.TipoEntidadCapturaLista = typeof(ListaClaseCentroCosto);

            cboNumeroCatalogo.Hipervinculo_onClick += new EventHandler((s, a) => ServiciosCatalogoGenerico.MostrarCatalogo(typeof(ConceptoGastoNumeroCatalogo), cboNumeroCatalogo));
            // The level field accepts only the digits 2 to 9. For example, typing "1a5" leaves
            // "5": the value is replaced, the caret goes to the end, the box turns red, and after
            // TimerUnaSolaVez(100) it returns to the focused colour. Valid input changes nothing.
            txtNivelIniciaConceptoGasto.CajaTexto_TextChanged += new EventHandler((s, a) =>
            {
                if (!_aplicandoTextChanged)
                {
                    _aplicandoTextChanged = true;
                    string s_nuevo = Regex.Replace(txtNivelIniciaConceptoGasto.Valor, @"[^2-9]", "");
                    // Only rewrites when characters were actually removed, which keeps a valid
                    // edit from moving the caret.
                    if (txtNivelIniciaConceptoGasto.Valor != s_nuevo)
                    {
                        txtNivelIniciaConceptoGasto.Valor = s_nuevo.Trim();

                        if (s_nuevo.Trim().Length > 0)
                            txtNivelIniciaConceptoGasto.Seleccionar(s_nuevo.Trim().Length, 0);

                        PonerFondoRojo();

                        Tools.TimerUnaSolaVez(100, (ss, aa) =>
                        {
                            AplicarColorFondo(true);
                        });
                    }
                    _aplicandoTextChanged = false;
                }
            });
            #endregion

            // Accepting the dates and comments dialog stores the InformacionGenerica it passes as
            // sender on the account bound to the form.
            txtFechasycomentarios.Aceptar_Click += new EventHandler((s, a) =>
            {
                ((Nivel)(CuentaContable)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)s;
            });
            // Before the dialog opens, the form is rebound to Pmanager.Entidad so the dialog edits
            // the loaded entity. A new InformacionGenerica is supplied when the account has none.
            txtFechasycomentarios.AntesAbrirCaptura += new EventHandler((s, a) =>
            {
                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                txtFechasycomentarios.EntidadInformacionGenerica = ((Nivel)(CuentaContable)LayoutRoot_Fuente.DataContext).InformacionGenerica;
                if (((Nivel)(CuentaContable)LayoutRoot_Fuente.DataContext).InformacionGenerica == null) txtFechasycomentarios.EntidadInformacionGenerica = new InformacionGenerica();
                txtFechasycomentarios.Barra = PaginaBase.ObtenerBarraBotones();
                txtFechasycomentarios.Ap = Pmanager;
            });
        }
        #region Manejo de Eventos
        private void CatalogoCuentasContables_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                // PaginaBase is found by walking up the parents and can be null when the page is
                // not hosted yet. In that case the toolbar hooks are skipped while the level
                // control is still wired.
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda08-01-1Contabilidad-Cuentas.htm";
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(CatalogoCuentasContables_btnNuevo_onClickNormal);
                    PaginaBase.ObtenerBarraBotones().btnEliminar_onClick += new EventHandler(CatalogoCuentasContables_btnEliminar_onClick);
                    // Undo discards edits by reloading the company's last entity rather than
                    // restoring field values.
                    PaginaBase.ObtenerBarraBotones().btnDeshacer_onClick += ((s, a) => ObtenerUltimaEntidad());
                    // FormComplete seeds the company combo and does the first load; see
                    // RequestManager_FormComplete.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, Principal.PermisosUsuario.VerConfiguracion);
                    PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += ((s, a) => MostrarConfiguracion());
                }
                cargandoForma = false;
                controlNivelCuentasContables.KeyDownNivel += new KeyEventHandler(controlNivelCuentasContables_KeyDownNivel);

                controlNivelCuentasContables.PManager = Pmanager;
                // After the level control deletes a level, the entity chosen through _idEntidad
                // (set by the delete button) is reloaded.
                controlNivelCuentasContables.DespuesEliminarNivel += ((s, a) => ObtenerUltimaEntidad());
                // Fixed items are added here, inside the cargandoForma guard, so they are added
                // once.
                cargarCombos();
            }
        }

        /// <summary>
        /// Runs when the host's request manager finishes; it selects the login company and loads
        /// its last account.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresas.SelectedId = PaginaPrincipal.DatosConexion.idEmpresa;
            ObtenerUltimaEntidad();

        }

        /// <summary>
        /// Pressing Enter in an empty level combo copies that combo's EtiquetaDerecha into the name
        /// box and focuses it, so a new level can be named. The sender is cast to ComboText.
        /// </summary>
        private void controlNivelCuentasContables_KeyDownNivel(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                var controlAnterior = controlNivelCuentasContables.ObtenerControlFoco();
                if (controlAnterior != null)
                {
                    if (String.IsNullOrEmpty(controlAnterior.Text))
                    {
                        txtNombreNivel.Text = ((ComboText)sender).EtiquetaDerecha;
                        txtNombreNivel.Foco(100);
                    }
                }
            }
        }
        /// <summary>
        /// Before deleting, the parent level's selected id is stored so the reload after deletion
        /// lands on the parent. For example, deleting at level 3 keeps the level-2 combo's
        /// SelectedId; at level 1 it stays 0.
        /// </summary>
        private void CatalogoCuentasContables_btnEliminar_onClick(object sender, EventArgs e)
        {
            _idEntidad = 0;
            var nivel = controlNivelCuentasContables.ObtenerNivelActual();
            if (nivel > 1)
                _idEntidad = controlNivelCuentasContables.ObtenerControlPorNivel(nivel - 1).SelectedId;

            controlNivelCuentasContables.VerificarEliminar();
        }
        /// <summary>
        /// The sender is a bool. True builds a blank CuentaContable that keeps the current parent
        /// and level. False keeps the shown data as a copy with Id 0 and zeroed cost-center ids.
        /// Both fetch the next free Clave from the server.
        /// </summary>
        private void CatalogoCuentasContables_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            // Level rebuilding is turned off while the new record is prepared;
            // AsignarResultadoBusqueda turns it back on.
            controlNivelCuentasContables.RecargarNiveles = false;
            if ((bool)sender)
            {
                // Read before Pmanager.Entidad is replaced, because CuentaContableActual reads the
                // form's DataContext.
                var padreActual = CuentaContableActual.Padre;
                var nivel = CuentaContableActual.NumeroNivel;
                // The entity is created and filled through reflection on Pmanager.Entidad, so the
                // property names Padre, NumeroNivel and Clave must exist on CuentaContable.
                Pmanager.Entidad = Activator.CreateInstance(typeof(CuentaContable));
                Pmanager.Entidad.GetType().GetProperty("Padre").SetValue(Pmanager.Entidad, padreActual, null);
                Pmanager.Entidad.GetType().GetProperty("NumeroNivel").SetValue(Pmanager.Entidad, nivel, null);

                Pmanager.MostrarNuevo();
                Pmanager.EnviarFoco();
                var index = controlNivelCuentasContables.ObtenerNivelActual();
                // The callback receives the server message as sender and parses it with
                // Int32.Parse, which throws on a non-numeric message. It then re-raises the search
                // result so the form shows the key.
                BuscarSiguienteClave(index, (ss, aa) =>
                {
                    Pmanager.Entidad.GetType().GetProperty("Clave").SetValue(Pmanager.Entidad, Int32.Parse(ss.ToString()), null);
                    Pmanager.LanzarEventoResultadoBusqueda();
                });
                // A brand-new account starts with no cost-center classes.
                gridClasesCentrosdeCostos.FuenteDatos = new ListaClaseCentroCosto();
                
            }
            else
            {
                Pmanager.MostrarNuevo();
                Pmanager.EnviarFoco();
                // Zeroing Id makes the save create a new account from the copied fields.
                CuentaContableActual.Id = 0;
                var index = controlNivelCuentasContables.ObtenerNivelActual();
                BuscarSiguienteClave(index, (ss, aa) =>
                {
                    Pmanager.Entidad.GetType().GetProperty("Clave").SetValue(Pmanager.Entidad, Int32.Parse(ss.ToString()), null);
                    Pmanager.LanzarEventoResultadoBusqueda();
                });
                // Cost-center rows keep their data but lose their ids so they are stored as new
                // rows of the copy. This assumes FuenteDatos already holds a
                // ListaClaseCentroCosto.
                var centros = (ListaClaseCentroCosto)gridClasesCentrosdeCostos.FuenteDatos;
                foreach (var item in centros)
                    item.Id = 0;
                gridClasesCentrosdeCostos.FuenteDatos = centros;
                
            }
        }

        /// <summary>
        /// Printing opens a separate popup that is given the main page; it uses nothing from the
        /// current form.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            new PopupImpresionCuentasContables(_principal).Show();
        }
        #endregion
        #region Application Pattern
        /// <summary>
        /// Configures Pmanager for CuentaContable entities keyed by Clave with empty focus and key
        /// controls, then subscribes its result and pre-save events.
        /// </summary>
        private void InicializarAP()
        {
            Pmanager.Busy = busy_catalogo_cuentas_contables;
            Pmanager.TipoEntidad = typeof(CuentaContable);
            Pmanager.TipoEntidadLista = typeof(ListaCuentaContable);
            Pmanager.PropiedadClave = "Clave";
            Pmanager.ControlFoco = "";
            Pmanager.ControlClave = "";

            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler(Pmanager_ResultadoObtenerBusquedaGenerica);
            // An empty handler is attached; on this page the next key comes from
            // BuscarSiguienteClave.
            Pmanager.ResultadoClaveSiguiente += new EventHandler((s, a) => { });
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
        }

        /// <summary>
        /// Before saving, an existing record takes its Id from the level control's selection. Above
        /// level 1, a record with Id 0 takes its Padre from the level control, while level 1 has no
        /// parent. Blank cost-center rows are then stripped, the save runs, and _recargar makes the
        /// next result rebuild the levels.
        /// </summary>
        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (!PaginaBase.EsNuevoRegistro)
                ((Nivel)CuentaContableActual).Id = controlNivelCuentasContables.ObtenerIdSeleccionado(true);

            if (((Nivel)CuentaContableActual).NumeroNivel > 1)
            {
                if (((Nivel)CuentaContableActual).Id == 0)
                    CuentaContableActual.Padre = new CuentaContable { Id = controlNivelCuentasContables.ObtenerIdSeleccionado(false) };
            }
            else
                CuentaContableActual.Padre = null;

            CuentaContableActual.ClaseCentroCosto = fixClassGrid((ListaClaseCentroCosto)gridClasesCentrosdeCostos.FuenteDatos);
            Pmanager.EjecutarGrabar();
            _recargar = true;
        }
        /// <summary>
        /// Handles every load result: it updates totals, picks the company and decides whether the
        /// level control must be rebuilt before the account is shown.
        /// </summary>
        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            Pmanager.TotalRegistros();
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);

            // An existing account uses its own company and a new one uses the combo's company.
            var idEmpresa = ((Nivel)(CuentaContable)Pmanager.Entidad).Id != 0 ? ((CuentaContable)Pmanager.Entidad).Empresa.Id : cboEmpresas.SelectedId;
            if (((Nivel)(CuentaContable)Pmanager.Entidad).Id == 0)
            {
                // A new account's parent from another company is dropped. A company of 0 falls
                // back to the login company, e.g. combo 0 with login company 5 gives Empresa Id 5.
                if (((CuentaContable)Pmanager.Entidad).Padre != null && ((CuentaContable)Pmanager.Entidad).Padre.Empresa != null && ((CuentaContable)Pmanager.Entidad).Padre.Empresa.Id != idEmpresa)
                    ((CuentaContable)Pmanager.Entidad).Padre = null;

                idEmpresa = idEmpresa == 0 ? PaginaPrincipal.DatosConexion.idEmpresa : idEmpresa;
                ((CuentaContable)Pmanager.Entidad).Empresa = new EmpresaDTO { Id = idEmpresa };
            }
            // Still 0 here means the combo fallback failed, so the entity's own company id is
            // used.
            idEmpresa = idEmpresa == 0 ? ((CuentaContable)Pmanager.Entidad).Empresa.Id : idEmpresa;

            // A company change forces a rebuild, but an already pending rebuild request is never
            // cleared here.
            if (!_recargar)
                _recargar = cboEmpresas.SelectedId != ((CuentaContable)Pmanager.Entidad).Empresa.Id ? true : false;

            // With no company id the result is not bound to the form at all.
            if (idEmpresa > 0)
            {
                cboEmpresas.SelectedId = idEmpresa;
                controlNivelCuentasContables.RecargarNiveles = true;
                // When rebuilding, the account is assigned only after ReiniciarEstructura calls
                // back, so its level selection runs against the new structure.
                if (_recargar || _soloPrimeraVez)
                    RecargarControlNivel(idEmpresa, (ss, aa) =>
                    {
                        AsignarResultadoBusqueda();
                        _soloPrimeraVez = false;

                    });
                else
                    AsignarResultadoBusqueda();
            }
        }
        /// <summary>
        /// A generic search sets _soloPrimeraVez so the picked result rebuilds the level control;
        /// leaving with the exit button cancels that request.
        /// </summary>
        void Pmanager_ResultadoObtenerBusquedaGenerica(object sender, EventArgs e)
        {
            _soloPrimeraVez = true;
            var _busqueda = ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)sender, "Contabilidad - CuentasContrables");
            _busqueda.clickBotonSalir += new EventHandler((s, a) => _soloPrimeraVez = false);
        }
        #endregion
        #endregion
        #region Por Separar
        #region Propiedades
        /// <summary>
        /// Propiedad que obtiene la pagina padre, contenedora de esta forma.
        /// </summary>
        VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            // Resolved on every access by walking up from this page, so it can be null before the
            // page is placed inside a PaginaBase.
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }
        SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this);
            }
        }
        /// <summary>
        /// The current account is just the form's DataContext; setting it rebinds every field on
        /// LayoutRoot_Fuente.
        /// </summary>
        public CuentaContable CuentaContableActual
        {
            get
            {
                return (CuentaContable)LayoutRoot_Fuente.DataContext;
            }
            set
            {
                LayoutRoot_Fuente.DataContext = value;
            }
        }
        public SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }
        #region Eventos
        /// <summary>
        /// Rebinds the form to Pmanager.Entidad and gives the dialog that account's
        /// InformacionGenerica (or a new one when null), the toolbar and Pmanager.
        /// </summary>
        private void txtFechasycomentarios_AntesAbrirCaptura(object sender, System.EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
            txtFechasycomentarios.EntidadInformacionGenerica = ((Nivel)(CuentaContable)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((Nivel)(CuentaContable)LayoutRoot_Fuente.DataContext).InformacionGenerica == null) txtFechasycomentarios.EntidadInformacionGenerica = new InformacionGenerica();
            txtFechasycomentarios.Barra = PaginaBase.ObtenerBarraBotones();
            txtFechasycomentarios.Ap = Pmanager;
        }
        #endregion
        #endregion
        #region Metodos Privados
        /// <summary>
        /// Opens the catalog configuration for the selected company, whose Clave string is
        /// converted to int, so a company must be selected. When the catalog finishes loading, the
        /// last entity is reloaded.
        /// </summary>
        void MostrarConfiguracion()
        {
            var ventana = new Catalogos.CatalogoCuentasContablesConfiguracion(Convert.ToInt32(((ConsultaGenerica)cboEmpresas.SelectedItem).Clave));
            ventana.TerminoCargarCatalogo += new EventHandler((ss, aa) => ObtenerUltimaEntidad());
            ventana.Show();
        }
        /// <summary>
        /// Binds a loaded account to the form, sets the classification fields and cost-center grid,
        /// then either selects it in the level control or prepares a new entry.
        /// </summary>
        void AsignarResultadoBusqueda()
        {
            CuentaContableActual = (CuentaContable)Pmanager.Entidad;
            controlNivelCuentasContables.RecargarNiveles = true;
            CargarCombosDesdeCuenta();
            gridClasesCentrosdeCostos.FuenteDatos = fixClassGrid(CuentaContableActual.ClaseCentroCosto);
            // At level 1 the last control is txtCuentaSA. Deeper levels disable it in
            // CargarCombosDesdeCuenta, so the SAT grouping combo becomes the last control instead.
            txtCuentaSA.EsUltimoControl = ((Nivel)CuentaContableActual).NumeroNivel == 1 ? true : false;

            cboCodigoAgrupadorSAT.EsUltimoControl = ((Nivel)CuentaContableActual).NumeroNivel == 1 ? false : true;

            // An existing account is selected in the level control. Once that finishes, focus
            // moves to the next level's combo if the structure has one, e.g. a level-2 account
            // focuses the level-3 combo.
            if (((Nivel)CuentaContableActual).Id != 0)
            {

                controlNivelCuentasContables.AsignarNivelEdicion(((Nivel)(CuentaContable)Pmanager.Entidad).Id, 0, true, (ss, aa) =>
                {
                    _recargar = false;
                    if (controlNivelCuentasContables.ObtenerControlPorNivel(((Nivel)CuentaContableActual).NumeroNivel + 1) != null)
                        controlNivelCuentasContables.ObtenerControlPorNivel(((Nivel)CuentaContableActual).NumeroNivel + 1).Foco(100);
                });
            }
            else
            {
                // A new account takes the level currently chosen, and the combos from that level
                // down are cleared.
                _recargar = false;
                ((Nivel)CuentaContableActual).NumeroNivel = controlNivelCuentasContables.ObtenerNivelActual();
                controlNivelCuentasContables.LimpiarCombosDesdeNivel(((Nivel)CuentaContableActual).NumeroNivel, false);

                // An empty level-1 list means the company has no accounts yet, so the user is
                // offered to load a catalog through MostrarConfiguracion. Count is read through
                // dynamic because ItemsSource is loosely typed.
                if (((Nivel)CuentaContableActual).NumeroNivel == 1 && ((dynamic)controlNivelCuentasContables.ObtenerControlPorNivel(1).ItemsSource).Count == 0)
                {
                    CajaAlerta.Mostrar("¿Desea cargar el Catálogo de Cuentas VELLELIO?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                    {
                        if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                            MostrarConfiguracion();
                        else
                            txtNombreNivel.Foco();

                    });
                }
                else
                    txtNombreNivel.Foco();
            }
        }
        /// <summary>
        /// Points the level control at one company and restarts its structure; the optional
        /// callback runs with a null sender only after the restart completes.
        /// </summary>
        void RecargarControlNivel(int _idEmpresa, EventHandler _callBack = null)
        {
            controlNivelCuentasContables.IdEmpresa = _idEmpresa;
            controlNivelCuentasContables.Filtro = string.Format("Empresa.Id={0}", _idEmpresa);
            controlNivelCuentasContables.ReiniciarEstructura((s, a) =>
            {
                if (_callBack != null)
                    _callBack(null, new EventArgs());
            });
        }
        /// <summary>
        /// Colours the level box red; when a key event is given it is also marked handled, although
        /// the call in this file passes none.
        /// </summary>
        private void PonerFondoRojo(KeyEventArgs e = null)
        {
            txtNivelIniciaConceptoGasto.Background = new SolidColorBrush(Colors.Red);
            if (e != null)
                e.Handled = true;
        }
        /// <summary>
        /// Restores the level box's colour: the focused shade when focus is true, white otherwise.
        /// </summary>
        private void AplicarColorFondo(bool focus)
        {
            if (focus)
                txtNivelIniciaConceptoGasto.Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#FBFBBF"));
            else
                txtNivelIniciaConceptoGasto.Background = new SolidColorBrush(Colors.White);
        }
        /// <summary>
        /// Deletes every account of the selected company after confirmation, and refuses while a
        /// new record is being entered. A non-empty server message is shown and the last entity
        /// reloaded. An empty message means success: the level structure is rebuilt and an entity
        /// is loaded by ClaveInterna 0 with no filter.
        /// </summary>
        private void EliminarCuentas()
        {
            if (!PaginaBase.EsNuevoRegistro)
            {
                CajaAlerta.Mostrar("¿Esta seguro de eliminar todas las Cuentas?, Ya no se podran recuperar."
                    , enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                    {
                        if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                        {
                            // The form is reloaded before the request is sent, discarding pending
                            // edits.
                            ObtenerUltimaEntidad();
                            AjaxRequest _ajax = new AjaxRequest
                            {
                                Uri = "Contabilidad/EliminarCuentas",
                                Params = new Dictionary<string, object> {
                                    { "idEmpresa", cboEmpresas.SelectedId }
                                },
                                AjaxResponse = (ss, aa) =>
                                {
                                    // An empty message means the deletion succeeded; any other
                                    // text is shown to the user as the reason.
                                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                                    if (result.message != "")
                                    {
                                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                                        ObtenerUltimaEntidad();
                                    }
                                    else
                                        controlNivelCuentasContables.ReiniciarEstructura((sss, aaa) =>
                                            {
                                                Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.ClaveInterna, 0, string.Empty, busy_catalogo_cuentas_contables);
                                            });
                                }
                            };
                            _ajax.Request();
                        }
                    });
            }
            else
                CajaAlerta.Mostrar("Termine o Cancele el proceso de Alta de cuentas e intentelo de nuevo."
                    , enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
        }
        /// <summary>
        /// Fills the two fixed combos with Ids 1 and 2; the level guard in Loaded keeps this from
        /// adding items twice.
        /// </summary>
        void cargarCombos()
        {
            AgregarItemCombo(cboCuentaSubCuenta, 1, "Cuenta");
            AgregarItemCombo(cboCuentaSubCuenta, 2, "Subcuentas");
            AgregarItemCombo(cboNaturalezadelSaldo, 1, "Deudora: los cargos suman y los abonos restan al saldo");
            AgregarItemCombo(cboNaturalezadelSaldo, 2, "Acreedora: los cargos restan y los abonos suman al saldo");
        }
        /// <summary>
        /// Creates the list on first use and appends an item whose Clave is the id and whose
        /// ClaveNombre joins them, e.g. 1 and "Cuenta" give "1 Cuenta". An existing ItemsSource
        /// must already be a ListaConsultaGenerica.
        /// </summary>
        void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica { Id = id, Clave = id.ToString(), Nombre = nombre, ClaveNombre = string.Format("{0} {1}", id, nombre) });
        }
        /// <summary>
        /// Asks the server for the next Clave at a level under the current parent, sending idPadre
        /// 0 at the root. The level combo then shows the key as free text with no selected item,
        /// and the message is passed to the callback as sender.
        /// </summary>
        void BuscarSiguienteClave(int numeroNivel, EventHandler callback)
        {
            AjaxRequest _ajax = new AjaxRequest
            {
                Uri = "Control/ClaveSiguiente",
                Params = new Dictionary<string, object> {
                                    { "nivel", numeroNivel },
                                    { "tipo", "CuentaContable" },
                                    { "idPadre", CuentaContableActual.Padre != null ? CuentaContableActual.Padre.Id : 0 }
                                },
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    controlNivelCuentasContables.ObtenerControlPorNivel(numeroNivel).SelectedItem = null;
                    controlNivelCuentasContables.ObtenerControlPorNivel(numeroNivel).SelectedId = 0;
                    controlNivelCuentasContables.ObtenerControlPorNivel(numeroNivel).Text = result.message;

                    // The callback is invoked without a null check, so every caller must pass one.
                    callback(result.message, new EventArgs());

                }
            };
            _ajax.Request();
        }
        /// <summary>
        /// Removes blank rows (null Nombre and Id 0) and returns the same list, or a new empty one
        /// for null. Rows are collected first and removed afterwards because removing from a List
        /// while enumerating it with foreach throws InvalidOperationException.
        /// </summary>
        ListaClaseCentroCosto fixClassGrid(ListaClaseCentroCosto _list)
        {
            if (_list == null) _list = new ListaClaseCentroCosto();
            var _vacio = new ListaClaseCentroCosto();
            foreach (var item in _list)
                if (item.Nombre == null && item.Id == 0)
                    _vacio.Add(item);

            foreach (var itemVacio in _vacio)
                _list.Remove(itemVacio);

            return _list;
        }
        /// <summary>
        /// Reloads the company's entity by ClaveInterna, filtered by the selected company and
        /// passing _idEntidad. Its callback sets _soloPrimeraVez so the result rebuilds the levels,
        /// and resets _idEntidad to 0.
        /// </summary>
        void ObtenerUltimaEntidad()
        {
            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.ClaveInterna, 0, string.Format("Empresa.Id={0}", cboEmpresas.SelectedId), busy_catalogo_cuentas_contables
            , new EventHandler((s, a) =>
                {
                    _soloPrimeraVez = true;
                    _idEntidad = 0;
                }), _idEntidad);
        }
        /// <summary>
        /// The classification fields and cost-center grid are editable only for level-1 accounts,
        /// and their layout rows are collapsed for other levels. At level 1 the combos refill as a
        /// chain: rubros for the state, then subrubros for the account's rubro, then subsubrubros.
        /// Each reload runs in the previous one's callback because its filter needs the parent
        /// selection.
        /// </summary>
        void CargarCombosDesdeCuenta()
        {
            if (CuentaContableActual != null)
            {
                List<ControlBase> campos = new List<ControlBase>
                {
                    cboEstado,
                    cboRubro,
                    cboSubRubro,
                    cboSubsubRubro,
                    cboCuentaSubCuenta,
                    cboNaturalezadelSaldo,
                    txtCuentaSA
                };
                if (((Nivel)CuentaContableActual).NumeroNivel == 1)
                {
                    foreach (var item in campos)
                        item.IsEnabled = true;
                    gridClasesCentrosdeCostos.IsEnabled = true;

                    if (cboEstado.SelectedId != 0)
                    {
                        cboRubro.Recargar(string.Format("entidad.BalanceResultado.Id={0}", cboEstado.SelectedId), (s, a) =>
                        {
                            if (CuentaContableActual.RubroTotal != null)
                            {
                                if (CuentaContableActual.RubroTotal != null)
                                    cboRubro.SelectedId = CuentaContableActual.RubroTotal.Id;

                                // The chain stops at the first empty selection, so an account
                                // without a rubro never loads subrubros.
                                if (cboRubro.SelectedId != 0)
                                {
                                    cboSubRubro.Recargar(string.Format("entidad.RubroTotal.Id={0}", cboRubro.SelectedId), (sss, aaa) =>
                                    {
                                        if (CuentaContableActual.Subrubrosubtotal != null)
                                        {
                                            if (CuentaContableActual.Subrubrosubtotal != null)
                                                cboSubRubro.SelectedId = CuentaContableActual.Subrubrosubtotal.Id;

                                            if (cboSubRubro.SelectedId != 0)
                                            {
                                                cboSubsubRubro.Recargar(string.Format("entidad.Subrubrosubtotal.Id={0}", cboSubRubro.SelectedId), (ssss, aaaa) =>
                                                {
                                                    if (CuentaContableActual.Subsubrubro != null)
                                                        cboSubsubRubro.SelectedId = CuentaContableActual.Subsubrubro.Id;
                                                });
                                            }
                                        }
                                    });
                                }
                            }
                        });
                    }
                }
                else
                {
                    foreach (var item in campos)
                        item.IsEnabled = false;
                    gridClasesCentrosdeCostos.IsEnabled = false;
                }

                // Level 1 gets rows of 18, Auto and 10 height; every other level collapses them to
                // 0 so the hidden classification area takes no space.
                rowBorderNivel1.Height = ((Nivel)CuentaContableActual).NumeroNivel == 1 ? new GridLength(18) : new GridLength(0);
                rowSPNivel1.Height = ((Nivel)CuentaContableActual).NumeroNivel == 1 ? new GridLength(0, GridUnitType.Auto) : new GridLength(0);
                rowWSNivel1.Height = ((Nivel)CuentaContableActual).NumeroNivel == 1 ? new GridLength(10) : new GridLength(0);
            }
        }
        #endregion
        #endregion
    }
}
