/*
 * Services for monthly balances of captured policies. It locks the capture and balance tables
 * inside the current database transaction, then has the SQL data-access object recompute the
 * regular or off-book monthly balances in that same transaction. A separate helper advances a
 * per-session progress counter for long detail updates.
 */
#region
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using VelleLio.Base.Sockets;
#endregion

namespace SuperADMINISTRADOR.Web.Models {
    public partial class ServiciosSaldoMensualCapturaPoliza : ServiciosBarraBotones<SaldoMensualCapturaPoliza, int>, IServiciosSaldoMensualCapturaPoliza {

        #region "propiedades"

        private readonly ISaldoMensualCapturaPolizaDAO _DAO_SQL;
        private List<SaldoMensualCapturaPolizaRA> _listaMovimientos;
        private List<BalanceContabilidadPresupuesto> _listBalanceContabilidadPresupuesto;
        #endregion
        /// <summary>
        /// Supplies the current database name, used to fetch the open transaction, and the user id
        /// for progress messages.
        /// </summary>
        private SessionManager sm = new SessionManager();

        #region "Constructores"

        /// <summary>
        /// The first object goes to the base class and the second is kept for the balance
        /// recalculations, so they can be the same or different implementations.
        /// </summary>
        public ServiciosSaldoMensualCapturaPoliza(ISaldoMensualCapturaPolizaDAO dao, ISaldoMensualCapturaPolizaDAO daoSQL)
            : base(dao) {
            this._DAO = dao;
            this._DAO_SQL = daoSQL;
        }

        #endregion

        #region "BloquearTablasSaldosMensuales"
        public void BloquearTablasSaldosMensuales() {
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos _srvBase
            = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)
              ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");

            // Everything below must join this transaction; the write locks taken here last only
            // until it commits or rolls back.
            SqlTransaction _transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // First deletes SAT captures that no policy detail line references. Each
            // self-assigning update then changes no values but writes every row, so the
            // transaction holds write locks on those tables until it ends.
            _srvBase.ExecuteNonQuery(@"delete tblCapturasSAT where id not in (select idCapturaSAT from tblCapturasPolizaDetalle where idCapturaSAT > 0); update tblCapturasPoliza set estado = estado; update tblCapturasPolizaDetalle set orden = orden; update tblSaldosMensualesCapturaPoliza set anio = anio; update tblCuentasContables set cuentaNivel1 = cuentaNivel1; update tblNiveles set clave = clave; ", _transaction);
        }
        #endregion
        #region "ActualizarSaldos"
        public void ActualizarSaldos(string where = "") {
            // Locking must come before the recalculation so no other session can change captures
            // or accounts while the balances are rebuilt.
            BloquearTablasSaldosMensuales();
            SqlTransaction _transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            this._DAO_SQL.ActualizarSaldosMensuales(where, _transaction);
        }


        #endregion
        #region "ActualizarSaldosExtraLibro"
        public void ActualizarSaldosExtraLibro(bool soloExtraLibro = false) {
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos _srvBase
            = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)
              ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");

            SqlTransaction _transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // Only row 1 of the off-book table is touched; that one write lock is used to
            // serialize concurrent off-book recalculations.
            _srvBase.ExecuteNonQuery("update tblSaldosMensualesCapturaPolizaExtraLibro set anio = anio where id = 1;", _transaction);

            this._DAO_SQL.ActualizarSaldosMensualesExtraLibro(_transaction, soloExtraLibro);


        }


        #endregion

        #region "EnviarMensajeCliente"
        private void EnviarMensajeCliente(int _intDetalle, int _intTotalDetalle) {

            // Nothing happens unless both the application-level socket entry and the session
            // activity title exist.
            if (HttpContext.Current.Application["SocketImportacionCatalogo"] != null) {
                if (HttpContext.Current.Session["_tituloActividadSocket"] != null) {
                    int _intTotalDetallePolizas = Convert.ToInt32(HttpContext.Current.Session["_totalDetallePolizas"]);
                    int _intNumeroDetallePoliza = Convert.ToInt32(HttpContext.Current.Session["_numeroDetallePoliza"]) + 1;
                    int _intPorcentajeAnterior = Convert.ToInt32(HttpContext.Current.Session["_porcentajeAnterior"]);
                    string _titulo = HttpContext.Current.Session["_tituloActividadSocket"].ToString();
                    // Integer division truncates. With 29 lines done and 120 in total, the counter
                    // becomes 30 and the result is 30*100/120 = 25. A stored total of zero throws
                    // DivideByZeroException.
                    int _porcentaje = _intNumeroDetallePoliza * 100 / _intTotalDetallePolizas;
                    SocketMessage mensaje = new SocketMessage {IdUsuario = Convert.ToInt32(sm.idUsuario), Message = string.Format("Actualizando Detalle Póliza {0}/{1}", _intDetalle, _intTotalDetalle), Porcentage = _porcentaje, TituloActividad = _titulo};
                    _intPorcentajeAnterior = _porcentaje;

                    // The incremented counter is written back so the next call continues from this
                    // point.
                    HttpContext.Current.Session["_numeroDetallePoliza"] = _intNumeroDetallePoliza;
                    HttpContext.Current.Session["_porcentajeAnterior"] = _intPorcentajeAnterior;
                }
            }

        }

        #endregion
    }
}
