/*
 * Lets the user link purchase receipts to the receipt identified by the constructor id, showing
 * the linked receipts in a grid with subtotal, VAT and total sums. Choosing a company reloads
 * branches, choosing a branch loads the receipt types for the user's profile, and choosing a type
 * loads the series; when only one option comes back it is selected automatically. A purchase is
 * linked either by typing a folio and searching, or by pressing F2 to pick purchases from another
 * popup. Each link or unlink is sent to the services at once, and the grid is then reloaded from
 * the server or edited locally. The busy indicator is raised around each asynchronous call and
 * cleared in its callback.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class EmitirComprobantesRelacionarComprobantesCompra : VelleLio.Silverlight.Controls.Popup
    {
        #region VARIABLES DE CLASE

        /// <summary>
        /// The receipt that every relation is added to, searched for and shown against.
        /// </summary>
        private long _idComprobante;
        private int _idUsuario;
        private int _idSucursal;
        /// <summary>
        /// Purchases whose provider id differs from this are rejected by the search, and F2 picking
        /// is only allowed when this is greater than zero.
        /// </summary>
        private int _idProveedor;
        /// <summary>
        /// When true, the search accepts purchases that are cancelled or already copied, which are
        /// otherwise rejected with an alert.
        /// </summary>
        private bool _bDiversosComprasCopComnVeces=false;
        #endregion

        #region EVENTOS

        public event EventHandler CerroVentana;

        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Stores the ids and the flag, then wires the cascade of combo selections and the grid
        /// events. The first data load waits for the form's FormComplete event rather than running
        /// here.
        /// </summary>
        public EmitirComprobantesRelacionarComprobantesCompra(long id
            , string claveNombreCliente,
            int idUsuario,
            int idSucursal,
            int idProveedor,
            bool bDiversosVentasCopComnVeces=false)
            : base()
        {
            InitializeComponent();

            lblDatosProveedor.Text = claveNombreCliente;

            _idUsuario = idUsuario;
            _idSucursal = idSucursal;
            _idProveedor = idProveedor;
            _idComprobante = id;
            _bDiversosComprasCopComnVeces = bDiversosVentasCopComnVeces;

            this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            // The busy indicator raised here is cleared in the callback of RecargarSucursales once
            // the branch list arrives.
            this.cboEmpresa.ElementoSeleccionado += (s, a) =>
            {
                busy_relacionar_comprobantes.IsBusy = true;
                RecargarSucursales();
            };

            this.txtFolio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFolio_CajaTexto_KeyDown);

            this.cboSucursal.ElementoSeleccionado += (s, a) => CargarTiposComprobantes();

            this.gridComprobantes.ImagenCeldaClic += new EventHandler(gridComprobantes_ImagenCeldaClic);
            // The grid is told the row and list types so that ObtenerListaDatos can be cast to
            // ListaComprobanteRelacionado elsewhere in this class.
            this.gridComprobantes.TipoEntidadCaptura = typeof(ComprobanteRelacionado);
            this.gridComprobantes.TipoEntidadCapturaLista = typeof(ListaComprobanteRelacionado);
            this.gridComprobantes.AntesEliminarRegistro += new EventHandler(gridComprobantes_AntesEliminarRegistro);
            this.gridComprobantes.DespuesEliminarRegistro += new EventHandler(gridComprobantes_DespuesEliminarRegistro);

            this.Closed += new EventHandler(PopupCopiarComprobantes_Closed);

            this.cboComprobante.ElementoSeleccionado += (s, a) => RecargarSeries();

            this.btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);

            this.btnCancelar.Boton_Click += (s, a) => this.Close();
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        #endregion

        #region METODOS

        /// <summary>
        /// ItemsSource is read through dynamic, so any source with a Count works. With exactly one
        /// company it is selected, its branches are loaded, and only then are the linked receipts
        /// fetched. Otherwise the linked receipts are fetched directly and focus moves to the
        /// company combo.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            if (((dynamic)cboEmpresa.ItemsSource).Count == 1)
            {
                cboEmpresa.SeleccionarPrimerItem();
                RecargarSucursales((s, a) => BuscarComprobantesRelacionados());
            }
            else
            {
                busy_relacionar_comprobantes.IsBusy = false;
                BuscarComprobantesRelacionados((s, a) => cboEmpresa.Foco(1));
            }
        }

        /// <summary>
        /// F2 opens the picker filtered by the current company, branch, type and provider. The
        /// picker reports back through a sender that is an object array, with a boolean at index 0
        /// meaning accepted and the chosen ListaCompra at index 1.
        /// </summary>
        void txtFolio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2) && _idProveedor>0)
            {
                PopupComprobantesPorCopiar pcc = new PopupComprobantesPorCopiar(
                    cboEmpresa.SelectedId,
                    cboSucursal.SelectedId,
                    cboComprobante.SelectedId,
                    _idProveedor
                    );
                pcc.CerroVentana += (s, a) =>
                    {
                        if ((Boolean)((Object[])s)[0])
                        {
                            ListaCompra lc = (ListaCompra)((Object[])s)[1];
                            ListaComprobanteRelacionado lr = new ListaComprobanteRelacionado();

                            // Each purchase is mapped to a row only to reuse its Id. For purchases
                            // 10 and 25 the ids are joined into "10,25" and sent in a single call.
                            foreach (Compra c in lc)
                                lr.Add(ObtenerComprobanteRelacionado(c));
                            
                            Servicios.ServiciosCompra.AgregarRelacionComprobante(this._idComprobante, String.Join(",", lr.Select(f => f.Id).ToArray()), (ss, aa) => {
                                busy_relacionar_comprobantes.IsBusy = false;
                                this.BuscarComprobantesRelacionados();
                            });

                            // Raised after the call is issued; the service callback clears it
                            // before reloading the grid from the server.
                            busy_relacionar_comprobantes.IsBusy=true;
                        }
                    };
                pcc.Show();
            }
        }

        /// <summary>
        /// The sender carries a 1-based row number in element 0, so "3" removes list index 2. The
        /// row leaves the local list only after the service confirms the unlink, and totals are
        /// recomputed before the list is rebound to the grid.
        /// </summary>
        void gridComprobantes_ImagenCeldaClic(object sender, EventArgs e)
        {
            int row = int.Parse(((Object[])sender)[0].ToString());
            ListaComprobanteRelacionado lc = (ListaComprobanteRelacionado)gridComprobantes.ObtenerListaDatos();
            EliminarComprobante(
                lc[row-1],
                (s,a)=>{ 
                    lc.RemoveAt(row-1);
                    this.ColocarTotales();
                    gridComprobantes.FuenteDatos = lc;
                });
        }
        
        /// <summary>
        /// Closing does not save anything, because each relation was already stored when it was
        /// added. It only requires the grid to hold at least one row, and warns otherwise.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (((ListaComprobanteRelacionado)gridComprobantes.ObtenerListaDatos()).Count > 0)
            {
                this.Close();
            }
            else
            {
                CajaAlerta.Mostrar("No ha indicado algún Comprobante a copiar.",
                    enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Ninguno, (s, a) => { this.txtFolio.Foco(); });
            }
            
        }
        
        void PopupCopiarComprobantes_Closed(object sender, EventArgs e)
        {
        }

        void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            BuscarComprobante();   
        }

        void gridComprobantes_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            ColocarTotales();
        }

        /// <summary>
        /// The grid passes the row being deleted as sender. The unlink is requested without a
        /// callback, so the grid's own removal and DespuesEliminarRegistro do not wait for the
        /// server.
        /// </summary>
        void gridComprobantes_AntesEliminarRegistro(object sender, EventArgs e)
        {
            EliminarComprobante((ComprobanteRelacionado)sender);
        }
        
        /// <summary>
        /// Asks the service to remove the relation by the row's Id. The optional callback runs with
        /// a null sender once the service answers.
        /// </summary>
        private void EliminarComprobante(ComprobanteRelacionado comp, EventHandler callback = null)
        {
            Servicios.ServiciosVenta.EliminarRelacionComprobante(
                comp.Id,
                (s, a) =>
                {
                    if (callback != null)
                        callback(null, new EventArgs());
                }
                );
        }

        /// <summary>
        /// Replaces the grid's data with the server's list of receipts linked to _idComprobante and
        /// recomputes the totals, then runs the optional callback. The busy flag is set after the
        /// call is issued and cleared when it returns.
        /// </summary>
        private void BuscarComprobantesRelacionados(EventHandler callback = null)
        {
            Servicios.ServiciosCompra.BuscarComprobantesRelacionados(
                this._idComprobante,
                (s, a) =>
                {
                    this.busy_relacionar_comprobantes.IsBusy = false;
                    ListaComprobanteRelacionado lr = (ListaComprobanteRelacionado)s;

                    this.gridComprobantes.FuenteDatos = (lr);
                    this.ColocarTotales();

                    if (callback != null)
                        callback(null, new EventArgs());
                }
                );
            
            busy_relacionar_comprobantes.IsBusy = true;
        }

        /// <summary>
        /// Builds a grid row from a purchase using the keys of its company, branch and type.
        /// SerieFolio concatenates with no separator, so serie "A" and folio 123 give "A123". IVA
        /// takes the purchase's transferred VAT rate field.
        /// </summary>
        private ComprobanteRelacionado ObtenerComprobanteRelacionado(Compra c)
        {
            return new ComprobanteRelacionado()
            {
                Id = c.Id,
                Empresa = c.Empresa.Clave,
                Sucursal = c.Sucursal.Clave,
                TipoComprobante = c.TipoComprobanteCompra.Clave,
                SerieFolio = string.Format("{0}{1}", c.Serie, c.Folio),
                OrdenCompra = c.OrdenCompraProveedor,
                SubTotal = c.TotalSubtotal,
                IVA = c.TasaIVATrasladado,
                Total = c.Total
            };
        }

        #endregion METODOS
        
        /// <summary>
        /// The busy indicator is raised first, so every path that does not reach a service call
        /// must clear it itself, as the validation-failure and already-loaded branches do.
        /// </summary>
        private void BuscarComprobante()
        {
            busy_relacionar_comprobantes.IsBusy = true;

            if (ValidarCampos())
            {
                // ExisteComprobanteCargado returns false, so a validated search always goes on to
                // query the server.
                if (!ExisteComprobanteCargado())
                {
                    int idEmpresa = cboEmpresa.SelectedId;
                    int idSucursal = cboSucursal.SelectedId;
                    int idTipoComprobante = cboComprobante.SelectedId;
                    String serie = cboSerie.Text;
                    // ValidarCampos only checks that the folio is not empty, so text that is not a
                    // whole number makes Int64.Parse throw here.
                    Int64 folio = Int64.Parse(txtFolio.Text);

                    Servicios.ServiciosCompra.BuscarCompra(
                        idEmpresa,
                        idSucursal,
                        idTipoComprobante,
                        serie,
                        folio,
                        (s, a) =>
                        {
                            busy_relacionar_comprobantes.IsBusy = false;

                            if (s == null)
                            {
                                CajaAlerta.Mostrar("No se encontró el Comprobante.",
                                enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Ninguno, (ss, aa) =>
                                {
                                    this.txtFolio.Foco(1);
                                });
                            }
                            else
                            {
                                Compra c = (Compra)s;

                                // A found purchase is checked in this order: same provider, then
                                // not cancelled, then not yet copied. Setting
                                // _bDiversosComprasCopComnVeces skips the last two checks.
                                if (c.Proveedor.Id == this._idProveedor)
                                {
                                    if (c.FechaCancelacion == null || _bDiversosComprasCopComnVeces)
                                    {
                                        if (!c.EstaCopiado || _bDiversosComprasCopComnVeces)
                                        {
                                            Int64 idOrigen = this._idComprobante;
                                            String comprobantesADestino = c.Id.ToString();

                                            Servicios.ServiciosCompra.AgregarRelacionComprobante(
                                                idOrigen
                                                , comprobantesADestino
                                                ,
                                                (ss, aa) =>
                                                {
                                                    // BuscarComprobantesRelacionados raises the
                                                    // indicator again while it reloads. Its callback
                                                    // clears the folio box so the next folio can be
                                                    // typed straight away.
                                                    busy_relacionar_comprobantes.IsBusy = false;
                                                    this.BuscarComprobantesRelacionados(
                                                        (sss, aaa) =>
                                                        {
                                                            this.txtFolio.Text = "";
                                                            this.txtFolio.Foco(1);
                                                        });
                                                }
                                                );

                                            // Set after the asynchronous call is issued; the
                                            // callback above clears it.
                                            busy_relacionar_comprobantes.IsBusy = true;
                                        }
                                        else
                                        {
                                            if (!_bDiversosComprasCopComnVeces)
                                            {
                                                CajaAlerta.Mostrar("El Comprobante ya ha sido utilizado, verifique.",
                                                enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguno, (ss, aa) =>
                                                {
                                                    this.txtFolio.Foco(1);
                                                });
                                            }
                                        }
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar("El Comprobante se encuentra cancelado.",
                                            enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguno, (ss, aa) =>
                                {
                                    this.txtFolio.Foco(1);
                                });
                                    }
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("El Comprobante Pertenece a otro Compra.",
                                        enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Ninguno, (ss, aa) =>
                                {
                                    this.txtFolio.Foco();
                                });
                                }
                            }
                        }
                        );
                }
                else
                {
                    busy_relacionar_comprobantes.IsBusy = false;
                    CajaAlerta.Mostrar("El Comprobante ya esta cargado.",
                        enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Ninguno, (s, a) => { this.txtFolio.Foco(); });
                }
            }
            else
            {
                busy_relacionar_comprobantes.IsBusy = false;
            }

        }

        /// <summary>
        /// Checks company, branch, type, series and folio in that order. It stops at the first
        /// missing value, showing an alert that returns focus to that control, and returns false.
        /// Zero ids count as not selected.
        /// </summary>
        public bool ValidarCampos()
        {
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa.",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, (s, a) => { this.cboEmpresa.Foco(1); });

                return false;
            }
            else if (cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal.",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, (s, a) => { this.cboSucursal.Foco(1); });

                return false;
            }
            else if (cboComprobante.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Comprobante.",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, (s, a) => { this.cboComprobante.Foco(1); });

                return false;
            }
            else if (cboSerie.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Serie.",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, (s, a) => { this.cboSerie.Foco(1); });

                return false;
            }
            else if (String.IsNullOrEmpty(txtFolio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Folio.",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, (s, a) => { this.txtFolio.Foco(1); });

                return false;
            }
            else { return true; }
        }

        public bool ExisteComprobanteCargado()
        {
            return false;
        }

        /// <summary>
        /// Sums the three amount columns of the grid's current list. The format "#,##0.00" shows
        /// 1234.5 as "1,234.50", and an empty list gives "0.00".
        /// </summary>
        private void ColocarTotales()
        {
            ListaComprobanteRelacionado lr = (ListaComprobanteRelacionado)this.gridComprobantes.ObtenerListaDatos();

            this.lblSubtotal.Text = lr.Sum(P => P.SubTotal).ToString("#,##0.00");
            this.lblIva.Text = lr.Sum(P => P.IVA).ToString("#,##0.00");
            this.lblTotal.Text = lr.Sum(P => P.Total).ToString("#,##0.00");
        }

        /// <summary>
        /// Filters branches by the selected company, for example "entidad.Empresa.Id = 5". When
        /// they arrive it clears the busy flag, focuses the branch combo and then runs the optional
        /// callback.
        /// </summary>
        private void RecargarSucursales(EventHandler callback = null)
        {
            this.cboSucursal.Recargar(String.Format("entidad.Empresa.Id = {0}",
                cboEmpresa.SelectedId), (s, a) => 
            {
                busy_relacionar_comprobantes.IsBusy = false;
                this.cboSucursal.Foco();

                if (callback != null)
                    callback(null, new EventArgs());
            });
        }

        /// <summary>
        /// Filters series by company, branch and type together. A single result is selected
        /// automatically; otherwise the series combo receives focus.
        /// </summary>
        private void RecargarSeries()
        {
            this.cboSerie.Recargar(String.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId), (s, a) =>
            {
                busy_relacionar_comprobantes.IsBusy = false;
                if (((ListaConsultaGenerica)this.cboSerie.ItemsSource).Count == 1)
                    this.cboSerie.SeleccionarPrimerItem();
                else
                    this.cboSerie.Foco(700);
            }
             );
        }

        /// <summary>
        /// Posts the user, company and branch ids to Compras/CargarTiposComprobantesPorPerfil and
        /// binds the JSON result to the type combo.
        /// </summary>
        private void CargarTiposComprobantes()
        {
            Dictionary<String, Object> diccionario = new Dictionary<string, object>();
            diccionario.Add("idUsuario", _idUsuario);
            diccionario.Add("idEmpresa", cboEmpresa.SelectedId);
            diccionario.Add("idSucursal", cboSucursal.SelectedId);

            AjaxRequest request = new AjaxRequest
            {
                Uri = "Compras/CargarTiposComprobantesPorPerfil",
                Params = diccionario,
                AjaxResponse = (s, a) =>
                {
                    ListaConsultaGenerica lc = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    this.cboComprobante.ItemsSource = lc;

                    // With zero or several types the user must choose, so the busy flag is cleared
                    // and the combo gets focus. With exactly one, it is selected and the series
                    // are loaded, and RecargarSeries clears the busy flag.
                    if (lc.Count == 0 || lc.Count > 1)
                    {
                        busy_relacionar_comprobantes.IsBusy = false;
                        this.cboComprobante.Foco();
                    }
                    else if (lc.Count == 1)
                    {
                        this.cboComprobante.SeleccionarPrimerItem();
                        RecargarSeries();
                    }
                }
            };

            request.Request();
        }
    }
}
