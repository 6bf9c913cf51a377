/*
 * Declares BalanzaDAO as an implementation of IBalanzaDAO with an empty body, so the class adds no
 * state or behavior of its own.
 */
using System.Linq.Expressions;
using SuperADMINISTRADOR.Contabilidad;
using SuperADMINISTRADOR.Contabilidad.Core;
using SuperADMINISTRADOR.Contabilidad.Core.DataInterfaces;
using System.Data.SqlClient;
using System.Data.Common;

namespace SuperADMINISTRADOR.Contabilidad.Data
{
    public class BalanzaDAO : IBalanzaDAO
    {

    }
}
