/*
 * Plain record for one postal-code catalog row: integer Id and Clave, a Nombre, the CodigoPostal
 * text, and the ClaveEstado, ClaveMunicipio and ClaveLocalidad keys. ListaCodigoPostalSAT is its
 * ObservableCollection. The class does not derive from PropertyChange, so its setters only store
 * values.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
	public class CodigoPostalSAT
	{
		#region Variables Privadas
		private int _id;
		private int _clave;
		private String _nombre;
		/// <summary>
		/// CodigoPostal and the Clave* keys are strings, so a value such as "01234" keeps its
		/// leading zero. Only Id and Clave are integers.
		/// </summary>
		private String _codigoPostal;
		private String _claveEstado;
		private String _claveMunicipio;
		private String _claveLocalidad;

		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public int Clave
		{
			get { return _clave; }
			set { _clave = value; }
		}

		public String Nombre
		{
			get { return _nombre; }
			set { _nombre = value; }
		}

		public String CodigoPostal
		{
			get { return _codigoPostal; }
			set { _codigoPostal = value; }
		}

		public String ClaveEstado
		{
			get { return _claveEstado; }
			set { _claveEstado = value; }
		}

		public String ClaveMunicipio
		{
			get { return _claveMunicipio; }
			set { _claveMunicipio = value; }
		}

		public String ClaveLocalidad
		{
			get { return _claveLocalidad; }
			set { _claveLocalidad = value; }
		}
		#endregion
	}

	public class ListaCodigoPostalSAT : ObservableCollection<CodigoPostalSAT>
	{
		public ListaCodigoPostalSAT()
		{
		}
	}

}
