/*
 * Handles part of an inventory screen for articles and services: cell-edit checks on the prices
 * and offers grids, link handlers that open popups or other screens, and asynchronous Ajax calls
 * that load settings into page fields and controls. When a price-grid cell is finished, it sets
 * the row's tax or warns about a repeated start date. When an offer-grid cell is finished, it
 * derives the base price from the price history, and keeps the discount percentage and offer price
 * consistent with each other. The popups and the catalog-sharing check read shared state: the
 * company, branch and account combos, and the entity held by adminP. InicializarAP wires adminP's
 * events and settings. The response from ObtenerConfiguracionesOtrasOpciones can later switch off
 * the duplicate-name check that InicializarAP set up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Servicios;
using SuperADMINISTRADOR.UI.Inventario.Inventario;
using SuperADMINISTRADOR.UI.Inventario.SalidasyConsumibles;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Controls.Data;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Tools;
using System.Windows.Printing;
using Microsoft.Maps.MapControl;
using System.Windows.Resources;
using VelleLio.Silverlight.Controls.Graph;
using SLVisifire.Charts;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class ArticulosServicios : PaginaBase
    {
        #region GRIDS


        #region GridPrecio
      
        /// <summary>
        /// Handles the end of a price-grid cell edit. The sender is an object array whose first
        /// element is the control that was edited, and the control's type decides which branch
        /// runs.
        /// </summary>
        private void gridPrecios_FinEdicionCelda(object sender, EventArgs e)
        {
            UIElement ctrl = (UIElement)((Object[])(sender))[0];
            if (ctrl.GetType().Equals(typeof(ComboText)))
            {
                ComboText cb = (ComboText)ctrl;
                // Items whose runtime type is plain System.Object are skipped, so only real tax
                // entries are written to the row.
                if (cb.SelectedItem != null && cb.SelectedItem.GetType().ToString() != "System.Object")
                {
                    // When the selected row has no tax yet, one is created from the item's Id
                    // before its Clave is copied. An existing tax object keeps its Id and only its
                    // Clave changes.
                    if (((SuperADMINISTRADOR.UI.Core.ArticuloHistoricoPrecioVenta)(gridPrecios.ItemSeleccionado)).Impuesto == null)
                    {
                        ((SuperADMINISTRADOR.UI.Core.ArticuloHistoricoPrecioVenta)(gridPrecios.ItemSeleccionado)).Impuesto = new SuperADMINISTRADOR.UI.Core.ArticuloImpuestoAplicable(int.Parse(Tools.ObtenerValorPropiedad("Id", cb.SelectedItem, false).ToString()));
                    }
                    ((SuperADMINISTRADOR.UI.Core.ArticuloHistoricoPrecioVenta)(gridPrecios.ItemSeleccionado)).Impuesto.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", cb.SelectedItem, false).ToString());
                }
            }
            if (ctrl.GetType().Equals(typeof(ctrlFecha)))
            {
                ctrlFecha ctrl2 = (ctrlFecha)ctrl;
                // The selected row index is captured before the loop so the row being edited can
                // be left out of the duplicate check.
                int indexRow = gridPrecios.IndiceSeleccionado;

                if (!ctrl2.Fecha.HasValue)
                {
                    // A cleared date skips the duplicate check entirely.
                    return;
                }
                ListaArticuloHistoricoPrecioVenta fuente = (ListaArticuloHistoricoPrecioVenta)gridPrecios.FuenteDatos;
                if (fuente.Count > 0)
                {
                    // The counter starts at 1, and the row is skipped when its counter equals
                    // IndiceSeleccionado. Every other row whose Desde equals the new date raises
                    // its own alert.
                    int contador = 1;
                    foreach (ArticuloHistoricoPrecioVenta item in fuente)
                    {
                        if (contador != indexRow)
                        {
                            if (ctrl2.Fecha.Value == item.Desde)
                            {
                                string Mensaje = "La Fecha capturada ya esta registrada, favor de capturar una nueva Fecha";
                                enumTipoAlerta TipoAlerta = enumTipoAlerta.Error;
                                enumTipoSecuenciaBotones Secuencia = enumTipoSecuenciaBotones.Ninguno;
                                // The alert's action returns focus to the date control. The edit
                                // itself is not cancelled here.
                                EventHandler accion = (uu, gg) => { ctrl2.Foco(); };
                                CajaAlerta.Mostrar(Mensaje, TipoAlerta, Secuencia, accion);
                            }
                        }
                        contador++;
                    }
                }

            }


        }

        #endregion

        #region GridOferta

        /// <summary>
        /// Handles the end of an offer-grid cell edit. Element 1 of the sender array is the column
        /// index, and it is used to look up the column's PropiedadMapeo. Columns 0 to 4 of the
        /// offer row are read as start date, end date, base-price label, percentage box and price
        /// box.
        /// </summary>
        private void gridOfertas_FinEdicionCelda(object sender, EventArgs e)
        {

            UIElement ctrl = (UIElement)((Object[])(sender))[0];
            if (ctrl.GetType().Equals(typeof(ctrlFecha)))
            {
                ctrlFecha fechaDesde = (ctrlFecha)ctrl;
                ctrlFecha fechaResultado = new ctrlFecha();
                // A throwaway date control holds the latest start date seen. It starts at year 1
                // so the first in-range price row is always accepted.
                fechaResultado.Fecha = new DateTime(1, 1, 1);
                decimal precioBase = 0.00m;
                if (fechaDesde.Text != null)
                {
                    // The base price is recalculated only when the edited column maps to Hasta.
                    // Editing the start date alone does not trigger it.
                    if (gridOfertas.Columnas[int.Parse(((Object[])sender)[1].ToString())].PropiedadMapeo.Equals("Hasta"))
                    {
                        foreach (var item in gridPrecios.FuenteDatos.Cast<SuperADMINISTRADOR.UI.Core.ArticuloHistoricoPrecioVenta>().ToList())
                        {
                            // Price rows whose Desde is still the default year-1 date are ignored
                            // as unset.
                            if (!item.Desde.Equals(new DateTime(1, 1, 1)))
                            {
                                ctrlFecha fechaInicial = (ctrlFecha)gridOfertas.ObtenerControlColumna(0);
                                ctrlFecha fechaFinal = (ctrlFecha)gridOfertas.ObtenerControlColumna(1);
                                // If either offer date is empty, the nullable comparisons are
                                // false, no row matches, and the base price stays 0.
                                if (item.Desde >= fechaInicial.Fecha)
                                {
                                    if (item.Desde <= fechaFinal.Fecha)
                                    {
                                        // The price is taken when this row's Desde is not earlier
                                        // than the previous in-range row's Desde. The tracked date
                                        // then moves to this row regardless. Example: history rows
                                        // in order 5 Jan at 90 then 10 Jan at 100, both in range,
                                        // give 100. In the reverse order they also give 100,
                                        // because 5 Jan is earlier than 10 Jan.
                                        if (item.Desde >= fechaResultado.Fecha)
                                        {
                                            precioBase = item.PrecioBase;
                                        }
                                        fechaResultado.Fecha = item.Desde;
                                    }
                                }
                            }
                        }
                        ((ArticuloHistoricoOferta)(gridOfertas.ItemSeleccionado)).PrecioBase = precioBase;
                        // The computed base price goes both to the row entity and to the visible
                        // label in column 2, which the percentage and price branches below read
                        // back.
                        Etiqueta txtPrecioBaseOferta = (Etiqueta)gridOfertas.ObtenerControlColumna(2);
                        txtPrecioBaseOferta.Text = precioBase.ToString();


                    }
                }
            }

            if (ctrl.GetType().Equals(typeof(CajaTexto)))
            {
                CajaTexto ctrl3 = (CajaTexto)ctrl;
                if (ctrl3.Text != null)
                {
                    // A new discount percentage recomputes the offer price, but only once a base
                    // price is shown in the label.
                    if (gridOfertas.Columnas[int.Parse(((Object[])sender)[1].ToString())].PropiedadMapeo.Equals("PorcentajeDescuento"))
                    {
                        Etiqueta x = (Etiqueta)gridOfertas.ObtenerControlColumna(2);
                        if (!string.IsNullOrEmpty(x.Text))
                        {
                            // Any minus sign in the text is rejected. The alert's action refocuses
                            // the percentage box in column 3.
                            bool negativo = ctrl3.Text.IndexOf('-') >= 0;
                            if (negativo)
                            {
                                string Mensaje = "No se aceptan valores negativos de Porcentaje";
                                enumTipoAlerta TipoAlerta = enumTipoAlerta.SignoExclamacion;
                                enumTipoSecuenciaBotones Secuencia = enumTipoSecuenciaBotones.Ninguno;
                                EventHandler accion = (object s, EventArgs a) => { ((CajaTexto)gridOfertas.ObtenerControlColumna(3)).Foco(); };
                                CajaAlerta.Mostrar(Mensaje, TipoAlerta, Secuencia, accion);
                            }
                            else
                            {
                                decimal precioBase = decimal.Parse(x.Text);
                                decimal porcentaje = decimal.Parse(ctrl3.Text);
                                CajaTexto Precio = (CajaTexto)gridOfertas.ObtenerControlColumna(4);
                                // Offer price is the base price times (1 minus the percentage
                                // divided by 100). Example: base 200 and 15 give 200 × 0.85 =
                                // 170.00, written to the price box in column 4.
                                Precio.Text = (precioBase * ((1 - (porcentaje / 100)))).ToString();
                            }

                        }
                    }
                    // A new offer price recomputes the discount percentage from the base price.
                    if (gridOfertas.Columnas[int.Parse(((Object[])sender)[1].ToString())].PropiedadMapeo.Equals("Precio"))
                    {
                        Etiqueta x2 = (Etiqueta)gridOfertas.ObtenerControlColumna(2);
                        if (!string.IsNullOrEmpty(x2.Text))
                        {
                            decimal precioBase = decimal.Parse(x2.Text);
                            decimal precioOferta = decimal.Parse(ctrl3.Text);
                            // The offer must be strictly below the base price. Because an offer of
                            // 0 or more is rejected when the base is 0, the division below does
                            // not see a zero base for such offers.
                            if (precioBase <= precioOferta)
                            {
                                // CancelarEdicion is set before the alert so the grid discards the
                                // entered price. The return then skips the percentage update.
                                gridOfertas.CancelarEdicion = true;
                                string Mensaje = "El Precio de Oferta debe ser menor que el Precio Base";
                                enumTipoAlerta TipoAlerta = enumTipoAlerta.SignoExclamacion;
                                enumTipoSecuenciaBotones Secuencia = enumTipoSecuenciaBotones.Ninguno;
                                EventHandler accion = (object s, EventArgs a) => { ((CajaTexto)gridOfertas.ObtenerControlColumna(4)).Foco(); };
                                CajaAlerta.Mostrar(Mensaje, TipoAlerta, Secuencia, accion);
                                return;
                            }
                            CajaTexto Precio = (CajaTexto)gridOfertas.ObtenerControlColumna(3);
                            // Percentage is (1 minus offer divided by base) times 100. Example:
                            // base 200 and offer 150 give 0.25 × 100 = 25.00, written to column 3.
                            Precio.Text = (((1 - (precioOferta / precioBase))) * 100).ToString();
                        }
                    }
                }
            }    
        }
        private void gridOfertas_InicioEdicion(object sender, EventArgs e)
        {

        }
        #endregion
        #endregion

        #region EVENTOS

        #region EVENTOS PRECIOS
        private void txtNumeroDecimales2_OnControlAdelante(object sender, EventArgs e)
        {
            // Moving forward from the decimals box sends the user into the prices grid by
            // selecting row 1 with the given flags.
            this.gridPrecios.SeleccionarRenglon(1, false, false, false, false, true, false);
           
        }
        #endregion

        #region  EVENTOS LINKS
        private void lnkCostosExistencias_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The popup receives the selected company, branch and account, the loaded entity's Id,
            // and the code and name as currently typed in the text boxes.
            PopupArticuloConsultaCostosExistencia PopupArticuloConExis = new PopupArticuloConsultaCostosExistencia(
                cboEmpresas.SelectedId
               , cboSucursales.SelectedId
               , cboCuentaSA.SelectedId
               , ((ArticuloServicio)(adminP.Entidad)).Id
               , txtClave.Text
               , txtNombre.Text
               );
            PopupArticuloConExis.Show();
        }
        private void lnkComprasCostos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupArticulosCostosDetalle PopupArticuloCostosDetalle = new PopupArticulosCostosDetalle
                (cboEmpresas.SelectedId
               , cboSucursales.SelectedId
               , cboCuentaSA.SelectedId
               , ((ArticuloServicio)(adminP.Entidad)).Id
               , txtClave.Text
               , txtNombre.Text
               );
            PopupArticuloCostosDetalle.Show();
        }

        private void lnkLimpiarEnProceso_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Unlike the other popups, this one receives the logged-in user's id from the
            // connection data instead of code and name.
            PopupListaArticulosenProceso PopupArticuloEnProceso = new PopupListaArticulosenProceso
               (cboEmpresas.SelectedId
               , cboSucursales.SelectedId
               , cboCuentaSA.SelectedId
               , ((ArticuloServicio)(adminP.Entidad)).Id
               , PaginaPrincipal.DatosConexion.idUsuario
               );
            PopupArticuloEnProceso.Show();
        }
        private void lnkHistoricoDetalledeCostosyExistencias_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // This popup takes code and name from the loaded entity rather than from the text
            // boxes, so unsaved edits in those boxes are not passed on.
            PopupArticulosHistoricoCostoExistencia PopupArticulosHistCostoExistencia = new PopupArticulosHistoricoCostoExistencia
               (cboEmpresas.SelectedId
               , cboSucursales.SelectedId
               , cboCuentaSA.SelectedId
               , ((ArticuloServicio)(adminP.Entidad)).Id
               , ((ArticuloServicio)(adminP.Entidad)).Clave
               , ((ArticuloServicio)(adminP.Entidad)).Nombre
               );
            PopupArticulosHistCostoExistencia.Show();
        }
        private void cboCuentaVentasNoVentas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Cuentas de VENTAS");
        }
        private void lnkRegenerarKardex_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the screen registered under the sales accounts title, the same one the
            // cboCuentaVentasNoVentas link opens.
            PaginaPrincipal.AbrirPantalla("Cuentas de VENTAS");
        }
        private void cboCuentaCompras_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Cuentas de COMPRAS");
        }
        private void cboCuentaCompras_ElementoSeleccionado(object sender, EventArgs e)
        {

        }

        #endregion

        #endregion

        #region MÉTODOS
        private void VerificarComparteCatalogos()
        {
            // Runs only when a branch is selected. The request is asynchronous, so the two catalog
            // fields change only when the response arrives.
            if (cboSucursales.SelectedId > 0)
            {
                new AjaxRequest()
                {
                    Uri = "Configuracion/VerificarComparteCatalogos",
                    Params = new System.Collections.Generic.Dictionary<string, object> {
                    {"idSucursal",cboSucursales.SelectedId}
                },
                    AjaxResponse = (s, a) =>
                    {
                        // The response is pipe-separated: the first part is the company id and the
                        // second the branch id from which the catalog is obtained.
                        string[] result = a.Result.Split('|');
                        _idEmpresaObtieneCatalogo = int.Parse(result[0]);
                        _idSucursalObtieneCatalogo = int.Parse(result[1]);
                    }
                }.Request();
            }
        }
        /// <summary>
        /// Asks the server for the predefined article configuration with idTipo 1 and reports the
        /// outcome through cb. The sender is null for an empty response, or the deserialized
        /// PredefinidoArticulo otherwise.
        /// </summary>
        private void ObtenerConfiguracion(int idEmpresa, int idSucursal, EventHandler cb)
        {
            busy_articulos_servicios.IsBusy = true;

            AjaxRequest _object = new AjaxRequest
            {
                Uri = "Inventarios/ObtenerConfiguracionesPredefinidoArticulo",
                Params = new Dictionary<string, object> {
                    {"idEmpresa", idEmpresa},
                    {"idSucursal", idSucursal},
                    {"idTipo", 1}
                },
                AjaxResponse = (s, a) =>
                {
                    // The busy indicator is cleared before the callback runs, in both the empty
                    // and non-empty cases.
                    busy_articulos_servicios.IsBusy = false;
                    if (string.IsNullOrEmpty(a.Result))
                    {
                        cb(null, new EventArgs());
                        return;
                    }
                    PredefinidoArticulo ParametroDetalle = (PredefinidoArticulo)JsonManager.ConvertJsonToObject(typeof(PredefinidoArticulo), a.Result);
                    cb(ParametroDetalle, new EventArgs());
                }
            };
            _object.Request();
        }
        private void ObtenerConfiguracionesOtrasOpciones()
        {
            // Loads general inventory settings as a pipe-separated string. Only positions 6 and 7
            // are used here.
            busy_articulos_servicios.IsBusy = true;
            AjaxRequest _object = new AjaxRequest
            {
                Uri = "Inventarios/ObtenerConfiguraciones",
                AjaxResponse = (s, a) =>
                {
                    string[] result = a.Result.Split('|');
                    busy_articulos_servicios.IsBusy = false;
                    _permitirArticulosMismoNombre = Convert.ToBoolean(result[6]);
                    _usaCapturaRapida = Convert.ToBoolean(result[7]);
                    // With quick capture on, the name box is marked as the last control.
                    txtNombre.EsUltimoControl = _usaCapturaRapida;
                    // When repeated names are allowed, duplicate checking is turned off both on
                    // the name box and in adminP. Otherwise the existing settings are left
                    // unchanged. If InicializarAP runs after this response arrives, it sets
                    // ControlValidarDuplicado back to txtNombre.
                    if (_permitirArticulosMismoNombre)
                    {
                        txtNombre.ValidarDuplicado = false;
                        this.adminP.ControlValidarDuplicado = "";
                    }
                }
            };
            _object.Request();
        }


        #region CONVERSIONES
        /// <summary>
        /// Clears every conversion label so lines whose inputs were removed do not keep old text.
        /// </summary>
        private void ResetearConversiones()
        {
            lblConv1.Text = "";
            lblConv2.Text = "";
            lblConv3.Text = "";
            lblConv4.Text = "";
            lblConvCE.Text = "";
        }
        private void AsignarConversiones()
        {
            ResetearConversiones();
            // baseConver is 1 when option 1 is checked and 2 otherwise. It only decides which unit
            // appears first in each sentence.
            int baseConver = chkOpcion1.IsChecked ? 1 : 2;
            // With neither option checked, the four numbered labels stay empty and only the CE
            // line below can be filled.
            if (chkOpcion1.IsChecked || chkOpcion2.IsChecked)
            {
                // Without a selected main unit, the name is empty and the sentence reads with a
                // blank where the unit would be.
                string UnidadPrincipal = cboUnidadMedida1.SelectedId > 0 ? ((ConsultaGenerica)(cboUnidadMedida1.SelectedItem)).Nombre : "";
                // Each line needs both a value and a selected unit. Example with main unit Caja,
                // value 12 and unit Pieza: option 1 gives "1 Caja equivale a 12 Pieza", and option
                // 2 gives "1 Pieza equivale a 12 Caja".
                if (!string.IsNullOrEmpty(txtValorConversion1.Text) && cboConversion1.SelectedId > 0)
                {
                    if (baseConver == 1)
                    {
                        lblConv1.Text = String.Format("1 {0} equivale a {1} {2}", UnidadPrincipal, txtValorConversion1.Text, cboConversion1.Text);
                    }
                    else
                    {
                        lblConv1.Text = String.Format("1 {0} equivale a {1} {2}", cboConversion1.Text, txtValorConversion1.Text, UnidadPrincipal);
                    }
                }

                if (!string.IsNullOrEmpty(txtValorConversion2.Text) && cboConversion2.SelectedId > 0)
                {
                    if (baseConver == 1)
                    {
                        lblConv2.Text = String.Format("1 {0} equivale a {1} {2}", UnidadPrincipal, txtValorConversion2.Text, cboConversion2.Text);
                    }
                    else
                    {
                        lblConv2.Text = String.Format("1 {0} equivale a {1} {2}", cboConversion2.Text, txtValorConversion2.Text, UnidadPrincipal);
                    }
                }
                if (!string.IsNullOrEmpty(txtValorConversion3.Text) && cboConversion3.SelectedId > 0)
                {
                    if (baseConver == 1)
                    {
                        lblConv3.Text = String.Format("1 {0} equivale a {1} {2}", UnidadPrincipal, txtValorConversion3.Text, cboConversion3.Text);
                    }
                    else
                    {
                        lblConv3.Text = String.Format("1 {0} equivale a {1} {2}", cboConversion3.Text, txtValorConversion3.Text, UnidadPrincipal);
                    }
                }
                if (!string.IsNullOrEmpty(txtValorConversion4.Text) && cboConversion4.SelectedId > 0)
                {
                    if (baseConver == 1)
                    {
                        lblConv4.Text = String.Format("1 {0} equivale a {1} {2}", UnidadPrincipal, txtValorConversion4.Text, cboConversion4.Text);
                    }
                    else
                    {
                        lblConv4.Text = String.Format("1 {0} equivale a {1} {2}", cboConversion4.Text, txtValorConversion4.Text, UnidadPrincipal);
                    }
                }
            }
            // The CE line ignores both options and always puts the main unit first.
            if (!string.IsNullOrEmpty(txtValorConversionCE.Text) && cboConversionCE.SelectedId > 0)
            {
                string UnidadPrincipal = cboUnidadMedida1.SelectedId > 0 ? ((ConsultaGenerica)(cboUnidadMedida1.SelectedItem)).Nombre : "";
                lblConvCE.Text = String.Format("1 {0} equivale a {1} {2}", UnidadPrincipal, txtValorConversionCE.Text, cboConversionCE.Text);
            }
        }
        #endregion

        #region Utileria
        /// <summary>
        /// Configures adminP for ArticuloServicio entities: the busy indicator it shares with the
        /// page's Ajax calls, the key property and controls, and the handlers for search, next key
        /// and save events.
        /// </summary>
        private void InicializarAP()
        {
            adminP.ResultadoBusqueda += new EventHandler(adminP_ResultadoBusqueda);
            adminP.Busy = busy_articulos_servicios;
            adminP.TipoEntidad = typeof(ArticuloServicio);
            adminP.TipoEntidadLista = typeof(ListaArticuloServicio);
            // SubClaves lists control-name and flag pairs separated by pipes, in the format adminP
            // parses.
            adminP.SubClaves = "cboEmpresas,false|cboSucursales,true";
            adminP.PropiedadClave = "Clave";
            adminP.ControlClave = "txtClave";
            adminP.ControlFoco = "txtClave";
            adminP.ControlValidarDuplicado = "txtNombre";
            // Generic search results are shown through the shared search service under the key
            // Inventarios-ArticulosServicios.
            adminP.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) =>
                                                                            {
                                                                                ServiciosBusquedaGenerica.MostrarBusquedaGenerica(
                                                                                    (AdministradorPersistencia)s, "Inventarios-ArticulosServicios");
                                                                            });

            adminP.ResultadoClaveSiguiente += new EventHandler((s, a) => txtClave.Focus());
            adminP.AntesGrabarEntidad += new EventHandler(adminP_AntesGrabarEntidad);
            adminP.DespuesGrabarEntidad += new EventHandler(adminP_DespuesGrabarEntidad);
            
        } 
        #region CambiarDeTab
        private void cambiarTab()
        {
            // When the flag is false, this call leaves focus alone and sets the flag, so only
            // later tab changes move focus.
            if (_enviarFocoControlTab)
            {
                // Focus goes to a fixed control per tab name. Tabs not listed here get no focus
                // change.
                switch (((TabItem)tabControl1.SelectedItem).Name)
                {
                    case "tabGenerales":
                            cajaCheck2.Foco(70);    
                        break;
                    case "tabVendedorTrabajador":
                            txtMaximo.Foco();
                        break;
                    case "tabDiversos":
                            cboDisponible1.Foco();              
                        break;
                    case "tabFormula":
                            chkUsaFormulacion.Foco();
                        break;
                }
            }
            else
            {
                _enviarFocoControlTab = true;
            } 
        }
        #endregion
        private void RecargarSucursalesPorEmpresa()
        {
            // Nothing is reloaded when no company is selected.
            if (cboEmpresas.SelectedId != 0)
            {
                // Runs after the branch combo finishes reloading. It copies the company into the
                // entity, reselects the entity's branch, and only then checks catalog sharing,
                // which needs a selected branch.
                EventHandler CambiarEmpresaSucursal = (s, a) =>
                {
                    ((ArticuloServicio)(adminP.Entidad)).Empresa.Id = cboEmpresas.SelectedId;
                    cboSucursales.SelectedId = ((ArticuloServicio)(adminP.Entidad)).Sucursal.Id;
                    VerificarComparteCatalogos();
                };


                // The filter keeps branches of the selected company whose two catalog codes are
                // null.
                cboSucursales.Recargar(string.Concat("entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null and entidad.Empresa.Id=", cboEmpresas.SelectedId), CambiarEmpresaSucursal);
            }

        }
        #endregion
    }

        #endregion

}
