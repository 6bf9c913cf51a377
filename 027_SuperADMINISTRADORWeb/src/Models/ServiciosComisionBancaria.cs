using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The bank fees of the treasury (Tesoreria/Comisiones): captured one by one or generated from the lines of a bank
    /// reconciliation.
    /// </summary>
    public class ServiciosComisionBancaria : ServiciosBarraBotones<ComisionBancaria, int>, IServiciosComisionBancaria
    {
        private readonly IComisionBancariaDAO _DAO;
        private SessionManager sm = new SessionManager();

        public ServiciosComisionBancaria(IComisionBancariaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Another fee (not idComision) of the supplier with this invoice, or null: the screen warns of a repeated invoice.
        /// </summary>
        public ComisionBancaria BuscarFacturaProveedorComision(int idProveedor, string facturaProveedor, int idComision)
        {
            IList<ComisionBancaria> r = _DAO.FindByQueryFiltered(
                "from ComisionBancaria c where c.Proveedor.Id = " + idProveedor + " and c.Factura = '" + (facturaProveedor ?? "").Replace("'", "''") + "' and c.Id <> " + idComision, 0, 1);
            return r.Count > 0 ? r[0] : null;
        }

        /// <summary>The fee of the company's branch with that key (a new one, Id 0, when there is none).</summary>
        public ComisionBancaria BuscarComision(int idEmpresa, int idSucursal, int clave)
        {
            return _DAO.FindByProperties(new[] { "Empresa.Id", "Sucursal.Id", "Clave" }, idEmpresa, idSucursal, clave) ?? new ComisionBancaria();
        }

        /// <summary>
        /// One above the highest key of the company's branch (1 for its first fee).
        /// </summary>
        public int SiguienteClaveComisionporEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            object maxima = _DAO.FindObjectByQuery("select max(c.Clave) from ComisionBancaria c where c.Empresa.Id = :idEmpresa and c.Sucursal.Id = :idSucursal",
                new[] { "idEmpresa", "idSucursal" }, idEmpresa, idSucursal);
            return (maxima == null ? 0 : Convert.ToInt32(maxima)) + 1;
        }

        /// <summary>
        /// A fee for each selected charge of the bank statement: its amount is the total, the fee's VAT the line's
        /// IVAComisiones, dated and reconciled as the line, on its bank account and supplier.
        /// </summary>
        public void GenerarComisionBancaria(List<ConciliacionBancaria> lista)
        {
            foreach (ConciliacionBancaria linea in lista)
            {
                if (!linea.Seleccionado)
                {
                    continue;
                }
                decimal total = Math.Abs(linea.Cargo);
                ComisionBancaria comision = new ComisionBancaria
                {
                    Empresa = linea.Empresa,
                    Sucursal = linea.Sucursal,
                    Clave = SiguienteClaveComisionporEmpresaSucursal(linea.Empresa.Id, linea.Sucursal.Id),
                    Nombre = linea.Concepto,
                    Factura = linea.Referencia,
                    CT = linea.Ct,
                    Fecha = linea.Fecha ?? DateTime.Today,
                    FechaConciliado = linea.FechaConciliacion,
                    Proveedor = linea.Proveedor,
                    Iva = linea.IVAComisiones,
                    IvaGrabado = linea.IVAComisiones,
                    Subtotal = total - linea.IVAComisiones,
                    SubtotalGrabado = linea.IVAComisiones != 0 ? total - linea.IVAComisiones : 0,
                    SubtotalExento = linea.IVAComisiones == 0 ? total : 0,
                    Total = total,
                    TipoCambio = 1,
                    InformacionGenerica = new InformacionGenerica
                    {
                        Alta = DateTime.Today,
                        CodigoPersona = new UsuarioDTO { Id = Convert.ToInt32(sm.idUsuario) }
                    }
                };
                Save(comision);
            }
        }

        /// <summary>
        /// Deletes the fees of the bank account dated within the period.
        /// </summary>
        public void EliminarComisionesBancarias(int idCT, string fechaInicio, string fechaFin)
        {
            DateTime desde = Convert.ToDateTime(fechaInicio).Date;
            DateTime hasta = Convert.ToDateTime(fechaFin).Date;
            foreach (ComisionBancaria comision in _DAO.FindByQueryFiltered(
                "from ComisionBancaria c where c.CT.Id = " + idCT + " and c.Fecha >= '" + desde.ToString("yyyy-MM-dd") + "' and c.Fecha < '" + hasta.AddDays(1).ToString("yyyy-MM-dd") + "'", 0, int.MaxValue))
            {
                Delete(comision);
            }
        }
    }
}
