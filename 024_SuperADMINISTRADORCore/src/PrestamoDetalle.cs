/*
 * Holds one numbered installment row of a loan: date, Importe, Interes, Tia, Total, Saldo and
 * Abono, plus the owning Prestamo. Each amount has its own setter, so Total and Saldo hold
 * whatever was assigned and are never recomputed from Importe, Interes or Abono.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class PrestamoDetalle
	{
		private int _id;
		private DateTime? _fecha;
		private decimal _importe;
		private decimal _interes;
		private decimal _tia;
		private decimal _total;
		private decimal _saldo;
		private decimal _abono;
		/// <summary>
		/// Numero is a plain int with no check for uniqueness or order within the owning loan.
		/// </summary>
		private int _numero;
		private Prestamo _prestamo;

		[DataMember]
		public int Id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		[DataMember]
		public DateTime? Fecha
		{
			get
			{
				return this._fecha;
			}
			set
			{
				this._fecha = value;
			}
		}

		[DataMember]
		public decimal Importe
		{
			get
			{
				return this._importe;
			}
			set
			{
				this._importe = value;
			}
		}

		[DataMember]
		public decimal Interes
		{
			get
			{
				return this._interes;
			}
			set
			{
				this._interes = value;
			}
		}

		[DataMember]
		public decimal Tia
		{
			get
			{
				return this._tia;
			}
			set
			{
				this._tia = value;
			}
		}

		[DataMember]
		public decimal Total
		{
			get
			{
				return this._total;
			}
			set
			{
				this._total = value;
			}
		}

		[DataMember]
		public decimal Saldo
		{
			get
			{
				return this._saldo;
			}
			set
			{
				this._saldo = value;
			}
		}

		[DataMember]
		public decimal Abono
		{
			get
			{
				return this._abono;
			}
			set
			{
				this._abono = value;
			}
		}

		[DataMember]
		public int Numero
		{
			get
			{
				return this._numero;
			}
			set
			{
				this._numero = value;
			}
		}

		/// <summary>
		/// Not a DataMember, so DataContractSerializer drops the owning loan and it is null on a
		/// deserialized row.
		/// </summary>
		public Prestamo Prestamo
		{
			get
			{
				return this._prestamo;
			}
			set
			{
				this._prestamo = value;
			}
		}
	}
}
