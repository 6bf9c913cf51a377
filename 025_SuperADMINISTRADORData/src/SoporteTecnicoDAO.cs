/*
 * Gives SoporteTecnico records generic NHibernate data access, keyed by Int64 rather than int.
 */
using System;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class SoporteTecnicoDAO : GenericNHibernateDAO<SuperADMINISTRADOR.Core.SoporteTecnico, Int64>, ISoporteTecnicoDAO
    {
        public SoporteTecnicoDAO(string sf)
            : base(sf) { }
    }
}
