using System;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The taxes of sales and purchases (VAT, IEPS, withholdings) and the names printed for them.
    /// </summary>
    public class ServiciosImpuestoVentaCompra : ServiciosBarraBotones<ImpuestoVentaCompra, int>, IServiciosImpuestoVentaCompra
    {
        private readonly IImpuestoVentaCompraDAO _DAO;

        public ServiciosImpuestoVentaCompra(IImpuestoVentaCompraDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public bool EsCuota(int idImpuesto)
        {
            ImpuestoVentaCompra impuesto = _DAO.FindById(idImpuesto);
            return impuesto != null && impuesto.EsCuota;
        }

        /// <summary>
        /// The name the invoice prints for the tax: its invoice name, else its name.
        /// </summary>
        public string ObtenerNombreImprimir(int idImpuesto)
        {
            ImpuestoVentaCompra impuesto = _DAO.FindById(idImpuesto);
            if (impuesto == null)
            {
                return string.Empty;
            }
            return string.IsNullOrEmpty(impuesto.NombreFactura) ? impuesto.Nombre : impuesto.NombreFactura;
        }

        public ImpuestoVentaCompra ObtenerImpuestoVentaCompra(int clave, string nombre, string nombreFactura, int tipo, string tasa, string comentarios, int idImpuesto, string fechaBaja)
        {
            // No caller: the catalogue screen saves the taxes through the generic toolbar.
            throw new NotImplementedException();
        }
    }
}
