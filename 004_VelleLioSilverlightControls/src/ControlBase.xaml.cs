/*
 * Moves input focus along a chain of controls, with each control holding links to its previous and
 * next neighbours. EnviarSiguiente and EnviarAnterior skip disabled or hidden targets by following
 * the target's own links. They also switch tab items when needed, and at either end of the chain
 * they hand focus to a button bar or close the popup, page tab or window. Going back first
 * restores the field's stored previous value and stops there if that value differed from the
 * current one. ValidarObligatorio checks required input per concrete control type and shows an
 * alert. Parent page, popup, tab and busy-indicator lookups all go through
 * AdministradorPersistencia on every access, and Ctrl key combinations are forwarded to the page
 * or popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Reflection;
using System.ComponentModel;
using VelleLio.Silverlight.Controls.Core;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Servicios;

namespace VelleLio.Silverlight.Controls
{
    public partial class ControlBase : UserControl
    {
		#region eventos // :::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::

        /// <summary>
        /// Raised by LanzarAntesEnviarSiguiente; EnviarSiguiente itself does not raise it.
        /// </summary>
        public event EventHandler AntesEnviarSiguiente;
        /// <summary>
        /// Raised at the end of EnviarAnterior, but not when that call returns early after
        /// restoring the field's previous value.
        /// </summary>
        public event EventHandler OnControlAtras;
		/// <summary>
		/// Raised at the end of EnviarSiguiente and by LanzarOnControlAdelante. When a skipped
		/// target makes EnviarSiguiente recurse, only the inner call raises it, so it fires once
		/// per call. It does not fire when a busy indicator stops navigation.
		/// </summary>
		public event EventHandler OnControlAdelante;
        /// <summary>
        /// Raised by LanzarAntesOnControlAdelante; nothing else in this class raises it.
        /// </summary>
        public event EventHandler AntesOnControlAdelante;

		#endregion

		#region variables // :::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::

		private bool _cargado;
        private string _propiedadFiltroReporte;
        private Control _controlSiguiente;
        private Boolean _navegarSiguiente;
        /// <summary>
        /// Value that EnviarAnterior writes back into the field. For text, password and date
        /// controls it is read with ToString and Equals, so it must be non-null before going back.
        /// </summary>
        private object _valorAnterior;
        private Control _controlAnterior;
        private string _propiedadMapeo;
        private bool _esObligatorio;
        private bool _esPrimerControlEditor;
        private bool _esPrimerControl;
        private bool _esUltimoControl;
        private bool _esUltimoControlEditor;
        private string _textoObligatorio;
        private string _textoAyuda;
        private bool _cancelarNavegacion;
        private bool _modificaRegistro;

		#endregion

		#region inicializadores // :::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::

		public ControlBase()
        {
            InitializeComponent();

            _propiedadMapeo = "";
            _esObligatorio = false;
            _textoObligatorio = "";
            _esPrimerControl = false;
            _textoAyuda = "Ayuda";
            _cancelarNavegacion = false;
            _modificaRegistro = true;

            // Each instance handles its own KeyDown, so F8 and Ctrl shortcuts work while any
            // derived control has focus.
            this.KeyDown += new KeyEventHandler(ControlBase_KeyDown);
        }

		/// <summary>
		/// F8 opens a help capture window for this control, except for the control named
		/// txtEditorAyudaControl. Ctrl shortcuts go to the containing page, or to the popup only
		/// when no page is found.
		/// </summary>
		private void ControlBase_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key.Equals(Key.F8) && !this.Name.Equals("txtEditorAyudaControl"))
			{
				ctrlCapturaAyuda w = new ctrlCapturaAyuda(this);
				w.Show();
			}

			// This is an exact comparison, not a flag test, so Ctrl+Shift or Ctrl+Alt combinations
			// are not forwarded.
			if (Keyboard.Modifiers == ModifierKeys.Control)
			{
				if (PaginaBase != null)
					PaginaBase.EjecutarTeclaRapida(e);
				else
					if (PopupBase != null)
						PopupBase.EjecutarTeclaRapida(e);
			}
		}

		#endregion

		#region propiedades // :::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::

		public bool Cargado
        {
            get { return _cargado; }
            set { _cargado = value; }
        }

        [CategoryAttribute("Propiedades VELLELIO")]
        public string PropiedadFiltroReporte
        {
            get { return _propiedadFiltroReporte; }
            set { _propiedadFiltroReporte = value; }
        }

        public Control ControlSiguiente
        {
            get { return _controlSiguiente; }
            set { _controlSiguiente = value; }
        }

        public Page Principal
        {
            get 
            {
                // The lookup and cast run on every read; nothing is cached.
                return (Page) AdministradorPersistencia.ObtenerPaginaPrincipal(this);
            }
        }

        /// <summary>
        /// Resolved on each access, so methods that read it twice perform two lookups.
        /// </summary>
        public PaginaBase PaginaBase
        {
            get 
            {
				return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        public Popup PopupBase
        {
            get
            {
				// Looked up starting from this control. EnviarSiguiente and EnviarAnterior instead
				// search from this.Parent.
				return (Popup)AdministradorPersistencia.ObtenerPadreBase(typeof(Popup), this, "");
            }
        }

        public Boolean NavegarSiguiente
        {
            get { return _navegarSiguiente; }
            set { _navegarSiguiente = value; }
        }

        public object ValorAnterior
        {
            get { return _valorAnterior; }
            set { _valorAnterior = value; }
        }

        public Control ControlAnterior
        {
            get { return _controlAnterior; }
            set { _controlAnterior = value; }
        }
        
        [CategoryAttribute("Propiedades VELLELIO")]
        public string PropiedadMapeo
        {
            get { return _propiedadMapeo; }
            set { _propiedadMapeo = value; }
        }

        [CategoryAttribute("Propiedades VELLELIO")]
        public bool EsObligatorio
        {
            get { return _esObligatorio; }
            set { _esObligatorio = value; }
        }

        public bool EsPrimerControlEditor
        {
            get { return _esPrimerControlEditor; }
            set { _esPrimerControlEditor = value; }
        }

        [CategoryAttribute("Propiedades VELLELIO")]
        public bool EsPrimerControl
        {
            get { return _esPrimerControl; }
            set { _esPrimerControl = value; }
        }

        [CategoryAttribute("Propiedades VELLELIO")]
        public bool EsUltimoControl
        {
            get { return _esUltimoControl; }
            set { _esUltimoControl = value; }
        }

        public bool EsUltimoControlEditor
        {
            get { return _esUltimoControlEditor; }
            set { _esUltimoControlEditor = value; }
        }
        
        [CategoryAttribute("Propiedades VELLELIO")]
        public string TextoObligatorio
        {
            get { return _textoObligatorio; }
            set { _textoObligatorio = value; }
        }

        [CategoryAttribute("Propiedades VELLELIO")]
        public string TextoAyuda
        {
            get { return _textoAyuda; }
            set { _textoAyuda = value; }
        }

        [CategoryAttribute("Propiedades VELLELIO")]
        public Boolean CancelarNavegacion
        {
            get { return _cancelarNavegacion; }
            set { _cancelarNavegacion = value; }
        }

        public bool ModificaRegistro
        {
            get { return _modificaRegistro; }
            set { _modificaRegistro = value; }
        }

		#endregion

		#region métodos // :::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::

		/// <summary>
		/// Returns the first element, in list order, whose IsEnabled property is true and whose
		/// exact runtime type is one of the six listed editors; subclasses do not match. It returns
		/// null when nothing qualifies. For example, [disabled CajaTexto, enabled Button, enabled
		/// ctrlFecha] yields the ctrlFecha.
		/// </summary>
		public object ObtenerControlFocoTab(List<object> controles)
		{
			object control = null;

			foreach (object c in controles)
			{
				if (c.GetType().GetProperty("IsEnabled") != null)
				{
					bool habilitado = (bool)c.GetType().GetProperty("IsEnabled").GetValue(c, null);
					if (habilitado)
					{
						var tipo = c.GetType();
						if (tipo.Equals(typeof(ComboText)) || tipo.Equals(typeof(CajaTexto))
							 || tipo.Equals(typeof(CajaTextoContraseña)) || tipo.Equals(typeof(ctrlFecha))
							 || tipo.Equals(typeof(CajaCheck)) || tipo.Equals(typeof(ctrlLista)))
						{
							control = c;
							break;
						}
					}
				}
			}

			return control;
		}


        /// <summary>
        /// The Lanzar methods let other code raise these events, with this control as sender and
        /// empty EventArgs.
        /// </summary>
        public void LanzarAntesEnviarSiguiente()
        {
            if (AntesEnviarSiguiente != null)
                AntesEnviarSiguiente(this, new EventArgs());
        }

		public void LanzarAntesOnControlAdelante()
		{
			if (AntesOnControlAdelante != null)
				AntesOnControlAdelante(this, new EventArgs());
		}

		public void LanzarOnControlAdelante()
		{
			if (OnControlAdelante != null)
				OnControlAdelante(this, new EventArgs());
		}

		/// <summary>
		/// Focuses the given next control, or runs the end-of-chain handling when this control is
		/// marked last. A null target on a non-last control moves nothing but still raises
		/// OnControlAdelante.
		/// </summary>
		public void EnviarSiguiente(object control)
        {
			Control ctrl;
            if (control != null && !EsUltimoControl)
            {
                ctrl = (Control)control;
				try
				{
					// A busy parent indicator cancels navigation without raising the event. When
					// no indicator is found, the resulting exception is swallowed and navigation
					// continues.
					BusyIndicator busy = (BusyIndicator)AdministradorPersistencia.ObtenerPadre(typeof(BusyIndicator), control, "");
					if (busy.IsBusy)
						return;
				}
				catch
				{ }

				// A disabled or hidden target is skipped by recursing with that target's own
				// ControlSiguiente. A target without that property stops navigation but still
				// raises the event.
				if (ctrl.IsEnabled && ctrl.Visibility == Visibility.Visible)
                {
					TabItem tabItemControl = (TabItem)AdministradorPersistencia.ObtenerPadre(typeof(TabItem), control, "");
					TabItem tabItem = (TabItem)AdministradorPersistencia.ObtenerPadre(typeof(TabItem), this, "");
					TabControl tabControl = (TabControl)AdministradorPersistencia.ObtenerPadre(typeof(TabControl), control, "");

					//Es panel principal!
					if (tabItem != null && ((TabControl)tabItem.Parent).Name.Equals("tabPanelPrincipal"))
						tabItem = null;

					// When the target lives in a TabControl and this control is outside any inner
					// tab, focus goes to the first eligible editor of that TabControl's selected
					// tab. If none qualifies, control becomes null and nothing is focused. An
					// empty child list keeps the original target.
					if (tabControl != null && tabItem == null)
					{
						List<object> lista = new List<object>();
                        lista = Navegacion.BuscarHijos(((TabItem)tabControl.SelectedItem).Content, lista);
						if (lista.Count > 0)
						{
							control = ObtenerControlFocoTab(lista);
							ctrl = (Control)control;
						}
					}
					else
					{
						// The target's tab is selected first so that its content can take focus.
						if (tabItem != null && tabItemControl != null && tabItem != tabItemControl)
							tabItemControl.IsSelected = true;
					}

					if (control != null)
					{
						// Forces layout before focusing, which matters when a tab was just
						// selected.
						ctrl.UpdateLayout();
						// A public Foco method, found by reflection, is preferred over Focus and
						// is called with the argument 1.
						if (ctrl.GetType().GetMethod("Foco") != null)
						{
							if (control.GetType().FullName == "VelleLio.Silverlight.Controls.ComboText")
							{
								ctrl.GetType().GetMethod("Foco").Invoke(ctrl, new object[] { 1 });

								// After 150 ms, a required ComboText that is neither key nor
								// sub-key and holds exactly one item selects that item
								// automatically.
								Tools.TimerUnaSolaVez(150, (s, a) =>
								{
                                    ComboText combo = (ComboText)control;
                                    if (combo.Count == 1 && combo.EsObligatorio && !combo.EsClave && !combo.EsSubClave)
                                        combo.SeleccionarPrimerItem();
								});
							}
							else
								ctrl.GetType().GetMethod("Foco").Invoke(ctrl, new object[] { 1 });
						}
						else
							ctrl.Focus();

						//Selecciona el primer item de la lista
						NavegarLista(control, TipoNavegacion.Adelante);
					}
                }
                else
                {
                    if (control.GetType().GetProperty("ControlSiguiente") != null)
                    {
                        EnviarSiguiente(control.GetType().GetProperty("ControlSiguiente").GetValue(control,null));
                        return;
                    }
                }
            }
            else
            {
				// Past the last control, focus goes to the button bar of the enclosing popup, or
				// otherwise of the page. EnviarFoco is repeated after 150 ms.
				if (EsUltimoControl)
				{

					BarraBotones barra = null;
					// The search starts at this.Parent rather than at this control.
					Popup popup = (Popup)AdministradorPersistencia.ObtenerPadreBase(typeof(Popup), this.Parent, "");
					if (popup != null)
					{
						barra = popup.ObtenerBarraBotones();
						if (barra != null)
						{
							barra.EnviarFoco();
							Tools.TimerUnaSolaVez(150, (s, a) =>
							{
								barra.EnviarFoco();
							});
						}
					}
					else
					{
						if (PaginaBase != null)
						{
							barra = PaginaBase.ObtenerBarraBotones();
							if (barra != null)
							{
								barra.EnviarFoco();
								Tools.TimerUnaSolaVez(150, (s, a) =>
								{
									barra.EnviarFoco();
								});
							}
						}
					}
				}
            }

            if (OnControlAdelante != null)
                OnControlAdelante(this, new EventArgs());
        }
        
		/// <summary>
		/// Going back happens in two steps. If the stored previous value differs from the current
		/// text, it is restored and the method returns without moving. Only when the two match does
		/// focus move to the previous control.
		/// </summary>
		public void EnviarAnterior(object control)
        {
			Control ctrl;

			switch (this.GetType().Name)
			{
				case "CajaTexto":
					// For numeric boxes an empty previous value counts as "0". With Text "0" the
					// values match and navigation proceeds; with Text "15" the text becomes "0"
					// and the method returns.
					if (((CajaTexto)this).TipoDato.Equals(enumTipoDato.Numerico) || ((CajaTexto)this).TipoDato.Equals(enumTipoDato.NumericoSinPunto))
					{
						if (string.IsNullOrEmpty(ValorAnterior.ToString()))
							ValorAnterior = "0";
					}

					if (!ValorAnterior.Equals(((CajaTexto)this).Text))
						((CajaTexto)this).Text = ValorAnterior.ToString();
					else
						break;

					return;

				case "CajaTextoContraseña":
					if (!ValorAnterior.Equals(((CajaTextoContraseña)this).Text))
						((CajaTextoContraseña)this).Text = ValorAnterior.ToString();
					else
						break;

					return;

				case "ctrlFecha":
					// An empty previous date is compared as the date mask, so an untouched field
					// matches and navigation proceeds.
					if (ValorAnterior.ToString() == "")
						ValorAnterior = "__/__/____";

					if (!ValorAnterior.Equals(((ctrlFecha)this).Text))
						((ctrlFecha)this).Text = ValorAnterior.ToString();
					else
						break;

                    return;

				// A ComboText whose text differs always returns here, even when its TipoDato is
				// neither alphanumeric nor numeric and nothing is restored.
				case "ComboText":
					var combo = (ComboText)this;
					if (ValorAnterior.ToString() != combo.Text)
					{
						// Filtering is turned off before the previous value is written back.
						combo.Filtrar = false;

						if (combo.TipoDato.Equals(enumTipoDato.Alfanumerico))
						{
							combo.SelectByProperty(combo.CampoMostrarPropiedad, ValorAnterior.ToString(), true);

							// If restoring selects nothing (SelectedId 0), the stored value is
							// cleared, so the next back press compares against an empty string.
							if (combo.SelectedId == 0)
								ValorAnterior = "";
						}
						else
						{
							if (combo.TipoDato.Equals(enumTipoDato.Numerico))
                            {
                                if (ValorAnterior != null)
								    combo.Text = ValorAnterior.ToString();
							}
						}

                        return;
                    }
					break;
			}

			if (control != null && !EsPrimerControl)
            {
                ctrl = (Control)control;

                if (ctrl.IsEnabled && ctrl.Visibility == Visibility.Visible)
                {
					// Unlike forward navigation, the target's tab is always selected when the
					// target sits in one.
					TabItem tabItem = (TabItem)AdministradorPersistencia.ObtenerPadre(typeof(TabItem), control, "");
					if (tabItem != null)
						tabItem.IsSelected = true;

					ctrl.UpdateLayout();
                    // A ctrlLista is not focused directly; NavegarLista focuses one of its items
                    // instead.
                    if (!control.GetType().Equals(typeof(ctrlLista)))
                    {
                        if (ctrl.GetType().GetMethod("Foco") != null)
                            ctrl.GetType().GetMethod("Foco").Invoke(ctrl, new object[] { 1 });
                        else
                            ctrl.Focus();
                    }

                    //Selecciona el ultimo item de la lista
                    NavegarLista(control, TipoNavegacion.Atras);
                }
                else
                {
                    // A disabled or hidden target is skipped through its ControlAnterior, which
                    // the target is expected to expose.
                    EnviarAnterior(control.GetType().GetProperty("ControlAnterior").GetValue(control, null));
                }
            }
            else
            {
                // Before the first control: the enclosing popup is closed. Otherwise the page
                // moves to its previous tab, or failing that, a parent exposing a CerrarVentana
                // method has it invoked.
                if (EsPrimerControl)
                {
                    Popup popup = (Popup)AdministradorPersistencia.ObtenerPadreBase(typeof(Popup), this.Parent, "");
                    if (popup != null)
                        popup.Close();
                    else
						if (PaginaBase != null)
							PaginaBase.NavegarTabAnterior();
						else
						{
							UserControl control2 = (UserControl)AdministradorPersistencia.ObtenerClaseBase("CerrarVentana", this.Parent);
							if (control2 != null)
								control2.GetType().GetMethod("CerrarVentana").Invoke(control2, new object[] { });
						}
                }
            }

            if (OnControlAtras != null)
                OnControlAtras(this, new EventArgs());
        }

        /// <summary>
        /// Acts only on controls whose exact type is ctrlLista. Going back selects the last item
        /// when the list shares this control's tab item, otherwise the first; with 5 items in the
        /// same tab, index 4 is chosen. Going forward selects index 0. An empty list passes
        /// navigation on through its own ControlSiguiente or ControlAnterior.
        /// </summary>
        private void NavegarLista(object control, TipoNavegacion tipoNavegacion)
        {
            if (control.GetType().Equals(typeof(ctrlLista)))
            {
                if (((ctrlLista)control).Items.Count > 0)
                {
                    if (tipoNavegacion.Equals(TipoNavegacion.Atras))
                    {
                        TabItem tabItemControl = (TabItem)AdministradorPersistencia.ObtenerPadre(typeof(TabItem), control, "");
                        TabItem tabItem = (TabItem)AdministradorPersistencia.ObtenerPadre(typeof(TabItem), this, "");
                        if (tabItemControl == tabItem)
                            ((ctrlLista)control).SelectedIndex = ((ctrlLista)control).Items.Count - 1;
                        else
                            ((ctrlLista)control).SelectedIndex = 0;

                        ((ctrlLista)control).UpdateLayout();
                        ListBoxItem listBoxItem = (ListBoxItem)((ctrlLista)control).ItemContainerGenerator.ContainerFromItem(((ctrlLista)control).SelectedItem);
                        if (listBoxItem != null)
                            listBoxItem.Focus();
                    }
                    else
                    {
                        ((ctrlLista)control).SelectedIndex = 0;
                    }
                }
                else
                {
                    if (tipoNavegacion.Equals(TipoNavegacion.Adelante))
                        ((ctrlLista)control).EnviarSiguiente(((ctrlLista)control).ControlSiguiente);
                    else
                        ((ctrlLista)control).EnviarAnterior(((ctrlLista)control).ControlAnterior);
                }
            }
        }
        
		/// <summary>
		/// Only text, password, date and ComboText controls are checked; any other type is always
		/// valid. A false result is returned at once, without waiting for the user to dismiss the
		/// alert.
		/// </summary>
		public bool ValidarObligatorio()
        {
            bool esVálido = true;

            switch (this.GetType().Name)
            {
                case "CajaTextoContraseña":
                case "CajaTexto":
                    if (string.IsNullOrEmpty(this.GetType().GetProperty("Text").GetValue(this, null).ToString()))
                        esVálido = false;
                    break;

                case "ctrlFecha":
                    // A date is valid only when it has a value other than DateTime.MinValue.
                    if (((ctrlFecha)this).Fecha.HasValue && ((ctrlFecha)this).Fecha.Value != DateTime.MinValue)
                    {
                        if (!((ctrlFecha)this).Fecha.HasValue)
                            esVálido = false;
                    }
                    else
                        esVálido = false;
                    break;

                case "ComboText":
                    var combo = (ComboText)this;
                    // In writing mode an empty text fails unless the combo is a key. Otherwise
                    // empty text fails only when SelectedId is also 0 and the combo is not a key.
                    if (combo.ModoEscritura)
                    {
                        if (combo.Text == "" && !combo.EsClave)
                            esVálido = false;
                    }
                    else
                    {
                        if (combo.Text == "" && !combo.EsClave && combo.SelectedId == 0)
                            esVálido = false;
                    }
                    break;
            }

            if (!esVálido)
            {
				// After the alert is accepted, focus returns to this control 100 ms later.
				CajaAlerta.Mostrar(TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SoloAceptar, ((s, e) => 
				{
					Tools.TimerUnaSolaVez(100, (ss, ee) =>
					{
						this.Focus();
					});
				}));
            }

            return esVálido;
        }
        
        /// <summary>
        /// Searches the content of the page, or of the popup when there is no page, for the first
        /// descendant whose Name exactly equals nombreControl. Returns null when none matches.
        /// </summary>
        public object ObtenerControl(string nombreControl)
        {
            object control = null;
            object content = null;

            if (PaginaBase != null)
				content = PaginaBase.Content;
            else
                if (PopupBase != null)
					content = PopupBase.Content;

			List<object> controles = new List<object>();

            controles = Navegacion.BuscarHijos(content, controles);
            foreach (Object ctrl in controles)
            {
                if (ctrl.GetType().GetProperty("Name").GetValue(ctrl, null).ToString() == nombreControl)
                {
                    control = ctrl;
                    break;
                }
            }

            return control;
        }

		#endregion

	}
}
