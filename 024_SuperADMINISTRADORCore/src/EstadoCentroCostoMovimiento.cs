/*
 * Describes one movement row tied to a poliza and an IdCentroCosto: date, Concepto, Debe and
 * Haber, and balances before and after, split into deudor and acreedor sides, plus Mes and Orden.
 * Balances are stored as given, not computed from each other. Only members marked DataMember cross
 * the data contract; PolizaTipo, PolizaClave and the date text built from Fecha stay local.
 */
using System;
using System.Runtime.Serialization;
 
namespace SuperADMINISTRADOR.Core
{
	[DataContractAttribute()]
	public class EstadoCentroCostoMovimiento
	{
		#region Constructor

		public EstadoCentroCostoMovimiento()
		{
		}

		#endregion

		#region Atributos

			[DataMemberAttribute()]
			public int Id
			{
				get{ return this._id; }
				set { this._id = value; }
			}
			private int _id;

			/// <summary>
			/// IdPoliza is an int while IdPolizaDetalle is a long, so the detail id allows values
			/// past 2,147,483,647.
			/// </summary>
			[DataMemberAttribute()]
			public int IdPoliza
			{
				get{ return this._idPoliza; }
				set { this._idPoliza = value; }
			}
			private int _idPoliza;

			[DataMemberAttribute()]
			public long IdPolizaDetalle
			{
				get{ return this._idPolizaDetalle; }
				set { this._idPolizaDetalle = value; }
			}
			private long _idPolizaDetalle;

			[DataMemberAttribute()]
			public string Poliza
			{
				get{ return this._poliza; }
				set { this._poliza = value; }
			}
			private string _poliza;

			[DataMemberAttribute()]
			public Nullable<DateTime> Fecha
			{
				get{ return this._fecha; }
				set { this._fecha = value; }
			}
			private Nullable<DateTime> _fecha;

			[DataMemberAttribute()]
			public string Concepto
			{
				get{ return this._concepto; }
				set { this._concepto = value; }
			}
			private string _concepto;

			/// <summary>
			/// Nothing links these: a row with SaldoAnteriorDeudor 100, Debe 30 and Haber 10 still
			/// has SaldoActualDeudor 0 until a caller sets it.
			/// </summary>
			[DataMemberAttribute()]
			public decimal SaldoAnteriorDeudor
			{
				get{ return this._saldoAnteriorDeudor; }
				set { this._saldoAnteriorDeudor = value; }
			}
			private decimal _saldoAnteriorDeudor;

			[DataMemberAttribute()]
			public decimal SaldoAnteriorAcreedor
			{
				get{ return this._saldoAnteriorAcreedor; }
				set { this._saldoAnteriorAcreedor = value; }
			}
			private decimal _saldoAnteriorAcreedor;

			[DataMemberAttribute()]
			public decimal Debe
			{
				get{ return this._debe; }
				set { this._debe = value; }
			}
			private decimal _debe;

			[DataMemberAttribute()]
			public decimal Haber
			{
				get{ return this._haber; }
				set { this._haber = value; }
			}
			private decimal _haber;

			[DataMemberAttribute()]
			public decimal SaldoActualDeudor
			{
				get{ return this._saldoActualDeudor; }
				set { this._saldoActualDeudor = value; }
			}
			private decimal _saldoActualDeudor;

			[DataMemberAttribute()]
			public decimal SaldoActualAcreedor
			{
				get{ return this._saldoActualAcreedor; }
				set { this._saldoActualAcreedor = value; }
			}
			private decimal _saldoActualAcreedor;

			[DataMemberAttribute()]
			public int IdCentroCosto
			{
				get{ return this._idCentroCosto; }
				set { this._idCentroCosto = value; }
			}
			private int _idCentroCosto;

			/// <summary>
			/// Mes is a plain int with no range check, so values outside 1 to 12 are accepted.
			/// </summary>
			[DataMemberAttribute()]
			public int Mes
			{
				get{ return this._mes; }
				set { this._mes = value; }
			}
			private int _mes;

			[DataMemberAttribute()]
			public int Orden
			{
				get{ return this._orden; }
				set { this._orden = value; }
			}
			private int _orden;

			/// <summary>
			/// No DataMember, so a deserialized instance has PolizaTipo null and PolizaClave 0.
			/// </summary>
			public string PolizaTipo
			{
				get{ return this._polizaTipo; }
				set { this._polizaTipo = value; }
			}
			private string _polizaTipo;

			public int PolizaClave
			{
				get{ return this._polizaClave; }
				set { this._polizaClave = value; }
			}
			private int _polizaClave;

            /// <summary>
			/// Propiedad para mostrar la fecha en la vista
			/// </summary >
			public string PolizaFechaRender
			{
				get
				{
				// Returns an empty string when Fecha is null. Otherwise it returns a two-digit
				// day, two-digit month and four-digit year, and the slash becomes the current
				// culture's date separator.
				string text = "";
				if(this.Fecha != null)
					text = this.Fecha.Value.ToString("dd/MM/yyyy");
				return text;
				}
				// Assigned values are discarded, so the text always tracks Fecha.
				set
				{
				}
			}
    #endregion
	}
}
