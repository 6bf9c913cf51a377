using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using System.Data.SqlClient;
using System.Linq;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosGasto (IServiciosGasto): the expenses through GastoDAO, their next key, lists and
    /// repeated invoices. The treasury movement and the voucher type of an expense have no caller here and throw naming
    /// themselves.
    /// </summary>
    public class ServiciosGasto : ServiciosBarraBotones<Gasto, int>, IServiciosGasto
    {
        private readonly IGastoDAO _DAO;

        public ServiciosGasto(IGastoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>One above the highest key of the company's branch (1 for its first expense).</summary>
        public int SiguienteClaveGastoporEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            object maxima = _DAO.FindObjectByQuery("select max(g.Clave) from Gasto g where g.Empresa.Id = :idEmpresa and g.Sucursal.Id = :idSucursal",
                new[] { "idEmpresa", "idSucursal" }, idEmpresa, idSucursal);
            return (maxima == null ? 0 : Convert.ToInt32(maxima)) + 1;
        }

        /// <summary>
        /// The expenses of the print and of the screen's lookups: the one of id when id is given; else those dated
        /// FechaInicio to FechaFin (yyyy/MM/dd; no limit where empty) that pass sql (the screen's filter over g, e, s, p:
        /// "where ..." or empty), autorizado "1"/"0" keeping the authorized or the others, ordered by supplier and
        /// invoice (orderby "Proveedor - Factura") or else by key. NumAlf, contenido and tercerCont are the print's.
        /// </summary>
        public IList<Gasto> ObtenerGastos(string FechaInicio, string FechaFin, string sql, string orderby, string NumAlf, string contenido, string tercerCont, int id = 0, string autorizado = "")
        {
            string filtro = (sql ?? "").Trim();
            var condiciones = new List<string>();
            var valores = new List<object>();
            if (id > 0)
            {
                condiciones.Add("g.id = @p" + valores.Count);
                valores.Add(id);
            }
            else
            {
                if (!string.IsNullOrEmpty(FechaInicio))
                {
                    condiciones.Add("g.fecha >= @p" + valores.Count);
                    valores.Add(DateTime.ParseExact(FechaInicio, "yyyy/MM/dd", null));
                }
                if (!string.IsNullOrEmpty(FechaFin))
                {
                    condiciones.Add("g.fecha < @p" + valores.Count);
                    valores.Add(DateTime.ParseExact(FechaFin, "yyyy/MM/dd", null).AddDays(1));
                }
                if (autorizado == "1" || autorizado == "0")
                    condiciones.Add("g.autorizado = " + autorizado);
            }
            string consulta = "select g.id from tblGastos g inner join tblEmpresas e on e.id = g.idEmpresa inner join tblSucursales s on s.id = g.idSucursal"
                + " inner join tblProveedores p on p.id = g.idProveedor " + (id > 0 ? "" : filtro)
                + (condiciones.Count == 0 ? "" : ((id == 0 && filtro.Length > 0) ? " and " : " where ") + string.Join(" and ", condiciones.ToArray()))
                + (orderby == "Proveedor - Factura" ? " order by p.clave, g.factura, g.id" : " order by e.clave, s.clave, g.clave");
            return Ids(consulta, valores.ToArray()).Select(i => _DAO.FindById(i)).ToList();
        }

        static List<int> Ids(string consulta, object[] valores)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(new SessionManager().currentDataBase);
            var ids = new List<int>();
            using (var cmd = new SqlCommand(consulta, transaccion.Connection, transaccion))
            {
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                        ids.Add(Convert.ToInt32(r[0]));
            }
            return ids;
        }

        /// <summary>Another expense (not idGasto) of the supplier with this invoice, or null: the screen warns of a repeated invoice.</summary>
        public Gasto BuscarFacturaProveedorGasto(int idProveedor, string facturaProveedor, int idGasto)
        {
            IList<Gasto> r = _DAO.FindByQueryFiltered("from Gasto g where g.Proveedor.Id = " + idProveedor + " and g.Factura = '"
                + (facturaProveedor ?? "").Replace("'", "''") + "' and g.Id <> " + idGasto, 0, 1);
            return r.Count > 0 ? r[0] : null;
        }

        /// <summary>
        /// The supplier's expenses of the company's branch that a cheque may pay: those no cheque pays yet, and the ones
        /// of ids (joined by commas: those the cheque being edited pays).
        /// </summary>
        public IList<Gasto> ObtenerGastosProveedor(int iEmpresa, int iSucursal, int idProveedor, string ids = "")
        {
            string propios = string.Join(",", (ids ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i.Trim()).ToString()).ToArray());
            return Ids("select g.id from tblGastos g where g.idEmpresa = @p0 and g.idSucursal = @p1 and g.idProveedor = @p2 and (g.idCheque = 0"
                + (propios.Length > 0 ? " or g.id in (" + propios + ")" : "") + ") order by g.fecha, g.clave", new object[] { iEmpresa, iSucursal, idProveedor })
                .Select(i => _DAO.FindById(i)).ToList();
        }

        public bool GeneraMovimientoTesoreria(int idEmpresa, int idSucursal)
        {
            throw new NotImplementedException("GeneraMovimientoTesoreria");
        }

        public int ObtenerTipoPoliza(int idEmpresa, int idSucursal)
        {
            throw new NotImplementedException("ObtenerTipoPoliza");
        }
    }
}
