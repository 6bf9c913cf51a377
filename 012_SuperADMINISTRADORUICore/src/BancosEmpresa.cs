/*
 * Flattens one row into plain values: an id, key and name each for Empresa and Sucursal, a key and
 * name for ConceptoIET, an id, key and name for Moneda, plus a decimal Saldo and a Detalle list.
 * Every setter stores the value and then calls RaisePropertyChange with its property name, without
 * comparing against the previous value.
 */
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class BancosEmpresa : PropertyChange
    {
		/// <summary>
		/// Each group keeps its numbers and name side by side, and nothing here checks that they
		/// refer to the same record.
		/// </summary>
		private int _idEmpresa;
		private int _claveEmpresa;
		private string _nombreEmpresa;
		private int _idSucursal;
		private int _claveSucursal;
		private string _nombreSucursal;
		private int _claveConceptoIET;
		private string _NombreConceptoIET;
		private int _idMoneda;
		private int _claveMoneda;
		private string _nombreMoneda;
		/// <summary>
		/// Saldo is stored as given; the class does not derive it from Detalle.
		/// </summary>
		private decimal _saldo;
		private ListaBancosEmpresaDetalle _detalle;

		public ListaBancosEmpresaDetalle Detalle
		{
			get
			{
				return _detalle;
			}
			set
			{
				_detalle = value;
				RaisePropertyChange("Detalle");
			}
		}

		
		public int IdEmpresa
		{
			get
			{
				return _idEmpresa;
			}
			set
			{
				_idEmpresa = value;
				RaisePropertyChange("IdEmpresa");
			}
		}

		public int ClaveEmpresa
		{
			get
			{
				return _claveEmpresa;
			}
			set
			{
				_claveEmpresa = value;
				RaisePropertyChange("ClaveEmpresa");
			}
		}

		public string NombreEmpresa
		{
			get
			{
				return _nombreEmpresa;
			}
			set
			{
				_nombreEmpresa = value;
				RaisePropertyChange("NombreEmpresa");
			}
		}

		public int IdSucursal
		{
			get
			{
				return _idSucursal;
			}
			set
			{
				_idSucursal = value;
				RaisePropertyChange("IdSucursal");
			}
		}

		public int ClaveSucursal
		{
			get
			{
				return _claveSucursal;
			}
			set
			{
				_claveSucursal = value;
				RaisePropertyChange("ClaveSucursal");
			}
		}

		public string NombreSucursal
		{
			get
			{
				return _nombreSucursal;
			}
			set
			{
				_nombreSucursal = value;
				RaisePropertyChange("NombreSucursal");
			}
		}

		public int ClaveConceptoIET
		{
			get
			{
				return _claveConceptoIET;
			}
			set
			{
				_claveConceptoIET = value;
				RaisePropertyChange("ClaveConceptoIET");
			}
		}

		public string NombreConceptoIET
		{
			get
			{
				return _NombreConceptoIET;
			}
			set
			{
				_NombreConceptoIET = value;
				RaisePropertyChange("NombreConceptoIET");
			}
		}

		public int IdMoneda
		{
			get
			{
				return _idMoneda;
			}
			set
			{
				_idMoneda = value;
				RaisePropertyChange("IdMoneda");
			}
		}

		public int ClaveMoneda
		{
			get
			{
				return _claveMoneda;
			}
			set
			{
				_claveMoneda = value;
				RaisePropertyChange("ClaveMoneda");
			}
		}

		public string NombreMoneda
		{
			get
			{
				return _nombreMoneda;
			}
			set
			{
				_nombreMoneda = value;
				RaisePropertyChange("NombreMoneda");
			}
		}

		public decimal Saldo
		{
			get
			{
				return _saldo;
			}
			set
			{
				_saldo = value;
				RaisePropertyChange("Saldo");
			}
		}

		/// <summary>
		/// Leaves every field at its default: zero for the numbers and null for the strings and for
		/// Detalle.
		/// </summary>
		public BancosEmpresa()
        {            
        }
    }
}
