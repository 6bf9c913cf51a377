using System;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The bank interests of the treasury (Tesoreria/Intereses).
    /// </summary>
    public class ServiciosInteresBancario : ServiciosBarraBotones<InteresBancario, int>, IServiciosInteresBancario
    {
        private readonly IInteresBancarioDAO _DAO;

        public ServiciosInteresBancario(IInteresBancarioDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// One above the highest key of the company's branch (1 for its first interest).
        /// </summary>
        public int SiguienteClaveInteresporEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            object maxima = _DAO.FindObjectByQuery("select max(i.Clave) from InteresBancario i where i.Empresa.Id = :idEmpresa and i.Sucursal.Id = :idSucursal",
                new[] { "idEmpresa", "idSucursal" }, idEmpresa, idSucursal);
            return (maxima == null ? 0 : Convert.ToInt32(maxima)) + 1;
        }
    }
}
