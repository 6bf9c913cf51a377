using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
	/// <summary>
	/// Interface que define las classes persistentes para la entidad <see cref="EstructuraNivel"/>
	/// </summary>
	public interface IEstructuraNivelDAO : IGenericDAO<EstructuraNivel, int>
	{
		/// <summary>
		/// Busca una estructura de nivel por su tipo
		/// </summary>
		/// <param name="tipo">Tipo de la estructura de nivel</param>
		/// <returns>Regresa <see cref="EstructuraNivel"/> si esta encontró algún resultado o null de lo contrario</returns>
		EstructuraNivel BuscarEstructuraPorTipo(int tipo);

		/// <summary>
		/// Busca una estructura de nivel por su tipo y numero de catalogo
		/// </summary>
		/// <param name="tipo">Tipo de la estructura de nivel</param>
		/// <param name="idNumeroCatalogo">Id del numero de catalogo</param>
		/// <returns>Regresa <see cref="EstructuraNivel"/> si esta encontró algún resultado o null de lo contrario</returns>
		EstructuraNivel BuscarEstructuraPorTipo(int tipo, int idNumeroCatalogo);

		/// <summary>
		/// Each of these finders is scoped differently: by company, by company and branch, or with
		/// no scope.
		/// </summary>
		EstructuraNivel BuscarEstructuraCuentaContable(int idEmpresa);
		EstructuraNivel BuscarEstructuraCentroCosto(int idEmpresa);
		/// <summary>
		/// The only finder here that also takes a branch.
		/// </summary>
		EstructuraNivel BuscarEstructuraActivoFijo(int idEmpresa, int idSucursal);
		/// <summary>
		/// Takes no company scope.
		/// </summary>
		EstructuraNivel BuscarEstructuraLineaComision();
		EstructuraNivel BuscarEstructuraCuentaTesoreria(int idEmpresa);
		EstructuraNivel BuscarEstructuraLinea();

		/// <summary>
		/// Obtiene el maximo numeros de niveles para la relacion de cuentas contables con niveles actuales
		/// </summary>
		/// <returns>Obtiene el entero con el numero máximo de niveles</returns>
        int ObtenerMaximoNivelesCuentasContables();
	}
}
