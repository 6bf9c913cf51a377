/*
 * A ListBox that takes part in a keyboard focus chain. Each list links to a previous and a next
 * control; Up/Down, Tab/Shift+Tab, Enter and Escape move through the items, and past either end
 * they hand focus to the linked control. EnviarAnterior and EnviarSiguiente walk that chain
 * through reflection, skipping disabled or hidden controls and selecting TabItems so the target is
 * shown. When the target is another ctrlLista, NavegarLista positions its selection.
 * EsPrimerControl and EsUltimoControl mark the ends of the chain. On focus the list shows
 * TextoAyuda in a help text block, and shortly after losing focus it clears its selection.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Servicios;
using System.Windows;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlLista : ListBox
    {
        /// <summary>
        /// A one-shot flag: when set, for example by an ItemSeleccionado handler,
        /// NavegarSiguienteItem does not forward focus, and it resets the flag to false afterwards.
        /// </summary>
        private bool _cancelarNavegacion;
        /// <summary>
        /// When true, backward navigation never moves focus; it closes the enclosing Popup or calls
        /// PaginaBase.Salir instead.
        /// </summary>
        private bool _esPrimerControl;
        /// <summary>
        /// When true, forward navigation skips ControlSiguiente and focuses the BarraBotones of the
        /// popup or page.
        /// </summary>
        private bool _esUltimoControl;
        private Control _controlAnterior;
        private Control _controlSiguiente;
        private string _textoAyuda;
        /// <summary>
        /// Set by the GotFocus and LostFocus handlers and read by the delayed check in the
        /// LostFocus handler.
        /// </summary>
        private bool _tieneFoco;

        #region Propiedades
        [Category("Propiedades VELLELIO")]
        public bool CancelarNavegacion
        {
            get { return _cancelarNavegacion; }
            set { _cancelarNavegacion = value; }
        }

        /// <summary>
        /// Looked up by walking the ancestors on every access, so it can be null when the list is
        /// not hosted in a PaginaBase.
        /// </summary>
        public PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        [Category("Propiedades VELLELIO")]
        public bool EsPrimerControl
        {
            get { return _esPrimerControl; }
            set { _esPrimerControl = value; }
        }

        [Category("Propiedades VELLELIO")]
        public bool EsUltimoControl
        {
            get { return _esUltimoControl; }
            set { _esUltimoControl = value; }
        }

        public Control ControlAnterior
        {
            get { return _controlAnterior; }
            set { _controlAnterior = value; }
        }

        public Control ControlSiguiente
        {
            get { return _controlSiguiente; }
            set { _controlSiguiente = value; }
        }

        public Page Principal
        {
            get { return (Page)AdministradorPersistencia.ObtenerPaginaPrincipal(this); }
        }

        [Category("Propiedades VELLELIO")]
        public string TextoAyuda
        {
            get { return _textoAyuda; }
            set { _textoAyuda = value; }
        }

        public bool TieneFoco
        {
            get { return _tieneFoco; }
            set { _tieneFoco = value; }
        }
        #endregion

        #region Constructor
        public ctrlLista()
        {
            GotFocus += new RoutedEventHandler(ctrlLista_GotFocus);
            LostFocus += new RoutedEventHandler(lstLista_LostFocus);
        }

        /// <summary>
        /// TieneFoco is cleared first, then checked again 50 ms later. A GotFocus arriving within
        /// that delay sets it back to true and keeps the selection; otherwise the selection is
        /// cleared.
        /// </summary>
        void lstLista_LostFocus(object sender, RoutedEventArgs e)
        {
            TieneFoco = false;
            Tools.TimerUnaSolaVez(50, delegate(object s, EventArgs a)
            {
                if (!TieneFoco)
                    SelectedIndex = -1;
            });
        }

        /// <summary>
        /// Help text goes to txtAyudaSuperADMINISTRADOR on the main page if there is one; otherwise
        /// it goes to txtAyudaPopup inside the ancestor DockPanel looked up with the name dpPopup,
        /// when both exist.
        /// </summary>
        void ctrlLista_GotFocus(object sender, RoutedEventArgs e)
        {
            TieneFoco = true;
            if (Principal != null)
                ((ctrlBloqueTexto)Principal.FindName("txtAyudaSuperADMINISTRADOR")).Text = TextoAyuda;
            else
            {
                DockPanel dpModal = (DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), this, "dpPopup");
                if (dpModal != null)
                {
                    if (dpModal.FindName("txtAyudaPopup") != null)
                        ((ctrlBloqueTexto)dpModal.FindName("txtAyudaPopup")).Text = TextoAyuda;
                }
            }
                
        }
        #endregion

        #region Eventos
        /// <summary>
        /// base.OnKeyDown is never called, so the ListBox's built-in key handling does not run;
        /// only the keys below do anything. PageDown and PageUp are left unhandled so they keep
        /// bubbling.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.PageDown:
                    if (Items != null && Items.Count > 0)
                    {
                        // This clamps to the last item. With 25 items, index 5 goes to 15, and
                        // index 15 goes to 24 because 25 is not below 24. With nothing selected
                        // (-1) it goes to 9.
                        if (SelectedIndex + 10 < Items.Count - 1)
                            SelectedIndex += 10;
                        else
                            SelectedIndex = Items.Count - 1;
                    }
                    break;
                case Key.PageUp:
                    if (Items != null && Items.Count > 0)
                    {
                        // This clamps to the first item. Index 15 goes to 5, while index 10 and
                        // below, including -1, go to 0.
                        if (SelectedIndex > 10)
                            SelectedIndex -= 10;
                        else
                            SelectedIndex = 0;
                    }
                    break;
                case Key.Home:
                    e.Handled = true;
                    if (Items != null)
                        SelectedIndex = 0;
                    break;
                case Key.End:
                    e.Handled = true;
                    if (Items != null && Items.Count > 0)
                        SelectedIndex = Items.Count - 1;
                    break;
                case Key.Up:
                    e.Handled = true;
                    NavegarAnteriorItem();
                    break;
                case Key.Down:
                    e.Handled = true;
                    NavegarSiguienteItem();
                    break;
                case Key.Tab:
                case Key.Enter:
                    // Tab is marked handled and goes back only when Shift is the sole modifier.
                    // Enter always goes forward and is not marked handled.
                    if (e.Key.Equals(Key.Tab))
                    {
                        e.Handled = true;
                        if (Keyboard.Modifiers == ModifierKeys.Shift)
                            NavegarAnteriorItem();
                        else
                            NavegarSiguienteItem();
                    }
                    else
                        NavegarSiguienteItem();
                    break;
                case Key.Escape:
                    NavegarAnteriorItem();
                    break;
            }
        }

        /// <summary>
        /// Raised by NavegarSiguienteItem when forward navigation moves past the last item, after
        /// the selection has already been cleared.
        /// </summary>
        public event EventHandler ItemSeleccionado;
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Metodo encargado de buscar el control para dar el foco segun el orden de los controles.
        /// </summary>
        public object ObtenerControlFocoTab(List<object> controles)
        {
            object controlFocoTab = null;
            foreach (object control in controles)
            {
                if (control.GetType().GetProperty("IsEnabled") != null)
                {
                    bool isEnabled = (bool)control.GetType().GetProperty("IsEnabled").GetValue(control, null);
                    if (isEnabled)
                    {
                        Type tipo = control.GetType();
                        if (tipo.Equals(typeof(ComboText)) || tipo.Equals(typeof(CajaTexto)) || tipo.Equals(typeof(CajaTextoContraseña)) || tipo.Equals(typeof(ctrlFecha)) || tipo.Equals(typeof(CajaCheck)) || tipo.Equals(typeof(ctrlLista)))
                        {
                            controlFocoTab = control;
                            break;
                        }
                    }
                }
            }
            return controlFocoTab;
        }

        /// <summary>
        /// Focus is deferred by a one-shot timer, 100 ms by default, rather than applied at once.
        /// </summary>
        public void Foco(int milisegundos = 100)
        {
             Tools.TimerUnaSolaVez(milisegundos, delegate(object s, EventArgs a) {
                 Focus();
             });
        }

        /// <summary>
        /// Only emptiness is checked; the index is not compared with Items.Count.
        /// </summary>
        public void SeleccionarItem(int indice)
        {
            if( Items.Count > 0)
                SelectedIndex = indice;
        }
        #endregion

        #region Metodos Priavados
        /// <summary>
        /// At the first item or with nothing selected, the selection is cleared and focus moves
        /// back along the chain through ControlAnterior.
        /// </summary>
        private void NavegarAnteriorItem()
        {
            if (SelectedIndex > 0)
                SelectedIndex -= 1;
            else
            {
                SelectedIndex = -1;
                EnviarAnterior(ControlAnterior);
            }
        }

        private void NavegarSiguienteItem()
        {
            // Leaving happens when the next index would be out of range. With 3 items and index 2,
            // 3 is not below 3, so focus leaves; an empty list leaves at once.
            if (SelectedIndex + 1 < Items.Count)
                SelectedIndex += 1;
            else
            {
                SelectedIndex = -1;
                if (ItemSeleccionado != null)
                    ItemSeleccionado(this, new EventArgs());

                // Forwarding happens after ItemSeleccionado, so a handler that sets
                // CancelarNavegacion keeps focus here for this one move.
                if (!CancelarNavegacion)
                    EnviarSiguiente(ControlSiguiente);

                CancelarNavegacion = false;
            }
        }

        /// <summary>
        /// Acts only when the target's exact type is ctrlLista. A non-empty target gets its first
        /// item selected when moving forward. An empty target is skipped by continuing the chain
        /// from it in the same direction.
        /// </summary>
        private void NavegarLista(object control,TipoNavegacion tipoNavegacion)
        {
            if (control.GetType().Equals(typeof(ctrlLista)))
            {
                if (((ctrlLista)control).Items.Count > 0)
                {
                    if (tipoNavegacion.Equals(TipoNavegacion.Atras))
                    {

                        TabItem tabItemActual = (TabItem)AdministradorPersistencia.ObtenerPadre(typeof(TabItem), control, "");
                        TabItem tabItemAnteriorDuenoLista = (TabItem)AdministradorPersistencia.ObtenerPadre(typeof(TabItem), this, "");
                        // Going back into a list in the same TabItem as this one, which includes
                        // both lists having no TabItem, lands on its last item; going back from
                        // another tab lands on its first.
                        if (tabItemActual == tabItemAnteriorDuenoLista)
                            ((ctrlLista)control).SelectedIndex = ((ctrlLista)control).Items.Count - 1;
                        else
                            ((ctrlLista)control).SelectedIndex = 0;

                        ((ctrlLista)control).UpdateLayout();
                        // UpdateLayout comes first so the selected item's container can exist. The
                        // container can still be null, in which case no item is focused.
                        ListBoxItem itemFocus = (ListBoxItem)((ctrlLista)control).ItemContainerGenerator.ContainerFromItem(((ctrlLista)control).SelectedItem);
                        if (itemFocus != null)
                            itemFocus.Focus();
                    }
                    else
                        ((ctrlLista)control).SelectedIndex = 0;
                        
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
    #endregion

        #region Metodos Publicos

        /// <summary>
        /// Metodo encargado de "navegar hacia atrás" envíando el foco a control correspondiente dependiendo de la propiedad ControlAnterior.
        /// </summary>
        public void EnviarAnterior(object control)
        {
            // A null target or EsPrimerControl ends the chain in the else-if branch below.
            if (control != null && !EsPrimerControl)
            {
                Control controlActualSaliente = (Control)control;
                if (controlActualSaliente.IsEnabled && controlActualSaliente.Visibility == Visibility.Visible)
                {

                    // The target's TabItem is selected before UpdateLayout and focusing, so a
                    // control on a hidden tab is shown first.
                    TabItem tabItemPadreExterno = (TabItem)AdministradorPersistencia.ObtenerPadre(typeof(TabItem), control, "");
                    if (tabItemPadreExterno != null)
                        tabItemPadreExterno.IsSelected = true;

                    controlActualSaliente.UpdateLayout();

                    // Non-list targets get their Foco method with 100 when they have one, else
                    // Focus(). List targets are focused on an item by NavegarLista instead.
                    if (!control.GetType().Equals(typeof(ctrlLista)))
                    {
                        if (controlActualSaliente.GetType().GetMethod("Foco") != null)
                            controlActualSaliente.GetType().GetMethod("Foco").Invoke(controlActualSaliente, new object[] { 100 });
                        else
                            controlActualSaliente.Focus();
                    }

                    NavegarLista(control, TipoNavegacion.Atras);
                }
                else
                    EnviarAnterior(control.GetType().GetProperty("ControlAnterior").GetValue(control, null));
            }
            else if ((EsPrimerControl) || control == null)
            {
                // The search starts from Parent; a Popup takes priority over leaving the page.
                Popup popup = (Popup)AdministradorPersistencia.ObtenerPadreBase(typeof(Popup), Parent, "");
                if (popup != null)
                    popup.Close();
                else if (PaginaBase != null)
                {
                    PaginaBase.Salir();
                }

            }
        }

        /// <summary>
        /// Metodo encargado de "navegar hacia adelante" envíando el foco a control correspondiente dependiendo de la propiedad ControlSiguiente.
        /// </summary>
        public void EnviarSiguiente(object control)
        {
            // A null target with EsUltimoControl false reaches neither branch, so nothing happens.
            if (control != null && !EsUltimoControl)
            {
                Control controlActualSaliente = (Control)control;
           
                if (controlActualSaliente.IsEnabled && controlActualSaliente.Visibility == Visibility.Visible)
                {
                    TabItem tabItemPadre = (TabItem)AdministradorPersistencia.ObtenerPadre(typeof(TabItem), control, "");
                    TabItem tabItemDuenioLista = (TabItem)AdministradorPersistencia.ObtenerPadre(typeof(TabItem), this, "");
                    TabControl tabControlPadre = (TabControl)AdministradorPersistencia.ObtenerPadre(typeof(TabControl), control, "");
                    // A list whose TabItem belongs to the TabControl named tabPanelPrincipal is
                    // treated as not being inside a tab.
                    if (tabItemDuenioLista != null && ((TabControl)((TabItem)tabItemDuenioLista).Parent).Name.Equals("tabPanelPrincipal"))
                    {
                        tabItemDuenioLista = null;
                    }

                    // When the target sits in a TabControl and this list is not in an inner tab,
                    // the target is replaced by the first focusable control of the selected tab's
                    // content. That replacement can be null, and then nothing is focused.
                    if (tabControlPadre != null && tabItemDuenioLista == null)
                    {
                        List<object> Hijos = new List<object>();
                        Hijos = Navegacion.BuscarHijos(((TabItem)tabControlPadre.SelectedItem).Content, Hijos);
                        if (Hijos.Count > 0)
                        {
                            control = ObtenerControlFocoTab(Hijos);
                            controlActualSaliente = (Control)control;
                        }
                    }
                    else if (tabItemDuenioLista != null && tabItemPadre != null && tabItemDuenioLista != tabItemPadre)
                    {
                        tabItemPadre.IsSelected = true;
                    }

                    if (control != null)
                    {
                        controlActualSaliente.UpdateLayout();
                        controlActualSaliente.Focus();
                        NavegarLista(control, TipoNavegacion.Adelante);
                    }
                }
                else if (control.GetType().GetProperty("ControlSiguiente") != null)
                    EnviarSiguiente(control.GetType().GetProperty("ControlSiguiente").GetValue(control, null));
            }
            else if (EsUltimoControl)
            {
                BarraBotones barraBotones = null;
                Popup popup= (Popup)AdministradorPersistencia.ObtenerPadreBase(typeof(Popup), Parent, "");
                if (popup != null)
                {
                    List<object> Hijos = new List<object>();
                    Navegacion.BuscarHijos(popup.Content, Hijos);
                    // The loop does not stop at the first match, so every BarraBotones of exact
                    // type found under the popup content gets EnviarFoco.
                    foreach (object control1 in Hijos)
                    {
                        if (control1.GetType() == typeof(BarraBotones))
                        {
                            barraBotones = (BarraBotones)control1;
                            if( barraBotones != null)
                                barraBotones.EnviarFoco();
                        }

                    }
                }
                else if (PaginaBase != null)
                {
                    barraBotones = PaginaBase.ObtenerBarraBotones();
                    if (barraBotones != null)
                        barraBotones.EnviarFoco();
                }
            }
        }
        #endregion
    }
}
