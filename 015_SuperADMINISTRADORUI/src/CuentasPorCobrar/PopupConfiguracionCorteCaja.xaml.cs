/*
 * Lets the user view and save configuration values for a company and branch pair. The constructor
 * stores the starting ids and wires events; when RequestManager raises FormComplete, the company
 * is selected, branches reload, the starting branch is selected and its configuration is fetched.
 * Each fetched row is written into the child control whose PropiedadFiltroReporte matches the
 * row's Campo. Saving walks the same child list, posts one row per tagged control, and closes the
 * popup when the server answers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupConfiguracionCorteCaja : Popup
    {
        /// <summary>
        /// Filled lazily by AsignarValorControl from the busy indicator's content, so
        /// GrabarConfiguracion sees controls only after at least one configuration fetch has
        /// returned rows.
        /// </summary>
        List<Object> _listaHijos = new List<Object>();

        /// <summary>
        /// Starting company and branch ids, read only by RequestManager_FormComplete for the first
        /// selection.
        /// </summary>
        int _idEmp;
        int _idSuc;

        #region constructor

        public PopupConfiguracionCorteCaja(int idEmp,int idSuc)
        {
            InitializeComponent();

            _idEmp = idEmp;
            _idSuc = idSuc;

            // The first selection and fetch wait for FormComplete rather than running in the
            // constructor.
            RequestManager.FormComplete += RequestManager_FormComplete;

            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);

            btnCancelar.Boton_Click += (s, a) => { Close(); };
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }
 
        #endregion

        #region eventos

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads the branch list filtered to the chosen company; the branch handler then
            // fetches configuration once a branch is picked.
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, (s, a) => { cboSucursales.Foco(0); });
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            GrabarConfiguracion();
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresas.SelectedId = _idEmp;
            // The branch id is set only inside the reload callback, after the filtered list has
            // arrived, and the fetch runs after that.
            cboSucursales.Recargar("entidad.Empresa.Id = " + _idEmp, (s, a) =>
                {
                    cboSucursales.SelectedId = _idSuc;
                    ObtenerConfiguracionPorEmpresaSucursal(_idEmp, _idSuc);
                });
        }

        void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            ObtenerConfiguracionPorEmpresaSucursal(cboEmpresas.SelectedId, cboSucursales.SelectedId);
        }

        #endregion

        #region metodos

        void GrabarConfiguracion()
        {
            busy_config_corte_caja.IsBusy = true;

            var listaConfGlobal = new ListaConfiguracionGlobal();

            string valor;

            foreach (UIElement item in _listaHijos)
            {
                // Only controls exposing a non-null PropiedadFiltroReporte are saved, and that
                // value becomes the row's Campo.
                if (item.GetType().GetProperty("PropiedadFiltroReporte") != null && item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null)
                {
                    valor = string.Empty;

                    // Types must match exactly, so a subclass of these controls is saved with an
                    // empty Valor; a checked CajaCheck is saved as "true".
                    if (item.GetType().Equals(typeof(CajaCheck))) { valor = ((CajaCheck)item).IsChecked.ToString().ToLower(); }
                    else if (item.GetType().Equals(typeof(CajaTexto))) { valor = ((CajaTexto)item).Text; }
                    else if (item.GetType().Equals(typeof(ComboText))) { valor = ((ComboText)item).SelectedId.ToString(); }

                    listaConfGlobal.Add(new ConfiguracionGlobal()
                    {
                        Campo = item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString(),
                        Valor = valor,
                        Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId },
                        Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId },
                    });
                }
            }

            // Sends the rows as JSON together with the selected company and branch ids.
            var ajax = new AjaxRequest
            {
                Uri = "Configuracion/GuardarDiversosSL",
                Params = new Dictionary<string, object> 
                { 
                    { "diversos", JsonManager.ConvertObjectToJSON(listaConfGlobal) }, 
                    { "bGuardarEmpresaSucursal", true } ,
                    { "idEmp" , cboEmpresas.SelectedId},
                    { "idSuc" , cboSucursales.SelectedId }
                }
            };
            // The popup closes only after the server responds, and the busy indicator is not
            // cleared on this path.
            ajax.AjaxResponse += (s, a) =>
            {
                Close();
            };
            ajax.Request();
        }

        void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            // The child list is built once, on the first call, and reused afterward.
            if (_listaHijos.Count.Equals(0))
            {
                _listaHijos = Navegacion.BuscarHijos(busy_config_corte_caja.Content, _listaHijos);
            }

            foreach (UIElement item in _listaHijos)
            {
                if (item.GetType().GetProperty("PropiedadFiltroReporte") != null && item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null)
                {
                    // A row is applied only when its Campo equals the control's
                    // PropiedadFiltroReporte exactly and its value is not the text "undefined".
                    if (item.GetType().GetProperty("PropiedadFiltroReporte") != null
                        && item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null) != null
                        && !string.IsNullOrEmpty(PropiedadFiltroReporte)
                        && item.GetType().GetProperty("PropiedadFiltroReporte").GetValue(item, null).ToString().Equals(PropiedadFiltroReporte)
                        && !valor.Equals("undefined"))
                    {
                        // Only text boxes and combos are restored, so CajaCheck controls are not
                        // set from fetched rows; a non-numeric value for a combo makes int.Parse
                        // throw.
                        if (item.GetType().Equals(typeof(CajaTexto)))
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
        }

        void ObtenerConfiguracionPorEmpresaSucursal(int idEmp, int idSuc)
        {
            busy_config_corte_caja.IsBusy = true;

            // Clears both combos first, so if the response has no row for one of them, it stays at
            // 0 rather than keeping the previous branch's value.
            cboMetodo.SelectedId = 0;
            cboChequera.SelectedId = 0;

            var ajax = new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object> { { "idEmp", idEmp }, { "idSuc", idSuc } },
                AjaxResponse = (s, a) =>
                {
                    // Each returned row is applied in order, so when two rows share a Campo, the
                    // later one wins.
                    var resultado = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);

                    foreach (var item in resultado)
                    {
                        AsignarValorControl(item.Campo, item.Valor);
                    }

                    busy_config_corte_caja.IsBusy = false;

                    // Moves focus to the accept button after every value has been applied.
                    btnAceptar.Foco(250);
                }
            };
            ajax.Request();
        }

        #endregion
    }
}
