/*
 * A popup that collects company, branch, voucher type, series, number and date, then posts them to
 * the server to register inventory movements. The constructor wires the handlers and turns on the
 * busy indicator. When RequestManager raises FormComplete, Inicializar selects the company,
 * reloads the branches filtered by it, and in the reload callback restores the branch and date and
 * clears the busy indicator. On close, CerroVentana subscribers receive either the entered values
 * or null, depending on _esAceptar.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupRegistrarMovimientosdeInventarioNoGenerados : Popup
    {
        #region Eventos

        public event EventHandler CerroVentana;

        #endregion

        #region Miembros

        private bool _esAceptar = false;
        /// <summary>
        /// Company and branch ids given to the constructor; they are used as the default selections
        /// and as the branch filter.
        /// </summary>
        private int _empresa = 0, _sucursal = 0;
        /// <summary>
        /// Captured at construction, so the default date is the moment the popup was created, not
        /// when loading finished.
        /// </summary>
        private DateTime _fecha = DateTime.Now;

        #endregion

        #region Constructor

        public PopupRegistrarMovimientosdeInventarioNoGenerados(int emp, int suc)
        {
            InitializeComponent();
            _empresa = emp;
            _sucursal = suc;

            // Eventos del sistema
            this.Loaded += new RoutedEventHandler(PopupRegistrarMovimientosdeInventarioNoGenerados_Loaded);
            this.cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            
            this.Closed += new EventHandler(PopupRegistrarMovimientosdeInventarioNoGenerados_Closed);
            btnCancelar.Boton_Click += (s, a) => { this.Close(); };
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            // Defaults are filled when FormComplete fires, not on Loaded, so the busy indicator
            // stays on until that event has fired and the branch reload completes.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            busy_editar_mcxc.IsBusy = true;
        }
        #endregion

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {

            this.busy_editar_mcxc.IsBusy = true;
            AjaxRequest R = new AjaxRequest();
            R.Uri = "Inventarios/RegistrarMovimientosdeInventario";
            R.Params.Add("idEmpresa", cboEmpresa.SelectedId);
            R.Params.Add("idSucursal", cboSucursal.SelectedId);
            R.Params.Add("idTipodeComprobante", cboTipoPoliza.SelectedId);
            R.Params.Add("serie", txtSerie.Text);
            R.Params.Add("folio", txtNumero.Text);
            // Fecha.Value requires a date to be set; the date is sent as year, month and day with
            // no separators.
            R.Params.Add("fecha", dfFecha.Fecha.Value.ToString("yyyyMMdd"));

            // On a response with no error, the busy indicator is cleared and an information alert
            // is shown; the popup stays open.
            R.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    this.busy_editar_mcxc.IsBusy = false;
                    CajaAlerta.Mostrar("Movimientos Generados Correctamente sin Error", enumTipoAlerta.Informacion);
                    return;
                }
            };
            R.Request();

        }

        /// <summary>
        /// Bandera es para determinar si los datos fueron aceptaos o no
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PopupRegistrarMovimientosdeInventarioNoGenerados_Closed(object sender, EventArgs e)
        {
            // Nothing is raised when there are no subscribers. On the accepting path, int.Parse
            // throws unless txtNumero holds a whole number.
            if (CerroVentana != null)
                if (_esAceptar)
                    CerroVentana(new object[] { cboEmpresa.SelectedId, 
                                                cboSucursal.SelectedId,
                                                cboTipoPoliza.SelectedId, 
                                                dfFecha.Fecha,
                                                int.Parse(this.txtNumero.Text)},new EventArgs());
                else
                    CerroVentana(null, new EventArgs());
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            Inicializar();
        }

        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The current branch id is saved because Recargar replaces the list; it is reapplied
            // in the callback. The filter is built from _empresa, the id given to the constructor.
            int id = cboSucursal.SelectedId;
            this.cboSucursal.Recargar("entidad.Empresa.Id = " + _empresa.ToString(), (s, a) =>
            {
                cboSucursal.SelectedId = id;
                cboSucursal.Foco();
            });
        }

        private void PopupRegistrarMovimientosdeInventarioNoGenerados_Loaded(object sender, RoutedEventArgs e)
        {
           
        }

        /// <summary>
        /// Llena los datos por default de la pantalla
        /// </summary>
        private void Inicializar()
        {
            cboEmpresa.SelectedId = _empresa;
            // For example, _empresa 3 gives the filter "entidad.Empresa.Id = 3"; branch, date and
            // busy state are set only after that reload finishes.
            cboSucursal.Recargar("entidad.Empresa.Id = " + _empresa.ToString(), (s, a) =>
            {
                cboSucursal.SelectedId = _sucursal;
                dfFecha.Fecha = _fecha;
                busy_editar_mcxc.IsBusy = false;
                cboEmpresa.Foco();
            });
        }
    }
}
