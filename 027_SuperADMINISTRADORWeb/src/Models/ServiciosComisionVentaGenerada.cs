/*
 * Turns sale commission lines into saved ComisionVentaGenerada records and automatic payable (CXP)
 * credit lines. GenerarComisiones groups its input by company, branch, user and sale, summing
 * commission and amount paid, and saves each group with a fresh Clave. It then adds one detail per
 * group to a CXP movement keyed by company, branch, configured policy type and current month and
 * year. Each such movement is fetched once, renumbered, and either given a new folio and saved or
 * updated. CancelarComision finds the commission for a sale and has the DAO cancel its CXP detail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;using VelleLio.Base.View;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosComisionVentaGenerada : ServiciosBarraBotones<ComisionVentaGenerada, int>, IServiciosComisionVentaGenerada
    {        
		#region Constructor

        /// <summary>
        /// The DAO is kept typed as IComisionVentaGeneradaDAO for ClaveSiguiente,
        /// ObtenerComisionPorVenta and CancelarMovimientoCXPDetalleComision.
        /// </summary>
        private readonly IComisionVentaGeneradaDAO _DAO;
        /// <summary>
        /// Supplies idUsuario, which is stamped on every generated CXP detail.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosComisionVentaGenerada(IComisionVentaGeneradaDAO dao)
            : base(dao)
		{
            _DAO = dao;
		}

        #endregion
        #region IComisionVentaGenerada Members
        public void GenerarComisiones(List<ComisionVenta> ListaComisiones)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosComisionVentaGeneradaConfiguracion _configuracion = (IServiciosComisionVentaGeneradaConfiguracion)contexto.GetObject("ServiciosComisionVentaGeneradaConfiguracion");
            IServiciosMovimientoCXP _ServiciosMovimientoCXP = (IServiciosMovimientoCXP)contexto.GetObject("ServiciosMovimientoCXP");
            IServiciosUsuario _ServiciosUsuario = (IServiciosUsuario)contexto.GetObject("ServiciosUsuario");

            // One configuration supplies the payable account, concept and policy type for every
            // record produced in this run.
            ComisionVentaGeneradaConfiguracion configuracion = _configuracion.ObtenerConfiguracion();
            List<ComisionVentaGenerada> comisionVentaGeneradaList = new List<ComisionVentaGenerada>();
            // Today's date at midnight serves as record date, movement month/year key and due
            // date.
            DateTime _fechaMovimiento = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            // All users are loaded once so each seller's Proveedor can be looked up in memory.
            var usuarios = _ServiciosUsuario.FindAll();
            foreach (var _comisionVenta in ListaComisiones)
            {
                ComisionVentaGenerada _cvg = new ComisionVentaGenerada();
                // The grouping key is company, branch, user and sale; the first line for a key
                // builds a new record and later lines reuse it. Example: two lines for sale 10 by
                // user 3 with commissions 5 and 7 end as one record whose Comision is 12.
                if (comisionVentaGeneradaList.ToList<ComisionVentaGenerada>().Where(f => f.Empresa.Id == _comisionVenta.EmpresaId && f.Sucursal.Id == _comisionVenta.SucursalId && f.IdUsuario == _comisionVenta.UsuarioId && f.IdVenta == _comisionVenta.IdVenta).ToList().Count == 0)
                {
                    _cvg.Empresa = new EmpresaDTO { Id = _comisionVenta.EmpresaId };
                    _cvg.Sucursal = new SucursalDTO { Id = _comisionVenta.SucursalId };
                    _cvg.IdUsuario = _comisionVenta.UsuarioId;
                    // Takes the first user whose Id matches; with no match, indexing [0] throws
                    // ArgumentOutOfRangeException.
                    _cvg.IdProveedor = usuarios.Where(f => f.Id == _comisionVenta.UsuarioId).ToList()[0].Proveedor.Id;
                    _cvg.IdVenta = _comisionVenta.IdVenta;
                    _cvg.IdCuentaPorPagar = configuracion.CuentaCXP.Id;
                    _cvg.Serie = _comisionVenta.Serie;
                    _cvg.Folio = _comisionVenta.Folio;
                    _cvg.Fecha = _fechaMovimiento;
                }
                else
                {
                    _cvg = comisionVentaGeneradaList.ToList<ComisionVentaGenerada>().Where(f => f.Empresa.Id == _comisionVenta.EmpresaId && f.Sucursal.Id == _comisionVenta.SucursalId && f.IdUsuario == _comisionVenta.UsuarioId && f.IdVenta == _comisionVenta.IdVenta).ToList()[0];
                }
                // Amounts accumulate onto the record, so a reused group sums every line sharing
                // its key.
                _cvg.Comision = _cvg.Comision + _comisionVenta.Comision;
                _cvg.ComisionPagada = _cvg.ComisionPagada + _comisionVenta.ImportePagar;
                // Remove followed by Add moves the record to the end without changing the number
                // of groups.
                if (comisionVentaGeneradaList.Contains(_cvg))
                    comisionVentaGeneradaList.Remove(_cvg);
                comisionVentaGeneradaList.Add(_cvg);
            }

            List<MovimientoCXP> movimientoCXPList = new List<MovimientoCXP>();
            foreach (ComisionVentaGenerada _cvg in comisionVentaGeneradaList)
            {
                // Save assigns the next Clave for the record's company and branch before
                // persisting.
                ComisionVentaGenerada _cvgResult = Save(_cvg);

                MovimientoCXP movimientoCXP = null;
                // The movement service is queried only for the first group with a given company,
                // branch, policy type, month and year; later groups with that key append to the
                // same in-memory movement.
                if (movimientoCXPList.ToList<MovimientoCXP>().Where(f => f.Empresa.Id == _cvgResult.Empresa.Id && f.Sucursal.Id == _cvgResult.Sucursal.Id && f.TipoPoliza.Id == configuracion.TipoPoliza.Id && f.Mes == _fechaMovimiento.Month && f.Anio == _fechaMovimiento.Year).ToList().Count == 0)
                {
                    movimientoCXP = _ServiciosMovimientoCXP.ObtenerMovimientoCXP(_cvgResult.Empresa.Id, _cvgResult.Sucursal.Id, configuracion.TipoPoliza.Id, _fechaMovimiento);
                }
                else
                {
                    movimientoCXP = movimientoCXPList.ToList<MovimientoCXP>().Where(f => f.Empresa.Id == _cvgResult.Empresa.Id && f.Sucursal.Id == _cvgResult.Sucursal.Id && f.TipoPoliza.Id == configuracion.TipoPoliza.Id && f.Mes == _fechaMovimiento.Month && f.Anio == _fechaMovimiento.Year).ToList()[0];
                }

                IList<MovimientoCXPDetalle> movimientoCXPDetalleList = movimientoCXP.MovimientosCXPDetalles;
                MovimientoCXPDetalle movimientoCXPDetalle = new MovimientoCXPDetalle();
                // "A" marks the line as a credit; Importe, ImporteAbono and ImportePagar all carry
                // the group's summed ComisionPagada.
                movimientoCXPDetalle.CargoAbono = "A";
                movimientoCXPDetalle.CXP = new CuentaDeCuentaPorPagar { Id = configuracion.CuentaCXP.Id };
                movimientoCXPDetalle.ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar { Id = configuracion.ConceptoCXP.Id };
                movimientoCXPDetalle.DocuSerie = _cvgResult.Serie;
                movimientoCXPDetalle.DocuNumero =_cvgResult.Folio;
                movimientoCXPDetalle.IdEmpresa = _cvgResult.Empresa.Id;
                movimientoCXPDetalle.IdSucursal = _cvgResult.Sucursal.Id;
                movimientoCXPDetalle.Importe = _cvgResult.ComisionPagada;
                movimientoCXPDetalle.ImporteAbono = _cvgResult.ComisionPagada;
                movimientoCXPDetalle.ImportePagar = _cvgResult.ComisionPagada;
                movimientoCXPDetalle.FacturaProveedor = _cvgResult.Folio.ToString();
                movimientoCXPDetalle.MovimientoAutomatico = true;
                movimientoCXPDetalle.MovimientoCXP = movimientoCXP;
                movimientoCXPDetalle.FechaVencimiento = _fechaMovimiento;
                movimientoCXPDetalle.Proveedor = new ProveedorDTO { Id = _cvgResult.IdProveedor };
                movimientoCXPDetalle.Usuario = new UsuarioDTO { Id = Convert.ToInt32(sm.idUsuario) } ;
                movimientoCXPDetalle.IdComisionVentaGenerada = _cvg.Id;
                // This order is provisional and is rewritten in the renumbering loop below.
                movimientoCXPDetalle.Orden = movimientoCXP.MovimientosCXPDetalles.Count + 1;
                movimientoCXPDetalleList.Add(movimientoCXPDetalle);
                if (movimientoCXPList.Contains(movimientoCXP))
                    movimientoCXPList.Remove(movimientoCXP);
                movimientoCXPList.Add(movimientoCXP);
            }
            foreach (MovimientoCXP movimientoCXP in movimientoCXPList)
            {
                // Renumbers every detail of the movement from 1 upward and resets its
                // back-reference, so existing and appended lines form one sequence. Example: 3
                // stored lines plus 2 new ones become 1 to 5.
                int orden = 1;
                foreach (MovimientoCXPDetalle movimientoCXPDetalle in movimientoCXP.MovimientosCXPDetalles)
                {
                    movimientoCXPDetalle.Orden = orden;
                    movimientoCXPDetalle.MovimientoCXP = movimientoCXP;
                    orden += 1;
                }
                // An Id of 0 means the movement is not stored yet, so it gets a new folio for its
                // policy type, company, branch and date before Save; otherwise it is updated.
                if (movimientoCXP.Id == 0)
                {
                    movimientoCXP.Clave = _ServiciosMovimientoCXP.ObtenerNuevoFolioTipoPoliza(movimientoCXP.TipoPoliza.Id, 0, movimientoCXP.Empresa.Id, movimientoCXP.Sucursal.Id, movimientoCXP.Fecha);
                    _ServiciosMovimientoCXP.Save(movimientoCXP);
                }
                else
                    _ServiciosMovimientoCXP.Update(movimientoCXP);
            }
        }

        /// <summary>
        /// When the DAO finds no commission for the sale, nothing changes; otherwise the DAO
        /// cancels the related CXP detail using the given date.
        /// </summary>
        public void CancelarComision(long idVenta, DateTime fechaCancelacion)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosComisionVentaGeneradaConfiguracion _configuracion = (IServiciosComisionVentaGeneradaConfiguracion)contexto.GetObject("ServiciosComisionVentaGeneradaConfiguracion");
            ComisionVentaGenerada comisionVentaGenerada = _DAO.ObtenerComisionPorVenta(idVenta);            
            if (comisionVentaGenerada != null)
            {
                _DAO.CancelarMovimientoCXPDetalleComision(comisionVentaGenerada.Id, fechaCancelacion);
            }
        }    
		#endregion
		#region IGenericServices<ComisionVentaGenerada, System.Int32> Members

        public ComisionVentaGenerada Save(ComisionVentaGenerada entity)
        {
            return SaveSL(entity);
        }

        public ComisionVentaGenerada SaveSL(ComisionVentaGenerada entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa _ServiciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            // Clave is always overwritten with the DAO's next number for the record's company and
            // branch just before saving.
            entity.Clave = _DAO.ClaveSiguiente(entity.Empresa.Id, entity.Sucursal.Id);
            return _DAO.Save(entity);
        }

        public ComisionVentaGenerada FindById(Int32 id)
        {
            return FindByIdSL(id);
        }

        public ComisionVentaGenerada FindByIdSL(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<ComisionVentaGenerada> FindAll()
        {
            return FindAllSL();
        }

        public IList<ComisionVentaGenerada> FindAllSL()
        {
            return _DAO.FindAll();
        }
        public ComisionVentaGenerada Update(ComisionVentaGenerada entity)
        {
            return UpdateSL(entity);
        }

        public ComisionVentaGenerada UpdateSL(ComisionVentaGenerada entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa _ServiciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            // Updates go straight to the DAO, with no new Clave.
            return _DAO.Update(entity);
        }

        public void Delete(ComisionVentaGenerada entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(ComisionVentaGenerada entity)
        {
            _DAO.MakeTransient(entity);
        }
		#endregion
    }
}
