/*
 * Service contract for c_ClaveProdServ records keyed by int, adding lookup by string key and a
 * bool check.
 */
namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosc_ClaveProdServ : VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<c_ClaveProdServ, int>
    {
        #region Métodos Personalizados
        
        c_ClaveProdServ BuscarPorClave(string clave);

        /// <summary>
        /// Same name and bool result as the postal-code service check, but this one takes a
        /// product-service key.
        /// </summary>
        bool AplicaEstimuloFronterizo(string clave);

        #endregion
    }
}
