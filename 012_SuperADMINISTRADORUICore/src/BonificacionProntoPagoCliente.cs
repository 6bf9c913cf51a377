/*
 * Describes one customer document considered for a prompt-payment bonus: series and folio,
 * customer, charged, paid and bonus amounts, bonus percentage, emission, due and last-payment
 * dates, and a day count. The properties are plain fields without change notification, so a bound
 * view sees later edits only if it reads the object again. The Render properties turn numbers and
 * dates into display text on every read. ListaBonificacionProntoPagoCliente collects the rows.
 */
using System;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.FX;

namespace SuperADMINISTRADOR.UI.Core
{	
	public class BonificacionProntoPagoCliente
	{	
		public BonificacionProntoPagoCliente()
		{
		}

		private string _uuid;
		public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

		private bool _seleccionado;
		public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }

		private string _serie;
		public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

		private long _folio;
		public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

		private int _clienteClave;
		public int ClienteClave
        {
            get { return _clienteClave; }
            set { _clienteClave = value; }
        }

		private string _clienteNombre;
		public string ClienteNombre
        {
            get { return _clienteNombre; }
            set { _clienteNombre = value; }
        }

		private decimal _importeCargo;
		public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }

		private decimal _importeAbonado;
		public decimal ImporteAbonado
        {
            get { return _importeAbonado; }
            set { _importeAbonado = value; }
        }

		private decimal _importeBonificar;
		public decimal ImporteBonificar
        {
            get { return _importeBonificar; }
            set { _importeBonificar = value; }
        }

		private decimal _porcentajeBonificar;
		public decimal PorcentajeBonificar
        {
            get { return _porcentajeBonificar; }
            set { _porcentajeBonificar = value; }
        }	 

		private DateTime _fechaEmision;
		public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

		private DateTime _fechaVencimiento;
		public DateTime FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }

		private DateTime _fechaUltimoPago;
		public DateTime FechaUltimoPago
        {
            get { return _fechaUltimoPago; }
            set { _fechaUltimoPago = value; }
        }

		/// <summary>
		/// Stored as given; it is not computed from the three dates in this class.
		/// </summary>
		private int _dias;
		public int Dias
        {
            get { return _dias; }
            set { _dias = value; }
        }

        /// <summary>
        /// Returns the same relative icon path for every row.
        /// </summary>
        public string EliminarRender
        {
            get
            {
                return "Content/css/iconos/delete.png";
            }
        }

        /// <summary>
        /// "#,##0.00" groups thousands and keeps two decimals, so 1234.5 reads "1,234.50" and 0
        /// reads "0.00"; the group and decimal marks follow the current culture.
        /// </summary>
        public string ImporteBonificarRender
        {
            get
            {
                return ImporteBonificar.ToString("#,##0.00");  
            }
        }

        public string FechaUltimoPagoRender
        {
            get
            {
                // Day and month are zero-padded, so day 5 of month 3 gives "05/03/" followed by
                // the four-digit year. In a custom format "/" becomes the culture's date
                // separator, and an unset date is DateTime.MinValue, which renders as 01/01/0001.
                return FechaUltimoPago.ToString("dd/MM/yyyy");
            }
        }

        public string FechaVencimientoRender
        {
            get 
            {
                return FechaVencimiento.ToString("dd/MM/yyyy");
            }
        }

        public string FechaEmisionRender
        {
            get
            { 
                return FechaEmision.ToString("dd/MM/yyyy"); 
            }
        }
       
        public string PorcentajeBonificarRender
        {
            get
            {                
                // Uses the same two-decimal mask as the amounts and adds no percent sign, so 5
                // reads "5.00".
                return PorcentajeBonificar.ToString("#,##0.00"); 
            }
        }

        public string ImporteAbonadoRender
        {
            get { return ImporteAbonado.ToString("#,##0.00"); }
        }

        public string ImporteCargoRender
        {
            get { return ImporteCargo.ToString("#,##0.00"); }
        }

        public string SerieFolio
        {
            // Concatenates without a separator: Serie "A" with Folio 125 gives "A125", and a null
            // Serie gives just "125".
            get { return Serie + Folio; }
        }
	}

	public class ListaBonificacionProntoPagoCliente : ObservableCollection<BonificacionProntoPagoCliente>
	{	
		public ListaBonificacionProntoPagoCliente()
		{ 
		}
	}
}
