/*
 * Abstract serializable base for a level record. Length, Id, NumeroNivel, Clave, Nombre and
 * LineaImpresion are plain DataMember properties. Because the class is abstract, it is only
 * instantiated through derived types.
 */
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
	[DataContract()]
	public abstract class NivelRA
	{
		private int _length;
		private int _id;
		private int _numeroNivel;
		private int _clave;
		private string _nombre;
		private string _lineaImpresion;

		/// <summary>
		/// Leaves every field at its default: zeros for the ints, null for the strings.
		/// </summary>
		public NivelRA()
		{

		}

		/// <summary>
		/// Sets only Id; every other member keeps its default.
		/// </summary>
		public NivelRA(int id)
		{
			this.Id = id;
		}

		[DataMember()]
		public int Length
		{
			get
			{
				return _length;
			}
			set
			{
				_length = value;
			}
		}

		[DataMember()]
		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		[DataMember()]
		public int NumeroNivel
		{
			get
			{
				return _numeroNivel;
			}
			set
			{
				_numeroNivel = value;
			}
		}

		[DataMember()]
		public int Clave
		{
			get
			{
				return _clave;
			}
			set
			{
				_clave = value;
			}
		}

		[DataMember()]
		public string Nombre
		{
			get
			{
				return _nombre;
			}
			set
			{
				_nombre = value;
			}
		}

		[DataMember()]
		public string LineaImpresion
		{
			get
			{
				return _lineaImpresion;
			}
			set
			{
				_lineaImpresion = value;
			}
		}
	}
}
