/*
 * Loads, checks and saves inventory movements on this page. The movement header lives in
 * ctrlAP.Entidad as a MovimientoInventario and its rows live in gridDetalleMID. InicializarAP
 * wires the save, search, grid and field events. Before ctrlAP saves, ctrlAP_AntesGrabarEntidad
 * uses the entity's Id, its FechaCancelado and the cancel-date field to choose between creating,
 * modifying, cancelling and refusing. buscarMovimientoPorNumero stores the header selections in
 * the _p fields, asks the server for the matching movement, binds the reply, and puts the stored
 * selections back into the controls when the reply is a new movement.
 */
#region Using Directives
using System;
using System.Windows.Controls;
using System.Windows;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using System.Net.NetworkInformation;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using Microsoft.Win32;
using System.Windows.Input;
using System.IO.IsolatedStorage;
using VelleLio.Silverlight.Controls.TabControlSuEx;
using System.Windows.Controls.Primitives;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
#endregion

namespace SuperADMINISTRADOR.UI.Inventario
{
	public partial class CapturaMovimientosdeInventario : PaginaBase
	{		
        /// <summary>
        /// Runs before ctrlAP persists the entity. The zero-cost check applies to every save. After
        /// it, the Id and cancel-date tests pick one path: new (Id 0), modify (not cancelled, no
        /// cancel date typed), cancel (not cancelled, cancel date typed) or refuse (already
        /// cancelled). When FechaCancelado is set but dfFechaCancelado is empty, none of the
        /// branches matches and the handler does nothing.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            txtCapturoMovimiento.Foco(1);
            ListaMovimientoInventarioDetalle _registros = new ListaMovimientoInventarioDetalle();
            _registros = gridDetalleMID.ObtenerListaDatos();
            bool sw = true;
            // sw turns false if any row has a zero unit cost, a positive article Id and
            // _noPermitirCostoCeroenCapturasManuales set. Rows whose article Id is 0 are skipped.
            // For example, rows with costs 12.50 and 0 for article Id 7, with the flag true, give
            // sw false.
            foreach (MovimientoInventarioDetalle item in _registros)
            {
                if ((item.CostoUnitarioVenta == 0) && (item.ArticuloServicio.Id > 0 && _noPermitirCostoCeroenCapturasManuales))
                {
                    sw = false;
                }
            }

