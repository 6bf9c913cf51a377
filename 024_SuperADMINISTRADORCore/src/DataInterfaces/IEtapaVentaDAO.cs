/*
 * Declares data access for EtapaVenta, adding a deletion of an etapa's requisites by its int id.
 */
namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    #region

    using VelleLio.Infraestructure.Core.DataInterfaces;

    #endregion

    public interface IEtapaVentaDAO : IGenericDAO<EtapaVenta, int>
    {
        void EliminarRequisitosEtapaVenta(int idEtapa);
    }
}
