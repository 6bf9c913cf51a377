/*
 * Page that transfers movements from an origin document to a destination document within one
 * company, each identified by branch, voucher type, series and folio. On its first Loaded event
 * the page sets up the host page and subscribes its handlers. When the host form finishes loading,
 * the company from the connection data is selected and branches are loaded. Choosing a company
 * reloads the branches, and choosing a voucher reloads that side's series. The transfer button
 * validates both sides and posts them to the server. On success the page refreshes deliveries for
 * the two ids returned and clears the fields for the next transfer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Home;
using Principal = SuperADMINISTRADOR.UI.Home.Principal;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class TraspasarMovimientos : PaginaBase
    {
        /// <summary>
        /// Looks up the nearest PaginaBase ancestor on every access instead of caching it.
        /// </summary>
        private PaginaBase Pbase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        private Principal Principal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            }
        }

        /// <summary>
        /// Returns the host page's button bar, which the Loaded handler hides.
        /// </summary>
        public BarraBotones Barra
        {
            get { return Pbase.ObtenerBarraBotones(); }
        }

        public TraspasarMovimientos()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(TraspasarMovimientos_Loaded);
        }

        /// <summary>
        /// _aplicando blocks a second transfer while a request is pending, and _cargo makes the
        /// Loaded setup run only once so handlers are not subscribed twice.
        /// </summary>
        bool _aplicando = false;
        bool _cargo = false;
        void TraspasarMovimientos_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo)
                return;

            _cargo = true;

            this.Pbase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
            this.Pbase.Titulo = "Traspasar Movimientos";
            this.Pbase.OcultarImprimir();
            // The busy indicator stays on until FormComplete finishes reloading the branches.
            busy.IsBusy = true;

            Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            cboComprobante.ElementoSeleccionado += new EventHandler(cboComprobante_ElementoSeleccionado);
            cboComprobante2.ElementoSeleccionado += new EventHandler(cboComprobante2_ElementoSeleccionado);
            btnTransferir.Boton_Click += new EventHandler(btnTransferir_Boton_Click);
        }

        void btnTransferir_Boton_Click(object sender, EventArgs e)
        {
            if (_aplicando)
                return;
            Aplicar();
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Preselects the company of the current connection before branches are requested for
            // it.
            cboEmpresa.SelectedId = Principal._datosConexion.idEmpresa;
            RecargarSucursales((s, a) =>
            {
                busy.IsBusy = false;
                cboSucursal.Foco(20);
            });
        }

        void cboComprobante2_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy.IsBusy = true;
            // Loads the destination series filtered by company, the destination branch and the
            // destination voucher type, then clears the series text so no stale value remains.
            cboSerie2.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", cboEmpresa.SelectedId, cboSucursal2.SelectedId, cboComprobante2.SelectedId), (s, a) =>
            {
                cboSerie2.Text = "";
                busy.IsBusy = false;
                cboSerie2.Foco(1);
            });
        }

        void cboComprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy.IsBusy = true;
            // Does the same as the destination handler but uses the origin branch and voucher
            // type.
            cboSerie.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId), (s, a) =>
            {
                cboSerie.Text = "";
                busy.IsBusy = false;
                cboSerie.Foco(1);
            });
        }

        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            RecargarSucursales((s, a) =>
            {
                cboSucursal.Foco(20);
            });
        }

        /// <summary>
        /// Asks the server to update deliveries for one sale id and only turns off the busy
        /// indicator when the response arrives. When it is called twice in a row, the first
        /// response to arrive hides the indicator.
        /// </summary>
        void Actualizar(string idVenta)
        {
            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Ventas/ActualizarEntregas",
                Params = new Dictionary<string, object>
                {
                    {"idVenta", idVenta}
                },
                AjaxResponse = (x, y) =>
                {
                    busy.IsBusy = false;
                }
            }.Request();
        }

        /// <summary>
        /// Clears both series lists and both folios because they belong to the previous company. It
        /// then reloads the origin branches and gives the destination combo the same list. The
        /// optional callback runs last.
        /// </summary>
        void RecargarSucursales(EventHandler cb)
        {
            busy.IsBusy = true;
            cboSerie.ItemsSource = new ListaConsultaGenerica();
            cboSerie2.ItemsSource = new ListaConsultaGenerica();
            txtFolio.Text = txtFolio2.Text = "";

            cboSucursal.Recargar("entidad.Empresa.Id = " +
                cboEmpresa.SelectedId, (s, a) =>
                {
                    cboSucursal2.ItemsSource = cboSucursal.ItemsSource;
                    busy.IsBusy = false;
                    if (cb != null)
                        cb(null, new EventArgs());
                });
        }

        /// <summary>
        /// Checks the origin fields first and then the destination fields. Each failure shows an
        /// alert, focuses that field and returns before any request is sent.
        /// </summary>
        private void Aplicar()
        {
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboEmpresa.Foco(10); });
                return;
            }

            if (cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboSucursal.Foco(10); });
                return;
            }

            if (cboComprobante.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Comprobante", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboComprobante.Foco(10); });
                return;
            }

            if (string.IsNullOrEmpty(cboSerie.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la Serie", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboSerie.Foco(10); });
                return;
            }

            if (string.IsNullOrEmpty(txtFolio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Folio de la Factura Origen", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFolio.Foco(10); });
                return;
            }

            // The folio must parse to a nonzero number; for example, "000" parses to 0 and is
            // rejected.
            if (long.Parse(txtFolio.Text) == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Folio de la Factura Origen", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFolio.Foco(10); });
                return;
            }

            //2

            if (cboSucursal2.SelectedId == 0)
            {
                // Destination checks; no second company is asked for because both sides share
                // cboEmpresa.
                CajaAlerta.Mostrar("Debe de indicar la Sucursal", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboSucursal2.Foco(10); });
                return;
            }

            if (cboComprobante2.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Comprobante", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboComprobante2.Foco(10); });
                return;
            }

            if (string.IsNullOrEmpty(cboSerie2.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la Serie", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboSerie2.Foco(10); });
                return;
            }

            if (string.IsNullOrEmpty(txtFolio2.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Folio de la Factura Origen", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFolio2.Foco(10); });
                return;
            }

            if (long.Parse(txtFolio2.Text) == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Folio de la Factura Origen", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFolio2.Foco(10); });
                return;
            }

            // Set only after every check passes, and cleared in the response handler whatever the
            // outcome.
            _aplicando = true;
            busy.IsBusy = true;
            new AjaxRequest
            {
                // Origin values use plain keys and destination values use keys ending in "2". The
                // folios are sent as the raw text.
                Uri = "Ventas/TransferirMovimientos",
                Params = new Dictionary<string, object>
                {
                    {"idEmp", cboEmpresa.SelectedId},
                    {"idSuc", cboSucursal.SelectedId},
                    {"idtc", cboComprobante.SelectedId},
                    {"serie", cboSerie.Text},
                    {"folio",txtFolio.Text},

                    {"idSuc2", cboSucursal2.SelectedId},
                    {"idtc2", cboComprobante2.SelectedId},
                    {"serie2", cboSerie2.Text},
                    {"folio2",txtFolio2.Text}
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    _aplicando = false;
                    // The response body is parsed into a ServerResult, and its success flag
                    // decides which branch runs.
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (result.success)
                    {
                        CajaAlerta.Mostrar("Se transfirieron los movimientos correctamente.", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar);
                        // On success, the message holds two ids separated by '|'. Each id gets its
                        // own ActualizarEntregas request.
                        Actualizar(result.message.Split('|')[0]);
                        Actualizar(result.message.Split('|')[1]);

                        // Resets the voucher, series and folio on both sides and the destination
                        // branch. The company and origin branch stay selected, so the next
                        // transfer can begin at the origin branch.
                        cboComprobante.SelectedId = 0;
                        cboSerie.Text = "";
                        cboSerie.SelectedId = 0;
                        txtFolio.Text = "";

                        cboSucursal2.SelectedId = 0;
                        cboComprobante2.SelectedId = 0;
                        cboSerie2.SelectedId = 0;
                        cboSerie2.Text = "";
                        txtFolio2.Text = "";

                        cboSucursal.Foco(50);
                    }
                    else
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar);
                }
            }.Request();
        }

        private void cboEmpresa_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
