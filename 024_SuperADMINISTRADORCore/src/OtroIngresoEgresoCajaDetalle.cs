/*
 * Data contract for one OtroIngresoEgresoCajaDetalle row: a Chequera, a MetodoPagoIngreso, a
 * ConceptoCaja and an Importe, plus unserialized helpers and a back-reference to its
 * OtroIngresoEgresoCaja header.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class OtroIngresoEgresoCajaDetalle
	{
		private int _id;
		private bool _esDiferencia;
		private Chequera _chequera;
		private MetodoPagoIngreso _metodo;
		private ConceptoCaja _concepto;
		private decimal _importe;

		private decimal _totalChequera;
        private OtroIngresoEgresoCaja _otroIngresoEgresoCaja;

		[DataMember]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// EsDiferencia, TotalChequera and OtroIngresoEgresoCaja lack DataMember, so the serializer
		/// drops them and they come back as false, 0 and null.
		/// </summary>
		public bool EsDiferencia
		{
			get { return _esDiferencia; }
			set { _esDiferencia = value; }
		}

		[DataMember]
		public Chequera Chequera
		{
			get { return _chequera; }
			set { _chequera = value; }
		}

		/// <summary>
		/// Joins the text of Chequera.Clave with Concepto.Nombre; for example, a Clave printing as
		/// 12 and the Nombre "Caja" give "12Caja". Both Chequera and Concepto must be set, or the
		/// getter throws, while a null Nombre adds nothing to the result.
		/// </summary>
		public string ChequeraClave
		{
			get { return this.Chequera.Clave.ToString() + Concepto.Nombre; }
		}

  		[DataMember]
		public MetodoPagoIngreso Metodo
		{
			get { return _metodo; }
			set { _metodo = value; }
		}

		[DataMember]
		public ConceptoCaja Concepto
		{
			get { return _concepto; }
			set { _concepto = value; }
		}

		[DataMember]
		public decimal Importe
		{
			get { return _importe; }
			set { _importe = value; }
		}

		public decimal TotalChequera
		{
			get { return _totalChequera; }
			set { _totalChequera = value; }
		}

		public OtroIngresoEgresoCaja OtroIngresoEgresoCaja
		{
			get { return _otroIngresoEgresoCaja; }
			set { _otroIngresoEgresoCaja = value; }
		}

		public OtroIngresoEgresoCajaDetalle()
        {
        }
	}
}
