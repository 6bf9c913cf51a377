/*
 * Assigns a preprinted folio to an existing sales remission, with a popup form whose controls
 * cascade. Choosing a company reloads the branch list. Choosing a document type reloads the series
 * list. Leaving the folio box looks up the sale. The sale's client, date and total are shown only
 * when it exists, has no preprinted folio yet and is not cancelled. Accept relies on that filled
 * client field, then posts the selection to the server. The busy indicator starts on and is
 * cleared by the shared request manager's FormComplete event, by series reloads, and by the save
 * response.
 */
namespace SuperADMINISTRADOR.UI.Configuracion.Contraseñas
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using System.Net;
    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.Base;
    using System.Collections.Generic;
    using SuperADMINISTRADOR.UI.Servicios;
    using SuperADMINISTRADOR.UI.Core;

    public partial class PopupCambiarFolioPreImpreso : Popup
    {
        /// <summary>
        /// Re-entrancy flag for the print popup: set when the print image is released, cleared by
        /// that popup's Closed handler, so only one print popup is open at a time.
        /// </summary>
        private Boolean _abierto;
        public PopupCambiarFolioPreImpreso()
        {
            InitializeComponent();
            // Busy is shown from construction until RequestManager_FormComplete reports that the
            // form has finished loading.
            busy.IsBusy = true;
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            cboComprobante.ElementoSeleccionado += new EventHandler(cboComprobante_ElementoSeleccionado);
            txtFolio.LostFocus += new RoutedEventHandler(txtFolio_LostFocus);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            // Marking the press handled stops it from bubbling to parent elements; the action
            // itself runs on button release.
            imgImprimir.MouseLeftButtonDown += delegate(Object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };
            imgImprimir.MouseLeftButtonUp += new MouseButtonEventHandler(imgImprimir_MouseLeftButtonUp);
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }

        void imgImprimir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_abierto) return;
            _abierto = true;
            PopupImpresionCambioFolio popup = new PopupImpresionCambioFolio();
            popup.Closed += delegate(Object s, EventArgs a)
            {
                _abierto = false;
            };
            popup.Show();
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // txtCliente is filled only by a successful folio lookup, so an empty value means no
            // valid remission is loaded; the alert then clears the folio and refocuses it.
            if (String.IsNullOrEmpty(txtCliente.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar una Remisión.",
                    enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar,
                    delegate(object ss, EventArgs aa)
                    {
                        txtFolio.Text = "";
                        txtFolio.Foco(50);
                    }, "");
                return;
            }
            if (String.IsNullOrEmpty(txtFolioPreImpreso.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Folio preimpreso.",
                    enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar,
                    delegate(object ss, EventArgs aa)
                    {
                        txtFolioPreImpreso.Foco(50);
                    }, "");
                return;
            }
            // Busy stays on until the response callback, which shows the confirmation and closes
            // the popup once the alert is accepted.
            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Configuracion/GuardarFolioPreImpreso",
                Params = new Dictionary<String, Object> 
                        {
                            {"idEmp", cboEmpresa.SelectedId},
                            {"idSuc", cboSucursal.SelectedId},
                            {"idTipoComp", cboComprobante.SelectedId},
                            {"serie", cboSerie.Text},
                            {"folio", txtFolio.Text},
                            {"folioPreimpreso", txtFolioPreImpreso.Text},
                            {"comentarios", txtComentarios.Text}
                        },
                AjaxResponse = delegate(Object s, UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;
                    CajaAlerta.Mostrar("Se asignó el folio preimpreso satisfactoriamente.",
                                         enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                         delegate(object ss, EventArgs aa) { this.Close(); }, "");
                }
            }.Request();
        }

        /// <summary>
        /// Once the shared request manager reports the form complete, input is unlocked and focus
        /// starts at the company selector, the head of the cascade.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy.IsBusy = false;
            cboEmpresa.Foco(100);
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Looks the sale up by the five selected keys; the callback receives the sale as its
        /// sender, null when none matches. Any rejected lookup also clears client, date and total,
        /// which keeps Accept blocked.
        /// </summary>
        private void txtFolio_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtFolio.Text))
            {
                int idEmpresa = cboEmpresa.SelectedId;
                int idSucursal = cboSucursal.SelectedId;
                int idTipoComprobante = cboComprobante.SelectedId;
                string serie = cboSerie.Text;
                // The folio text must parse as a long; long.Parse throws a FormatException
                // otherwise.
                long folio = long.Parse(txtFolio.Text);
                ServiciosVenta.BuscarVenta(idEmpresa, idSucursal, idTipoComprobante, serie, folio,
                    delegate(Object s, EventArgs a)
                    {
                        if (s == null)
                        {
                            CajaAlerta.Mostrar("La remisión no existe.",
                                enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar,
                                delegate(object ss, EventArgs aa)
                                {
                                    txtFolio.Text = "";
                                    txtFolio.Foco(50);
                                }, "");
                            txtCliente.Text = "";
                            txtFecha.Text = "";
                            txtTotal.Text = "";
                        }
                        else
                        {
                            SuperADMINISTRADOR.UI.Core.Venta venta = (SuperADMINISTRADOR.UI.Core.Venta)s;
                            // Checks run in order: a sale that has a preprinted folio and is also
                            // cancelled is reported as already printed.
                            if (venta.FolioPreImpreso > 0)
                            {
                                CajaAlerta.Mostrar("La remisión ya fue impresa con el Folio: " + venta.FolioPreImpreso,
                                    enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar,
                                    delegate(object ss, EventArgs aa)
                                    {
                                        txtFolio.Text = "";
                                        txtFolio.Foco(50);
                                    }, "");
                                txtCliente.Text = "";
                                txtFecha.Text = "";
                                txtTotal.Text = "";
                            }
                            else if (venta.FechaCancelacion != null)
                            {
                                CajaAlerta.Mostrar("La remisión está cancelada.",
                                    enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar,
                                    delegate(object ss, EventArgs aa)
                                    {
                                        txtFolio.Text = "";
                                        txtFolio.Foco(50);
                                    }, "");
                                txtCliente.Text = "";
                                txtFecha.Text = "";
                                txtTotal.Text = "";
                            }
                            else
                            {
                                txtCliente.Text = venta.Cliente.Nombre;
                                txtFecha.Fecha = venta.FechaEmision;
                                txtFecha.Text = venta.FechaEmision.Value.ToString("dd/MM/yyyy");
                                // With "#,##0.00", a total of 1234.5 shows as 1,234.50, using the
                                // current culture's separators.
                                txtTotal.Text = venta.TotalComprobante.ToString("#,##0.00");
                            }
                        }
                    });
            }
            else
            {
                // An empty folio clears the sale details, so Accept's client check fails until a
                // valid folio is entered.
                txtCliente.Text = "";
                txtFecha.Text = "";
                txtTotal.Text = "";
            }
        }

        private void cboComprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy.IsBusy = true;
            // Series are filtered by company, branch and document type; for example, ids 1, 2 and
            // 3 give "entidad.Empresa.Id = 1 and entidad.Sucursal.Id = 2 and
            // entidad.TipoComprobante.Id = 3".
            cboSerie.Recargar(String.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId),
                delegate(Object s, EventArgs a)
                {
                    cboSerie.Text = "";
                    busy.IsBusy = false;
                    // With several series the user must choose, so the series box gets focus. With
                    // exactly one, it is selected automatically and focus jumps to the folio. With
                    // none, the series stays blank.
                    if (cboSerie.NumeroRegistros > 1)
                        cboSerie.Foco(1);
                    else if (cboSerie.NumeroRegistros == 1)
                    {
                        cboSerie.SelectedId = cboSerie.ObtenerPrimerId().Value;
                        txtFolio.Foco(50);
                    }
                });
        }

        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Branches are reloaded for the chosen company; focus then moves to the branch
            // selector to continue the cascade.
            cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId,
                delegate(Object s, EventArgs a)
                {
                    cboSucursal.Foco(50);
                });
        }
	}
}
