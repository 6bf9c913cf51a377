/*
 * A popup for editing the group and short company name of a database record that a MenuBaseDatos
 * passes in. On load it fills the text boxes from the record. It then requests the group list from
 * "Config/ObtenerListaGruposSL", builds a numbered combo source from it and preselects the
 * record's current group. On proceed it checks that both fields are filled. If either value
 * differs from the record, it asks for confirmation and then posts the record's connection details
 * with the old and new values to "Config/ModificarBaseDatos". On success it closes and calls the
 * menu's AjaxObtenerListasBasesDatos. All requests share the busy_cambio_base_datos indicator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Net.NetworkInformation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Text;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupCambioBaseDatos : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Record being edited; its grupo and nombreEmpresa are both compared against the form and
        /// sent as the old values, so it must be set before Loaded fires or Proceed runs.
        /// </summary>
        private BaseDatos _baseDatos;

        /// <summary>
        /// Menu that opened the popup; after a successful change its AjaxObtenerListasBasesDatos is
        /// called with null.
        /// </summary>
        MenuBaseDatos _menu;

        /// <summary>
        /// Only builds the UI: no Loaded or key handlers are attached and _baseDatos and _menu stay
        /// unset, so the loading and saving logic below relies on the two-argument constructor.
        /// </summary>
        public PopupCambioBaseDatos()
            : base((VelleLio.Silverlight.Controls.UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The host must be the application's root visual as a UserControlContainer, otherwise the
        /// base cast throws.
        /// </summary>
        public PopupCambioBaseDatos(BaseDatos bd, MenuBaseDatos menu) : base((VelleLio.Silverlight.Controls.UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            this._baseDatos = bd;
            this._menu = menu;
            this.Loaded += new RoutedEventHandler(PopupCambioBaseDatos_Loaded);
            this.KeyDown += new KeyEventHandler(PopupCambioBaseDatos_KeyDown);
            // Ordinary key presses and Tecla_Rapida events are both routed to the same handler.
            this.Tecla_Rapida += new EventHandler<KeyEventArgs>(PopupCambioBaseDatos_KeyDown);
        }

        void PopupCambioBaseDatos_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Fields are filled synchronously from the record first; the group combo is filled later,
        /// when the asynchronous list request answers.
        /// </summary>
        void PopupCambioBaseDatos_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtGrupo.Text = this._baseDatos.grupo;
            this.cboGrupoBaseDatos.Filtrar = false;
            this.txtNombreBaseDatos.Text = this._baseDatos.nombre;
            this.txtNombreCortoEmpresa.Text = this._baseDatos.nombreEmpresa;
            CargarListaGrupos();
        }

        /// <summary>
        /// Cargamos los grupos de Base de Datos
        /// </summary>
        private void CargarListaGrupos()
        {
            // Set here and cleared only inside the response handler, after the combo has been
            // filled.
            this.busy_cambio_base_datos.IsBusy = true;
            VelleLio.Silverlight.Base.AjaxRequest request = new VelleLio.Silverlight.Base.AjaxRequest();
            request.Uri = "Config/ObtenerListaGruposSL";
            request.AjaxResponse += (s, a) =>
            {
                ListaGrupoBaseDatos lgpoBD = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaGrupoBaseDatos), a.Result) as ListaGrupoBaseDatos;

                VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica fuenteGrupoBD = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
                // Ids follow the server order starting at 1; e.g. groups "A" and "B" become Id 1,
                // Clave "1", ClaveNombre "1 A" and Id 2, Clave "2", ClaveNombre "2 B".
                int consecutivo = 1;
                foreach (GrupoBaseDatos grupoBD in lgpoBD)
                {
                    fuenteGrupoBD.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = consecutivo, Nombre = grupoBD.grupo, Clave = consecutivo.ToString(), ClaveNombre = string.Format("{0} {1}", consecutivo, grupoBD.grupo) });
                    consecutivo += 1;
                }

                this.cboGrupoBaseDatos.ItemsSource = fuenteGrupoBD;
                // The current group is found by its name, not by its generated number, so its
                // position in the server list does not matter; AplicarSeleccion then commits
                // whatever got selected.
                this.cboGrupoBaseDatos.SelectByProperty("Nombre", this._baseDatos.grupo, true);
                this.cboGrupoBaseDatos.AplicarSeleccion(this.cboGrupoBaseDatos.SelectedItem);
                this.busy_cambio_base_datos.IsBusy = false;
                this.cboGrupoBaseDatos.Foco();
            };
            request.Request(this.busy_cambio_base_datos);
        }

        /// <summary>
        /// Buscamos la primera empresa asociada a la base de datos.
        /// </summary>
        private void BuscarPrimeraEmpresa()
        {
    
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Configuracion/BuscarPrimerEmpresaSL";
            request.AjaxResponse += (s, a) =>
            {
                VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
            };
            request.Request(this.busy_cambio_base_datos);    
        }

        private void btnProceder1_Boton_Click(object sender, EventArgs e)
        {
            this.FuncionProceder();
        }

        /// <summary>
        /// Validates the form, saves only when something changed, and reports any thrown message in
        /// an alert.
        /// </summary>
        private void FuncionProceder()
        {
            // Cleared again on cancel, in the catch block and when the save response arrives.
            this.busy_cambio_base_datos.IsBusy = true;
            try
            {
                
                // Validation failures are thrown so the catch below shows them as a warning alert.
                if (string.IsNullOrEmpty(this.cboGrupoBaseDatos.Text))
                    throw new Exception("Debe indicar el Grupo de Base de Datos.");
                if (string.IsNullOrEmpty(this.txtNombreCortoEmpresa.Text))
                    throw new Exception("Debe indicar el Nombre Corto Empresa.");

                // Equals is case-sensitive, so changing "ventas" to "Ventas" counts as a change;
                // the database name field is shown but neither compared nor sent as a new value.
                if (!_baseDatos.grupo.Equals(this.cboGrupoBaseDatos.Text) || !_baseDatos.nombreEmpresa.Equals(this.txtNombreCortoEmpresa.Text))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("Confirme los nuevos datos:\n");
                    sb.Append(string.Format("Grupo: {0}\n", this.cboGrupoBaseDatos.Text));
                    sb.Append(string.Format("Nombre: {0}", this.txtNombreCortoEmpresa.Text));

                    // The confirmation is asynchronous: the callback receives the pressed button
                    // as sender, and only Aceptar continues to the save.
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(sb.ToString(), enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.OkCancelar, (ss, aa) =>
                    {
                        if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Aceptar)
                        {

                            // The login, password, server and database name come from the record.
                            // The old grupo and empresa are sent next to nuevoGrupo and
                            // nuevaEmpresa.
                            Dictionary<string, object> param = new Dictionary<string, object>();
                            param.Add("usuario", _baseDatos.login);
                            param.Add("contrasena", _baseDatos.password);
                            param.Add("servidor", _baseDatos.servidor);
                            param.Add("baseDatos", _baseDatos.nombre);
                            param.Add("grupo", _baseDatos.grupo);
                            param.Add("nuevoGrupo", this.cboGrupoBaseDatos.Text);
                            param.Add("nuevaEmpresa", this.txtNombreCortoEmpresa.Text);
                            param.Add("empresa", _baseDatos.nombreEmpresa);

                            AjaxRequest r = new AjaxRequest();
                            r.Uri = "Config/ModificarBaseDatos";
                            r.Params = param;
                            r.AjaxResponse += (s, a) =>
                                {
                                    // Cleared before parsing, so the indicator stops whatever the
                                    // result is.
                                    this.busy_cambio_base_datos.IsBusy = false;
                                    ServerResult resultado = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                                    if (resultado.success)
                                    {
                                        // The popup closes first, then the menu is asked to reload
                                        // its database lists.
                                        this.Close();
                                        this._menu.AjaxObtenerListasBasesDatos(null);
                                    }
                                    else
                                        throw new Exception(resultado.message);
                                };
                            r.Request(this.busy_cambio_base_datos);
                        }
                        else
                        {
                            // Cancelling keeps the popup open and returns focus to the group combo
                            // for further editing.
                            this.busy_cambio_base_datos.IsBusy = false;
                            this.cboGrupoBaseDatos.Focus();
                        }
                    }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                }
                else
                {
                    // Nothing changed, so the popup closes without any request.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                this.busy_cambio_base_datos.IsBusy = false;
                CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ok);
            }
            finally
            {

            }
        }

        /// <summary>
        /// Closes without validating or saving anything.
        /// </summary>
        private void boton1_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
