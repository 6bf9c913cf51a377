/*
 * Shows a popup that edits a unit production header: company, branch, date, number, and the series
 * and folio of both an invoice and a production order. The constructor stores the starting values
 * and turns the busy indicator on. When RequestManager raises FormComplete, Inicializar fills the
 * controls once the branch list has reloaded for the company. Changing the company reloads the
 * branches but keeps the chosen branch id. On close, CerroVentana gets the edited values as its
 * sender, or null when the user did not accept.
 */
using VelleLio.Silverlight.Base.Request;
using VelleLio.Silverlight.Controls;
using System;
using System.Dynamic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupEdicionEncabezadoProduccionUnitaria : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Only the accept button sets this, so Closed can tell an accepted close from any other.
        /// </summary>
        bool _esAceptar;
        int _empresa;
        int _sucursal;
        int _folio;
        long _folioFactura;
        long _folioOrdendeProduccion;
        String _serieFactura;
        String _serieOrdendeProduccion;
        DateTime _fecha;


        public event EventHandler CerroVentana;

        public PopupEdicionEncabezadoProduccionUnitaria(int emp, int suc, DateTime fecha, int folio, String serieFactura,
            long folioFactura, String serieOP, long folioOP, int idProduccionUnitaria = 0)
        {
            InitializeComponent();
            
            _empresa = emp;
            _sucursal=suc;
            _fecha=fecha;
            _folio=folio;
            _serieFactura=serieFactura;
            _folioFactura=folioFactura;
            _serieOrdendeProduccion=serieOP;
            _folioOrdendeProduccion=folioOP;


            this.Loaded += new RoutedEventHandler(PopupEdicionEncabezadoProduccionUnitaria_Loaded);
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            this.Closed += new EventHandler(PopupEdicionEncabezadoProduccionUnitaria_Closed);

            btnCancelar.Boton_Click += (s, a) => { this.Close(); };
            btnAceptar.Boton_Click += (s, a) => { _esAceptar = true; this.Close(); };

            // The controls are filled only from this event, so until it fires the popup stays busy
            // and empty.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            busy_editar_mcxc.IsBusy = true;

        }
        void PopupEdicionEncabezadoProduccionUnitaria_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                if (_esAceptar)
                {
                    // The sender is an eight-item array in this order: company id, branch id,
                    // date, number, invoice series, invoice folio, order series, order folio. Both
                    // folios are passed as text, while the number goes through int.Parse, which
                    // throws if the text is not an integer.
                    CerroVentana(new object[] {cboEmpresa.SelectedId,cboSucursal.SelectedId, dfFecha.Fecha, int.Parse(txtNumero.Text), txtSerieFactura.Text
                    , txtFolioFactura.Text, txtSerieOrdendeProduccion.Text,txtFolioOrdenProduccion.Text}, new EventArgs());
                }
                else
                {
                    CerroVentana(null, new EventArgs());
                }
            }
          }
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            Inicializar();
        }

        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Saved before the reload so the same branch id is selected again once the list is
            // filtered to the new company.
            int suc = this.cboSucursal.SelectedId;
            this.cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, (s, a) =>
            {
                this.cboSucursal.SelectedId = suc;
                this.cboSucursal.Foco();
            });
        }

        void PopupEdicionEncabezadoProduccionUnitaria_Loaded(object sender, RoutedEventArgs e)
        {

        }
        private void Inicializar()
        {
            cboEmpresa.SelectedId = _empresa;
            // Values are written inside the reload callback so the branch selection applies to the
            // loaded list, and the busy indicator is cleared only there.
            cboSucursal.Recargar("entidad.Empresa.Id = " + _empresa, (s, a) =>
            {
                cboSucursal.SelectedId = _sucursal;
                dfFecha.Fecha = _fecha;
                txtNumero.Text = _folio.ToString();
                txtSerieFactura.Text = _serieFactura;
                txtFolioFactura.Text = _folioFactura.ToString();
                txtSerieOrdendeProduccion.Text = _serieOrdendeProduccion;
                txtFolioOrdenProduccion.Text = _folioOrdendeProduccion.ToString();
                busy_editar_mcxc.IsBusy = false;
                cboEmpresa.Foco();
            });
        }
    }
}
