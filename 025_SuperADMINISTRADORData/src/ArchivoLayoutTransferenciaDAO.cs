/*
 * Data access for ArchivoLayoutTransferencia entities with int keys; all behavior comes from the
 * generic NHibernate base, which receives the constructor's string.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ArchivoLayoutTransferenciaDAO : GenericNHibernateDAO<ArchivoLayoutTransferencia, int>, IArchivoLayoutTransferenciaDAO
    {
        public ArchivoLayoutTransferenciaDAO(string sf) : base(sf) { }
    }
}
