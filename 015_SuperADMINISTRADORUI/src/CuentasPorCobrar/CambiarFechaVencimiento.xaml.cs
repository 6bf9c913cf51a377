/*
 * Looks up a sale by company, branch, document type, series and folio, shows its customer and
 * totals, and sends a new due date for it to the server. Handlers are wired once in Loaded.
 * FormComplete then selects the session's company and branch and loads document types. Each
 * combo's selection reloads the next one down: company, then branch, then document type, then
 * series. Leaving the folio box runs BuscarComprobante, which stores the found sale in _venta. The
 * accept button runs Guardar, which needs both _venta and a date. LimpiarDatos resets the display
 * and _venta after a save or a failed lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Browser;

//Agregados
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Net;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class CambiarFechaVencimiento : PaginaBase
    {
        /// <summary>
        /// Set at the end of the first Loaded run so that later Loaded events, which WPF and
        /// Silverlight can raise more than once, do not attach every handler again.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// Sale found by the last lookup. It is null when nothing valid is loaded, and Guardar
        /// refuses to send in that case.
        /// </summary>
        private Venta _venta;
        /// <summary>
        /// True from the start of Guardar until the user dismisses a validation alert or the server
        /// replies, so repeated clicks send only one request.
        /// </summary>
        private bool _grabando;

        #region Propiedades en Uso
        /// <summary>
        /// Found again by walking up to the enclosing PaginaBase on every read; the result is not
        /// cached.
        /// </summary>
        PaginaBase Pbase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }
        Principal Principal
        {
            get
            {
                return (Principal)(AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""));

            }
        }
        /// <summary>
        /// Toolbar of the parent page. Loaded collapses it, so saving goes through btnAceptar
        /// instead.
        /// </summary>
        public BarraBotones Barra
        {
            get
            {
                return Pbase.ObtenerBarraBotones();
            }
        }

        #endregion






        #region Constructor
        public CambiarFechaVencimiento()
        {
            InitializeComponent();
            this.Loaded +=
                 new RoutedEventHandler(CambiarFechaVencimiento_Loaded);
        }

        #endregion

        /// <summary>
        /// A new branch reloads the document types with the filter on entidad.Tipo.Clave, then
        /// focuses that combo so the user can continue down the chain.
        /// </summary>
        private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboComprobante.Recargar("entidad.Tipo.Clave in  ( 30,1 )", delegate
            {
                cboComprobante.Foco(1);

            }, null);
        }

       

        /// <summary>
        /// Checks the sale before the date. Each failed check shows a warning whose OK callback
        /// clears _grabando and moves focus to the missing field, so the flag stays set while the
        /// alert is open.
        /// </summary>
        private void Guardar()
        {
            if (_grabando == false)
            {
                _grabando = true;

                if (_venta == null)
                {
                    CajaAlerta.Mostrar("Debe de indicar un Comprobante",
                            enumTipoAlerta.Advertencia,
                             enumTipoSecuenciaBotones.ON,
                             delegate
                             {
                                 _grabando = false;
                                 txtFolio.Foco(10);

                             });

                    return;

                }
                else if (txtFechaVencimiento.Fecha == null)
                {
                        CajaAlerta.Mostrar("Debe de indicar la Fecha de Vencimiento de la Factura.",
                            enumTipoAlerta.Advertencia,
                             enumTipoSecuenciaBotones.ON,
                             delegate
                             {
                                 _grabando = false;
                                 txtFechaVencimiento.Foco(10);
                             });

                        return;
                }
                // The busy indicator stays on until the response handler turns it off.
                busy_cambio_cuenta.IsBusy = true;
                //agregue el siguiente request
                AjaxRequest request = new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/CambiarFechaVencimiento",

                    Params = new Dictionary<string, object>
                        {
                            { "idVenta",        _venta.Id					},
                            { "serie",                             cboSerie.Text						},
                            { "folio",                           txtFolio.Text},
                            { "fechaVencimiento",         txtFechaVencimiento.Fecha.Value.ToString("yyyyMMdd") }

                        },

                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy_cambio_cuenta.IsBusy = false;

                        ServerResult result    = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        // Cleared before branching on the result, so a new save is allowed after
                        // either success or failure.
                        _grabando = false;
                        if (result.success)
                        {
                            // On success the form is emptied and focus returns to the folio box,
                            // ready for the next document.
                            LimpiarDatos();
                            txtFolio.Foco();

                        }
                        else
                        {
                            // On failure the loaded sale and date stay in place, so the user can
                            // retry after reading the server message.
                            CajaAlerta.Mostrar(result.message,
                                enumTipoAlerta.Error,
                                enumTipoSecuenciaBotones.ON,
                                delegate
                                {
                                    btnAceptar.Foco();

                                });
                        }


                    }


                };
                request.Request();
                
           

            }//if Grabando
        
        
        }//guardar

        /// <summary>
        /// Reloads branches for the selected company, then selects the branch from the connection
        /// data. The optional cb runs after that selection, with a null sender. FormComplete uses
        /// it to chain the document-type load.
        /// </summary>
        void RecargarSucursal(EventHandler cb = null)
        {
            cboSucursal.Recargar(string.Format("entidad.Empresa.Id ={0}", cboEmpresa.SelectedId), delegate
            {
                cboSucursal.SelectedId = Principal._datosConexion.idSucursal;
                if (cb != null)
                {
                    cb(null, new EventArgs());
                
                }


            });


        }

        /// <summary>
        /// Runs whenever the folio box loses focus. An empty folio does nothing. The folio text is
        /// parsed with Convert.ToInt64, so it must be numeric.
        /// </summary>
        private void BuscarComprobante()
        {
            if (string.IsNullOrEmpty(txtFolio.Text))
            {
                return;
            }//if
            busy_cambio_cuenta.IsBusy = true;
            ServiciosVenta.BuscarVenta(cboEmpresa.SelectedId, cboSucursal.SelectedId,
                cboComprobante.SelectedId, cboSerie.Text, Convert.ToInt64(txtFolio.Text), delegate(object s, EventArgs a)
                {

                    busy_cambio_cuenta.IsBusy = false;

                    // A null sender means no sale matched the search. The form is cleared, so
                    // _venta is null again.
                    if (s == null)
                    {
                        CajaAlerta.Mostrar("No se encontró el Comprobante.",
                            enumTipoAlerta.Error,
                            enumTipoSecuenciaBotones.ON,
                            delegate
                            {
                                txtFolio.Foco();

                            });

                        LimpiarDatos();
                        return;
                    }//if
                    _venta = (Venta)s;
                    // Only sales without a cancellation date are displayed. The due date is
                    // blanked so the user has to enter the new value.
                    if (!_venta.FechaCancelacion.HasValue)
                    {
                        lblNombreCLiente.Text       = string.Format("[{0}] - {1}",   _venta.Cliente.Clave, _venta.Cliente.Nombre);
                        lblDireccionCliente.Text    =  _venta.Cliente.Direccion.DireccionFormatoReporte;
                        // Amounts use grouping and two decimals; for example 1234.5 shows as
                        // 1,234.50 under a culture with comma grouping.
                        lblSubtotal.Text            =  _venta.TotalSubtotal.ToString("#,##0.00");
                        lbliva.Text                 =  _venta.TotalIvaTrasladado.ToString("#,##0.00");
                        lblTotal.Text               =  _venta.Total.ToString("#,##0.00");
                        txtFechaVencimiento.Fecha   = null;
                        txtFechaVencimiento.Foco(50);

                    }
                    else {
                        // For a cancelled sale, clearing waits for the user to dismiss the alert,
                        // then focus goes back to the folio.
                        CajaAlerta.Mostrar("El Comprobante se encuentra cancelado.",
                            enumTipoAlerta.Error,
                            enumTipoSecuenciaBotones.ON, 
                            delegate
                            {
                                LimpiarDatos();
                                txtFolio.Foco(1);
                            });
                    }//if else


                });//servicio





        }

        /// <summary>
        /// Clears only the sale details and the folio. Company, branch, document type and series
        /// stay selected for the next lookup.
        /// </summary>
        private void LimpiarDatos()
        {
            txtFechaVencimiento.Fecha   = null;
            lblNombreCLiente.Text       = "";
            lblDireccionCliente.Text    = "";
            lblSubtotal.Text            = "";
            lbliva.Text                 = "";
            lblTotal.Text               = "";
            txtFolio.Text               = "";
            _venta                      = null;
            

        }

       

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            Guardar();
        }

        /// <summary>
        /// Series depend on company, branch and document type together, so all three selected ids
        /// go into the filter. The text is cleared so a series from an earlier type is not reused.
        /// </summary>
        private void cboComprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            //obtengo las series.
            busy_cambio_cuenta.IsBusy   = true;
            cboSerie.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}"
                ,cboEmpresa.SelectedId,cboSucursal.SelectedId, cboComprobante.SelectedId),
                delegate
                {
                    cboSerie.Text = "";
                    busy_cambio_cuenta.IsBusy = false;
                    cboSerie.Foco(1);
                }, null);


        }

        #region Eventos

        private void CambiarFechaVencimiento_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                Pbase.OcultarImprimir();
                Pbase.Titulo = "CAMBIAR FECHA DE VENCIMIENTO";
                // FormComplete performs the initial selection of company, branch and document type
                // once the parent's form data is ready.
                Pbase.RequestManager.FormComplete +=
                    new EventHandler(RequestManager_FormComplete);

                cboEmpresa.ElementoSeleccionado +=
                    delegate {
                        RecargarSucursal();
                    };

                cboComprobante.ElementoSeleccionado +=
                    new EventHandler(cboComprobante_ElementoSeleccionado);
                

                cboSucursal.ElementoSeleccionado +=
                    new EventHandler(cboSucursal_ElementoSeleccionado);

                btnAceptar.Boton_Click +=
                    new EventHandler(btnAceptar_Boton_Click);

                linkEmpresa.Hipervinculo_onClick +=
                    delegate
                    {
                        Principal.AbrirPantalla("Empresas");
                    };
                // The lookup is triggered on focus loss rather than on every keystroke, so it runs
                // once the folio is fully typed.
                txtFolio.LostFocus +=
                    delegate
                    {
                        BuscarComprobante();
                    };
                linkSucursal.Hipervinculo_onClick +=
                    delegate
                    {
                        Principal.AbrirPantalla("Sucursales");
                    };
                Pbase.CajaTotalRegistros.Text = "";

                linkComprobante.Hipervinculo_onClick += delegate
                {
                    Principal.AbrirPantalla("Tipos de Comprobantes de VENTAS");
                };


                this._cargo = true;
                this.Barra.Visibility = Visibility.Collapsed;

                if (this.Pbase != null)
                {
                    this.Pbase.AyudaPagina = "Ayuda03-07-5CuentasPorCobrar-CambiaFechaVencimiento.htm";
                }
            }//if cargo
        }

        /// <summary>
        /// Selects the session's company and reloads its branches. Only after the branch is set
        /// does it load document types, here filtered to key 30 alone, unlike the branch handler's
        /// 30 and 1.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            //Recargar la Empresa y Sucursal donde estoy.
            cboEmpresa.SelectedId = Principal._datosConexion.idEmpresa;
            RecargarSucursal(delegate
            {
                cboComprobante.Recargar("entidad.Tipo.Clave = 30", delegate
                {
                    cboComprobante.Foco(1);

                }, null);
            });
        }

        #endregion
    }
}
