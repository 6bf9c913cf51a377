/*
 * Loads and shows one article or service record on the inventory page, and keeps its related data
 * current through asynchronous AjaxRequest calls that write their replies into controls from
 * AjaxResponse handlers. BuscarArticuloServicio is the main path. It fetches the article by key,
 * company and branch, binds it to the form and to adminP, and records its company, branch and key.
 * It then calls CargarDatosdeInventarios for stock and final cost. If no article is found, it
 * works out the company and branch and starts a new article instead. ObtenerRfcEmpresa sets the
 * _manejaModuloInventario flag that controls cost loading, ObtenerPermisoUsuario fills the user
 * permission flags, ValidarCambiosIds checks edits against the recorded values, and
 * TerminaEdicionCelda reacts to edited grid cells.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Reportes.Desglose;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core.Extensiones;
using System.Windows.Media.Animation;
using Lite.ExcelLibrary;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Globales;
using VelleLio.Silverlight.VisualElements;
using SuperADMINISTRADOR.UI.Helpers;
using SuperADMINISTRADOR.UI.Core.Extensiones.Comercial;
using System.Windows.Controls.DataVisualization;
using System.Windows.Controls.DataVisualization.Charting;
using SuperADMINISTRADOR.UI.Core.Interfaces;
using VelleLio.Silverlight.Controls.BusinessRules;
using System.Windows.Controls.Primitives;
using SuperADMINISTRADOR.UI.Core.Extensiones.CuentaProveedor;
using SuperADMINISTRADOR.UI.Core.Extensiones.Reportes;
using Lite.Library.Extensiones;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class ArticulosServicios : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region CargarExistencia
       
        /// <summary>
        /// Asks the server for the next numeric article key for the given company and branch and
        /// writes it into txtClave. The reply is converted to Decimal and printed without a format,
        /// so a reply of 124 shows as "124". On any request error the key falls back to "1".
        /// </summary>
        private void CargarSiguenteClaveNumerica( int idEmpresa, int idSucursal) {  
            VelleLio.Silverlight.Base.AjaxRequest ajax = new VelleLio.Silverlight.Base.AjaxRequest();
            ajax.Uri = "Inventarios/CargarSiguenteClaveNumericadeArticulo";
            ajax.Params = new Dictionary<string, object> {
                {"empresa",idEmpresa},
                {"sucursal",idSucursal}
            };
            ajax.AjaxResponse += (s, a) => {
                if (a.Error == null)
                    //Decimal habil para claves exageradamente grandes, no se utiliza decimal efectivamente p se capture no es necesario
                    txtClave.Text = ((Decimal)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(Decimal), a.Result)).ToString();
                else
                    txtClave.Text = "1";

            };
            ajax.Request();
        }

        /// <summary>
        /// Loads the current stock of one article in one inventory account and shows it in
        /// txtExistencia. consultarCantidadProceso is always sent as false. A result of 1234.5 is
        /// formatted as "1,234.50", and zero as "0.00". A failed request also shows "0.00", so an
        /// error looks the same as an empty stock.
        /// </summary>
        private void CargarExistencia(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo) {
            VelleLio.Silverlight.Base.AjaxRequest ajax = new VelleLio.Silverlight.Base.AjaxRequest();
            ajax.Uri = "Inventarios/ObtenerExistenciaArticulo";
            ajax.Params = new Dictionary<string, object> {
                {"idEmpresa",idEmpresa},
                {"idSucursal",idSucursal},
                {"idCuentaInventario",idCuentaInventario},
                {"idArticulo",idArticulo},
                {"consultarCantidadProceso",false}
            };
            ajax.AjaxResponse += (s, a) => {
                if (a.Error == null)
                    txtExistencia.Text = ((Decimal)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(Decimal), a.Result)).ToString("#,###,##0.00");
                else
                    txtExistencia.Text = "0.00";
            };
            ajax.Request();
        }

        /// <summary>
        /// Requests the costing type of the article and converts the reply into
        /// enumTipoCosteoArticulo. Nothing is done when the request fails.
        /// </summary>
        private void CargarTipoCosteo(long idArticulo) {
            VelleLio.Silverlight.Base.AjaxRequest ajax = new VelleLio.Silverlight.Base.AjaxRequest();
            ajax.Uri = "Inventarios/ObtenerTipoCostoArticulo";
            ajax.Params = new Dictionary<string, object> {
                {"idArticulo",idArticulo}
            };
            ajax.AjaxResponse += (s, a) => {
                if (a.Error == null) {
                    Enumeraciones.enumTipoCosteoArticulo TipoCosteo = (Enumeraciones.enumTipoCosteoArticulo)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(Enumeraciones.enumTipoCosteoArticulo), a.Result);
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Fills txtCosto with the article's final cost only when _manejaModuloInventario is true.
        /// ObtenerRfcEmpresa sets that flag after checking the company's Inventarios module. While
        /// the flag is false, no request is sent and txtCosto keeps whatever it showed before.
        /// Company, branch and account come from the current combo selections, not from the
        /// article.
        /// </summary>
        private void ObtenerCostoFinal(long idArticulo) {
            if (_manejaModuloInventario) {
                VelleLio.Silverlight.Base.AjaxRequest ajax = new VelleLio.Silverlight.Base.AjaxRequest();
                ajax.Uri = "Inventarios/ObtenerCostoFinal";
                ajax.Params = new Dictionary<string, object> {
                    {"idEmpresa",cboEmpresas.SelectedId},
                    {"idSucursal",cboSucursales.SelectedId},
                    {"idCuentaInventario",cboCuentaSA.SelectedId},
                    {"idArticulo",idArticulo}
                };
                ajax.AjaxResponse += (s, a) => {
                    if (a.Error == null)
                        txtCosto.Text = ((Decimal)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(Decimal), a.Result)).ToString("#,###,##0.00");
                    else
                        txtCosto.Text = "0.00";
                };
                ajax.Request();
            }
        }

        /// <summary>
        /// Reads the article id from adminP.Entidad, so it must run after adminP.Entidad has been
        /// set to the loaded article. BuscarArticuloServicio calls it only after that assignment.
        /// Stock and cost are requested independently, and either reply may arrive first.
        /// </summary>
        private void CargarDatosdeInventarios() {
            CargarExistencia(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboCuentaSA.SelectedId, (((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Id));
            ObtenerCostoFinal(((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Id);
        }
        #endregion

        #region Busquedas
        /// <summary>
        /// The guard checks the company combo, not the idEmpresa argument. When no company is
        /// selected, no request is sent and callback is never invoked. Otherwise the callback runs
        /// only after both the RFC lookup and the module check have finished. It receives the RFC
        /// reply as its sender, and that reply is passed on even if the request reported an error.
        /// </summary>
        private void ObtenerRfcEmpresa(int idEmpresa, EventHandler callback) {
            if (cboEmpresas.SelectedId > 0) {
                VelleLio.Silverlight.Base.AjaxRequest ajax = new VelleLio.Silverlight.Base.AjaxRequest();
                ajax.Uri = "Configuracion/BuscarRfcEmpresa";
                ajax.Params = new Dictionary<string, object> {
                    {"empresa", idEmpresa }
                };
                ajax.AjaxResponse = (s, a) => {
                    ServiciosEmpresa.VerificarModuloEmpresa(idEmpresa, SuperADMINISTRADOR.UI.Core.Enumeraciones.enumModulosEmpresa.Inventarios, (ss, aa) => {
                        // Set before the callback runs, so code in the callback can rely on
                        // _manejaModuloInventario being current for this company.
                        _manejaModuloInventario = (bool)ss;
                        callback(a.Result, new EventArgs());
                    });                    
                   
                };
                ajax.Request();
            }
        }

        /// <summary>
        /// Company and branch default to the connection data and are replaced by the combo
        /// selections when those are not zero. With a connection company of 1 and a combo selection
        /// of 3, the search uses 3. esUltimoRegistro is passed through to the server unchanged. The
        /// busy indicator stays on until the reply arrives.
        /// </summary>
        private void BuscarArticuloServicio(bool esUltimoRegistro = false) {
            busy_articulos_servicios.IsBusy = true;
            int _idEmpresa = Principal._datosConexion.idEmpresa;
            int _idSucursal = Principal._datosConexion.idSucursal;

            if (cboEmpresas.SelectedId != 0) {
                _idEmpresa = cboEmpresas.SelectedId;
            }
            if (cboSucursales.SelectedId != 0) {
                _idSucursal = cboSucursales.SelectedId;
            }

            txtClave.CancelarNavegacion = true;
            //Obtener Registro de Articulo
            VelleLio.Silverlight.Base.AjaxRequest ajax = new VelleLio.Silverlight.Base.AjaxRequest();
            ajax.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL";
            ajax.Params = new Dictionary<string, object> {
                {"clave", txtClave.Valor },
                {"empresa",_idEmpresa},
                {"sucursal",_idSucursal},
                {"esCompleto",true},
                {"esUltimoRegistro",esUltimoRegistro},
                {"categoriasPermiso",PaginaPrincipal.PermisosUsuario.CategoriasPermiso}
            };
            ajax.AjaxResponse += (s, a) => {
                busy_articulos_servicios.IsBusy = false;
                // A reply whose first pipe-separated field is neither "false" nor empty is treated
                // as the article's JSON. "false|..." and empty replies go to the not-found branch.
                if (a.Result.Split('|')[0] != "false" && a.Result.Split('|')[0] != "") {
                    SuperADMINISTRADOR.UI.Core.ArticuloServicio vieneta = ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), a.Result));
                    LayoutRoot_Fuente.DataContext = vieneta;


                    int idEmpresa = vieneta.Empresa.Id;
                    int idSucursal = vieneta.Sucursal.Id;
                    string nombreOpcion = "DiversosInventariosUsarClaveNumerica";
                    // Runs asynchronously. The key box becomes an integer field only when the
                    // option text parses as true. An empty option leaves it as text, and
                    // Boolean.Parse throws on any other non-boolean text.
                    ServiciosArticulo.ObtenerEsClaveNumerica(idEmpresa, idSucursal, nombreOpcion, (send, args) => {
                        _EsClaveNumerica = send.ToString();                        
                        if (!String.IsNullOrEmpty(_EsClaveNumerica)) {
                            if (Boolean.Parse(_EsClaveNumerica) == true) {
                                txtClave.TipoDato = enumTipoDato.Entero;
                            } else {
                                txtClave.TipoDato = enumTipoDato.Texto;
                            }
                        } else {
                            txtClave.TipoDato = enumTipoDato.Texto;
                        }
                    });

                    // AsignarClaveSAT writes onto LayoutRoot_Fuente.DataContext, so it must run
                    // after the DataContext has been set to vieneta above.
                    AsignarClaveSAT(vieneta);
                    ActivarAnticipos(vieneta.EsAnticipo);
                    OcultarDatosListaPrecio(vieneta.ManejaListaPrecio);
                    this.chkInfoAduanaNoVentas.IsEnabled = vieneta.ManejoInfoAduaneraNoVentas;


                    #region AsignarHistoricos
                    presupuesto1.ListaPresupuesto = vieneta.HistoricoPresupuestos;
                    gridPrecios.FuenteDatos = vieneta.HistoricosPrecioVenta;
                    gridOfertas.FuenteDatos = vieneta.HistoricosOferta;
                    #endregion


                    #region SERIES
                    if (vieneta.ManejoSerie) {
                        lnkConfiguracionSeries.Visibility = Visibility.Visible;
                    }
                    else {
                        lnkConfiguracionSeries.Visibility = Visibility.Collapsed;
                    }
                    #endregion

                    #region AsignarKIT

                    // Decides the state of the components grid. If the article is not a kit, the
                    // grid gets an empty list and is disabled. If it is a kit with a component
                    // list, the grid is enabled and shows that list, or an empty list when the
                    // count is zero. If it is a kit without a list, the grid gets an empty list
                    // and is disabled.
                    if (vieneta.EsProductoKit == false) {
                        gridComponentes.FuenteDatos = new ListaArticuloKIT();
                        gridComponentes.Habilitar = false;
                    } else if (vieneta.ArticuloKit != null) {
                        if (vieneta.ArticuloKit.Count == 0) {
                            gridComponentes.FuenteDatos = new ListaArticuloKIT();
                            gridComponentes.Habilitar = true;
                        } else {
                            gridComponentes.FuenteDatos = vieneta.ArticuloKit;
                            gridComponentes.Habilitar = true;
                        }
                    } else {
                        gridComponentes.FuenteDatos = new ListaArticuloKIT();
                        gridComponentes.Habilitar = false;
                    }
                    #endregion



                    // IdAnterior records the id of the loaded article. Setting adminP.Entidad here
                    // is what later reads of adminP.Entidad in this handler depend on.
                    adminP.Entidad = vieneta;
                    adminP.IdAnterior = vieneta.Id;

                    AsignarImagnes();

                    cboEmpresaElementoSeleccionado();
                    adminP.TotalRegistros();
                    this.controlNivel.AsignarNivel(vieneta.Linea, 0, true);
                    
                    AsignarConversiones();
                    _isLostFocus = false;
                    // These three values record the loaded article's company, branch and key.
                    // ValidarCambiosIds compares against them before saving, so they must be set
                    // only after a successful load.
                    this._idEmpresaCurrent = ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Empresa.Id;
                    this._idSucursalCurrent = ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Sucursal.Id;
                    this._claveArticuloCurrent = ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Clave;
                    CargarDatosdeInventarios();
                    txtNombre.Foco(1);
                    adminP.OcultarNuevo();                   
                    ActivarOpcionesCuentaPredial();
                    // Returning here means the focus and AsignarConversiones steps after the
                    // if/else run only on the not-found path.
                    return;
                    
                } else {
                    // Not-found path: the first tab is selected again before any alert is shown or
                    // a new article is started.
                    tabControl1.SelectedItem = tabControl1.Items[0];
                    if (a.Result.Split('|')[0] == "false") {
                        string Error = ((object)(a.Result.Split('|')[1])).ToString();
                        // An alert appears only when the reply is "false|" followed by text
                        // containing "Error". The exact varchar-to-bigint conversion message gets
                        // its own alert, which points to a key-ordering setting. Any other error
                        // gets a generic one. Both alerts put focus back on the key box.
                        if (Error.IndexOf("Error") >= 0) {
                            if (Error == "'Error converting data type varchar to bigint.'") {
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Error de comnfiguración, Esta intentando ordenar como numeros claves de artículo con letras, favor de modificar la configuracion en Otras Opciones ", VelleLio.Silverlight.Controls.enumTipoAlerta.Informativa, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (aa, ss) => {
                                    txtClave.Foco(10);
                                });
                            } else {
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Ocurrio un Error al Cargar el ultimo articulo", VelleLio.Silverlight.Controls.enumTipoAlerta.Informativa, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (aa, ss) => {
                                    txtClave.Foco(10);
                                });
                            }
                        }
                    }
                    adminP.TotalRegistros();
                    int _idEmpresa1 = Principal._datosConexion.idEmpresa;
                    int _idSucursal1 = Principal._datosConexion.idSucursal;
                    // When no company is selected, the combo is set to the connection's company.
                    // This lets the check below continue with that company unless the connection
                    // company is also zero.
                    if (cboEmpresas.SelectedId != 0) {
                        _idEmpresa1 = cboEmpresas.SelectedId;
                    } else {
                        cboEmpresas.SelectedId = _idEmpresa1;
                    }

                    if (cboEmpresas.SelectedId != 0) {
                        int _idDatosSuc = 0;

                        // Takes the branch from the current entity only when the entity, its
                        // Sucursal and a nonzero branch id all exist. Otherwise _idDatosSuc stays
                        // zero.
                        if (adminP.Entidad != null && ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Sucursal != null && ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Sucursal.Id != 0) {
                            _idDatosSuc = ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Sucursal.Id;
                        } 

                        if (_idDatosSuc == 0) {
                            // With no branch known, the branch combo is reloaded with the branches
                            // of the selected company whose catalog codes are null. Its callback
                            // then keeps the combo's selection, or sets the combo to the fallback
                            // branch, and calls VerificarComparteCatalogos.
                            cboSucursales.Recargar("entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null and entidad.Empresa.Id=" + cboEmpresas.SelectedId, (sa, aa) => {
                                if (cboSucursales.SelectedId != 0)
                                {
                                    _idSucursal1 = cboSucursales.SelectedId;
                                }
                                else
                                {
                                    cboSucursales.SelectedId = _idSucursal1;
                                }
                                VerificarComparteCatalogos();
                            }, null, "0");
                        } else if (cboSucursales.SelectedId == 0){
                            cboSucursales.SelectedId = (((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Sucursal.Id);
                            _idSucursal1 = cboSucursales.SelectedId;
                        }else {
                            ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Sucursal.Id = (cboSucursales.SelectedId);
                            _idSucursal1 = cboSucursales.SelectedId;
                        }
                    }

       
                    string clave = txtClave.Text;

                    bool foo = false;
                    // The second pipe field decides the last argument of ArticuloNuevo. For
                    // example, "false|ListaPrecio" splits into two parts whose second part
                    // matches, so foo is true. Any other reply leaves it false.
                    if (a.Result.Split('|').Count() == 2) {
                        if (a.Result.Split('|')[1].ToString() == "ListaPrecio") {
                            foo = true;
                        } else {
                            foo = false;
                        }
                    }

                    // ArticuloNuevo gets _idSucursal1 as it is when this line runs. A change made
                    // inside the Recargar callback reaches it only if that callback has already
                    // run.
                    ArticuloNuevo(_idEmpresa1, _idSucursal1, clave, true, foo);
                }
                AsignarConversiones();

                // Focus goes to the key box while it is empty, and to the name box once a key is
                // present.
                if (string.IsNullOrEmpty(txtClave.Text)) {
                    txtClave.Foco();
                } else {
                    txtNombre.Foco();
                }
              
                _isLostFocus = false;

            };
            ajax.Request(null, RequestManager);
        }
        
        /// <summary>
        /// Clears both the SAT product/service key fields and the tariff fraction fields first, so
        /// an article without those values shows blanks instead of the previous article's data.
        /// Each value that is present is shown as key and name. It is also assigned to the article
        /// bound in LayoutRoot_Fuente.DataContext, and the cast requires that DataContext to be an
        /// ArticuloServicio.
        /// </summary>
        private void AsignarClaveSAT(SuperADMINISTRADOR.UI.Core.ArticuloServicio art) {
            this.txtClaveProductoServicioSAT.Text = "";
            this.lblClaveProductoServicioSAT.Text = "";

            this.txtFraccion.Text = this.lblNombreFraccion.Text = "";

            if (art != null) {
                if (art.ClaveProductoServicioSAT != null) {
                    this.txtClaveProductoServicioSAT.Text = art.ClaveProductoServicioSAT.Clave;
                    this.lblClaveProductoServicioSAT.Text = art.ClaveProductoServicioSAT.Nombre;
                    ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)LayoutRoot_Fuente.DataContext).ClaveProductoServicioSAT = art.ClaveProductoServicioSAT;
                }

                if (art.FraccionArancelaria != null) {
                    this.txtFraccion.Text = art.FraccionArancelaria.Fraccion;
                    this.lblNombreFraccion.Text = art.FraccionArancelaria.Nombre;
                    ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)LayoutRoot_Fuente.DataContext).FraccionArancelaria = art.FraccionArancelaria;
                }
            }
        }

        /// <summary>
        /// When the article uses a price list, the sale-price and offer history grids and fieldset4
        /// are hidden. The tax combo for the price list is then shown and made mandatory. When the
        /// article does not use a price list, the reverse happens, and the tax combo is hidden and
        /// optional.
        /// </summary>
        private void OcultarDatosListaPrecio(bool _manejaListaPrecio) {
            if (_manejaListaPrecio) {
                gridPrecios.Visibility = System.Windows.Visibility.Collapsed;
                gridOfertas.Visibility = System.Windows.Visibility.Collapsed;
                fieldset4.Visibility = System.Windows.Visibility.Collapsed;
                cboImpuestoLista.Visibility = System.Windows.Visibility.Visible;
                cboImpuestoLista.EsObligatorio = true;
            } else {
                gridPrecios.Visibility = System.Windows.Visibility.Visible;
                gridOfertas.Visibility = System.Windows.Visibility.Visible;
                fieldset4.Visibility = System.Windows.Visibility.Visible;
                cboImpuestoLista.Visibility = System.Windows.Visibility.Collapsed;
                cboImpuestoLista.EsObligatorio = false;
            }
        }
        #endregion

        #region Editar  
        /// <summary>
        /// Checks only saved articles, those whose Id is not 0. New articles always pass. Company,
        /// branch and key are compared in that order against the values recorded when the article
        /// was loaded. The first difference shows one warning naming the changed field and returns
        /// false, so only one warning appears per call.
        /// </summary>
        private bool ValidarCambiosIds() {
            string message = "Se modificó {0} que identifica al Articulo/Servicio y no se puede actualizar\n\nDebe seleccionar el dato correcto y proceda a Guardar de nuevo";
            bool validacion = true;
            if (((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Id != 0) {
                if (_idEmpresaCurrent != ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Empresa.Id) {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(string.Format(message, "La Empresa"), VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar);
                    return false;
                }
                if (_idSucursalCurrent != ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Sucursal.Id) {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(string.Format(message, "La Sucursal"), VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar);
                    return false;
                }
                if (_claveArticuloCurrent != ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)(adminP.Entidad)).Clave) {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(string.Format(message, "La Clave"), VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar);
                    return false;
                }
            }
            return validacion;
        }
        #endregion

        #region Permisos
        /// <summary>
        /// The reply is a pipe-separated list of flags. Fields 0, 14 and 15 set the other-options,
        /// fixed-price and discount-policy permissions, so the reply must have at least 16 fields.
        /// Each of those fields must read "True" or "False", or Boolean.Parse throws before the
        /// callback runs.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback) {
            VelleLio.Silverlight.Base.AjaxRequest ajax = new VelleLio.Silverlight.Base.AjaxRequest();
            ajax.Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario";
            ajax.Params = new Dictionary<string, object> {
                {"idUsuario",PaginaPrincipal.DatosConexion.idUsuario}
            };
            ajax.AjaxResponse = (s, a) => {
                string[] respuesta = a.Result.Split('|');
                _otrasOpciones = Boolean.Parse(respuesta[0]);
                _modificarPrecioFijo = Boolean.Parse(respuesta[14]);
                _modificarPoliticadeDescuento = Boolean.Parse(respuesta[15]);
                callback(null, new EventArgs());
            };
            ajax.Request();
        }
		#endregion

		#region Terminar Edicion de Celda
		/// <summary>
	    /// terminar la edicion de una celda
	    /// </summary>
	    /// <param name="sender"></param>
		private void TerminaEdicionCelda(object sender)
		{
			// 1 campo de clave de articulo
			if(((object[])sender)[1].ToString()=="1"){
				
 				// sender is an object array holding the edited control at index 0 and a column
 				// code at index 1. Code "1", the article key, starts a grid article search.
 				BusquedaArticuloGrid();				
                       
			}
			// 3 campo texto
			if(((object[])sender)[1].ToString()=="3"){
				
				object objeto = ((object[])sender)[0];
				

				// The exact type is compared, so a control derived from CajaTexto does not match.
				if (objeto.GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaTexto))) {
					VelleLio.Silverlight.Controls.CajaTexto textbox = (VelleLio.Silverlight.Controls.CajaTexto)objeto;
					if (!String.IsNullOrEmpty(textbox.Text)) {						
						Decimal numerico = Decimal.Parse(textbox.Text);
					}

				}
			}
			// 5 campo ComboText
			if(((object[])sender)[1].ToString()=="5"){
				object objeto = ((object[])sender)[0];
				
				// Code "5" copies the chosen inventory account into the selected row. The Id,
				// Clave and Nombre properties are read by name from the combo's item, and items
				// whose type is plain System.Object are ignored. A new CuentaInventarioDTO is
				// created with the item's Id only when the row has none. An existing account keeps
				// its Id while Clave and Nombre are overwritten, and int.Parse throws if Id or
				// Clave is not an integer.
				if (objeto.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ComboText))){
					VelleLio.Silverlight.Controls.ComboText combo = (VelleLio.Silverlight.Controls.ComboText)objeto;
					if (combo.SelectedItem != null && combo.SelectedItem.GetType().ToString() != "System.Object"){
						if (ObtenerItemSeleccionado().CuentaInventario == null){
							ObtenerItemSeleccionado().CuentaInventario = new CuentaInventarioDTO(int.Parse(VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Id", combo.SelectedItem, false).ToString()));
						}
						ObtenerItemSeleccionado().CuentaInventario.Clave = int.Parse(VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Clave", combo.SelectedItem, false).ToString());
                        ObtenerItemSeleccionado().CuentaInventario.Nombre = VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Nombre", combo.SelectedItem, false).ToString();
					}				
				}			
			}				
			// 6 campo ComboText
			if(((object[])sender)[1].ToString()=="6"){
				object objeto = ((object[])sender)[0];
				
				// Code "6" works like code "5" but fills the row's entry/exit concept. A new
				// ConceptoEntradaSalida is created with the item's Id only when ConceptoES is
				// null. After that, Clave and Nombre are always copied from the selected item.
				if (objeto.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ComboText))){
					VelleLio.Silverlight.Controls.ComboText combo = (VelleLio.Silverlight.Controls.ComboText)objeto;
					if (combo.SelectedItem != null && combo.SelectedItem.GetType().ToString() != "System.Object"){
						if (ObtenerItemSeleccionado().ConceptoES == null){
							ObtenerItemSeleccionado().ConceptoES = new ConceptoEntradaSalida(int.Parse(VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Id", combo.SelectedItem, false).ToString()));
						}
                        ObtenerItemSeleccionado().ConceptoES.Clave = int.Parse(VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Clave", combo.SelectedItem, false).ToString());
                        ObtenerItemSeleccionado().ConceptoES.Nombre = VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Nombre", combo.SelectedItem, false).ToString();
					}				
				}			
			}							
		}		
  		#endregion

        
    }
}
