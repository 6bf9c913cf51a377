/*
 * Loads the purchase voucher settings for one company and branch from the server into the popup's
 * controls, and saves them back. Loading starts only after the request manager reports the form
 * complete. Each returned field/value pair is matched to the control whose PropiedadFiltroReporte
 * equals the field name. Saving walks the same cached control list, turns each tagged control's
 * state into text and posts it all as one list. The popup closes when the save responds. The
 * checkbox handlers keep some options mutually exclusive and enable dependent controls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Grid;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupComprobanteCompraConfiguracion 
    {
        /// <summary>
        /// Company and branch ids sent with both the load and save requests and stamped on every
        /// saved entry.
        /// </summary>
        int _idEmpresa;
        int _idSucursal;
        /// <summary>
        /// Descendant controls of the busy indicator's content, gathered once on the first value
        /// assignment and then reused by saving.
        /// </summary>
        List<object> _listaHijos = new List<object>();
        /// <summary>
        /// Set while the help window opens and cleared by a 2000 ms timer, so clicks during that
        /// time open no further windows.
        /// </summary>
        bool _abriendoAyuda = false;

        public PopupComprobanteCompraConfiguracion(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            Loaded += PopupComprobanteConfiguracion_Loaded;
            PopupBase.ClicImagenAyuda += PopupBase_ClicImagenAyuda;
            btnCancelar.Boton_Click += (s, a) => { Close(); };
            // The "applies to" text box is usable only while the date option is checked.
            chkFecha.Click += (s, a) => { txtAplicaPara.IsEnabled = chkFecha.IsChecked; };
            btnAceptar.Boton_Click += (s, a) => { GrabarConfiguracion(); };
            // Checking either folio option unchecks the other, but unchecking one leaves the other
            // as it is.
            chkFolioAlto.Click += (s, a) =>
            {
                if (chkFolioAlto.IsChecked)
                    chkFolioEmitido.IsChecked = false;
            };
            chkFolioEmitido.Click += (s, a) =>
            {
                if (chkFolioEmitido.IsChecked)
                    chkFolioAlto.IsChecked = false;
            };
            // Every click clears the branch-average option and enables it only while its parent is
            // checked, so it can never stay checked under an unchecked parent.
            chkUtilizaCosto.Click += (s, a) =>
            {
                chkCostoPromedioSucursales.IsChecked = false;
                chkCostoPromedioSucursales.IsEnabled = chkUtilizaCosto.IsChecked;
            };
            chkUtilizarCostoSinCargos.Click += (s, a) =>
            {
                chkCostoPromedioSucursalesSinCargos.IsChecked = false;
                chkCostoPromedioSucursalesSinCargos.IsEnabled = chkUtilizarCostoSinCargos.IsChecked;
            };
        }

        void PopupBase_ClicImagenAyuda(object sender, EventArgs e)
        {
            if (!_abriendoAyuda)
            {
                _abriendoAyuda = true;
                decimal screenWidth;
                decimal screenHeight;
                // The screen's available size is read through JavaScript so the help window opens
                // at the top-left corner at full available size.
                screenWidth = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                screenHeight = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                HtmlPage.Window.Eval(@"window.open(""http://ayuda.example/ARCHIVOS/SADMIN2019/GuiasMenus/compras_configuraciones.pdf"",""ConfiguracionVentas"",""left=0,top=0,resizable=1,scrollbars=1,height=" + screenHeight + ",width=" + screenWidth + @",toolbar=0,status=no,fullscreen=0,location=0"")");
                Tools.TimerUnaSolaVez(2000, (ss, aa) => { _abriendoAyuda = false; });
            }
        }

        void PopupComprobanteConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribed on Loaded so the settings request waits until the request manager signals
            // the form is complete.
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            ObtenerConfiguracionPorEmpresaSucursal();
        }

        /// <summary>
        /// Reads only _listaHijos, which AsignarValorControl fills when the first loaded setting
        /// arrives. If the server returned no settings, the list is empty and an empty collection
        /// is posted.
        /// </summary>
        void GrabarConfiguracion()
        {
            busy_configuracion_emision.IsBusy = true;
            ListaConfiguracionGlobal configuracionGlobal = new ListaConfiguracionGlobal();

            foreach (var uiElemento in _listaHijos)
            {
                // Only controls exposing a non-null PropiedadFiltroReporte are saved, and that
                // value becomes the Campo.
                if (uiElemento.GetType().GetProperty("PropiedadFiltroReporte") != null
                    && uiElemento.GetType().GetProperty("PropiedadFiltroReporte").GetValue(uiElemento, null) != null)
                {
                    string valor = string.Empty;
                    // The exact type is compared, so a tagged control of any other type, including
                    // a subclass, is still saved but with an empty Valor.
                    if (uiElemento.GetType().Equals(typeof(CajaCheck)))
                    {
                        // Stored lower-cased as "true" or "false". Loading reads it back with
                        // bool.Parse, which accepts either case.
                        valor = ((CajaCheck)uiElemento).IsChecked.ToString().ToLower();
                    }
                    else if (uiElemento.GetType().Equals(typeof(CajaTexto)))
                    {
                        valor = ((CajaTexto)uiElemento).Text;
                    }
                    else if (uiElemento.GetType().Equals(typeof(ComboText)))
                    {
                        valor = ((ComboText)uiElemento).SelectedId.ToString();
                    }
                    configuracionGlobal.Add(
                    new ConfiguracionGlobal()
                    {
                        Campo = uiElemento.GetType().GetProperty("PropiedadFiltroReporte").GetValue(uiElemento, null).ToString(),
                        Valor = valor,
                        Empresa = new EmpresaDTO() { Id = _idEmpresa },
                        Sucursal = new SucursalDTO() { Id = _idSucursal }

                    });
                }
            }
            // The busy indicator stays on until the response arrives, and the popup then closes.
            new AjaxRequest()
            {
                Uri = "Configuracion/GuardarDiversosSL",
                Params = new Dictionary<string, object>()
                    { 
                        { "diversos", JsonManager.ConvertObjectToJSON(configuracionGlobal) },
                        { "bGuardarEmpresaSucursal", true },
                        {"idEmp",_idEmpresa},{"idSuc",_idSucursal}
                    },
                AjaxResponse = (s, a) =>
                {
                    Close();
                }
            }.Request();
        }

        void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            // The control tree is searched lazily on the first call only.
            if (_listaHijos.Count.Equals(0))
            {
                _listaHijos = Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);
            }

            foreach (var uiElemento in _listaHijos)
            {
                if (uiElemento.GetType().GetProperty("PropiedadFiltroReporte") != null
                    && uiElemento.GetType().GetProperty("PropiedadFiltroReporte").GetValue(uiElemento, null) != null
                    && uiElemento.GetType().GetProperty("PropiedadFiltroReporte").GetValue(uiElemento, null).ToString().Equals(PropiedadFiltroReporte)
                    && !valor.Equals("undefined"))
                {
                    if (uiElemento.GetType().Equals(typeof(CajaCheck)))
                    {
                        // An empty value unchecks the box. Any other value goes to bool.Parse,
                        // which throws unless it is "true" or "false" in some letter case.
                        if (valor == "")
                        {
                            ((CajaCheck)uiElemento).IsChecked = false;
                        }
                        else
                        {
                            ((CajaCheck)uiElemento).IsChecked = bool.Parse(valor);
                        }
                        // Loading only enables the dependent text boxes when their checkbox is
                        // checked and never disables them.
                        if (((CajaCheck)uiElemento).Name.Equals("chkImprimirEnTiquetera") && ((CajaCheck)uiElemento).IsChecked)
                        {
                            txtNombreTiquetera.IsEnabled = true;
                        }
                        if (((CajaCheck)uiElemento).Name.Equals("chkFecha") && ((CajaCheck)uiElemento).IsChecked)
                        {
                            txtAplicaPara.IsEnabled = true;
                        }
                    }
                    else if (uiElemento.GetType().Equals(typeof(CajaTexto)))
                    {
                        ((CajaTexto)uiElemento).Text = valor;
                    }
                    else if (uiElemento.GetType().Equals(typeof(ComboText)))
                    {
                        ((ComboText)uiElemento).SelectedId = int.Parse(valor);
                    }
                }
            }
        }

        void ObtenerConfiguracionPorEmpresaSucursal()
        {
            busy_configuracion_emision.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>() { { "idEmp", _idEmpresa }, { "idSuc", _idSucursal } },
                AjaxResponse = (s, a) =>
                {
                    // Entries are applied in the order received, so if a field appears twice the
                    // later value wins.
                    ListaConfiguracionGlobal respuesta = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                    foreach (ConfiguracionGlobal conf in respuesta)
                    {
                        AsignarValorControl(conf.Campo, conf.Valor);
                    }
                    // The busy indicator is cleared only after every entry has been applied. Focus
                    // then moves to the accept button.
                    busy_configuracion_emision.IsBusy = false;
                    btnAceptar.Foco(250);
                }
            }.Request();
        }

        private void chkProrrateoPorImporte_Closed(object sender, EventArgs e)
        {

        }
    }
}
