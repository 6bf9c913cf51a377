/*
 * Fetches inventory movements for a verification view between two dates, passing the where clause,
 * ordering and a tilde-separated filter string to the DAO. When a fourth filter value is given,
 * the name of the matching entry/exit concept is appended to that string. When a settings value is
 * on, only movements whose branch is assigned to the session's user are kept. Services are
 * resolved from the Spring context, and all queries run in the current transaction of the
 * session's database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Collections;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {
        public IList<object> ObtenerMovimientosInventarioVerificador(string fInicio, string fFin, string where, string orderBy, string listaFiltros)
        {
            IList<object> lista = new List<object>();
            List<Object> listaLlena = new List<Object>();
            IList<object> listaSimple = new List<object>();
            var listaFiltrosA = listaFiltros;
            var filtros = listaFiltrosA.Split('~');
            var EmpresaId = 0;
            var SucursalId = 0;
            var ConceptoEntradaSalidaId = 0;
            var ClaveInventario = 0;

            // Each of the first four segments is parsed only when it holds a single value with no
            // comma or hyphen, and an empty segment gives 0. For example, "5" gives 5, while "1,2"
            // or "1-5" leaves 0. The string needs at least four segments, or GetValue throws.
            if (filtros.GetValue(0).ToString().Split(',').Length == 1)
            {
                if (filtros.GetValue(0).ToString().Split('-').Length == 1)
                {
                    EmpresaId = !string.IsNullOrEmpty(filtros.GetValue(0).ToString()) ? int.Parse(filtros.GetValue(0).ToString()) : 0;
                }
            }

            if (filtros.GetValue(1).ToString().Split(',').Length == 1)
            {
                if (filtros.GetValue(1).ToString().Split('-').Length == 1)
                {
                    SucursalId = !string.IsNullOrEmpty(filtros.GetValue(1).ToString()) ? int.Parse(filtros.GetValue(1).ToString()) : 0;
                }
            }

            if (filtros.GetValue(2).ToString().Split(',').Length == 1)
            {
                if (filtros.GetValue(2).ToString().Split('-').Length == 1)
                {
                    ConceptoEntradaSalidaId = !string.IsNullOrEmpty(filtros.GetValue(2).ToString()) ? int.Parse(filtros.GetValue(2).ToString()) : 0;
                }
            }

            if (filtros.GetValue(3).ToString().Split(',').Length == 1)
            {
                if (filtros.GetValue(3).ToString().Split('-').Length == 1)
                {
                    ClaveInventario = !string.IsNullOrEmpty(filtros.GetValue(3).ToString()) ? int.Parse(filtros.GetValue(3).ToString()) : 0;
                }
            }

            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var _serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var _serviciosConceptoEntradaSalida = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConceptoEntradaSalida)ctx.GetObject("ServiciosConceptoEntradaSalida");

            SqlTransaction trx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // The session must hold idUsuario as an integer string.
            var usuarioId = int.Parse(HttpContext.Current.Session["idUsuario"].ToString());
            var mostrarInformacionSoloSucursalesconPermiso = false;
            // If the setting is absent (null), the flag stays false. Otherwise its text is
            // converted with Convert.ToBoolean.
            var ms = _serviciosBaseDatos.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", trx);
            if (ms != null)
                mostrarInformacionSoloSucursalesconPermiso = Convert.ToBoolean(Convert.ToString(ms));

            var sucursalesId = new List<int>();
            var dt = _serviciosBaseDatos.ObtenerDataTable(trx, "Select * from tblUsuarioSucursales where idUsuario = " + usuarioId);
            foreach (DataRow fila in dt.Rows)
            {
                // Column index 2 of each user-branch row is read as the branch id.
                sucursalesId.Add(Int32.Parse(fila[2].ToString()));
            }
            // A separator is always appended, so the DAO gets one extra trailing segment. For
            // example, "1~2~0~5" becomes "1~2~0~5~" plus the concept name when clave 5 exists, or
            // stays "1~2~0~5~" otherwise.
            listaFiltros += "~";

            if (ClaveInventario > 0)
            {
                var dt2 = _serviciosBaseDatos.ObtenerDataTable(trx, "select nombre from tblConceptoEntradaSalida where clave = " + ClaveInventario);
                if (dt2.Rows.Count > 0)
                {
                    var nombre = dt2.Rows[0][0].ToString();
                    listaFiltros += nombre;
                }                
            }

            if (mostrarInformacionSoloSucursalesconPermiso)
            { 
                listaSimple = _DAO.ObtenerMovimientosInventarioVerificador(fInicio, fFin, where, orderBy, listaFiltros);
                foreach (dynamic item in listaSimple)
                {
                    // Movements whose SucursalId is not in the user's branch list are dropped. If
                    // the user has no branches, the result is empty.
                    if (sucursalesId.IndexOf(item.SucursalId) > -1)
                    {
                        listaLlena.Add(item);
                    }
                 }                
                lista = listaLlena;
            }
            else
            {
                // With the setting off, the DAO result is returned unfiltered.
                lista = _DAO.ObtenerMovimientosInventarioVerificador(fInicio, fFin, where, orderBy, listaFiltros);
            }
            return lista;
        }
    }
}
