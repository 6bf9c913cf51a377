/*
 * Collects one scheduled vehicle service in a popup: the service type, a due date built from a
 * frequency and a repeat count, due odometer and hour readings built from the current readings
 * passed in, reminder settings and notes. The constructor shows the busy indicator and wires the
 * field handlers. Loaded then subscribes to the request manager's FormComplete, which clears busy
 * and either picks default frequencies or fills every field from the given detail. While the user
 * edits, handlers recompute the due date, due odometer and due hours. Accept validates the form,
 * closes the popup, builds a new ServicioProgramadoDetalle and raises CerroVentana; Cancel raises
 * it with no result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class PopupAgregarServicioProgramado : Popup
    {
        /// <summary>
        /// Detail to show for editing; null means a blank form. It is read only in
        /// RequestManager_FormComplete and is never changed.
        /// </summary>
        ServicioProgramadoDetalle _detalle;
        /// <summary>
        /// The sender is a two-element object array: an accepted flag, then the built
        /// ServicioProgramadoDetalle, or null on cancel.
        /// </summary>
        public event EventHandler CerroVentana;
        /// <summary>
        /// Current odometer reading, used as the base for the due odometer and copied into Odometro
        /// on the result.
        /// </summary>
        private int _odometro;
        /// <summary>
        /// Current hour-meter reading, used as the base for the due hours and copied into Hora on
        /// the result.
        /// </summary>
        private int _horas;


        public PopupAgregarServicioProgramado(ServicioProgramadoDetalle detalle = null,int odometro = 0,int horas=0)
        {
            InitializeComponent();
            // Busy stays on until RequestManager_FormComplete turns it off.
            this.busy.IsBusy = true;
            _detalle = detalle;

            this.Loaded += new RoutedEventHandler(PopupAgregarServicioProgramado_Loaded);
            this.cboFrecuencia.ElementoSeleccionado += new EventHandler(cboFrecuencia_ElementoSeleccionado);
            this.cboServicio.ElementoSeleccionado += new EventHandler(cboServicio_ElementoSeleccionado);
            this.txtDiasRepetir.OnControlAdelante += new EventHandler(txtDiasRepetir_OnControlAdelante);
            this.txtKilometros.OnControlAdelante += new EventHandler(txtKilometros_OnControlAdelante);
            this.txtHoras.OnControlAdelante += new EventHandler(txtHoras_OnControlAdelante);
            this.chkRepetir.Click += new EventHandler(chkRepetir_Click);

            _odometro = odometro;
            _horas = horas;
        }

        void cboServicio_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Extra holds space-separated tokens: kilometers, frequency id and repeat count. For
            // example, "5000 3 6" sets kilometers to 5000, frequency to 3 and the repeat count to
            // 6. An empty third token, as in "5000 3 ", gives a repeat count of 0.
            string tokens = ((dynamic)cboServicio.SelectedItem).Extra;
            if (!string.IsNullOrEmpty(tokens))
            {
                int kilometros = int.Parse(tokens.Split(' ')[0]);
                int idFrecuencia = int.Parse(tokens.Split(' ')[1]);
                int unidadRepetir = tokens.Split(' ')[2] == "" ? 0 : int.Parse(tokens.Split(' ')[2]);

                txtDiasRepetir.Text = unidadRepetir.ToString();
                txtKilometros.Text = kilometros.ToString();
                cboFrecuencia.SelectedId = idFrecuencia;
            }
        }

        void cboFrecuencia_ElementoSeleccionado(object sender, EventArgs e)
        {
            ColocarFechaSiguienteServicio();
        }

        void txtDiasRepetir_OnControlAdelante(object sender, EventArgs e)
        {
            ColocarFechaSiguienteServicio();
        }

        void txtKilometros_OnControlAdelante(object sender, EventArgs e)
        {
            // Due odometer is the current reading plus the interval. For example, 12000 + 5000
            // gives 17000. Zero or a negative value clears it, and an empty box leaves it
            // unchanged.
            if (!string.IsNullOrEmpty(this.txtKilometros.Text))
            {
                if (int.Parse(this.txtKilometros.Text) > 0)
                    this.txtOdometroServicio.Text = (this._odometro + int.Parse(this.txtKilometros.Text)).ToString();
                else
                    this.txtOdometroServicio.Text = "";
            }
        }

        /// <summary>
        /// Same rule for hours: for example, 800 current hours + 250 gives 1050 due. Zero or a
        /// negative value clears it, and an empty box leaves it unchanged.
        /// </summary>
        void txtHoras_OnControlAdelante(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtHoras.Text))
            {
                if (int.Parse(this.txtHoras.Text) > 0)
                    this.txtHorasServicio.Text = (this._horas + int.Parse(this.txtHoras.Text)).ToString();
                else
                    this.txtHorasServicio.Text = "";
            }
        }

        /// <summary>
        /// Starts from today and adds the repeat count in the unit the frequency id selects. For
        /// example, id 2 with a count of 3 gives today plus 21 days. An empty count adds nothing.
        /// </summary>
        private void ColocarFechaSiguienteServicio()
        {
            DateTime fechaSiguienteServicio = DateTime.Today;

            int diferenciaFechas = string.IsNullOrEmpty(this.txtDiasRepetir.Text) ? 0 : int.Parse(this.txtDiasRepetir.Text);
            switch (cboFrecuencia.SelectedId)
            {
                // Días
                case 1:
                    fechaSiguienteServicio = fechaSiguienteServicio.AddDays(diferenciaFechas);
                    break;
                // Semanas
                case 2:
                    fechaSiguienteServicio = fechaSiguienteServicio.AddDays(diferenciaFechas * 7);
                    break;
                // Meses
                case 3:
                    fechaSiguienteServicio = fechaSiguienteServicio.AddMonths(diferenciaFechas);
                    break;
                // Años
                case 4:
                    fechaSiguienteServicio = fechaSiguienteServicio.AddYears(diferenciaFechas);
                    break;
            }

            // A positive id outside 1–4 still sets today's date. An id of 0 or less clears the
            // date box.
            if (cboFrecuencia.SelectedId > 0)
                dtVencimiento.Fecha = fechaSiguienteServicio;
            else
                dtVencimiento.Text = "";
        }

        /// <summary>
        /// Checking Repeat enables the repeat inputs, and unchecking disables them.
        /// </summary>
        void chkRepetir_Click(object sender, EventArgs e)
        {
            this.txtDiasRepetir.IsEnabled = this.txtDiasRepetir.IsEnabled = this.txtKilometros.IsEnabled = this.chkRepetir.IsChecked;
        }

        /// <summary>
        /// Button handlers are attached here instead of in the constructor, together with the
        /// FormComplete subscription.
        /// </summary>
        void PopupAgregarServicioProgramado_Loaded(object sender, RoutedEventArgs e)
        {
            this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            
            // Cancel closes first and then reports { false, null }.
            this.btnCancelar.Boton_Click += delegate(object s, EventArgs a)
            {
                this.Close();
                CerroVentana(new object[] { false, null }, new EventArgs());
            };

            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        /// <summary>
        /// Checks run in a fixed order: service type, then some due threshold, then the frequency
        /// when Repeat is on. Each failure shows an alert, focuses the control once it is
        /// dismissed, and returns with the popup still open.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (this.cboServicio.SelectedId == 0)
            {
                string mensaje = "Debe de indicar el Tipo de Servicio";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                {
                    this.cboServicio.Foco(0);
                });

                return;
            }
            else 
            {
                // A date, a due odometer or due hours is enough. The check fails only when all
                // three are empty.
                if (string.IsNullOrEmpty(this.dtVencimiento.Text) && this.txtOdometroServicio.Text == "" && this.txtHorasServicio.Text=="") 
                {
                    string mensaje = "Debe de indicar la fecha del próximo vencimiento";
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                    {
                        this.dtVencimiento.Foco(0);
                    });
                    return;
                }
            }

            if (this.chkRepetir.IsChecked && this.cboFrecuencia.SelectedId == 0)
            {
                string mensaje = "Debe de indicar la frecuencia del servicio";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                {
                    this.cboFrecuencia.Foco(0);
                });

                return;
            }

            // The popup closes before the result is built, so the values below are read from the
            // controls after Close.
            this.Close();
            
            ServicioProgramadoDetalle servicio = new ServicioProgramadoDetalle();

            // The date is copied only when one is chosen, and the due odometer and due hours only
            // when positive. Otherwise those properties keep their defaults.
            if (this.dtVencimiento.Fecha.HasValue)
                servicio.FechaSiguienteServicio = (DateTime)this.dtVencimiento.Fecha;

            if (!string.IsNullOrEmpty(this.txtOdometroServicio.Text) && int.Parse(this.txtOdometroServicio.Text) > 0)
                servicio.OdometroServicio = int.Parse(this.txtOdometroServicio.Text);

            if (!string.IsNullOrEmpty(this.txtHorasServicio.Text) && int.Parse(this.txtHorasServicio.Text) > 0)
                servicio.HoraServicio = int.Parse(this.txtHorasServicio.Text);

            servicio.Odometro = this._odometro;
            servicio.Hora = this._horas;

            // Frecuencia is always built from cboFrecuencia, with its Clave parsed to an int, even
            // when Repeat is off.
            servicio.Frecuencia = new PeriodoRepiteServicioVehiculo()
            {
                Id = this.cboFrecuencia.SelectedId,
                Clave = int.Parse(this.cboFrecuencia.SelectedItem.Clave),
                Nombre = this.cboFrecuencia.SelectedItem.Nombre
            };

            // Id is set to 0 even when the form was filled from an existing _detalle.
            servicio.Id = 0;

            // Each of these fields maps an empty text box to 0 and otherwise parses the text as an
            // int.
            servicio.NumeroOdometroRecordar = string.IsNullOrEmpty(this.txtKilometrosRecordatorio.Text) ? 0 : int.Parse(this.txtKilometrosRecordatorio.Text);
            servicio.NumeroHoraRecordar = string.IsNullOrEmpty(this.txtHorasRecordatorio.Text) ? 0 : int.Parse(this.txtHorasRecordatorio.Text);
            servicio.Observaciones = txtObservaciones.Text;
            servicio.Repetir = this.chkRepetir.IsChecked;

            servicio.RepetirPorOdometro = string.IsNullOrEmpty(this.txtKilometros.Text) ? 0 : int.Parse(this.txtKilometros.Text);
            servicio.RepetirPorHora = string.IsNullOrEmpty(this.txtHoras.Text) ? 0 : int.Parse(this.txtHoras.Text);

            servicio.TipoServicio = new ServicioVehiculo()
            {
                Id = this.cboServicio.SelectedItem.Id,
                Clave = int.Parse(this.cboServicio.SelectedItem.Clave),
                Nombre = this.cboServicio.SelectedItem.Nombre
            };
            servicio.UnidadRecordar = string.IsNullOrEmpty(this.txtNumeroRecordatorio.Text) ? 0 : int.Parse(this.txtNumeroRecordatorio.Text);
            servicio.UnidadRepetir = string.IsNullOrEmpty(this.txtDiasRepetir.Text) ? 0 : int.Parse(this.txtDiasRepetir.Text);
            
            // The reminder frequency is attached only when cboFrecuencia2 has a positive id.
            // Otherwise FrecuenciaRecordar stays unset.
            if (this.cboFrecuencia2.SelectedId > 0) 
            {
                servicio.FrecuenciaRecordar = new PeriodoRepiteServicioVehiculo()
                {
                    Id = this.cboFrecuencia2.SelectedItem.Id,
                    Clave = int.Parse(this.cboFrecuencia2.SelectedItem.Clave),
                    Nombre = this.cboFrecuencia2.SelectedItem.Nombre
                };
            };
           
            // Reports { true, servicio } to the subscriber.
            CerroVentana(new object[2]{true, servicio}, new EventArgs());
        }

        /// <summary>
        /// Runs once the form's requests complete, so the combos can be given selections. It clears
        /// busy and focuses the service combo.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.busy.IsBusy = false;
            this.cboServicio.Foco(50);
            

            if (this._detalle == null)
            {
                // For a new entry, both frequency combos start on cboFrecuencia2's first id.
                this.cboFrecuencia2.SelectedId = cboFrecuencia2.ObtenerPrimerId();
                this.cboFrecuencia.SelectedId = this.cboFrecuencia2.SelectedId;
            }
            else 
            {
                // For an edit, each field is filled from _detalle. Numeric zeros show as "0", and
                // a null Frecuencia, TipoServicio or FrecuenciaRecordar selects id 0.
                this.txtOdometroServicio.Text = this._detalle.OdometroServicio.ToString();
                this.txtHorasServicio.Text = this._detalle.HoraServicio.ToString();
                this.dtVencimiento.Fecha = this._detalle.FechaSiguienteServicio;
                this.cboFrecuencia.SelectedId = this._detalle.Frecuencia == null ? 0 : this._detalle.Frecuencia.Id;
                this.txtKilometrosRecordatorio.Text = this._detalle.NumeroOdometroRecordar.ToString();
                this.txtHorasRecordatorio.Text = this._detalle.NumeroHoraRecordar.ToString();
                this.chkRepetir.IsChecked = this._detalle.Repetir;
                this.txtKilometros.Text = this._detalle.RepetirPorOdometro.ToString();
                this.txtHoras.Text = this._detalle.RepetirPorHora.ToString();
                this.cboServicio.SelectedId = this._detalle.TipoServicio == null ? 0 : this._detalle.TipoServicio.Id;
                this.txtNumeroRecordatorio.Text = this._detalle.UnidadRecordar.ToString();
                this.txtDiasRepetir.Text = this._detalle.UnidadRepetir.ToString();
                this.cboFrecuencia2.SelectedId = this._detalle.FrecuenciaRecordar == null ? 0 : this._detalle.FrecuenciaRecordar.Id;
                txtObservaciones.Text = this._detalle.Observaciones;
            }
        }
    }
}
