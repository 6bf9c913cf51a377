using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Data access for ModuloEmpresa keyed by int, using only the generic base.
	/// </summary>
	public class ModuloEmpresaDAO : GenericNHibernateDAO<ModuloEmpresa, int>, IModuloEmpresaDAO
	{
		public ModuloEmpresaDAO(string sf)
			: base(sf)
		{
		}
	}
}
