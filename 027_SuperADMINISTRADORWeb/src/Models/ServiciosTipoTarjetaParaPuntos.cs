using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The kinds of loyalty cards (points per purchase, validity) of the CRM.
    /// </summary>
    public class ServiciosTipoTarjetaParaPuntos : ServiciosBarraBotones<TipoTarjetaParaPuntos, int>, IServiciosTipoTarjetaParaPuntos
    {
        private readonly ITipoTarjetaParaPuntosDAO _DAO;

        public ServiciosTipoTarjetaParaPuntos(ITipoTarjetaParaPuntosDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// The kind of card with this key, or null (also when the key is not a number).
        /// </summary>
        public TipoTarjetaParaPuntos BuscarTipoTarjetaParaPuntos(string clave)
        {
            int numero;
            return int.TryParse(clave, out numero) ? _DAO.FindByProperties(new[] { "Clave" }, numero) : null;
        }
    }
}
