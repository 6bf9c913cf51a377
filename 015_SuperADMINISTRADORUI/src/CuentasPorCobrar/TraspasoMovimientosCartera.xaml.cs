/*
 * Drives a screen that moves payments already received on one credit invoice onto other invoices.
 * The user picks company, branch, voucher type, series, folio and receivables account;
 * ObtenerDatosFactura asks the server for that invoice's balances and sets _abonado, the amount
 * still free to move. Each grid row names a target invoice, which ObtenerDatosFacturaDetalle looks
 * up with the same server call, and ActualizarSaldo keeps the applied and pending labels in step
 * with the rows' Importe values. btnAplicar_Boton_Click checks the totals and posts the rows as
 * JSON. The server's answers are pipe-delimited strings read by field position.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class TraspasoMovimientosCartera : PaginaBase
    {
        /// <summary>
        /// Guards the Loaded handler so the wiring runs once; without it, a second Loaded would
        /// attach every handler again and each event would fire twice.
        /// </summary>
        bool _cargo = false;
        /// <summary>
        /// True only while the row just looked up was new; it allows the importe auto-fill and the
        /// over-application warning in ActualizarSaldo, which clears it once that warning is
        /// dismissed.
        /// </summary>
        bool _validar = false;
        /// <summary>
        /// Client and receivables account of the source invoice, taken from fields 4 and 5 of the
        /// lookup reply and reset to 0 by FacturaNoEncontrada.
        /// </summary>
        int _idCliente;
        int _idCuentaCXC;
        /// <summary>
        /// Amount still movable from the source invoice: (total - saldo) - traspasado. With total
        /// 1000, saldo 400 and traspasado 150 it is 450.
        /// </summary>
        decimal _abonado;  
        /// <summary>
        /// Both parents are found through ObtenerPadre again on every access rather than stored.
        /// </summary>
        PaginaBase Pbase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        Principal Principal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); } }
        public BarraBotones Barra { get { return Pbase.ObtenerBarraBotones(); } }

        public TraspasoMovimientosCartera()
        {
            InitializeComponent();            
            this.Loaded += new RoutedEventHandler(TraspasoMovimientosCartera_Loaded);
        }

        void TraspasoMovimientosCartera_Loaded(object sender, RoutedEventArgs e)
        {
            // The lambdas below are anonymous, so they could not be detached later; the _cargo
            // guard is what keeps them from being added twice.
            if (!_cargo)
            {
                _cargo = true;
                Pbase.OcultarImprimir();
                Pbase.Titulo = "Traspasar pagos de cartera";
                Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                // Any company change reloads branches, and that reload selects the connection's
                // branch again.
                cboEmpresas.ElementoSeleccionado += (s, a) =>
                {
                    RecargarSucursal();    
                };
                cboComprobante.ElementoSeleccionado += new EventHandler(cboComprobante_ElementoSeleccionado);
                cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
                cboEmpresas.Hipervinculo_onClick += (s, a) =>
                {
                    Principal.AbrirPantalla("Empresas");
                };
                cboSucursales.Hipervinculo_onClick += (s, a) =>
                {
                    Principal.AbrirPantalla("Sucursales");
                };
                gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);
                cboComprobante.Hipervinculo_onClick += (s, a) =>
                {
                    Principal.AbrirPantalla("Tipos de Comprobantes de VENTAS");
                };
                txtFolio.OnControlAdelante += (s, a) =>
                {
                    ObtenerDatosFactura();
                };

                // Tells the grid which row entity and list type to build when the user adds rows.
                gridDetalle.TipoEntidadCaptura = typeof(CambioMovimientoDetalle);
                gridDetalle.TipoEntidadCapturaLista = typeof(ListaCambioMovimientoDetalle);

                btnAplicar.Boton_Click += new EventHandler(btnAplicar_Boton_Click);
                Pbase.CajaTotalRegistros.Text = "";

                // Hides every toolbar button and shows only the configuration one, and only if the
                // user's permissions allow it.
                Barra.OcultarTodosLosBotones();
                Barra.MostrarBoton(enumTipoBoton.btnConfiguracionTitulo, Principal.PermisosUsuario.VerConfiguracion);
                Barra.btnConfiguracion_onClick += new EventHandler(Barra_btnConfiguracion_onClick);

                if (Pbase != null)
                    Pbase.AyudaPagina = "Ayuda03-07-4CuentasPorCobrar-TraspasoPagos.htm";

                // Starts the grid with an empty list so ObtenerAplicado sums to 0 before any
                // invoice is loaded.
                gridDetalle.FuenteDatos = new ListaCambioMovimientoDetalle();

                gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
                gridDetalle.DespuesEliminarRegistro += new EventHandler(gridDetalle_DespuesEliminarRegistro);                
            }

        }

        private void btnAplicar_Boton_Click(object sender, EventArgs e)
        {
            // The checks run in order: nothing abonado, over-application, nothing applied, then
            // any row above its own balance. The first failure shows an alert and stops.
            decimal aplicado = ObtenerAplicado();
            if (_abonado <= 0)
            {
                CajaAlerta.Mostrar("La factura indicada no tiene importe abonado, verifique.", enumTipoAlerta.Error);
                return;
            }
            if(aplicado > _abonado)
            {
                CajaAlerta.Mostrar("El importe aplicado es mayor al disponible para aplicar, verifique.", enumTipoAlerta.Error);
                return;
            }
            if (aplicado == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar por lo menos un registro para aplicar el importe.", enumTipoAlerta.Error);
                return;
            }
            ListaCambioMovimientoDetalle lista = gridDetalle.ObtenerListaDatos();
            foreach (CambioMovimientoDetalle c in lista)
            {
                // Rows with no Empresa are skipped, so only rows that got a company are checked
                // against their looked-up Saldo.
                if (c.Empresa != null && c.Importe > c.Saldo)
                {
                    CajaAlerta.Mostrar("Se encontraron facturas donde lo aplicado es mayor al saldo, verifique.", enumTipoAlerta.Error);
                    return;
                }
            }
            busy.IsBusy = true;
            // The grid rows are sent as one JSON string in the jsonMovimientos parameter.
            string movimientos = JsonManager.ConvertObjectToJSON(gridDetalle.ObtenerListaDatos());
            // Ampersands and plus signs are replaced with marker text, so whatever reads
            // jsonMovimientos gets the markers instead of those characters.
            movimientos = movimientos.Replace("&", "_ampersam_").Replace("+", "_mas_");
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/AplicarTraspasosAbonos",
                Params = new Dictionary<string, object>
                {
                    {"idEmpresa", cboEmpresas.SelectedId},
                    {"idSucursal", cboSucursales.SelectedId},
                    {"serie", cboSerie.Text},
                    {"folio",txtFolio.Text},
                    {"idClienteOriginal", _idCliente},
                    {"idCuentaCxc",_idCuentaCXC},
                    {"abonado",_abonado},
                    {"aplicado", ObtenerAplicado()},
                    {"jsonMovimientos", movimientos},
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (_result.success)
                    {                        
                        // On success the grid is emptied and FacturaNoEncontrada, given a message,
                        // clears the header labels and ids, then shows the confirmation and
                        // returns focus to the folio.
                        gridDetalle.FuenteDatos = new ListaCambioMovimientoDetalle();                        
                        FacturaNoEncontrada("Se aplicó el movimiento correctamente.");
                        txtFolio.Text = "";
                    }
                    else
                    {
                        CajaAlerta.Mostrar(_result.message, enumTipoAlerta.Peligro);
                    }

                }
            }.Request();
        }

        /// <summary>
        /// Deleting a row or finishing a row edit both recompute the applied and pending totals.
        /// </summary>
        private void gridDetalle_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            ActualizarSaldo();
        }        

        private void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            ActualizarSaldo();
        }

        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {            
            // The grid passes an object array as sender: element 0 is the editor control of the
            // cell, element 1 its column index.
            int columna = int.Parse(((object[])sender)[1].ToString());
            CajaTexto editor = new CajaTexto();
            ComboText combo = new ComboText();
            switch(columna)
            {
                // Column 0 is the company combo. Its selected item's Id, Clave and Nombre are
                // copied into the row's Empresa, which is created if missing, and the branch combo
                // in column 1 is reloaded with only that company's branches.
                case 0:
                    combo = (ComboText)((object[])sender)[0];
                    if (((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).Empresa == null)
                    {
                        ((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).Empresa = new EmpresaDTO();
                    }
                    ((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).Empresa.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", combo.SelectedItem, false).ToString());
                    ((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).Empresa.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", combo.SelectedItem, false).ToString());
                    ((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).Empresa.Nombre = Tools.ObtenerValorPropiedad("Nombre", combo.SelectedItem, false).ToString();
                    ((ComboText)gridDetalle.ObtenerControlColumna(1)).Recargar("entidad.Empresa.Id=" + combo.SelectedId.ToString(), (s, a) => { }, null, "0");
                    break;
                // Column 1 is the branch combo; it fills the row's Sucursal the same way column 0
                // fills Empresa.
                case 1:
                    combo = (ComboText)((object[])sender)[0];
                    if (((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).Sucursal == null)
                    {
                        ((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).Sucursal = new SucursalDTO();
                    }
                    ((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).Sucursal.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", combo.SelectedItem, false).ToString());
                    ((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).Sucursal.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", combo.SelectedItem, false).ToString());
                    ((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).Sucursal.Nombre = Tools.ObtenerValorPropiedad("Nombre", combo.SelectedItem, false).ToString();                    
                    break;
                // Column 3 is the folio. When it has text, the series from column 2 and the row's
                // company and branch ids go to ObtenerDatosFacturaDetalle; a row with no company
                // or branch chosen has null Empresa or Sucursal here.
                case 3:                    
                    editor = (CajaTexto)((object[])sender)[0];

                    if (!string.IsNullOrEmpty(gridDetalle.ObtenerControlColumna(3).Text))
                    {
                        string serie = gridDetalle.ObtenerControlColumna(2).Text;
                        long folio = long.Parse(gridDetalle.ObtenerControlColumna(3).Text);
                        ObtenerDatosFacturaDetalle(((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).Empresa.Id, ((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).Sucursal.Id, serie, folio);
                    }
                    break;
                // Column 6 is the amount to apply. An empty or zero value sets CancelarEdicion
                // while the alert is open, and closing the alert puts focus back on the editor and
                // lifts the cancel.
                case 6:
                    editor = (CajaTexto)((object[])sender)[0];               
                    if (string.IsNullOrEmpty(editor.Text))
                    {
                        gridDetalle.CancelarEdicion = true;
                        CajaAlerta.Mostrar("Debe de indicar el importe a aplicar.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Normal, (ss, aa) =>
                        {
                            editor.Foco(50);
                            gridDetalle.CancelarEdicion = false;
                        });
                    }
                    else
                    {
                        decimal imp = decimal.Parse(editor.Text);
                        if (imp == 0)
                        {
                            gridDetalle.CancelarEdicion = true;
                            CajaAlerta.Mostrar("Debe de indicar el importe a aplicar.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Normal, (ss, aa) =>
                            {
                                editor.Foco(50);
                                gridDetalle.CancelarEdicion = false;
                            });
                        }                        
                    }
                    break;
            }
        }

        void Barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            // Opens the configuration popup for this screen; nothing on this page waits for it to
            // close.
            PopupConfiguracionTraspasoPago c = new PopupConfiguracionTraspasoPago();
            c.Show();
        }

        /// <summary>
        /// Runs after the form has loaded. Each Recargar is asynchronous, so the steps are chained
        /// in callbacks: select the connection's company, reload its branches, load the voucher
        /// types, then focus the receivables account.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {

            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
            RecargarSucursal(new EventHandler((x, y) =>
                {
                    // Only voucher types whose Tipo.Clave is 30 or 40 are listed, both here and
                    // when the branch changes.
                    cboComprobante.Recargar("entidad.Tipo.Clave = 30 or entidad.Tipo.Clave = 40", (s, a) =>
                    {
                        cboCuentaCXC.Foco(50);
                    }, null, "0");
                }));
            
        }

        private void cboComprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy.IsBusy = true;
            // Series are filtered by the company, branch and voucher type currently selected, so
            // those three must already be set.
            cboSerie.Recargar(String.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", cboEmpresas.SelectedId, cboSucursales.SelectedId, cboComprobante.SelectedId),
            (s, a) =>
                {
                    cboSerie.Text = "";
                    busy.IsBusy = false;
                    // With exactly one series it is selected for the user and focus skips to the
                    // folio; otherwise focus goes to the series combo.
                    if (cboSerie.NumeroRegistros == 1)
                    {
                        cboSerie.SelectedId = (int)cboSerie.ObtenerPrimerId();
                        txtFolio.Foco(0);
                    }
                    else
                        cboSerie.Foco(1);
                }, null, "0");
        }

        private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboComprobante.Recargar("entidad.Tipo.Clave = 30 or entidad.Tipo.Clave = 40",
           (s, a) =>
           {
               cboComprobante.Foco(1);
           }, null, "0");
        }

        /// <summary>
        /// Reloads branches for the selected company, selects the connection's branch, and calls
        /// cb, if given, only after both steps so callers can chain further loads.
        /// </summary>
        void RecargarSucursal(EventHandler cb = null)
        {
            cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}", cboEmpresas.SelectedId), (sss, aaa) =>
            {
                cboSucursales.SelectedId = Principal._datosConexion.idSucursal;
                if (cb != null)
                {
                    cb.Invoke(null, new EventArgs());
                }
            }, null, "0");
            
        }

        /// <summary>
        /// Looks up a target invoice for the current grid row. It refuses folio 0 and the same
        /// series and folio as the source invoice, then fills the row from the server's answer.
        /// </summary>
        void ObtenerDatosFacturaDetalle(int empresa,int sucursal, string serie, long folio)
        {
            if (folio == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Normal, (s, a) =>
                {
                    txtFolio.Foco(2);
                });
                return;
            }
            // The source folio is read from txtFolio with long.Parse, so this comparison needs a
            // number in that box.
            if(serie==cboSerie.Text && folio==long.Parse(txtFolio.Text))
            {
                CajaAlerta.Mostrar("No se puede aplicar a esa factura.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Normal, (s, a) =>
                {
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(50);
                });
                return;
            }
            busy.IsBusy = true;
            new AjaxRequest()
            {
                // Same endpoint as the source lookup but with idCXC 0. Reply fields: 0 saldo, 2 a
                // flag where "0" means missing or cash, 3 client name, 4 client id, 5 account id.
                Uri = "CuentasPorCobrar/ObtenerSaldoFacturaTraspaso",
                Params = new Dictionary<string, object>
                {
                    {"empresa", empresa},
                    {"sucursal", sucursal},
                    {"serie",serie},
                    {"folio",folio},
                    {"idCXC",0},
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;

                    ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (_result.success)
                    {

                        // A flag of "0" stops the lookup and focus returns to the folio cell of
                        // the row.
                        if (_result.message.Split('|')[2].ToString() == "0")
                        {
                            CajaAlerta.Mostrar("La factura indicada no existe o es de contado, verifique.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Normal, (ss, aa) =>
                            {                                
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(50);
                            });
                            return;
                        }
                        if (decimal.Parse(_result.message.Split('|')[0]) == 0)
                        {
                            CajaAlerta.Mostrar("La Factura indicada no presenta saldo.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Normal, (ss, aa) =>
                            {                                
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(50);
                            });
                            return;
                        }
                        // EsNuevo is read before it is set to false below, so the importe
                        // auto-fill happens only on the first lookup of a row.
                        _validar = ((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).EsNuevo;
                        decimal tipoCambio = decimal.Parse(_result.message.Split('|')[1]);
                        ((Etiqueta)gridDetalle.ObtenerControlColumna(4)).Text = _result.message.Split('|')[3];
                        ((Etiqueta)gridDetalle.ObtenerControlColumna(5)).Text = decimal.Parse(_result.message.Split('|')[0]).ToString("#,##0.00");
                        ((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).NombreCliente = _result.message.Split('|')[3];
                        ((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).IdCliente = int.Parse(_result.message.Split('|')[4]);
                        ((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).IdCuentaCXC = int.Parse(_result.message.Split('|')[5]);
                        ((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).Saldo = decimal.Parse(_result.message.Split('|')[0]);
                        // Suggests the rest of _abonado, capped at the target's balance. With
                        // _abonado 450 and 100 already applied, importe is 350: a target balance
                        // of 200 fills "200", a balance of 500 fills "350".
                        decimal importe = _abonado - ObtenerAplicado();
                        if(importe>0 && _validar)
                        {
                            if(importe > decimal.Parse(_result.message.Split('|')[0]))
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text = _result.message.Split('|')[0];
                            }
                            else
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text = importe.ToString();
                            }                            
                        }
                        ((CambioMovimientoDetalle)gridDetalle.ItemSeleccionado).EsNuevo = false;                        
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Foco(50);                            
                    }
                    else
                    {
                        // A failed request clears the source invoice header, not just the row.
                        FacturaNoEncontrada(_result.message);
                    }

                }
            }.Request();
        }
        /// <summary>
        /// Total of Importe over every grid row.
        /// </summary>
        decimal ObtenerAplicado()
        {
            ListaCambioMovimientoDetalle lista  = gridDetalle.ObtenerListaDatos();
            return lista.Sum(P => P.Importe);
        }

        void ActualizarSaldo()
        {
            // The totals are worked out after a one-shot 500 ms timer, not at the moment of the
            // grid event, and then read the grid list as it stands.
            Tools.TimerUnaSolaVez(500,(ss,aa)=>
                {
                    lblPorAplicar.Text = _abonado.ToString("#,##0.00");
                    decimal aplicado = ObtenerAplicado();
                    lblAplicado.Text = aplicado.ToString("#,##0.00");
                    lblPendiente.Text = (_abonado - aplicado).ToString("#,##0.00");
                    // The warning shows only while _validar is true, and dismissing it clears
                    // _validar, so it appears once per new row lookup rather than on every
                    // recompute.
                    if ((aplicado > _abonado) && _validar)
                    {
                        CajaAlerta.Mostrar("El importe aplicado es mayor al disponible para aplicar, verifique.", enumTipoAlerta.Error,enumTipoSecuenciaBotones.Normal,(s,a)=>
                            {
                                _validar = false;
                            });                        
                    }
                });
        }
        /// <summary>
        /// Loads the source invoice whose payments will be moved. It needs a non-empty, non-zero
        /// folio and a selected receivables account before it calls the server.
        /// </summary>
        void ObtenerDatosFactura()
        {
            if (string.IsNullOrEmpty(txtFolio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Normal, (s, a) =>
                {
                    txtFolio.Foco(2);
                });
                return;
            }
            // long.Parse here takes the folio text as a whole number.
            if (long.Parse(txtFolio.Text) == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Normal, (s, a) =>
                {
                    txtFolio.Foco(2);
                });
                return;
            }

            if (cboCuentaCXC.SelectedId== 0)
            {
                CajaAlerta.Mostrar("Debe de indicar una Cuenta de CXC.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Normal, (s, a) =>
                {
                    cboCuentaCXC.Foco(2);
                });
                return;
            }

            busy.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerSaldoFacturaTraspaso",
                Params = new Dictionary<string, object>
                {
                    {"empresa", cboEmpresas.SelectedId},
                    {"sucursal", cboSucursales.SelectedId},
                    {"serie",cboSerie.Text},
                    {"folio",txtFolio.Text},
                    {"idCXC",cboCuentaCXC.SelectedId},
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;

                    ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // The grid is emptied on every reply, success or not, so rows typed for an
                    // earlier invoice never carry over.
                    gridDetalle.FuenteDatos = new ListaCambioMovimientoDetalle();
                    if (_result.success)
                    {
                        if (_result.message.Split('|')[2].ToString() == "0")
                        {
                            FacturaNoEncontrada("La factura indicada no existe o es de contado, verifique.");
                            return;
                        }
                        // For the source invoice, field 1 is the total and field 6 the amount
                        // already transferred. Total minus saldo is what has been paid on the
                        // invoice.
                        decimal saldo = decimal.Parse(_result.message.Split('|')[0]);
                        decimal total = decimal.Parse(_result.message.Split('|')[1]);

                        // An invoice with nothing paid (total 1000, saldo 1000) has nothing to
                        // transfer and resets the screen.
                        if ((total - saldo) <= 0)
                        {
                            FacturaNoEncontrada("La Factura indicada no presenta abonos.");
                            return;
                        }

                        _idCliente = int.Parse(_result.message.Split('|')[4]);
                        _idCuentaCXC = int.Parse(_result.message.Split('|')[5]);
                        lblNombreCLiente.Text =  _result.message.Split('|')[3];
                        lblTotal.Text = total.ToString("#,##0.00"); 
                        lblAbonado.Text = (total - saldo).ToString("#,##0.00");
                        decimal traspasado = decimal.Parse(_result.message.Split('|')[6]);
                        lblTraspasado.Text = traspasado.ToString("#,##0.00");
                        // Paid minus already transferred gives the free amount, and the applied
                        // and pending labels start from it; 0 or less resets the screen with a
                        // message.
                        _abonado = (total - saldo) - traspasado;
                        lblPorAplicar.Text = _abonado.ToString("#,##0.00");
                        lblPendiente.Text = _abonado.ToString("#,##0.00");
                        lblAplicado.Text = "0.00";                        
                        lblSaldo.Text = saldo.ToString("#,##0.00");
                        if (_abonado <=0)
                        {
                            FacturaNoEncontrada("Ya no hay saldo para traspasar de la factura indicada, abonado: " + saldo.ToString("#,##") + ", traspasado anteriormente: "+traspasado.ToString("#,##") );
                            return;
                        }
                    }
                    else
                    {
                        FacturaNoEncontrada(_result.message);
                    }

                }
            }.Request();
        }

        /// <summary>
        /// Clears the source invoice ids and every total label. With a message it shows an alert
        /// and returns to the folio; with an empty one it goes straight to the series combo. It is
        /// also used after a successful apply.
        /// </summary>
        void FacturaNoEncontrada(string mensaje)
        {            
            _idCliente = 0;
            _idCuentaCXC = 0;
            lblNombreCLiente.Text = "";
            lblTraspasado.Text ="0.00";
            lblTotal.Text = "0.00";
            lblAbonado.Text = "0.00";
            lblSaldo.Text = "0.00";
            lblPendiente.Text = "0.00";
            lblPorAplicar.Text = lblAplicado.Text = "0.00";
            if (!string.IsNullOrEmpty(mensaje))
            {
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Normal, (s, a) =>
                {
                    txtFolio.Foco(20);
                });
            }
            else
            {
                cboSerie.Foco(0);
            }
        }
    }
}
