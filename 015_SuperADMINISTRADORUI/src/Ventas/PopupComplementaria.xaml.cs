/*
 * Collects the data for a complementary sale record in a popup: a voucher type, a series loaded
 * for that type and the current company and branch, an invoice folio whose issue date is fetched
 * from the server, a VAT amount and an article or service looked up on the server. Pressing
 * forward in the folio and article boxes starts those lookups, and each successful lookup stores
 * its result in a field and moves focus onward. Accepting sets a flag and closes the popup. The
 * Closed handler then builds a Complementaria from the controls and stored fields and raises
 * CerroVentana, so cancelling closes without raising it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComplementaria : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Key mask applied to the typed article code before the lookup; an empty mask leaves the
        /// code as typed.
        /// </summary>
        private string _mascara = "";
        /// <summary>
        /// Issue date text returned by the folio lookup; copied into the result when the popup
        /// closes after Accept.
        /// </summary>
        private string _fechaEmision = "";
        public PopupComplementaria(string mascara, int idEmp, int idSuc)
        {
            InitializeComponent();
            // Stays busy until the request manager reports the form finished loading, which clears
            // it in RequestManager_FormComplete.
            busy.IsBusy = true;
            _mascara = mascara;
            _idEmp = idEmp;
            _idSuc = idSuc;
            cboComprobante.ElementoSeleccionado += cboComprobante_ElementoSeleccionado;
            txtArticulo.OnControlAdelante += txtArticulo_OnControlAdelante;
            txtFolio.OnControlAdelante += txtFolio_OnControlAdelante;
            PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;
            btnAceptar.Boton_Click += (_, a) =>
            {
                // Checks run in form order and stop at the first missing value, whose control gets
                // focus once the alert is dismissed.
                if (cboComprobante.SelectedId == 0)
                    CajaAlerta.Mostrar("Debe de indicar el Tipo de Comprobante.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { cboComprobante.Foco(); });
                else if (cboSerie.SelectedId == 0)
                    CajaAlerta.Mostrar("Debe de indicar la Serie.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { cboSerie.Foco(); });
                else if (string.IsNullOrEmpty(txtFolio.Text))
                    CajaAlerta.Mostrar("Debe de indicar el Folio de la Factura.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { txtFolio.Foco(); });
                else if (string.IsNullOrEmpty(txtImporteIva.Text))
                    CajaAlerta.Mostrar("Debe de indicar el importe de IVA.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { txtImporteIva.Foco(); });
                else if (string.IsNullOrEmpty(txtArticulo.Text))
                    CajaAlerta.Mostrar("Debe de indicar el Artículo/Servicio.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { txtArticulo.Foco(); });
                else
                {
                    // The flag must be set before Close, because the Closed handler reads it to
                    // decide whether to report a result.
                    _esAceptar = true;
                    Close();
                }
            };
            // Cancel leaves _esAceptar false, so closing reports nothing.
            btnCancelar.Boton_Click += (_, a) => { Close(); };
            Closed += PopupComplementaria_Closed;
        }

        /// <summary>
        /// Repeats the first three Accept checks so the issue-date lookup only runs once type,
        /// series and folio are all present.
        /// </summary>
        void txtFolio_OnControlAdelante(object sender, EventArgs e)
        {
            if (cboComprobante.SelectedId == 0)
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Comprobante.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { cboComprobante.Foco(); });
            else if (cboSerie.SelectedId == 0)
                CajaAlerta.Mostrar("Debe de indicar la Serie.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { cboSerie.Foco(); });
            else if (string.IsNullOrEmpty(txtFolio.Text))
                CajaAlerta.Mostrar("Debe de indicar el Folio de la Factura.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { txtFolio.Foco(); });
            else
                ObtenerFechaEmision();
        }
        
        void txtArticulo_OnControlAdelante(object sender, EventArgs e)
        {
            // An empty box shows an alert instead of searching.
            if (!string.IsNullOrEmpty(txtArticulo.Text))
                BuscarArticulo(txtArticulo.Text);
            else
                CajaAlerta.Mostrar("Debe de indicar un Artículo/Servicio", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s,a) => { txtArticulo.Foco(); });
        }
        /// <summary>
        /// Reloads the series list for the chosen voucher type, restricted to this company and
        /// branch, then clears busy and focuses the series combo when the reload completes.
        /// </summary>
        void cboComprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy.IsBusy = true;
            cboSerie.Recargar(" entidad.TipoComprobante.Id = " + cboComprobante.SelectedId + " and entidad.Empresa.Id = " + _idEmp + " and entidad.Sucursal.Id = " + _idSuc, (s, a) => { busy.IsBusy = false; cboSerie.Foco(); });
        }

        /// <summary>
        /// Runs on every close; only an accepted close builds the result, parsing the folio as long
        /// and the VAT as decimal from the text boxes.
        /// </summary>
        void PopupComplementaria_Closed(object sender, EventArgs e)
        {
            if(_esAceptar)
                CerroVentana(new Complementaria()
                {
                    IdTipoComprobante = cboComprobante.SelectedId,
                    Serie = cboSerie.Text,
                    Folio = long.Parse(txtFolio.Text),
                    Articulo = _articulo,
                    ImporteIVA = decimal.Parse(txtImporteIva.Text),
                    FechaEmision = _fechaEmision
                }, new EventArgs());
        }

        /// <summary>
        /// Clears the busy state set in the constructor once the form's requests complete, and
        /// starts input at the voucher type.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy.IsBusy = false;
            cboComprobante.Foco();
        }

        /// <summary>
        /// Asks the server for the issue date of the invoice identified by company, branch, voucher
        /// type, series text and folio text.
        /// </summary>
        private void ObtenerFechaEmision()
        {
            busy.IsBusy = true;

            new AjaxRequest
            {
                Uri = "Ventas/BuscarFechaEmisionVentaPorEmpresaSucursal", Params = new Dictionary<string, object> { { "idEmp", _idEmp }, { "idSuc", _idSuc }, { "idTipoComp", cboComprobante.SelectedId }, { "serie", cboSerie.Text }, { "folio", txtFolio.Text } },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    // An empty reply means no matching invoice; the stored date is left as it was
                    // and focus returns to the folio.
                    if (string.IsNullOrEmpty(a.Result))
                        CajaAlerta.Mostrar("No se encontró la Factura.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { txtFolio.Foco(); });
                    else
                    {
                        _fechaEmision = a.Result;
                        txtImporteIva.Foco();
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Looks up an article by key for this company and branch, with no client, no transfer and
        /// no cost; a found, active article is stored and focus moves to Accept.
        /// </summary>
        private void BuscarArticulo(string articulo)
        {
            try
            {
                busy.IsBusy = true;
                // With a mask, the key is rebuilt through ArmarClaveFromMascara and written back
                // to the box, so the user sees the key that is actually searched.
                if (!string.IsNullOrEmpty(_mascara))
                {
                    articulo = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(articulo, _mascara);
                    txtArticulo.Text = articulo;
                }
                new AjaxRequest
                {
                    Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                    Params = new Dictionary<string, object> { { "clave", articulo }, { "empresa", _idEmp }, { "sucursal", _idSuc }, { "idCliente", 0 }, { "esTraspaso", false }, { "obtenerCosto", false }, { "noTraerCostoCero", false } },
                    AjaxResponse = (s, a) =>
                    {
                        busy.IsBusy = false;
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            var art = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                            // A Baja value marks the article as withdrawn; the alert appends its
                            // comment when there is one, and the article is not stored.
                            if (art.InformacionGenerica.Baja.HasValue)
                                CajaAlerta.Mostrar("El Artículo indicado se encuentra dado de baja, Consulte a su Administrador del Sistema." + (art.InformacionGenerica.Comentario == null ? "" : art.InformacionGenerica.Comentario), enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (sen, arg) => { txtArticulo.Foco(); });
                            else
                            {
                                _articulo = art;
                                btnAceptar.Foco();
                            }
                        }
                        else
                            CajaAlerta.Mostrar("El Artículo/Servicio indicado no existe.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (sen, arg) => { txtArticulo.Foco(); });
                    }
                }.Request();
            }
            catch { }
        }

        private int _idEmp = 0;
        private int _idSuc = 0;
        /// <summary>
        /// Article from the last successful lookup; reported as Articulo on Accept.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.ArticuloServicio _articulo;

        /// <summary>
        /// Set only by an Accept that passes every check; read by the Closed handler.
        /// </summary>
        private bool _esAceptar = false;

        /// <summary>
        /// Raised after an accepted close, with the Complementaria passed as the sender.
        /// </summary>
        public event System.EventHandler CerroVentana;
    }
}
