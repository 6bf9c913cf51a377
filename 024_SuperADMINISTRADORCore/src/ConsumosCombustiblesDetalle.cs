/*
 * Records one fuel consumption movement: the company and branch, the movement date with its day,
 * month and year, the tank or depot vehicle, the unit or equipment vehicle, the driver, the
 * quantity and price, and odometer and hour-meter readings with expected and achieved yields.
 * Every value is stored exactly as assigned. The class computes none of the distance travelled,
 * total hours, yields or date parts. All members except ControldeCargas are data members.
 * ListaConsumosCombustiblesDetalle collects rows in an ObservableCollection for change
 * notification.
 */
using System;
using System.ServiceModel;
using System.Collections.ObjectModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{	
	[DataContract]
	public class ConsumosCombustiblesDetalle
	{
       public ConsumosCombustiblesDetalle()
		{
		}

		private long _id;
		private EmpresaDTO _empresa;
		private SucursalDTO _sucursal;
		private DateTime _fechaMovto;
		/// <summary>
		/// Without DataMember this link is dropped on serialization and is null after a round trip.
		/// </summary>
		private ControldeCargasCombustibleDetalle _controldeCargas;
		private Vehiculo _tanqueDepositoVehiculo;
		private Vehiculo _equipoUnidadVehiculo;
		private SucursalDTO _sucursalVehiculo;
		private Chofer _choferUsuario;
		private decimal _cantidad;
		/// <summary>
		/// The counter type key and name are stored side by side. Nothing here checks that the name
		/// matches the key, and nothing uses it to choose between the kilometre and hour readings.
		/// </summary>
		private int _claveTipodeContador;
		private string _nombreTipodeContador;
		/// <summary>
		/// The readings are independent of each other. For example, with KilometrajeInicial 1000
		/// and KilometrajeFinal 1250, KilometrajeRecorrido stays 0 until the caller sets it to 250,
		/// and RendimientoKilometraje holds only what was assigned.
		/// </summary>
		private decimal _kilometrajeInicial;
		private decimal _kilometrajeFinal;
		private decimal _kilometrajeRecorrido;
		private decimal _kilometrajeEsperado;
		private decimal _horasInicial;
		private decimal _horasFinal;
		private decimal _horasTotal;
		private decimal _horasEsperadas;
		private decimal _rendimientoKilometraje;
		private decimal _rendimientoHoras;
		/// <summary>
		/// Day, month and year are 64-bit fields kept apart from FechaMovto. Changing FechaMovto
		/// does not update them, so the two can disagree.
		/// </summary>
		private long _dia;
		private long _mes;
		private long _anio;
		private string _quienRecibe;
		/// <summary>
		/// A plain 64-bit id rather than an object reference, so serializing a row carries no other
		/// object with it.
		/// </summary>
		private long _idDocumentosComprasEmitidos;
		/// <summary>
		/// Tank stock and fuel price are stored per row as given. No cost property exists here, so
		/// working out a cost such as Cantidad 40 × PrecioCombustible 22.5 = 900 is left to the
		/// caller.
		/// </summary>
		private decimal _existenciaTanque;
		private decimal _precioCombustible;
		
		[DataMember]
		public long Id {
			get { return _id; }
			set { _id = value; }
		}
		
		[DataMember]
		public EmpresaDTO Empresa {
			get { return _empresa; }
			set { _empresa = value; }
		}
		
		[DataMember]
		public SucursalDTO Sucursal {
			get { return _sucursal; }
			set { _sucursal = value; }
		}
		
		[DataMember]
		public DateTime FechaMovto {
			get { return _fechaMovto; }
			set { _fechaMovto = value; }
		}
		
		
		public ControldeCargasCombustibleDetalle ControldeCargas
		{
			get { return _controldeCargas; }
			set {  _controldeCargas = value; }
		}
		
		
		[DataMember]
		public Vehiculo TanqueDepositoVehiculo
		{
			get { return _tanqueDepositoVehiculo; }
			set {  _tanqueDepositoVehiculo = value; }
		}
		
		[DataMember]
		public Vehiculo EquipoUnidadVehiculo
		{
			get { return _equipoUnidadVehiculo; }
			set {  _equipoUnidadVehiculo = value; }
		}
		
		[DataMember]
		public SucursalDTO SucursalVehiculo
		{
			get { return _sucursalVehiculo; }
			set {  _sucursalVehiculo = value; }
		}
		
		[DataMember]
		public Chofer ChoferUsuario
		{
			get { return _choferUsuario; }
			set {  _choferUsuario = value; }
		}
		
		[DataMember]
		public decimal Cantidad {
			get { return _cantidad; }
			set { _cantidad = value; }
		}
		
		[DataMember]
		public int ClaveTipodeContador {
			get { return _claveTipodeContador; }
			set { _claveTipodeContador = value; }
		}
		
		[DataMember]
		public string NombreTipodeContador {
			get { return _nombreTipodeContador; }
			set { _nombreTipodeContador = value; }
		}
		
		[DataMember]
		public decimal KilometrajeInicial {
			get { return _kilometrajeInicial; }
			set { _kilometrajeInicial = value; }
		}
		
		[DataMember]
		public decimal KilometrajeFinal {
			get { return _kilometrajeFinal; }
			set { _kilometrajeFinal = value; }
		}
		
		[DataMember]
		public decimal KilometrajeRecorrido {
			get { return _kilometrajeRecorrido; }
			set { _kilometrajeRecorrido = value; }
		}
		
		[DataMember]
		public decimal KilometrajeEsperado {
			get { return _kilometrajeEsperado; }
			set { _kilometrajeEsperado = value; }
		}
		
		
		[DataMember]
		public decimal HorasInicial {
			get { return _horasInicial; }
			set { _horasInicial = value; }
		}
		
		[DataMember]
		public decimal HorasFinal {
			get { return _horasFinal; }
			set { _horasFinal = value; }
		}
		
		[DataMember]
		public decimal HorasTotal {
			get { return _horasTotal; }
			set { _horasTotal = value; }
		}
		
		[DataMember]
		public decimal HorasEsperadas {
			get { return _horasEsperadas; }
			set { _horasEsperadas = value; }
		}
		
		[DataMember]
		public decimal RendimientoKilometraje {
			get { return _rendimientoKilometraje; }
			set { _rendimientoKilometraje = value; }
		}
		
		[DataMember]
		public decimal RendimientoHoras {
			get { return _rendimientoHoras; }
			set { _rendimientoHoras = value; }
		}

		
		[DataMember]
		public long Dia {
			get { return _dia; }
			set { _dia = value; }
		}
		
		[DataMember]
		public long Mes {
			get { return _mes; }
			set { _mes = value; }
		}
		
		[DataMember]
		public long Anio {
			get { return _anio; }
			set { _anio = value; }
		}
		
		[DataMember]
		public string QuienRecibe {
			get { return _quienRecibe; }
			set { _quienRecibe = value; }
		}
		
		[DataMember]
		public long IdDocumentosComprasEmitidos {
			get { return _idDocumentosComprasEmitidos; }
			set { _idDocumentosComprasEmitidos = value; }
		}
		
		
		[DataMember]
		public decimal ExistenciaTanque {
			get { return _existenciaTanque; }
			set { _existenciaTanque = value; }
		}
		
		[DataMember]
		public decimal PrecioCombustible {
			get {return _precioCombustible;}
			set {_precioCombustible = value;}
		}
		

	}
	
	public class ListaConsumosCombustiblesDetalle : ObservableCollection<ConsumosCombustiblesDetalle>
	{
	}
}
