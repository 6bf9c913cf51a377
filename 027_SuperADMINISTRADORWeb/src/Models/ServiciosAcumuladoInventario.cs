using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Keeps per-month debit (Cargo1..12) and credit (Abono1..12) totals. There is one row per
    /// account, article, year, company and branch.
    /// </summary>
    public class ServiciosAcumuladoInventario : ServiciosBarraBotones<AcumuladoInventario, int>,
        IServiciosAcumuladoInventario
    {
        private readonly IAcumuladoInventarioDAO _DAO;
        /// <summary>
        /// The session manager chooses which database the stateless sessions below connect to.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosAcumuladoInventario(IAcumuladoInventarioDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Metodo que obtiene el saldo acumulado de un detalle de movimiento de inventario a partir de los filtros enviados
        /// </summary>
        /// <param name="idCuentaPagar">Id de la cuenta del detalle de movimiento de inventario</param>
        /// <param name="idArticulo">Id de el articulo del detalle de movimiento de invenario</param>
        /// <param name="anio">Año del detalle de movimiento de inventario</param>
        /// <param name="empresa">Id de la empresa de la que se desea obtener el acumulado</param>
        /// <param name="sucursal">Id de la sucursal de la que se desea obtener el acumulado</param>
        /// <returns>El estado de cuenta acumulado del detalle de movimiento de inventario dados los parametros. En caso de no existir se regresa null</returns>
        public AcumuladoInventario ObtenerSaldoAcumuladoPorArticuloInventario(int idCuentaPagar, long idArticulo, int anio, int empresa, int sucursal) 
        { 
            return _DAO.ObtenerSaldoAcumuladoPorArticuloInventario(idCuentaPagar, idArticulo, anio, empresa, sucursal); 
        }

        /// <summary>
        /// Metodo que guarda los saldos acumulados del MOMENTO en que se ejecuta y que
        /// no toma en cuenta los saldos acumulados anteriores de los movimientos
        /// </summary>
        public void GuardaAcumuladoRefacturacionInfoInv()
        {
            // The inventory movement service is fetched from the Spring context by name rather
            // than injected.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosMovimientoInventario _servicios = (IServiciosMovimientoInventario)contexto.GetObject("ServiciosMovimientoInventario");

            IList<MovimientoInventarioDetalle> detallesinv = _servicios.ObtenerMovimientosInventarioDetalleParaRefacturacion();

            // A stateless session sends each Insert and Update straight to the database with no
            // first-level cache. The existence lookups below go through _DAO, not through this
            // session.
            IStatelessSession session = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).SessionFactory.OpenStatelessSession();

            #region QUERY DELETE
            // Wipes every accumulated row for all companies, branches and years before rebuilding
            // them from the detail list. The rebuild starts from zero and never adds onto older
            // totals.
            string hql = "delete from AcumuladoInventario as entidad";
            session.CreateQuery(hql).ExecuteUpdate();
            #endregion
            #region FOR DATATABLE
            foreach (MovimientoInventarioDetalle detalleinv in detallesinv)
            {
                // The lookup runs for each detail. A second detail with the same key finds the row
                // inserted earlier in this loop only if _DAO can see the stateless session's
                // insert. Otherwise a second row would be created for that key.
                AcumuladoInventario acumulado = ObtenerSaldoAcumuladoPorArticuloInventario(detalleinv.CuentaInventario.Id, detalleinv.ArticuloServicio.Id, detalleinv.MovimientoInventario.Anio, detalleinv.MovimientoInventario.Empresa.Id, detalleinv.MovimientoInventario.Sucursal.Id);
                bool EstaGuardadoAcumulado = true;
                if (acumulado == null)
                {
                    acumulado = new AcumuladoInventario();
                    EstaGuardadoAcumulado = false;
                }

                // sumar is true, so amounts are added. Example: two month-3 details marked "C"
                // worth 100 and 50 leave Cargo3 at 150.
                AsignarCargoAbono(detalleinv.MovimientoInventario.Mes, acumulado, detalleinv.CargoAbono, detalleinv.ImporteCargo, detalleinv.ImporteAbono, true);

                if (EstaGuardadoAcumulado)
                {
                    session.Update(acumulado);
                }
                else
                {
                    // A new row gets its key fields only here. The DTOs carry just the Id, which
                    // is enough to write the foreign keys.
                    acumulado.Empresa = new EmpresaDTO();
                    acumulado.Empresa.Id = detalleinv.MovimientoInventario.Empresa.Id;
                    acumulado.Sucursal = new SucursalDTO();
                    acumulado.Sucursal.Id = detalleinv.MovimientoInventario.Sucursal.Id;
                    acumulado.Cuenta = new CuentaInventario();
                    acumulado.Cuenta.Id = detalleinv.CuentaInventario.Id;
                    acumulado.Articulo = new ArticuloDTO();
                    acumulado.Articulo.Id = detalleinv.ArticuloServicio.Id;
                    acumulado.Anio = detalleinv.MovimientoInventario.Anio;
                    session.Insert(acumulado);
                }
            }
            #endregion
            // Closed only on the normal path. An exception in the loop leaves the session open,
            // and the delete above is not undone.
            session.Close();
        }

        /// <summary>
        /// Metodo que asigna el saldo a un detalle de movimiento a partir de  
        /// comparar el mes del acumulado y el del movimiento para poder direccionar
        /// el saldo a las columnas correspondientes en la base de datos
        /// </summary>
        /// <param name="mes">Mes del movimiento del detalle</param>
        /// <param name="acumulado">Informacion a persisitir</param>
        /// <param name="cargoAbono">Tipo de movimiento(abono/cargo)</param>
        /// <param name="importeCargo">Cargo a recibir</param>
        /// <param name="importeAbono">Abono a recibir</param>
        /// <param name="sumar">true-suma el saldo / fale- resta el saldo</param>
        public void AsignarCargoAbono(int mes, AcumuladoInventario acumulado, string cargoAbono, decimal importeCargo, decimal importeAbono, bool sumar)
        {
            // A mes outside 1..12 matches no case, so the record is left unchanged without any
            // error.
            switch (mes)
            {
                case 1:
                    // Only an exact "C" counts as a debit and uses importeCargo. Any other value,
                    // including null or lowercase "c", is treated as a credit and uses
                    // importeAbono.
                    if (cargoAbono == "C")
                    {
                        if (sumar) { acumulado.Cargo1 += Convert.ToDecimal(importeCargo); }
                        else { acumulado.Cargo1 -= Convert.ToDecimal(importeCargo); } 
                    }
                    else { if (sumar) { acumulado.Abono1 += Convert.ToDecimal(importeAbono); } else { acumulado.Abono1 -= Convert.ToDecimal(importeAbono); } }
                    break;
                case 2:
                    if (cargoAbono == "C")
                    {
                        if (sumar) { acumulado.Cargo2 += Convert.ToDecimal(importeCargo); }
                        else { acumulado.Cargo2 -= Convert.ToDecimal(importeCargo); }
                    }
                    else { if (sumar) { acumulado.Abono2 += Convert.ToDecimal(importeAbono); } else { acumulado.Abono2 -= Convert.ToDecimal(importeAbono); } }
                    break;
                case 3:
                    if (cargoAbono == "C")
                    {
                        if (sumar) { acumulado.Cargo3 += Convert.ToDecimal(importeCargo); }
                        else { acumulado.Cargo3 -= Convert.ToDecimal(importeCargo); }
                    }
                    else { if (sumar) { acumulado.Abono3 += Convert.ToDecimal(importeAbono); } else { acumulado.Abono3 -= Convert.ToDecimal(importeAbono); } }
                    break;
                case 4:
                    if (cargoAbono == "C")
                    {
                        if (sumar) { acumulado.Cargo4 += Convert.ToDecimal(importeCargo); }
                        else { acumulado.Cargo4 -= Convert.ToDecimal(importeCargo); }
                    }
                    else { if (sumar) { acumulado.Abono4 += Convert.ToDecimal(importeAbono); } else { acumulado.Abono4 -= Convert.ToDecimal(importeAbono); } }
                    break;
                case 5:
                    if (cargoAbono == "C")
                    {
                        if (sumar) { acumulado.Cargo5 += Convert.ToDecimal(importeCargo); }
                        else { acumulado.Cargo5 -= Convert.ToDecimal(importeCargo); }
                    }
                    else { if (sumar) { acumulado.Abono5 += Convert.ToDecimal(importeAbono); } else { acumulado.Abono5 -= Convert.ToDecimal(importeAbono); } }
                    break;
                case 6:
                    if (cargoAbono == "C")
                    {
                        if (sumar) { acumulado.Cargo6 += Convert.ToDecimal(importeCargo); }
                        else { acumulado.Cargo6 -= Convert.ToDecimal(importeCargo); }
                    }
                    else { if (sumar) { acumulado.Abono6 += Convert.ToDecimal(importeAbono); } else { acumulado.Abono6 -= Convert.ToDecimal(importeAbono); } }
                    break;
                case 7:
                    if (cargoAbono == "C")
                    {
                        if (sumar) { acumulado.Cargo7 += Convert.ToDecimal(importeCargo); }
                        else { acumulado.Cargo7 -= Convert.ToDecimal(importeCargo); }
                    }
                    else { if (sumar) { acumulado.Abono7 += Convert.ToDecimal(importeAbono); } else { acumulado.Abono7 -= Convert.ToDecimal(importeAbono); } }
                    break;
                case 8:
                    if (cargoAbono == "C")
                    {
                        if (sumar) { acumulado.Cargo8 += Convert.ToDecimal(importeCargo); }
                        else { acumulado.Cargo8 -= Convert.ToDecimal(importeCargo); }
                    }
                    else { if (sumar) { acumulado.Abono8 += Convert.ToDecimal(importeAbono); } else { acumulado.Abono8 -= Convert.ToDecimal(importeAbono); } }
                    break;
                case 9:
                    if (cargoAbono == "C")
                    {
                        if (sumar) { acumulado.Cargo9 += Convert.ToDecimal(importeCargo); }
                        else { acumulado.Cargo9 -= Convert.ToDecimal(importeCargo); }
                    }
                    else { if (sumar) { acumulado.Abono9 += Convert.ToDecimal(importeAbono); } else { acumulado.Abono9 -= Convert.ToDecimal(importeAbono); } }
                    break;
                case 10:
                    if (cargoAbono == "C")
                    {
                        if (sumar) { acumulado.Cargo10 += Convert.ToDecimal(importeCargo); }
                        else { acumulado.Cargo10 -= Convert.ToDecimal(importeCargo); }
                    }
                    else { if (sumar) { acumulado.Abono10 += Convert.ToDecimal(importeAbono); } else { acumulado.Abono10 -= Convert.ToDecimal(importeAbono); } }
                    break;
                case 11:
                    if (cargoAbono == "C")
                    {
                        if (sumar) { acumulado.Cargo11 += Convert.ToDecimal(importeCargo); }
                        else { acumulado.Cargo11 -= Convert.ToDecimal(importeCargo); }
                    }
                    else { if (sumar) { acumulado.Abono11 += Convert.ToDecimal(importeAbono); } else { acumulado.Abono11 -= Convert.ToDecimal(importeAbono); } }
                    break;
                case 12:
                    if (cargoAbono == "C")
                    {
                        if (sumar) { acumulado.Cargo12 += Convert.ToDecimal(importeCargo); }
                        else { acumulado.Cargo12 -= Convert.ToDecimal(importeCargo); }
                    }
                    else { if (sumar) { acumulado.Abono12 += Convert.ToDecimal(importeAbono); } else { acumulado.Abono12 -= Convert.ToDecimal(importeAbono); } }
                    break;
            }
        }

        /// <summary>
        /// Metodo que guarda el abono o cargo acumulado del movimiento en la base de datos
        /// </summary>
        /// <param name="movimiento">Movimiento que se estara guardando</param>
        /// <param name="movimientoInventarioAnterior">Detalles del movimiento anterior,en caso de ser una edicion</param>
        public void GuardarAcumulado(MovimientoInventario movimiento, IList<string> movimientoInventarioAnterior)
        {
            // Only an existing movement (Id > 0) has earlier amounts to reverse before the new
            // ones are added.
            if (movimiento.Id > 0)
            {
                IStatelessSession session = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).SessionFactory.OpenStatelessSession();
                IList<string> lstDetallesMovimientoAnterior;

                // An empty earlier-detail list returns from the whole method, so the new details
                // are never accumulated for an edit with no stored previous details. A null list
                // throws here.
                if (movimientoInventarioAnterior.Count > 0) { lstDetallesMovimientoAnterior = movimientoInventarioAnterior; }
                else { return; }

                foreach (string movimientoDetalleString in lstDetallesMovimientoAnterior)
                {
                    // Each entry has the form "article|account|debit|credit|type". Example:
                    // "15|3|100.00|0|C" takes 100 off that month's Cargo. Fewer than five fields
                    // throws IndexOutOfRangeException.
                    string ArticuloId = movimientoDetalleString.Split('|')[0];
                    string CuentaId = movimientoDetalleString.Split('|')[1];
                    string ImporteCargo = movimientoDetalleString.Split('|')[2];
                    string ImporteAbono = movimientoDetalleString.Split('|')[3];
                    string CargoAbono = movimientoDetalleString.Split('|')[4];

                    // Convert.ToInt32 on the article id throws for values above int range, even
                    // though the lookup takes a long.
                    AcumuladoInventario acumulado = ObtenerSaldoAcumuladoPorArticuloInventario(Convert.ToInt32(CuentaId), Convert.ToInt32(ArticuloId), movimiento.Anio, movimiento.Empresa.Id, movimiento.Sucursal.Id);

                    // A missing row is skipped: there is nothing to reverse.
                    if (acumulado != null)
                    {
                        // The current movement's Mes and Anio are used for the reversal. If an
                        // edit changed the month or year, the old amounts come off the new period.
                        AsignarCargoAbono(movimiento.Mes, acumulado, CargoAbono, Convert.ToDecimal(ImporteCargo), Convert.ToDecimal(ImporteAbono), false);
                        session.Update(acumulado);
                    }
                }
                // This session must close before session2 opens. Reversals and additions run in
                // separate sessions without a shared transaction.
                session.Close();
            }

            IStatelessSession session2 = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).SessionFactory.OpenStatelessSession();
            foreach (MovimientoInventarioDetalle md in movimiento.MovimientosDetalle)
            {
                // Unlike the reversal above, year, company and branch here come from each detail's
                // MovimientoInventario, while the month still comes from movimiento.
                AcumuladoInventario acumulado = ObtenerSaldoAcumuladoPorArticuloInventario(md.CuentaInventario.Id, md.ArticuloServicio.Id, md.MovimientoInventario.Anio, md.MovimientoInventario.Empresa.Id, md.MovimientoInventario.Sucursal.Id);
                bool EstaGuardadoAcumulado = true;
                if (acumulado == null)
                {
                    acumulado = new AcumuladoInventario();
                    EstaGuardadoAcumulado = false;
                }

                AsignarCargoAbono(movimiento.Mes, acumulado, md.CargoAbono, md.ImporteCargo, md.ImporteAbono, true);

                if (EstaGuardadoAcumulado)
                {
                    session2.Update(acumulado);
                }
                else
                {
                    acumulado.Empresa = new EmpresaDTO();
                    acumulado.Empresa.Id = movimiento.Empresa.Id;
                    acumulado.Sucursal = new SucursalDTO();
                    acumulado.Sucursal.Id = movimiento.Sucursal.Id;
                    acumulado.Cuenta = new CuentaInventario();
                    acumulado.Cuenta.Id = md.CuentaInventario.Id;
                    acumulado.Articulo = new ArticuloDTO();
                    acumulado.Articulo.Id = md.ArticuloServicio.Id;
                    acumulado.Anio = movimiento.Anio;
                    session2.Insert(acumulado);
                }
            }
            session2.Close();
        }

        /// <summary>
        /// Metodo que guarda un registro en la base de datos
        /// </summary>
        /// <param name="entity">Entidad a persistir</param>
        /// <returns>El registro creado</returns>
        public AcumuladoInventario Save(AcumuladoInventario entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Metodo que obtiene un registro de la base de datos a partir de una llave dada
        /// </summary>
        /// <param name="id">Llave del registro que se desa obtener</param>
        /// <returns>El registro que se desea encontrar. En caso de no existir el registro, se regresa null</returns>
        public AcumuladoInventario FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Metodo que obtiene todos los registro disponibles en la base de datos
        /// </summary>
        /// <returns>Lista de registros</returns>
        public IList<AcumuladoInventario> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Metodo que modifica un registro de la base de datos
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>El registro actualizado</returns>
        public AcumuladoInventario Update(AcumuladoInventario entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Metodo que elimina un registro en la base de datos
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void Delete(AcumuladoInventario entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
