using System.Linq.Expressions;
using PrineVia.Contabilidad;
using PrineVia.Contabilidad.Core;
using PrineVia.Contabilidad.Core.DataInterfaces;
using PrineVia.Contabilidad.Core.CustomExceptions;
using System.Data.SqlClient;
using System.Data.Common;

namespace PrineVia.Contabilidad.Data
{
    /// <summary>
    /// Declares the IBalanzaDAO type and adds no members here.
    /// </summary>
    public class BalanzaDAO : IBalanzaDAO
    {

    }
}
