/*
 * A popup that edits the production settings for one company and branch. On load, it fills the
 * lot-ordering combo and subscribes to the form-complete event of its request manager. When that
 * event fires, it collects the child controls that expose a `PropiedadFiltroReporte` property,
 * fetches the stored settings and writes each value into the control whose key matches the entry's
 * `Campo`. Accepting reads those same controls back into `ConfiguracionGlobal` entries and posts
 * them, and the popup closes when the server responds. Reading and writing depend on the shared
 * `_listaHijos` cache and on the company and branch ids given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Constans;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.BarraNavegacion;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupProduccionConfiguracion : VelleLio.Silverlight.Controls.Popup
    {
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        private Principal PPrincipal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }

        /// <summary>
        /// Cache of the controls found under `busy_configuracion_emision.Content`, filled by
        /// `Navegacion.BuscarHijos`. Saving reads only this list, so a save made before it is
        /// filled sends an empty list.
        /// </summary>
        private List<Object> _listaHijos = new List<object>();

        private string _mascaraClaveCaptura = string.Empty;
        /// <summary>
        /// Company and branch ids, fixed at construction, are sent with both the load request and
        /// the save request and are stamped on every saved entry.
        /// </summary>
        private Int32 _idEmpresa;
        private Int32 _idSucursal;

        /// <summary>
        /// Default lot ordering, whose numeric value picks the combo item preselected in
        /// `cargarCombos`.
        /// </summary>
        private enumOrdenadoLotesDisponibles OrdenadoTipo = enumOrdenadoLotesDisponibles.FIFO;

        /// <summary>
        /// The save and close handlers are wired here, but loading waits for the `Loaded` event so
        /// that `PopupBase` and the named controls are available.
        /// </summary>
        public PopupProduccionConfiguracion(Int32 idEmpresa, Int32 idSucursal)
        {
            this.InitializeComponent();
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;


            this.Loaded += new RoutedEventHandler(PopupComprobanteConfiguracion_Loaded);
            this.AyudaAbierta = true;
            // Accept runs `GrabarConfiguracion`, which closes the popup only after the save
            // response arrives.
            btnAceptar.Boton_Click += new EventHandler((s, a) =>
            {
                GrabarConfiguracion();
            });
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the busy indicator before any data is loaded. The indicator stays on until the
        /// fetched settings have been applied in `ObtenerConfiguracionPorEmpresaSucursal`.
        /// </summary>
        private void PopupComprobanteConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            this.busy_configuracion_emision.IsBusy = true;
            // Stored settings are fetched only after the request manager reports the form
            // complete, not directly on load.
            this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            cargarCombos();
        }
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.busy_configuracion_emision.IsBusy = true;
            // Child controls are gathered again each time the form completes, into the existing
            // list instance.
            this._listaHijos = Navegacion.BuscarHijos(busy_configuracion_emision.Content, this._listaHijos);
            // `Tools.TimerUnaSolaVez` is given 2000 and a callback that fetches the stored
            // settings for this company and branch.
            Tools.TimerUnaSolaVez(2000, (ss, aa) =>
            {
                ObtenerConfiguracionPorEmpresaSucursal();
            });
        }
        /// <summary>
        /// Builds one `ConfiguracionGlobal` per tagged control and posts them all in a single
        /// request. The popup closes in the response handler, so it stays open while the save is in
        /// flight.
        /// </summary>
        private void GrabarConfiguracion()
        {
            this.busy_configuracion_emision.IsBusy = true;
            ListaConfiguracionGlobal guardarLista = new ListaConfiguracionGlobal();
            string valor;

            // Only controls whose `PropiedadFiltroReporte` property exists and is non-null become
            // entries, and that property's text becomes the entry's `Campo`.
            foreach (UIElement item in this._listaHijos)
            {
                if (item.GetType().GetProperty("PropiedadFiltroReporte") != null)
                {
                    if (item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null)
                    {
                        valor = string.Empty;
                        // Types are compared exactly, so a control of a derived type matches no
                        // branch and is saved with an empty value. A checked `CajaCheck` gives
                        // "True", lowered to "true" so that `bool.Parse` can read it back. A
                        // `ComboText` with `SelectedId` 3 is saved as "3".
                        if (item.GetType().Equals(typeof(CajaCheck)))
                            valor = ((CajaCheck)item).IsChecked.ToString().ToLower();
                        else if (item.GetType().Equals(typeof(CajaTexto)))
                            valor = ((CajaTexto)item).Text;
                        else if (item.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ComboText)))
                            valor = ((VelleLio.Silverlight.Controls.ComboText)item).SelectedId.ToString();

                        // Each entry carries the company and branch ids as bare DTOs that hold
                        // only an `Id`.
                        guardarLista.Add(new ConfiguracionGlobal()
                        {
                            Campo = item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString(),
                            Valor = valor,
                            Empresa = new EmpresaDTO() { Id = this._idEmpresa },
                            Sucursal = new SucursalDTO() { Id = this._idSucursal }
                        });

                    }

                }

            }
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Configuracion/GuardarDiversosSL";
            // The list travels as a JSON string under "diversos", together with a flag and the
            // company and branch ids.
            peticion.Params = new Dictionary<string, object>() {
                                    {"diversos",JsonManager.ConvertObjectToJSON( guardarLista)}
                                    , {"bGuardarEmpresaSucursal",true}
                                    ,{"idEmp",this._idEmpresa}
                                    ,{"idSuc",this._idSucursal}
                                };
            peticion.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
            {
                Close();
            });
            peticion.Request();
        }
        /// <summary>
        /// Writes one value into every tagged control whose key equals `PropiedadFiltroReporte`,
        /// using the same type rules as `BuscarValorPropiedadMapeoControl`.
        /// </summary>
        private void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            // Fills the control cache on demand when it is still empty.
            if (this._listaHijos.Count.Equals(0))
                this._listaHijos = Navegacion.BuscarHijos(busy_configuracion_emision.Content, this._listaHijos);
            foreach (UIElement item in this._listaHijos)
            {
                // The literal value "undefined" leaves the control untouched.
                if (item.GetType().GetProperty("PropiedadFiltroReporte") != null
                    && item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null
                    && item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString().Equals(PropiedadFiltroReporte)
                    && !valor.Equals("undefined")
                    )
                {
                    if (item.GetType().Equals(typeof(CajaCheck)))
                    {
                        // An empty string unchecks the box; any other value must be text that
                        // `bool.Parse` accepts, such as "true" or "False", or the call throws.
                        if (valor == "")
                            ((CajaCheck)item).IsChecked = false;
                        else
                            ((CajaCheck)item).IsChecked = bool.Parse(valor);
                    }
                    else if (item.GetType().Equals(typeof(CajaTexto)))
                        ((CajaTexto)item).Text = valor;
                    else if (item.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ComboText)))
                        ((VelleLio.Silverlight.Controls.ComboText)item).SelectedId = int.Parse(valor);
                }

            }
        }
        /// <summary>
        /// Applies a fetched settings list to the form by checking every tagged control against
        /// every entry. When several entries share a `Campo`, checkboxes and combos end with the
        /// last one.
        /// </summary>
        private void BuscarValorPropiedadMapeoControl(ListaConfiguracionGlobal lista)
        {
            // Gathers the controls here if the form-complete handler has not done so yet.
            if (this._listaHijos.Count.Equals(0))
                this._listaHijos = Navegacion.BuscarHijos(busy_configuracion_emision.Content, this._listaHijos);
            foreach (UIElement item in this._listaHijos)
            {
                if (item.GetType().GetProperty("PropiedadFiltroReporte") != null &&
               item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null)
                {
                    // Entries are matched by comparing their `Campo` with the control's key text;
                    // entries whose `Campo` matches no control are ignored.
                    foreach (ConfiguracionGlobal itemG in lista)
                    {
                        string campo = itemG.Campo;
                        string valor = itemG.Valor;

                        // "undefined" values are skipped, so the control keeps whatever it already
                        // shows.
                        if (item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString().Equals(campo)
                            && !valor.Equals("undefined")
                            )
                        {
                            if (item.GetType().Equals(typeof(CajaCheck)))
                            {
                                if (valor == "")
                                    ((CajaCheck)item).IsChecked = false;
                                else
                                    ((CajaCheck)item).IsChecked = bool.Parse(valor);
                            }
                            else if (item.GetType().Equals(typeof(CajaTexto)))
                            {
                                // For text boxes, an empty stored value is replaced by a default
                                // caption for the known label keys.
                                string propiedadFiltroReporte = item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString();

                                // For example, the key "DiversosProduccionEtiquetaOperador1" with
                                // value "" sets the text to "Operador 1". These comparisons use
                                // the exact key strings as written.
                                if ("DiversosProduccionEtiquetaOperador1" == propiedadFiltroReporte && string.IsNullOrEmpty(valor))
                                {
                                    ((CajaTexto)item).Text = "Operador 1";

                                }

                                if ("DiversosProduccionEtiquetaOperador2" == propiedadFiltroReporte && string.IsNullOrEmpty(valor))
                                {
                                    ((CajaTexto)item).Text = "Operador 2";

                                }

                                if ("DiversosProduccionEtiquetaVehiculo" == propiedadFiltroReporte && string.IsNullOrEmpty(valor))
                                {
                                    ((CajaTexto)item).Text = "Vehiculo";

                                }

                                if ("DiversosProducciontiquetaVehiculodeBombeo" == propiedadFiltroReporte && string.IsNullOrEmpty(valor))
                                {
                                    ((CajaTexto)item).Text = "Vehiculo de Bombeo";

                                }

                                if ("DiversosProducciontiquetaUbicacion" == propiedadFiltroReporte && string.IsNullOrEmpty(valor))
                                {
                                    ((CajaTexto)item).Text = "Ubicación de Prod.";

                                }
                                if ("DiversosProduccionEtiquetaEstatus" == propiedadFiltroReporte && string.IsNullOrEmpty(valor))
                                {
                                    ((CajaTexto)item).Text = "Estatus";

                                }
                                if ("DiversosProduccionEtiquetaPrimerDocumento" == propiedadFiltroReporte && string.IsNullOrEmpty(valor))
                                {
                                    ((CajaTexto)item).Text = "Factura Origina";

                                }
                                if ("DiversosProduccionEtiquetaSegundoDocumento" == propiedadFiltroReporte && string.IsNullOrEmpty(valor))
                                {
                                    ((CajaTexto)item).Text = "Orden de Producción";

                                }

                                // A non-empty stored value is written only when the box is still
                                // empty. A box that already has text keeps it, and with duplicate
                                // keys only the first non-empty value lands.
                                if (!string.IsNullOrEmpty(valor) && string.IsNullOrEmpty(((CajaTexto)item).Text))
                                {
                                    ((CajaTexto)item).Text = valor;

                                }
                            }
                            else if (item.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ComboText)))
                                ((VelleLio.Silverlight.Controls.ComboText)item).SelectedId = int.Parse(valor);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fetches the settings stored for this company and branch, then maps them onto the
        /// controls.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal()
        {
            this.busy_configuracion_emision.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>() {
                                        {"idEmp" , this._idEmpresa}
                                        , {"idSuc" ,this._idSucursal}
                                      },
                AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    // The response body is deserialized straight into a
                    // `ListaConfiguracionGlobal`; a body that cannot be parsed stops the handler
                    // before the busy indicator is cleared.
                    var lista = ((ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result));

                    BuscarValorPropiedadMapeoControl(lista);

                    // The indicator is cleared only after every value has been applied, so the
                    // user cannot edit a half-filled form.
                    busy_configuracion_emision.IsBusy = false;
                    chkSolicitaAutCancelar.Foco(300);
                })
            }.Request();
        }
        private void configuracionesExtras()
        {

        }
        private void Popup_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the lot-ordering combo with one item per name of `enumOrdenadoLotesDisponibles`.
        /// </summary>
        private void cargarCombos()
        {
            var listaConsultaGenerica = new ListaConsultaGenerica 
            {
                new ConsultaGenerica() {Id=1,Clave="No Incluir",Nombre="No Incluir",ClaveNombre="No Incluir"}
                ,new ConsultaGenerica() {Id=2,Clave="Texto Libre",Nombre="Texto Libre",ClaveNombre="Texto Libre"}
                ,new ConsultaGenerica() {Id=3,Clave="Número del País a 3 digitos",Nombre="Número del País a 3 digitos",ClaveNombre="Número del País a 3 digitos"}
                ,new ConsultaGenerica() {Id=4,Clave="Nombre del País",Nombre="Nombre del País",ClaveNombre="Nombre del País"}
                ,new ConsultaGenerica() {Id=5,Clave="Nombre del País (Abrevaiación 2 Letras)",Nombre="Nombre del País (Abrevaiación 2 Letras)",ClaveNombre="Nombre del País (Abrevaiación 2 Letras)"}
                ,new ConsultaGenerica() {Id=6,Clave="Número del Estado a 2 digitos",Nombre="Número del País a 2 digitos",ClaveNombre="Número del País a 2 digitos"}
                ,new ConsultaGenerica() {Id=7,Clave="Nombre del Estado",Nombre="Nombre del Estado",ClaveNombre="Nombre del Estado"}
                ,new ConsultaGenerica() {Id=8,Clave="Nombre del Estado (Abrevaiación 3 Letras)",Nombre="Nombre del Estado (Abrevaiación 3 Letras)",ClaveNombre="Nombre del Estado (Abrevaiación 3 Letras)"}
                ,new ConsultaGenerica() {Id=9,Clave="Fecha",Nombre="Fecha",ClaveNombre="Fecha"}
            };

            // The combo is built from a fresh list holding only the enum names.
            listaConsultaGenerica = new ListaConsultaGenerica();
            var values = Enum.GetNames(typeof(enumOrdenadoLotesDisponibles)).ToList();
            // Ids are assigned from 1 in the order that `Enum.GetNames` returns the names,
            // independent of the enum's numeric values.
            int i = 1;
            foreach (var item in values)
            {
                listaConsultaGenerica.Add(new ConsultaGenerica()
                {
                    Id = i,
                    Clave = item,
                    Nombre = item,
                    ClaveNombre = item
                });
                i++;
            }
            // The ids assigned here are what a `ComboText` entry saves through `SelectedId` and
            // later restores with `int.Parse`.
            cboOrdenadoLotesSelccionarSalida.ItemsSource = listaConsultaGenerica;
            // Preselects the item whose `Id` equals the numeric value of `OrdenadoTipo`, which is
            // FIFO unless changed. Stored settings applied later can replace this selection.
            cboOrdenadoLotesSelccionarSalida.SelectedId = (int)OrdenadoTipo;
        }

        private void txtSerieGeneradaSeccion1_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void txtTamanoSeccion1_Loaded(object sender, RoutedEventArgs e)
        {

        }

    }
}