            // This refusal covers new and existing movements alike. It returns before any save,
            // and the alert's callback puts focus back in the grid.
            if (!sw)
            {
                CajaAlerta.Mostrar("No se permite Grabar Movimientos de Inventario, con Costo Unitario CERO ( 0.00 ) en detalle", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (se, ar) =>
                {
                    gridDetalleMID.Foco(150);
                });
                return;
            }
            // A new movement must have at least one detail row. When it has none, the alert's
            // callback resets the button bar, undoes the pending edit through LanzarEventoDeshacer
            // and refreshes the cancel date and time.
            if (((MovimientoInventario)ctrlAP.Entidad).Id == 0)
            {
                // sw is always true here, because the false case already returned.
                if (sw)
                {
                    if (_registros.Count > 0)
                    {
                        // Int32.Parse throws FormatException if txtNumero holds text that is not
                        // an integer. The row-change panel is hidden before
                        // GuardarMovimientodeInventario runs.
                        _folioAGrabar = Int32.Parse(txtNumero.Text);
                        OcultarActivarControlesCambiar(Visibility.Collapsed);
                        GuardarMovimientodeInventario();
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se puede Grabar Movimientos de Inventario, sin registros en el detalle", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (se, ar) =>
                        {
                            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                            ctrlAP.LanzarEventoDeshacer(ctrlAP.Entidad);
                            PonerFechayHoradeCancelacion();
                            txtNumero.Foco();
                        });
                    }
                }
            }
            // Plain modification of a saved movement that is not cancelled and has no cancel date
            // entered. Only the first detail row decides whether the movement counts as automatic.
            // In that case the save happens only inside the warning's callback.
            if (((MovimientoInventario)ctrlAP.Entidad).Id != 0)
            {
                if (((MovimientoInventario)ctrlAP.Entidad).FechaCancelado == null && String.IsNullOrEmpty(dfFechaCancelado.Text))
                {
                    if (((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle.Count > 0)
                    {
                        if (((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle[0].MovimientoAutomatico)
                        {
                            CajaAlerta.Mostrar("Se modificará un Movimientos de Inventario generado Automáticamente,\nRecuerde que debe regenerar el Kardex para el o los códigos modificados y se debe Modificar el documento origen.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (se, ar) =>
                            {
                                GuardarMovimientodeInventario();
                            });
                        }
                        else
                        {
                            GuardarMovimientodeInventario();
                        }
                    }
                    else
                    {
                        // No callback is passed, so nothing is saved and nothing is undone.
                        CajaAlerta.Mostrar("El Documento no tiene registros.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, null);
                    }
                }
            }
            // A saved, not-yet-cancelled movement with a date typed in dfFechaCancelado is treated
            // as a cancellation request. Automatic movements are refused and the edit is undone;
            // any other movement goes to CancelarMovimientodeInventario.
            if (((MovimientoInventario)ctrlAP.Entidad).Id != 0)
            {
                if (((MovimientoInventario)ctrlAP.Entidad).FechaCancelado == null && !String.IsNullOrEmpty(dfFechaCancelado.Text))
                {
                    if (((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle.Count > 0)
                    {
                        if (((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle[0].MovimientoAutomatico)
                        {
                            CajaAlerta.Mostrar("No se puede Cancelar Movimientos de Inventario Automáticos, se debe cancelar en el documento origen.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (se, ar) =>
                            {
                                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                ctrlAP.LanzarEventoDeshacer(ctrlAP.Entidad);
                                PonerFechayHoradeCancelacion();
                                txtNumero.Foco();
                            });
                        }
                        else
                        {
                            CancelarMovimientodeInventario();
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("El Documento no tiene registros.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, null);
                    }
                    // Ends the handler after a cancellation attempt. The next block requires
                    // FechaCancelado to be set, so it would not match anyway.
                    return;
                }
            }
            // A movement that is already cancelled and shows its cancel date cannot be changed.
            // The alert's callback undoes the edit and returns focus to the number field.
            if (((MovimientoInventario)ctrlAP.Entidad).Id != 0)
            {
                if (((MovimientoInventario)ctrlAP.Entidad).FechaCancelado != null && !String.IsNullOrEmpty(dfFechaCancelado.Text))
                {
                    CajaAlerta.Mostrar("No se puede modificar Movimientos de Inventario que estan Cancelados.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (se, ar) =>
                         {
                             PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                             ctrlAP.LanzarEventoDeshacer(ctrlAP.Entidad);
                             PonerFechayHoradeCancelacion();
                             txtNumero.Foco();
                         });
                }
            }
        }
        private void cboTipoPoliza_ElementoSeleccionado(object sender, System.EventArgs e)
        {            
            // Sets the flag before the number lookup so that BuscarNumeroPorTipoPolizayFecha can
            // see that the policy type was chosen by the user.
            _seleccionoTipoPoliza = true;
            BuscarNumeroPorTipoPolizayFecha(false);

        }
        /// <summary>
        /// Opens a generic article/service search that uses its own AdministradorPersistencia keyed
        /// by Clave and starts from the text box's Valor. Choosing a result writes its Clave into
        /// the given text box and calls BuscarArticuloCapturado. Closing the window, with or
        /// without a choice, refocuses the box and clears _buscandoArticulo.
        /// </summary>
        private void ObtenerBusquedaArticulos(CajaTexto txtArticulo)
        {
            string TipoArticulo = "";
            AdministradorPersistencia ApArticulo = new AdministradorPersistencia();
            ApArticulo.TipoEntidad = typeof(ArticuloServicio);
            ApArticulo.TipoEntidadLista = typeof(ListaArticuloServicio);
            ApArticulo.PropiedadClave = "Clave";           
            ApArticulo.ResultadoBusqueda += (s, a) =>
            {
                ArticuloServicio _entidad = (ArticuloServicio)ApArticulo.Entidad;
                txtArticulo.Text = _entidad.Clave;
                BuscarArticuloCapturado();
            };

            BusquedaGenerica _Busqueda = new BusquedaGenerica(ApArticulo, txtArticulo.Valor);
            _Busqueda.Closed += (s, a) =>
            {
                
                txtArticulo.Foco(250);
                _buscandoArticulo = false;

            };
            _Busqueda.FiltroTipo = TipoArticulo;
            _Busqueda.Icono = new Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/building.png", UriKind.Relative)) };
            _Busqueda.NombreArchivoExcel = "Articulos/Servicios";
            // The grid columns map property paths of ArticuloServicio. The Id column has width 0,
            // so it stays in the results without taking up space.
            _Busqueda.Columnas = new ListaColumnaBusqueda{
                new ColumnaBusqueda{ PropiedadMapeo = "Id", Alineacion=System.Windows.TextAlignment.Left, Ancho=0, Encabezado ="Id"},
				new ColumnaBusqueda{ PropiedadMapeo = "Clave", Alineacion=System.Windows.TextAlignment.Center, Encabezado="Artículo/Servicio", Ancho=65},
                new ColumnaBusqueda{ PropiedadMapeo = "Nombre", Alineacion=System.Windows.TextAlignment.Center, Encabezado="Nombre", Ancho=300},
				new ColumnaBusqueda{ PropiedadMapeo = "UnidadMedidaCompra.Abreviacion", Alineacion=System.Windows.TextAlignment.Center, Encabezado="U.M.", Ancho=50},
			    new ColumnaBusqueda{ PropiedadMapeo = "ClaseArticulo.Nombre", Alineacion=System.Windows.TextAlignment.Center, Encabezado="Clase", Ancho=80},
                new ColumnaBusqueda{ PropiedadMapeo = "CuentaSAInventario.Nombre", Alineacion=System.Windows.TextAlignment.Center, Encabezado="Cuenta SA de Inventario", Ancho=80},
                new ColumnaBusqueda{ PropiedadMapeo = "TipoArticulo.Nombre", Alineacion=System.Windows.TextAlignment.Center, Encabezado="Tipo", Ancho=80},
                new ColumnaBusqueda{ PropiedadMapeo = "Linea.LineaImpresion", Alineacion=System.Windows.TextAlignment.Center, Encabezado="Linea", Ancho=120},                
                new ColumnaBusqueda{ PropiedadMapeo="CodigosExtras",  Alineacion=System.Windows.TextAlignment.Center, Encabezado="Códigos Extras", Ancho=100}
            };

            _Busqueda.Show();
        }
        
        private void OcultarActivarControlesCambiar(Visibility _ocultarControlesCambiar)
        {
            stackPanelCambiaRenglon.Visibility = _ocultarControlesCambiar;
        }                
        /// <summary>
        /// Sets ctrlAP to handle MovimientoInventario entities keyed by Clave, with txtNumero as
        /// the key control. It also attaches the save, search, grid-edit and field navigation
        /// handlers. Those events reach this page only after this method has run.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_movimientoInventario;
            ctrlAP.TipoEntidad = typeof(MovimientoInventario);
            ctrlAP.TipoEntidadLista = typeof(ListaMovimientoInventario);

            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.AntesGrabarEntidad += new System.EventHandler(ctrlAP_AntesGrabarEntidad);
            // The compound key is written as control-or-field name and a true/false flag separated
            // by a comma, with '|' between entries.
            ctrlAP.SubClaves = "cboEmpresa,true|cboSucursal,true|cboTipoPoliza,false|Anio,false|Mes,false";
            ctrlAP.ControlClave = "txtNumero";
            ctrlAP.ResultadoClaveSiguiente += (s, a) =>
            {
            };
            // ctrlAP_ResultadoBusqueda handles entities found through ctrlAP's own search, which
            // is separate from the numeric lookup in buscarMovimientoPorNumero.
            ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;

            gridDetalleMID.TipoEntidadCaptura = typeof(MovimientoInventarioDetalle);
            gridDetalleMID.TipoEntidadCapturaLista = typeof(ListaMovimientoInventarioDetalle);

            gridDetalleMID.ControlAnterior = txtNumero;
            gridDetalleMID.EditorKeyDown += new KeyEventHandler(gridDetalleMID_EditorKeyDown);
            gridDetalleMID.DespuesEliminarRegistro += gridDetalleMID_DespuesEliminarRegistro;
            gridDetalleMID.FinEdicionCelda += new EventHandler(gridDetalleMID_FinEdicionCelda);
            gridDetalleMID.InicioEdicion += new EventHandler(gridDetalleMID_InicioEdicion);
            gridDetalleMID.FinEdicionRenglon += new EventHandler(gridDetalleMID_FinEdicionRenglon);
            gridDetalleMID.CeldaLostFocus += new EventHandler(gridDetalleMID_CeldaLostFocus);

            dfFecha.OnControlAdelante += new EventHandler(dfFecha_OnControlAdelante);
            txtNumero.OnControlAdelante += new EventHandler(txtNumero_OnControlAdelante);
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            cboTipoPoliza.ElementoSeleccionado += new EventHandler(cboTipoPoliza_ElementoSeleccionado);
        }
        /// <summary>
        /// Checks the date, company, branch, policy type and number in that order. The first
        /// missing value shows an alert, focuses its control and stops the lookup. Otherwise it
        /// asks the server for the movement matching those five values and binds the reply to the
        /// page.
        /// </summary>
        void buscarMovimientoPorNumero()
        {
            // Both the text "01/01/1" and an empty field count as an invalid date, and the check
            // runs before any selection is read.
            if (dfFecha.Text == "01/01/1" || dfFecha.Text == "")
            {
                CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar, (a, s) =>
                    {
                        dfFecha.Foco(80);
                    });
                return;
            }
         
            // Stores the current selections in the _p fields. After the reply's entity is bound,
            // they are written back into the controls for a new movement and then cleared.
            _pidEmpresa = cboEmpresa.SelectedId;
            _pidSucursal = cboSucursal.SelectedId;
            _pidTipoPoliza = cboTipoPoliza.SelectedId;
            _pfechas = (DateTime)dfFecha.Fecha;
            _pNumero = txtNumero.Text;

            DateTime _fecha = DateTime.Now;
            if (dfFecha.Fecha != null)
            {
                _fecha = (DateTime)dfFecha.Fecha;
            }
            else
            {
                dfFecha.Fecha = DateTime.Now; ;
            }
            if (_pidEmpresa == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) =>
                {
                    cboEmpresa.Foco(10);
                });
                return;
            }
            if (_pidSucursal == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) =>
                {
                    cboSucursal.Foco(10);
                });
                return;
            }
            if (_pidTipoPoliza == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Póliza", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) =>
                {
                    cboTipoPoliza.Foco(10);
                });
                return;
            }
            // Only an empty number or "0" is rejected here. Any other text that is not an integer
            // passes, and int.Parse then throws when the request parameters are built.
            if (String.IsNullOrEmpty(_pNumero) || (_pNumero == "0"))
            {
                CajaAlerta.Mostrar("Debe de indicar el Número", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) =>
                {
                    txtNumero.Foco(10);
                });
                return;
            }

            if (String.IsNullOrEmpty(dfFecha.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la Fecha", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) =>
                {
                    dfFecha.Foco(10);
                });
                return;
            }

            // The busy indicator is cleared in every branch of the response handler below.
            busy_movimientoInventario.IsBusy = true;

            // The date is sent as a four-digit year followed by a two-digit month and a two-digit
            // day, with no separators. The number is sent as an int.
            var request = new AjaxRequest
            {
				Uri = "Inventarios/ObtenerMovimientoInventarioPorPropiedades",
                Params = new Dictionary<string,object> {
					{ "idEmpresa", cboEmpresa.SelectedId},
					{ "idSucursal", cboSucursal.SelectedId},
					{ "idTipoPoliza", cboTipoPoliza.SelectedId},
					{ "fecha", _fecha.ToString("yyyyMMdd") },
					{ "numero", int.Parse(txtNumero.Text) }
                }
            };
            request.AjaxResponse += (s, a) =>
            {
                // The same JSON is first read as a ServerResult. An empty message means success,
                // and only then is the payload read again as a MovimientoInventario.
                ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
			    if(String.IsNullOrEmpty(r.message)){
					
                MovimientoInventario _MovimientoInventario = (MovimientoInventario)JsonManager.ConvertJsonToObject(typeof(MovimientoInventario), a.Result);                
                if (_MovimientoInventario.Observaciones != null)
                {
                    // Turns the "_comilla_" placeholder back into a double quote in the
                    // observations.
                    _MovimientoInventario.Observaciones = _MovimientoInventario.Observaciones.Replace("_comilla_", "\"");
                }                
                ctrlAP.Entidad = _MovimientoInventario;
                // IdAnterior is updated only for a movement that already exists on the server.
                if (((MovimientoInventario)ctrlAP.Entidad).Id != 0)
                {
                    ctrlAP.IdAnterior = ((MovimientoInventario)ctrlAP.Entidad).Id;
                }
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                // A null detail list is replaced with an empty one, so the grid always gets a data
                // source.
                if (_MovimientoInventario.MovimientosDetalle == null)
                {
                    _MovimientoInventario.MovimientosDetalle = new ListaMovimientoInventarioDetalle();
                }

                gridDetalleMID.FuenteDatos = _MovimientoInventario.MovimientosDetalle;
                QuienCapturoMovimiento();
                CambiarSerieFolioaReferencia();
                PonerFechayHoradeCancelacion();
                // For an existing movement, the page shows its time, hides New, shows the
                // cancelled label where it applies and recalculates the totals. For a new one, it
                // shows New, restores the stored selections, clears the totals and starts editing
                // grid row 1.
                if (_MovimientoInventario.Id != 0)
                {
                    PonerlaHoraMovimiento();
                    ctrlAP.OcultarNuevo();
                    MostrarOcultarTextoCancelado(_MovimientoInventario);
                    CalcularTotales(false);
                }
                else
                {
                    // When _forzarFolioMayorSiguiente is set and the server returns a non-zero
                    // Clave, that Clave replaces the typed number. For example, if 15 was typed
                    // and Clave is 21, txtNumero ends up showing 21.
                    if (_forzarFolioMayorSiguiente)
                    {
                        if (_MovimientoInventario.Clave != 0)
                        {
                            _pNumero = _MovimientoInventario.Clave.ToString();
                        }
                        
                    }
                    PonerlaHoraMovimiento();
                    PonerFechayHoradeCancelacion();
                    ctrlAP.MostrarNuevo();
                    cboEmpresa.SelectedId = _pidEmpresa;
                    cboSucursal.SelectedId = _pidSucursal;
                    cboTipoPoliza.SelectedId = _pidTipoPoliza;
                    dfFecha.Fecha = _pfechas;
                    txtNumero.Text = _pNumero;

                    LimpiarTotalesPantalla();
                    gridDetalleMID.SeleccionarRenglon(1, false, false, false, false, true,false);
                    gridDetalleMID.IniciarEdicion(1);
                }
                // _clave works once: it starts editing row 1 and is then reset.
                if (_clave)
                {
                    gridDetalleMID.IniciarEdicion(1);
                    _clave = false;
                }
                // Clears the stored selections so that a later reply does not restore stale
                // values.
                _pidEmpresa = 0;
                _pidSucursal = 0;
                _pidTipoPoliza = 0;
                _pfechas = DateTime.Now;
                _pNumero = "";
                busy_movimientoInventario.IsBusy = false;
                // _esFecha chooses where focus lands. When it is set, focus goes to the button bar
                // after a 500 ms one-shot timer; otherwise it goes to the date field.
                if (_esFecha)
                {
                    Tools.TimerUnaSolaVez(500, (sas, asa) =>
                    {
                        ((Control)PaginaBase.ObtenerBarraBotones()).Focus();
                        PaginaBase.ObtenerBarraBotones().EnviarFoco();
                    });
                }
                else
                {
                    dfFecha.Foco(20);
                }
                }else{
                // A non-empty server message means no movement was loaded, so the next number is
                // looked up again. The stored _p fields are not cleared on this path. When _clave
                // is set and _esFecha is not, an invalid date is first replaced with the current
                // one.
                if (_clave && !_esFecha)
                {
                dfFecha.Foco(30);
                if (dfFecha.Text == "01/01/1" || dfFecha.Text == "")
                {
                    dfFecha.Fecha = DateTime.Now;
                }
                BuscarNumeroPorTipoPolizayFecha(false);
                busy_movimientoInventario.IsBusy = false;
                }else{
                BuscarNumeroPorTipoPolizayFecha(false);
                busy_movimientoInventario.IsBusy = false;
                }
                }
            };
            // The request is asynchronous, so this method returns before the entity is bound and
            // before the busy indicator is cleared.
            request.Request();
        }
    }
}
