/*
 * Links a BonoVendedorConfiguracion to a Linea with a decimal Ponderacion, and adds two computed
 * text views of them for display.
 */
using System.Windows;
using System;

namespace SuperADMINISTRADOR.UI.Core
{
	public class BonoVendedorConfiguracionDetalle : PropertyChange
	{
		private int _id;
		private BonoVendedorConfiguracion _bonoVendedorConfiguracion;
		private Linea _linea;
		private decimal _ponderacion;

		public BonoVendedorConfiguracionDetalle()
		{
		}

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

		public BonoVendedorConfiguracion BonoVendedorConfiguracion
		{
			get
			{
				return _bonoVendedorConfiguracion;
			}
			set
			{
				_bonoVendedorConfiguracion = value;
				RaisePropertyChange("BonoVendedorConfiguracion");
			}
		}

		public Linea Linea
		{
			get
			{
				return _linea;
			}
			set
			{
				_linea = value;
				RaisePropertyChange("Linea");
			}
		}
		
		public decimal Ponderacion
		{
			get
			{
				return _ponderacion;
			}
			set
			{
				_ponderacion = value;
				RaisePropertyChange("Ponderacion");
			}
		}

		/// <summary>
		/// Returns empty text when Linea is null, otherwise LineaImpresion and Nombre joined by one
		/// space. The setter ignores assignments, and setting Linea raises no notification under
		/// this name.
		/// </summary>
		public string LineaRender
		{
			get
			{
				if (Linea == null)
				{
					return "";
				}
				return String.Format("{0} {1}", Linea.LineaImpresion, Linea.Nombre);
			}
			set
			{ }
		}

		/// <summary>
		/// Formats Ponderacion with thousands grouping and two decimals, so 1234.5 becomes 1,234.50
		/// in a culture that uses comma grouping.
		/// </summary>
		public string PonderacionRender
		{
			get
			{
				return Ponderacion.ToString("#,##0.00");
			}
			set
			{ }
		}
	}
}
