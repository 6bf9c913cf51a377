using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using Spring.Context.Support;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosCajaChica (IServiciosCajaChica): the petty-cash box of a day with its lines, through
    /// CajaChicaDAO, and its verifier. The repeated-invoice check has no caller here and throws naming itself.
    /// </summary>
    public class ServiciosCajaChica : ServiciosBarraBotones<CajaChica, int>, IServiciosCajaChica
    {
        private readonly ICajaChicaDAO _DAO;

        public ServiciosCajaChica(ICajaChicaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        static SqlTransaction Transaccion
        {
            get { return NHibernateHelper.Instance.GetCurrentTransaction(new SessionManager().currentDataBase); }
        }

        static SqlCommand Comando(string sql, params object[] valores)
        {
            var cmd = new SqlCommand(sql, Transaccion.Connection, Transaccion);
            for (int i = 0; i < valores.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// The box of the day of the company, branch and petty-cash kind (a new, unsaved one with no lines when there is
        /// none), its lines of the cut idCorte where one is given, and its balance: the month's fixed fund in force on
        /// that day less what the kind's boxes spent in the month up to that day.
        /// </summary>
        public CajaChica BuscarMovimientoPorMesDia(int idEmpresa, int idSucursal, int idTipoCajaChica, int anio, int mes, int dia, int idCorte = 0)
        {
            CajaChica caja = _DAO.FindByProperties(new[] { "Empresa.Id", "Sucursal.Id", "TipoCajaChica.Id", "Anio", "Mes", "Dia" }, idEmpresa, idSucursal, idTipoCajaChica, anio, mes, dia);
            if (caja == null)
                caja = new CajaChica
                {
                    Empresa = new EmpresaDTO { Id = idEmpresa }, Sucursal = new SucursalDTO { Id = idSucursal },
                    TipoCajaChica = new TipoCajaChica { Id = idTipoCajaChica }, Anio = anio, Mes = mes, Dia = dia,
                    Fecha = new DateTime(anio, mes, dia), Detalle = new List<CajaChicaDetalle>()
                };
            else if (idCorte > 0)
                caja.Detalle = caja.Detalle.Where(d => d.Corte != null && d.Corte.Id == idCorte).ToList();
            caja.Saldo = Saldo(idEmpresa, idSucursal, idTipoCajaChica, anio, mes, dia);
            return caja;
        }

        static decimal Saldo(int idEmpresa, int idSucursal, int idTipoCajaChica, int anio, int mes, int dia)
        {
            using (var cmd = Comando(@"select isnull((select sum(d.importe) from tblAsignacionesFondoFijoCajaChicaDetalle d
                    inner join tblAsignacionesFondoFijoCajaChica a on a.id = d.idAsignacionFondoFijoCajaChica
                    where a.idTipoCajaChica = @p2 and a.anio = @p3 and a.mes = @p4 and d.fechaInicio <= @p6), 0)
                - isnull((select sum(ccd.total) from tblCajasChicaDetalle ccd inner join tblCajasChica cc on cc.id = ccd.idCajaChica
                    where cc.idEmpresa = @p0 and cc.idSucursal = @p1 and cc.idTipoCajaChica = @p2 and cc.anio = @p3 and cc.mes = @p4
                    and cc.dia <= @p5), 0)", idEmpresa, idSucursal, idTipoCajaChica, anio, mes, dia, new DateTime(anio, mes, dia)))
                return Convert.ToDecimal(cmd.ExecuteScalar());
        }

        /// <summary>The id of the day's box, made with no lines when there is none.</summary>
        public int GuardarEncabezado(CajaChica caja)
        {
            CajaChica guardada = BuscarMovimientoPorMesDia(caja.Empresa.Id, caja.Sucursal.Id, caja.TipoCajaChica.Id, caja.Anio, caja.Mes, caja.Dia);
            if (guardada.Id == 0)
                _DAO.Save(guardada);
            return guardada.Id;
        }

        /// <summary>
        /// Saves a line of the box idCajaChica (new, or in its place), numbered after the box's last one when new, with
        /// its invoices' UUIDs.
        /// </summary>
        public long GuardarDetalle(CajaChicaDetalle linea, int idCajaChica, int idUsuario)
        {
            linea.CajaChica = new CajaChica { Id = idCajaChica };
            using (var cmd = Comando("select mes from tblCajasChica where id = @p0", idCajaChica))
                linea.Mes = Convert.ToInt32(cmd.ExecuteScalar());
            if (linea.Usuario == null || linea.Usuario.Id == 0)
                linea.Usuario = new UsuarioDTO { Id = idUsuario };
            if (linea.Id == 0)
                using (var cmd = Comando("select isnull(max(orden), 0) + 1 from tblCajasChicaDetalle where idCajaChica = @p0", idCajaChica))
                    linea.Orden = Convert.ToInt32(cmd.ExecuteScalar());
            else
                using (var cmd = Comando("delete tblCajasChicaDetalleXML where idCajaChicaDetalle = @p0", linea.Id))
                    cmd.ExecuteNonQuery();
            foreach (var xml in linea.ComprobantesXML ?? new List<CajaChicaDetalleXML>())
            {
                xml.Id = 0;
                xml.CajaChicaDetalle = linea;
            }
            // The session may hold the box's lines as read: the line sent is saved in their place.
            var sesion = NHibernateHelper.Instance.GetSessionFrom(new SessionManager().currentDataBase);
            sesion.Flush();
            sesion.Clear();
            sesion.SaveOrUpdate(linea);
            sesion.Flush();
            return linea.Id;
        }

        /// <summary>
        /// Saves the whole box with its lines as the screen sends them: the lines it no longer holds are deleted (the
        /// screen refuses a box whose lines a cheque uses), the others saved in their order.
        /// </summary>
        public CajaChica GuardarCajaChica(CajaChica caja, int idUsuario)
        {
            if (caja.Id == 0)
                caja.Id = GuardarEncabezado(caja);
            var detalle = caja.Detalle ?? new List<CajaChicaDetalle>();
            string conservar = string.Join(",", detalle.Where(d => d.Id != 0).Select(d => d.Id.ToString()).ToArray());
            string filtro = "idCajaChica = @p0" + (conservar.Length > 0 ? " and id not in (" + conservar + ")" : "");
            using (var cmd = Comando("delete tblCajasChicaDetalleXML where idCajaChicaDetalle in (select id from tblCajasChicaDetalle where " + filtro + "); delete tblCajasChicaDetalle where " + filtro, caja.Id))
                cmd.ExecuteNonQuery();
            for (int i = 0; i < detalle.Count; i++)
            {
                detalle[i].Orden = i + 1;
                GuardarDetalle(detalle[i], caja.Id, idUsuario);
            }
            NHibernateHelper.Instance.GetSessionFrom(new SessionManager().currentDataBase).Clear();
            CajaChica guardada = _DAO.FindById(caja.Id);
            guardada.Saldo = Saldo(guardada.Empresa.Id, guardada.Sucursal.Id, guardada.TipoCajaChica.Id, guardada.Anio, guardada.Mes, guardada.Dia);
            _DAO.Update(guardada);
            return guardada;
        }

        /// <summary>Deletes a line (and its UUIDs) that no cheque uses.</summary>
        public void EliminarDetalle(long id)
        {
            using (var cmd = Comando("delete tblCajasChicaDetalleXML where idCajaChicaDetalle = @p0; delete tblCajasChicaDetalle where id = @p0 and usadoCheque = 0", id))
                cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// The verifier's lines of the boxes dated FechaInicio to FechaFin (yyyyMMdd) that pass the screen's filter (where:
        /// SQL over e, s, tcc, cc, ccd, p, with its own "where"), by company, branch, kind and date (orderBy, the screen's
        /// only ordering, cc.fecha); autorizado "2" keeps the authorized lines, "3" the others, any other value all.
        /// isDetalle is the report's own choice (it hides the lines); the totals need them all.
        /// </summary>
        public List<RptVerificadorCajaChicaEnt> ObtenerVerificadorCajaChica(string FechaInicio, string FechaFin, string where, string orderBy, bool isDetalle, string autorizado = "")
        {
            where = (where ?? "").Trim();
            string sql = @"select ccd.id, e.clave, e.nombre, s.clave, s.nombre, isnull(p.clave,0), isnull(p.nombre,''), tcc.clave, tcc.nombre, cc.anio, cc.mes, cc.dia,
                    cc.fecha, isnull(ccd.concepto,''), isnull(ccd.referencia,''), ccd.subtotalTasa0, ccd.subtotalExento, ccd.subtotal, ccd.iva, ccd.ivaRetenido,
                    ccd.isrRetenido, ccd.total, isnull(u.clave,0), isnull(u.nombre,''), cc.id, ccd.folioCheque, ccd.chequera, isnull(co.id,0), isnull(co.clave,0),
                    isnull(co.nombre,''), isnull(t.id,0), isnull(t.clave,0), isnull(t.nombre,''), isnull(st.id,0), isnull(st.clave,0), isnull(st.nombre,''),
                    ccd.autorizo_caja_detalle, isnull(ccd.uUID,''), isnull(ccd.factura,'')
                from tblCajasChicaDetalle ccd
                inner join tblCajasChica cc on cc.id = ccd.idCajaChica
                inner join tblEmpresas e on e.id = cc.idEmpresa
                inner join tblSucursales s on s.id = cc.idSucursal
                inner join tblTiposCajaChica tcc on tcc.id = cc.idTipoCajaChica
                left join tblProveedores p on p.id = ccd.idProveedor
                left join tblUsuarios u on u.id = ccd.idUsuario
                left join tblCortesCajaChica co on co.id = ccd.idCorte
                left join tblTiposCajaChicaDetalle t on t.id = ccd.idTipoCajaChicaDetalle
                left join tblTiposCajaChicaDetalleSubTipos st on st.id = ccd.idTipoCajaChicaDetalleSubTipo "
                + (where.Length > 0 ? where + " and " : " where ") + "cc.fecha between @p0 and @p1"
                + (autorizado == "2" ? " and ccd.autorizo_caja_detalle = 1" : autorizado == "3" ? " and ccd.autorizo_caja_detalle = 0" : "")
                + " order by e.clave, s.clave, tcc.clave, cc.fecha, ccd.orden";
            var filas = new List<RptVerificadorCajaChicaEnt>();
            using (var cmd = Comando(sql, DateTime.ParseExact(FechaInicio, "yyyyMMdd", null), DateTime.ParseExact(FechaFin, "yyyyMMdd", null)))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                    filas.Add(new RptVerificadorCajaChicaEnt
                    {
                        IdDetalle = r.GetInt64(0), EmpresaClave = Convert.ToInt32(r[1]), EmpresaNombre = r[2].ToString(), SucursalClave = Convert.ToInt32(r[3]),
                        SucursalNombre = r[4].ToString(), ProveedorClave = Convert.ToInt32(r[5]), ProveedorNombre = r[6].ToString(),
                        TipoCajaChicaClave = Convert.ToInt32(r[7]), TipoCajaChicaNombre = r[8].ToString(), Anio = Convert.ToInt32(r[9]), Mes = Convert.ToInt32(r[10]),
                        Dia = Convert.ToInt32(r[11]), Fecha = Convert.ToDateTime(r[12]), FechaDetalle = Convert.ToDateTime(r[12]), Concepto = r[13].ToString(),
                        Referencia = r[14].ToString(), SubtotalTasa0 = Convert.ToDecimal(r[15]), SubtotalExento = Convert.ToDecimal(r[16]), Subtotal = Convert.ToDecimal(r[17]),
                        Iva = Convert.ToDecimal(r[18]), IvaRetenido = Convert.ToDecimal(r[19]), IsrRetenido = Convert.ToDecimal(r[20]), Total = Convert.ToDecimal(r[21]),
                        UsuarioClave = Convert.ToInt32(r[22]), UsuarioNombre = r[23].ToString(), IdCajaChica = Convert.ToInt32(r[24]), FolioCheque = Convert.ToInt32(r[25]),
                        Chequera = Convert.ToInt32(r[26]), IdCorte = Convert.ToInt32(r[27]), CorteClave = Convert.ToInt32(r[28]), CorteNombre = r[29].ToString(),
                        TipoDetalleId = Convert.ToInt32(r[30]), TipoDetalleClave = Convert.ToInt32(r[31]), TipoDetalleNombre = r[32].ToString(),
                        SubTipoDetalleId = Convert.ToInt32(r[33]), SubTipoDetalleClave = Convert.ToInt32(r[34]), SubTipoDetalleNombre = r[35].ToString(),
                        Autorizado = Convert.ToBoolean(r[36]) ? "SI" : "NO", Uuid = r[37].ToString(), TieneUuid = r[37].ToString().Length > 0, Factura = r[38].ToString()
                    });
            return filas;
        }

        /// <summary>
        /// The lines of the kind's boxes of the company and branch dated from finicio to ffin (yyyy/MM/dd), for a
        /// cheque that replenishes the box: those no cheque or supplier payment uses, or with enCheque all of them
        /// (the cheque's own lines among them).
        /// </summary>
        public List<CajaChicaDetalle> ObtenerMovimientosCajaChica(int iEmpresa, int iSucursal, int iTipoCaja, string finicio, string ffin,bool enCheque=false)
        {
            DateTime inicio = DateTime.ParseExact(finicio, "yyyy/MM/dd", CultureInfo.InvariantCulture);
            DateTime fin = DateTime.ParseExact(ffin, "yyyy/MM/dd", CultureInfo.InvariantCulture);
            var ids = new List<long>();
            using (var cmd = Comando(@"select ccd.id from tblCajasChicaDetalle ccd inner join tblCajasChica cc on cc.id = ccd.idCajaChica
                    where cc.idEmpresa = @p0 and cc.idSucursal = @p1 and cc.idTipoCajaChica = @p2 and cc.fecha between @p3 and @p4"
                    + (enCheque ? "" : " and ccd.usadoCheque = 0 and ccd.usadoPagoCXP = 0") + " order by cc.fecha, ccd.orden", iEmpresa, iSucursal, iTipoCaja, inicio, fin))
            using (var lector = cmd.ExecuteReader())
                while (lector.Read())
                    ids.Add(lector.GetInt64(0));
            var lineas = (IServiciosCajaChicaDetalle)ContextRegistry.GetContext().GetObject("ServiciosCajaChicaDetalle");
            return ids.Select(id => lineas.FindById(id)).ToList();
        }

        public String ValidarExisteFactura(int idEmp, int idSuc, int idProv, string factura, int idDet)
        {
            throw new NotImplementedException("ValidarExisteFactura");
        }

        /// <summary>Marks the lines (ids joined by commas) as used in a cheque, so that the DIOT reads them.</summary>
        public void AplicarMovUsadosEnCheque(string movCajaChica)
        {
            using (var cmd = Comando("update tblCajasChicaDetalle set usadoCheque = 1 where id in (" + Ids(movCajaChica) + ")"))
                cmd.ExecuteNonQuery();
        }

        /// <summary>The ids of a list joined by commas, each read as a number.</summary>
        static string Ids(string lista)
        {
            return string.Join(",", lista.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => long.Parse(i.Trim()).ToString()).ToArray());
        }

        /// <summary>Whether a line of the box is used in a cheque.</summary>
        public bool CajaChicaEnCheque(int id)
        {
            using (var cmd = Comando("select count(*) from tblCajasChicaDetalle where idCajaChica = @p0 and usadoCheque = 1", id))
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
        }

        /// <summary>Whether the line is used in a cheque.</summary>
        public bool CajaChicaDetalleEnCheque(long id)
        {
            using (var cmd = Comando("select count(*) from tblCajasChicaDetalle where id = @p0 and usadoCheque = 1", id))
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
        }
    }
}
