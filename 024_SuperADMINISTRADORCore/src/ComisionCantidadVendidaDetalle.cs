using System;
using VelleLio.Infraestructure.Core;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// Clase  ComisionCantidadVendidaDetalle 
	/// </summary>
	/// <remarks>Esta clase define las propiedades de los objetos que contienen la información del ComisionCantidadVendidaDetalle</remarks>
    [DataContract]
	public class ComisionCantidadVendidaDetalle 
	{
		#region Atributos
        private long _id;
		private ComisionCantidadVendida _comisionCantidadVendida;
		private TipoArticulo _tipoArticulo;
		private decimal _comision;
		#endregion
		#region Propiedades

		/// <summary>
		/// Obtiene o establece el Id 
		/// </summary>
		[DataMember ]
		public Int64 Id
		{
			get { return _id;  }
			set { _id = value;  }
		}

		/// <summary>
		/// Obtiene o establece el ComisionCantidadVendida 
		/// </summary>
		public ComisionCantidadVendida ComisionCantidadVendida
		{
			get { return _comisionCantidadVendida;  }
			set { _comisionCantidadVendida = value;  }
		}

		/// <summary>
		/// Obtiene o establece el TipoArticulo 
		/// </summary>
		[DataMember]
		public TipoArticulo TipoArticulo
		{
			get { return _tipoArticulo;  }
			set { _tipoArticulo = value;  }
		}

		/// <summary>
		/// Obtiene o establece el Comision 
		/// </summary>
		[DataMember]
		public decimal Comision
		{
			get { return _comision;  }
			set { _comision = value;  }
		}
		#endregion
	}
}
