/*
 * Prepares the article form for a new record, either as a blank article or as a copy of the one on
 * screen, and then fills default values. ArticuloNuevo picks the path. The blank path resets the
 * form and calls CapturaRapidaPredefiniendoValores. That method asks ObtenerConfiguracion for a
 * stored preset; if there is none, it takes the first line and first combo items from the server
 * instead. Both paths write every value twice, once to the form's DataContext and once to
 * adminP.Entidad, because outside the copy path these are separate objects. Defaults arrive
 * through nested asynchronous callbacks, so some of them are set after ArticuloNuevo has returned.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using ExcelLibrary.SpreadSheet;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using System.Windows.Interactivity;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class ArticulosServicios : PaginaBase
    {
        private void ArticuloNuevo(Int32 idEmpresa, Int32 idSucursal, String Clave, Boolean Limpiando = true, Boolean listaPrecio = false)
        {
            // When the page is already in new-record mode, the only change is the price-list flag
            // on the bound article; the template is not shown again and nothing is cleared.
            if (PaginaBase.EsNuevoRegistro)
            {
                // Se supone que se esta capturando en parrilla
                Limpiando = false;
                ((ArticuloServicio)LayoutRoot_Fuente.DataContext).ManejaListaPrecio = listaPrecio;
            }
            else
            {
                // Mostramos una plantilla para capturar uno nuevo
                adminP.MostrarNuevo();

                // Limpiando false means capture another article based on the current one: its data
                // is kept and only its identity, names, images and detail rows are rebuilt.
                // Limpiando true builds a fresh, empty article.
                if (!Limpiando)
                {
                    // Seteamos el Articulo para que se pueda capturar uno nuevo
                    ((ArticuloServicio)adminP.Entidad).Id = 0;
                    // Id is set to 0 while the other values of adminP.Entidad stay, and the form
                    // is rebound to that same object, so from here DataContext and adminP.Entidad
                    // are one instance.
                    LayoutRoot_Fuente.DataContext = adminP.Entidad;

                    // Clave and both names are cleared so the copy does not repeat the identifying
                    // text of the source article.
                    txtClave.Text = String.Empty;
                    txtNombre.Text = String.Empty;

                    txtNombreCorto.Text = String.Empty;

                    // GRID PRECIOS
                    ListaArticuloHistoricoPrecioVenta lAHPV = ((ArticuloServicio)LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta;
                    // The price history is read before the grid is reset, and the rows worth
                    // keeping are rebuilt into this new list.
                    ListaArticuloHistoricoPrecioVenta listaAHPVL = new ListaArticuloHistoricoPrecioVenta();

                    gridPrecios.FuenteDatos = new ListaArticuloHistoricoPrecioVenta();

                    // GRID UBICACIONES
                    ((ArticuloServicio)LayoutRoot_Fuente.DataContext).Ubicaciones = null;

                    // An empty history falls to the else branch, which seeds one row dated now
                    // with price 0.
                    if (lAHPV.Count > 0)
                    {
                        foreach (ArticuloHistoricoPrecioVenta item in lAHPV)
                        {
                            // Rows whose Desde year is 1900 or earlier are dropped; only rows with
                            // a real date are copied. Example: a row from 2023 is kept and a row
                            // from 1900 is skipped.
                            if (item.Desde.Year > 1900)
                            {
                                // Only Desde, PrecioBase and Impuesto are copied, so the new row
                                // carries no link to the source article's stored row.
                                ArticuloHistoricoPrecioVenta nItem = new ArticuloHistoricoPrecioVenta();
                                nItem.Desde = item.Desde;
                                nItem.PrecioBase = item.PrecioBase;
                                nItem.Impuesto = item.Impuesto;
                                listaAHPVL.Add(nItem);
                            }
                        }
                        ((ArticuloServicio)LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta = listaAHPVL;
                        gridPrecios.FuenteDatos = ((ArticuloServicio)LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta;
                    }
                    else
                    {
                        ArticuloHistoricoPrecioVenta nItem = new ArticuloHistoricoPrecioVenta();
                        nItem.Desde = DateTime.Now;
                        nItem.PrecioBase = 0;
                        ((ArticuloServicio)LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta = new ListaArticuloHistoricoPrecioVenta();
                        ((ArticuloServicio)LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta.Add(nItem);
                        gridPrecios.FuenteDatos = ((ArticuloServicio)LayoutRoot_Fuente.DataContext).HistoricosPrecioVenta;
                    }

                    // Grid Articulo KIT
                    if (((ArticuloServicio)LayoutRoot_Fuente.DataContext).ArticuloKit != null && 
                        ((ArticuloServicio)LayoutRoot_Fuente.DataContext).ArticuloKit.Count > 0)
                    {
                        // limpiamos el grid de articulo KIT

                        ListaArticuloKIT lkit = ((ArticuloServicio)LayoutRoot_Fuente.DataContext).ArticuloKit;
                        // Rebuilds the kit component list, taking only components whose Id is not
                        // 0, which are the ones already saved.
                        ListaArticuloKIT listaArticulacionTextil = new ListaArticuloKIT();

                        foreach (ArticuloKIT item in lkit)
                        {
                            if (item.Id != 0)
                            {
                                // The copy does not take the Id, so each component is treated as
                                // new when the copied article is saved.
                                ArticuloKIT nItem = new ArticuloKIT();
                                nItem.Articulo = item.Articulo;
                                nItem.ArticuloNombre = item.ArticuloNombre;
                                nItem.Cantidad = item.Cantidad;
                                nItem.ConceptoES = item.ConceptoES;
                                nItem.CuentaInventario = item.CuentaInventario;
                                nItem.Eliminado = item.Eliminado;
                                nItem.PrecioListaActual = item.PrecioListaActual;
                                listaArticulacionTextil.Add(nItem);
                            }
                        }

                        ((ArticuloServicio)LayoutRoot_Fuente.DataContext).ArticuloKit = new ListaArticuloKIT();
                        ((ArticuloServicio)LayoutRoot_Fuente.DataContext).ArticuloKit = listaArticulacionTextil;

                        gridComponentes.FuenteDatos = listaArticulacionTextil;
                    }
                    // Fin Grid Articulo KIT

                    ArticuloActual.RutaImagen1 = "";
                    // Image paths are emptied and all three image controls show the bundled
                    // placeholder, so the copy does not point at the source article's files.
                    imgArticulo1.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Images/SinImagen4.png", UriKind.Relative));

                    ArticuloActual.RutaImagen2 = "";
                    imgArticulo2.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Images/SinImagen4.png", UriKind.Relative));

                    ArticuloActual.RutaImagen3 = "";
                    imgArticulo3.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Images/SinImagen4.png", UriKind.Relative));

                    // Switches the button bar into its editing state for the new record.
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);

                    // _EsClaveNumerica is compared as a string, so only the exact text "true"
                    // triggers it. The next numeric key is loaded for the current company and
                    // branch fields, not for the idEmpresa and idSucursal arguments.
                    if (_EsClaveNumerica == "true")
                    {
                        CargarSiguenteClaveNumerica(_idEmpresaCurrent, _idSucursalCurrent);
                    }

                }
                else
                {
                    // DataContext and adminP.Entidad get two distinct new instances here, which is
                    // why company, branch and key are assigned to each one below.
                    // ManejaListaPrecio is set only on the DataContext instance.
                    LayoutRoot_Fuente.DataContext = new ArticuloServicio();
                    adminP.Entidad = new ArticuloServicio();

                    // Passing null clears the SAT product/service key shown on the form.
                    AsignarClaveSAT(null);
                    txtNombre.Text = "";
                    txtNombreCorto.Text = "";

                    // The combos are set to the requested company and branch before the same ids
                    // are written into both article instances.
                    cboEmpresas.SelectedId = idEmpresa;
                    cboSucursales.SelectedId = idSucursal;

                    ((ArticuloServicio)LayoutRoot_Fuente.DataContext).Empresa.Id = idEmpresa;
                    ((ArticuloServicio)LayoutRoot_Fuente.DataContext).Sucursal.Id = idSucursal;

                    ((ArticuloServicio)LayoutRoot_Fuente.DataContext).Clave = Clave;

                    // Seteando el Articulo
                    ((ArticuloServicio)adminP.Entidad).Empresa.Id = idEmpresa;
                    ((ArticuloServicio)adminP.Entidad).Sucursal.Id = idSucursal;
                    ((ArticuloServicio)adminP.Entidad).Clave = Clave;

                    ((ArticuloServicio)LayoutRoot_Fuente.DataContext).ManejaListaPrecio = listaPrecio;

                    chkSalidasSinExistencia.IsChecked = false;

                    // Every detail grid, including prices, offers, budget, components and levels,
                    // starts empty; the price grid may be refilled later by the default-loading
                    // callback.
                    gridPrecios.FuenteDatos = new ListaArticuloHistoricoPrecioVenta();
                    gridOfertas.FuenteDatos = new ListaArticuloHistoricoOferta();
                    presupuesto1.ListaPresupuesto = new ListaPresupuesto();
                    gridComponentes.FuenteDatos = new ListaArticuloKIT();
                    controlNivel.LimpiarNiveles(false);

                    // Inventory data is loaded first, then the defaults, whose results arrive
                    // asynchronously.
                    CargarDatosdeInventarios();

                    CapturaRapidaPredefiniendoValores();

                    // A page-level setting can make new articles use cost centers on purchases by
                    // default; both the checkbox and the entity flag are set.
                    if (_manejaCEntrodeCostosEnArticuloNuevo == true)
                    {
                        chkCentrodeCosto.IsChecked = true;
                        ((ArticuloServicio)adminP.Entidad).ManejaCentroCostoCompra = true;
                    }

                    if (_EsClaveNumerica == "true")
                    {
                        CargarSiguenteClaveNumerica(_idEmpresaCurrent, _idSucursalCurrent);
                    }

                }
            }

            // Every path ends on the general tab.
            tabGenerales.IsSelected = true;

        }

        private void CapturaRapidaPredefiniendoValores()
        {
            // The callback's first argument is null when no preset exists for the logged-in
            // company and branch. Otherwise it holds a PredefinidoArticulo.
            ObtenerConfiguracion(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal, delegate(object _s, EventArgs _a)
            {
                if (_s == null)
                {
                    // Without a preset, the server is asked for the first line at the level depth
                    // the level control has, with tipoNivel 1.
                    AjaxRequest reqLinea = new AjaxRequest { Uri = "Inventarios/ObtenerPrimerLineaSL", Params = new Dictionary<String, Object>() { { "nivel", controlNivel.TotalNiveles }, { "tipoNivel", 1 } } };
                    reqLinea.AjaxResponse += (s, a) =>
                    {
                        Linea lDefault = (Linea)JsonManager.ConvertJsonToObject(typeof(Linea), (String)a.Result);

                        // If no line comes back, none of the defaults below are applied.
                        if (lDefault != null)
                        {
                            ((ArticuloServicio)LayoutRoot_Fuente.DataContext).Linea = lDefault;
                            ((ArticuloServicio)adminP.Entidad).Linea = lDefault;

                            // The form and the entity hold the line, and the level control is
                            // pointed at it so its cascading selectors match.
                            controlNivel.AsignarNivel(lDefault, 0, true);

                            // Each combo selects its first item, and the selected id is mirrored
                            // into adminP.Entidad, since selecting in the combo alone does not
                            // touch the entity.
                            cboClase.SeleccionarPrimerItem();
                            ((ArticuloServicio)adminP.Entidad).ClaseArticulo.Id = cboClase.SelectedId;

                            cmbTipo.SeleccionarPrimerItem();
                            ((ArticuloServicio)adminP.Entidad).TipoArticulo.Id = cmbTipo.SelectedId;

                            cboCuentaSA.SeleccionarPrimerItem();
                            ((ArticuloServicio)adminP.Entidad).CuentaSAInventario.Id = cboCuentaSA.SelectedId;

                            cboMonedaPrecio.SeleccionarPrimerItem();
                            ((ArticuloServicio)adminP.Entidad).MonedaDelPrecio.Id = cboMonedaPrecio.SelectedId;

                            // The unit is looked up by key 180 and kept only if it is found and
                            // its name, in upper case, is "PIEZA". Any other result, whether not
                            // found (SelectedId 0) or a different name, falls back to the first
                            // unit in the list. In both cases the resulting id goes to the entity.
                            cboUnidadMedida1.BuscarXClave(180); // PIEZA
                            if (cboUnidadMedida1.SelectedId != 0)
                            {
                                if (((ConsultaGenerica)cboUnidadMedida1.SelectedItem).Nombre.ToUpper() != "PIEZA")
                                {
                                    cboUnidadMedida1.SeleccionarPrimerItem();
                                    ((ArticuloServicio)adminP.Entidad).UnidadMedidaUno.Id = cboUnidadMedida1.SelectedId;
                                }
                                else
                                {
                                    ((ArticuloServicio)adminP.Entidad).UnidadMedidaUno.Id = cboUnidadMedida1.SelectedId;
                                }
                            }
                            else
                            {
                                cboUnidadMedida1.SeleccionarPrimerItem();
                                ((ArticuloServicio)adminP.Entidad).UnidadMedidaUno.Id = cboUnidadMedida1.SelectedId;
                            }

                            cmbUnidadMedidaCompra.BuscarXClave(180); // PIEZA
                            if (cmbUnidadMedidaCompra.SelectedId != 0)
                            {
                                if (((ConsultaGenerica)cmbUnidadMedidaCompra.SelectedItem).Nombre.ToUpper() != "PIEZA")
                                {
                                    cmbUnidadMedidaCompra.SeleccionarPrimerItem();
                                }

                                // The purchase unit may be null on a new entity, so it is created
                                // before its Id is set.
                                if (((ArticuloServicio)adminP.Entidad).UnidadMedidaCompra == null)
                                {
                                    ((ArticuloServicio)adminP.Entidad).UnidadMedidaCompra = new Core.UnidadMedida();
                                }
                                ((ArticuloServicio)adminP.Entidad).UnidadMedidaCompra.Id = cmbUnidadMedidaCompra.SelectedId;
                            }
                            else
                            {
                                cmbUnidadMedidaCompra.SeleccionarPrimerItem();
                                if (((ArticuloServicio)adminP.Entidad).UnidadMedidaCompra == null)
                                {
                                    ((ArticuloServicio)adminP.Entidad).UnidadMedidaCompra = new Core.UnidadMedida();
                                }
                                ((ArticuloServicio)adminP.Entidad).UnidadMedidaCompra.Id = cmbUnidadMedidaCompra.SelectedId;
                            }

                            cboImpuestoLista.SeleccionarPrimerItem();
                            // ImpuestoLista is created only when missing; an existing object keeps
                            // its other fields and only its Id is overwritten.
                            if (((ArticuloServicio)adminP.Entidad).ImpuestoLista == null)
                            {
                                ((ArticuloServicio)adminP.Entidad).ImpuestoLista = new ArticuloImpuestoAplicable();
                            }
                            ((ArticuloServicio)adminP.Entidad).ImpuestoLista.Id = cboImpuestoLista.SelectedId;

                            // Two decimals are set on both the visible text and the control's
                            // Valor, and on the entity.
                            txtNumeroDecimales1.Text = "2";
                            txtNumeroDecimales1.Valor = "2";
                            ((ArticuloServicio)adminP.Entidad).NumeroDecimalesUno = 2;

                            ArticuloHistoricoPrecioVenta newAHPV = new ArticuloHistoricoPrecioVenta();
                            newAHPV.Articulo = new ArticuloServicio();
                            // Converting the short date string back to DateTime drops the time
                            // part, leaving today at midnight.
                            newAHPV.Desde = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                            newAHPV.PrecioBase = 0;

                            // The tax request runs asynchronously: the price row is placed in the
                            // grid first, and the tax is written into that same object only when
                            // the response arrives and is not null.
                            AjaxRequest reqImpuesto = new AjaxRequest { Uri = "Inventarios/ObtenerPrimerArticuloImpuestoAplicableSL" };
                            reqImpuesto.AjaxResponse += (sss, aaa) =>
                            {
                                ArticuloImpuestoAplicable aia = (ArticuloImpuestoAplicable)JsonManager.ConvertJsonToObject(typeof(ArticuloImpuestoAplicable), (String)aaa.Result);

                                if (aia != null)
                                {
                                    newAHPV.Impuesto = aia;
                                }
                            };
                            reqImpuesto.Request(null, RequestManager);
                            ListaArticuloHistoricoPrecioVenta lAHPV = new ListaArticuloHistoricoPrecioVenta();
                            lAHPV.Add(newAHPV);
                            // In this branch the grid gets a new list holding only that row; the
                            // list is not assigned to the entity's HistoricosPrecioVenta.
                            gridPrecios.FuenteDatos = lAHPV;

                            // Through Tools.TimerUnaSolaVez with 800, the line and level are set
                            // again later, so lDefault is the final value even if something
                            // changes them after the first assignment.
                            Tools.TimerUnaSolaVez(800, (send, arg) =>
                            {
                                ((ArticuloServicio)LayoutRoot_Fuente.DataContext).Linea = lDefault;
                                ((ArticuloServicio)adminP.Entidad).Linea = lDefault;

                                controlNivel.AsignarNivel(lDefault, 0, true);
                            });
                            // A second scheduled callback with the same 800 value selects the
                            // first category and stores it on the entity as a new
                            // CategoriaArticulo holding only that Id.
                            Tools.TimerUnaSolaVez(800, (send, arg) =>
                            {

                                cmbCategoria.SeleccionarPrimerItem();
                                ((ArticuloServicio)adminP.Entidad).Categoria = new CategoriaArticulo(){Id = cmbCategoria.SelectedId}; 

                            });
                        }

                    };
                    reqLinea.Request(null, RequestManager);
                }
                else
                {
                    PredefinidoArticulo pred = (PredefinidoArticulo)_s;

                    // A preset is applied only when it names a level greater than 0; otherwise no
                    // defaults are set from it.
                    if (pred.IdNivel > 0)
                    {
                        // The level control resolves the preset's level id into a Linea and passes
                        // it back as the callback's sender.
                        controlNivel.ObtenerLineaEntidad(pred.IdNivel, (s, a) =>
                        {
                            Linea lDefault = (Linea)s;
                            controlNivel.AsignarNivel(lDefault, 0, true);

                            ((ArticuloServicio)LayoutRoot_Fuente.DataContext).Linea = lDefault;
                            ((ArticuloServicio)adminP.Entidad).Linea = lDefault;

                            ((ArticuloServicio)adminP.Entidad).Categoria = new CategoriaArticulo() { Id = pred.IdCategoria };
                            // Category and margin are set on the entity and on the visible
                            // controls separately, so each pair agrees.
                            cmbCategoria.SelectedId = pred.IdCategoria;

                            ((ArticuloServicio)adminP.Entidad).MargenUtilidad = pred.MargenUtilidad;
                            txtMargenUtilidad.Text = pred.MargenUtilidad.ToString();

                            ((ArticuloServicio)adminP.Entidad).ClaseArticulo.Id = cboClase.SelectedId = pred.IdClase;
                            ((ArticuloServicio)adminP.Entidad).TipoArticulo.Id = cmbTipo.SelectedId = pred.IdTipo;
                            ((ArticuloServicio)adminP.Entidad).CuentaSAInventario.Id = cboCuentaSA.SelectedId = pred.IdCuentaInventario;
                            ((ArticuloServicio)adminP.Entidad).MonedaDelPrecio.Id = cboMonedaPrecio.SelectedId = pred.IdMoneda;
                            ((ArticuloServicio)adminP.Entidad).UnidadMedidaUno.Id = cboUnidadMedida1.SelectedId = pred.IdUnidadMedidaUno;
                            ((ArticuloServicio)adminP.Entidad).UnidadMedidaCompra = new Core.UnidadMedida { Id = pred.IdUnidadMedidaCompra }; 
                            cmbUnidadMedidaCompra.SelectedId = pred.IdUnidadMedidaCompra;
                            ((ArticuloServicio)adminP.Entidad).ClaveProductoServicioSAT = new c_ClaveProdServ { Id = pred.IdClaveProductoServicioSAT, Clave = pred.ClaveProductoServicioSATClave, Nombre = pred.ClaveProductoServicioSATNombre };
                            // The SAT key is built from the preset's id, key and name, and
                            // AsignarClaveSAT shows it from the entity.
                            AsignarClaveSAT((ArticuloServicio)adminP.Entidad);
                            
                            ((ArticuloServicio)adminP.Entidad).ManejaCentroCostoCompra = pred.ManejaCentrodeCostosCompras;
                            ((ArticuloServicio)adminP.Entidad).SalidasSinExistencia = pred.PermitirSalidasSinExistencia;

                            chkCentrodeCosto.IsChecked = pred.ManejaCentrodeCostosCompras;

                            // As in the other branch, ImpuestoLista is created from the preset
                            // only when it is missing; an existing one keeps its Id, while the
                            // combo still shows the preset tax.
                            if (((ArticuloServicio)adminP.Entidad).ImpuestoLista == null)
                            {
                                ((ArticuloServicio)adminP.Entidad).ImpuestoLista = new ArticuloImpuestoAplicable { Id = pred.IdImpuesto };
                            }
                            cboImpuestoLista.SelectedId = pred.IdImpuesto;

                            txtNumeroDecimales1.Text = "2";
                            txtNumeroDecimales1.Valor = "2";
                            ((ArticuloServicio)adminP.Entidad).NumeroDecimalesUno = 2;

                            // The starting price row is dated DateTime.Today with price 0 and the
                            // preset's tax.
                            ArticuloHistoricoPrecioVenta newAHPV = new ArticuloHistoricoPrecioVenta
                            {
                                Articulo = new ArticuloServicio(),
                                Desde = DateTime.Today,
                                PrecioBase = 0,
                                Impuesto = new ArticuloImpuestoAplicable { Id = pred.IdImpuesto }
                            };

                            // Cambios temporales
                            if (cboEmpresas.SelectedItem.Nombre == "COMERCIAL MODELO SUR")
                            {
                                newAHPV.PrecioBase = 1;
                                newAHPV.Impuesto = new ArticuloImpuestoAplicable { Id = 1, Clave = 1 };
                            }

                            // The row is appended to the entity's existing price history, or to a
                            // new list if there is none, and the grid is bound to that same list,
                            // so the entity and the grid share it.
                            if (((ArticuloServicio)adminP.Entidad).HistoricosPrecioVenta == null)
                            {
                                ((ArticuloServicio)adminP.Entidad).HistoricosPrecioVenta = new ListaArticuloHistoricoPrecioVenta();
                            }
                            ((ArticuloServicio)adminP.Entidad).HistoricosPrecioVenta.Add(newAHPV);
                            gridPrecios.FuenteDatos = ((ArticuloServicio)adminP.Entidad).HistoricosPrecioVenta;

                        });
                    }

                }
            });
        }
    }
}
