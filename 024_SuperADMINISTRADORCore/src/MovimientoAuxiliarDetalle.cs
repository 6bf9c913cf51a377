/*
 * A flat row for one ledger movement detail. It holds company, branch and account numbers, the
 * policy, date and concept, the document and the document it affects, and the balances before and
 * after with charges and payments. It also holds aging amounts with their day texts, the document
 * series and number, and several internal ids. Properties only read and write their fields. The
 * nested region groups the fields its name marks for report mapping.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class MovimientoAuxiliarDetalle
	{
		#region " Atributos "

		/// <summary>
		/// Agregar defaults to false, and nothing in this class sets it.
		/// </summary>
		private bool _agregar;
		private int _empresa;
		private int _sucursal;
		private int _cuenta;
		private string _poliza;
		/// <summary>
		/// Fecha is non-nullable, so an unset Fecha reads as DateTime.MinValue.
		/// </summary>
		private System.DateTime _fecha;
		private int _concepto;
		private string _documento;
		private string _documentoAfecta;
		/// <summary>
		/// The balance fields are independent of each other. SaldoActual is not computed here from
		/// SaldoAnterior, Cargos and Abonos.
		/// </summary>
		private decimal _saldoAnterior;
		private decimal _cargos;
		private decimal _abonos;
		private decimal _saldoActual;
		private string _nombreMes;
		private decimal _importeAbono;
		private int _id;
		private decimal _importeMovimiento;
		private decimal _vencido;
		private decimal _porVencer;
		/// <summary>
		/// The day descriptions for the overdue and not-yet-due amounts are free text, not numbers.
		/// Nothing here parses them.
		/// </summary>
		private string _vencidoDiasPagos;
		private string _porVencerDiasPagos;
		/// <summary>
		/// DocuNumero and IdMovimientoDetalle are long while the other ids are int, so only these
		/// two can hold values above 2,147,483,647.
		/// </summary>
		private long _docuNumero;
		private string _docuSerie;
		private int _idCuentaCxc;
		private int _idPoliza;
		private int _idConceptoCargoAbono;
		private long _idMovimientoDetalle;
		private string _facturaProveedor;
		private string _nombreCliente;

		#endregion

		#region " Propiedades "

		/// <summary>
		/// DataContractSerializer orders members alphabetically when no Order is given. The source
		/// order of these properties therefore does not set the serialized order.
		/// </summary>
		[DataMember]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}
				
		[DataMember]
		public string FacturaProveedor
		{
			get { return _facturaProveedor; }
			set { _facturaProveedor = value; }
		}

		#region" Mapeo para ActivereportNET "
		[DataMember]
		public bool Agregar
		{
			get { return _agregar; }
			set { _agregar = value; }
		}
		[DataMember]
		public string NombreCliente
		{
			get { return _nombreCliente; }
			set { _nombreCliente = value; }
		}
		[DataMember]
		public string DocuSerie
		{
			get { return _docuSerie; }
			set { _docuSerie = value; }
		}
		[DataMember]
		public long DocuNumero
		{
			get { return _docuNumero; }
			set { _docuNumero = value; }
		}
		[DataMember]
		public int Empresa
		{
			get { return _empresa; }
			set { _empresa = value; }
		}
		[DataMember]
		public int Sucursal
		{
			get { return _sucursal; }
			set { _sucursal = value; }
		}
		[DataMember]
		public int Cuenta
		{
			get { return _cuenta; }
			set { _cuenta = value; }
		}
		[DataMember]
		public System.DateTime Fecha
		{
			get { return _fecha; }
			set { _fecha = value; }
		}
		[DataMember]
		public int Concepto
		{
			get { return _concepto; }
			set { _concepto = value; }
		}
		[DataMember]
		public string Documento
		{
			get { return _documento; }
			set { _documento = value; }
		}
		[DataMember]
		public string DocumentoAfecta
		{
			get { return _documentoAfecta; }
			set { _documentoAfecta = value; }
		}
		[DataMember]
		public decimal SaldoAnterior
		{
			get { return _saldoAnterior; }
			set { _saldoAnterior = value; }
		}
		[DataMember]
		public decimal Cargos
		{
			get { return _cargos; }
			set { _cargos = value; }
		}
		[DataMember]
		public decimal Abonos
		{
			get { return _abonos; }
			set { _abonos = value; }
		}
		[DataMember]
		public decimal SaldoActual
		{
			get { return _saldoActual; }
			set { _saldoActual = value; }
		}
		[DataMember]
		public string Poliza
		{
			get { return _poliza; }
			set { _poliza = value; }
		}
		[DataMember]
		public decimal ImporteMovimiento
		{
			get { return _importeMovimiento; }
			set { _importeMovimiento = value; }
		}
		[DataMember]
		public decimal Vencido
		{
			get { return _vencido; }
			set { _vencido = value; }
		}
		[DataMember]
		public decimal PorVencer
		{
			get { return _porVencer; }
			set { _porVencer = value; }
		}
		[DataMember]
		public string VencidoDiasPagos
		{
			get { return _vencidoDiasPagos; }
			set { _vencidoDiasPagos = value; }
		}
		[DataMember]
		public string PorVencerDiasPagos
		{
			get { return _porVencerDiasPagos; }
			set { _porVencerDiasPagos = value; }
		}
		[DataMember]
		public string NombreMes
		{
			get { return _nombreMes; }
			set { _nombreMes = value; }
		}
		/// <summary>
		/// ImporteAbono has no DataMember, so data-contract serialization skips it and a received
		/// copy holds 0.
		/// </summary>
		public decimal ImporteAbono
		{
			get { return _importeAbono; }
			set { _importeAbono = value; }
		}
		#endregion-----------------------------------------------
		/// <summary>
		/// These internal keys for the CxC account, policy, concept and detail line sit beside the
		/// display numbers above. This class never reconciles the two sets.
		/// </summary>
		[DataMember]
		public int IdCuentaCxc
		{
			get { return _idCuentaCxc; }
			set { _idCuentaCxc = value; }
		}
		[DataMember]
		public int IdPoliza
		{
			get { return _idPoliza; }
			set { _idPoliza = value; }
		}
		[DataMember]
		public int IdConceptoCargoAbono
		{
			get { return _idConceptoCargoAbono; }
			set { _idConceptoCargoAbono = value; }
		}
		[DataMember]
		public long IdMovimientoDetalle
		{
			get { return _idMovimientoDetalle; }
			set { _idMovimientoDetalle = value; }
		}


		#endregion
	}
}
