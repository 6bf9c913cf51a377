/*
 * Runs part of the production screen for kit items with indirect costs. It opens generic catalog
 * dialogs for production statuses and for direct and indirect costs. It looks up articles on the
 * server to fill the header and the components grid, lets the user distribute the produced
 * quantity into lots, and requests three printed reports. Server calls go through AjaxRequest and
 * finish in callbacks that clear busy_ProduccionUnitaria and update the controls. State is shared
 * through the ProduccionUnitaria held in ctrlAP.Entidad, the grid's data source and the
 * _Imprimiendo flag used by the print methods.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Produccion
{
    /// <summary>
    /// Proceso de Producción para Productos que están Configurados para usar Kit de Costos Indirectos
    /// </summary>
    public partial class ProduccionBatchConKityCostosIndirectos : PaginaBase
    {
        // Opciones para seleccionar estatus de producción
        private void cboEstatusProduccion_Hipervinculo_onClick(System.Object sender, System.EventArgs e)
        {
            // The catalog is created around cboEstadodeAvance, and every label, type and column is
            // set before Show is called at the end.
            VelleLio.Silverlight.Controls.ctrlCatalogoGenerico ctrl = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico(cboEstadodeAvance);
            ctrl.Icono = new System.Windows.Controls.Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.Relative)) };
            ctrl.Titulo = "Estatus del Producto Terminado (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            ctrl.CampoOrdenar = "Clave";
            ctrl.EtiquetaClave = "Estatus del Producto Terminado";
            ctrl.EtiquetaTotales = "Estatus del Producto Terminado ";
            ctrl.Width = 700;
            ctrl.TituloReporte = "Ubicación del Producto Terminado ";
            ctrl.TipoEntidadLista = typeof(ListaEstatusProduccion);
            ctrl.TipoEntidad = typeof(EstatusProduccion);
            // Three text columns map to Clave, Nombre and Descripcion of EstatusProduccion, with
            // lengths 2, 50 and 500. Only Clave is marked Unico, and none of the columns is
            // required.
            ctrl.Columnas = new ListaColumnaGrid
                                    {
                                        new ColumnaGrid
                                            {
                                                Unico = true,
                                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                                                Encabezado = "Clave",
                                                EsObligatorio = false,
                                                Longitud = 2,
                                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                                                PropiedadMapeo = "Clave"
                                            },
                                                new ColumnaGrid
                                            {
                                                Encabezado = "Nombre",
                                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                                                EsObligatorio = false,
                                                Longitud = 50,
                                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                                                Width = 225,
                                                PropiedadMapeo = "Nombre"
                                            },
                                            new ColumnaGrid
                                            {
                                                Encabezado = "Descripción",
                                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                                                EsObligatorio = false,
                                                Longitud = 500,
                                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                                                Width = 240,
                                                PropiedadMapeo = "Descripcion"
                                            }
                                    };
            ctrl.Show();
        }


        #region Configurar y Buscar Costo Unitario

        private void lblFieldSet1_Hipervinculo_onClick(System.Object sender, System.EventArgs e)
        {
            // Unlike the status catalog, this one is created with null instead of a page combo,
            // and it edits CostoDirectoIndirecto records listed through
            // ListaCostoDirectoIndirecto.
            VelleLio.Silverlight.Controls.ctrlCatalogoGenerico ctrl = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico(null);
            ctrl.Icono = new System.Windows.Controls.Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.Relative)) };
            ctrl.Titulo = "Costos Directos e Indirectos del Producto Terminado (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            ctrl.CampoOrdenar = "Clave";
            ctrl.EtiquetaClave = "Costos Directos e Indirectos del Producto Terminado";
            ctrl.EtiquetaTotales = "Costos Directos e Indirectos del Producto Terminado ";
            ctrl.Width = 700;
            ctrl.TituloReporte = "Costos Directos e Indirectos Producto Terminado ";
            ctrl.TipoEntidadLista = typeof(ListaCostoDirectoIndirecto);
            ctrl.TipoEntidad = typeof(CostoDirectoIndirecto);
            // TipoCosto is the only required column and offers the fixed values Directo and
            // Indirecto, separated by a pipe. CostoUnitario uses the currency data type. The unit
            // column maps to the nested path UnidadMedida.Id and displays the unit's Nombre.
            // Columns with a Render value name their renderer by string.
            ctrl.Columnas = new ListaColumnaGrid
                                    {
                                        new ColumnaGrid
                                            {
                                                Unico = true,
                                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                                                Encabezado = "Clave",
                                                EsObligatorio = false,
                                                Longitud = 2,
                                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                                                PropiedadMapeo = "Clave"
                                            },
                                                new ColumnaGrid
                                            {
                                                Encabezado = "Nombre",
                                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                                                EsObligatorio = false,
                                                Longitud = 50,
                                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                                                Width = 140,
                                                PropiedadMapeo = "Nombre"
                                            },
                                                new ColumnaGrid
                                                {
                                                    Encabezado = "Tipo de costo",
                                                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.ComboBox,
                                                    CamporMostrarPropiedad = "Nombre",
                                                     EsObligatorio = true,
                                                    Longitud = 1,
                                                    ValoresCombo = "Directo|Indirecto",
                                                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                                                    Width = 100,
                                                    PropiedadMapeo = "TipoCosto",
                                                    Render= "TipoCostoRender"
                                                },
                                            new ColumnaGrid
                                            {
                                                Encabezado = "Costo Unitario",
                                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                                                EsObligatorio = false,
                                                Longitud = 20,
                                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Moneda,
                                                Width = 85,
                                                PropiedadMapeo = "CostoUnitario",
                                                Render = "CostoUnitarioRender"
                                            },
                                            new ColumnaGrid
                                            {
                                                Encabezado = "Unidad",
                                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.ComboBox,
                                                Entidad = "UnidadMedida",
                                                EsObligatorio = false,
                                                Longitud = 30,
                                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                                                Width = 100,
                                                PropiedadMapeo = "UnidadMedida.Id",
                                                CamporMostrarPropiedad= "Nombre",
                                                Render = "unidadMedidaRender"
                                            },
                                            new ColumnaGrid
                                            {
                                                Encabezado = "Descripción",
                                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                                                EsObligatorio = false,
                                                Longitud = 500,
                                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                                                Width = 180,
                                                PropiedadMapeo = "Descripcion"
                                            }
                                    };
            ctrl.Show();
        }
        #endregion

        #region Buscar Articulo

        /// <summary>
        /// Looks up the article typed in txtArticuloServicio. When it is found, the callback stores
        /// it on the entity, fills the header boxes and, for kits with components, builds the
        /// components grid.
        /// </summary>
        private void BuscarArticuloServicio(bool esUltimoRegistro = false)
        {
            // The busy indicator is cleared first thing in the callback, whether or not the
            // article is found.
            busy_ProduccionUnitaria.IsBusy = true;

            // A SelectedId of 0 means the combo has no selection, so the session's value is used.
            // For example, with cboEmpresa at 0 and cboSucursal at 4, the query uses the session
            // empresa and sucursal 4.
            int idEmpresaActiva = Principal._datosConexion.idEmpresa;
            int idSucursalActiva = Principal._datosConexion.idSucursal;

            if (cboEmpresa.SelectedId != 0)
            {
                idEmpresaActiva = cboEmpresa.SelectedId;
            }
            if (cboSucursal.SelectedId != 0)
            {
                idSucursalActiva = cboSucursal.SelectedId;
            }

            // The typed value is rebuilt through _mascaraCapturaClave before the search is sent.
            txtArticuloServicio.Text = ServiciosArticulo.ArmarClaveFromMascara(txtArticuloServicio.Valor.ToString(), _mascaraCapturaClave);
            txtArticuloServicio.CancelarNavegacion = true;

            // The parameters carry the Valor of the article box, the resolved empresa and
            // sucursal, esCompleto true and esUltimoRegistro false.
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL";
            ajax.Params = new Dictionary<string, object>
                              {
                                  {"clave" ,txtArticuloServicio.Valor},
                                  {"empresa" ,idEmpresaActiva},
                                  {"sucursal" ,idSucursalActiva},
                                  {"esCompleto" ,true},
                                  {"esUltimoRegistro" ,false}
                              };
            ajax.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                busy_ProduccionUnitaria.IsBusy = false;

                // The response is a plain string. If its first pipe-separated piece is "false" or
                // empty, the code falls through to the not-found alert. For example, "false|x" and
                // an empty response both show "El Artículo no existe".
                if (a.Result.Split('|')[0] != "false")
                {
                    if (a.Result.Split('|')[0] != "")
                    {
                        // Any other response is read as JSON for an ArticuloServicio, using the
                        // whole string and not only its first piece.
                        ArticuloServicio articulo = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);

                        // Non-kit articles and kits without components both reset the grid to an
                        // empty list and set the counter to 0. Only a kit with components builds
                        // rows.
                        if (!articulo.EsProductoKit)
                        {
                            gridComponentes.FuenteDatos = new ListaProduccionUnitariaArticulosComponentes();
                            txtRegistrosComponentes.Text = "0";
                            gridComponentes.Habilitar = true;
                        }
                        else if (articulo.ArticuloKit.Count == 0)
                        {
                            gridComponentes.FuenteDatos = new ListaProduccionUnitariaArticulosComponentes();
                            txtRegistrosComponentes.Text = "0";
                            gridComponentes.Habilitar = true;
                        }
                        else
                        {
                            // Each kit component becomes a row with its article, quantity,
                            // inventory account and entry/exit concept. ArticuloPertenece points
                            // back to the parent article by Id, Clave and Nombre.
                            ListaProduccionUnitariaArticulosComponentes lst = new ListaProduccionUnitariaArticulosComponentes();
                            foreach (ArticuloKIT articuloKit in articulo.ArticuloKit)
                            {
                                lst.Add(new ProduccionUnitariaArticulosComponentes
                                            {
                                                Articulo = articuloKit.Articulo,
                                                ArticuloPertenece = new ArticuloServicio
                                                {
                                                    Id = articulo.Id,
                                                    Clave = articulo.Clave,
                                                    Nombre = articulo.Nombre
                                                },
                                                Cantidad = articuloKit.Cantidad,
                                                CuentaInventario = articuloKit.CuentaInventario,
                                                ConceptoES = articuloKit.ConceptoES
                                            });
                            }

                            // The built rows replace the grid only when the grid is empty or its
                            // first row has no article yet. If the first row already holds an
                            // article, the new list is dropped, and the grid and counter stay as
                            // they were.
                            if (((ListaProduccionUnitariaArticulosComponentes)gridComponentes.FuenteDatos).Count == 0)
                            {
                                gridComponentes.FuenteDatos = lst;
                                // The counter shows the list size minus one, so a kit of 3
                                // components displays 2.
                                txtRegistrosComponentes.Text = (lst.Count - 1).ToString();
                                gridComponentes.Habilitar = true;
                            }
                            else if (((ListaProduccionUnitariaArticulosComponentes)gridComponentes.FuenteDatos)[0].Articulo == null)
                            {
                                gridComponentes.FuenteDatos = lst;
                                txtRegistrosComponentes.Text = (lst.Count - 1).ToString();
                                gridComponentes.Habilitar = true;
                            }
                        }

                        ((ProduccionUnitaria)ctrlAP.Entidad).ArticuloServicio = new ArticuloDTO { Id = articulo.Id, Clave = articulo.Clave, Nombre = articulo.Nombre };
                        // Just before this, the entity's ArticuloServicio is replaced by a DTO
                        // that holds only Id, Clave and Nombre. The boxes then show the server's
                        // key, name and article type name.
                        txtArticuloServicio.Text = articulo.Clave;
                        txtArticuloNombre.Text = articulo.Nombre;
                        txtArticuloTipo.Text = articulo.TipoArticulo.Nombre;

                        // Focus goes to the observations box when porCapturaDirecta is set,
                        // otherwise to the purchase-order series box. The return keeps the
                        // not-found alert from showing.
                        if (porCapturaDirecta)
                            txtArticuloObservaciones.Foco();
                        else
                            txtSerieOrdendeCompra.Foco();
                        return;
                    }
                }

                // This alert is reached for any response whose first piece is "false" or empty.
                // Pressing Aceptar sends focus back to the article box.
                CajaAlerta.Mostrar("El Artículo no existe",
                                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                        (ss, aa) => { txtArticuloServicio.Foco(100); });
            };

            ajax.Request(null, RequestManager);
        }

        /// <summary>
        /// Opens the lot distribution popup for the entity's article and quantity, passing along
        /// any lots already stored on the entity.
        /// </summary>
        private void lblProductoTerminadoDisponible_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // A non-null, non-empty stored list is passed on; otherwise the popup receives a new
            // empty list.
            ListaLotesdeInventarioProduccionEnProceso lstLotesdeInventarioProduccionEnProceso = new ListaLotesdeInventarioProduccionEnProceso();
            if (((ProduccionUnitaria)ctrlAP.Entidad).ListaLotesdeInventarioProduccionEnProceso != null)
                if (((ProduccionUnitaria)ctrlAP.Entidad).ListaLotesdeInventarioProduccionEnProceso.Count > 0)
                    lstLotesdeInventarioProduccionEnProceso = ((ProduccionUnitaria)ctrlAP.Entidad).ListaLotesdeInventarioProduccionEnProceso;

            // A quantity of 0 stops here with an alert, because the distribution is based on that
            // quantity.
            if (((ProduccionUnitaria)ctrlAP.Entidad).Cantidad != 0)
            {
                // The entity's ArticuloServicio and its CuentaSAInventario must already be set at
                // this point.
                long idArticulo = ((ProduccionUnitaria)ctrlAP.Entidad).ArticuloServicio.Id;
                int idCuentaInventario = ((ProduccionUnitaria)ctrlAP.Entidad).ArticuloServicio.CuentaSAInventario.Id;

                // The combos' SelectedId values are passed as they are, without the session
                // fallback used by the article searches.
                PopupDistribuciondeLotesProduccion pdlp = new PopupDistribuciondeLotesProduccion(cboEmpresa.SelectedId, cboSucursal.SelectedId, idCuentaInventario, idArticulo, lstLotesdeInventarioProduccionEnProceso, ((ProduccionUnitaria)ctrlAP.Entidad).Cantidad);
                // The close handler is attached before Show, so the result reaches
                // pdlp_CerroVentana when the popup closes.
                pdlp.CerroVentana += pdlp_CerroVentana;
                pdlp.Show();
            }
            else
            {
                CajaAlerta.Mostrar("No se ha indicado la Cantidad, para determinar cuantos lotes se va a distribuir",
                                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                        (se, ar) => { txtCantidad.Foco(10); });
            }
        }


        /// <summary>
        /// The popup reports its result through sender, which is cast to the lot list.
        /// </summary>
        private void pdlp_CerroVentana(object sender, EventArgs e)
        {
            ListaLotesdeInventarioProduccionEnProceso lstLotesDistribuidos = (ListaLotesdeInventarioProduccionEnProceso)sender;
            // Only a non-null, non-empty list replaces the entity's lots. Closing the popup
            // without a distribution keeps the previous lots.
            if (lstLotesDistribuidos != null)
                if (lstLotesDistribuidos.Count > 0)
                    ((ProduccionUnitaria)ctrlAP.Entidad).ListaLotesdeInventarioProduccionEnProceso = lstLotesDistribuidos;
        }


        private void txtCostoUnitarioFinal_Loaded(object sender, RoutedEventArgs e)
        {
        }


        /// <summary>
        /// Requests the production verifier report. It sends the current entity as JSON together
        /// with the folios typed in txtFoliosProduccionesImprimir as variosFolios.
        /// </summary>
        private void Imprimir()
        {
            // _Imprimiendo is shared by all three print methods. While any print request is
            // pending, every print call is ignored, and the flag is cleared only in that request's
            // response callback.
            if (_Imprimiendo == false) // Renienvar el clickeo multiple
            {
                _Imprimiendo = true;

                string nombreVentana = "VERIFICADOR DE PRODUCCION UNITARIA ";
                busy_ProduccionUnitaria.IsBusy = true;

                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Produccion/GenerarImpresiondeVerificadordeProduccionUnitaria";
                ajax.Params = new Dictionary<string, object>
                              {
                                  {"produccionUNITARIA", JsonManager.ConvertObjectToJSON(((ProduccionUnitaria)ctrlAP.Entidad))},
                                  {"variosFolios", txtFoliosProduccionesImprimir.Text}
                              };
                // The callback opens the report viewer, then frees the flag and the busy indicator
                // for the next print.
                ajax.AjaxResponse += delegate
                                     {
                                         Tools.AbrirVisualizadorReporte(true);
                                         _Imprimiendo = false;
                                         busy_ProduccionUnitaria.IsBusy = false;
                                     };
                ajax.Request();
            }
        }

        #endregion

        /// <summary>
        /// Looks up the key typed in the first column of the selected components row and fills that
        /// row from the server record.
        /// </summary>
        private void BuscarArticuloServicioGridComponentes()
        {
            busy_ProduccionUnitaria.IsBusy = true;

            // This uses the same fallback as the header search: a combo at 0 means the session's
            // empresa or sucursal is used.
            int idEmpresaActiva = Principal._datosConexion.idEmpresa;
            int idSucursalActiva = Principal._datosConexion.idSucursal;

            if (cboEmpresa.SelectedId != 0)
            {
                idEmpresaActiva = cboEmpresa.SelectedId;
            }
            if (cboSucursal.SelectedId != 0)
            {
                idSucursalActiva = cboSucursal.SelectedId;
            }

            // The header article box is reformatted with the mask here as well, but the key sent
            // to the server is the text of grid column 0.
            txtArticuloServicio.Text = ServiciosArticulo.ArmarClaveFromMascara(txtArticuloServicio.Valor.ToString(), _mascaraCapturaClave);
            txtArticuloServicio.CancelarNavegacion = true;

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL";
            ajax.Params = new Dictionary<string, object>
                              {
                                  {"clave" ,((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text},
                                  {"empresa" ,idEmpresaActiva},
                                  {"sucursal" ,idSucursalActiva},
                                  {"esCompleto" ,true},
                                  {"esUltimoRegistro" ,false}
                              };
            ajax.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                busy_ProduccionUnitaria.IsBusy = false;

                // The not-found rule matches the header search: a first pipe piece of "false" or
                // empty leads to the alert.
                if (a.Result.Split('|')[0] != "false")
                {
                    if (a.Result.Split('|')[0] != "")
                    {
                        ArticuloServicio articulo = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                        // The selected row's article becomes a DTO with only Id, Clave and Nombre,
                        // and the row's first two cells show the server's key and name.
                        ObtenerItemSeleccionado().Articulo = new ArticuloDTO { Id = articulo.Id, Clave = articulo.Clave, Nombre = articulo.Nombre };

                        // The row's inventory account is taken from the article's
                        // CuentaSAInventario, except when the selected index is 1. In that case
                        // the row keeps the account it already has.
                        if (gridComponentes.IndiceSeleccionado != 1)
                            ObtenerItemSeleccionado().CuentaInventario = new CuentaInventarioDTO { Id = articulo.CuentaSAInventario.Id, Clave = articulo.CuentaSAInventario.Clave, Nombre = articulo.CuentaSAInventario.Nombre };
                        ObtenerItemSeleccionado().UnidadMedidaUno = articulo.UnidadMedidaUno;

                        ((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text = articulo.Clave;
                        ((Etiqueta)gridComponentes.ObtenerControlColumna(1)).Text = articulo.Nombre;

                        // A row without a concept gets the id
                        // _idConceptoInventarioSalidasProduccion. Rows that already have one, such
                        // as rows built from a kit, keep theirs. Focus then moves to column 2 for
                        // the next entry.
                        if (ObtenerItemSeleccionado().ConceptoES == null)
                        {
                            ObtenerItemSeleccionado().ConceptoES = new ConceptoEntradaSalida { Id = _idConceptoInventarioSalidasProduccion };
                        }

                        ((CajaTexto)gridComponentes.ObtenerControlColumna(2)).Foco();
                        return;
                    }
                }

                // Pressing Aceptar on this alert sends focus to the header article box, not to the
                // grid cell.
                CajaAlerta.Mostrar("El Artículo no existe",
                                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                        (ss, aa) => { txtArticuloServicio.Foco(100); });
            };

            ajax.Request(null, RequestManager);
        }

        #region Tipo Producto terminado


        /// <summary>
        /// Fills the two operator combos from the Extra text of the chosen finished-product type.
        /// Nothing changes when no item is selected (SelectedId 0) or when Extra is null or empty.
        /// </summary>
        private void cboTipoProductoTerminado_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboTipoProductoTerminado.SelectedId != 0)
            {
                if (!String.IsNullOrEmpty(((ConsultaGenerica)cboTipoProductoTerminado.SelectedItem).Extra))
                {
                    string extra = ((ConsultaGenerica)cboTipoProductoTerminado.SelectedItem).Extra;
                    // Extra is split on single spaces. "12 7" sets the first operator to 12 and
                    // the second to 7, and "12" sets only the first. "12  7" yields an empty
                    // second piece, so again only the first is set. Each non-empty piece must
                    // parse as an int, because int.Parse throws otherwise.
                    string[] valores = extra.Split(' ');

                    if (valores.Length > 0)
                        if (!String.IsNullOrEmpty(valores[0].ToString()))
                            cboOperadorEquipoVehiculoMaquinaria.SelectedId = int.Parse(valores[0]);
                    if (valores.Length > 1)
                        if (!String.IsNullOrEmpty(valores[1].ToString()))
                            cboOperador2EquipoVehiculoMaquinaria.SelectedId = int.Parse(valores[1]);
                }
            }
        }

        #endregion

        /// <summary>
        /// Requests the production-order report with the whole entity as JSON. It shares the
        /// _Imprimiendo guard, so it does nothing while another print is pending.
        /// </summary>
        private void ImprimirOrdenProduccion()
        {
            if (_Imprimiendo == false) // Renienvar el clickeo multiple
            {
                _Imprimiendo = true;

                string nombreVentana = "ORDEN DE PRODUCCION - INICIAR ";
                busy_ProduccionUnitaria.IsBusy = true;

                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Produccion/GenerarImpresiondeOrdendeProduccionUnitaria";
                ajax.Params = new Dictionary<string, object>
                              {
                                  {"produccionUNITARIA", JsonManager.ConvertObjectToJSON((ProduccionUnitaria) ctrlAP.Entidad)}
                              };
                ajax.AjaxResponse += delegate
                {
                    Tools.AbrirVisualizadorReporte(true);
                    _Imprimiendo = false;
                    busy_ProduccionUnitaria.IsBusy = false;
                };
                ajax.Request();
            }
        }

        /// <summary>
        /// Requests the shortages report. Only the entity's Empresa.Id and Sucursal.Id are sent, so
        /// both must be set before the call.
        /// </summary>
        private void ImprimirFaltantes()
        {
            if (_Imprimiendo == false) // Renienvar el clickeo multiple
            {
                _Imprimiendo = true;

                string nombreVentana = "FALTANTES PARA PRODUCCION UNITARIA - INICIAR ";
                busy_ProduccionUnitaria.IsBusy = true;

                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Produccion/GenerarImpresiondeFaltantesParaProduccionUnitaria";
                ajax.Params = new Dictionary<string, object>
                              {
                                  {"idEmpresa", ((ProduccionUnitaria) ctrlAP.Entidad).Empresa.Id},
                                  {"idSucursal", ((ProduccionUnitaria) ctrlAP.Entidad).Sucursal.Id}
                              };
                ajax.AjaxResponse += delegate
                {
                    Tools.AbrirVisualizadorReporte(true);
                    _Imprimiendo = false;
                    busy_ProduccionUnitaria.IsBusy = false;
                };
                ajax.Request();
            }
        }

        #region Eventos Botón Imprimir

        /// <summary>
        /// Both Boton_Click and MouseLeftButtonDown call the same method. If both fire for one
        /// click, the _Imprimiendo flag lets only the first send a request.
        /// </summary>
        private void btnImprimirOrdenProduccion_Boton_Click(object sender, System.EventArgs e)
        {
            ImprimirOrdenProduccion();
        }

        private void btnImprimirOrdenProduccion_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ImprimirOrdenProduccion();
        }
        /// <summary>
        /// The shortages button is paired the same way, with both events guarded by _Imprimiendo.
        /// </summary>
        private void btnImprimirFaltantes_Boton_Click(object sender, System.EventArgs e)
        {
            ImprimirFaltantes();
        }

        private void btnImprimirFaltantes_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ImprimirFaltantes();
        }

        #endregion
    }
}
