/*
 * A popup that builds treasury movements from client cash payments. The user picks a company and
 * branches, then a treasury account in controlNivel, then a date range. Choosing an account loads
 * the cash movements already recorded for it into gridDetalle, where they can be deleted.
 * btnBuscar loads the client cash payments in the range into gridMovimientos, where checkboxes
 * choose which ones to include. GeneraMovimiento checks the inputs and asks for confirmation, then
 * sends the selected payment ids and their summed amount to the server. The _generando flag blocks
 * a second generation while one is still pending.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.UI.Catalagos;
using C1.Silverlight.Cells;
using System.Windows.Controls.DataVisualization.Charting;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Controls.DataVisualization.Charting.Primitives;
using VelleLio.Silverlight.Controls.EditorHTML;
using VelleLio.Silverlight.Controls.MonthPicker;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupGeneraMovimientoTesoreriaEfectivo : VelleLio.Silverlight.Controls.Popup
    {

        #region Variables
        /// <summary>
        /// True until the first branch reload finishes, so that only the initial load preselects
        /// the branch passed to the constructor.
        /// </summary>
        private bool cargando = true;
        private bool _iniciando = true;
        /// <summary>
        /// Company and branch passed by the caller, applied as the initial selection once the
        /// form's requests complete.
        /// </summary>
        int IdEmpresa;
        int IdSucursal;
        /// <summary>
        /// Set while a generation request is pending; GeneraMovimiento does nothing while it is
        /// true, and every request response here clears it.
        /// </summary>
        private bool _generando = false;
        /// <summary>
        /// Details of the account chosen in controlNivel, filled from the server when the selection
        /// changes; only its Nombre is shown.
        /// </summary>
        private CuentaTesoreriaNivel _cuentaTesNiv;
        #endregion

        #region Constructor

        public PopupGeneraMovimientoTesoreriaEfectivo(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            IdEmpresa = idEmpresa;
            IdSucursal = idSucursal;
            // Automatic loading is switched off, so the account tree is built through
            // ReiniciarNivel, which sets the company/branch filter first.
            controlNivel.AutoCargar = false;
            Loaded += PopupConfiguracionPoliza_Loaded;
        }

        #endregion

        #region Metodos

        private void PopupConfiguracionPoliza_Loaded(object sender, RoutedEventArgs e)
        {
           
            // Handlers are attached on Loaded rather than in the constructor; a company change
            // reloads both branch combos, and a destination-branch change rebuilds the account
            // tree for that branch.
            btnAceptar.Boton_Click += (s, a) => GeneraMovimiento();
            ctrlFechaInicio.Fecha = DateTime.Now;
            ctrlFechaFin.Fecha = DateTime.Now;
            ctrlFecha.Fecha = DateTime.Now;
            cboEmpresas.ElementoSeleccionado += (s, a) => RecargarSucursal(false, true);

            cboSucursalDestino.ElementoSeleccionado += (s, a) => ReiniciarNivel(cboEmpresas.SelectedId, cboSucursalDestino.SelectedId);
            // Initial selection waits for the base popup's pending requests, because the combos
            // need their data before SelectedId can apply.
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            // Declares the row and list entity types each grid captures: gridDetalle holds
            // existing treasury cash movements, gridMovimientos the client cash payments to choose
            // from.
            gridDetalle.TipoEntidadCaptura = typeof(MovimientoEfectivoTesoreria);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaMovimientoEfectivoTesoreria);
            
            gridDetalle.ImagenCeldaClic += new EventHandler(gridDetalle_ImagenCeldaClic);

            gridMovimientos.TipoEntidadCaptura = typeof(MovimientosEfectivoCliente);
            gridMovimientos.TipoEntidadCapturaLista = typeof(ListaMovimientosEfectivoCliente);

            gridMovimientos.CeldaCheckClic += new EventHandler(gridMovimientos_CeldaCheckClic);

            controlNivel.ElementoSeleccionado += new EventHandler(controlNivel_ElementoSeleccionado);
            controlNivel.PerdioFocoUltimoNivel += new EventHandler(controlNivel_PerdioFocoUltimoNivel);
            btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);
            chkTodos.Click += chkTodos_Click;
            // The help page is set only when the hosting PopupBase exists.
            if (PopupBase != null)
            {
                PopupBase.AyudaPagina = "Ayuda07-08Tesoreria-GenerarMovTesoreriaEfectivos.htm";
            }
        }

        void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
        {
            // The sender is an object array holding the clicked row and column indexes, in that
            // order.
            var objCeldaCrea = (object[])sender;
            int row = (int)objCeldaCrea[0];
            int columna = (int)objCeldaCrea[1];

            // Only the image in column 0 triggers deletion; clicks on other columns are ignored.
            if (columna == 0)
            {
                string msg = "¿Está seguro de eliminar el registro?";
                enumTipoAlerta TipoAlerta = enumTipoAlerta.ERROR;
                enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.YESNO;
                CajaAlerta.Mostrar(msg, TipoAlerta, secuencia, (s, a) =>
                {
                    // The callback's first argument is the button pressed; the record is deleted
                    // only on Yes.
                    if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.SI))
                    {
                       EliminarEfectivo(row);
                    }
                }); 
            }
        }

        private void EliminarEfectivo(int row)
        {
            busy_movi_tesoreria_efect.IsBusy = true;
            // The grid's row index is one ahead of the data list, so row 1 maps to list element 0;
            // only the Id goes to the server.
            long id = ((MovimientoEfectivoTesoreria)gridDetalle.ObtenerListaDatos()[row - 1]).Id;
            AjaxRequest req = new AjaxRequest
            {
                Uri = "Tesoreria/EliminarEfectivo",
                Params = new Dictionary<string, object>
                                              {
                                                   {"id", id}
                                              },
                AjaxResponse = (s, a) =>
                {
                    busy_movi_tesoreria_efect.IsBusy = false;
                    // The busy indicator is cleared before parsing so it stops even when the parse
                    // fails. On success gridDetalle is reloaded from the server instead of
                    // removing the row locally.
                    ServerResult serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (serverResult.success)
                    {
                        ConsultarMovimientosEfectivos();
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se pudo borrar el Movimiento, verifique.", enumTipoAlerta.WARNING, enumTipoSecuenciaBotones.OK);
                    }
                }
            };
            req.Request();
        }

        private void controlNivel_PerdioFocoUltimoNivel(object sender, EventArgs e)
        {
            busy_movi_tesoreria_efect.IsBusy = true;
            // The busy indicator covers a 700 ms one-shot delay, after which focus moves to the
            // application date and the indicator is cleared.
            Tools.TimerUnaSolaVez(700, (aa, ss) =>
            {
                ctrlFecha.Foco();
                busy_movi_tesoreria_efect.IsBusy = false;
            });
        }

        void gridMovimientos_CeldaCheckClic(object sender, EventArgs e)
        {
            // The third element of the sender array is the checkbox that was clicked.
            var args = (object[])sender;
            var check = (CajaCheck)args[2];
            // Unchecking any single row clears the "select all" box. Checking a row does not set
            // it back.
            if (!check.IsChecked)
            {
                this.chkTodos.IsChecked = false;
            }
            this.SeleccionarDetalle(this.chkTodos.IsChecked, false);
            
        }

        private void chkTodos_Click(object sender, EventArgs e)
        {
            
            this.SeleccionarDetalle(this.chkTodos.IsChecked);
        }

        private void SeleccionarDetalle(bool seleccionar, bool todos = true)
        {
           
            decimal sel = 0;
            ListaMovimientosEfectivoCliente list = gridMovimientos.ObtenerListaDatos();
            foreach (MovimientosEfectivoCliente m in list)
            {
                if (todos)
                    m.Seleccionado = seleccionar;

                if (m.Seleccionado)
                sel += m.Importe;
            }
            
            gridMovimientos.FuenteDatos = list;
            // "#,##0.00" adds thousands separators and two decimals, so 1234.5 shows as
            // "1,234.50".
            lblValSeleccionado.Text = sel.ToString("#,##0.00");
        }

        private void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            ObtenerMovimientosEfectivo();
        }

        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Rebuilds the account tree for the source branch when this handler is attached to
            // that combo.
            ReiniciarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId);
        }

        /// <summary>
        /// Asks the server for the selected account's details. The response body is Base64-encoded
        /// JSON, so it is decoded before being converted to CuentaTesoreriaNivel.
        /// </summary>
        private void controlNivelOrigenDatos()
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerBancoDeCuentaSeleccionada",
                Params = new Dictionary<string, object>
                {
                    {"idCuenta", this.controlNivel.ObtenerIdSeleccionado(true)},
                },
                AjaxResponse = (s, a) =>
                {
                    _cuentaTesNiv =
                        (CuentaTesoreriaNivel)
                        JsonManager.ConvertJsonToObject(typeof(CuentaTesoreriaNivel), EncryptionHelper.Base64Decode(a.Result));
                    etqNombreCuenta.Text = _cuentaTesNiv.Nombre;
                    
                }
            }.Request();
        }

        private void controlNivel_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Two independent requests start here: the existing cash movements for gridDetalle and
            // the account name. Their responses may arrive in either order.
            ConsultarMovimientosEfectivos();
            controlNivelOrigenDatos();
            
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Applies the constructor's company, reloads its branches and starts gridDetalle with
            // an empty list.
            cboEmpresas.SelectedId = IdEmpresa;
            this.RecargarSucursal(true);
            gridDetalle.FuenteDatos = new ListaMovimientoEfectivoTesoreria();
        }

       
        /// <summary>
        /// Validation order is account, then start date, then end date; the first missing value
        /// shows an error and moves focus to that control. Dates go to the server as year/month/day
        /// with zero-padded month and day.
        /// </summary>
        public void ObtenerMovimientosEfectivo()
        {
            if (controlNivel.ObtenerIdSeleccionado(true) != 0)
            { 
                if (!string.IsNullOrEmpty(ctrlFechaInicio.Text))
                {
                    if (!string.IsNullOrEmpty(ctrlFechaFin.Text))
                    {
                        busy_movi_tesoreria_efect.IsBusy = true;
                        var request = new AjaxRequest
                        {
                            Uri = "Tesoreria/ObtenerMovimientosEfectivo",
                            Params = new Dictionary<string, object>
                                              {
                                                   {"IdEmpresa", cboEmpresas.SelectedId},
                                                   {"IdSucursal", cboSucursales.SelectedId},
                                                   {"FechaInicio", this.ctrlFechaInicio.Fecha.Value.ToString("yyyy/MM/dd")},
                                                   {"FechaFin", this.ctrlFechaFin.Fecha.Value.ToString("yyyy/MM/dd")},
                                                   {"Fecha",  this.ctrlFecha.Fecha.Value.ToString("yyyy/MM/dd")},
                                                   {"idCuenta",  this.controlNivel.ObtenerIdSeleccionado(true).ToString() }
                                              },
                            AjaxResponse = (s, a) =>
                            {
                                _generando = false;
                                busy_movi_tesoreria_efect.IsBusy = false;
                                ServerResult serverResult = (ServerResult)
                                  JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);


                                // The list is carried in serverResult.message as Base64-encoded
                                // JSON, so it must be decoded before it is deserialized.
                                ListaMovimientosEfectivoCliente ListaMovimientoTesoreria = (ListaMovimientosEfectivoCliente)
                               JsonManager.ConvertJsonToObject(typeof(ListaMovimientosEfectivoCliente), EncryptionHelper.Base64Decode(serverResult.message));

                                this.gridMovimientos.FuenteDatos = ListaMovimientoTesoreria;
                                // The totals come from each row's Seleccionado flag as the server
                                // returned it. Checking "select all" here does not itself change
                                // the rows.
                                this.chkTodos.IsChecked = true;
                                sumarSeleccionado();
                                chkTodos.Foco();
                            }
                        }; request.Request(); 
                        
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe seleccionar la Fecha Fin.",
                                           enumTipoAlerta.ERROR, enumTipoSecuenciaBotones.OK, (aa, ss) =>
                                           {
                                               ctrlFechaFin.Foco();
                                           });
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar la Fecha de inicio.",
                        enumTipoAlerta.ERROR, enumTipoSecuenciaBotones.OK, (aa, ss) =>
                                           {
                                               ctrlFechaInicio.Foco();
                                           });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar una cuenta de Tesorería.",
                    enumTipoAlerta.ERROR, enumTipoSecuenciaBotones.OK, (aa, ss) =>
                                       {
                                           controlNivel.Foco();
                                       });
            }
        }

        /// <summary>
        /// Unlike SeleccionarDetalle, this also computes the total of all rows and does not rebind
        /// the grid. Example: rows of 100 (selected) and 40 give selected "100.00" and total
        /// "140.00".
        /// </summary>
        private void sumarSeleccionado()
        {
            decimal sel = 0;
            decimal totales = 0;
            ListaMovimientosEfectivoCliente list = gridMovimientos.ObtenerListaDatos();
            foreach (MovimientosEfectivoCliente m in list)
            {
                if (m.Seleccionado)
                    sel += m.Importe;
                
                totales += m.Importe;
            }

            lblValSeleccionado.Text = sel.ToString("#,##0.00");
            lblTotales.Text = totales.ToString("#,##0.00");
        }

        /// <summary>
        /// Loads the movements already recorded for the chosen account, company and source branch
        /// into gridDetalle. Like the search, the list arrives as Base64-encoded JSON inside
        /// serverResult.message.
        /// </summary>
        public void ConsultarMovimientosEfectivos()
        {
           busy_movi_tesoreria_efect.IsBusy = true;
           AjaxRequest request = new AjaxRequest
            {
                Uri = "Tesoreria/ConsultarMovimientosEfectivos",
                Params = new Dictionary<string, object>
                                              {
                                                   {"IdEmpresa", cboEmpresas.SelectedId},
                                                   {"IdSucursal", cboSucursales.SelectedId},
                                                   {"idCuenta",  this.controlNivel.ObtenerIdSeleccionado(true).ToString()}
                                              },
                                AjaxResponse = (s, a) =>
                                {
                                    _generando = false;
                                    busy_movi_tesoreria_efect.IsBusy = false;
                                    ServerResult serverResult = (ServerResult)
                                      JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);


                                    ListaMovimientoEfectivoTesoreria ListaEfectivoTesoreria = (ListaMovimientoEfectivoTesoreria)
                                   JsonManager.ConvertJsonToObject(typeof(ListaMovimientoEfectivoTesoreria), EncryptionHelper.Base64Decode(serverResult.message));

                                    gridDetalle.FuenteDatos = ListaEfectivoTesoreria;
                                }
                            };

            request.Request();
        }

        /// <summary>
        /// Runs only when no generation is pending. It checks company, source branch, account,
        /// application date, start date and end date in that order; the first one missing gets an
        /// error and focus. A 0 id counts as unselected. Once all are present, the user confirms a
        /// message quoting the two dates in short date format; Yes starts generation and No returns
        /// focus to the account.
        /// </summary>
        public void GeneraMovimiento()
        {
            if(!_generando)
            {
                if (cboEmpresas.SelectedId != 0)
                {
                    if (cboSucursales.SelectedId != 0)
                    {
                        if (controlNivel.ObtenerIdSeleccionado(true) != 0)
                        {
                            // Date fields are checked through their text being empty, while the
                            // values sent later come from Fecha.Value.
                            if (ctrlFecha.Text != "")
                            {
                                if (ctrlFechaInicio.Text != "")
                                {
                                    if (ctrlFechaFin.Text != "")
                                    {

                                        string msg = "Se generará un movimiento de Tesorería de los pagos de efectivos pagados entre las fechas " + ctrlFechaInicio.Fecha.Value.ToShortDateString() + 
                                                 " y " + ctrlFechaFin.Fecha.Value.ToShortDateString() + ". ¿Desea generarlo?";
                                        
                                        enumTipoAlerta TipoAlerta = enumTipoAlerta.CONFIRM;
                                        enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.YESNO;
                                        CajaAlerta.Mostrar(msg, TipoAlerta, secuencia, (aa, ss) =>
                                        {
                                            if (((enumTipoBotonAlerta)aa).Equals(enumTipoBotonAlerta.SI))
                                            { 
                                            
                                                GenerarMovimientoTesoreriaEfectivos();
                                            }
                                            else
                                            {
                                                controlNivel.Foco();
                                            }
                                        });
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar("Debe seleccionar la Fecha fin de los pagos en efectivos capturados.",
                                            enumTipoAlerta.ERROR, enumTipoSecuenciaBotones.OK, (ee, ss) =>
                                            {
                                                ctrlFechaFin.Foco();
                                            });
                                    }
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("Debe seleccionar la Fecha inicio de los pagos en efectivos capturados.",
                                        enumTipoAlerta.ERROR, enumTipoSecuenciaBotones.OK, (ee, ss) =>
                                        {
                                            ctrlFechaInicio.Foco();
                                        });
                                }
                            }
                            else
                            { 
                                CajaAlerta.Mostrar("Debe seleccionar la Fecha de aplicación.",
                                    enumTipoAlerta.ERROR, enumTipoSecuenciaBotones.OK, (ee, ss) =>
                                    {
                                        ctrlFecha.Foco();
                                    });
                            }
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Debe seleccionar el Banco.",
                                enumTipoAlerta.ERROR, enumTipoSecuenciaBotones.OK, (ee, ss) =>
                                {
                                    controlNivel.Foco();
                                });
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe seleccionar la Sucursal.",
                            enumTipoAlerta.ERROR, enumTipoSecuenciaBotones.OK, (ee, ss) =>
                            {
                                cboSucursales.Foco();
                            });

                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar la Empresa.",
                       enumTipoAlerta.ERROR, enumTipoSecuenciaBotones.OK, (ee, ss) =>
                       {
                           cboEmpresas.Foco();
                       });
                }
            }
        }

        /// <summary>
        /// The flag and busy indicator are set before the list is read, so a repeated Accept cannot
        /// start a second request.
        /// </summary>
        private void GenerarMovimientoTesoreriaEfectivos()
        {
            _generando = true;
            busy_movi_tesoreria_efect.IsBusy = true;
            ListaMovimientosEfectivoCliente list = this.gridMovimientos.ObtenerListaDatos();

            decimal importe;
            importe = 0;
            string IdsMCxcD = "";
            // Only rows marked Seleccionado count: their amounts are summed and their IdCxcd
            // values joined with a trailing comma.
            foreach (MovimientosEfectivoCliente m in list)
            {
                if(m.Seleccionado)
                {
                    importe += m.Importe;
                    IdsMCxcD += m.IdCxcd + ",";
                }
            }

            // The check is on the summed amount, not on the number of rows, so selected rows that
            // total 0 or less also end in the "nothing selected" error.
            if(importe > 0)
            {
                // Drops the final comma: ids 12 and 15 build "12,15," and are sent as "12,15".
                // With importe above zero at least one id was added, so the string is never empty
                // here.
                IdsMCxcD = IdsMCxcD.Substring(0,IdsMCxcD.Length - 1);
                AjaxRequest request = new AjaxRequest
                {
                    Uri = "Tesoreria/GenerarMovimientoTesoreriaEfectivo",
                    Params = new Dictionary<string, object>
                                                  {
                                                       {"IdEmpresa", cboEmpresas.SelectedId},
                                                       {"IdSucursal", cboSucursalDestino.SelectedId},
                                                       {"FechaInicio", this.ctrlFechaInicio.Fecha.Value.ToString("yyyy/MM/dd")},
                                                       {"FechaFin", this.ctrlFechaFin.Fecha.Value.ToString("yyyy/MM/dd")},
                                                       {"Fecha",  this.ctrlFecha.Fecha.Value.ToString("yyyy/MM/dd")},
                                                       {"idCuenta",  this.controlNivel.ObtenerIdSeleccionado(true).ToString()},
                                                       {"Importe",  importe},
                                                       {"IdsMCXCD", IdsMCxcD}
                                                  },
                                   AjaxResponse = (s, a) =>
                                   {
                                       _generando = false;
                                       busy_movi_tesoreria_efect.IsBusy = false;

                                        ServerResult serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                                       if (serverResult.success)
                                       {
                                           // On success the server's own message is shown, and
                                           // after OK the payment search runs again with the same
                                           // filters to refresh gridMovimientos.
                                           CajaAlerta.Mostrar(serverResult.message, enumTipoAlerta.SUCCESS, enumTipoSecuenciaBotones.OK, (ss, aa) =>
                                           {
                                               ObtenerMovimientosEfectivo();
                                           });
                                       }
                                       else
                                       {
                                           CajaAlerta.Mostrar("No se Genero el movimiento.", enumTipoAlerta.WARNING, enumTipoSecuenciaBotones.OK);
                                       }
                                   }
                               };

                request.Request();
                
            }
            else
            {
                // The early exit must clear the flag and the busy indicator itself, because no
                // response callback will run.
                _generando = false;
                busy_movi_tesoreria_efect.IsBusy = false;
                CajaAlerta.Mostrar("no se ha seleccionado ningun movimiento para generar el movimiento Efectivo",
                    enumTipoAlerta.ERROR, enumTipoSecuenciaBotones.OK, (aa, ss) =>
                    {
                        ctrlFechaInicio.Foco();
                    });  
            } 
        }

        /// <summary>
        /// Points the account tree at one company and branch and rebuilds it. Example: company 3
        /// and branch 7 give the filter "Empresa.Id=3 and Sucursal.Id=7". Focus moves to the tree
        /// once the rebuild completes.
        /// </summary>
        private void ReiniciarNivel(int idEmpresa, int idSucursal)
        {
            controlNivel.IdEmpresa = idEmpresa;
            controlNivel.IdSucursal = idSucursal;
            controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
            controlNivel.ReiniciarEstructura((ss, aa) => 
            {
                controlNivel.Foco();
            });
        }

        private void RecargarSucursal(bool _iniciando = false, bool selEmp = false)
        {
             // The source combo reloads first, and the destination combo reloads in its callback,
             // so both lists exist before either is selected. Both use the same company filter,
             // e.g. "entidad.Empresa.Id =3".
             this.cboSucursales.Recargar(String.Format("entidad.Empresa.Id ={0}", cboEmpresas.SelectedId), (sss, aaa) =>
                       {
                           this.cboSucursalDestino.Recargar(String.Format("entidad.Empresa.Id ={0}", cboEmpresas.SelectedId), (ss, aa) =>
                           {
                               // On the first load both combos take the constructor's branch.
                               // Later, a company with exactly one branch has it selected
                               // automatically; otherwise the current selections are left as they
                               // are.
                               if (cargando)
                               {
                                   cboSucursales.SelectedId = cboSucursalDestino.SelectedId = IdSucursal;
                               }
                               else if (((ListaConsultaGenerica)cboSucursales.ItemsSource).Count == 1)
                               {
                                   cboSucursales.SelectedId = cboSucursalDestino.SelectedId = ((ListaConsultaGenerica)cboSucursales.ItemsSource)[0].Id;
                               }

                               // The account tree is always rebuilt for the destination branch,
                               // and cargando is cleared only after that, so the constructor's
                               // branch applies just once.
                               ReiniciarNivel(cboEmpresas.SelectedId, cboSucursalDestino.SelectedId);
                               cargando = false;
                               controlNivel.Foco();
                           });
                       });
                
        }
        #endregion
    }
}
