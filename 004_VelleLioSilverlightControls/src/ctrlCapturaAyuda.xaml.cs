/*
 * A Popup that edits the help text of another control, working on that control only through
 * reflection. On load it copies the control's TextoAyuda into the editor and appends the control's
 * caption to the title. Accepting, by button or Ctrl+C, writes the text back to TextoAyuda and
 * posts it to Config/GuardarAyuda along with the control's Name and the Name of its enclosing
 * BusyIndicator. Cancelling, by button or Ctrl+N, only closes. However the popup closes, the
 * Closed handler returns focus to the edited control.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Servicios;

namespace VelleLio.Silverlight.Controls
{
    /// <summary>
    /// Ventana encargada de mostrar la ayuda activa de un control dado el caso que este usando el boton de ayuda.
    /// </summary>
    public partial class ctrlCapturaAyuda : Popup
    {
        /// <summary>
        /// The control being documented; it is typed as object because every property and method is
        /// read or called by reflection.
        /// </summary>
        private object _control;

        #region Constructor
        public ctrlCapturaAyuda(object control)
        {
            InitializeComponent();
            _control = control;
            Loaded += new RoutedEventHandler(ctrlCapturaAyuda_Loaded);
            Closed += new EventHandler(ctrlCapturaAyuda_Closed);
            KeyDown += new KeyEventHandler(ctrlCapturaAyuda_KeyDown);
            // The same shortcut handler also serves Tecla_Rapida, so Ctrl+C and Ctrl+N behave the
            // same from either source.
            Tecla_Rapida += new EventHandler<KeyEventArgs>(ctrlCapturaAyuda_KeyDown );
        }

        void ctrlCapturaAyuda_KeyDown(object sender, KeyEventArgs e)
        {

            switch (e.Key)
            {
                case Key.C:
                    // Equals(ModifierKeys.Control) needs Control alone, so Ctrl+Shift+C does not
                    // accept.
                    if (Keyboard.Modifiers.Equals(ModifierKeys.Control))
                    {
                        e.Handled = true;
                        FuncionAceptar();
                    }
                    break;
                case Key.N:
                    if (Keyboard.Modifiers.Equals(ModifierKeys.Control))
                    {
                        e.Handled = true;
                        FuncionCancelar();
                    }
                    break;
            }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Evento ocurrido al cargar el contenido en la ventana de captura de ayuda.
        /// </summary>
        private void ctrlCapturaAyuda_Loaded(object sender, RoutedEventArgs e)
        {
            // The editor and title are filled only when the control exposes TextoAyuda; otherwise
            // the editor stays empty, and accepting saves nothing because the text is empty.
            if (_control.GetType().GetProperty("TextoAyuda") != null)
            {
                txtEditorAyudaControl.Text = _control.GetType().GetProperty("TextoAyuda").GetValue(_control, null).ToString();
                // The check is on the exact type, so a Boton shows its Texto while every other
                // type, including any subclass of Boton, shows its Etiqueta. The chained
                // assignment appends the caption to the title once.
                if( _control.GetType() != typeof( Boton ))
                    Titulo = Titulo += _control.GetType().GetProperty("Etiqueta").GetValue(_control, null).ToString();
                else
                    Titulo = Titulo += _control.GetType().GetProperty("Texto").GetValue(_control, null).ToString();
            }

            txtEditorAyudaControl.Foco(1000);
        }

        private void boton1_Boton_Click(object sender, EventArgs e)
        {
            FuncionAceptar();
        }

        void FuncionAceptar()
        {
            // The nearest BusyIndicator ancestor supplies the screen name sent as pantalla;
            // without one, nothing is saved.
            BusyIndicator busy = (BusyIndicator)AdministradorPersistencia.ObtenerPadre(typeof(BusyIndicator), _control, "");
            // Empty text skips both the write-back and the request, but the popup still closes
            // below.
            if( !string.IsNullOrEmpty ( txtEditorAyudaControl.Text ) && busy !=null)
            {
                _control.GetType().GetProperty("TextoAyuda").SetValue(_control, txtEditorAyudaControl.Text, null);

                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Config/GuardarAyuda";

                Dictionary<string, object> param = new Dictionary<string, object>();
                param.Add("idControl",_control.GetType().GetProperty("Name").GetValue(_control, null).ToString());
                param.Add("pantalla",((FrameworkElement)busy).Name.ToString());
                param.Add("textoAyuda", txtEditorAyudaControl.Text);

                ajax.Params = param;
                // The request is sent and the popup closes straight away, with no callback passed
                // in.
                ajax.Request(null);
            }

            Close();
            
        }

        void ctrlCapturaAyuda_Closed(object sender, EventArgs e)
        {
            // The exact-type check mirrors the one in the Loaded handler: a Boton gets Focus(),
            // and other controls get their Foco method with 200.
            if( _control.GetType() != typeof( Boton ))
                _control.GetType().GetMethod("Foco").Invoke(_control, new Object[] { 200 });
            else
                _control.GetType().GetMethod("Focus").Invoke(_control, new Object[] { });
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            FuncionCancelar();
        }

        void FuncionCancelar()
        {
            Close();
        }
        #endregion
    }
}
