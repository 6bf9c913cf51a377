/*
 * Records one vehicle trip for a load: the vehicle, its capacity and loaded total, a driver and
 * two helpers, odometer readings, nullable dates and times for leaving, returning and cancelling,
 * and a detail list. Most setters call RaisePropertyChange with the property name, but Id and
 * Detalle only store the value. DiferenciaRender computes remaining capacity on each read from
 * Capacidad and CargaTotal rather than from the stored Diferencia. The List class keeps these
 * trips in an ObservableCollection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class SalidaEntradaVehiculoCargaEntrega : PropertyChange
    {
        public SalidaEntradaVehiculoCargaEntrega() { }

        #region Declaración de campos de la clase donde se guarda información
        private long _id;
        private long _idCargaVehiculo;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private long _folio;
        private Vehiculo _vehiculo;
        private decimal _capacidad;
        private decimal _cargaTotal;
        private decimal _diferencia;
        private Chofer _chofer;
        private Chofer _ayudante;
        private Chofer _ayudante2;
        private decimal _odometroSalida;
        private DateTime? _fechaSalida;
        private DateTime? _fechaCancelacion;
        private DateTime? _horaSalida;
        private decimal _odometroEntrada;
        private DateTime? _fechaEntrada;
        private DateTime? _horaEntrada;
        private string _observaciones;
        private ListaSalidaEntradaVehiculoCargaEntregaDetalle _detalle;

        #endregion

        #region Declaración de propiedades
        /// <summary>
        /// Stores the value without calling RaisePropertyChange, unlike most properties here.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public long IdCargaVehiculo
        {
            get { return _idCargaVehiculo; }
            set { _idCargaVehiculo = value; RaisePropertyChange("IdCargaVehiculo"); }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }

        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; RaisePropertyChange("Vehiculo"); }
        }

        public decimal Capacidad
        {
            get { return _capacidad; }
            set { _capacidad = value; RaisePropertyChange("Capacidad"); }
        }

        public decimal CargaTotal
        {
            get { return _cargaTotal; }
            set { _cargaTotal = value; RaisePropertyChange("CargaTotal"); }
        }

        /// <summary>
        /// Capacity minus load, formatted on each read with group separators and two decimals. For
        /// example, 3500 − 2750.5 gives "749.50", an overload such as 2000 − 2500 gives "-500.00",
        /// and zero shows as "0.00". Setting Capacidad or CargaTotal raises a change only under its
        /// own name.
        /// </summary>
        public string DiferenciaRender
        {
            get { return (Capacidad - CargaTotal).ToString("#,##0.00"); }
        }

        /// <summary>
        /// Stored separately and not recomputed, so it can differ from what DiferenciaRender shows
        /// until the caller sets it to match.
        /// </summary>
        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; RaisePropertyChange("Diferencia"); }
        }

        public Chofer Chofer
        {
            get { return _chofer; }
            set { _chofer = value; RaisePropertyChange("Chofer"); }
        }

        /// <summary>
        /// The helpers use the same Chofer type as the driver, and each may be null.
        /// </summary>
        public Chofer Ayudante
        {
            get { return _ayudante; }
            set { _ayudante = value; RaisePropertyChange("Ayudante"); }
        }

        public Chofer Ayudante2
        {
            get { return _ayudante2; }
            set { _ayudante2 = value; RaisePropertyChange("Ayudante2"); }
        }

        public decimal OdometroSalida
        {
            get { return _odometroSalida; }
            set { _odometroSalida = value; RaisePropertyChange("OdometroSalida"); }
        }

        /// <summary>
        /// Null means no date has been set. FechaSalida and HoraSalida are separate values, so the
        /// date and the time can be set independently.
        /// </summary>
        public DateTime? FechaSalida
        {
            get { return _fechaSalida; }
            set { _fechaSalida = value; RaisePropertyChange("FechaSalida"); }
        }

        /// <summary>
        /// Stays null unless a cancellation date is set; nothing here ties it to the other dates.
        /// </summary>
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; RaisePropertyChange("FechaCancelacion"); }
        }

        public DateTime? HoraSalida
        {
            get { return _horaSalida; }
            set { _horaSalida = value; RaisePropertyChange("HoraSalida"); }
        }

        /// <summary>
        /// Nothing checks that the return reading is at least the departure reading, and the
        /// distance is not computed here.
        /// </summary>
        public decimal OdometroEntrada
        {
            get { return _odometroEntrada; }
            set { _odometroEntrada = value; RaisePropertyChange("OdometroEntrada"); }
        }

        public DateTime? FechaEntrada
        {
            get { return _fechaEntrada; }
            set { _fechaEntrada = value; RaisePropertyChange("FechaEntrada"); }
        }

        public DateTime? HoraEntrada
        {
            get { return _horaEntrada; }
            set { _horaEntrada = value; RaisePropertyChange("HoraEntrada"); }
        }

        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; RaisePropertyChange("Observaciones"); }
        }

        /// <summary>
        /// Replacing the detail list raises no change, and the list may be null until it is
        /// assigned.
        /// </summary>
        public ListaSalidaEntradaVehiculoCargaEntregaDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        #endregion
    }

    #region Colección para la clase SalidaEntradaVehiculoCargaEntrega
    public class ListaSalidaEntradaVehiculoCargaEntrega : ObservableCollection<SalidaEntradaVehiculoCargaEntrega> { }
    #endregion
}
