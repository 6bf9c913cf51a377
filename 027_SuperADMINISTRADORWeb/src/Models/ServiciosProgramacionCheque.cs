/*
 * Serves scheduled payment (cheque programming) records. Plain create, read, update and delete
 * calls go straight to the DAO. The query methods build SQL text and run it through the
 * "ServiciosBaseDatos" service taken from the Spring context, inside the current transaction that
 * NHibernateHelper holds for the database named by the SessionManager. Result rows are read by
 * column position into DTOs or report entities. The other methods look up a schedule by folio,
 * count schedules, give the next folio, and delete a schedule while resetting the payable details
 * it had marked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using System.Web;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Define los métodos de <see cref="IServiciosProgramacionCheque"/>
    /// </summary>
    public class ServiciosProgramacionCheque : ServiciosBarraBotones<ProgramacionCheque, Int64>, IServiciosProgramacionCheque
    {
        /// <summary>
        /// The DAO is also passed to the base class; it is kept here for the typed CRUD calls and
        /// for the FindById used after a folio lookup.
        /// </summary>
        private readonly IProgramacionChequeDAO _DAO;
        /// <summary>
        /// Every SQL method reads sm.currentDataBase to choose which current transaction to use, so
        /// these queries run in the same transaction as the NHibernate work on that database.
        /// </summary>
        SessionManager sm = new SessionManager();

        /// <summary>
        /// The same DAO instance backs both the base ServiciosBarraBotones class and the _DAO
        /// field.
        /// </summary>
        public ServiciosProgramacionCheque(IProgramacionChequeDAO dao) : base(dao) { _DAO = dao; }

        /// <summary>
        /// Metodo para buscar los cheques programados por empresa,sucursal,tipoPago y folio
        /// </summary>
        /// <param name="idEmpresa">Empresa</param>
        /// <param name="idSucursal">Sucursal</param>
        /// <param name="idTipoPago">Tipo de pago</param>
        /// <param name="folio">Folio</param>
        /// <returns></returns>
        public ProgramacionCheque BuscarProgramacionChequePorEmpresaSucursal(int idEmpresa,int idSucursal, int idTipoPago, Int64 folio) 
        {
            // Stays null when no schedule matches, so callers get null rather than an exception.
            ProgramacionCheque programacionCheque = null;
            IApplicationContext ctx = ContextRegistry.GetContext();
            // Resolved by name from the Spring context on every call rather than injected.
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // isnull(..., 0) makes the scalar 0 when no row matches, and top 1 picks a single id
            // if several match. For example, folio 15 in empresa 2, sucursal 3, tipo de pago 1
            // with no record gives 0 and skips the load.
            Int32 idProgramacion = Convert.ToInt32(servicios.ExecuteScalar(t, string.Format(@"select isnull((select top 1 id from tblProgramacionCheque this_ where this_.folio = {0} and this_.idEmpresa = {1} and this_.idSucursal = {2} and this_.idTipoPago = {3}),0);", folio,idEmpresa,idSucursal,idTipoPago)));

            if (idProgramacion > 0)
            {
                // Loads the full entity through the DAO; only positive ids get here.
                programacionCheque = FindById(idProgramacion);
            }
            return programacionCheque;
        }

        /// <summary>
        /// Metodo para obtener los pagos a programar
        /// </summary>
        /// <param name="claveProveedor">Proveedor</param>
        /// <param name="empresa">Empresa</param>
        /// <param name="sucursal">Sucursal</param>
        /// <returns></returns>
        public IList<ChequeDetalle> ObtenerPagosProgramados(int claveProveedor,int empresa,int sucursal, string usuarioElabora)
        {
            // Returned empty when the query finds no rows.
            IList<ChequeDetalle> listaProgramar = new List<ChequeDetalle>();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            DataTable datos;
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosProveedor servicioProvedor = (IServiciosProveedor)ctx["ServiciosProveedor"];
            // When no provider has this clave for the empresa and sucursal, proveedor is null and
            // the query below adds no provider filter, so every provider's pending payments are
            // returned.
            Proveedor proveedor = servicioProvedor.ObtenerProveedorPorClaveEmpresaSucursalLight(claveProveedor, empresa, sucursal);
            string sql;
            StringBuilder comando = new StringBuilder();

            // Only detail lines whose usado flag is not 1 are selected, and a null flag counts as
            // 0. The empresa and sucursal filters are added only for values above 0, and the user
            // filter only for a non-empty usuarioElabora. Results are sorted by provider name,
            // then due date. The loop below reads columns by index, so the select order must not
            // change.
            sql = string.Format(@" select e.id, e.clave, e.nombre, s.id, s.clave, s.nombre, pcd.serie, pcd.folio,pcd.fechaEmision,pcd.diasPlazo,pcd.fechaVence,
            pcd.importe,pcd.saldo,pcd.abono,pcd.observaciones,pcd.facturaProveedor, p.id,p.clave, p.nombre, pcd.idCompra, pcd.id, 
            pcd.idMovimientoCXPDetalle,m.id, m.clave,m.nombre,pcd.tipoCambio,cxp.id,cxp.clave,cxp.nombre, 
            pcd.subtotalGrabado,pcd.ivaGrabado,pcd.ivaRetenido,isrRetenido,pcd.subtotalTasa0,pcd.subtotalExento,pcd.ieps,pcd.iva,pcd.subtotal 
            from tblProgramacionChequeDetalle as pcd 
            inner join tblProgramacionCheque as pc on pc.id = pcd.idProgramacionCheque 
            left join  tblUsuarios as u on u.id = pc.idUsuarioElabora 
            inner join tblEmpresas as e on e.id = pcd.idEmpresa 
            inner join tblSucursales as s on s.id = pcd.idSucursal 
            inner join tblProveedores as p on p.id = pcd.idProveedor 
            left join tblMonedas as m on m.id  = pcd.idMoneda 
            left join tblCuentasDeCuentasPorPagar as cxp on cxp.id  = pcd.idCuenta 
            where isnull(usado,0) <> 1 " +
            (empresa > 0 ? " and e.id = " + empresa : " ") + (sucursal > 0 ? " and s.id = " + sucursal : " ") +
            (proveedor == null ? " " : " and p.id = " + proveedor.Id + " ") +
            (string.IsNullOrEmpty(usuarioElabora) ? " " : " and u.clave in( " + ListaValoresSql(usuarioElabora) + ") ") +
            " order by p.nombre asc, pcd.fechaVence asc");
            // Runs on the current transaction, so lines written earlier in that transaction and
            // not yet committed are visible.
            datos = servicios.ObtenerDataTable(t, sql);

            if (datos.Rows.Count > 0)
            {
                ChequeDetalle chequeDetalle;
                foreach (DataRow row in datos.Rows)
                {
                    chequeDetalle = new ChequeDetalle();
                    // Columns 0 to 2 are the empresa from the inner join, so they are always
                    // present.
                    chequeDetalle.Empresa = new EmpresaDTO()
                    {
                        Id = int.Parse(row[0].ToString()),
                        Clave = int.Parse(row[1].ToString()),
                        Nombre = row[2].ToString()
                    };
                    chequeDetalle.Sucursal = new SucursalDTO()
                    {
                        Id = int.Parse(row[3].ToString()),
                        Clave = int.Parse(row[4].ToString()),
                        Nombre = row[5].ToString()
                    };
                    chequeDetalle.Serie = row[6].ToString();
                    // Columns 7 to 13 are parsed without an empty check. A database null turns
                    // into "" through ToString, and Parse would throw on it, so these columns must
                    // hold values.
                    chequeDetalle.Folio = Int64.Parse(row[7].ToString());
                    // DateTime.Parse of the ToString text depends on the current culture reading
                    // back the format it wrote.
                    chequeDetalle.FechaEmision = DateTime.Parse(row[8].ToString());
                    chequeDetalle.Plazo = int.Parse(row[9].ToString());
                    chequeDetalle.FechaVence = DateTime.Parse(row[10].ToString());
                    chequeDetalle.Importe = decimal.Parse(row[11].ToString());
                    chequeDetalle.Saldo = decimal.Parse(row[12].ToString());
                    chequeDetalle.Abono = decimal.Parse(row[13].ToString());
                    chequeDetalle.Observacion = row[14].ToString();
                    chequeDetalle.FacturaProveedor = row[15].ToString();
                    // Columns 16 to 18 come from the inner join on the provider.
                    chequeDetalle.Proveedor = new ProveedorDTO()
                    {
                        Id = int.Parse(row[16].ToString()),
                        Clave = int.Parse(row[17].ToString()),
                        Nombre = row[18].ToString()
                    };
                    // A null idCompra turns into "" and is stored as a null IdCompra.
                    if (row[19].ToString() != "")
                    {
                        chequeDetalle.IdCompra = long.Parse(row[19].ToString());
                    }
                    else
                    {
                        chequeDetalle.IdCompra = null;
                    }

                    // Column 20 is the detail line's own id, and column 21 links it to the payable
                    // movement detail.
                    chequeDetalle.IdProgramacionDetalle = long.Parse(row[20].ToString());

                    chequeDetalle.IdMovimientoCXPDetalle = long.Parse(row[21].ToString());
                    // Moneda is built only when the left join on currency found a row; otherwise
                    // the property is left unset.
                    if (!string.IsNullOrEmpty(row[22].ToString())) 
                    {
                        chequeDetalle.Moneda = new Moneda() { Id = int.Parse(row[22].ToString()), Clave = int.Parse(row[23].ToString()), Nombre = row[24].ToString() };
                    }
                    if (!string.IsNullOrEmpty(row[25].ToString())) 
                    { 
                        // Column 25 is the detail's exchange rate, which is optional.
                        chequeDetalle.TipoCambio = decimal.Parse(row[25].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[26].ToString())) 
                    { 
                        // The payable account comes from a left join, so it is built only when
                        // column 26 is present.
                        chequeDetalle.Cuenta = new CuentaDeCuentaPorPagar() { Id = int.Parse(row[26].ToString()), Clave = int.Parse(row[27].ToString()), Nombre = row[28].ToString() };
                    }
                    if (!string.IsNullOrEmpty(row[29].ToString()))
                    {
                        // Columns 29 to 37 are the optional tax breakdown. Each one is assigned
                        // only when it holds a value.
                        chequeDetalle.SubtotalGrabado = decimal.Parse(row[29].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[30].ToString()))
                    {
                        chequeDetalle.IvaGrabado = decimal.Parse(row[30].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[31].ToString()))
                    {
                        chequeDetalle.IvaRetenido = decimal.Parse(row[31].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[32].ToString()))
                    {
                        // Column 32 is the unqualified isrRetenido column in the select.
                        chequeDetalle.IsrRetenido = decimal.Parse(row[32].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[33].ToString()))
                    {
                        chequeDetalle.SubtotalTasa0 = decimal.Parse(row[33].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[34].ToString()))
                    {
                        chequeDetalle.SubtotalExento = decimal.Parse(row[34].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[35].ToString()))
                    {
                        chequeDetalle.Ieps = decimal.Parse(row[35].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[36].ToString()))
                    {
                        chequeDetalle.Iva = decimal.Parse(row[36].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[37].ToString()))
                    {
                        chequeDetalle.SubTotal = decimal.Parse(row[37].ToString());
                    }

                    // One ChequeDetalle per row, kept in query order: provider name, then due
                    // date.
                    listaProgramar.Add(chequeDetalle);
                }
            }

            return listaProgramar;
        }

        /// <summary>
        /// Convierte una lista separada por comas en literales SQL entrecomillados
        /// </summary>
        /// <param name="valores">Lista de valores</param>
        /// <returns></returns>
        private static string ListaValoresSql(string valores)
        {
            // Splits on commas, trims spaces and any quotes at the ends, doubles inner quotes, and
            // wraps each value in quotes. For example, "ana, 'luis' ,o'neil" becomes
            // 'ana','luis','o''neil'. An empty piece becomes ''.
            return string.Join(",", valores.Split(',').Select(v => "'" + v.Trim().Trim('\'').Replace("'", "''") + "'").ToArray());
        }

        /// <summary>
        /// Metodo para obtener el verificador de programacion de pagos
        /// </summary>
        /// <param name="FechaInicio">Fecha de inicio</param>
        /// <param name="FechaFin">Fecha fin</param>
        /// <param name="where">filtro</param>
        /// <param name="orderBy">Ordenamiento</param>
        /// <returns></returns>
        public IList<rptVerificadorProgramacionPagosEnt> ObtenerVerificadorProgramacionPagos(string FechaInicio,
            string FechaFin, string where,string orderBy,bool isDetalle)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            DataTable datos;
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string sql;
            StringBuilder comando = new StringBuilder();
            List<rptVerificadorProgramacionPagosEnt> Lista = new List<rptVerificadorProgramacionPagosEnt>();

            // A non-empty where is appended directly after the joins, so the caller must include
            // the WHERE keyword itself; this step then adds " and " before the date filter. An
            // empty where starts a new " where ". With an empty FechaFin only the lower bound
            // FechaInicio applies. Dates are compared as style 112 yyyyMMdd strings, which sort in
            // date order, e.g. 20240105 < 20240210.
            if (where.Trim(' ') != "")
            {
                where += " and ";
            }
            else
            {
                where += " where ";
            }

            //RANGO DE FECHAS
            if (FechaFin == "")
            {
                where += " convert(varchar,pc.FechaElabora,112)>='";
                    
                where += Convert.ToDateTime(FechaInicio).ToString("yyyyMMdd") + "' ";
            }
            else
            {
                where += " ((( convert(varchar,pc.FechaElabora,112) between ";
                where += string.Format("'{0}' and ", Convert.ToDateTime(FechaInicio).ToString("yyyyMMdd"));
                where += string.Format("'{0}' ))) ", Convert.ToDateTime(FechaFin).ToString("yyyyMMdd"));
            }


            // Empresa and sucursal are joined twice: e and s for the schedule header, e2 and s2
            // for each detail line. Provider, account and currency are left joins.
            sql = string.Format(@" select pcd.id, e.clave,e.nombre,s.clave,s.nombre,tp.clave,tp.Nombre,pc.folio,pc.fechaElabora,
            p.clave,p.nombre, 
            e2.clave,e2.nombre,s2.clave,s2.nombre,cxp.clave,cxp.nombre 
            ,pcd.serie,pcd.folio,pcd.facturaProveedor, pcd.importe, pcd.saldo, m.clave,m.nombre 
            from tblProgramacionCheque as pc 
            inner join tblProgramacionChequeDetalle as pcd on pc.id = pcd.idProgramacionCheque 
            inner join tblEmpresas as e on e.id  = pc.idEmpresa 
            inner join tblSucursales as s on s.id  = pc.idSucursal 
            inner join tblTiposPagos as tp on tp.id = pc.idTipoPago
            left join tblCuentasDeCuentasPorPagar as cxp on cxp.id  = pcd.idCuenta 
            left join tblProveedores as p on p.id  = pcd.idProveedor 
            inner join tblEmpresas as e2 on e2.id  = pcd.idEmpresa 
            inner join tblSucursales as s2 on s2.id  = pcd.idSucursal 
            left join tblMonedas as m on m.id  = pcd.idMoneda " );

            // orderBy is appended raw after the filter, so a non-empty value must carry its own
            // ORDER BY keyword.
            sql += where + orderBy;

            datos = servicios.ObtenerDataTable(t, sql);
            rptVerificadorProgramacionPagosEnt entidad;

            if (datos.Rows.Count > 0)
            {
                foreach (DataRow row in datos.Rows)
                {
                    entidad = new rptVerificadorProgramacionPagosEnt();

                    // Column 0 is the detail line id.
                    if (!string.IsNullOrEmpty(row[0].ToString()))
                    {
                        entidad.IdDetalle = long.Parse(row[0].ToString());
                    }
                    // Columns 1 to 7 come from inner joins and the header, and are parsed without
                    // empty checks.
                    entidad.EmpresaClave = int.Parse(row[1].ToString());
                    entidad.EmpresaNombre = row[2].ToString();
                    entidad.SucursalClave = int.Parse(row[3].ToString());
                    entidad.SucursalNombre = row[4].ToString();
                    entidad.TipoPagoClave = int.Parse(row[5].ToString());
                    entidad.TipoPagoNombre = row[6].ToString();
                    entidad.Folio = Int64.Parse(row[7].ToString());
                    if (!string.IsNullOrEmpty(row[8].ToString()))
                    {
                        // Column 8 is the header's fechaElabora, stored in FechaEmisionComp.
                        entidad.FechaEmisionComp = DateTime.Parse(row[8].ToString());
                    }
                    // The provider comes from a left join but its clave is parsed without a check,
                    // so every listed detail needs a provider.
                    entidad.ProveedorClave = int.Parse(row[9].ToString());
                    entidad.ProveedorNombre = row[10].ToString();
                    // Columns 11 to 16 describe the detail's own empresa, sucursal and account,
                    // and each is set only when present.
                    if (!string.IsNullOrEmpty(row[11].ToString()))
                        entidad.EmpresaDetalleClave = int.Parse(row[11].ToString());
                    if (!string.IsNullOrEmpty(row[12].ToString()))
                        entidad.EmpresaDetalleNombre = row[12].ToString();
                    if (!string.IsNullOrEmpty(row[13].ToString()))
                        entidad.SucursalDetalleClave = int.Parse(row[13].ToString());
                    if (!string.IsNullOrEmpty(row[14].ToString()))
                        entidad.SucursalDetalleNombre = row[14].ToString();
                    if (!string.IsNullOrEmpty(row[15].ToString()))
                        entidad.CuentaClave = int.Parse(row[15].ToString());
                    if (!string.IsNullOrEmpty(row[16].ToString()))
                        entidad.CuentaNombre = row[16].ToString();
                    // Serie and FacturaProveedor are copied as text, so a null becomes an empty
                    // string.
                    entidad.Serie = row[17].ToString();
                    if (!string.IsNullOrEmpty(row[18].ToString()))
                        entidad.FolioDetalle = Int64.Parse(row[18].ToString());
                    entidad.FacturaProveedor = row[19].ToString();
                    // Column 20 is the detail importe, stored in DetalleTotal.
                    if (!string.IsNullOrEmpty(row[20].ToString()))
                        entidad.DetalleTotal = Decimal.Parse(row[20].ToString());
                    if (!string.IsNullOrEmpty(row[22].ToString()))
                        entidad.MonedaClave = int.Parse(row[22].ToString());
                    // A missing currency leaves MonedaNombre as an empty string.
                    entidad.MonedaNombre = row[23].ToString();

                    Lista.Add(entidad);
                }
            }

            return Lista;
        }

        /// <summary>
        /// Counts the schedules for one empresa, sucursal and tipo de pago. The inner joins count
        /// only schedules whose empresa, sucursal and tipo de pago rows exist.
        /// </summary>
        public Int64 ObtenerNumeroComprobantes(int idEmpresa, int idSucursal, int idTipoPago)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            Int64 comprobantes = 0;
            DataTable datos;
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string sql;
            StringBuilder comando = new StringBuilder();

            sql = string.Format(@" select count(pc.id) from tblProgramacionCheque as pc 
            inner join tblEmpresas as e on e.id = pc.idEmpresa 
            inner join tblSucursales as s on s.id = pc.idSucursal
            inner join tblTiposPagos as tp on tp.id = pc.idTipoPago 
            where  e.id = " + idEmpresa +" and s.id = " + idSucursal + " and tp.id = " + idTipoPago  );
            datos = servicios.ObtenerDataTable(t,sql);
            if (datos.Rows.Count > 0)
            {
                // count() always returns one row, so this reads 0 when there are no schedules.
                comprobantes = Int64.Parse(datos.Rows[0].ItemArray[0].ToString());
            }
            return comprobantes;
        }

        /// <summary>
        /// Deletes one schedule and releases the payables it had marked. All three statements share
        /// the current transaction t.
        /// </summary>
        public void EliminarChequeProgramado(int idChequeProgramado)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Must run before the detail lines are deleted, because the subquery finds the
            // idCompra values through tblProgramacionChequeDetalle. Every payable detail for those
            // purchases gets programado = 0.
            servicios.ExecuteNonQuery(@"update md set md.programado = 0 " +
            " from tblMovimientosCXPDetalle as md " +
            " inner join tblmovimientosCXP as m on m.id = md.idMovimientoCXP" +
            " where (idCompra in (select pd1.idCompra from tblProgramacionChequeDetalle as pd1 where pd1.idProgramacionCheque =  " + idChequeProgramado + "))",t);

            // The header row goes first, then its detail lines, within the same transaction.
            servicios.ExecuteNonQuery("delete tblProgramacionCheque where id = " + idChequeProgramado,t);

            servicios.ExecuteNonQuery("delete tblProgramacionChequeDetalle where idProgramacionCheque = " + idChequeProgramado,t);
        }

        /// <summary>
        /// Gives the next folio for one empresa, sucursal and tipo de pago. The folio is computed
        /// but not stored here.
        /// </summary>
        public Int64 ObtenerSiguenteFolio(int idEmpresa, int idSucursal, int idTipoPago)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            Int64 folio = 0;
            DataTable datos;
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string sql;
            StringBuilder comando = new StringBuilder();

            // max(folio)+1 yields NULL when no schedule matches. For example, existing folios 1 to
            // 7 give 8.
            sql = string.Format(@" select max(folio)+1 from tblProgramacionCheque as pc 
            inner join tblEmpresas as e on e.id = pc.idEmpresa 
            inner join tblSucursales as s on s.id = pc.idSucursal
            inner join tblTiposPagos as tp on tp.id = pc.idTipoPago 
            where  e.id = " + idEmpresa + " and s.id = " + idSucursal + " and tp.id = " + idTipoPago);
            datos = servicios.ObtenerDataTable(t, sql);
            if (datos.Rows.Count > 0)
            {
                // A NULL result reads as "" here, so the first folio for a new combination is 1.
                if (datos.Rows[0].ItemArray[0].ToString() == "")
                {
                    folio = 1;
                }
                else
                {
                    folio = Int64.Parse(datos.Rows[0].ItemArray[0].ToString());
                }
            }
            return folio;
        }
	/// <summary>
        /// Método para crear un ProgramacionCheque
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public ProgramacionCheque SaveSL(ProgramacionCheque entity) { return _DAO.Save(entity); }

        /// <summary>
        /// Método para crear un ProgramacionCheque
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public ProgramacionCheque Save(ProgramacionCheque entity) { return _DAO.Save(entity); }

        /// <summary>
        /// Método para obtener un <see cref="ProgramacionCheque"/> con un id dado
        /// </summary>
        /// <param name="id"><see cref="ProgramacionCheque"/> Id</param>
        /// <returns></returns>
        public ProgramacionCheque FindById(Int64 id) { return _DAO.FindById(id); }

        /// <summary>
        /// Método para obtener un listado de <see cref="ProgramacionCheque"/> registrados
        /// </summary>
        /// <returns> IList<<see cref="ProgramacionCheque"/>></returns>
        public IList<ProgramacionCheque> FindAll() { return _DAO.FindAll(); }

        /// <summary>
        /// Método para actualizar un <see cref="ProgramacionCheque"/>
        /// </summary>
        /// <param name="entity"><see cref="ProgramacionCheque"/> Entity</param>
        /// <returns></returns>
        public ProgramacionCheque Update(ProgramacionCheque entity) { return _DAO.Update(entity); }
        /// <summary>
        /// Same as Update: both call _DAO.Update with no further checks.
        /// </summary>
        public ProgramacionCheque UpdateSL(ProgramacionCheque entity) { return _DAO.Update(entity); }

        /// <summary>
        /// Método para eliminar un <see cref="ProgramacionCheque"/>
        /// </summary>
        /// <param name="entity"><see cref="ProgramacionCheque"/> Entity</param>
        public void Delete(ProgramacionCheque entity) { _DAO.MakeTransient(entity); }
    }

}
