/*
 * Edits the general cash-cut settings of one company and branch, which the server stores as a list
 * of field/value pairs. When the form's request manager reports the form complete, the current
 * values are fetched. They are written into child controls matched by their PropiedadFiltroReporte
 * property, and the first such write caches those controls. Accept walks the same cached controls,
 * turns each one's state into a text value and posts the whole list back, closing the popup when
 * the server answers. The printer-type combo is filled locally with fixed options, and a hyperlink
 * opens the generic catalog of CuentaDepositoCorteCaja.
 */
namespace SuperADMINISTRADOR.UI.Ventas
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.Controls.Servicios;
    using System.Windows.Browser;
    using VelleLio.Silverlight.Controls.Core;
    using SuperADMINISTRADOR.UI.Servicios;
    using System.Windows.Controls.Primitives;
    using VelleLio.Silverlight.Base;
    using SuperADMINISTRADOR.UI.Core;

    public partial class PopupConfiguracionCorteCajaGeneral : Popup
    {

        /// <summary>
        /// Company and branch ids given to the constructor; they are sent with every load and save
        /// and stamped on each saved entry.
        /// </summary>
        private int _idEmpresa;

        private int _idSucursal;

        /// <summary>
        /// Child controls under busy_configuracion.Content, filled once by AsignarValorControl and
        /// then reused by GrabarConfiguracion; while it is still empty, a save posts an empty list.
        /// </summary>
        private List<object> _listaHijos = new List<object>();

        /// <summary>
        /// True while the account catalog is open, so repeated clicks on the hyperlink don't open
        /// it again; the catalog's close callback sets it back to false.
        /// </summary>
        private bool _abriendo = false;

        public PopupConfiguracionCorteCajaGeneral(int idEmpresa, int idSucursal)
        {
            InitializeComponent();

            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;

            btnCancelar.Boton_Click += (s, a) => { Close(); };
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            Loaded += PopupConfiguracionCorteCajaGeneral_Loaded;
            lblCuentas.Hipervinculo_onClick += lblCuentas_Hipervinculo_onClick;
        }

        void lblCuentas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (!this._abriendo)
            {
                this._abriendo = true;
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(CuentaDepositoCorteCaja), null, (s, a) =>
                {
                    this._abriendo = false;
                });
            }
        }



        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            GrabarConfiguracion();
        }

        /// <summary>
        /// The printer combo is filled before subscribing, so it already has its options when
        /// loaded values later set its SelectedId.
        /// </summary>
        private void PopupConfiguracionCorteCajaGeneral_Loaded(object sender, RoutedEventArgs e)
        {
            this.cargarCombos();
            this.PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;
        }

        /// <summary>
        /// Loading waits for FormComplete rather than Loaded; the default zero arguments make the
        /// request use the popup's own company and branch.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.ObtenerConfiguracionPorEmpresaSucursal();
        }



        /// <summary>
        /// Builds one ConfiguracionGlobal for each cached control that has a non-null
        /// PropiedadFiltroReporte, using that property's text as Campo.
        /// </summary>
        private void GrabarConfiguracion()
        {
            // The busy indicator is not cleared in this method; the response closes the popup
            // instead.
            this.busy_configuracion.IsBusy = true;

            ListaConfiguracionGlobal ingGlobales = new ListaConfiguracionGlobal();

            foreach (UIElement item in _listaHijos)
            {
                // Controls without this property, or with it unset, are skipped and not saved.
                if (item.GetType().GetProperty("PropiedadFiltroReporte") != null && item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null)
                {
                    var valor = string.Empty;
                    // Types are compared exactly, so a subclass of these controls falls through
                    // and saves an empty Valor; a checked box saves True as "true".
                    if (item.GetType().Equals(typeof(CajaCheck)))
                    {
                        valor = ((CajaCheck)item).IsChecked.ToString().ToLower();
                    }
                    else if (item.GetType().Equals(typeof(CajaTexto)))
                    {
                        valor = ((CajaTexto)item).Text;
                    }
                    else if (item.GetType().Equals(typeof(ComboText)))
                    {
                        valor = ((ComboText)item).SelectedId.ToString();
                    }
                    else if (item.GetType().Equals(typeof(ctrlGrid)))
                    {
                        // A ctrlGrid's rows are read through dynamic and saved as JSON; with no
                        // rows the field is saved as an empty string.
                        valor = "";
                        if (((ListaCategoriaPorcentajeCosto)((dynamic)item).ObtenerListaDatos()).Count > 0)
                            valor =  JsonManager.ConvertObjectToJSON(((dynamic)item).ObtenerListaDatos());
                    }

                    ingGlobales.Add(new ConfiguracionGlobal()
                    {
                        Campo = item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString(),
                        Valor = valor,
                        Empresa = new EmpresaDTO() { Id = this._idEmpresa },
                        Sucursal = new SucursalDTO() { Id = this._idSucursal }
                    });
                }
            }

            AjaxRequest request = new AjaxRequest();
            request.Uri = "Configuracion/GuardarDiversosSL";
            request.Params = new Dictionary<string, object>();
            // The list is sent as one JSON string, together with a flag asking the server to save
            // it for this company and branch.
            request.Params.Add("diversos", JsonManager.ConvertObjectToJSON(ingGlobales));
            request.Params.Add("bGuardarEmpresaSucursal", true);
            request.Params.Add("idEmp", this._idEmpresa);
            request.Params.Add("idSuc", this._idSucursal);
            // Any response closes the popup; the result is not inspected.
            request.AjaxResponse += (s, a) =>
            {
                this.Close();
            };
            request.Request();
        }

        /// <summary>
        /// Writes a loaded value into every cached control whose PropiedadFiltroReporte equals the
        /// field name, so several controls can share one field.
        /// </summary>
        private void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            // The cache is built on the first call, so it holds the controls present when the
            // first loaded value arrives.
            if (this._listaHijos.Count.Equals(0))
            {
                this._listaHijos = Navegacion.BuscarHijos(this.busy_configuracion.Content, this._listaHijos);
            }

            foreach (UIElement item in _listaHijos)
            {
                // A value of "undefined" is ignored, leaving the control as it was; only the three
                // control types below are written, and any other matched control keeps its state.
                if (item.GetType().GetProperty("PropiedadFiltroReporte") != null && item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null && item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString().Equals(PropiedadFiltroReporte) && !valor.Equals("undefined"))
                {
                    // Parsing follows the saved format: "true"/"false" for checks and an integer
                    // id for combos, so "3" selects Star Micronics (38).
                    if (item.GetType().Equals(typeof(CajaCheck)))
                    {
                        ((CajaCheck)item).IsChecked = bool.Parse(valor);
                    }
                    else if (item.GetType().Equals(typeof(CajaTexto)))
                    {
                        ((CajaTexto)item).Text = valor;
                    }
                    else if (item.GetType().Equals(typeof(ComboText)))
                    {
                        ((ComboText)item).SelectedId = int.Parse(valor);
                    }
                }
            }
        }

        /// <summary>
        /// A zero argument means the id given to the constructor is used, so (0, 5) asks for this
        /// company and branch 5.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal(int idEmpresa = 0, int idSucursal = 0)
        {
            this.busy_configuracion.IsBusy = true;

            AjaxRequest request = new AjaxRequest();
            request.Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL";
            request.Params = new Dictionary<string, object>();
            request.Params.Add("idEmp", (idEmpresa.Equals(0) ? this._idEmpresa : idEmpresa));
            request.Params.Add("idSuc", (idSucursal.Equals(0) ? this._idSucursal : idSucursal));
            request.AjaxResponse += (s, a) =>
            {
                // The response is deserialized as ListaConfiguracionGlobal, and each Campo/Valor
                // pair is applied in order.
                ListaConfiguracionGlobal obj = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);

                foreach (var item in obj)
                {
                    this.AsignarValorControl(item.Campo, item.Valor);
                }
                // The busy indicator is cleared only after every value is applied, and focus then
                // moves to Accept.
                this.busy_configuracion.IsBusy = false;
                btnAceptar.Foco(250);
            };
            request.Request();
        }

        /// <summary>
        /// Offers four fixed printer types; the Id of each is what SelectedId saves and restores.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lstCombos = new ListaConsultaGenerica();

            lstCombos = new ListaConsultaGenerica();
            lstCombos.Add(new ConsultaGenerica() { Id = 1, Clave = "1", Nombre = "Térmica (56)", ClaveNombre = "Térmica 56 Cr" });
            lstCombos.Add(new ConsultaGenerica() { Id = 2, Clave = "2", Nombre = "Matriz (40)", ClaveNombre = "Matriz 40 Cr" });
            lstCombos.Add(new ConsultaGenerica() { Id = 3, Clave = "3", Nombre = "Star Micronics (38)", ClaveNombre = "StarMicronics 38 Cr" });
            lstCombos.Add(new ConsultaGenerica() { Id = 4, Clave = "4", Nombre = "Térmica (64)", ClaveNombre = "Térmica 64 Cr" });
            this.cboTipoTiquetera.ItemsSource = lstCombos;
        }
    }
}
