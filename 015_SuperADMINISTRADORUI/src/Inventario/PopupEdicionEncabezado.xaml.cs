/*
 * Popup for editing the empresa, sucursal, tipo de póliza, fecha and número values. The
 * constructor stores the starting values and shows the busy indicator. When the form completes,
 * Inicializar selects the empresa and reloads the sucursal list filtered by it, and the reload
 * callback fills the other fields. On close, CerroVentana gets the edited values as an object
 * array sender after Aceptar, or a null sender otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using Lite.Library;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupEdicionEncabezado : Popup
    {
        public event EventHandler CerroVentana;

        private bool _esAceptar;

        private int _empresa;
        private int _sucursal;
        private int _poliza;
        private int _numero;
        private DateTime _fecha;

        public PopupEdicionEncabezado(int emp, int suc, int pol, DateTime fecha, int numero)
        {
            InitializeComponent();

            _empresa = emp;
            _sucursal = suc;
            _poliza = pol;
            _fecha = fecha;
            _numero = numero;

            Loaded += new RoutedEventHandler(PopupEdicionEncabezado_Loaded);

            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);

            Closed += new EventHandler(PopupEdicionEncabezado_Closed);
            btnCancelar.Boton_Click += (s, a) => { Close(); };
            btnAceptar.Boton_Click += (s, a) => { _esAceptar = true; Close(); };
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            busy_editar_mcxc.IsBusy = true;
        }

        void PopupEdicionEncabezado_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                if (_esAceptar)
                    CerroVentana(new object[] { cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipoPoliza.SelectedId, dfFecha.Fecha,
                                         Int32.Parse(txtNumero.Text) }, new EventArgs());
                else
                    CerroVentana(null, new EventArgs());
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            Inicializar();
        }

        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Keeps the current sucursal so it is reselected after reloading; for example, empresa
            // 3 reloads with the filter entidad.Empresa.Id = 3.
            int anterior = cboSucursal.SelectedId;

            cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, (s, a) =>
            {
                cboSucursal.SelectedId = anterior;
                cboSucursal.Foco(0);
            }, null, "0");
        }

        void PopupEdicionEncabezado_Loaded(object sender, RoutedEventArgs e)
        {
        }

        void Inicializar()
        {
            cboEmpresa.SelectedId = _empresa;
            // The other fields are set in the reload callback, so the sucursal id is applied after
            // the filtered list is loaded; only then is the busy indicator cleared.
            cboSucursal.Recargar("entidad.Empresa.Id = " + _empresa, (s, a) =>
            {
                cboSucursal.SelectedId = _sucursal;
                cboTipoPoliza.SelectedId = _poliza;
                dfFecha.Fecha = _fecha;
                txtNumero.Text = _numero.ToString();
                busy_editar_mcxc.IsBusy = false;
                cboEmpresa.Foco(0);
            }, null, "0");
        }
    }
}
