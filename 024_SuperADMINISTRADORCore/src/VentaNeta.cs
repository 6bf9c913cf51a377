/*
 * Holds one row of sales figures as a plain property bag. Every public property reads and writes
 * its own private field with no checks, conversion or calculation, so whatever a caller stores is
 * returned unchanged. No field is derived from another here: ImporteComisionAcumulado is not
 * summed from ImporteComision, and SerieFolio is not built from Serie and Folio. Totals,
 * percentages and period values must therefore be filled in by the code that builds the object.
 * Clone gives an independent copy through a memberwise copy, which works because every field is a
 * value type or an immutable string.
 */
using System;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Core
{
	//clase VentaNeta
	public class VentaNeta : ICloneable 
	{
		//Atributos
		private decimal _importeMovimiento;
		/// <summary>
		/// The decimal amount and percentage fields start at 0m when never set, so an unfilled
		/// amount cannot be told apart from a stored zero.
		/// </summary>
		private decimal _importeVentas;
		private decimal _porcentajeComision;
		private decimal _importeComisionTrabajador;
		private decimal _importeComisionAcumuladoTrabajador;
		private decimal _importeComision;
		private decimal _importeComisionAcumulado;
		private decimal _importeVentasPeriodo;
		private decimal _porcentajeComisionPeriodo;
		private decimal _sumatoriaComisionesPeriodo;
		/// <summary>
		/// Starts false, and no getter in this class checks it, so the commission amounts are
		/// returned whether it is true or not.
		/// </summary>
		private bool _usaComision;
		/// <summary>
		/// The count, key and id fields are int and start at 0, which is also what an unassigned
		/// key reads as.
		/// </summary>
		private int _numeroVentas;
		private int _docuNumero;
		private int _numeroVentasPeriodo;
		private int _agrupador;
		private int _idEmpresa;
		private int _idSucursal;
		private int _claveEmpresa;
		private int _claveSucursal;
		/// <summary>
		/// The name and text fields start null, not empty, so code that formats, concatenates or
		/// compares them has to handle null.
		/// </summary>
		private string _nombreEmpresa;
		private string _nombreSucursal;
		private string _nombreAgrupador;
		/// <summary>
		/// Five NombreLinea fields and five Linea fields sit beside IdLinea and NivelLinea, and the
		/// class does not tie NivelLinea to which of the numbered fields are filled.
		/// </summary>
		private string _nombreLinea;
		private string _nombreLinea2;
		private string _nombreLinea3;
		private string _nombreLinea4;
		private string _nombreLinea5;
		private string _linea;
		private string _linea2;
		private string _linea3;
		private string _linea4;
		private string _linea5;
		private int _idLinea;
		/// <summary>
		/// Backing field of NombreConcepto; the field and property names differ, so searching by
		/// the property name will not find this field.
		/// </summary>
		private string _nombreConepto;
		private string _numeroPoliza;
		private int _tipoDocumento;
		private int _nivelLinea;
		/// <summary>
		/// Not nullable, so an unset FechaPoliza reads as DateTime.MinValue rather than null.
		/// </summary>
		private DateTime _fechaPoliza;
		private int _tipoComprobante;
		private string _serie;
		private int _folio;
		private string _serieFolio;
		private bool _estadoSAT;
		private int _claveCliente;
		private string _nombreCliente;
		private string _lineaImpresion;
		private string _nombreArticulo;
		private string _claveArticulo;
		private int _claveVendedor;
		private string _nombreVendedor;
		private decimal _totalFactura;
		/// <summary>
		/// Stored as given; there is no range check on this percentage.
		/// </summary>
		private decimal _porcNC;
        /// <summary>
        /// The four Imp range amounts are independent fields; nothing checks that they add up to
        /// TotalFactura or any other amount.
        /// </summary>
        private decimal _imp0a30;
        private decimal _imp31a60;
        private decimal _imp61a90;
        private decimal _imp91Mas;
		/// <summary>
		/// Accepts any int, including negatives, with no check.
		/// </summary>
		private int _diasPago;

		/// <summary>
		/// Kept apart from Serie and Folio, so setting either of those leaves this value as it was,
		/// and setting this changes neither.
		/// </summary>
		public string SerieFolio
		{
			get { return _serieFolio; }
			set { _serieFolio = value; }
		}

		public int DiasPago
		{
			get { return _diasPago; }
			set { _diasPago = value; }
		}

        public decimal Imp0a30
        {
            get { return _imp0a30; }
            set { _imp0a30 = value; }
        }

        public decimal Imp31a60
        {
            get { return _imp31a60; }
            set { _imp31a60 = value; }
        }

        public decimal Imp61a90
        {
            get { return _imp61a90; }
            set { _imp61a90 = value; }
        }

        public decimal Imp91Mas
        {
            get { return _imp91Mas; }
            set { _imp91Mas = value; }
        }

		public decimal PorcNC
		{
			get { return _porcNC; }
			set { _porcNC = value; }
		}

		public decimal TotalFactura
		{
			get { return _totalFactura; }
			set { _totalFactura = value; }
		}

		public int ClaveVendedor
		{
			get { return _claveVendedor; }
			set { _claveVendedor = value; }
		}

		public string NombreVendedor
		{
			get { return _nombreVendedor; }
			set { _nombreVendedor = value; }
		}

		public string ClaveArticulo
		{
			get { return _claveArticulo; }
			set { _claveArticulo = value; }
		}

		public string NombreArticulo
		{
			get { return _nombreArticulo; }
			set { _nombreArticulo = value; }
		}

		public string Serie
		{
			get { return _serie; }
			set { _serie = value; }
		}

		public string LineaImpresion
		{
			get { return _lineaImpresion; }
			set { _lineaImpresion = value; }
		}

		public int Folio
		{
			get { return _folio; }
			set { _folio = value; }
		}

		public bool EstadoSAT
		{
			get { return _estadoSAT; }
			set { _estadoSAT = value; }
		}

		public bool UsaComision
		{
			get { return _usaComision; }
			set { _usaComision = value; }
		}

		public int TipoComprobante
		{
			get { return _tipoComprobante; }
			set { _tipoComprobante = value; }
		}

		public int IdEmpresa
		{
			get { return _idEmpresa; }
			set { _idEmpresa = value; }
		}

		public int IdSucursal
		{
			get { return _idSucursal; }
			set { _idSucursal = value; }
		}

		public int ClaveEmpresa
		{
			get { return _claveEmpresa; }
			set { _claveEmpresa = value; }
		}

		public int ClaveSucursal
		{
			get { return _claveSucursal; }
			set { _claveSucursal = value; }
		}

		public int ClaveCliente
		{
			get { return _claveCliente; }
			set { _claveCliente = value; }
		}

		public string NombreCliente
		{
			get { return _nombreCliente; }
			set { _nombreCliente = value; }
		}

		public string NombreEmpresa
		{
			get { return _nombreEmpresa; }
			set { _nombreEmpresa = value; }
		}

		public string NombreSucursal
		{
			get { return _nombreSucursal; }
			set { _nombreSucursal = value; }
		}

		public int DocuNumero
		{
			get { return _docuNumero; }
			set { _docuNumero = value; }
		}

		/// <summary>
		/// Only ever holds what a caller stores; it is not recomputed from ImporteComision or from
		/// the period fields.
		/// </summary>
		public decimal SumatoriaComisionesPeriodo
		{
			get { return _sumatoriaComisionesPeriodo; }
			set { _sumatoriaComisionesPeriodo = value; }
		}

		public DateTime FechaPoliza
		{
			get { return _fechaPoliza; }
			set { _fechaPoliza = value; }
		}

		/// <summary>
		/// Reads and writes _nombreConepto.
		/// </summary>
		public string NombreConcepto
		{
			get{ return _nombreConepto;}
			set{ _nombreConepto = value;}
		}


		public int NumeroVentas
		{
			get { return _numeroVentas; }
			set { _numeroVentas = value; }
		}

		public decimal ImporteMovimiento
		{
			get { return _importeMovimiento; }
			set { _importeMovimiento = value; }
		}

		public decimal ImporteVentas
		{
			get { return _importeVentas; }
			set { _importeVentas = value; }
		}

		public decimal ImporteComision
		{
			get { return _importeComision; }
			set { _importeComision = value; }
		}

		public decimal ImporteComisionTrabajador
		{
			get { return _importeComisionTrabajador; }
			set { _importeComisionTrabajador = value; }
		}

		public decimal ImporteComisionAcumulado
		{
			get { return _importeComisionAcumulado; }
			set { _importeComisionAcumulado = value; }
		}

		public decimal ImporteComisionAcumuladoTrabajador
		{
			get { return _importeComisionAcumuladoTrabajador; }
			set { _importeComisionAcumuladoTrabajador = value; }
		}

		/// <summary>
		/// Used nowhere inside the class: ImporteComision is not calculated from it and
		/// ImporteVentas.
		/// </summary>
		public decimal PorcentajeComision
		{
			get { return _porcentajeComision; }
			set { _porcentajeComision = value; }
		}

		public int NumeroVentasPeriodo
		{
			get { return _numeroVentasPeriodo; }
			set { _numeroVentasPeriodo = value; }
		}

		public decimal ImporteVentasPeriodo
		{
			get { return _importeVentasPeriodo; }
			set { _importeVentasPeriodo = value; }
		}

		public decimal PorcentajeComisionPeriodo
		{
			get { return _porcentajeComisionPeriodo; }
			set { _porcentajeComisionPeriodo = value; }
		}

		public int Agrupador
		{
			get { return _agrupador; }
			set { _agrupador = value; }
		}

		public string NombreAgrupador
		{
			get { return _nombreAgrupador; }
			set { _nombreAgrupador = value; }
		}

		public string NombreLinea
		{
			get { return _nombreLinea; }
			set { _nombreLinea = value; }
		}

		public string NombreLinea2
		{
			get { return _nombreLinea2; }
			set { _nombreLinea2 = value; }
		}

		public string NombreLinea3
		{
			get { return _nombreLinea3; }
			set { _nombreLinea3 = value; }
		}

		public string NombreLinea4
		{
			get { return _nombreLinea4; }
			set { _nombreLinea4 = value; }
		}

		public string NombreLinea5
		{
			get { return _nombreLinea5; }
			set { _nombreLinea5 = value; }
		}

		public string Linea
		{
			get { return _linea; }
			set { _linea = value; }
		}

		public string Linea2
		{
			get { return _linea2; }
			set { _linea2 = value; }
		}

		public string Linea3
		{
			get { return _linea3; }
			set { _linea3 = value; }
		}

		public string Linea4
		{
			get { return _linea4; }
			set { _linea4 = value; }
		}

		public string Linea5
		{
			get { return _linea5; }
			set { _linea5 = value; }
		}

		public int IdLinea
		{
			get { return _idLinea; }
			set { _idLinea = value; }
		}

		public string NumeroPoliza
		{
			get { return _numeroPoliza; }
			set { _numeroPoliza = value; }
		}

		public int TipoDocumento
		{
			get { return _tipoDocumento; }
			set { _tipoDocumento = value; }
		}

		public int NivelLinea
		{
			get { return _nivelLinea; }
			set { _nivelLinea = value; }
		}

		#region "ICloneable Members"
		/// <summary>
		/// Returns a new VentaNeta typed as object, so callers cast it back. MemberwiseClone copies
		/// each field; because all of them are decimal, int, bool, DateTime or immutable string,
		/// setting ImporteVentas on the copy from 100 to 200 leaves the original at 100.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
		#endregion
	}
}
