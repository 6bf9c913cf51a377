/*
 * Describes a CajaChica record for one Empresa, Sucursal and TipoCajaChica, with Anio, Mes and Dia
 * stored beside a full Fecha, a detail list and a decimal Saldo. Each setter stores its value and
 * then calls RaisePropertyChange with the property's name.
 */
using System;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
	public class CajaChica : PropertyChange
	{
		private int _id;
		private EmpresaDTO _empresa;
		private SucursalDTO _sucursal;
		private TipoCajaChica _tipoCajaChica;
		/// <summary>
		/// Anio, Mes and Dia are independent of Fecha. Setting one does not update the others, so
		/// callers must keep them consistent.
		/// </summary>
		private int _anio;
		private int _mes;
		private int _dia;
		private DateTime _fecha;
		private ListaCajaChicaDetalle _detalle;
		/// <summary>
		/// Saldo is stored as given and is not summed from Detalle.
		/// </summary>
		private decimal _saldo;

		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
				RaisePropertyChange("Id");
			}
		}
		public EmpresaDTO Empresa
		{
			get
			{
				return _empresa;
			}
			set
			{
				_empresa = value;
				RaisePropertyChange("Empresa");
			}
		}
		public SucursalDTO Sucursal
		{
			get
			{
				return _sucursal;
			}
			set
			{
				_sucursal = value;
				RaisePropertyChange("Sucursal");
			}
		}
		public TipoCajaChica TipoCajaChica
		{
			get
			{
				return _tipoCajaChica;
			}
			set
			{
				_tipoCajaChica = value;
				RaisePropertyChange("TipoCajaChica");
			}
		}
		public int Anio
		{
			get
			{
				return _anio;
			}
			set
			{
				_anio = value;
				RaisePropertyChange("Anio");
			}
		}
		public int Mes
		{
			get
			{
				return _mes;
			}
			set
			{
				_mes = value;
				RaisePropertyChange("Mes");
			}
		}
		public int Dia
		{
			get
			{
				return _dia;
			}
			set
			{
				_dia = value;
				RaisePropertyChange("Dia");
			}
		}
		public DateTime Fecha
		{
			get
			{
				return _fecha;
			}
			set
			{
				_fecha = value;
				RaisePropertyChange("Fecha");
			}
		}
		public ListaCajaChicaDetalle Detalle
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
		/// Only Sucursal, Empresa and TipoCajaChica receive fresh objects here; Detalle stays null
		/// and Saldo stays zero until they are assigned.
		/// </summary>
		public CajaChica()
		{
			if (Sucursal == null)
			{
				Sucursal = new SucursalDTO();
			}

			if (Empresa == null)
			{
				Empresa = new EmpresaDTO();
			}

			if (TipoCajaChica == null)
			{
				TipoCajaChica = new TipoCajaChica();
			}
		}
	}
}
