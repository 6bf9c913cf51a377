/*
 * Serializable link record with an integer Id. IdEmpresa and IdSubModulo hold whole EmpresaDTO and
 * SubModulo objects, not integer keys, so serializing it also serializes those objects.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract()]
	public class ModuloEmpresa
	{
		private int _id;
		
		private EmpresaDTO _idEmpresa;
		
		private SubModulo _idSubModulo;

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
		public   EmpresaDTO IdEmpresa
		{
			get
			{
				return _idEmpresa;
			}
			set
			{
				_idEmpresa = value;
			}
		}

		[DataMember()]
		public SubModulo IdSubModulo
		{
			get
			{
				return _idSubModulo;
			}
			set
			{
				_idSubModulo = value;
			}
		}
        
	}
}
