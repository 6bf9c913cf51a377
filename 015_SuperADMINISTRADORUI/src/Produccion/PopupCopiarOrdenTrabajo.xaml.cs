/*
 * A popup looks up work orders by company, branch and folio, limited to the client given at
 * construction, and gathers each order found into a grid. The constructor wires the buttons and
 * shows the busy indicator. When the form's request manager reports FormComplete, the indicator is
 * cleared, the stored company is selected and the branch list is reloaded for it. Searching
 * validates the inputs and then sends an AJAX request whose answer is appended to the grid. Accept
 * or Cancel closes the popup and raises CerroVentana with an object array as sender: true plus the
 * grid's list, or false plus null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupCopiarOrdenTrabajo : Popup
    {
        /// <summary>
        /// Company and branch ids are only used to preselect the combos once the form has loaded.
        /// </summary>
        private Int32 _idEmpresa;
        private Int32 _idSucursal;
        /// <summary>
        /// The client id is sent with every search, so only that client's orders are returned.
        /// </summary>
        private Int32 _idCliente;

        public event EventHandler CerroVentana;

        public PopupCopiarOrdenTrabajo(Int32 idEmpresa, Int32 idSucursal, Int32 idCliente)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCliente = idCliente;

            {
                gridDetalle.TipoEntidadCaptura = typeof(OrdenDeTrabajo);
                gridDetalle.TipoEntidadCapturaLista = typeof(ListaOrdenDeTrabajo);
            }

            // The busy indicator stays on until RequestManager_FormComplete clears it.
            busy.IsBusy = true;
            btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);
            this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            // Listeners must cast the sender to Object[] to read the accept flag and the collected
            // orders.
            this.CerroVentana(new Object[] {true, gridDetalle.ObtenerListaDatos()}, new EventArgs());
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            this.CerroVentana(new Object[] { false, null }, new EventArgs());
        }

        void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta._Warning, enumTipoSecuenciaBotones._Aceptar, (S, a) => { cboEmpresa.Foco(); });
                return;
            }
            if (cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta._Warning, enumTipoSecuenciaBotones._Aceptar, (S, a) => { cboSucursal.Foco(); });
                return;
            }
            if (string.IsNullOrEmpty(txtFolio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Folio.", enumTipoAlerta._Warning, enumTipoSecuenciaBotones._Aceptar, (S, a) => { txtFolio.Foco(); });
                return;
            }
            // A folio such as "000" passes the empty-text check above but parses to 0, so it is
            // rejected here too.
            if (Int64.Parse(txtFolio.Text) == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Folio.", enumTipoAlerta._Warning, enumTipoSecuenciaBotones._Aceptar, (S, a) => { txtFolio.Foco(); });
                return;
            }

            busy.IsBusy = true;

            AjaxRequest RequestManager = new AjaxRequest()
            {
                Uri = "Produccion/BuscarOrdenTrabajo",
                Params = new Dictionary<string, Object>() 
                { 
                    { "idEmpresa", cboEmpresa.SelectedId },
                    { "idSucursal", cboSucursal.SelectedId },
                    { "folio", txtFolio.Text },
                    { "idCliente", _idCliente }
                },
                AjaxResponse = (s, a) =>
                {
                    // An empty result means the folio was not found for this company, branch and
                    // client.
                    if (string.IsNullOrEmpty(a.Result))
                    {
                        CajaAlerta.Mostrar("La orden de trabajo no existe o no le pertenece al cliente seleccionado.", enumTipoAlerta._Error, enumTipoSecuenciaBotones._Aceptar, (ss, aa) => {
                            // In this case the busy indicator is cleared only after the user
                            // dismisses the alert.
                            busy.IsBusy = false;
                            txtFolio.Text = "";
                            txtFolio.Foco(); 
                        });
                    }
                    else
                    {
                        busy.IsBusy = false;
                        // The grid's current list is read, extended and assigned back, so earlier
                        // results are kept.
                        ListaOrdenDeTrabajo listaOrdenes = gridDetalle.ObtenerListaDatos();
                        listaOrdenes.Add((OrdenDeTrabajo)JsonManager.ConvertJsonToObject(typeof(OrdenDeTrabajo), a.Result));
                        gridDetalle.FuenteDatos = listaOrdenes;
                    }

                    // This runs in both branches, so the folio box is cleared as soon as the
                    // answer arrives.
                    txtFolio.Text = "";
                    txtFolio.Foco();
                }
            };
            RequestManager.Request();
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy.IsBusy = false;
            cboEmpresa.SelectedId = _idEmpresa;
            RecargarSucursal();
        }

        private void RecargarSucursal()
        {
            // Branches are filtered by the selected company. When the reload finishes, the stored
            // branch is selected and focus moves to the folio.
            cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, (ss, aa) => { cboSucursal.SelectedId = _idSucursal; txtFolio.Foco(); });
        }
    }
}
