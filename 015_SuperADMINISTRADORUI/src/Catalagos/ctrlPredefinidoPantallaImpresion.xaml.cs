/*
 * Lets a screen save, load and delete named presets of its form data, kept as JSON on the server
 * per screen name and, when the server says so, per user. Setting NombrePantalla fills the combo.
 * Picking an entry fetches its JSON, turns it into an object of type TipoUI and assigns it to
 * LayoutRoot_Fuente.DataContext. Saving goes the other way: that DataContext is serialized and
 * sent under a name. Callers must set TipoUI and LayoutRoot_Fuente before any load or save, and
 * ActualizarPredefinido needs a preset loaded first, since it reuses the one ObtenerPredefinidoId
 * last stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlPredefinidoPantallaImpresion: PaginaBase
    {
         /// <summary>
         /// Starts true and becomes false only if the user's permission flag on Principal says so
         /// at load; it gates the Enter-to-save prompt and whether the delete button is shown.
         /// </summary>
         bool _tienePermisos;
        /// <summary>
        /// Makes the Loaded handler run its permission setup once, even if Loaded fires again when
        /// the control is re-added to the tree.
        /// </summary>
        bool _loaded ;
        /// <summary>
        /// Last preset fetched by ObtenerPredefinidoId; ActualizarPredefinido edits and resends
        /// this same entity, so its Id and name are kept.
        /// </summary>
        private PredefinidoPantallaImpresion _predefinido;
        /// <summary>
        /// Raised at the start of GuardarPredefinido, before the DataContext is serialized, so
        /// handlers can still adjust the data being saved.
        /// </summary>
        public event EventHandler AntesGuardarPredefinido;
        /// <summary>
        /// Raised with a null sender only after the save response arrives and the combo has been
        /// reloaded.
        /// </summary>
        public event EventHandler DespuesGuardarPredefinido;
        /// <summary>
        /// Raised after the loaded preset has been assigned to LayoutRoot_Fuente.DataContext.
        /// </summary>
        public event EventHandler DespuesCargarPredefinido;
        
        public ctrlPredefinidoPantallaImpresion()
        {
            InitializeComponent();
            
            _tienePermisos = true;
            _loaded = false;

            this.Loaded += new RoutedEventHandler(ctrlPredefinidoPantallaImpresion_Loaded);
            //Asigno la funcion al evento Click
            lblGuardarPredefinido.Hipervinculo_onClick += new EventHandler(lblGuardarPredefinido_Hipervinculo_onClick);
            //Asigno la función que debe ejceutarse cuando se selecciona un elemento del combo.
            cboPredefinidos.ElementoSeleccionado += new EventHandler(cboPredefinidos_ElementoSeleccionado);
            //Asigno el evento Click a el boton de eliminar predefinido
            btnEliminar.MouseLeftButtonUp += new MouseButtonEventHandler(btnEliminar_MouseLeftButtonUp);
            // Marking the press as handled keeps it from bubbling to parent elements; the delete
            // itself runs on button up.
            btnEliminar.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };
            //   La primera vez no esta visible
            btnEliminar.Visibility = System.Windows.Visibility.Collapsed;
            cboPredefinidos.ComboText_KeyUp += new EventHandler<KeyEventArgs>(cboPredefinidos_ComboText_KeyUp);
            // Default hint, which a host can replace through the TextoAyuda property.
            cboPredefinidos.TextoAyuda = "Nombre del Predefinido (100 caracteres). Ejemplo: ReporteGerencial.";
        }

        void ctrlPredefinidoPantallaImpresion_Loaded(object sender, RoutedEventArgs e)
        {

            // Skipped in the designer, where there is no Principal or user data. _loaded is set
            // even when Principal is null, so in that case the control keeps full permissions.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual) && !_loaded)
            {
                if (Principal != null )
                {
                    _tienePermisos = Principal.PermisosUsuario.TienePermisoAgregarPredefinidos;               
                    if (_tienePermisos)
                    {
                        lblGuardarPredefinido.Visibility = System.Windows.Visibility.Visible;

                    }
                    else {
                        lblGuardarPredefinido.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    // Without permission the combo is read-only, so users can only pick existing
                    // presets and cannot type new names.
                    cboPredefinidos.ModoEscritura = _tienePermisos;
                }    
                this._loaded = true;
            }

         }
 
        //Propiedad que obliga al control a recargar el combo de predifinidos cuando cambia la propiedad.
        string _nombrePantalla;
        /// <summary>
        /// Every assignment triggers a server round trip to refill the combo, even when the value
        /// is unchanged.
        /// </summary>
        public string NombrePantalla
        {

            get { return _nombrePantalla; }
            set {
                _nombrePantalla = value;
                RecargarCombo();
            }
        }

        dynamic _layoutRoot_Fuente;
        /// <summary>
        /// Object whose DataContext is read on save and replaced on load; typed dynamic, so a
        /// missing DataContext is only found at run time.
        /// </summary>
        public dynamic LayoutRoot_Fuente
        {
            get { return _layoutRoot_Fuente; }
            set { _layoutRoot_Fuente = value; }
        }

        Type _tipoUI;
        /// <summary>
        /// Type used to deserialize the stored JSON; it must match the type of
        /// LayoutRoot_Fuente.DataContext, or the loaded object will not fit the screen.
        /// </summary>
        public Type TipoUI
        {
            get { return _tipoUI; }
            set { _tipoUI = value; }
        }

        //Funcion que obtiene el contenedor padre del POP
        Principal Principal
        {
            get
            {
                // Evaluated on every access, so it can be null when the control is not inside a
                // Principal; the callers check for that.
                return (Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
             }
        }

        public string TextoAyuda
        {
            get { return cboPredefinidos.TextoAyuda; }
            set { cboPredefinidos.TextoAyuda = value; }
        }

        public int SelectedId
        {
            get { return cboPredefinidos.SelectedId; }
            // The setter ignores assigned values; the id can only change through the combo.
            set { ; }
        }

        Control _controlSiguiente;
        /// <summary>
        /// Control that gets focus after a preset is loaded, so the user can keep typing right
        /// away.
        /// </summary>
        public Control ControlSiguiente
        {
            get
            {
                return _controlSiguiente;
            }
            set
            {
                _controlSiguiente = value;
            }
        }

        private void cboPredefinidos_ComboText_KeyUp(object sender, KeyEventArgs e)
        {
            ComboText _cbo = (ComboText)sender;
            //Si me presionan enter validamos saber si existe o no el elemento
            if (e.Key == Key.Enter && _cbo.Text != "" && _tienePermisos)
            {
                // Si el text no existe en el combo
                bool flag = false;
                // With no items loaded yet, nothing is checked and no prompt appears.
                if (cboPredefinidos.ItemsSource != null)
                {
                    foreach (dynamic item in cboPredefinidos.ItemsSource)
                    {
                        // Exact, case-sensitive match: "Reporte" and "reporte" count as different
                        // names, so the second would prompt for a new save.
                        if (item.Nombre == _cbo.Text)
                        {
                            flag = true;
                        }
                    }

                    //Si el elemeto no existe, entonces preguntamos si me lo quiere guardar directamente
                    if (!flag)
                    {
                        CajaAlerta.Mostrar("¿Desea Guardar el Predefinido: \"" + _cbo.Text + "\"?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo,
                               delegate(object s, EventArgs a)
                               {
                                   if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                                   {
                                       // Passes actualizar = false, which makes
                                       // GuardarActualizarPredefinidoPantallaImpresion always send
                                       // the save.
                                       GuardarPredefinido(_cbo.Text, false);
                                   }
                               }
                            );
                    }
                }
            }
        }

        //Cuando el usuario da click en la etiqueta lanzamos el popup para guardar el predefinido
        private void lblGuardarPredefinido_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupPredefinidoPantallaImpresion _popup = new PopupPredefinidoPantallaImpresion();
            _popup.Guardar += new EventHandler(delegate(object s, EventArgs a)
            {
                // The popup's Guardar event passes the entered name as its sender, so ToString
                // gives the preset name.
                GuardarPredefinido(s.ToString(), false);
            });
            _popup.Show();
        }

        //Funcion que guarda el predefinido en la base de datos.
        public void GuardarPredefinido(string nombrePredefinido, bool actualizar = false)
        {
            if (AntesGuardarPredefinido != null)
                AntesGuardarPredefinido(this, new EventArgs());
            // The name and screen come from the caller and the current NombrePantalla; the payload
            // is the live DataContext turned into JSON.
            PredefinidoPantallaImpresion _entity = new PredefinidoPantallaImpresion
            {
                Pantalla = this.NombrePantalla,
                Nombre = nombrePredefinido,
                PredefinidoPantallaJson = JsonManager.ConvertObjectToJSON(this.LayoutRoot_Fuente.DataContext)
            };
           //Buscamos el id del predefinido por el nombre
           foreach(ConsultaGenerica item in cboPredefinidos.ListaItems)
           {
               // If the name is already in the combo, the entity takes that item's Id, so saving
               // under an existing name targets that record; otherwise Id is left unset.
               if (item.Nombre == nombrePredefinido)
               {
                  _entity.Id = item.Id;
                  break; 
               }
           }
            GuardarActualizarPredefinidoPantallaImpresion(_entity, actualizar);
        }

        //Funcion para guardar o actualizar
        private void GuardarActualizarPredefinidoPantallaImpresion(PredefinidoPantallaImpresion _entity, bool actualizar = true)
        {
            // Two chained requests: the first asks the server whether presets are kept per user,
            // and its answer decides whether the second (the real save) is sent.
            AjaxRequest objClient = new AjaxRequest();
            //El usuario solo podra guardar predefinidos para el mismo
            _entity.IdUsuario = Principal == null ? 0 : Principal.DatosConexion.idUsuario;
            //asigno el URL 
            objClient.Uri = "Config/ObtenerPredefinidosPorUsuario";
            objClient.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object ss, UploadStringCompletedEventArgs aa)
            {
                // The save is skipped only when actualizar is true and the server answers "True".
                // With GuardarPredefinido's false it always runs, while ActualizarPredefinido's
                // default true saves only when the answer is not "True".
                if (aa.Result != "True" || !actualizar)
                {
                    var AjaxGuardarActualizar = new AjaxRequest();
                    // The entity JSON is Base64-encoded and sent as the single parameter
                    // strEntidad.
                    AjaxGuardarActualizar.Uri = "Config/GuardarActualizarPredefinidoPantallaImpresion";
                    //asigno los parametros al consumidor del URL 
                    AjaxGuardarActualizar.Params = new Dictionary<string, object>
                {
                {
                    "strEntidad",  Security.Base64Encode(JsonManager.ConvertObjectToJSON(_entity))    
                }
                };
                    AjaxGuardarActualizar.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object sss, UploadStringCompletedEventArgs aaa)
                    {
                        // The combo is reloaded before focus and DespuesGuardarPredefinido, so
                        // handlers already see the new item in the list.
                        RecargarCombo(new EventHandler(delegate(object ssss, EventArgs aaaa)
                        {
                            cboPredefinidos.Focus();
                            if (DespuesGuardarPredefinido != null)
                                DespuesGuardarPredefinido(null, new EventArgs());
                        }));
                    });
                    AjaxGuardarActualizar.Request();
                }

            });
       
            objClient.Request();
            
        }
        private void cboPredefinidos_ElementoSeleccionado(object sender, EventArgs e)
        {
            // An id of 0 or below means no real item is selected. In that case the delete button
            // is hidden instead of a preset being loaded.
            if (this.cboPredefinidos.SelectedId > 0 && cboPredefinidos.ItemsSource.Cast<object>().Count() > 0)
            {
                int idElemento  = cboPredefinidos.SelectedId;
                // The id is copied before the request, so a later combo change does not alter
                // which preset is fetched.
                ObtenerPredefinidoId(idElemento, new EventHandler(delegate(object ss, EventArgs aa)
                {
                    // The callback's sender is the object deserialized as TipoUI. Assigning it
                    // replaces the whole form's bound data at once.
                    this.LayoutRoot_Fuente.DataContext = ss;
                    //Actualizamos el boton de eliminar
                    btnEliminar.Visibility = _tienePermisos ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

                    //Si existe un callBack mandado, entonces lo ejecuta
                    if (DespuesCargarPredefinido != null)
                        DespuesCargarPredefinido(this, new EventArgs());

                    //Focus en el ultimo control.
                    if (this._controlSiguiente != null )
                        this._controlSiguiente.Focus();
                }));
            }
            else
            {
                btnEliminar.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        
        //Funcion que recarga lso predefinidos del catalogo
        public void RecargarCombo(EventHandler _callBack = null)
        {
            // Asks the same per-user endpoint as the save path, then builds the combo filter from
            // its answer.
            AjaxRequest objClient = new AjaxRequest();
            //asigno el URL 
            objClient.Uri = "Config/ObtenerPredefinidosPorUsuario";
            objClient.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object ss, UploadStringCompletedEventArgs aa)
            {
                //Si existe un predefinido del usuario, entonces se muestra la lista de ellos.
                if (aa.Result == "True")
                    cboPredefinidos.Recargar("entidad.Pantalla = '" + (this.NombrePantalla ?? "").Replace("'", "''") + (Principal == null ? "'" : "' and entidad.IdUsuario = " + Principal.DatosConexion.idUsuario),
                        new EventHandler(delegate(object s, EventArgs a)
                        {
                            // Callers get the refreshed ItemsSource as the sender.
                            if (_callBack != null)
                                _callBack(this.cboPredefinidos.ItemsSource, new EventArgs());
                        }));
                else
                    cboPredefinidos.Recargar("entidad.Pantalla = '" + (this.NombrePantalla ?? "").Replace("'", "''") + "' ",
                        new EventHandler(delegate(object s, EventArgs a)
                        {
                            if (_callBack != null)
                                _callBack(this.cboPredefinidos.ItemsSource, new EventArgs());
                        }));
            });
            objClient.Request();     
        }

        public void ObtenerPredefinidoId(int id, EventHandler callback = null)
        {
            AjaxRequest objClient = new AjaxRequest();
            //asigno el URL 
            objClient.Uri = "Config/ObtenerPredefinidoPantallaImpresion";
            //asigno los parametros al consumidor del URL 
            objClient.Params = new Dictionary<string, object>
            {
                {
                    "id" , id
                }
            };
            objClient.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object ss, UploadStringCompletedEventArgs aa)
            {
                // The response is read as a PredefinidoPantallaImpresion and kept in _predefinido
                // for ActualizarPredefinido.
                _predefinido = (PredefinidoPantallaImpresion) JsonManager.ConvertJsonToObject(typeof(PredefinidoPantallaImpresion), aa.Result);
                //El json del predifinido lo ocupamos con el tipo del UI xaml que lo llama.
                object _obj = JsonManager.ConvertJsonToObject(this.TipoUI, _predefinido.PredefinidoPantallaJson);
                if (callback != null)
                    callback(_obj , new EventArgs());
            });
            objClient.Request();
            
        }

        public void ActualizarPredefinido()
        {
            // Reserializes the current DataContext into the last loaded preset and sends it with
            // the default actualizar = true, so the send depends on the server's per-user answer.
            this._predefinido.PredefinidoPantallaJson = JsonManager.ConvertObjectToJSON(this.LayoutRoot_Fuente.DataContext);
            GuardarActualizarPredefinidoPantallaImpresion(this._predefinido);
        }

        private void btnEliminar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Needs both a selected id and visible text, so a name that was typed but never saved
            // cannot be deleted.
            if (this.cboPredefinidos.SelectedId > 0 && this.cboPredefinidos.Text != "")
            {
                CajaAlerta.Mostrar("¿Desea Elimiar el Predefinido: \"" + this.cboPredefinidos.Text + "\"?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo,
                       delegate(object s, EventArgs a)
                       {
                           if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                           {
                               // The id is read when the user confirms, not when the button was
                               // pressed.
                               int _id = cboPredefinidos.SelectedId;
                               EliminarPredefinido(_id, new EventHandler(
                                   delegate(object sa, EventArgs aa)
                                   {
                                       // After deleting, the list is reloaded before the text is
                                       // cleared, and the button is hidden only if no presets
                                       // remain for this screen.
                                       RecargarCombo(new EventHandler(
                                       delegate(object sss, EventArgs aaa)
                                        {
                                           //despues de eliminar lo quitamos del control
                                            cboPredefinidos.Text = "";
                                            cboPredefinidos.Focus();
                                            //Si no hay predefinidos ocultamos el boton
                                            if (cboPredefinidos.ItemsSource.Cast<object>().Count() == 0)
                                            {
                                                btnEliminar.Visibility = System.Windows.Visibility.Collapsed;
                                            }

                                        }));
                                   }));
                             }
                       });

            }
        }

        //Funcion que Elimina el Predifinido.
        public void EliminarPredefinido(int id, EventHandler callback = null)
        {
            AjaxRequest objClient = new AjaxRequest();
            //asigno el URL 
            objClient.Uri = "Config/EliminarPredefinidoPantallaImpresion";
            //asigno los parametros al consumidor del URL 
            objClient.Params = new Dictionary<string, object>
            {
                {
                    "id" , id
                }
            };
            objClient.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object ss, UploadStringCompletedEventArgs aa)
            {
                // The callback runs once the response arrives, whatever the response text, and its
                // sender is always null.
                if (callback != null)
                    callback(null, new EventArgs());
            });


            objClient.Request();

        }
    }
}
