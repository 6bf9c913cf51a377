/*
 * Lets the user build a list of existing sales vouchers to copy: they pick company, branch,
 * voucher type and series, type a folio, and each sale found is added to a grid with running
 * totals. The combos cascade: choosing a company reloads branches, choosing a branch loads voucher
 * types over an AJAX request, and choosing a type reloads series. The grid's ListaVenta is the
 * shared state read by the search, the validation, the duplicate check, the totals and the close
 * handler. The busy indicator is switched on before asynchronous steps and cleared in their
 * callbacks. On close, the result is handed to the caller through CerroVentana.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Core.Global;
using SuperADMINISTRADOR.UI.Resources;
using SuperADMINISTRADOR.UI.Globales;
using VelleLio.Silverlight.Base.Helpers;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core.Reporteador;
using VelleLio.Silverlight.Base.Core;
using VelleLio.Silverlight.Base.Core.Session;
using VelleLio.Silverlight.Base.Core.Data.ADO;
using VelleLio.SuperCALCULADORA.Core.Procesador;
using VelleLio.SuperCALCULADORA.Core;
using SuperADMINISTRADOR.UI.Core.CFDI;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base.Globales;
using SuperADMINISTRADOR.UI.Core.Reportes;
using ExcelLibrary.SpreadSheet;
using VelleLio.Silverlight.Controls.Core.Data.Reporte;
using VelleLio.Silverlight.Controls.Toolkit;
using System.Windows.Controls.DataVisualization.Charting;
using Microsoft.Maps.MapControl;
using VelleLio.Silverlight.Controls.Core.Encryption;
using VelleLio.Silverlight.Controls.Data.Controls;
using VelleLio.Silverlight.Controls.Data.Controls.Core;
using VelleLio.Silverlight.Controls.Data.Core;
using VelleLio.Silverlight.Controls.Report.Core;
using VelleLio.Silverlight.Controls.Report;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupCopiarComprobantes : Popup
    {
        /// <summary>
        /// Raised from the Closed handler with a four-element object[] as sender: accepted flag,
        /// grid list, chkAgrupar.IsChecked and the total rounded to two decimals.
        /// </summary>
        public event EventHandler CerroVentana;

        #region Variables Generales
        private int _idUsuario;
        private int _idSucursal;
        private int _idCliente;
        /// <summary>
        /// Set to true only by Aceptar when the grid has rows, so closing with Cancelar or any
        /// other way reports false to the caller.
        /// </summary>
        private bool _esAceptar;
        /// <summary>
        /// When true, the search also accepts sales that are cancelled or already marked as copied.
        /// </summary>
        private bool _bDiversosVentasCopComnVeces;
        private bool _relacionarOtrosComprobantes;

        #endregion

        #region Constructor
        /// <summary>
        /// Wires the cascade in order: company selection reloads branches, branch selection loads
        /// voucher types, type selection reloads series; the initial company load is handled in
        /// RequestManager_FormComplete.
        /// </summary>
        public PopupCopiarComprobantes(string claveNombreCliente, int idUsuario, int idSucursal, int idCliente, bool bDiversosVentasCopComnVeces=false, bool relacionarOtrosComprobantes=false)
        {
            InitializeComponent();

            lblDatosCliente.Text = claveNombreCliente;
            _idUsuario = idUsuario;
            _idSucursal = idSucursal;
            _idCliente = idCliente;
            _bDiversosVentasCopComnVeces = bDiversosVentasCopComnVeces;
            _relacionarOtrosComprobantes = relacionarOtrosComprobantes;

            // Eventos
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            // The busy flag set here is cleared in the callback of RecargarSucursales.
            cboEmpresa.ElementoSeleccionado += (s, a) =>
            {
                busy_copiar_comprobantes.IsBusy = true;
                RecargarSucursales();
            };
            txtFolio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFolio_CajaTexto_KeyDown);
            cboSucursal.ElementoSeleccionado += (s, a) =>
            {
                CargarTiposComprobantes();
            };
            gridComprobantes.ImagenCeldaClic += new EventHandler(gridComprobantes_ImagenCeldaClic);
            Closed += new EventHandler(PopupCopiarComprobantes_Closed);
            cboComprobante.ElementoSeleccionado += (s, a) =>
            {
                RecargarSeries();
            };
            btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);

            // The grid is told its entity and list types; the casts of ObtenerListaDatos to
            // ListaVenta throughout this class rely on this.
            gridComprobantes.TipoEntidadCaptura = typeof(Venta);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaVenta);
            btnCancelar.Boton_Click += (s, a) =>
            {
                Close();
            };
            gridComprobantes.DespuesEliminarRegistro += new EventHandler(gridComprobantes_DespuesEliminarRegistro);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            // Habilitando manejo de relaciones
            chkRelacionarComprobantes.Visibility = relacionarOtrosComprobantes ? Visibility.Visible : Visibility.Collapsed;
            chkRelacionarComprobantes.IsChecked = relacionarOtrosComprobantes;
        }
        #endregion

        #region Eventos
        #region txtFolio
        /// <summary>
        /// F2 opens a picker of vouchers pending copy for the current client; it does nothing when
        /// no client id greater than zero was given.
        /// </summary>
        void txtFolio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2) && _idCliente > 0)
            {
                var popup = new PopupComprobantesPorCopiar(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, _idCliente);
                popup.CerroVentana += (s, a) =>
                {
                    // The picker's sender is an object[] whose first item is the accepted flag and
                    // whose second is a ListaVenta; when accepted, that list replaces the grid
                    // contents instead of being merged with them.
                    if ((bool)((object[])s)[0] == true)
                    {
                        var datos = (ListaVenta)((object[])s)[1];

                        gridComprobantes.FuenteDatos = datos;
                        ColocarTotales(datos);
                    }
                };
                popup.Show();
            }
        }
        #endregion

        #region gridComprobantes
        void gridComprobantes_ImagenCeldaClic(object sender, EventArgs e)
        {
            // The first item of sender is a one-based row number, so clicking row 1 removes index
            // 0.
            int fila = Int32.Parse(((object[])sender)[0].ToString());
            var datos = (ListaVenta)gridComprobantes.ObtenerListaDatos();
            datos.RemoveAt(fila - 1);

            // Totals are recomputed from the shortened list before it is rebound to the grid.
            ColocarTotales(datos);
            gridComprobantes.FuenteDatos = datos;
        }
        #endregion

        #region Boton Aceptar
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Accepting needs at least one voucher in the grid; otherwise an alert is shown and
            // focus returns to the folio box.
            if (gridComprobantes.ObtenerListaDatos().Count > 0)
            {
                _esAceptar = true;
                Close();
            }
            else
                CajaAlerta.Mostrar("No ha indicado algún Comprobante a copiar.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar_Cancelar, (s, a) => { txtFolio.Foco(0); });
        }
        #endregion

        #region PopupCopiarComprobantes
        void PopupCopiarComprobantes_Closed(object sender, EventArgs e)
        {
            var ventas = (ListaVenta)gridComprobantes.ObtenerListaDatos();
            decimal grantTotal;
            // The sum is formatted with two decimals and parsed back, which rounds it; for example
            // 100.456 becomes "100.46" and then 100.46. Both steps use the current culture, so
            // they agree on the decimal separator.
            decimal total = ventas.Sum(P => P.Total);

            grantTotal = decimal.Parse(total.ToString("0.00"));
            // The list is read from the grid again here, so the caller receives whatever rows
            // remain at close time, whether or not the user accepted.
            CerroVentana(new object[] { _esAceptar, gridComprobantes.ObtenerListaDatos(), chkAgrupar.IsChecked, grantTotal }, new EventArgs());
        }
        #endregion

        #region RequestManager_FormComplete
        /// <summary>
        /// Runs when the form's requests complete and the company combo is filled.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            //Si el usuario tiene solamente una empresa existente en su perfil
            if (((dynamic)cboEmpresa.ItemsSource).Count == 1)
            {
                cboEmpresa.SeleccionarPrimerItem();
                RecargarSucursales();
            }
            else
            {
                busy_copiar_comprobantes.IsBusy = false;
                cboEmpresa.Foco(1);
            }
        }
        #endregion

        #region Botón de Buscar
        void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            BuscarComprobante();
        }
        #endregion

        #region gridComprobantes_DespuesEliminarRegistro
        void gridComprobantes_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            var datos = (ListaVenta)gridComprobantes.ObtenerListaDatos();

            ColocarTotales(datos);
        }
        #endregion
        #endregion

        #region Métodos
        #region BuscarComprobante
        /// <summary>
        /// Switches the busy indicator on; every exit path clears it, either directly on validation
        /// failure or duplicate, or later inside the service callback.
        /// </summary>
        void BuscarComprobante()
        {
            busy_copiar_comprobantes.IsBusy = true;

            if (ValidarCampos())
            {
                // Checando que el comprobante ya no exista en la lista
                if (ExisteComprobanteCargado() == false)
                {
                    int empresa = cboEmpresa.SelectedId;
                    int sucursal = cboSucursal.SelectedId;
                    int tipoComprobante = cboComprobante.SelectedId;
                    string serie = cboSerie.Text;
                    // ValidarCampos has already rejected an empty folio before this parse.
                    long folio = Int64.Parse(txtFolio.Text);

                    // The callback receives the found Venta as s, or null when no sale matches the
                    // five keys.
                    ServiciosVenta.BuscarVenta(empresa, sucursal, tipoComprobante, serie, folio, (s, a) =>
                    {
                        busy_copiar_comprobantes.IsBusy = false;
                        if (s == null)
                        {
                            CajaAlerta.Mostrar("No se encontró el Comprobante.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar_Cancelar, (x, y) =>
                            {
                                txtFolio.Foco(1);
                            });
                        }
                        else
                        {
                            var venta = (Venta)s;

                            // Verificando que el comprobante no este cancelado
                            if (!venta.FechaCancelacion.HasValue || _bDiversosVentasCopComnVeces == true)
                            {
                                //Verificamos que el comprobante no haya sido copiado anteriormente para la a volver a ser copiado.
                                if (!venta.EstaCopiado || _bDiversosVentasCopComnVeces)
                                {
                                    // Agregandolo a la lista
                                    ListaVenta lista = (ListaVenta)gridComprobantes.ObtenerListaDatos();

                                    // The grid has no list before the first add, so one is created
                                    // here.
                                    if (lista == null)
                                        lista = new ListaVenta();

                                    lista.Add(venta);

                                    ColocarTotales(lista);
                                    gridComprobantes.FuenteDatos = lista;

                                    // Reinicializando los campos
                                    txtFolio.Text = "";
                                    txtFolio.Foco(1);
                                }
                                else
                                {
                                    if (!_bDiversosVentasCopComnVeces)
                                    {
                                        CajaAlerta.Mostrar("El Comprobante ya ha sido utilizado, verifique.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar_Cancelar, (x, y) =>
                                        {
                                            txtFolio.Foco(1);
                                        });
                                    }
                                }
                            }
                            else
                            {
                                CajaAlerta.Mostrar("El Comprobante se encuentra cancelado.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar_Cancelar, (x, y) =>
                                {
                                    txtFolio.Foco(1);
                                });
                            }
                        }
                    });
                }
                else
                {
                    busy_copiar_comprobantes.IsBusy = false;
                    CajaAlerta.Mostrar("El Comprobante ya esta cargado.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar_Cancelar, (s, a) =>
                    {
                        txtFolio.Foco(0);
                    });
                }
            }
            else
            {
                busy_copiar_comprobantes.IsBusy = false;
            }
        }
        #endregion

        #region ValidarCampos
        /// <summary>
        /// Checks the fields in screen order; the first failure shows an alert, moves focus to that
        /// control when dismissed, and returns false. Once rows exist, the selected company and
        /// voucher type must equal those of the first row. Every row was added after passing this
        /// check, so all rows share one company and type, while branch and series may differ
        /// between rows.
        /// </summary>
        public bool ValidarCampos()
        {
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar_Cancelar, (s, a) =>
                {
                    cboEmpresa.Foco(1);
                });
                return false;
            }
            else if (cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar_Cancelar, (s, a) =>
                {
                    cboSucursal.Foco(1);
                });
                return false;
            }
            else if (cboComprobante.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Comprobante.", enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar_Cancelar, (s, a) =>
                {
                    cboComprobante.Foco(1);
                });
                return false;
            }
            else if (cboSerie.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Serie.", enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar_Cancelar, (s, a) =>
                {
                    cboSerie.Foco(1);
                });
                return false;
            }
            else if (string.IsNullOrEmpty(txtFolio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Folio.", enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar_Cancelar, (s, a) =>
                {
                    txtFolio.Foco(1);
                });
                return false;
            }
            else
            {
                // Validando empresa y tipo de comprobante
                ListaVenta ventas = (ListaVenta)gridComprobantes.ObtenerListaDatos();

                if (ventas.Count > 0)
                {
                    if (cboEmpresa.SelectedId != ventas[0].Empresa.Id)
                    {
                        CajaAlerta.Mostrar("Todos los Comprobantes deben pertenecer a la misma Empresa.", enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar_Cancelar, (s, a) =>
                        {
                            cboEmpresa.Foco(1);
                        });
                        return false;
                    }
                    else if (cboComprobante.SelectedId != ventas[0].TipoComprobanteVenta.Id)
                    {
                        CajaAlerta.Mostrar("Todos los Comprobantes deben de ser del mismo Tipo.", enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar_Cancelar, (s, a) =>
                        {
                            cboComprobante.Foco(1);
                        });
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion

        #region ExisteComprobanteCargado
        /// <summary>
        /// Counts grid rows that match all five keys: company, branch, type, the series text shown
        /// in the combo, and the parsed folio. It is called only after ValidarCampos succeeds, so
        /// the folio text is not empty.
        /// </summary>
        public bool ExisteComprobanteCargado()
        {
            ListaVenta ventas = (ListaVenta)gridComprobantes.ObtenerListaDatos();
            int cantidad = ventas.Where(P => P.Empresa.Id == cboEmpresa.SelectedId
                && P.Sucursal.Id == cboSucursal.SelectedId
                && P.TipoComprobanteVenta.Id == cboComprobante.SelectedId
                && P.Serie == cboSerie.Text
                && P.Folio == Int64.Parse(txtFolio.Text)).Count();

            if (cantidad > 0)
                return true;

            return false;
        }
        #endregion

        #region ColocarTotales
        /// <summary>
        /// Writes subtotal, transferred VAT and total sums with thousands separators; for example
        /// 1234.5 is shown as "1,234.50" in a culture using those separators. An empty list shows
        /// 0.00 in each label.
        /// </summary>
        private void ColocarTotales(ListaVenta ventas)
        {
            lblSubtotal.Text = ventas.Sum(P => P.TotalSubtotal).ToString("#,##0.00");
            lblIva.Text = ventas.Sum(P => P.TotalIvaTrasladado).ToString("#,##0.00");
            lblTotal.Text = ventas.Sum(P => P.Total).ToString("#,##0.00");
        }
        #endregion

        #region RecargarSucursales
        void RecargarSucursales()
        {
            // The branch combo is filtered by the selected company id; the callback clears the
            // busy flag set by the company selection or by the FormComplete path.
            cboSucursal.Recargar(string.Format("entidad.Empresa.Id = {0}", cboEmpresa.SelectedId), (s, a) =>
            {
                busy_copiar_comprobantes.IsBusy = false;
                cboSucursal.Foco(0);
            }, null, "0");
        }
        #endregion

        #region RecargarSeries
        void RecargarSeries()
        {
            // Series are filtered by company, branch and voucher type together, so all three must
            // be selected for a meaningful list.
            cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}",
                cboEmpresa.SelectedId,
                cboSucursal.SelectedId,
                cboComprobante.SelectedId), (s, a) =>
                {
                    busy_copiar_comprobantes.IsBusy = false;
                    // A single available series is selected automatically; otherwise focus moves
                    // to the series combo so the user can pick one.
                    if (((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)(cboSerie.ItemsSource)).Count == 1)
                        cboSerie.SeleccionarPrimerItem();
                    else
                        cboSerie.Foco(700);
                }, null, "0");
        }
        #endregion

        #region CargarTiposComprobantes
        private void CargarTiposComprobantes()
        {
            // Asks the server for the voucher types allowed for this user, company and branch; the
            // JSON response is converted into a ListaConsultaGenerica and bound to the type combo.
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Ventas/CargarTiposComprobantesPorPerfil",
                Params = new Dictionary<string, object>()
                {
                    {"idUsuario", _idUsuario},
                    {"idEmpresa", cboEmpresa.SelectedId},
                    {"idSucursal", cboSucursal.SelectedId}
                },
                AjaxResponse = (s, a) =>
                {
                    ListaConsultaGenerica tipos = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    cboComprobante.ItemsSource = tipos;
                    
                    // With zero or several types the busy flag is cleared and the user must
                    // choose; with exactly one it is selected and series are loaded, and the busy
                    // flag is cleared in that reload's callback instead.
                    if (tipos.Count == 0 || tipos.Count > 1)
                    {
                        busy_copiar_comprobantes.IsBusy = false;
                        cboComprobante.Foco(0);
                    }
                    else if (tipos.Count == 1)
                    {
                        cboComprobante.SeleccionarPrimerItem();
                        RecargarSeries();
                    }
                }
            };
            request.Request();
        }
        #endregion
        #endregion
    }
}
