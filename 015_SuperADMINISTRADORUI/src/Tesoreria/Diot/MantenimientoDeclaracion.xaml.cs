/*
 * Silverlight page for maintaining one month's DIOT records. It loads the records for the chosen
 * company and process month from "Tesoreria/CargarMovimientosDiotMes", shows them in a grid with
 * totals, and lets the user act on them. The user can toggle a row's applied state, alone or for
 * every listed row, change a row's applied date, edit a row in a popup, mark a row not used, or
 * reassign the provider of all listed rows. Every server action sets the busy indicator right
 * after sending and clears it in its response, and each successful change calls
 * CargarMovimientosDiotMes to refresh the grid and totals. Defaults are set once: the Loaded
 * handler subscribes to the parent page's FormComplete, which fills in the company and month.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Controls;
using System.Windows;
using VelleLio.Silverlight.Base;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Catalogos;
using SuperADMINISTRADOR.UI.Tesoreria.CajaChica;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using System.Windows.Media;
using VelleLio.SuperSCCP;
using VelleLio.Silverlight.Controls.Catalogos_Balanzas;
using VelleLio.Silverlight.Controls.ComboCuentaConLetras;
using VelleLio.Silverlight.Controls.Catalogos.Empresa_sucursal;
using VelleLio.SuperCALCULADORA;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Tesoreria.Diot
{
    public partial class MantenimientoDeclaración : PaginaBase
    {
        /// <summary>
        /// Blocks a second edit popup while one is open; it is cleared when that popup's
        /// CerroVentana fires.
        /// </summary>
        bool abrioPantalla = false;
        /// <summary>
        /// Blocks further MarcarNoUsado requests until the pending request's response arrives.
        /// </summary>
        bool marcandoUsado = false;
        /// <summary>
        /// Makes the Loaded setup run once, even if Loaded is raised again.
        /// </summary>
        bool _loaded;
        Home.Principal _principal;
        /// <summary>
        /// Filled from the pipe-separated reply of VerificarComparteCatalogos.
        /// </summary>
        private int _idEmpresaObtieneCatalogo;
        private int _idSucursalObtieneCatalogo;


        /// <summary>
        /// Stores the principal it is given because VerificarComparteCatalogos reads the sucursal
        /// from it. Other members resolve Principal through the parent lookup instead. The grid
        /// events, buttons and links are wired here; defaults are applied later, in FormComplete.
        /// </summary>
        public MantenimientoDeclaración(SuperADMINISTRADOR.UI.Home.Principal principal)
        {
            InitializeComponent();
            _loaded = false;
            _principal = principal;

            Loaded += MantenimientoDeclaración_Loaded;
            // Tells the grid which item type and which list type it holds, so ObtenerListaDatos
            // and FuenteDatos can be cast to ListaDiot.
            gridComprobantes.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.Diot);
            gridComprobantes.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaDiot);
            gridComprobantes.CeldaCheckClic += gridComprobantes_CeldaCheckClic;
            gridComprobantes.ImagenCeldaClic += gridComprobantes_ImagenCeldaClic;
            gridComprobantes.HipervinculoCeldaClic += gridComprobantes_HipervinculoCeldaClic;
            cboEmpresa.ElementoSeleccionado += cboEmpresa_ElementoSeleccionado;
            btnBuscar.Boton_Click += btnBuscar_Boton_Click;

            // Acts on every row currently in the grid, not only checked ones. After a Yes answer,
            // MantenimientoDeclaracionProveedorGlobal opens with the current session company and
            // sucursal, and the grid reloads when it raises AceptoProveedor.
            lnkCambiarProveedor.Hipervinculo_onClick += (s, a) =>
            {
                ListaDiot _lista = gridComprobantes.ObtenerListaDatos();
                if (_lista.Count == 0)
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No hay registros para cambiar el Proveedor Global!", VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.NIGUNO);
                }
                else
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(string.Format("¿Desea cambiar el Proveedor a los {0} registro(s)?", _lista.Count.ToString("#,##0")), VelleLio.Silverlight.Controls.enumTipoAlerta.Pregunta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                    {

                        var resp = (VelleLio.Silverlight.Controls.enumTipoBotonAlerta)ss;
                        if (resp == VelleLio.Silverlight.Controls.enumTipoBotonAlerta.Si)
                        {
                            // Joins the row ids with commas; rows with ids 5, 8 and 13 give
                            // "5,8,13".
                            var idsN = string.Join(",", _lista.Select(f => f.Id).ToArray());
                            var cuenta = new MantenimientoDeclaracionProveedorGlobal(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal,idsN);
                            cuenta.AceptoProveedor += (sss, aaa) => { 
                                CargarMovimientosDiotMes();
                            };

                            cuenta.Show();

                        }

                    }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                }

            };

            lnkUsarMesSi.Hipervinculo_onClick += lnkUsarMesSi_Hipervinculo_onClick;
            lnkUsarMesNo.Hipervinculo_onClick += lnkUsarMesNo_Hipervinculo_onClick;
            // Leaving the month field clears the grid and totals, so rows loaded for one month are
            // not acted on with another month's Mes and Anio.
            cfMesAnioProceso.LostFocus += (s, a) =>
            {
                LimpiarParaNuevo();
                txtFiltroProveedor.Foco(100);
            };

            btnExcel.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            // The export file name is "DatosDIOT_" plus the process month as year and two-digit
            // month. Fecha.Value throws if no month is entered.
            btnExcel.MouseLeftButtonUp += (s, a) =>
            {
                gridComprobantes.Exportar(string.Format("DatosDIOT_{0}", cfMesAnioProceso.Fecha.Value.ToString("yyyyMM")));
            };

            // One search helper instance is shared by every key press in the provider filter,
            // which searches the Proveedor entity.
            var sbg = new ServiciosBusquedaGenerica();
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroProveedor, true); };

        }
            
        /// <summary>
        /// Runs its setup only on the first Loaded event.
        /// </summary>
        void MantenimientoDeclaración_Loaded(object sender, RoutedEventArgs e)
        {
            if(!_loaded)
            {
                // Starts the catalog-sharing check with an empty callback; its only effect here is
                // filling the two catalog fields.
                VerificarComparteCatalogos(delegate(object s, EventArgs a)
                {

                });

                // PaginaBase is found by walking up the parents. FormComplete, which clears the
                // busy indicator set below, is subscribed only when a parent page is found.
                if (PaginaBase != null)
                {
                    PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;

                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Eliminar, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Guardar, false);
                    // Specific buttons are hidden first, then every toolbar button is hidden.
                    PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                    
                    PaginaBase.AyudaPagina = "Ayuda07-15-2Tesoreria-MantenimientoDeclaracion.htm";                    
                }
                // Stays busy until FormComplete.
                busy_mantenimiento_diot.IsBusy = true;
                _loaded = true;                
            }            
        }

        /// <summary>
        /// Sets the defaults once the parent form reports it is complete: session company, empty
        /// grid, process month, company from the last entered data, and no invoice-date filter.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_mantenimiento_diot.IsBusy = false;
            cboEmpresa.SelectedId = Principal.DatosConexion.idEmpresa;
            
            LimpiarParaNuevo();

            // Defaults to the first day of the previous month; in January that is December of the
            // previous year.
            if (DateTime.Now.Month == 1) cfMesAnioProceso.Fecha = new DateTime(DateTime.Now.Year - 1, 12, 1);
            else cfMesAnioProceso.Fecha = new DateTime(DateTime.Now.Year, DateTime.Now.Month - 1, 1);

            // The previous-month default is replaced right away by FechaFin of the last date
            // entered in policy capture.
            var _datos = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(Principal);
            cfMesAnioProceso.Fecha = _datos.FechaFin;


            // The stored company is a numeric key matched against each item's ClaveNumero, and the
            // matching item's Id is selected. An empty or non-numeric value keeps the session
            // company chosen above.
            if (!string.IsNullOrEmpty(_datos.Empresa))
            {
                int _idEmp = 0;
                if (int.TryParse(_datos.Empresa, out _idEmp))
                {
                    foreach (var emp in cboEmpresa.ListaItems)
                    {
                        if (emp.ClaveNumero == _idEmp) cboEmpresa.SelectedId = emp.Id;
                    }
                }
            }


            // Clears the invoice-date filter that CargarMovimientosDiotMes adds to the where
            // clause.
            cboFechafactura.Fecha = null;

        }

        /// <summary>
        /// Resolved again on every access by searching the ancestors for a PaginaBase.
        /// </summary>
        PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            // Resolved on every access, like PaginaBase.
            get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, ""); }
        }

        /// <summary>
        /// The "No" link sends noAplicado = false for every listed row.
        /// </summary>
        void lnkUsarMesNo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            CambiarEstadoVarios(false);
        }

        /// <summary>
        /// The "Yes" link sends noAplicado = true for every listed row.
        /// </summary>
        void lnkUsarMesSi_Hipervinculo_onClick(object sender, EventArgs e)
        {
            CambiarEstadoVarios(true);
        }

        /// <summary>
        /// Asks for confirmation with the row count formatted with thousands separators, so 1234
        /// reads "1,234". On Yes, it sends every listed row id together with the given flag.
        /// </summary>
        void CambiarEstadoVarios(bool _si = false)
        {
            ListaDiot _lista = gridComprobantes.ObtenerListaDatos();
            if (_lista.Count == 0)
            {
                CajaAlerta.Mostrar("No hay registros para cambiar el estado!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.NIGUNO);
            }
            else
            {
                CajaAlerta.Mostrar(string.Format("¿Desea cambiar el estado a {0} registros?", _lista.Count.ToString("#,##0")), enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                {
                    var resp = (enumTipoBotonAlerta)s;
                    if (resp == enumTipoBotonAlerta.Si)
                    {
                        var idsN = string.Join(",", _lista.Select(f => f.Id).ToArray());
                        CambiarEstadoMovimientoDiotVarios(idsN, _si);

                    }

                }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
            }
        }

        /// <summary>
        /// Sends the comma-joined ids with the process month and year. The grid reloads only when
        /// the server reports success; otherwise the busy indicator is cleared and the grid is left
        /// as it was.
        /// </summary>
        void CambiarEstadoMovimientoDiotVarios(string ids, bool noAplicado)
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/CambiarEstadoMovimientoDiotVarios",
                Params = new Dictionary<string, object>
                    {                        
                        {"ids",ids},
                        {"mes", cfMesAnioProceso.Mes},
                        {"anio", cfMesAnioProceso.Anio},
                        {"noAplicado",noAplicado}
                    },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_mantenimiento_diot.IsBusy = false;
                    var _resp = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if(_resp.success)
                    {
                        CargarMovimientosDiotMes();
                    }
                }
            }.Request();
            busy_mantenimiento_diot.IsBusy = true;
        }

        /// <summary>
        /// The sender is an object array holding the 1-based row and the column. Column 11 asks to
        /// toggle the row's state and sends the row's current NoAplicado value. Column 12 opens the
        /// applied-date popup.
        /// </summary>
        void gridComprobantes_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            int _numRenglon = (int)(((object[])sender)[0]);
            int _numColumna = (int)(((object[])sender)[1]);
            // The grid row numbers are 1-based, so the data item is at _numRenglon - 1.
            if (_numColumna == 11)
            {
                string _mensaje = "¿Desea cambiar el estado del movimiento?";
                CajaAlerta.Mostrar(_mensaje, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (ss, ee) =>
                {
                    if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                    {
                        new AjaxRequest
                        {
                            Uri = "Tesoreria/CambiarEstadoMovimientoDiot",
                            Params = new Dictionary<string, object>
                            {
                                {"idDiot",((ListaDiot)gridComprobantes.FuenteDatos)[_numRenglon - 1].Id},
                                {"mes", cfMesAnioProceso.Mes},
                                {"anio", cfMesAnioProceso.Anio},
                                {"noAplicado",((ListaDiot)gridComprobantes.FuenteDatos)[_numRenglon - 1].NoAplicado}
                            },
                            AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                            {
                                busy_mantenimiento_diot.IsBusy = false;
                                var _resp = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                if(_resp.success)
                                {
                                    CargarMovimientosDiotMes();
                                }
                            }
                        }.Request();
                        busy_mantenimiento_diot.IsBusy = true;
                    }
                });
            }

            if (_numColumna == 12)
            {
                // The popup gets the row's item and its 0-based index.
                var _popup = new PopupFechaModRegDiot(((ListaDiot)gridComprobantes.FuenteDatos)[_numRenglon - 1], _numRenglon - 1);

                _popup.CerroVentana += (ss, aa) =>
                {
                    // On acceptance the popup returns "True" plus a string "date|index", for
                    // example "<fecha>|4", which updates item 4 of the list. The date is parsed
                    // with DateTime.Parse under the current culture.
                    if ((((object[])ss)[0]).ToString() == "True" && ((object[])ss).Length > 1)
                    {
                        var _dv = ((ListaDiot)gridComprobantes.FuenteDatos)[int.Parse((((object[])ss)[1]).ToString().Split('|')[1])];
                        _dv.FechaAplicado = DateTime.Parse((((object[])ss)[1]).ToString().Split('|')[0]);

                        // Selects the row so ObtenerControlColumna returns that row's column-12
                        // label, then sets its text to the new date.
                        gridComprobantes.SeleccionarRenglon(_numRenglon, false, false, false, false, true, false);
                        ((Etiqueta)gridComprobantes.ObtenerControlColumna(_numColumna)).Text = (((object[])ss)[1]).ToString().Split('|')[0];
                        // Assigning the same source again makes the grid redraw with the updated
                        // item.
                        gridComprobantes.FuenteDatos = gridComprobantes.FuenteDatos;
                    }
                };
                _popup.Show();
            }
        }

        /// <summary>
        /// Any check click marks the toolbar as modified.
        /// </summary>
        void gridComprobantes_CeldaCheckClic(object sender, EventArgs e)
        {
            var numRenglon = (int)(((object[])sender)[0]);
            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
        }

        /// <summary>
        /// Column 0 is the not-used image and column 8 opens the edit popup. Other columns do
        /// nothing.
        /// </summary>
        void gridComprobantes_ImagenCeldaClic(object sender, EventArgs e)
        {
            int _numRenglon = (int)(((object[])sender)[0]);
            int _numColumna = (int)(((object[])sender)[1]);
            switch (_numColumna)
            {
                case 0:
                    MarcarNoUsado(_numRenglon);
                    break; 
                case 8:
                    // abrioPantalla prevents a second popup while one is open. On close, the grid
                    // reloads only if the first returned value parses as true, and focus goes back
                    // to the month field.
                    if (!abrioPantalla)
                    {
                        abrioPantalla = true;
                        var _diot = ((ListaDiot)gridComprobantes.FuenteDatos)[_numRenglon - 1];
                        var _popup = new PopupEdicionMantenimientoDeclaracion(_diot);
                        _popup.CerroVentana += (s, a) =>
                        {
                            abrioPantalla = false;
                            if (bool.Parse(((object[])s)[0].ToString()))
                            {
                                CargarMovimientosDiotMes();
                            }
                            cfMesAnioProceso.Focus();
                        };
                        _popup.Show();
                    }
                    break;
            }
        }

        /// <summary>
        /// The sender is an object array with the 1-based row, the column, and the TextBlock at
        /// position 3. The weight is reset to normal on every draw. Column 9 turns red when the
        /// row's FechaVence is set and earlier than the current time.
        /// </summary>
        void gridComprobantes_AntesDibujarCelda(object sender, EventArgs e)
        {
            int _numRenglon = (int)(((object[])sender)[0]) - 1;
            int _numColumna = (int)(((object[])sender)[1]);
            TextBlock _txtB = (TextBlock)((object[])(sender))[3];
            _txtB.FontWeight = FontWeights.Normal;
            if (_numColumna == 9)
            {
                if (gridComprobantes.ObtenerListaDatos().Count > 0)
                {
                    if ((gridComprobantes.ObtenerListaDatos())[_numRenglon].FechaVence != null)
                    {
                        if ((gridComprobantes.ObtenerListaDatos())[_numRenglon].FechaVence < DateTime.Now)
                        {
                            _txtB.Foreground = new SolidColorBrush(Colors.Red);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Changing the company discards the previous company's rows and totals.
        /// </summary>
        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            LimpiarParaNuevo();
            cfMesAnioProceso.Focus();
        }

        /// <summary>
        /// Empties the grid and resets the count and all five totals to zero.
        /// </summary>
        private void LimpiarParaNuevo()
        {
            gridComprobantes.FuenteDatos = new ListaDiot();
            txtNoRegistros.Text = "0";
            txtTotalImporte.Text = "0.00";
            txtTotalIVA.Text = "0.00";
            txtTotalIVARetenido.Text = "0.00";
            txtTotalIVABonificacion.Text = "0.00";
            txtTotalIVAConBonificacion.Text = "0.00";
        }
        
        void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            CargarMovimientosDiotMes();
        }

        /// <summary>
        /// Builds a where clause from the six filter controls through ObtenerFiltros. It then adds
        /// the invoice year and month when cboFechafactura has a date, and a positive-retained-IVA
        /// condition when the checkbox is checked. The clause is sent with the company and process
        /// month. Without a process month it only shows an alert.
        /// </summary>
        public void CargarMovimientosDiotMes()
        {
            if (cfMesAnioProceso.Fecha != null)
            {
                var _controles = new List<object>();
                var _where = string.Empty;
                var _order = string.Empty;

                _controles.Add(txtFiltroProveedor);
                _controles.Add(txtFiltroFactura);
                _controles.Add(txtFiltroImporte);
                _controles.Add(cfFecha);
                _controles.Add(txtTipoPoliza);
                _controles.Add(txtPoliza);

                var _generica = new ServiciosImpresionGenerica();
                _generica.ObtenerFiltros(out _where, out _order, "", "", "", _controles, true, "", "", false, 0, "", false, false, false);

                // The appended text is a SQL fragment on the d.fecha column, built from the
                // control's year and month.
                if (cboFechafactura.Fecha != null) _where += string.Format(" and YEAR(d.fecha)={0} and MONTH(d.fecha)={1} ", cboFechafactura.Anio, cboFechafactura.Mes);

                if(chkIVARetenido.IsChecked == true)
                    _where += " and isnull(d.ivaRetenido,0)>0 ";

                new AjaxRequest
                {
                    Uri = "Tesoreria/CargarMovimientosDiotMes",
                    Params = new Dictionary<string, object>
                    {
                        {"idEmpresa",cboEmpresa.SelectedId},
                        {"mes", cfMesAnioProceso.Mes},
                        {"anio", cfMesAnioProceso.Anio},
                        {"where", _where}
                    },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy_mantenimiento_diot.IsBusy = false;
                        var _resp = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        // Clears the grid on every response, so a failed load leaves an empty grid
                        // with zero totals.
                        LimpiarParaNuevo();
                        if (_resp.success)
                        {
                            // The success message carries the ListaDiot as Base64-encoded JSON.
                            var _diot = (ListaDiot)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaDiot), EncryptionHelper.Base64Decode(_resp.message));
                            var sumaTotal = _diot.Sum(P => P.IvaGrabado);
                            var sumaBonificacion = _diot.Sum(P => P.IvaBonificacion);
                            var sumaTotalporDefecto = new decimal();
                            // The net IVA is total IVA minus the bonus; 1,600.00 of IvaGrabado and
                            // 200.00 of IvaBonificacion give 1,400.00.
                            sumaTotalporDefecto = sumaTotal - sumaBonificacion;

                            txtNoRegistros.Text = _diot.Count.ToString();
                            txtTotalImporte.Text = _diot.Sum(P => P.SubTotal).ToString("#,##0.00");
                            txtTotalIVA.Text = sumaTotal.ToString("#,##0.00");
                            txtTotalIVARetenido.Text = _diot.Sum(P => P.IvaRetenido).ToString("#,##0.00");
                            txtTotalIVABonificacion.Text = sumaBonificacion.ToString("#,##0.00");
                            txtTotalIVAConBonificacion.Text = sumaTotalporDefecto.ToString("#,##0.00");

                            

                            // An empty result keeps the cleared grid and shows which month and
                            // year had no records, then moves focus to the company combo.
                            if (_diot.Count > 0) gridComprobantes.FuenteDatos = _diot;
                            else
                            {
                                CajaAlerta.Mostrar("No se encontraron registros generados para la DIOT en el Mes " + cfMesAnioProceso.Mes.ToString() + " del año " + cfMesAnioProceso.Anio.ToString(), VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.NIGUNO, (ss, ee) =>
                                {
                                    cboEmpresa.Foco(1); 
                                });
                            }
                        }
                    }
                }.Request();
                busy_mantenimiento_diot.IsBusy = true;
            }
            else
            {
                // Without a process month nothing is requested; focus returns to the month field
                // after the alert.
                CajaAlerta.Mostrar("Debe capturar el Año y Mes del Proceso.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.NIGUNO, (ss, aa) =>
                {
                    cfMesAnioProceso.Focus();
                });
            }
        }

        void linkEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the "Empresas" screen through the principal.
            Principal.AbrirPantalla("Empresas");
        }

        /// <summary>
        /// Sends the whole row serialized as JSON with the process month and year. The flag is
        /// released and the grid reloaded whenever any response arrives, whatever its content.
        /// </summary>
        void MarcarNoUsado(int _numRenglon)
        {
            if (!marcandoUsado)
            {
                marcandoUsado = true;

                var _diot = ((ListaDiot)gridComprobantes.FuenteDatos)[_numRenglon - 1];
                new AjaxRequest
                {
                    Uri = "Tesoreria/MarcarNoUsado",
                    Params = new Dictionary<string, object>
                    {
                        {"diot",VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_diot)},
                        {"mes",cfMesAnioProceso.Mes},
                        {"anio", cfMesAnioProceso.Anio}
                    },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        marcandoUsado = false;
                        CargarMovimientosDiotMes();
                        var _result = a.Result;
                        string.IsNullOrEmpty(_result);
                    }
                }.Request();
            }
        }

        /// <summary>
        /// The sender is the pressed Key. Space toggles the check named "chk_{selected index}_0"
        /// and copies its state to Seleccionado of the matching item at index - 1.
        /// </summary>
        void gridComprobantes_GridKeydown(object sender, EventArgs e)
        {
            if (((Key)sender).Equals(Key.Space))
            {
                var miCheck = (CajaCheck)(this.gridComprobantes.FindName(string.Format("chk_{0}_0", gridComprobantes.IndiceSeleccionado.ToString())));
                if (miCheck != null)
                {
                    miCheck.IsChecked = !miCheck.IsChecked;
                    ((ListaDiot)gridComprobantes.FuenteDatos)[gridComprobantes.IndiceSeleccionado - 1].Seleccionado = miCheck.IsChecked;        
                }
            }
        }

        /// <summary>
        /// Asks the server for the company and sucursal whose catalogs this sucursal uses. The
        /// reply is two pipe-separated integers, for example "3|7". Int32.Parse throws on a
        /// non-numeric part. The optional callback runs only after both fields are stored.
        /// </summary>
        void VerificarComparteCatalogos(EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Configuracion/VerificarComparteCatalogos",
                Params = new Dictionary<string, object>
                {                        
                    {"idSucursal",_principal.DatosConexion.idSucursal}
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    string[] _res = a.Result.Split('|');

                    _idEmpresaObtieneCatalogo = Int32.Parse(_res[0]);
                    _idSucursalObtieneCatalogo = Int32.Parse(_res[1]);

                    if (callback != null)
                        callback(null, new EventArgs());
                }
            }.Request();
        }
    }
}
