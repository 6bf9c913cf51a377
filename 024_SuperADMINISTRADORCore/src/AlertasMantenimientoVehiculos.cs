/*
 * Holds one record of company, branch, staff, vehicle, insurance, service and reading data as
 * plain get/set properties over private fields, with no logic, validation or change notification.
 * Values arrive only through the setters after the parameterless constructor, so every field
 * starts at its type default: 0 for counters and keys, null for strings, false for Estado and
 * default(DateTime) for Fecha. Related values are stored side by side but never checked or derived
 * from one another, so callers must fill them consistently. These include the Odometro and Hora
 * families and each Clave with its Nombre. ListaAlertasMantenimientoVehiculos groups instances in
 * an observable list.
 */
using System;

namespace SuperADMINISTRADOR.Core {
    public class AlertasMantenimientoVehiculos {
        #region Campos
			/// <summary>
			/// _id is separate from _idVehiculo, _servicioId and _servicioClave; all four are
			/// independent ints and nothing here ties one to another.
			/// </summary>
			private int _id;
			/// <summary>
			/// Each *Clave int has a matching *Nombre string (empresa, sucursal, personal vehículo,
			/// tipo, servicio); the pair is stored as given, so a changed key keeps the old name
			/// until the name is assigned too.
			/// </summary>
			private int _empresaClave;
			private string _empresaNombre;
			private int _sucursalClave;
			private string _sucursalNombre;
			/// <summary>
			/// Fecha carries no time-zone or range rule; unset, it stays default(DateTime).
			/// </summary>
			private DateTime _fecha;
			private bool _estado;
			private int _personalVehiculoClave;
			private string _personalVehiculoNombre;
			private string _comentario;
			private int _tipoClave;
			private string _tipoNombre;
			private string _licencia;
			private string _placa;
			private string _seguro;
			private string _numeroPolizaSeguro;
			private int _servicioClave;
			private string _servicioNombre;
			/// <summary>
			/// _odometro and _hora begin four parallel int pairs (plain, Servicio, Recordar,
			/// Alerta) that nothing computes here; setting OdometroServicio to 10000 and
			/// OdometroRecordar to 500 leaves OdometroAlerta at 0 until a caller assigns it.
			/// </summary>
			private int _odometro;
			private int _hora;
			private int _idVehiculo;
			private int _odometroServicio;
			private int _horaServicio;
			private int _odometroRecordar;
			private int _horaRecordar;
			private int _odometroAlerta;
			private int _horaAlerta;
			/// <summary>
			/// _costo is decimal, so amounts keep exact base-10 digits instead of binary rounding.
			/// </summary>
			private decimal _costo;
			private string _descripcion;
			/// <summary>
			/// _odometroTerminado has no Hora counterpart, unlike the other odometer fields.
			/// </summary>
			private int _odometroTerminado;
			private int _servicioId;
        #endregion
        #region Propiedades
        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        public int EmpresaClave {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        public string EmpresaNombre {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        public int SucursalClave {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        public string SucursalNombre {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        public DateTime Fecha {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public bool Estado {
            get { return _estado; }
            set { _estado = value; }
        }
        public int PersonalVehiculoClave {
            get { return _personalVehiculoClave; }
            set { _personalVehiculoClave = value; }
        }
        public string PersonalVehiculoNombre {
            get { return _personalVehiculoNombre; }
            set { _personalVehiculoNombre = value; }
        }
        public string Comentario {
            get { return _comentario; }
            set { _comentario = value; }
        }
        public int TipoClave {
            get { return _tipoClave; }
            set { _tipoClave = value; }
        }
        public string TipoNombre {
            get { return _tipoNombre; }
            set { _tipoNombre = value; }
        }
        public string Licencia {
            get { return _licencia; }
            set { _licencia = value; }
        }
        public string Placa {
            get { return _placa; }
            set { _placa = value; }
        }
        public string Seguro {
            get { return _seguro; }
            set { _seguro = value; }
        }
        public string NumeroPolizaSeguro {
            get { return _numeroPolizaSeguro; }
            set { _numeroPolizaSeguro = value; }
        }
        public int ServicioId {
            get { return _servicioId; }
            set { _servicioId = value; }
        }
        public int ServicioClave {
            get { return _servicioClave; }
            set { _servicioClave = value; }
        }
        public string ServicioNombre {
            get { return _servicioNombre; }
            set { _servicioNombre = value; }
        }
        public int Odometro {
            get { return _odometro; }
            set { _odometro = value; }
        }
        public int Hora {
            get { return _hora; }
            set { _hora = value; }
        }
        public int IdVehiculo {
            get { return _idVehiculo; }
            set { _idVehiculo = value; }
        }
        public int OdometroRecordar {
            get { return _odometroRecordar; }
            set { _odometroRecordar = value; }
        }
        public int HoraRecordar {
            get { return _horaRecordar; }
            set { _horaRecordar = value; }
        }
        public int OdometroAlerta {
            get { return _odometroAlerta; }
            set { _odometroAlerta = value; }
        }
        public int HoraAlerta {
            get { return _horaAlerta; }
            set { _horaAlerta = value; }
        }
        public int OdometroServicio {
            get { return _odometroServicio; }
            set { _odometroServicio = value; }
        }
        public int HoraServicio {
            get { return _horaServicio; }
            set { _horaServicio = value; }
        }
        public decimal Costo {
            get { return _costo; }
            set { _costo = value; }
        }
        public string Descripcion {
            get { return _descripcion; }
            set { _descripcion = value; }
        }
        public int OdometroTerminado {
            get { return _odometroTerminado; }
            set { _odometroTerminado = value; }
        }
        #endregion
        #region Constructores
        /// <summary>
        /// Contructor por omisión
        /// </summary>
        public AlertasMantenimientoVehiculos() { }
        #endregion
    } // !class (AlertasMantenimientoVehiculos)
} // !namespace (SuperADMINISTRADOR.Core)
