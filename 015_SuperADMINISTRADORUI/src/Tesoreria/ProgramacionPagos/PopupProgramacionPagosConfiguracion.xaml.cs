/*
 * Loads the configuration entries for one company and branch from the server into the popup's
 * controls, and saves the edited values back. On the first Loaded event it requests
 * `Control/BuscarConfiguracionGlobalPorEmpSucSL` and writes each returned `Campo`/`Valor` pair
 * into the child control whose `PropiedadFiltroReporte` value equals `Campo`. The child controls
 * are collected once into `_listaHijos` from the busy indicator's content and then reused for both
 * loading and saving. Accept reads every tagged control back into a `ListaConfiguracionGlobal`,
 * posts it as JSON to `Configuracion/GuardarDiversosSL`, and closes the popup when the response
 * arrives.
 */
namespace SuperADMINISTRADOR.UI.Tesoreria.ProgramacionPagos
{
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.Controls.Servicios;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    public partial class PopupProgramacionPagosConfiguracion : Popup
    {
        private bool _cargo; // Determina si ya se cargaron los datos iniciales.
        /// <summary>
        /// Controls found under the busy indicator's content, filled on the first load;
        /// `GrabarConfiguracion` only sees the controls collected here.
        /// </summary>
        private List<object> _listaHijos = new List<object>();
        /// <summary>
        /// The company and branch ids given to the constructor select what is loaded and tag every
        /// saved entry.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;

        public PopupProgramacionPagosConfiguracion(int idEmpresa, int idSucursal)
        {
            this.InitializeComponent();
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;

            // Metodo que se ejecuta apenas carga la ventana por primera vez.
            base.Loaded += new RoutedEventHandler(this.PopupComprobanteConfiguracion_Loaded);

            // Cancel closes without sending anything to the server.
            this.btnCancelar.Boton_Click += (s, a) => this.Close();

            this.btnAceptar.Boton_Click += (s, a) =>
            {
                // The popup closes only from the save request's response, not here.
                this.GrabarConfiguracion();
            };
        }

        /// <summary>
        ///   Carga inicial de la superclase.
        /// </summary>
        /// <param name="sender"> Sender del control. </param>
        /// <param name="e"> Parametros del evento </param>
        private void PopupComprobanteConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, so the flag keeps the subscription and the server
            // request from repeating.
            if (!_cargo)
            {
                this.tabControl.SelectionChanged += new SelectionChangedEventHandler(this.tabControl_SelectionChanged);
                this.ObtenerConfiguracionPorEmpresaSucursal();
                base.PopupBase.RequestManager.FormComplete += (s, a) => { };

                _cargo = true;
            }
        }

        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void GrabarConfiguracion()
        {
            // Busy is not cleared here; the popup closes when the response comes back.
            this.busy_configuracion_emision.IsBusy = true;
            var item = new SuperADMINISTRADOR.UI.Core.ListaConfiguracionGlobal();
            string valor;

            foreach (UIElement hijo in _listaHijos)
            {
                // Only controls with a non-null `PropiedadFiltroReporte` are saved, and that value
                // becomes the entry's `Campo`.
                if (hijo.GetType().GetProperty("PropiedadFiltroReporte") != null && hijo.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijo, null) != null)
                {
                    // Reset for each control, so a control of an unlisted type, or a date control
                    // with no date, saves an empty string.
                    valor = string.Empty;
                    // The types are compared exactly, so a subclass of these controls falls
                    // through and saves an empty string. A checked `CajaCheck` saves "true", in
                    // lower case.
                    if (hijo.GetType().Equals(typeof(CajaCheck)))                    
                        valor = (hijo as CajaCheck).IsChecked.ToString().ToLower();                    
                    else if (hijo.GetType().Equals(typeof(CajaTexto)))                    
                        valor = (hijo as CajaTexto).Text;                    
                    else if (hijo.GetType().Equals(typeof(ComboText)))                    
                        valor = (hijo as ComboText).SelectedId.ToString();                    
                    else if (hijo.GetType().Equals(typeof(ctrlEditorHTML)))
                    {
                        valor = (hijo as ctrlEditorHTML).HTML;
                        // Non-empty HTML goes through `Tools.ReemplazarCaracteres` before it is
                        // stored.
                        if (!string.IsNullOrEmpty(valor))
                            valor = Tools.ReemplazarCaracteres(valor);
                    }
                    else if (hijo.GetType().Equals(typeof(ctrlGrid)))                    
                        valor = "";                    
                    else if (hijo.GetType().Equals(typeof(ctrlFecha)))
                    {
                        DateTime? fecha = (hijo as ctrlFecha).Fecha;
                        if (fecha.HasValue)
                            valor = (hijo as ctrlFecha).Fecha.Value.ToString("dd-MM-yyyy");
                    }

                    item.Add(new SuperADMINISTRADOR.UI.Core.ConfiguracionGlobal
                    {
                        Campo = hijo.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijo, null).ToString(),
                        Valor = valor,
                        Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO { Id = this._idEmpresa },
                        Sucursal = new SuperADMINISTRADOR.UI.Core.SucursalDTO { Id = this._idSucursal}
                    });
                }
            } // "Populando" la lista del DTO para poder guardar la configuración rápida

            // The entry list is serialized to JSON, sent together with the ids and with
            // `bGuardarEmpresaSucursal` set to true.
            var request = new AjaxRequest();
            request.Uri = "Configuracion/GuardarDiversosSL";
            request.Params = new Dictionary<string, object>
                    {
                        { "diversos", JsonManager.ConvertObjectToJSON(item) },
                        { "bGuardarEmpresaSucursal", true},
                        { "idEmp", this._idEmpresa},
                        { "idSuc", this._idSucursal}
                    };
            // The popup closes on any response, whatever its content.
            request.AjaxResponse += (s, a) => this.Close();
            request.Request();
        }

        /// <summary>
        /// Asignacion del valor para cada control que se genero dinamicamente 
        /// </summary>
        /// <param name="PropiedadFiltroReporte"></param>
        /// <param name="valor"></param>
        private void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            // The children are collected only once, so the later calls, one for each loaded entry,
            // reuse the same list.
            if (this._listaHijos.Count.Equals(0))            
                this._listaHijos = Navegacion.BuscarHijos((object)((ContentControl)this.busy_configuracion_emision).Content, this._listaHijos);            

            foreach (UIElement hijo in _listaHijos)
            {
                // A value of "undefined" leaves the matching control unchanged.
                if (hijo.GetType().GetProperty("PropiedadFiltroReporte") != null && hijo.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijo, null) != null)                
                    if (hijo.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijo, null).ToString().Equals(PropiedadFiltroReporte))                    
                        if (!valor.Equals("undefined"))                        
                        {
                            // `bool.Parse` accepts "true" or "false" in any case, which matches
                            // what `GrabarConfiguracion` writes; any other text throws.
                            if (hijo.GetType().Equals(typeof(CajaCheck)))                            
                                (hijo as CajaCheck).IsChecked = bool.Parse(valor);                            
                            else if (hijo.GetType().Equals(typeof(CajaTexto)))
                            {
                                int hora, minuto, segundo;

                                // These two named boxes expect "h:m:s". For example, "08:30:00"
                                // sets `Hora` to today at 8:30:00 and `Text` to "08:30:00". An
                                // empty value leaves the box as it is, and fewer than three parts
                                // throw.
                                if ((hijo as CajaTexto).Name == "txtHoraSemanal" || (hijo as CajaTexto).Name == "txtHoraFinSemana")
                                {
                                    if (!string.IsNullOrEmpty(valor))
                                    {
                                        hora = int.Parse(valor.Split(':')[0]);
                                        minuto = int.Parse(valor.Split(':')[1]);
                                        segundo = int.Parse(valor.Split(':')[2]);

                                        (hijo as CajaTexto).Hora = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, hora, minuto, segundo);
                                        (hijo as CajaTexto).Text = valor;
                                    }
                                }
                                else
                                    (hijo as CajaTexto).Text = valor;
                            }
                            else if (hijo.GetType().Equals(typeof(ComboText)))                            
                                (hijo as ComboText).SelectedId = int.Parse(valor);                            
                            else if (hijo.GetType().Equals(typeof(ctrlEditorHTML)))                            
                                (hijo as ctrlEditorHTML).HTML = valor;                            
                            else if (hijo.GetType().Equals(typeof(ctrlGrid)))       
                            {}
                            else if (hijo.GetType().Equals(typeof(ctrlFecha)))
                            {
                                // `Convert.ToDateTime` parses the text with the current culture's
                                // rules.
                                if (!string.IsNullOrEmpty(valor))
                                    (hijo as ctrlFecha).Fecha = Convert.ToDateTime(valor);
                            }
                        }
            }
        }

        /// <summary>
        /// An id of 0 means the constructor's id is used. The popup calls this with no arguments,
        /// so it loads `_idEmpresa` and `_idSucursal`.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal(int idEmpresa = 0, int idSucursal = 0)
        {
            this.busy_configuracion_emision.IsBusy = true;
            var request = new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>
                    {
                        { "idEmp", (idEmpresa == 0 ? this._idEmpresa : idEmpresa)},
                        { "idSuc", (idSucursal == 0 ? this._idSucursal : idSucursal)}
                    },
                AjaxResponse = (s, a) =>
                    {
                        // The response text is deserialized straight into the list of
                        // configuration entries.
                        SuperADMINISTRADOR.UI.Core.ListaConfiguracionGlobal config = (SuperADMINISTRADOR.UI.Core.ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaConfiguracionGlobal), a.Result);
                        // When entries exist, `AsignarValorControl` fills `_listaHijos` on its
                        // first call. Otherwise the list is filled here, so saving still finds the
                        // controls.
                        if (config.Count > 0)
                        {
                            foreach (var item in config)
                                this.AsignarValorControl(item.Campo, item.Valor);
                        }
                        else
                            this._listaHijos = Navegacion.BuscarHijos(this.busy_configuracion_emision.Content, this._listaHijos);

                        // Busy is cleared only after every value has been applied.
                        this.busy_configuracion_emision.IsBusy = false;
                        this.btnAceptar.Foco(250);
                    }
            };
            request.Request();
        }

        private void Popup_Closed(object sender, EventArgs e)
        {
        }
    }
}
