/*
 * A Silverlight page that collects a company, a branch, a cutoff date and a text filter of voucher
 * types, then sends them in one request to the "Vehiculos/LimpiarCargaEntregaPorNuestraCuenta"
 * endpoint. When it loads, it configures the hosting PaginaBase: it sets the title and help page,
 * hides the totals box and button bar, and routes the parent's print action to Limpiar. Once the
 * parent's request manager raises FormComplete, it preselects the company and branch from the main
 * page's connection data. The Limpiar button asks for confirmation and checks each field before
 * calling Limpiar. The _imprimiendo flag allows only one request at a time.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class UtilieriaLimpiarCargaEntregaCliente : PaginaBase
    {
        const string _nombreArchivoUltimosTecleados = "ARCHIVO_Kilometrajes";

        /// <summary>
        /// Not cached: every access asks AdministradorPersistencia.ObtenerPadre again for the
        /// enclosing PaginaBase.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Resolved the same way on each access, and read for DatosConexion when the company and
        /// branch are preselected.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, ""); }
        }

        public UtilieriaLimpiarCargaEntregaCliente()
        {
            InitializeComponent();

            // The work that touches the parent pages runs in the Loaded handler rather than in the
            // constructor.
            this.Loaded += new RoutedEventHandler(Kilometrajes_Loaded);
        }

        private void Kilometrajes_Loaded(object sender, RoutedEventArgs e)
        {


            PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;

            PaginaBase.btnImprimir_onClick += (s, a) =>
            {
                Limpiar();
            };

            PaginaBase.Titulo = "Limpiar Información en Carga Entrega Cliente";
            PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
            PaginaBase.AyudaPagina = "Ayuda02-10-24Ventas-LimpiarInformacion.htm";

            btnLimpiar.Boton_Click += new EventHandler(btnLimpiar_Boton_Click);

            // The branch combo is reloaded with a filter on the chosen company, and the branch is
            // selected in the reload callback, so the selection applies to the freshly loaded
            // items.
            PaginaBase.RequestManager.FormComplete +=
                (s, a) =>
                {
                    this.cboEmpresas.SelectedId = PaginaPrincipal.DatosConexion.idEmpresa;
                    this.cboSucursales.Recargar(
                        "entidad.Empresa.Id=" + this.cboEmpresas.SelectedId
                        , (aa, ss) =>
                        {
                            this.cboSucursales.SelectedId = PaginaPrincipal.DatosConexion.idSucursal;
                        }
                        , null
                        , "0");
                };
        }

        private void btnLimpiar_Boton_Click(object sender, EventArgs e)
        {
            // The checks run only after the user accepts the warning, in this order: company,
            // branch, date, voucher types. The first one that fails shows its own alert, and no
            // request is sent.
            CajaAlerta.Mostrar("Los comprobantes que se lleva el Cliente Se Marcaran como surtidos ¿desea Continuar?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar, (aa, ss) =>
            {
                // The alert callback passes the pressed button as its first argument, so it is
                // cast to enumTipoBotonAlerta.
                if (((enumTipoBotonAlerta)aa).Equals(enumTipoBotonAlerta.Aceptar))
                {
                    // An id of 0 means nothing is selected.
                    if (this.cboEmpresas.SelectedId != 0)
                    {
                        if (this.cboSucursales.SelectedId != 0)
                        {
                            if (this.cfFecha.Fecha.HasValue)
                            {
                                if (!string.IsNullOrEmpty(txtFiltroTipoComprobante.Text))
                                {
                                    Limpiar();
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("Debe Asignar los Tipos de comprobantes que se Limpiaran.", enumTipoAlerta.Advertencia,
                                        enumTipoSecuenciaBotones.Aceptar, (aas, ssa) =>
                                        {
                                            this.cboSucursales.Foco(1);
                                        });
                                }
                            }
                            else
                            {
                                CajaAlerta.Mostrar("Debe Asignar la fecha hasta donde se limpiaran los datos .", enumTipoAlerta.Advertencia,
                                enumTipoSecuenciaBotones.Aceptar, (aas, ssa) =>
                                {
                                    this.cboSucursales.Foco(1);
                                });
                            }
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Debe Seleccionar la Sucursal.", enumTipoAlerta.Advertencia,
                            enumTipoSecuenciaBotones.Aceptar, (aas, ssa) =>
                            {
                                this.cboSucursales.Foco(1);
                            });
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe Seleccionar la Empresa.", enumTipoAlerta.Advertencia,
                        enumTipoSecuenciaBotones.Aceptar, (aas, ssa) =>
                        {
                            this.cboEmpresas.Foco(1);
                        });
                    }
                }
                else
                {
                    // If the user cancels the warning, focus moves to the date field.
                    this.cfFecha.Foco(1);
                }
            });
        }

        /// <summary>
        /// Set from the moment a request is sent until its response arrives.
        /// </summary>
        bool _imprimiendo;

        private void Limpiar()
        {
            // Calls made while a request is pending are ignored, not queued.
            if (!_imprimiendo)
            {
                _imprimiendo = true;
                busy_kilometraje.IsBusy = true;
                AjaxRequest datos = new AjaxRequest();

                datos.Uri = "Vehiculos/LimpiarCargaEntregaPorNuestraCuenta";
                // The date is sent as a string with a four-digit year, a two-digit month and a
                // two-digit day. The filter text is sent exactly as typed, and Tipo is always 0.
                datos.Params = new Dictionary<string, object>()
                {
                    {"idEmpresa",this.cboEmpresas.SelectedId},
                    {"idSucursal",this.cboSucursales.SelectedId},
                    {"Fecha",this.cfFecha.Fecha.Value.ToString("yyyyMMdd")},
                    {"TiposComprobantes",this.txtFiltroTipoComprobante.Text},
                    {"Tipo",0},
                };

                // The response content is not inspected; any response clears the busy indicator
                // and the flag, which allows a new request.
                datos.AjaxResponse = (s,a)=>
                    {
                        busy_kilometraje.IsBusy = false; 
                        _imprimiendo = false;
                    };

                datos.Request(null, null);
            }
        }
    }
}
