/*
 * Defines three types. Deposito is a data contract for a deposit over a date range, tied to an
 * EmpresaDTO, SucursalDTO, TipoComprobanteVenta, Chequera and MetodoPagoIngreso, with an Importe.
 * DepositoDTO is a lighter holder with the same Chequera, method, amount and voucher type plus an
 * enumMovimientoCaja. ListaDeposito is an observable collection of Deposito. None of them computes
 * or validates amounts or dates, and FechaInicio and FechaFin are stored independently, so nothing
 * checks their order.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class Deposito
	{
		private int _registros;
		private int _id;
		private EmpresaDTO _empresa;
		private SucursalDTO _sucursal;
		private TipoComprobanteVenta _tipoComprobante;
		private DateTime _fechaInicio;
		private DateTime _fechaFin;
		private Chequera _chequera;
		private MetodoPagoIngreso _metodo;
		private decimal _importe;
		private string _desglose;

		/// <summary>
		/// Registros and Desglose have no DataMember. They are kept in memory, but the DataContract
		/// serializer drops them, so they read back as 0 and null.
		/// </summary>
		public int Registros
		{
			get { return _registros; }
			set { _registros = value; }
		}

		[DataMember]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		[DataMember]
		public EmpresaDTO Empresa
		{
			get { return _empresa; }
			set { _empresa = value; }
		}

		[DataMember]
		public SucursalDTO Sucursal
		{
			get { return _sucursal; }
			set { _sucursal = value; }
		}

		[DataMember]
		public TipoComprobanteVenta TipoComprobante
		{
			get { return _tipoComprobante; }
			set { _tipoComprobante = value; }
		}

		[DataMember]
		public DateTime FechaInicio
		{
			get { return _fechaInicio; }
			set { _fechaInicio = value; }
		}

		[DataMember]
		public DateTime FechaFin
		{
			get { return _fechaFin; }
			set { _fechaFin = value; }
		}

		[DataMember]
		public Chequera Chequera
		{
			get { return _chequera; }
			set { _chequera = value; }
		}
		[DataMember]
		public MetodoPagoIngreso Metodo
		{
			get { return _metodo; }
			set { _metodo = value; }
		}
		[DataMember]
		public decimal Importe
		{
			get { return _importe; }
			set { _importe = value; }
		}

		public string Desglose
		{
			get { return _desglose; }
			set { _desglose = value; }
		}

		/// <summary>
		/// This read-only value is not serialized. It dereferences Chequera, so reading it before
		/// Chequera is set throws NullReferenceException.
		/// </summary>
		public string ChequeraNombre
		{
			get { return this.Chequera.Nombre; }
		}

		public Deposito()
        {
        }
	}

    /// <summary>
    /// This class has no DataContract attribute and holds no dates, company or branch.
    /// </summary>
    public class DepositoDTO
    {
        private Chequera _chequera;
        private MetodoPagoIngreso _metodo;
        private decimal _importe;
        private TipoComprobanteVenta _tipoComprobante;

        private enumMovimientoCaja _tipo;


        public Chequera Chequera
        {
            get { return _chequera; }
            set { _chequera = value; }
        }
        public MetodoPagoIngreso Metodo
        {
            get { return _metodo; }
            set { _metodo = value; }
        }
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        public TipoComprobanteVenta TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }
        public enumMovimientoCaja Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged on add, remove and replace, so bound views
    /// follow changes to the list.
    /// </summary>
    public class ListaDeposito : ObservableCollection<Deposito>
    {
    }
}
