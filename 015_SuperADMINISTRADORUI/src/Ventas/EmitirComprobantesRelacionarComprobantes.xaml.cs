/*
 * This popup links other sales documents to the document held in _idComprobante, all belonging to
 * one client. The user picks company, branch, document type and series in cascading combos, where
 * each selection reloads the next one. The user then either types a folio and searches, or presses
 * F2 to choose several documents in PopupComprobantesPorCopiar. Each link is saved through
 * ServiciosVenta.AgregarRelacionComprobante, and the grid is then reloaded from the server by
 * BuscarComprobantesRelacionados, which also refreshes the totals. The
 * busy_relacionar_comprobantes indicator is raised around each asynchronous call and cleared
 * inside its callback, so every path must lower it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class EmitirComprobantesRelacionarComprobantes : Popup
    {
        /// <summary>
        /// Id of the document the others are linked to. It is the origin in every
        /// AgregarRelacionComprobante call and the key used to load the linked list.
        /// </summary>
        private long _idComprobante;
        private int _idUsuario;
        private int _idSucursal;
        /// <summary>
        /// Client that every linked document must belong to; F2 selection is enabled only when it
        /// is greater than zero.
        /// </summary>
        private int _idCliente;
        /// <summary>
        /// When true, BuscarComprobante accepts documents that are cancelled or already copied,
        /// which are otherwise rejected with an alert.
        /// </summary>
        private bool _bDiversosVentasCopComnVeces;

        public EmitirComprobantesRelacionarComprobantes(long id, string claveNombreCliente, int idUsuario, int idSucursal, int idCliente, bool bDiversosVentasCopComnVeces = false)
        {
            InitializeComponent();
            lblDatosCliente.Text = claveNombreCliente;
            _idUsuario = idUsuario;
            _idSucursal = idSucursal;
            _idCliente = idCliente;
            _idComprobante = id;
            _bDiversosVentasCopComnVeces = bDiversosVentasCopComnVeces;

            // FormComplete drives the initial load: the company selection and then the list of
            // already linked documents.
            base.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            cboEmpresa.ElementoSeleccionado += (s, a) =>
                {
                    // Busy is raised here and cleared in the callback of RecargarSucursales once
                    // the branch combo has reloaded.
                    busy_relacionar_comprobantes.IsBusy = true;
                    RecargarSucursales();
                };
            txtFolio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFolio_CajaTexto_KeyDown);
            // Cascade: a branch loads the document types, and a document type (wired below) loads
            // the series.
            cboSucursal.ElementoSeleccionado += (s, a) => CargarTiposComprobantes();
            gridComprobantes.ImagenCeldaClic += new EventHandler(gridComprobantes_ImagenCeldaClic);
            // These entity types tell the grid what row and list objects it captures, so
            // ObtenerListaDatos can return a ListaComprobanteRelacionado.
            gridComprobantes.TipoEntidadCaptura = typeof(ComprobanteRelacionado);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaComprobanteRelacionado);
            // Deleting a row from the grid first removes the server relation (Antes), then
            // recomputes totals (Despues).
            gridComprobantes.AntesEliminarRegistro += new EventHandler(gridComprobantes_AntesEliminarRegistro);
            gridComprobantes.DespuesEliminarRegistro += new EventHandler(gridComprobantes_DespuesEliminarRegistro);
            base.Closed += new EventHandler(PopupCopiarComprobantes_Closed);
            cboComprobante.ElementoSeleccionado += (s, a) => RecargarSeries();
            btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);
            btnCancelar.Boton_Click += (s, a) => Close();
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            
        }


        public event EventHandler CerroVentana;

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The company ItemsSource is read through dynamic only to get its Count. With exactly
            // one company, it is auto-selected and the linked list loads after the branches.
            // Otherwise busy is cleared, the list loads, and focus goes to the company combo.
            if (((dynamic)cboEmpresa.ItemsSource).Count == 1)
            {
                cboEmpresa.SeleccionarPrimerItem();
                RecargarSucursales(new EventHandler(delegate(object s, EventArgs a)
                {
                    BuscarComprobantesRelacionados();
                }));
            }
            else
            {
                busy_relacionar_comprobantes.IsBusy = false;
                BuscarComprobantesRelacionados(new EventHandler(delegate(object s, EventArgs a)
                {
                    cboEmpresa.Foco(1);
                }));
            }
        }

        void txtFolio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 in the folio box opens the multi-select popup, but only when a client id is set.
            // It passes the current company, branch and type filters.
            if (e.Key.Equals(System.Windows.Input.Key.F2) && _idCliente > 0)
            {
                PopupComprobantesPorCopiar popupComprobantesPorCopiar =
                    new PopupComprobantesPorCopiar(cboEmpresa.SelectedId,
                        cboSucursal.SelectedId, cboComprobante.SelectedId, _idCliente);

                popupComprobantesPorCopiar.CerroVentana += new EventHandler(delegate(object s, EventArgs a)
                {
                    // The popup reports back through sender as an object array: element 0 is a
                    // bool telling whether the user accepted, element 1 is the ListaVenta chosen.
                    if ((bool)((object[])s)[0])
                    {
                        var lstResultados = (ListaVenta)((object[])s)[1];
                        ListaComprobanteRelacionado lstComprobantes = new ListaComprobanteRelacionado();
                        foreach (Venta v in lstResultados)
                        {
                            lstComprobantes.Add(ObtenerComprobanteRelacionado(v));
                        }

                        long idComprobanteOrigen = _idComprobante;

                        // Ids are sent as one comma-separated string, e.g. ventas 15 and 22 give
                        // "15,22". The single-search path sends one id in the same format.
                        string comprobandasARelacionar = string.Join("," , ( from c in lstComprobantes select c.Id).ToArray());

                        ServiciosVenta.AgregarRelacionComprobante(idComprobanteOrigen, comprobandasARelacionar,
                            new EventHandler(delegate(object ss, EventArgs aa)
                            {
                                busy_relacionar_comprobantes.IsBusy = false;
                                BuscarComprobantesRelacionados();
                            }));
                        // Busy is raised after the request is issued; the callback clears it and
                        // reloads the grid so it shows the server's view of the relations.
                        busy_relacionar_comprobantes.IsBusy = true;
                    }
                });

                popupComprobantesPorCopiar.Show();
            }
        }

        void gridComprobantes_ImagenCeldaClic(object sender, EventArgs e)
        {
            // The clicked cell reports its row in element 0 of the sender array, counted from 1.
            // Row "3" therefore maps to list index 2.
            int row = int.Parse(((object[])sender)[0].ToString());
            ListaComprobanteRelacionado lstComprobantes = gridComprobantes.ObtenerListaDatos();

            // The row is removed locally only after the server confirms the deletion. The grid is
            // then rebound to the edited list and the totals are recomputed.
            EliminarComprobante(lstComprobantes[row - 1], new EventHandler(delegate(object s, EventArgs a)
            {
                lstComprobantes.RemoveAt(row - 1);
                ColocarTotales();
                gridComprobantes.FuenteDatos = lstComprobantes;
            }));

            
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Accept closes only when at least one document is linked. With an empty grid it warns
            // and returns focus to the folio box.
            if(gridComprobantes.ObtenerListaDatos().Count > 0)
                Close();
            else
                CajaAlerta.Mostrar("No ha indicado algún Comprobante a copiar.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar,
                    new EventHandler(delegate(object s, EventArgs a)
                    {
                        txtFolio.Foco();
                    }), "");
        }

        void PopupCopiarComprobantes_Closed(object sender, EventArgs e)
        {
        }

        private void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            BuscarComprobante();
        }

        void gridComprobantes_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            ColocarTotales();
        }

        void gridComprobantes_AntesEliminarRegistro(object sender, EventArgs e)
        {
            // For this grid event, sender is the row entity about to be deleted. The server
            // removal runs without a callback; totals are refreshed by DespuesEliminarRegistro.
            EliminarComprobante((ComprobanteRelacionado)sender);
        }

        /// <summary>
        /// Removes the relation whose Id is the grid row's Id. The optional callback fires with a
        /// null sender once the service responds.
        /// </summary>
        void EliminarComprobante(ComprobanteRelacionado comp, EventHandler callback = null)
        {
            ServiciosVenta.EliminarRelacionComprobante(comp.Id, new EventHandler(delegate(object s, EventArgs a)
            {
                if (callback != null)
                    callback(null, new EventArgs());
            }));
        }

        /// <summary>
        /// Replaces the grid contents with the relations currently stored for _idComprobante,
        /// recomputes totals and clears busy before running the optional callback. Callers chain
        /// follow-up focus or reset steps through that callback.
        /// </summary>
        void BuscarComprobantesRelacionados(EventHandler callback = null)
        {
            ServiciosVenta.BuscarComprobantesRelacionados(_idComprobante, new EventHandler(delegate(object s, EventArgs a)
            {
                busy_relacionar_comprobantes.IsBusy = false;
                gridComprobantes.FuenteDatos = (ListaComprobanteRelacionado)s;
                ColocarTotales();

                if (callback != null)
                    callback(null, new EventArgs());
            }));
            busy_relacionar_comprobantes.IsBusy = true;
        }

        /// <summary>
        /// Maps a Venta to a grid row using the Clave codes of its company, branch and type.
        /// SerieFolio joins series and folio with no separator, e.g. Serie "A" and Folio 125 give
        /// "A125". The IVA column takes TasaIVATrasladado.
        /// </summary>
        ComprobanteRelacionado ObtenerComprobanteRelacionado(Venta v)
        {
            return new ComprobanteRelacionado
            {
                Id = v.Id,
                Empresa = v.Empresa.Clave,
                Sucursal = v.Sucursal.Clave,
                TipoComprobante = v.TipoComprobanteVenta.Clave,
                SerieFolio = string.Format("{0}{1}", v.Serie, v.Folio),
                OrdenCompra = v.OrdenCompraCliente,
                SubTotal = v.TotalSubtotal,
                IVA = v.TasaIVATrasladado,
                Total = v.Total
            };
        }

        private void BuscarComprobante()
        {
            // Busy is raised before validation, and each branch below lowers it again: directly on
            // failure, or in the BuscarVenta callback.
            busy_relacionar_comprobantes.IsBusy = true;
            if (ValidarCampos())
            {
                if (!ExisteComprobanteCargado())
                {
                    var idEmpresa = cboEmpresa.SelectedId;
                    var idSucursal = cboSucursal.SelectedId;
                    var idComprobante = cboComprobante.SelectedId;
                    var serie = cboSerie.Text;
                    // The folio is parsed as a long; ValidarCampos only checks that the text is
                    // not empty.
                    var folio = long.Parse(txtFolio.Text);

                    ServiciosVenta.BuscarVenta(idEmpresa, idSucursal, idComprobante, serie,
                        folio, new EventHandler(delegate(object s, EventArgs a)
                            {
                                busy_relacionar_comprobantes.IsBusy = false;
                                // A null result from BuscarVenta means no document matched the
                                // company, branch, type, series and folio given.
                                if (s == null)
                                {
                                    CajaAlerta.Mostrar("No se encontró el Comprobante.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar,
                                    new EventHandler(delegate(object sss, EventArgs aa)
                                    {
                                        txtFolio.Foco(1);
                                    }), "");
                                }
                                else
                                {
                                    var venta = (Venta)s;

                                    // Acceptance rules run in order: same client, then not
                                    // cancelled, then not already copied. The last two are waived
                                    // when _bDiversosVentasCopComnVeces is true.
                                    if (venta.Cliente.Id == _idCliente)
                                    {
                                        if (!venta.FechaCancelacion.HasValue || _bDiversosVentasCopComnVeces)
                                        {
                                            if (!venta.EstaCopiado || _bDiversosVentasCopComnVeces)
                                            {
                                                long idComprobanteOrigen = _idComprobante;
                                                string comprobandasARelacionar = venta.Id.ToString();

                                                ServiciosVenta.AgregarRelacionComprobante(idComprobanteOrigen, comprobandasARelacionar,
                                                    new EventHandler(delegate(object ss, EventArgs aa)
                                                    {
                                                        busy_relacionar_comprobantes.IsBusy = false;
                                                        // After the link is saved, the grid is reloaded and
                                                        // then the folio box is cleared and refocused, ready
                                                        // for the next entry.
                                                        BuscarComprobantesRelacionados(new EventHandler(delegate(object sss, EventArgs aaa)
                                                        {
                                                            txtFolio.Text = "";
                                                            txtFolio.Foco(1);
                                                        }));
                                                    }));
                                                busy_relacionar_comprobantes.IsBusy = true;
                                            }
                                            else
                                            {
                                                if (!_bDiversosVentasCopComnVeces)
                                                {
                                                    CajaAlerta.Mostrar("El Comprobante ya ha sido utilizado, verifique.", enumTipoAlerta.Info,
                                                        enumTipoSecuenciaBotones.AceptarCancelar,
                                                        new EventHandler(delegate(object x, EventArgs y)
                                                        {
                                                            txtFolio.Foco(1);
                                                        }), "");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            CajaAlerta.Mostrar("El Comprobante se encuentra cancelado.", enumTipoAlerta.Info,
                                                enumTipoSecuenciaBotones.AceptarCancelar,
                                                new EventHandler(delegate(object x, EventArgs y)
                                                {
                                                    txtFolio.Foco(1);
                                                }), "");
                                        }
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar("El Comprobante Pertenece a otro Cliente.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar,
                                        new EventHandler(delegate(object sc, EventArgs ac)
                                        {
                                            txtFolio.Foco(0);
                                        }), "");
                                    }
                                }
                            }));
                }
                else
                {
                    busy_relacionar_comprobantes.IsBusy = false;
                    CajaAlerta.Mostrar("El Comprobante ya esta cargado.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar,
                        new EventHandler(delegate(object s, EventArgs a)
                        {
                            txtFolio.Foco(0);
                        }), "");
                }
            }
            else
            {
                busy_relacionar_comprobantes.IsBusy = false;
            }
        }

        /// <summary>
        /// Checks the fields in the order company, branch, type, series, folio. A SelectedId of 0
        /// counts as no selection. The first missing field shows an error, focuses that control and
        /// returns false, so only one alert appears per call.
        /// </summary>
        public bool ValidarCampos()
        {
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar,
                    new EventHandler(delegate(object s, EventArgs a)
                    {
                        cboEmpresa.Foco(1);
                    }), "");
                return false;
            }
            else if (cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar,
                    new EventHandler(delegate(object s, EventArgs a)
                    {
                        cboSucursal.Foco(1);
                    }), "");
                return false;
            }
            else if (cboComprobante.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Comprobante.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar,
                    new EventHandler(delegate(object s, EventArgs a)
                    {
                        cboComprobante.Foco(1);
                    }), "");
                return false;
            }
            else if (cboSerie.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Serie.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar,
                    new EventHandler(delegate(object s, EventArgs a)
                    {
                        cboSerie.Foco(1);
                    }), "");
                return false;
            }
            else if (string.IsNullOrEmpty(txtFolio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Folio.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar,
                    new EventHandler(delegate(object s, EventArgs a)
                    {
                        txtFolio.Foco(1);
                    }), "");
                return false;
            }

            return true;
        }

        public bool ExisteComprobanteCargado()
        {
            return false;
        }

        void ColocarTotales()
        {
            ListaComprobanteRelacionado lstComprobantes = gridComprobantes.ObtenerListaDatos();
            // Totals are summed over the rows in the grid and formatted with thousands grouping
            // and two decimals, e.g. 1234.5 shows as 1,234.50 under the current culture's
            // separators.
            lblSubtotal.Text = lstComprobantes.Sum(P => P.SubTotal).ToString("#,##0.00");
            lblIva.Text = lstComprobantes.Sum(P => P.IVA).ToString("#,##0.00");
            lblTotal.Text = lstComprobantes.Sum(P => P.Total).ToString("#,##0.00");
        }

        void RecargarSucursales(EventHandler callback = null)
        {
            // Branches are filtered by the selected company, e.g. company 3 gives
            // "entidad.Empresa.Id = 3". The callback clears busy, focuses the branch combo and
            // then runs the optional callback.
            cboSucursal.Recargar(string.Format("entidad.Empresa.Id = {0}", cboEmpresa.SelectedId), new EventHandler(delegate(object s, EventArgs a)
            {
                busy_relacionar_comprobantes.IsBusy = false;
                cboSucursal.Foco();
                if (callback != null)
                    callback(null, new EventArgs());
            }), null, "0");
        }

        void RecargarSeries()
        {
            // Series are filtered by company, branch and document type together. When exactly one
            // series comes back it is selected automatically; otherwise the series combo receives
            // focus.
            cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId), new EventHandler(delegate(object s, EventArgs a)
            {
                busy_relacionar_comprobantes.IsBusy = false;
                if (((ListaConsultaGenerica)cboSerie.ItemsSource).Count == 1)
                    cboSerie.SeleccionarPrimerItem();
                else
                    cboSerie.Foco(700);
            }), null, "0");
        }

        void CargarTiposComprobantes()
        {
            // Document types come from an AJAX call filtered by the user's profile, company and
            // branch. The JSON result is deserialized into a ListaConsultaGenerica and bound to
            // the type combo.
            new AjaxRequest
            {
                Uri = "Ventas/CargarTiposComprobantesPorPerfil",
                Params = new Dictionary<string, object>
                {   
                    {"idUsuario", _idUsuario},
                    {"idEmpresa", cboEmpresa.SelectedId},
                    {"idSucursal", cboSucursal.SelectedId}
                },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ListaConsultaGenerica lst =
                        (ListaConsultaGenerica)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(
                            typeof(ListaConsultaGenerica), a.Result);
                    cboComprobante.ItemsSource = lst;
                    // With zero or several types, busy is cleared here and the user must choose.
                    // With exactly one, it is selected and RecargarSeries continues the chain and
                    // clears busy in its own callback.
                    if (lst.Count == 0 || lst.Count > 1)
                    {
                        busy_relacionar_comprobantes.IsBusy = false;
                        cboComprobante.Foco();
                    }
                    else if (lst.Count == 1)
                    {
                        cboComprobante.SeleccionarPrimerItem();
                        RecargarSeries();
                    }
                }),
            }.Request();
        }
    }
}
