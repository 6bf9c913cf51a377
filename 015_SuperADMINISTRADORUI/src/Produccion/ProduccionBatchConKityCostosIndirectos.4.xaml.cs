/*
 * Handles the toolbar buttons, searches and initial load of a production record page, with each
 * handler reading and writing the `ProduccionUnitaria` held in `ctrlAP.Entidad` and rebinding
 * `LayoutRoot_Fuente` to it. On startup, `RequestManager_FormComplete` selects the connection's
 * company and branch, then `ObtenerUltimaEntidad` fetches a record. That record either gets
 * defaults for a new entry or is shown for editing, with its detail lists copied into the two
 * grids by `CargarDatosEnGrids`. When a search returns, `ctrlAP_ResultadoBusqueda` sets those
 * defaults again and requests many company/branch settings through
 * `ServiciosArticulo.ObtenerValorXCampo`. Each setting's callback stores its value in a private
 * field of the page or relabels and hides controls. Most steps run inside nested callbacks, so
 * their order follows the order in which those callbacks fire, not the order of the statements.
 */
using Divelements.SandRibbon;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using Microsoft.Maps.MapControl;
using Microsoft.Maps.MapControl.Common;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls.Data;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core.Shared;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class ProduccionBatchConKityCostosIndirectos : PaginaBase
    {


        #region Eventos

        /// <summary>
        /// When the current record is not already new, a new record is created and then, one
        /// callback inside another, the grids are reset, the next key is requested, and after a
        /// 1500 ms timer the default combos are filled and the busy indicator is cleared. When the
        /// record is already new, the handler only reopens the components grid for editing at row
        /// 1.
        /// </summary>
        void barra_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            if (EsNuevoRegistro == false)
            {
                // Everything up to clearing the busy indicator happens inside this callback, so
                // none of it runs if `NuevoRegistro` never calls back.
                ctrlAP.NuevoRegistro(true, (aa, bb) =>
                {

                    // The grid and the entity each get their own new empty list here (two separate
                    // instances), so rows entered in the grid are not automatically the entity's
                    // `ComponentesDetalle`.
                    gridComponentes.FuenteDatos = new ListaProduccionUnitariaArticulosComponentes();
                    txtRegistrosComponentes.Text = "0";
                    gridDirectosIndirectos.FuenteDatos = new ListaProduccionUnitariaCostoDirectoIndirecto();
                    ActivarDesactivarControles(true);
                    txtRegistrosCostosDirectosIndierctos.Text = "0";

                    // Replacing both detail lists ensures a new record never carries components or
                    // costs over from the record shown before it.
                    var Entidad = (ProduccionUnitaria)ctrlAP.Entidad;
                    Entidad.ComponentesDetalle = new ListaProduccionUnitariaArticulosComponentes();
                    Entidad.CostoDirectoIndirectoDetalle = new ListaProduccionUnitariaCostoDirectoIndirecto();
                    // Rebinding after the detail lists are replaced makes the form's bindings read
                    // the emptied entity.
                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    ctrlAP.BuscarSiguienteClave(true, true, (sss, aaa) =>
                    {
                        // The company, branch, progress status and inventory account are applied
                        // only after the 1500 ms one-shot timer, inside the callback of
                        // `BuscarSiguienteClave`.
                        Tools.TimerUnaSolaVez(1500, (x, y) =>
                        {
                            var _idEmpresa = Principal.DatosConexion.idEmpresa;
                            var _idSucursal = Principal.DatosConexion.idSucursal;
                            cboEmpresa.SelectedId = _idEmpresa;
                            cboSucursal.SelectedId = _idSucursal;

                            cboEstadodeAvance.SeleccionarPrimerItem();

                            // The inventory account combo is changed only when the article, its
                            // `CuentaSAInventario` and a non-zero account Id all exist; otherwise
                            // the combo keeps whatever it already showed.
                            if ((((ProduccionUnitaria)ctrlAP.Entidad)).ArticuloServicio != null &&
                                 (((ProduccionUnitaria)ctrlAP.Entidad)).ArticuloServicio.CuentaSAInventario != null &&
                                (((ProduccionUnitaria)ctrlAP.Entidad)).ArticuloServicio.CuentaSAInventario.Id != 0)
                            {
                                cboCuentaInventarioPT.SelectedId = (((ProduccionUnitaria)ctrlAP.Entidad)).ArticuloServicio.CuentaSAInventario.Id;
                            }

                            // For a new record, the busy indicator is released only here, at the
                            // end of the innermost callback.
                            busy_ProduccionUnitaria.IsBusy = false;
                        });
                    });
                });
            }
            else
            {
                // Already on a new record: pressing New again just enables the components grid and
                // starts editing at row 1, without creating another record.
                gridComponentes.IsEnabled = true;
                gridComponentes.Habilitar = true;
                gridComponentes.IniciarEdicion(1);
            }
        }

        /// <summary>
        /// Toggles the series and folio text boxes of the generated documents, but only when the
        /// setting `DiversosProduccionDesactivarSeriesFoliosDocumentosGeneran` has set
        /// `_desactivarSeriesyfoliosDocumentos`; with that flag false the boxes keep their current
        /// enabled state. It is called with true for new records and false for existing ones.
        /// </summary>
        private void ActivarDesactivarControles(bool isNuevo)
        {
            if (_desactivarSeriesyfoliosDocumentos)
            {
                txtSerieComprobanteGenera.IsEnabled = isNuevo;
                txtFolioComprobanteGenera.IsEnabled = isNuevo;
                txtSerieOrdendeCompra.IsEnabled = isNuevo;
            }
        }

        void txtCodigoaCambiar_CajaTexto_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Opens the configuration popup for the current record's company and branch; nothing
        /// happens when there is no entity, and `Empresa` and `Sucursal` must be non-null for the
        /// Ids to be read.
        /// </summary>
        void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            var _Entidad = (ProduccionUnitaria)ctrlAP.Entidad;
            if (_Entidad!= null)
            {
                var _ventanaConfiguracion = new PopupProduccionConfiguracion(_Entidad.Empresa.Id, _Entidad.Sucursal.Id);
                _ventanaConfiguracion.Show();
            }
        }

        void gridComponentes_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            // The grid passes the clicked cell type as a boxed int in `sender`; the cast throws if
            // `sender` is anything else. Only type 1 opens the articles/services screen.
            int _tipoCelda = (int)sender;
            if (_tipoCelda == 1)
            {
                PaginaPrincipal.AbrirPantalla("Artículos/Servicios");
            }
        }


        private void txtHoraCancelacion_GotFocus(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// After the last header field, focus moves to the button bar on a 500 ms one-shot timer
        /// rather than immediately.
        /// </summary>
        private void txtHoraCancelacion_OnControlAdelante(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(500, (s, a) =>
            {
                PaginaBase.ObtenerBarraBotones().Focus();
                PaginaBase.ObtenerBarraBotones().EnviarFoco();
            });
        }

        void barra_btnImprimir_onClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After an undo, the pumpable state is recomputed for the restored record.
        /// </summary>
        void ctrlAP_ResultadoDeshacer(object sender, EventArgs e)
        {
            DeterminarEsBombeableSioNo();
        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }
        /// <summary>
        /// Initial load: the busy indicator is shown, the record total is requested, the
        /// connection's company is selected, and the branch combo is reloaded filtered to that
        /// company (for company 3 the filter is "entidad.Empresa.Id=3"). The branch is selected
        /// only in the reload callback, once the filtered items exist.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_ProduccionUnitaria.IsBusy = true;
            ctrlAP.TotalRegistros();
            var Empresa = Principal.DatosConexion.idEmpresa;
            var Sucursal = Principal.DatosConexion.idSucursal;
            cboEmpresa.SelectedId = Empresa;
            cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), (ss, aa) =>
            {
                cboSucursal.SelectedId = Sucursal;
            });
            // This call is made right after `Recargar` is issued, not inside its callback, so
            // loading the record does not wait for the branch list.
            ObtenerUltimaEntidad(Empresa, Sucursal);
        }

        /// <summary>
        /// Fetches a record through `ctrlAP` by Folio with the value 0, then, in the callback,
        /// applies the permission-based visibility and prepares either a new-record or an edit
        /// view.
        /// </summary>
        private void ObtenerUltimaEntidad(int idEmpresa, int idSucursal)
        {
            //Obtengo ultima Entidad
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Folio, 0, "Folio", busy_ProduccionUnitaria, (s, a) =>
            {
                // Users who may not unapply productions never see the unapply or cancel buttons,
                // whatever the record's state.
                if (Principal.PermisosUsuario.NoPuedeDesaplicarProduccion == true)
                {
                    btnDesAplicarProduccionUnitaria.Visibility = Visibility.Collapsed;
                    btnCancelarProduccion.Visibility = Visibility.Collapsed;
                }
                if (Principal.PermisosUsuario.EditarReferenciadeProduccionesAplicadas == true)
                {
                    lblEdicionEncabezado.Visibility = Visibility.Visible;
                }
                else
                {
                    lblEdicionEncabezado.Visibility = Visibility.Collapsed;
                }
                // An Id of 0 marks an unsaved record, which gets the given company, branch and
                // date as defaults.
                if (((ProduccionUnitaria)ctrlAP.Entidad).Id == 0)
                {
                    //Nuevo
                    cboEmpresa.SelectedId = idEmpresa;
                    cboSucursal.SelectedId = idSucursal;
                    var _cFecha = DateTime.Today;
                    // When `fechaEntro` and `fechaSalio` differ, `fechaSalio` is used for both the
                    // date control and the entity; otherwise both use today's date.
                    if (fechaEntro != fechaSalio)
                    {
                        cfFechaDesde.Fecha = fechaSalio;
                        _cFecha = fechaSalio;
                    }
                    else
                    {
                        cfFechaDesde.Fecha = _cFecha;
                    }
                    ((ProduccionUnitaria)ctrlAP.Entidad).Empresa = new EmpresaDTO() { Id = idEmpresa };
                    ((ProduccionUnitaria)ctrlAP.Entidad).Sucursal = new SucursalDTO() { Id = idSucursal };
                    ((ProduccionUnitaria)ctrlAP.Entidad).Fecha = _cFecha;
                    // The entity is rebound after its company, branch and date are assigned so the
                    // form shows these defaults.
                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    //LLevo el foco     
                    txtArticuloServicio.Foco(100);
                }
                else
                {
                    //Edicion

                    if (((ProduccionUnitaria)ctrlAP.Entidad).Id != 0)
                    {
                        // The unit labels require a loaded article with `UnidadMedidaUno`; a null
                        // in that chain throws here.
                        EstiquetaUnidad.Text = ((ProduccionUnitaria)ctrlAP.Entidad).ArticuloServicio.UnidadMedidaUno.Abreviacion;
                        EstiquetaUnidadCosto.Text = ((ProduccionUnitaria)ctrlAP.Entidad).ArticuloServicio.UnidadMedidaUno.Abreviacion;
                        CargarDatosEnGrids();
                    }
                    // In the edit path the busy indicator is cleared here; in the new path this
                    // method does not clear it.
                    busy_ProduccionUnitaria.IsBusy = false;
                    //LLevo el foco
                    txtFolio.Foco(100);

                    //Asigno el campo UsuarioElabora con el Id de mi Usuario
                    cboElaboro.SelectedId = idUsuario;
                }
                // Production orders are reloaded for both the new and the edit path.
                CargarOrdenesDeProduccionDisponibles(true);
            });
        }

        /// <summary>
        /// Shows the entity's component and cost detail lists in the two grids by copying their
        /// items into new list instances, so the grids do not hold the entity's own lists. A null
        /// detail list leaves its grid untouched, while an empty one gets a fresh empty list and a
        /// counter of "0".
        /// </summary>
        private void CargarDatosEnGrids()
        {
            // Requests the account-column setting first; its callback reinitializes the components
            // grid whenever it fires.
            NoModificarCuentaenGrid();
            var _entidad = (ProduccionUnitaria)ctrlAP.Entidad;
            if (_entidad.ComponentesDetalle != null)
            {
                if (_entidad.ComponentesDetalle.Count > 0)
                {
                    var _listaComponentes = new ListaProduccionUnitariaArticulosComponentes();
                    foreach (var componente in _entidad.ComponentesDetalle)
                    {
                        _listaComponentes.Add(componente);
                    }
                    gridComponentes.FuenteDatos = _listaComponentes;
                    // The counter shows one less than the number of items: a list with 5
                    // components displays "4".
                    txtRegistrosComponentes.Text = (_listaComponentes.Count - 1).ToString();
                    gridComponentes.EsEditor = true;
                }
                else
                {
                    gridComponentes.FuenteDatos = new ListaProduccionUnitariaArticulosComponentes();
                    txtRegistrosComponentes.Text = "0";
                    gridComponentes.EsEditor = true;
                }
            }

            if (_entidad.CostoDirectoIndirectoDetalle != null)
            {
                if (_entidad.CostoDirectoIndirectoDetalle.Count > 0)
                {
                    var _listaCostos = new ListaProduccionUnitariaCostoDirectoIndirecto();
                    foreach (var costo in _entidad.CostoDirectoIndirectoDetalle)
                    {
                        _listaCostos.Add(costo);
                    }
                    gridDirectosIndirectos.FuenteDatos = _listaCostos;
                    // Same count rule as the components grid: 3 cost rows display "2".
                    txtRegistrosCostosDirectosIndierctos.Text = (_listaCostos.Count - 1).ToString();
                }
                else
                {
                    gridDirectosIndirectos.FuenteDatos = new ListaProduccionUnitariaCostoDirectoIndirecto();
                    txtRegistrosCostosDirectosIndierctos.Text = "0";
                }
            }
        }


        /// <summary>
        /// Runs when a search returns a record. It sets the defaults for a new record or locks the
        /// header fields of an existing one, then requests every production and inventory setting
        /// for the selected company and branch. After that it loads the grids, sets the unapply and
        /// cancel buttons from the record's state, warns about a reassigned folio, and reloads the
        /// production orders and the pumpable state.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            busy_ProduccionUnitaria.IsBusy = true;
            // `_isNuevo` is captured by the series/folio setting's callback below, so that
            // callback enables or disables the fields according to this search's result.
            bool _isNuevo = false;

            NoModificarCuentaenGrid();
            // A components grid that is already enabled is switched into edit mode.
            if (gridComponentes.Habilitar)
            {
                gridComponentes.EsEdicion = true;
                gridComponentes.Habilitar = true;
            }

            // Unlike `ObtenerUltimaEntidad`, the new-record defaults here also set
            // `UsuarioElabora` to the current user.
            if (((ProduccionUnitaria)ctrlAP.Entidad).Id == 0)
            {
                _isNuevo = true;
                var idEmpresa = Principal.DatosConexion.idEmpresa;
                var idSucursal = Principal.DatosConexion.idSucursal;
                cboEmpresa.SelectedId = idEmpresa;
                cboSucursal.SelectedId = idSucursal;
                var _cFecha = DateTime.Today;
                if (fechaEntro != fechaSalio)
                {
                    cfFechaDesde.Fecha = fechaSalio;
                    _cFecha = fechaSalio;
                }
                else
                {
                    cfFechaDesde.Fecha = _cFecha;
                }

                ((ProduccionUnitaria)ctrlAP.Entidad).Empresa = new EmpresaDTO() { Id = idEmpresa };
                ((ProduccionUnitaria)ctrlAP.Entidad).Sucursal = new SucursalDTO() { Id = idSucursal };
                ((ProduccionUnitaria)ctrlAP.Entidad).UsuarioElabora = new UsuarioDTO() { Id = idUsuario };
                ((ProduccionUnitaria)ctrlAP.Entidad).Fecha = _cFecha;
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                ActivarDesactivarControles(true);
            }
            else
            {
                // For an existing record, save is turned off on the button bar and the
                // generated-document series and folio fields are disabled.
                PaginaBase.ObtenerBarraBotones().EsGuardar = false;
                ActivarDesactivarControles(false);
            }
            // Rebinds for both branches, so an existing record found by the search is also shown.
            LayoutRoot_Fuente.DataContext = (ProduccionUnitaria)ctrlAP.Entidad;

            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
            PonerQuitarLeyendaAplicado();

            // These three global settings are stored as raw strings (capture mask, disallowed
            // concepts, allowed accounts) for use elsewhere on the page.
            ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
            {
                _mascaraCapturaClave = send.ToString();
            });
            ServiciosArticulo.ObtenerConceptosnoPermitidosenCaptura((send, args) =>
            {
                _conceptosNoPermitidos = send.ToString();
            });
            ServiciosArticulo.ObtenerCuentasPermitidas((send, args) =>
            {
                _cuentasPermitidas = send.ToString();
            });

            // Each company/branch setting below follows the same rule: a non-empty value is stored
            // in its field and replaces the control's label, while an empty value leaves the label
            // the control already had.
            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosProduccionEtiquetaOperador1", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _etiquetaOperador1 = send.ToString();
                    if (!string.IsNullOrEmpty(_etiquetaOperador1))
                    {
                        cboOperadorEquipoVehiculoMaquinaria.Etiqueta = _etiquetaOperador1;
                    }
                }
            },false);

            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosProduccionEtiquetaOperador2", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _etiquetaOperador2 = send.ToString();
                    if (!string.IsNullOrEmpty(_etiquetaOperador2))
                    {
                        cboOperador2EquipoVehiculoMaquinaria.Etiqueta =_etiquetaOperador2;
                    }
                }
            },false);

            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosProduccionEtiquetaVehiculo", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _etiquetaVehiculo = send.ToString();
                    if (!string.IsNullOrEmpty(_etiquetaVehiculo))
                    {
                        cboTipoProductoTerminado.Etiqueta = _etiquetaVehiculo;
                    }
                }
            },false);

            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosProducciontiquetaVehiculodeBombeo", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _etiquetaVehiculodeBombeo = send.ToString();
                    if (!string.IsNullOrEmpty(_etiquetaVehiculodeBombeo))
                    {
                        cboTipodeIndicadorAlterno.Etiqueta = _etiquetaVehiculodeBombeo;
                    }
                }
            },false);

            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosProducciontiquetaUbicacion", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _etiquetaUbicacionProduccion = send.ToString();
                    if (!string.IsNullOrEmpty(_etiquetaUbicacionProduccion))
                    {
                        cboAreaSeccionZona.Etiqueta = _etiquetaUbicacionProduccion;
                    }
                }
            },false);

            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosProduccionEtiquetaEstatus", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _etiquetaEstatus = send.ToString();
                    if (!string.IsNullOrEmpty(_etiquetaEstatus))
                    {
                        cboEstadodeAvance.Etiqueta = _etiquetaEstatus;
                    }
                }
            }, false);


            // The first- and second-document labels are renamed from settings, like the operator
            // and vehicle combos above.
            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosProduccionEtiquetaPrimerDocumento", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _etiquetaPrimerDocumento = send.ToString();
                    if (!string.IsNullOrEmpty(_etiquetaPrimerDocumento))
                    {
                        lblFacturaGenera.Text = _etiquetaPrimerDocumento;
                    }
                }
            }, false);

            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosProduccionEtiquetaSegundoDocumento", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _etiquetaSegundoDocumento = send.ToString();
                    if (!string.IsNullOrEmpty(_etiquetaSegundoDocumento))
                    {
                        lblOrdendeCompra.Text = _etiquetaSegundoDocumento;
                    }
                }
            },false);

            // This setting is parsed as a boolean, and `Convert.ToBoolean` throws on text other
            // than true/false. True hides the second-document series, folio, order combo and
            // label; false does not make them visible again. It also overwrites
            // `_etiquetaSegundoDocumento`, so that field holds whichever of the two callbacks ran
            // last.
            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosProduccionOcultarSegundoDocumento", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    var _conceptoMayor = false;
                    _etiquetaSegundoDocumento = send.ToString();
                    if (!string.IsNullOrEmpty(_etiquetaSegundoDocumento))
                    {
                        _conceptoMayor = Convert.ToBoolean(_etiquetaSegundoDocumento);
                        if (_conceptoMayor)
                        {
                            txtSerieOrdendeCompra.Visibility = Visibility.Collapsed;
                            txtFolioOrdendeCompra.Visibility = Visibility.Collapsed;
                            cboFolioOrdenProduccion.Visibility = Visibility.Collapsed;
                            lblOrdendeCompra.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }, false);


            // When true, the series/folio fields are enabled for a new record and disabled for an
            // existing one, using `_isNuevo` from this search.
            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosProduccionDesactivarSeriesFoliosDocumentosGeneran", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _desactivarSeriesyfolios = send.ToString();
                    if (!string.IsNullOrEmpty(_desactivarSeriesyfolios))
                    {
                        _desactivarSeriesyfoliosDocumentos = Convert.ToBoolean(_desactivarSeriesyfolios);
                        if (_desactivarSeriesyfoliosDocumentos)
                        {
                            if (_isNuevo)
                            {
                                ActivarDesactivarControles(true);
                            }
                            else
                            {
                                ActivarDesactivarControles(false);
                            }
                        }
                    }
                }
            }, false);


            // The allowed percentage over the ordered quantity is parsed with `Decimal.Parse`,
            // which uses the current culture's number format and throws on text it cannot read.
            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosProduccionPorcentajeAExcederSobreCantidadOrdenada", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    string valor = send.ToString();
                    if (!string.IsNullOrEmpty(valor))
                    {
                        _dPorcentajeExcederCantidadProducir = Decimal.Parse(valor);
                    }
                }
            }, false);

            // Inventory decimal places, and the entry/exit inventory concept Ids below, are parsed
            // with `int.Parse`, so non-numeric setting text throws inside the callback.
            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventarioDecimales", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _numeroDecimalesUsar = int.Parse(send.ToString());
                }
            }, false);

            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosConceptoInventarioParaEntardasDeProduccion", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _idConceptoInventarioEntradasProduccion = int.Parse(send.ToString());
                }
            }, false);

            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosConceptoInventarioParaSalidasAProduccion", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _idConceptoInventarioSalidasProduccion = int.Parse(send.ToString());
                }
            }, false);

            // Stores whether series and folios may be left blank when editing the header.
            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosProduccionNoPermitirSeriesyFoliosEnBlancoEdicion", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _noPermitirSeriesFoliosEnBlancoEdicionencabezado = Convert.ToBoolean(send.ToString());
                }
            }, false);

            // Series allowed to be saved without a production order, kept as a raw string.
            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosProduccionSeriesParaProducirsinOrdendeProduccion", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _seriesPermiteGrabarsinOPC = send.ToString();
                }
            }, false);

            // The account-column setting is requested a second time in the same search; each
            // callback reapplies the column editor and reinitializes the grid.
            NoModificarCuentaenGrid();


            // The unapply and cancel buttons are shown only for a finished (`Terminada`) record
            // and only to users allowed to unapply; every other case collapses them.
            if (((ProduccionUnitaria)ctrlAP.Entidad).Terminada == true)
            {
                if (Principal.PermisosUsuario.NoPuedeDesaplicarProduccion)
                {
                    btnDesAplicarProduccionUnitaria.Visibility = Visibility.Collapsed;
                    btnCancelarProduccion.Visibility = Visibility.Collapsed;
                }
                else
                {
                    btnDesAplicarProduccionUnitaria.Visibility = Visibility.Visible;
                    btnCancelarProduccion.Visibility = Visibility.Visible;
                }
            }
            else
            {
                btnDesAplicarProduccionUnitaria.Visibility = Visibility.Collapsed;
                btnCancelarProduccion.Visibility = Visibility.Collapsed;
            }

            // This setting is read without a company or branch, unlike the ones around it.
            ServiciosArticulo.ObtenerValorXCampo("InventarioConceptosParaCapturaOrigenDestino", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _conceptosParaOrigenesyDestinos = send == null ? "" : send.ToString();
                }
            });

            // Whether origins are captured on entries and destinations on exits is parsed as a
            // boolean for each company and branch.
            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventariosCapturarOrigenEnEntradas", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _manejaOrigenesEnEntradas = Convert.ToBoolean(send.ToString());
                }
            }, false);

            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventariosCapturarDestinoEnSalidas", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _manejaDestinosEnSalidas = Convert.ToBoolean(send.ToString());
                }
            }, false);

            // The grids are loaded and the busy indicator is cleared right after the setting
            // requests are issued, not inside their callbacks.
            CargarDatosEnGrids();
            busy_ProduccionUnitaria.IsBusy = false;


            // The loaded folio is kept in `_folioOriginal`. If a non-zero `_folioViejo` differs
            // from it (for example old folio 120, saved as 121), an error alert reports both.
            // `_folioViejo` is then reset to 0 so the alert appears once.
            if (((ProduccionUnitaria)ctrlAP.Entidad).Id != 0)
            {
                _folioOriginal = ((ProduccionUnitaria)ctrlAP.Entidad).Folio;
                var folioActual = ((ProduccionUnitaria)ctrlAP.Entidad).Folio;
                if ((folioActual != _folioViejo) && (_folioViejo != 0))
                {
                    var _mensaje = "El folio  [" + _folioViejo + "] ya habia sido utilizado por otra producción, el nuevo folio de la Producción actual es [" + folioActual + "] ";
                    CajaAlerta.Mostrar(_mensaje, enumTipoAlerta.Error, enumTipoSecuenciaBotones.UnoDetras, null);
                    _folioViejo = 0;
                }
            }
            // An empty `ListaConsultaGenerica` is passed when filling the production-order combo.
            var _ListaOpciones = new ListaConsultaGenerica();
            CargaListaDeOrdenesdeProduccionAlCombo(_ListaOpciones);
            DeterminarEsBombeableSioNo();
        }

        /// <summary>
        /// Reads the global setting `DiversosProduccionNoEditarCuentaenGrid`. True makes the
        /// components grid column at index 4 a plain label, and false makes it a hyperlink, after
        /// which the grid is reinitialized. An empty value leaves the column as it was. Reordering
        /// the grid's columns would change which column this affects.
        /// </summary>
        private void NoModificarCuentaenGrid()
        {
            ServiciosArticulo.ObtenerValorXCampo("DiversosProduccionNoEditarCuentaenGrid", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _noModificarCuentaEnGrid = Convert.ToBoolean(send.ToString());
                    if (_noModificarCuentaEnGrid)
                    {
                        gridComponentes.Columnas[4].TipoEditor = enumTipoEditor.Etiqueta;
                    }
                    else
                    {
                        gridComponentes.Columnas[4].TipoEditor = enumTipoEditor.Hipervinculo;
                    }
                    gridComponentes.IniciarGrid(false, false, null);
                }
            });
        }
        #endregion


    }

}
