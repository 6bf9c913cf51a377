/*
 * Maintains yearly accounts-receivable accumulators. Each AcumuladoCXC row is keyed by company,
 * branch, client, receivable account and year, and holds twelve monthly charge (Cargo) and credit
 * (Abono) totals. GuardarAcumulado first subtracts the amounts an edited movement had before, then
 * adds each detail line of the movement, creating a row when the lookup returns none.
 * GuardaAcumuladoRefacturacionInfo instead deletes every accumulator row and rebuilds them from
 * the movements returned for re-invoicing, writing through a stateless session. Both paths do the
 * monthly arithmetic in AsignarCargoAbono and read the database name from the web session key
 * "currentDataBase", so they need a live HTTP session.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Security;
using System.Transactions;
using System.Data.SqlClient;
using NHibernate.Transform;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Keeps the DAO as its IAcumuladoCXCDAO type, alongside the copy given to the base class, so
    /// the accumulator-specific queries can be called on it.
    /// </summary>
    public class ServiciosAcumuladoCXC : ServiciosBarraBotones<AcumuladoCXC, int>, IServiciosAcumuladoCXC
    {
        private readonly IAcumuladoCXCDAO _DAO;
        public ServiciosAcumuladoCXC(IAcumuladoCXCDAO dao) : base(dao)
        {
            this._DAO = dao;
        }

        /// <summary>
        /// Returns the accumulator row for the given client, receivable account, year, company and
        /// branch. The callers in this class treat null as "no row yet" and create one.
        /// </summary>
        public AcumuladoCXC ObtenerSaldoAcumuladoPorClienteCXC(int idCliente, int idCuentaCobrar, int anio, int empresa, int sucursal)
        {
            return this._DAO.ObtenerSaldoAcumuladoPorClienteCXC(idCliente, idCuentaCobrar, anio, empresa, sucursal);
        }

        /// <summary>
        /// movimientoCXCAnterior carries the movement's previous detail lines as pipe-separated
        /// strings. They are read only when movimiento.Id is above zero, meaning an existing
        /// movement is being edited. Their amounts are subtracted before the current details are
        /// added, so an edit replaces the old amounts instead of adding to them.
        /// </summary>
        public void GuardarAcumulado(MovimientoCXC movimiento, IList<string> movimientoCXCAnterior)
        {
            // Session["currentDataBase"] must be set; if the key is missing, ToString on the null
            // value throws NullReferenceException before any accumulator is touched.
            SqlTransaction tr = (SqlTransaction)NHibernateHelper.Instance.GetCurrentTransaction(System.Web.HttpContext.Current.Session["currentDataBase"].ToString());
            //Si es MODIFICACION actualiza los acumulados anteriores
            if (movimiento.Id > 0)
            {
                // An edit that comes with an empty previous-values list throws a plain Exception,
                // so none of that movement's details are added.
                if (movimientoCXCAnterior.Count > 0)
                {

                    /*EL JSON ASI SE INTEGRA
                      *lista.add( 
                                        '[1]idCliente|' +
                                        '[1]idCuenta|' +
                                        '[1]Cargo|' +
                                        '[1]Abono|' +
                                        '[1]CargoAbono|' +
                                        '[1]Anio'
                                        );                                         
                     */
                    foreach (string movimientoActual in movimientoCXCAnterior)
                    {
                        // Each entry needs at least six pipe-separated fields in the order
                        // idCliente|idCuenta|Cargo|Abono|CargoAbono|Anio. Fewer fields throw
                        // IndexOutOfRangeException, and non-numeric ids, amounts or year throw
                        // FormatException from Convert. For example, an entry starting
                        // "5|2|100|0|C|" targets client 5 and account 2 and backs out a charge of
                        // 100.
                        string idCliente = movimientoActual.ToString().Split('|')[0];
                        string idCuenta = movimientoActual.ToString().Split('|')[1];
                        string cargo = movimientoActual.ToString().Split('|')[2];
                        string abono = movimientoActual.ToString().Split('|')[3];
                        string cargoAbono = movimientoActual.ToString().Split('|')[4];
                        string anio = movimientoActual.ToString().Split('|')[5];

                        // The year comes from the stored string, but company and branch come from
                        // the current movement, so the old amounts are taken off the row for the
                        // movement's present company and branch.
                        AcumuladoCXC acumulado = this.ObtenerSaldoAcumuladoPorClienteCXC(Convert.ToInt32(idCliente), Convert.ToInt32(idCuenta), Convert.ToInt32(anio), movimiento.Empresa.Id, movimiento.Sucursal.Id);
                        // A previous line whose accumulator row is not found is skipped; nothing
                        // is created for it.
                        if (acumulado != null)
                        {
                            // The month used is the current movement's Mes, not a month from the
                            // string, and sumar=false subtracts. For example, with CargoAbono "C",
                            // Cargo 100, Mes 4 and Cargo4 at 350, Cargo4 becomes 250.
                            this.AsignarCargoAbono(movimiento.Mes, acumulado, cargoAbono, Convert.ToDecimal(cargo), Convert.ToDecimal(abono), false);
                            this.Update(acumulado);
                        }
                    }
                }
                else
                {
                    throw new Exception();
                }
            }

            NHibernate.IStatelessSession session = NHibernateHelper.Instance.GetSessionFrom(System.Web.HttpContext.Current.Session["currentDataBase"].ToString()).SessionFactory.OpenStatelessSession();
            //Guarda el nuevo acumulado
                foreach (MovimientoCXCDetalle detalle in movimiento.MovimientosCXCDetalles)
                {

                    // Each detail line is matched to a row by its own client and account and by
                    // the movement's year, company and branch.
                    AcumuladoCXC acumulado = this.ObtenerSaldoAcumuladoPorClienteCXC(detalle.Cliente.Id, detalle.CXC.Id, movimiento.Anio, movimiento.Empresa.Id, movimiento.Sucursal.Id);
                    bool existeAcumulado = true;
                    if (acumulado == null)
                    {
                        acumulado = new AcumuladoCXC();
                        existeAcumulado = false;
                    }
                    // sumar=true adds the detail into the month given by movimiento.Mes. Only one
                    // of ImporteCargo or ImporteAbono is used, picked by the detail's CargoAbono.
                    this.AsignarCargoAbono(movimiento.Mes, acumulado, detalle.CargoAbono, detalle.ImporteCargo, detalle.ImporteAbono, true);

                    if (existeAcumulado)
                    {
                        // Update and Save both check edit permission on the session company and
                        // throw VelleLioException when it is denied.
                        this.Update(acumulado);
                    }
                    else
                    {
                        // A new row takes its keys from the movement and the detail. Each related
                        // object is a fresh instance holding only an Id.
                        acumulado.Empresa = new EmpresaDTO();
                        acumulado.Empresa.Id = movimiento.Empresa.Id;
                        acumulado.Sucursal = new SucursalDTO();
                        acumulado.Sucursal.Id = movimiento.Sucursal.Id;
                        acumulado.Cuenta = new CuentaDeCuentaPorCobrar();
                        acumulado.Cuenta.Id = detalle.CXC.Id;
                        acumulado.Cliente = new ClienteDTO();
                        acumulado.Cliente.Id = detalle.Cliente.Id;
                        acumulado.Anio = movimiento.Anio;
                        // Save runs its permission check per row, so a denial can be thrown after
                        // earlier rows in this loop were already passed to Update or Save.
                        this.Save(acumulado);
                    }
                }
            session.Close();
        }

        /// <summary>
        /// Adds to or subtracts from one monthly total of acumulado, in place. mes selects which of
        /// the twelve Cargo/Abono pairs changes. cargoAbono equal to "C" selects the charge and
        /// uses importeCargo; any other value, including null, selects the credit and uses
        /// importeAbono. sumar true adds, false subtracts. A mes outside 1 to 12 matches no case
        /// and leaves the object unchanged. For example, mes 3, "A", importeAbono 40 and sumar
        /// true, with Abono3 at 10, gives Abono3 = 50.
        /// </summary>
        public void AsignarCargoAbono(int mes, AcumuladoCXC acumulado, string cargoAbono, decimal importeCargo, decimal importeAbono, bool sumar)
        {
            // Every case repeats the same pattern for its own month, so a change to the rule has
            // to be made in all twelve cases.
            switch (mes)
            {
                case 1:
                    // The comparison is case-sensitive, so "c" goes to the credit branch.
                    if (cargoAbono == "C")
                    {
                        if (sumar)
                        {
                            acumulado.Cargo1 = acumulado.Cargo1 + Convert.ToDecimal(importeCargo);
                        }
                        else
                        {
                            acumulado.Cargo1 = acumulado.Cargo1 - Convert.ToDecimal(importeCargo);
                        }
                    }
                    else
                    {
                        if (sumar)
                        {
                            acumulado.Abono1 = acumulado.Abono1 + Convert.ToDecimal(importeAbono);
                        }
                        else
                        {
                            acumulado.Abono1 = acumulado.Abono1 - Convert.ToDecimal(importeAbono);
                        }
                    }
                    break;
                case 2:
                    if (cargoAbono == "C")
                    {
                        if (sumar)
                        {
                            acumulado.Cargo2 = acumulado.Cargo2 + Convert.ToDecimal(importeCargo);
                        }
                        else
                        {
                            acumulado.Cargo2 = acumulado.Cargo2 - Convert.ToDecimal(importeCargo);
                        }
                    }
                    else
                    {
                        if (sumar)
                        {
                            acumulado.Abono2 = acumulado.Abono2 + Convert.ToDecimal(importeAbono);
                        }
                        else
                        {
                            acumulado.Abono2 = acumulado.Abono2 - Convert.ToDecimal(importeAbono);
                        }
                    }
                    break;
                case 3:
                    if (cargoAbono == "C")
                    {
                        if (sumar)
                        {
                            acumulado.Cargo3 = acumulado.Cargo3 + Convert.ToDecimal(importeCargo);
                        }
                        else
                        {
                            acumulado.Cargo3 = acumulado.Cargo3 - Convert.ToDecimal(importeCargo);
                        }
                    }
                    else
                    {
                        if (sumar)
                        {
                            acumulado.Abono3 = acumulado.Abono3 + Convert.ToDecimal(importeAbono);
                        }
                        else
                        {
                            acumulado.Abono3 = acumulado.Abono3 - Convert.ToDecimal(importeAbono);
                        }
                    }
                    break;
                case 4:
                    if (cargoAbono == "C")
                    {
                        if (sumar)
                        {
                            acumulado.Cargo4 = acumulado.Cargo4 + Convert.ToDecimal(importeCargo);
                        }
                        else
                        {
                            acumulado.Cargo4 = acumulado.Cargo4 - Convert.ToDecimal(importeCargo);
                        }
                    }
                    else
                    {
                        if (sumar)
                        {
                            acumulado.Abono4 = acumulado.Abono4 + Convert.ToDecimal(importeAbono);
                        }
                        else
                        {
                            acumulado.Abono4 = acumulado.Abono4 - Convert.ToDecimal(importeAbono);
                        }
                    }
                    break;
                case 5:
                    if (cargoAbono == "C")
                    {
                        if (sumar)
                        {
                            acumulado.Cargo5 = acumulado.Cargo5 + Convert.ToDecimal(importeCargo);
                        }
                        else
                        {
                            acumulado.Cargo5 = acumulado.Cargo5 - Convert.ToDecimal(importeCargo);
                        }
                    }
                    else
                    {
                        if (sumar)
                        {
                            acumulado.Abono5 = acumulado.Abono5 + Convert.ToDecimal(importeAbono);
                        }
                        else
                        {
                            acumulado.Abono5 = acumulado.Abono5 - Convert.ToDecimal(importeAbono);
                        }
                    }
                    break;
                case 6:
                    if (cargoAbono == "C")
                    {
                        if (sumar)
                        {
                            acumulado.Cargo6 = acumulado.Cargo6 + Convert.ToDecimal(importeCargo);
                        }
                        else
                        {
                            acumulado.Cargo6 = acumulado.Cargo6 - Convert.ToDecimal(importeCargo);
                        }
                    }
                    else
                    {
                        if (sumar)
                        {
                            acumulado.Abono6 = acumulado.Abono6 + Convert.ToDecimal(importeAbono);
                        }
                        else
                        {
                            acumulado.Abono6 = acumulado.Abono6 - Convert.ToDecimal(importeAbono);
                        }
                    }
                    break;
                case 7:
                    if (cargoAbono == "C")
                    {
                        if (sumar)
                        {
                            acumulado.Cargo7 = acumulado.Cargo7 + Convert.ToDecimal(importeCargo);
                        }
                        else
                        {
                            acumulado.Cargo7 = acumulado.Cargo7 - Convert.ToDecimal(importeCargo);
                        }
                    }
                    else
                    {
                        if (sumar)
                        {
                            acumulado.Abono7 = acumulado.Abono7 + Convert.ToDecimal(importeAbono);
                        }
                        else
                        {
                            acumulado.Abono7 = acumulado.Abono7 - Convert.ToDecimal(importeAbono);
                        }
                    }
                    break;
                case 8:
                    if (cargoAbono == "C")
                    {
                        if (sumar)
                        {
                            acumulado.Cargo8 = acumulado.Cargo8 + Convert.ToDecimal(importeCargo);
                        }
                        else
                        {
                            acumulado.Cargo8 = acumulado.Cargo8 - Convert.ToDecimal(importeCargo);
                        }
                    }
                    else
                    {
                        if (sumar)
                        {
                            acumulado.Abono8 = acumulado.Abono8 + Convert.ToDecimal(importeAbono);
                        }
                        else
                        {
                            acumulado.Abono8 = acumulado.Abono8 - Convert.ToDecimal(importeAbono);
                        }
                    }
                    break;
                case 9:
                    if (cargoAbono == "C")
                    {
                        if (sumar)
                        {
                            acumulado.Cargo9 = acumulado.Cargo9 + Convert.ToDecimal(importeCargo);
                        }
                        else
                        {
                            acumulado.Cargo9 = acumulado.Cargo9 - Convert.ToDecimal(importeCargo);
                        }
                    }
                    else
                    {
                        if (sumar)
                        {
                            acumulado.Abono9 = acumulado.Abono9 + Convert.ToDecimal(importeAbono);
                        }
                        else
                        {
                            acumulado.Abono9 = acumulado.Abono9 - Convert.ToDecimal(importeAbono);
                        }
                    }
                    break;
                case 10:
                    if (cargoAbono == "C")
                    {
                        if (sumar)
                        {
                            acumulado.Cargo10 = acumulado.Cargo10 + Convert.ToDecimal(importeCargo);
                        }
                        else
                        {
                            acumulado.Cargo10 = acumulado.Cargo10 - Convert.ToDecimal(importeCargo);
                        }
                    }
                    else
                    {
                        if (sumar)
                        {
                            acumulado.Abono10 = acumulado.Abono10 + Convert.ToDecimal(importeAbono);
                        }
                        else
                        {
                            acumulado.Abono10 = acumulado.Abono10 - Convert.ToDecimal(importeAbono);
                        }
                    }
                    break;
                case 11:
                    if (cargoAbono == "C")
                    {
                        if (sumar)
                        {
                            acumulado.Cargo11 = acumulado.Cargo11 + Convert.ToDecimal(importeCargo);
                        }
                        else
                        {
                            acumulado.Cargo11 = acumulado.Cargo11 - Convert.ToDecimal(importeCargo);
                        }
                    }
                    else
                    {
                        if (sumar)
                        {
                            acumulado.Abono11 = acumulado.Abono11 + Convert.ToDecimal(importeAbono);
                        }
                        else
                        {
                            acumulado.Abono11 = acumulado.Abono11 - Convert.ToDecimal(importeAbono);
                        }
                    }
                    break;
                case 12:
                    if (cargoAbono == "C")
                    {
                        if (sumar)
                        {
                            acumulado.Cargo12 = acumulado.Cargo12 + Convert.ToDecimal(importeCargo);
                        }
                        else
                        {
                            acumulado.Cargo12 = acumulado.Cargo12 - Convert.ToDecimal(importeCargo);
                        }
                    }
                    else
                    {
                        if (sumar)
                        {
                            acumulado.Abono12 = acumulado.Abono12 + Convert.ToDecimal(importeAbono);
                        }
                        else
                        {
                            acumulado.Abono12 = acumulado.Abono12 - Convert.ToDecimal(importeAbono);
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Rebuilds the whole accumulator table from the movements returned by
        /// ObtenerMovimientosCXCParaRefacturacion. It writes with session.Update and session.Insert
        /// on a stateless session, so the company permission check in this class's Save and Update
        /// is not applied.
        /// </summary>
        public void GuardaAcumuladoRefacturacionInfo()
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            //Obtiene los movimientos de CXC para refacturacion
            IServiciosMovimientoCXC serviciosMovimientoCXC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
            IList<MovimientoCXCDetalleDTO> listaCargos = serviciosMovimientoCXC.ObtenerMovimientosCXCParaRefacturacion();

            NHibernate.IStatelessSession session = NHibernateHelper.Instance.GetSessionFrom(System.Web.HttpContext.Current.Session["currentDataBase"].ToString()).SessionFactory.OpenStatelessSession();
            //Borra los datos de la tabla acumulado
            string queryString = "delete from AcumuladoCXC as entidad";
            // The HQL delete removes every AcumuladoCXC row, with no company, branch or year
            // filter, so afterwards only the rows rebuilt by the loop below exist.
            session.CreateQuery(queryString).ExecuteUpdate();
            //Guarda los datos en la tabla acumulado
            foreach (MovimientoCXCDetalleDTO movimientoCXCDetalleDTO in listaCargos)
            {

                // Here company and branch are plain ids on the DTO's MovimientoCXC, where
                // GuardarAcumulado reads them from Empresa.Id and Sucursal.Id.
                AcumuladoCXC acumulado = this.ObtenerSaldoAcumuladoPorClienteCXC(movimientoCXCDetalleDTO.ClienteDTO.Id, movimientoCXCDetalleDTO.CuentaPorCobrar.Id, movimientoCXCDetalleDTO.MovimientoCXC.Anio, movimientoCXCDetalleDTO.MovimientoCXC.Empresa, movimientoCXCDetalleDTO.MovimientoCXC.Sucursal);
                bool existeAcumulado = true;
                if (acumulado == null)
                {
                    acumulado = new AcumuladoCXC();
                    existeAcumulado = false;
                }
                // Every detail is added with sumar true and nothing is subtracted, so each monthly
                // total is built only from the listed details.
                this.AsignarCargoAbono(movimientoCXCDetalleDTO.MovimientoCXC.Mes, acumulado, movimientoCXCDetalleDTO.CargoAbono, movimientoCXCDetalleDTO.ImporteCargo, movimientoCXCDetalleDTO.ImporteAbono, true);

                if (existeAcumulado)
                {
                    session.Update(acumulado);
                }
                else
                {
                    acumulado.Empresa = new EmpresaDTO();
                    acumulado.Empresa.Id = movimientoCXCDetalleDTO.MovimientoCXC.Empresa;
                    acumulado.Sucursal = new SucursalDTO();
                    acumulado.Sucursal.Id = movimientoCXCDetalleDTO.MovimientoCXC.Sucursal;
                    acumulado.Cuenta = new CuentaDeCuentaPorCobrar();
                    acumulado.Cuenta.Id = movimientoCXCDetalleDTO.CuentaPorCobrar.Id;
                    acumulado.Cliente = new ClienteDTO();
                    acumulado.Cliente.Id = movimientoCXCDetalleDTO.ClienteDTO.Id;
                    acumulado.Anio = movimientoCXCDetalleDTO.MovimientoCXC.Anio;
                    session.Insert(acumulado);

                }
            }
            session.Close();
        }
        /// <summary>
        /// Saves an accumulator after checking that the user may edit the company in
        /// Session["idEmpresa"]. The company on the entity itself is not consulted. When access is
        /// denied, VelleLioException with ERROR0001 is thrown and nothing is saved.
        /// </summary>
        public AcumuladoCXC Save(AcumuladoCXC entity)
        {
            //Valida el acceso de edicion a la empresa actual
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The session company id must be present and numeric. A missing key throws
            // NullReferenceException and a non-numeric value throws FormatException.
            bool tieneAccesoEmpresa = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), Permisos.EDITAR, false);
            if (!tieneAccesoEmpresa)
            {
                throw new VelleLioException(Mensajes.ERROR0001, Permisos.EDITAR, "");
            }
            return _DAO.Save(entity);
        }

        public AcumuladoCXC FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<AcumuladoCXC> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Runs the same session-company edit check as Save, then updates through the DAO.
        /// </summary>
        public AcumuladoCXC Update(AcumuladoCXC entity)
        {
            //Valida el acceso de edicion a la empresa actual
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool tieneAccesoEmpresa = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), Permisos.EDITAR, false);
            if (!tieneAccesoEmpresa)
            {
                throw new VelleLioException(Mensajes.ERROR0001, Permisos.EDITAR, "");
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removes the row through the DAO's MakeTransient; unlike Save and Update, it runs no
        /// permission check.
        /// </summary>
        public void Delete(AcumuladoCXC entity)
        {
            _DAO.MakeTransient(entity);
        }


        /// <summary>
        /// Passes straight to the DAO; how the earlier balance is computed from mesInicial is
        /// decided there, not in this class.
        /// </summary>
        public decimal ObtenerSaldoAnteriorPorMeses(int idEmpresa, int idSucursal, int idCliente, int idCuenta, int mesInicial)
        {
            return this._DAO.ObtenerSaldoAnteriorPorMeses(idEmpresa, idSucursal, idCliente, idCuenta, mesInicial);
        }

        /// <summary>
        /// fechaInicial is handed on as a string; this class neither parses nor validates it.
        /// </summary>
        public decimal ObtenerSaldoAntClienteFechaCXC(int idEmpresa, int idSucursal, int idCliente, int idCuenta, string fechaInicial)
        {
            return this._DAO.ObtenerSaldoAntClienteFechaCXC(idEmpresa, idSucursal, idCliente, idCuenta, fechaInicial);
        }

        public decimal ObtenerSaldoAntFechaCXC(int idEmpresa, int idSucursal, int idCuenta, string fechaInicial)
        {
            return this._DAO.ObtenerSaldoAntFechaCXC(idEmpresa, idSucursal, idCuenta, fechaInicial);
        }
    }
}
