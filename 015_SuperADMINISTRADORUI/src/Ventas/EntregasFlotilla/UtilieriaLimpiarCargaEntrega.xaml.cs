/*
 * Lets the user clear delivery-load data for one company and branch up to a chosen date, and
 * delete pending preloads, for deliveries made on the company's own account. Once loaded, the page
 * sets up its host page: it hides the record counter and button bar, sets the title and help
 * topic, and sends the host's print-button event to Limpiar. When the host's request manager
 * reports the form complete, the company and branch combos are filled from the connection data and
 * locked. The clear button asks for confirmation and checks the inputs before Limpiar posts to the
 * server. The hyperlink asks for confirmation and then calls EliminarPrecargas.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class UtilieriaLimpiarCargaEntrega : PaginaBase
    {
        private const string _nombreArchivoUltimosTecleados = "ARCHIVO_Kilometrajes";
        /// <summary>
        /// Set to true when a clear starts from btnLimpiar and set back to false when the user
        /// cancels, when a validation alert is closed, or when the clear request answers. Only
        /// btnLimpiar_Boton_Click checks this flag, so clicks made while it is true do nothing.
        /// </summary>
        private bool _limpiando;
        #region Propiedades de la Clase
        /// <summary>
        /// Each access calls ObtenerPadre again to find the enclosing PaginaBase above this
        /// control; the result is not cached.
        /// </summary>
        PaginaBase PaginaBase
        {
            get
            {
                string empty = String.Empty;
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, empty);
            }
        }
        /// <summary>
        /// Finds the enclosing Principal in the same way; its DatosConexion supplies the company
        /// and branch ids used by the combos.
        /// </summary>
        Principal PaginaPrincipal
        {
            get
            {
                string empty = String.Empty;
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, empty);
            }

        }
        #endregion

        #region Constructor de la Clase 
        public UtilieriaLimpiarCargaEntrega()
        {
            InitializeComponent();

            // The calls that reach the parent pages are made in the Loaded handler, not in the
            // constructor.
            this.Loaded += new RoutedEventHandler(Kilometrajes_Loaded);


            // Both type filter boxes share this one search helper; each keystroke passes the key,
            // the TipoComprobanteVenta type and the box it came from.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobante, true);
            };

            txtFiltroTipoComprobanteExcluir.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobanteExcluir, true);
            };


        }
        #endregion


        #region manejadores de Eventos de la clase

        void Kilometrajes_Loaded(object sender, RoutedEventArgs e)
        {
            this.PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
            // This path calls Limpiar directly, skipping the confirmation, the input checks and
            // the _limpiando flag used by btnLimpiar.
            PaginaBase.btnImprimir_onClick += (s, a) =>
            {
                this.Limpiar();
            };
            PaginaBase.Titulo = "Limpiar Información en Carga Entrega Por Nuestra Cuenta";
            this.PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
            this.PaginaBase.AyudaPagina = "Ayuda02-10-24Ventas-LimpiarInformacion.htm";

            btnLimpiar.Boton_Click+=new EventHandler(btnLimpiar_Boton_Click);


            lblEliminarCargasPendientes.Hipervinculo_onClick += new EventHandler(lblEliminarCargasPendientes_Hipervinculo_onClick);


            PaginaBase.RequestManager.FormComplete += (s, a) =>
            {  
                
                // The company comes from the connection data, and the branch list is then reloaded
                // filtered by that company id.
                cboEmpresas.SelectedId = PaginaPrincipal.DatosConexion.idEmpresa;
                cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, (a1, a2) =>
                   {
                     // The branch is selected inside the reload callback, so it is set only after
                     // the filtered list has loaded.
                     cboSucursales.SelectedId = PaginaPrincipal.DatosConexion.idSucursal;
                   },null,"0");
                               
                // Both combos are locked, so every request sends the connection's own company and
                // branch.
                cboEmpresas.Habilitar = false;
                cboSucursales.Habilitar = false;
                

               

            };
        }

        void lblEliminarCargasPendientes_Hipervinculo_onClick(object sender, EventArgs e)
        {
            CajaAlerta.Mostrar("Esta Seguro de eliminar todas las cargas precargadas, ¿deseas continuar?", enumTipoAlerta.PeligroYNo, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) =>
            {
                // The alert callback passes the pressed button as its sender; only Aceptar goes on
                // to the deletion.
                enumTipoBotonAlerta alerta = (enumTipoBotonAlerta)s;
                if (alerta == enumTipoBotonAlerta.Aceptar)
                {
                    EliminarPrecargas();
                }
            });


        }

        private void EliminarPrecargas()
        {
            busy_kilometraje.IsBusy = true;

            // The request sends company, branch and entregarPorNuestraCuenta = 1; the handler
            // never reads the response and always shows the success message.
            new AjaxRequest
            {
                Uri = "Ventas/EliminarPrecargasVehiculo",
                Params = new Dictionary<String, object>
                                      {
                                            { "idEmpresa", cboEmpresas.SelectedId },
                                            { "idSucursal", cboSucursales.SelectedId },
                                            { "entregarPorNuestraCuenta", 1 }
                                      },
                AjaxResponse = (s, a) =>
                {                 
                    busy_kilometraje.IsBusy = false;
                    CajaAlerta.Mostrar("¡Precargas Eliminadas!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (aa, ss) =>
                    {
                        return;

                    });

                }
            }.Request();
        }

        void btnLimpiar_Boton_Click(object sender, EventArgs e)
        {
            // A second click is ignored until a cancel, a closed validation alert, or the end of
            // Limpiar resets the flag.
            if (!_limpiando)
            {
                _limpiando = true;
                CajaAlerta.Mostrar("Los comprobantes que se entregan por nuestra Se Marcaran como surtidos ¿desea Continuar?", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (aa, ss) =>
                {
                    if (((enumTipoBotonAlerta)aa).Equals(enumTipoBotonAlerta.Aceptar))
                    {
                        cboSucursales.Foco(1);
                        // Inputs are checked in this order: company, branch, date, then included
                        // comprobante types. The first missing value shows its alert, and the flag
                        // is reset only when that alert is closed. The exclusion filters are
                        // optional.
                        if (cboEmpresas.SelectedId != 0)
                        {
                            if (cboSucursales.SelectedId != 0)
                            {
                                if (cfFecha.Fecha != null)
                                {
                                    // The included-types filter must have text, or the clear does
                                    // not run; the exclusion, series and folio boxes may be left
                                    // empty.
                                    if (!String.IsNullOrEmpty(txtFiltroTipoComprobante.Text))
                                    {
                                        this.Limpiar();
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar("Debe Asignar los Tipos de comprobantes que se Limpiaran.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (aas, ssa) =>
                                        {
                                            _limpiando = false;
                                            cboSucursales.Foco(1);
                                            return;

                                        });
                                    }
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("Debe Asignar la fecha hasta donde se limpiaran los datos .", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (aas, ssa) =>
                                    {
                                        _limpiando = false;
                                        cboSucursales.Foco(1);
                                        return;
                                    });
                                }
                            }
                            else
                            {
                                CajaAlerta.Mostrar("Debe Seleccionar la Sucursal.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (aas, ssa) =>
                                {
                                    _limpiando = false;
                                    cboSucursales.Foco(1);
                                    return;
                                });
                            }
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Debe Seleccionar la Empresa.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (aas, ssa) =>
                            {
                                _limpiando = false;
                                cboEmpresas.Foco(1);
                                return;
                            });
                        }
                    }
                    else
                    {

                        // Cancelling the confirmation resets the flag so the button works again.
                        _limpiando = false;
                        cfFecha.Foco(1);
                        return;
                    } });//Mostrar la alerta  
            } 
        }

        #endregion

        #region Metodos de la Interfaz
        /// <summary>
        /// Posts the clear with the date as a four-digit year, two-digit month and two-digit day
        /// with no separators, Tipo = 1, and each exclusion text exactly as typed, empty or not.
        /// </summary>
        private void Limpiar()
        {
            busy_kilometraje.IsBusy = true;


            new AjaxRequest
            {
                // Unlike EliminarPrecargas, this request goes to a Vehiculos endpoint and shows no
                // confirmation message when it finishes.
                Uri = "Vehiculos/LimpiarCargaEntregaPorNuestraCuenta",
                Params = new Dictionary<String, object>
                                      {
                                            { "idEmpresa", cboEmpresas.SelectedId },
                                            { "idSucursal", cboSucursales.SelectedId },
                                            { "Fecha", cfFecha.Fecha.Value.ToString("yyyyMMdd") },
                                            { "TiposComprobantes", txtFiltroTipoComprobante.Text},
                                            { "Tipo",1},
                                            { "excluirTiposComprobantes", txtFiltroTipoComprobanteExcluir.Text },
                                            { "excluirSerie", txtFiltroSerieExcluir.Text },
                                            { "excluirFolio", txtFiltroFolioExcluir.Text } 
                                      },
                AjaxResponse = (s, a) =>
                {               
                    // The busy indicator and the flag are reset whatever the response holds, so
                    // the user can run the clear again right away.
                    busy_kilometraje.IsBusy = false;
                   _limpiando = false;
                }
            }.Request();
        }
        #endregion
    }
}
