using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Log of the changes to the sales configuration (before / after), kept per company and branch.
    /// </summary>
    public class ServiciosBitacoraConfiguracionVenta : ServiciosBarraBotones<BitacoraConfiguracionVenta, int>, IServiciosBitacoraConfiguracionVenta
    {
        private readonly IBitacoraConfiguracionVentaDAO _DAO;

        public ServiciosBitacoraConfiguracionVenta(IBitacoraConfiguracionVentaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// The changes of the company's branch.
        /// </summary>
        public IList<BitacoraConfiguracionVenta> FindAll(int idEmp, int idSuc)
        {
            return _DAO.FindAllByProperties(new[] { "IdEmpresa", "IdSucursal" }, idEmp, idSuc);
        }
    }
}
