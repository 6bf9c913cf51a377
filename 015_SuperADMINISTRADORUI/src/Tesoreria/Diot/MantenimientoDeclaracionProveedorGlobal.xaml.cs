/*
 * A popup that reassigns a group of records, given as the idsDiot string, to one supplier chosen
 * by the user. The supplier comes either from a typed key, looked up when the box loses focus, or
 * from an F2 generic search. Both paths store the result in _proveedor and display it through
 * AsignarProveedor. Before a generic search, the company and branch that share catalogs are
 * fetched once and cached. The change button sends the supplier id with the id string, then closes
 * the popup and raises AceptoProveedor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Input;

namespace SuperADMINISTRADOR.UI.Tesoreria.Diot {
    public partial class MantenimientoDeclaracionProveedorGlobal : VelleLio.Silverlight.Controls.Popup {
        #region variables y propiedades

        private int _IdEmpresa;
        private int _IdSucursal;

        /// <summary>
        /// Zero in both means "not fetched yet". VerificarComparteCatalogos fills them, and
        /// BusquedaGenerica uses any positive value in place of the popup's own company or branch.
        /// </summary>
        private int _idEmpresaCatalogo;
        private int _idSucursalCatalogo;

        private Proveedor _proveedor;

        public event EventHandler AceptoProveedor;
        /// <summary>
        /// Sent unchanged as idsDiot to the server; this class never splits or reads it.
        /// </summary>
        private string _ids;

        #endregion
        public MantenimientoDeclaracionProveedorGlobal(int idEmpresa, int idSucursal, string idsDiot) {
            this.InitializeComponent();

            _IdEmpresa = idEmpresa;
            _IdSucursal = idSucursal;

            this._idEmpresaCatalogo = 0;
            this._idSucursalCatalogo = 0;

            _ids = idsDiot;

            this.Loaded += new RoutedEventHandler(MantenimientoDeclaracionProveedorGlobal_Loaded);

            txtProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtProveedor_CajaTexto_KeyDown);
            txtProveedor.LostFocus += new RoutedEventHandler(txtProveedor_LostFocus);

            btnCambiarProveedor.Boton_Click += new EventHandler(btnCambiarProveedor_Boton_Click);
            btnCancelarProveedor.Boton_Click += (s, a) => {
                this.Close();
            };

        }

        /// <summary>
        /// A null supplier and a supplier with Id 0 get the same alert and focus returns to the
        /// text box. Only after the server responds does the popup close and AceptoProveedor fire,
        /// with a null sender.
        /// </summary>
        private void btnCambiarProveedor_Boton_Click(object sender, EventArgs e) {
            if (_proveedor == null) {
                CajaAlerta.Mostrar("Debe Indicar un Proveedor!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => {
                    this.txtProveedor.Foco(100);
                });

                return;
            }

            if (_proveedor.Id == 0) {
                CajaAlerta.Mostrar("Debe Indicar un Proveedor!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => {
                    this.txtProveedor.Foco(100);
                });
                return;
            }

            new AjaxRequest() {
                Uri = "Tesoreria/CambiarProveedorGlobalDIOT",
                Params = new Dictionary<string, object> {
                            { "idProveedor", this._proveedor.Id },
                            { "idsDiot", this._ids }
                        },
                AjaxResponse = (s, a) => {
                    this.Close();

                    if (this.AceptoProveedor != null)
                        this.AceptoProveedor(null, new EventArgs());
                }
            }.Request(null, null);

        }

        private void MantenimientoDeclaracionProveedorGlobal_Loaded(object sender, RoutedEventArgs e) {
        }

        #region Proveedor

        private void txtProveedor_LostFocus(object sender, RoutedEventArgs e) {
            // Looks up only when the text differs from ValorAnterior and is not empty, so tabbing
            // through an unchanged box does not repeat the request.
            if (this.txtProveedor.Text != this.txtProveedor.ValorAnterior.ToString() && !string.IsNullOrEmpty(this.txtProveedor.Text))
                this.BuscarProveedor();

        }
        private void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key.Equals(Key.F2)) {
                this.BusquedaGenerica();
            }
        }

        /// <summary>
        /// The key comes from the argument or, if that is empty, from the text box. Keys that do
        /// not parse to a positive int, such as "abc" (0) or "-5", skip the server lookup and open
        /// the generic search.
        /// </summary>
        private void BuscarProveedor(string claveProveedor = "", EventHandler callback = null) {
            var Clave = string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor;
            var num = 0;

            int.TryParse(Clave, out num);

            if (num > 0) {
                new AjaxRequest() {
                    Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL",
                    Params = new Dictionary<string, object> { 
                                { "claveProveedor", string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor }, 
                                { "empresa", _IdEmpresa },
                                { "sucursal", _IdSucursal }
                            },
                    AjaxResponse = (s, a) => {
                        if (!string.IsNullOrEmpty(a.Result)) {
                            _proveedor = (Proveedor)JsonManager.ConvertJsonToObject(
                                            typeof(Proveedor), a.Result);

                            AsignarProveedor();
                        } else {
                            lblProveedor.Text = string.Empty;

                            CajaAlerta.Mostrar("No existe el Proveedor indicado.", enumTipoAlerta.Exito,
                                enumTipoSecuenciaBotones.Aceptar, (ss, aa) => {
                                    this.txtProveedor.ValorAnterior = string.Empty;
                                    this.txtProveedor.Text = string.Empty;
                                    this.txtProveedor.Foco(0);
                                });
                        }

                    }
                }.Request(null, null);
            } else BusquedaGenerica();
        }

        private void AsignarProveedor() {
            txtProveedor.Text = _proveedor.Clave.ToString();
            // Names over 30 characters are cut. A 35-character name shows its first 30 characters
            // followed by "...".
            lblProveedor.Text = _proveedor.Nombre.Length > 30 ? _proveedor.Nombre.Substring(0, 30) + "..." : _proveedor.Nombre;
        }

        #endregion

        #region Metodos

        private void BusquedaGenerica() {
            this.VerificarComparteCatalogos((vs, va) => {
                // For example, a server reply of "0|0" keeps the popup's own company and branch.
                // Because the cache then stays at zero, every later search asks the server again.
                var Empresa = this._idEmpresaCatalogo > 0 ? this._idEmpresaCatalogo : this._IdEmpresa;
                var Sucursal = this._idSucursalCatalogo > 0 ? this._idSucursalCatalogo : this._IdSucursal;

                // Limits the search to one company and branch, e.g. "obj.Empresa.Id = 3 and
                // obj.Sucursal.Id = 7".
                var filtros = "obj.Empresa.Id = " + Empresa + " and obj.Sucursal.Id = " + Sucursal;

                new ServiciosBusquedaGenerica().FiltrarBusqueda(Key.F2, typeof(Proveedor), txtProveedor, filtros: filtros,
                    callBack: (ss, aa) => {
                        // A null selection leaves the previously chosen supplier untouched.
                        if (ss != null) {
                            _proveedor = (Proveedor)ss;
                            AsignarProveedor();
                        }
                    }, atributoClave: "Clave", idEmpresa: 0, valorABuscar: this.txtProveedor.Valor);
            });

        }

        /// <summary>
        /// Runs callback in both branches. It is asynchronous on the first call and immediate once
        /// either cached id is nonzero.
        /// </summary>
        private void VerificarComparteCatalogos(EventHandler callback = null) {
            if (this._idEmpresaCatalogo == 0 && this._idSucursalCatalogo == 0) {
                new AjaxRequest() {
                    Uri = "Configuracion/VerificarComparteCatalogos",
                    Params = new Dictionary<string, object>() {{ "idSucursal", this._IdSucursal }},
                    AjaxResponse = (s, a) => {
                        // Expects "empresa|sucursal". For example, "2|5" sets the catalog company
                        // to 2 and the branch to 5.
                        var arreglo = a.Result.Split('|');

                        this._idEmpresaCatalogo = int.Parse(arreglo[0]);
                        this._idSucursalCatalogo = int.Parse(arreglo[1]);

                        if (callback != null)
                            callback(null, new EventArgs());
                    }
                }.Request(null, null);
            } else {
                if (callback != null)
                    callback(null, new EventArgs());
            }
        }
        #endregion

    }
}
