/*
 * Carries one vehicle maintenance alert record as plain data: company and branch, a date, vehicle
 * and service keys and names, odometer and hour integer pairs, a cost and a description. Unlike
 * the other models here it does not derive from PropertyChange, so its setters only store the
 * value and raise no change notification. A set of read-only Render properties turns the numeric
 * and date values into display text, and two of them return fixed icon paths.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AlertasMantenimientoVehiculos
    {
        #region Propiedades
        /// <summary>
        /// Backing fields; each one is read and written only through its same-named property below,
        /// with no validation.
        /// </summary>
        private int _id;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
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
        private int _odometro;
        private int _hora;

        /// <summary>
        /// These integers come in odometer and hour pairs; nothing in this class relates one pair
        /// to another or checks their order.
        /// </summary>
        private int _idVehiculo;
        private int _odometroServicio;
        private int _horaServicio;
        private int _odometroRecordar;
        private int _horaRecordar;
        private int _odometroAlerta;
        private int _horaAlerta;
        private decimal _costo;
        private string _descripcion;

        private int _odometroTerminado;
        private int _servicioId;

        #endregion Fin de: Propiedades

        public int Id { get { return _id; } set { _id = value; } }
        public int EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
        public string EmpresaNombre { get { return _empresaNombre; } set { _empresaNombre = value; } }
        public int SucursalClave { get { return _sucursalClave; } set { _sucursalClave = value; } }
        public string SucursalNombre { get { return _sucursalNombre; } set { _sucursalNombre = value; } }
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; } }
        public bool Estado { get { return _estado; } set { _estado = value; } }
        public int PersonalVehiculoClave { get { return _personalVehiculoClave; } set { _personalVehiculoClave = value; } }
        public string PersonalVehiculoNombre { get { return _personalVehiculoNombre; } set { _personalVehiculoNombre = value; } }
        public string Comentario { get { return _comentario; } set { _comentario = value; } }
        public int TipoClave { get { return _tipoClave; } set { _tipoClave = value; } }
        public string TipoNombre { get { return _tipoNombre; } set { _tipoNombre = value; } }
        public string Licencia { get { return _licencia; } set { _licencia = value; } }
        public string Placa { get { return _placa; } set { _placa = value; } }
        public string Seguro { get { return _seguro; } set { _seguro = value; } }
        public string NumeroPolizaSeguro { get { return _numeroPolizaSeguro; } set { _numeroPolizaSeguro = value; } }
        /// <summary>
        /// ServicioId and ServicioClave are stored separately, and this class never keeps them in
        /// step with each other.
        /// </summary>
        public int ServicioId { get { return _servicioId; } set { _servicioId = value; } }
        public int ServicioClave { get { return _servicioClave; } set { _servicioClave = value; } }
        public string ServicioNombre { get { return _servicioNombre; } set { _servicioNombre = value; } }
        public int Odometro { get { return _odometro; } set { _odometro = value; } }
        public int Hora { get { return _hora; } set { _hora = value; } }
        public int IdVehiculo { get { return _idVehiculo; } set { _idVehiculo = value; } }
        public int OdometroServicio { get { return _odometroServicio; } set { _odometroServicio = value; } }
        public int HoraServicio { get { return _horaServicio; } set { _horaServicio = value; } }
        public int OdometroRecordar { get { return _odometroRecordar; } set { _odometroRecordar = value; } }
        public int HoraRecordar { get { return _horaRecordar; } set { _horaRecordar = value; } }
        public int OdometroAlerta { get { return _odometroAlerta; } set { _odometroAlerta = value; } }
        public int HoraAlerta { get { return _horaAlerta; } set { _horaAlerta = value; } }
        public decimal Costo { get { return _costo; } set { _costo = value; } }
        public string Descripcion { get { return _descripcion; } set { _descripcion = value; } }

        public int OdometroTerminado { get { return _odometroTerminado; } set { _odometroTerminado = value; } } 

        #region Miembros para render

        /// <summary>
        /// Pads the key to at least three digits, e.g. 7 becomes "007", while 1234 stays "1234"; a
        /// negative key keeps its minus sign.
        /// </summary>
        public string EmpresaRender { get { return this.EmpresaClave.ToString("000"); } }
        public string SucursalRender { get { return this.SucursalClave.ToString("000"); } }
        /// <summary>
        /// The slash in this pattern is the current culture's date separator, so the output depends
        /// on the culture; a default DateTime renders as 01/01/0001.
        /// </summary>
        public string FechaRender { get { return this.Fecha.ToString("dd/MM/yyyy"); } }
        /// <summary>
        /// Groups thousands with no forced digits, e.g. 12345 becomes "12,345", but 0 becomes an
        /// empty string because every placeholder is optional.
        /// </summary>
        public string OdometroRender { get { return this.Odometro.ToString("#,###"); } }
        public string HoraRender { get { return this.Hora.ToString("#,###"); } }
        public string HoraAlertaRender { get { return this.HoraAlerta.ToString("#,###"); } }
        public string OdometroServicioRender { get { return OdometroServicio.ToString("#,###"); } }
        /// <summary>
        /// Returns the same relative icon path for every instance, whatever the record holds;
        /// AceptarRender does likewise with another image.
        /// </summary>
        public string ImprimirRender { get { return "Content/css/iconos/editar_pago.png"; } }
        public string AceptarRender { get { return "Content/css/iconos/accept.png"; } }

        #endregion Fin de: Miembros para render

    }

    /// <summary>
    /// Observable list of alerts; adding or removing items raises collection-change events, but
    /// edits to an item's properties do not, since the item has no notification.
    /// </summary>
    public class ListaAlertasMantenimientoVehiculos : ObservableCollection<AlertasMantenimientoVehiculos>
    {
    }
}
