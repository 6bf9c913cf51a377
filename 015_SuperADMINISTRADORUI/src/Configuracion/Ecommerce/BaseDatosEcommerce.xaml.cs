/*
 * Edits the e-commerce database connection settings (server, user, password, database name) inside
 * a host PaginaBase. On the first Loaded it sets the host's title and shows only the Save button.
 * It hooks the Save click and fetches the current settings from
 * "Configuracion/ObtenerConfigEcommerce". The fetched object is kept in _baseDatos and bound as
 * the DataContext of LayoutRoot_Fuente. Saving checks the four text boxes, serializes that
 * DataContext to JSON, posts it to "Configuracion/GuardarConfigEcommerce" and rebinds the form to
 * the object the server returns.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Configuracion.Ecommerce
{
    public partial class BaseDatosEcommerce : PaginaBase
    {
        /// <summary>
        /// Set on the first Loaded so later Loaded events skip setup. Without it, the Save handler
        /// would be subscribed again and one click would send several save requests.
        /// </summary>
        bool _cargo = false;
        ConfiguracionBaseDatosEcommerce _baseDatos;

        Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            }
        }

        PaginaBase PaginaBase
        {
            get
            {
                // Resolved again through AdministradorPersistencia.ObtenerPadre on every access
                // rather than cached; the page reads it from Loaded onward.
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        public BaseDatosEcommerce()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(BaseDatosEcommerce_Loaded);
        }

        void BaseDatosEcommerce_btnGrabar_onClick(object sender, EventArgs e)
        {
            // The checks run in order: server, user, password, database. The first empty field
            // shows an error alert whose callback refocuses that field, and the method returns
            // without sending anything, so an all-empty form reports only the server.
            if (String.IsNullOrEmpty(this.txtServidor.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el servidor de sql.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.txtServidor.Foco(50);
                });
                return;
            }

            if (String.IsNullOrEmpty(this.txtUsuario.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el usuario de sql.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.txtUsuario.Foco(50);
                });
                return;
            }

            if (String.IsNullOrEmpty(this.txtPassword.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el password de sql.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.txtPassword.Foco(50);
                });
                return;
            }
            if (String.IsNullOrEmpty(this.txtBaseDatos.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la base de datos.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.txtBaseDatos.Foco(50);
                });
                return;
            }
            //obtenemos la configuracion actual
            String j = JsonManager.ConvertObjectToJSON(LayoutRoot_Fuente.DataContext);

            // guardamos la configuracion actualizada
            new AjaxRequest()
            {
                // The JSON string is sent under the single parameter name "json". Because it is
                // built from the DataContext, the saved values are those of the bound object, not
                // values read directly from the text boxes.
                Uri = "Configuracion/GuardarConfigEcommerce",
                Params = new Dictionary<string, object>()
				{
					{"json",j}
                },
                AjaxResponse = new System.Net.UploadStringCompletedEventHandler(delegate(Object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;
                    // The reply replaces both _baseDatos and the DataContext, so after a save the
                    // form shows whatever the server returned.
                    _baseDatos = (ConfiguracionBaseDatosEcommerce)JsonManager.ConvertJsonToObject(typeof(ConfiguracionBaseDatosEcommerce), a.Result);
                    LayoutRoot_Fuente.DataContext = _baseDatos;
                })
            }.Request();
        }

        
        void BaseDatosEcommerce_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo)
                return;

            _cargo = true;
            this.PaginaBase.Titulo = "Base de datos del E-Commerce";
            this.PaginaBase.OcultarImprimir();
            Titulo = "Base de datos de E-Commerce";
            this.PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
            this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Guardar);
            this.PaginaBase.ObtenerBarraBotones().btnGrabar_onClick += new EventHandler(BaseDatosEcommerce_btnGrabar_onClick);
            ObtenerConfiguracion();
        }


        void ObtenerConfiguracion()
        {
            busy.IsBusy = true;
            //obtenemos la configuracion
            new AjaxRequest()
            {
                Uri = "Configuracion/ObtenerConfigEcommerce",
                AjaxResponse = new System.Net.UploadStringCompletedEventHandler(delegate(Object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;
                    _baseDatos = (ConfiguracionBaseDatosEcommerce)JsonManager.ConvertJsonToObject(typeof(ConfiguracionBaseDatosEcommerce), a.Result);
                    LayoutRoot_Fuente.DataContext = _baseDatos;
                    // Once loaded, ModificarBarra(false) is called on the host's button bar and
                    // focus goes to the server field, the first one the save checks.
                    this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    this.txtServidor.Foco();
                })
            }.Request();
        }
    }
}
