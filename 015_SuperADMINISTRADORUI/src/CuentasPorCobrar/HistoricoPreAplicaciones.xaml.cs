/*
 * Lists the pre-applied payment movements recorded for a chosen date and lets the user cancel one
 * of them. On first load the page configures its parent page, wires the grid and search button,
 * and puts today in the date box. Searching loads the movements into the grid through
 * ObtenerMovimientos. Clicking a hyperlink cell selects that row, asks for confirmation, and sends
 * a delete request. After a successful delete, the same date is queried again so the grid shows
 * the current data.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class HistoricoPreAplicaciones : PaginaBase
    {
        public HistoricoPreAplicaciones()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(HistoricoPreAplicaciones_Loaded);
        }

        /// <summary>
        /// Set on the first Loaded event so that the setup and the handler subscriptions run only
        /// once, even if Loaded fires again.
        /// </summary>
        bool _cargo = false;

        /// <summary>
        /// Looks up the enclosing PaginaBase ancestor on every access; it is not cached.
        /// </summary>
        private PaginaBase Pbase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        private Home.Principal Principal
        {
            get
            {
                return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this);
            }
        }

        void HistoricoPreAplicaciones_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo)
                return;

            _cargo = true;

            Pbase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
            Pbase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
            // The grid needs both the item type and the list type to build its rows and to take
            // the list returned by ObtenerMovimientos.
            gridDetalle.TipoEntidadCaptura = typeof(PreAplicacionPagoHistorico);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaPreAplicacionPagoHistorico);

            gridDetalle.HipervinculoCeldaClic += new EventHandler(gridDetalle_HipervinculoCeldaClic);
            Pbase.OcultarImprimir();

            Pbase.Titulo = "Consulta y Cancelación de Movimientos";
            btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);
            txtFechaInicio.Fecha = DateTime.Today;

            txtFechaInicio.Foco(0);
        }

        void gridDetalle_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            // The sender is an object array holding the clicked row index, then the column index.
            var j = (object[])sender;
            var fila = (int)j[0];
            var columna = (int)j[1];

            // The row is selected first so that ItemSeleccionado refers to the clicked movement
            // when it is read on the next line.
            gridDetalle.SeleccionarRenglon(fila, false, false, false, false, true, false);
            var mov = (PreAplicacionPagoHistorico)gridDetalle.ItemSeleccionado;

            CajaAlerta.Mostrar("¿Está seguro de cancelar?", enumTipoAlerta.Interrogacion, enumTipoSecuenciaBotones.SiNoCancelar, (object ss, EventArgs aa) =>
            {
                // The callback receives the pressed button as the sender. Only "Si" sends the
                // delete; "No" and "Cancelar" do nothing.
                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                {
                   new AjaxRequest
                                    {
                                        Uri = "CuentasPorCobrar/EliminarMovimientoPreAplicacion",
                                        Params = new Dictionary<string, object> { { "idMovimiento", mov.Id } },
                                        AjaxResponse = (sss, aaa) =>
                                        {
                                            var resul = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aaa.Result);

                                            if (resul.success)
                                            {
                                                // On success the list is reloaded with the date that
                                                // is still in the box, so the cancelled movement
                                                // drops out of the grid.
                                                ObtenerMovimientos();
                                            }
                                            else
                                            {
                                                CajaAlerta.Mostrar("Ocurrio un error al cancelar el Movimiento.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                                            }
                                        }
                                    }.Request();
                }

            });
        }

        void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            // Only checks that the text is not empty; ObtenerMovimientos then reads the parsed
            // Fecha value.
            if (!string.IsNullOrEmpty(txtFechaInicio.Text))
                ObtenerMovimientos();
            else
                CajaAlerta.Mostrar("Debe de indicar una fecha.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar); 
        }

        void ObtenerMovimientos()
        {
            // Turned off in the response handler, so the busy indicator stays visible until the
            // server answers.
            busy.IsBusy = true;
            new AjaxRequest
            {
                // The date is sent as eight digits, zero-padded year, month, day; for example,
                // month 3 day 5 gives "0305" after the year.
                Uri = "CuentasPorCobrar/ObtenerHistoricoPreAplicacionPagos",
                Params = new Dictionary<string, object> { { "fecha", txtFechaInicio.Fecha.Value.ToString("yyyyMMdd") } },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    var respuesta = (ListaPreAplicacionPagoHistorico)JsonManager.ConvertJsonToObject(typeof(ListaPreAplicacionPagoHistorico), a.Result);
                    // The deserialized list replaces the grid's whole data source.
                    gridDetalle.FuenteDatos = respuesta;
                }
            }.Request();
        }
    }
}
