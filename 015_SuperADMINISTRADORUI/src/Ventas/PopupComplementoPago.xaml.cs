/*
 * Shows a dialog for entering a payment complement for a sale and hands the result back through
 * CerroVentana. The constructor binds the form to a JSON copy of the given complement and sets up
 * the bank-account control for the company and client. When the request manager finishes, the
 * preselected payment form is applied and its SAT key decides whether account fields are enabled.
 * A nested popup can supply related UUIDs and a relation type, which are kept in fields until
 * Accept packs them, with the edited complement and payment method, into the callback array.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Ventas.Reportes;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComplementoPago : Popup
    {
        /// <summary>
        /// Invoked directly on Accept and Cancel, so a handler must be attached before either
        /// button is clicked; the sender is an object array whose first element says whether the
        /// user accepted.
        /// </summary>
        public EventHandler CerroVentana;

        private int _idFormaPago;
        private int _idBanco;
        private int _idEmpresa;
        private int _idCliente;
        private int _idTipoRelacion;

        public string ClaveSAT
        {
            // Reads the Extra of the selected payment-form item, which holds the SAT key, so an
            // item must be selected before this is read.
            get { return ((ConsultaGenerica)cboFormaPago.SelectedItem).Extra; }
        }

        /// <summary>
        /// Set while the related-UUID popup is open so repeated clicks on the link do not open a
        /// second one; cleared in that popup's close callback.
        /// </summary>
        private bool _abriendo;

        private string _numeroCuentaBanco = "";
        /// <summary>
        /// Together with _idTipoRelacion, holds the last result of the related-UUID popup and is
        /// passed back unchanged on Accept.
        /// </summary>
        private string _uuidsRelacionados = "";

        public PopupComplementoPago(ComplementoPagoVenta _complemento,int idFormaPago, int idBanco,string numeroCuenta,decimal monto,int idEmpresa,int idCliente)
        {
            InitializeComponent();

            _idFormaPago = idFormaPago;
            _idBanco = idBanco;
            _idEmpresa = idEmpresa;
            _idCliente = idCliente;

            // Company and client are assigned before Reiniciar is called on the account control.
            ctrlCuentasCP.IdEmpresa = idEmpresa;
            ctrlCuentasCP.IdCliente = idCliente;
            ctrlCuentasCP.Reiniciar();

            _numeroCuentaBanco = numeroCuenta;

            // With no complement given, the payment date is today at midnight, so the hour box
            // starts at 00:00:00.
            if (_complemento == null)
            {
                _complemento = new ComplementoPagoVenta()
                {
                    FechaPago = DateTime.Today,
                };
            }

            // A zero or negative amount leaves the complement's own Monto untouched.
            if(monto > 0)
            {
                _complemento.Monto = monto;
            }

            this.Loaded += PopupComplementoPago_Loaded;

            // The JSON round trip binds the form to a separate copy, so edits made in the dialog
            // do not reach the caller's complement object.
            LayoutRoot_Fuente.DataContext = (ComplementoPagoVenta)JsonManager.ConvertJsonToObject(typeof(ComplementoPagoVenta), JsonManager.ConvertObjectToJSON(_complemento));

            txtHora.Text = _complemento.FechaPago.ToString("HH:mm:ss");

            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            // The preselected payment form is applied when this event fires.
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            cboFormaPago.ElementoSeleccionado += new EventHandler(cboFormaPago_ElementoSeleccionado);
        }

        private void PopupComplementoPago_Loaded(object sender, RoutedEventArgs e)
        {
            lblSustituye.Hipervinculo_onClick += new EventHandler(lblSustituye_Hipervinculo_onClick);
            
            ctrlCuentasCP.ControlAnterior = txt1;
            ctrlCuentasCP.ControlSiguiente = btnAceptar;
        }

        void lblSustituye_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_abriendo)
                return;
            _abriendo = true;

            PopupUUIDRelacionado pop = new PopupUUIDRelacionado(_idEmpresa,0,true,_idCliente);
            pop.CerroVentana += (ds, aa) =>
            {
                _abriendo = false;
                if (ds != null)
                {
                    // The popup's result is expected as an object array holding the UUID text at
                    // index 0 and the relation type as an int at index 1.
                    string l = ((object[])ds)[0].ToString();
                    _idTipoRelacion = (int)((object[])ds)[1];

                    _uuidsRelacionados = l;
                    return;
                }
                // A null result clears any earlier selection.
                _idTipoRelacion = 0;
                _uuidsRelacionados = "";
            };

            pop.Show();
        }

        private void HabilitarCampos()
        {
            // Keys 02, 03, 04, 28 and 29 enable the account control; 01 and every other key
            // disable it.
            if (ClaveSAT == "01") // Efectivo
            {
                ctrlCuentasCP.Habilitar(false);
            }
            else if (ClaveSAT == "02" || ClaveSAT == "03" || ClaveSAT == "04" || ClaveSAT == "28" || ClaveSAT == "29") // Cheque o transferencia   03:Tranferencia.
            {
                ctrlCuentasCP.Habilitar(true);
            }
            else // Demas formas de pago NO deben llenar los campos de cuenta.
            {
                ctrlCuentasCP.Habilitar(false);
            }

            if (ClaveSAT == "01")
            {
                ctrlCuentasCP.Habilitar(false);
            }
        }

        void cboFormaPago_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabilitarCampos();
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // A payment form is preselected only when a positive id was given to the constructor.
            if (_idFormaPago > 0)
            {
                cboFormaPago.SelectedId = _idFormaPago;
                HabilitarCampos();
            }
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // When account validation fails the dialog stays open.
            if (!ctrlCuentasCP.ValidarCuentas(ClaveSAT))
                return;

            // The dialog closes first; with no payment form selected it then returns without
            // raising CerroVentana.
            this.Close();
            if (cboFormaPago.SelectedId == 0)
            {
                return;
            }

            MetodoPago u = new MetodoPago()
            {
                Id = cboFormaPago.SelectedId,
                Clave = int.Parse(((dynamic)cboFormaPago.SelectedItem).Clave.ToString()),
                Nombre = ((dynamic)cboFormaPago.SelectedItem).Nombre,
            };

            MetodoPago _metodo = u;
   
            ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).FormaDePagoP = ClaveSAT;

            ObjetoCuentasComplemento _objeto = ctrlCuentasCP.ObtenerDatos();
            ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).FechaPago = (DateTime)txtFechaPago.Fecha;

            if (!string.IsNullOrEmpty(txtHora.Text))
            {
                ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).FechaPago = new DateTime(((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).FechaPago.Year, ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).FechaPago.Month, ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).FechaPago.Day);
                // The hour text must have three colon-separated integers: "14:05:30" adds 14
                // hours, 5 minutes and 30 seconds to the date at midnight.
                var arr = txtHora.Text.Split(':');
                ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).FechaPago = ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).FechaPago.AddHours(int.Parse(arr[0])).AddMinutes(int.Parse(arr[1])).AddSeconds(int.Parse(arr[2]));
            }
            ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).FechaPagoString = ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).FechaPago.ToString("yyyy/MM/dd HH:mm:ss");


            ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).CtaBeneficiario = null;
            ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).CtaOrdenante = null;
            ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).RfcEmisorCtaBen = null;
            ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).RfcEmisorCtaOrd = null;
            ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).NomBancoOrdExt = null;

            if (_objeto != null)
            {
                ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).CtaBeneficiario = _objeto.CuentaBancariaEmpresa;
                ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).CtaOrdenante = _objeto.CuentaBancariaCliente;
                ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).RfcEmisorCtaBen = _objeto.BancoEmpresaRfc;
                ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).RfcEmisorCtaOrd = _objeto.BancoClienteRfc;
                ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).NomBancoOrdExt = _objeto.BancoCliente;

                // Currency and exchange rate are copied only when account data exists; the
                // exchange rate only when it parses to a value above zero.
                if(cboMoneda.SelectedId > 0)
                {
                    ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).IdMoneda = cboMoneda.SelectedId;
                }

                if(!string.IsNullOrEmpty(txtTipoCambio.Text) && decimal.Parse(txtTipoCambio.Text) > 0)
                {
                    ((ComplementoPagoVenta)LayoutRoot_Fuente.DataContext).TipoCambio = decimal.Parse(txtTipoCambio.Text);
                }
            }
            // Accept payload order: true, edited complement, payment method, relation type id,
            // related UUID text.
            CerroVentana(new object[] { true, LayoutRoot_Fuente.DataContext, _metodo, _idTipoRelacion, _uuidsRelacionados }, new EventArgs());
            
           
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            // Cancel sends only false and null, so handlers must check the first element before
            // reading further indexes.
            CerroVentana(new object[] { false, null }, new EventArgs());

        }
    }
}
