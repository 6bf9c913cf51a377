/*
 * Implements ICodigoPostalDAO with an empty body and adds no members of its own.
 */
using VelleLio.CFD.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using NHibernate;
using NHibernate.Criterion;

namespace VelleLio.Infraestructure.Data
{
    public class CodigoPostalDAO : ICodigoPostalDAO
    {
    }
}
