/*
 * Holds one flat row for a vehicle load report, joining company, branch, vehicle, driver, helper,
 * voucher, customer, article and unit of measure data with a logo path. Each entity is copied as
 * separate id, key and name values rather than object references. The class has no serialization
 * attributes and no logic; every property stores exactly what is assigned.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class CargaVehiculoReporte
    {

        #region variables y propiedades
        /// <summary>
        /// Id is a long while the company, branch, vehicle and customer ids are int; keep these
        /// types when mapping query columns.
        /// </summary>
        private long _id;
        public long Id
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// Company and branch are copied as id, key and name triples. An unset int stays 0 and an
        /// unset name stays null.
        /// </summary>
        private int _empresaId;
        public int EmpresaId
        {
            set { _empresaId = value; }
            get { return _empresaId; }
        }

        private int _empresaClave;
        public int EmpresaClave
        {
            set { _empresaClave = value; }
            get { return _empresaClave; }
        }

        private string _empresaNombre;
        public string EmpresaNombre
        {
            set { _empresaNombre = value; }
            get { return _empresaNombre; }
        }

        private int _sucursalId;
        public int SucursalId
        {
            set { _sucursalId = value; }
            get { return _sucursalId; }
        }
        private int _sucursalClave;
        public int SucursalClave
        {
            set { _sucursalClave = value; }
            get { return _sucursalClave; }
        }
        private string _sucursalNombre;
        public string SucursalNombre
        {
            set { _sucursalNombre = value; }
            get { return _sucursalNombre; }
        }

        /// <summary>
        /// Fecha and FechaHora are independent values; neither is derived from the other.
        /// </summary>
        private DateTime _fecha;
        public DateTime Fecha
        {
            set { _fecha = value; }
            get { return _fecha; }
        }
        /// <summary>
        /// The vehicle carries an id, key and name, but the driver and helper below have only a key
        /// and name.
        /// </summary>
        private int _vehiculoId;
        public int VehiculoId
        {
            set { _vehiculoId = value; }
            get { return _vehiculoId; }
        }
        private int _vehiculoClave;
        public int VehiculoClave
        {
            set { _vehiculoClave = value; }
            get { return _vehiculoClave; }
        }
        private string _vehiculoNombre;
        public string VehiculoNombre
        {
            set { _vehiculoNombre = value;}
            get { return _vehiculoNombre; }
        }
        /// <summary>
        /// Driver and helper are identified by ChoferClave and AyudanteClave. A row with no helper
        /// assigned keeps 0 and null.
        /// </summary>
        private int _choferClave;
        public int ChoferClave
        {
            set { _choferClave = value;}
            get { return _choferClave; }
        }
        private string _choferNombre;
        public string ChoferNombre
        {
            set { _choferNombre = value;}
            get { return _choferNombre; }
        }
        private int _ayudanteClave;
        public int AyudanteClave
        {
            set { _ayudanteClave = value;}
            get { return _ayudanteClave; }
        }
        private string _ayudanteNombre;
        public string AyudanteNombre
        {
            set { _ayudanteNombre = value; }
            get { return _ayudanteNombre; }
        }
        /// <summary>
        /// Odometro is an int reading stored as given, with no check against earlier loads.
        /// </summary>
        private int _odometro;
        public int Odometro
        {
            set { _odometro = value; }
            get { return _odometro; }
        }
        /// <summary>
        /// ComprobanteId is a long like Id. SerieFolio holds the voucher's series and folio as one
        /// string, formatted by whoever fills the row.
        /// </summary>
        private long _comprobanteId;
        public long ComprobanteId
        {
            set { _comprobanteId = value; }
            get { return _comprobanteId; }
        }
        private DateTime _fechaHora;
        public DateTime FechaHora
        {
            set { _fechaHora = value; }
            get { return _fechaHora; }
        }
        /// <summary>
        /// The customer is copied the same way as company and branch, plus its address.
        /// </summary>
        private int _clienteId;
        public int ClienteId
        {
            set { _clienteId = value; }
            get { return _clienteId; }
        }
        private int _clienteClave;
        public int ClienteClave
        {
            set { _clienteClave = value; }
            get { return _clienteClave; }
        }
        private string _clienteNombre;
        public string ClienteNombre
        {
            set { _clienteNombre = value; }
            get { return _clienteNombre; }
        }
        /// <summary>
        /// ClienteDireccion and Direccion are separate fields; nothing here copies one into the
        /// other.
        /// </summary>
        private string _clienteDireccion;
        public string ClienteDireccion
        {
            set { _clienteDireccion = value; }
            get { return _clienteDireccion; }
        }
        private string _serieFolio;
        public string SerieFolio
        {
            set { _serieFolio = value; }
            get { return _serieFolio; }
        }
        /// <summary>
        /// UnidadMedidaTotal is free text, separate from the UnidadMedida id, key, name and
        /// abbreviation fields. Volumen is likewise a separate decimal from Cantidad.
        /// </summary>
        private string _unidadMedidaTotal;
        public string UnidadMedidaTotal
        {
            set { _unidadMedidaTotal = value; }
            get { return _unidadMedidaTotal; }
        }
        private decimal _volumen;
        public decimal Volumen
        {
            set { _volumen = value; }
            get { return _volumen; }
        }
        private string _direccion;
        public string Direccion
        {
            set { _direccion = value; }
            get { return _direccion; }
        }
        private string _observaciones;
        public string Observaciones
        {
            set { _observaciones = value; }
            get { return _observaciones; }
        }
        private long _articuloId;
        public long ArticuloId
        {
            set { _articuloId = value; }
            get { return _articuloId; }
        }
        /// <summary>
        /// ArticuloClave is a string, unlike the int keys of the other entities, while ArticuloId
        /// is a long.
        /// </summary>
        private string _articuloClave;
        public string ArticuloClave
        {
            set { _articuloClave = value; }
            get { return _articuloClave; }
        }
        private string _articuloNombre;
        public string ArticuloNombre
        {
            set { _articuloNombre = value; }
            get { return _articuloNombre; }
        }

        /// <summary>
        /// Cantidad is not tied to Volumen or to any unit conversion in this class.
        /// </summary>
        private decimal _cantidad;
        public decimal Cantidad
        {
            set { _cantidad = value; }
            get { return _cantidad; }
        }
        private int _unidadMedidaId;
        public int UnidadMedidaId
        {
            set { _unidadMedidaId = value; }
            get { return _unidadMedidaId; }
        }
        private int _unidadMedidaClave;
        public int UnidadMedidaClave
        {
            set { _unidadMedidaClave = value; }
            get { return _unidadMedidaClave; }
        }
        private string _unidadMedidaNombre;
        public string UnidadMedidaNombre
        {
            set { _unidadMedidaNombre = value; }
            get { return _unidadMedidaNombre; }
        }
        private string _unidadMedidaAbreviacion;
        public string UnidadMedidaAbreviacion
        {
            set { _unidadMedidaAbreviacion = value; }
            get { return _unidadMedidaAbreviacion; }
        }

        /// <summary>
        /// LogotipoRuta is a path string stored as given; the class does not check that the file
        /// exists.
        /// </summary>
        private string _logotipoRuta;
        public string LogotipoRuta
        {
            set { _logotipoRuta = value; }
            get { return _logotipoRuta; }
        }
	    #endregion
			
    }
}
