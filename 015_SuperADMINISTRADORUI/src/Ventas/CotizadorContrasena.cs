/*
 * Shows a password prompt that accepts either of two passwords, both built from today's local date
 * as yyyyMMdd plus a two-letter suffix. A match raises ContrasenaValida with a number telling
 * which one matched, then closes the popup. A wrong entry shows an alert and puts focus back in
 * the box.
 */
using SuperADMINISTRADOR.UI.Catalagos;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.AutoCompletado;
using System.ComponentModel.DataAnnotations;

namespace SuperADMINISTRADOR.UI.Ventas
{
   public partial class CotizadorContrasena : Popup
   {
      public event EventHandler ContrasenaValida;
      /// <summary>
      /// Set to 1 or 2 when a password matches and passed as the sender of ContrasenaValida; it
      /// stays 0 until then.
      /// </summary>
      int _sistema;
      bool _loaded;

      public CotizadorContrasena() : base()
      {
         InitializeComponent();
         _sistema = 0;
         this.Loaded += new RoutedEventHandler(CotizadorContrasena_Loaded);
         btnCotizar.Boton_Click += (s, a) => { validarContrasena(); };
         // The navigation key, as Tools.teclaNavegacionSiguiente decides, submits the same way the
         // button does.
         txtContrasena.CajaTextoContraseña_KeyUp += (s, a) => {
            if (Tools.teclaNavegacionSiguiente(a))
            {
               validarContrasena();
            }
         };
      }

      void CotizadorContrasena_Loaded(object sender, RoutedEventArgs e)
      {
         // Loaded can fire more than once, so the flag limits the initial focus to the first load.
         if (!_loaded)
         {
            txtContrasena.Foco(100);
            _loaded = true;
         }
      }

      private void validarContrasena()
      {
         bool _valida;
         _valida = false;
         // The expected text comes from the device clock at the moment of submitting, so a date
         // typed before midnight no longer matches after it.
         if (txtContrasena.Text == DateTime.Now.ToString("yyyyMMdd") + "SA")
         {
            _valida = true;
            _sistema = 1;
         }
         else if (txtContrasena.Text == DateTime.Now.ToString("yyyyMMdd") + "SN")
         {
            _valida = true;
            _sistema = 2;
         }

         if (!_valida)
         {
            CajaAlerta.Mostrar("Contraseña NO valida.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
            {
               txtContrasena.Foco(100);
            });
            return;
         }

         if (this.ContrasenaValida != null)
         {
            // Handlers get _sistema boxed as the sender, not this popup, so they must cast sender
            // to int.
            ContrasenaValida(_sistema, new EventArgs());
         }
         this.Close();
      }

      
   }
}
