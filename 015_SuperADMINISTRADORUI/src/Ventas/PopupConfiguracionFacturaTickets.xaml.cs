/*
 * Edits configuration values for one company and branch. On first load it wires an article search
 * and, once the host popup's form completes, fetches the stored settings and writes each value
 * into the control whose PropiedadMapeo equals the setting's field name. Accept reads every cached
 * child control that exposes PropiedadMapeo, turns them into a list, and posts it with the company
 * and branch ids, then closes on response. _listaHijos is filled lazily by AsignarValorControl and
 * reused by GrabarConfiguracion, so saving sees controls only after a load has run.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupConfiguracionFacturaTickets : Popup
    {
        /// <summary>
        /// Cache of child controls found under busy.Content; it is filled on the first
        /// AsignarValorControl call and reused afterwards.
        /// </summary>
        List<object> _listaHijos = new List<object>();
        /// <summary>
        /// Keeps the event wiring in the Loaded handler from being added twice if Loaded fires
        /// again.
        /// </summary>
        bool _cargo = false;

        int _idEmpresa = 0;
        int _idSucursal = 0;

        public PopupConfiguracionFacturaTickets(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            this.Loaded += this.PopupConfiguracionCapturaMovimientos_Loaded;
            // Cancel closes without sending anything.
            btnCancelar.Boton_Click += (s, a) => { this.Close(); };
            btnAceptar.Boton_Click += (s, a) =>
            {
                this.GrabarConfiguracion();
            };
        }

        void PopupConfiguracionCapturaMovimientos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                ServiciosBusquedaGenerica serviciosBusquedaGenerica = new ServiciosBusquedaGenerica();
                // Each key pressed in the article box is handed to the generic search, typed by
                // ArticuloServicio and keyed on "Clave".
                txtArticulo.CajaTexto_KeyDown += (s, a) =>
                {
                    serviciosBusquedaGenerica.FiltrarBusqueda(a.Key,
                   typeof(ArticuloServicio), txtArticulo, true, null, "Clave");
                };
                if (this.PopupBase != null)
                {
                    // Settings are fetched only if a PopupBase exists; otherwise the controls keep
                    // their XAML values.
                    this.PopupBase.RequestManager.FormComplete += (s, a) =>
                    {
                        ObtenerConfiguracionPorEmpresaSucursal();
                    };
                }
                _cargo = true;
            }
        }

        void GrabarConfiguracion()
        {
            // Busy is not cleared here; the popup closes when the save response arrives.
            busy.IsBusy = true;
            ListaConfiguracionGlobal configuracion = new ListaConfiguracionGlobal();

            foreach (var child in _listaHijos)
            {
                // Only controls that have a PropiedadMapeo property are saved, and that property's
                // value becomes the field name.
                if (((UIElement)child).GetType().GetProperty("PropiedadMapeo") != null)
                {
                    string valor = string.Empty;
                    if (((UIElement)child).GetType().Equals(typeof(CajaCheck)))
                    {
                        // Stored as "true"/"false", which bool.Parse reads back in
                        // AsignarValorControl.
                        valor = ((CajaCheck)child).IsChecked.ToString().ToLower();
                    }
                    else if (((UIElement)child).GetType().Equals(typeof(CajaTexto)))
                    {
                        valor = ((CajaTexto)child).Text;
                    }
                    else if (((UIElement)child).GetType().Equals(typeof(ComboText)))
                    {
                        // Combo selection is stored as its id text, and int.Parse turns it back
                        // into the id when loading.
                        valor = ((ComboText)child).SelectedId.ToString();
                    }

                    // A mapped control of any other type is still saved, with an empty value.
                    configuracion.Add(new ConfiguracionGlobal()
                    {
                        Campo = ((UIElement)child).GetType().GetProperty("PropiedadMapeo").GetValue(((UIElement)child), null).ToString(),
                        Valor = valor,
                        Empresa = new EmpresaDTO()
                        {
                            Id = this._idEmpresa
                        },
                        Sucursal = new SucursalDTO()
                        {
                            Id = this._idSucursal
                        }
                    });
                }
            }
            AjaxRequest ax = new AjaxRequest();
            ax.Uri = "Configuracion/GuardarDiversosSL";
            ax.Params = new Dictionary<string, object>()
            {
                { "diversos", JsonManager.ConvertObjectToJSON(configuracion) },
                { "bGuardarEmpresaSucursal", true },
                { "idEmp", this._idEmpresa },
                { "idSuc", this._idSucursal }
            };
            ax.AjaxResponse += (s, a) =>
            {
                this.Close();
            };
            ax.Request();
        }

        void ObtenerConfiguracionPorEmpresaSucursal()
        {
            this.busy.IsBusy = true;
            ServiciosVenta.ObtenerConfiguracionFacturaGlobal(this._idEmpresa, this._idSucursal, (s, a) =>
            {
                ListaConfiguracionGlobal config = (ListaConfiguracionGlobal)s;

                if (config.Count != 0)
                {
                    foreach (ConfiguracionGlobal c in config)
                    {
                        this.AsignarValorControl(c.Campo, c.Valor);
                    }
                }
                else
                {
                    // With no stored settings this still fills the control cache, and it also
                    // blanks any CajaTexto whose mapping is an empty string.
                    AsignarValorControl("", "");
                }
                this.busy.IsBusy = false;
                btnAceptar.Foco(250);
            });
        }

        void AsignarValorControl(string propiedadMapeo, string valor)
        {
            // Finds the child controls only once, on the first call.
            if (this._listaHijos.Count.Equals(0))
            {
                this._listaHijos = Navegacion.BuscarHijos(this.busy.Content, this._listaHijos);
            }

            foreach (var child in _listaHijos)
            {
                if (((UIElement)child).GetType().GetProperty("PropiedadMapeo") != null)
                {
                    // Needs an exact field-name match and skips the value "undefined".
                    if (((UIElement)child).GetType().GetProperty("PropiedadMapeo").GetValue(((UIElement)child), null).ToString().Equals(propiedadMapeo) && !valor.Equals("undefined"))
                    {
                        if (((UIElement)child).GetType().Equals(typeof(CajaCheck)))
                        {
                            // Empty values are skipped so bool.Parse does not throw on them.
                            if (!string.IsNullOrEmpty(valor))
                            {
                                ((CajaCheck)child).IsChecked = bool.Parse(valor);
                            }
                        }
                        else if (((UIElement)child).GetType().Equals(typeof(CajaTexto)))
                        {
                            ((CajaTexto)child).Text = valor;
                        }
                        else if (((UIElement)child).GetType().Equals(typeof(ComboText)))
                        {
                            // Same guard for int.Parse: an empty value leaves the current
                            // selection unchanged.
                            if (!string.IsNullOrEmpty(valor))
                                ((ComboText)child).SelectedId = int.Parse(valor);
                        }
                    }
                }
            }
        }
    }
}
