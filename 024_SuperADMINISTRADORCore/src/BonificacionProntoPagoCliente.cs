/*
 * Holds one customer invoice row for prompt-payment discount handling. It carries the invoice
 * identity (Uuid, Serie, Folio), the customer, the charged and paid amounts, the discount as both
 * amount and percentage, key dates and a day count. Every property is a plain field wrapper with
 * no calculation.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class BonificacionProntoPagoCliente
    {
		#region variables y propiedades
		private string _uuid;
		public string Uuid
		{
            set { _uuid = value; }
            get { return _uuid; }
		}
		private string _serie;
		public string Serie
		{
			set { _serie = value;}
			get { return _serie; }
		}
		private long _folio;
		public long Folio
		{
			set { _folio = value; }
			get { return _folio; }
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
		private decimal _importeCargo;
		public decimal ImporteCargo
		{
			set { _importeCargo = value; }
			get { return _importeCargo; }
		}
		/// <summary>
		/// ImporteAbonado is not checked against ImporteCargo, so a paid amount above the charge is
		/// accepted.
		/// </summary>
		private decimal _importeAbonado;
		public decimal ImporteAbonado
		{
			set { _importeAbonado = value; }
			get { return _importeAbonado; }
		}

        /// <summary>
        /// ImporteBonificar and PorcentajeBonificar are set independently; changing one does not
        /// recompute the other.
        /// </summary>
        private decimal _importeBonificar;
        public decimal ImporteBonificar
		{
			set { _importeBonificar = value; }
			get { return _importeBonificar; }
		}
		private decimal _porcentajeBonificar;
		public decimal PorcentajeBonificar
		{
			set { _porcentajeBonificar = value; }
			get { return _porcentajeBonificar; }
		}

        /// <summary>
        /// Unset dates keep DateTime.MinValue, the default for DateTime.
        /// </summary>
        private DateTime _fechaEmision;
		public DateTime FechaEmision
		{
			set { _fechaEmision = value; }
			get { return _fechaEmision; }
		}
		private DateTime _fechaVencimiento;
		public DateTime FechaVencimiento
		{
			set {  _fechaVencimiento = value; }
			get { return _fechaVencimiento; }
		}
		private DateTime _fechaUltimoPago;
		public DateTime FechaUltimoPago
		{
			set { _fechaUltimoPago = value; }
			get { return _fechaUltimoPago; }
		}
		/// <summary>
		/// Dias is stored as given and is not derived here from FechaEmision, FechaVencimiento or
		/// FechaUltimoPago.
		/// </summary>
		private int _dias;
		public int Dias
		{
			set { _dias = value; }
			get { return _dias; }
		}
		
	#endregion
    }
}
