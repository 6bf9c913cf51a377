using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for treasury account levels, plus read queries over the
    /// CuentaTesoreriaNivelCombo view entity that carries the print line.
    /// </summary>
    public class CuentaTesoreriaNivelDAO : GenericNHibernateDAO<CuentaTesoreriaNivel, int>, ICuentaTesoreriaNivelDAO
    {
        /// <summary>
        /// This SessionManager is created per instance but no method shown here uses it.
        /// </summary>
        private SessionManager sm = new SessionManager();
        public CuentaTesoreriaNivelDAO(string sf)
            : base(sf)
        {

        }
        /// <summary>
        /// Este método devuelve la lista de cuentas por tesorerias, con la línea de impresión
        /// </summary>
        /// <param name="idEmpresa">El id de la empresa</param>
        /// <param name="idSucursal">El id de la sucursal</param>
        /// <returns>La lista de cuentas y la línea de impresión</returns>
        public List<CuentaTesoreriaNivelCombo> ObtenerCuentaTesoreriaNivelCombo(int idEmpresa, int idSucursal)
        {
            // This instance is never used; the list below is what gets returned.
            CuentaTesoreriaNivelCombo cuenta = new CuentaTesoreriaNivelCombo();
            // Ordering by company, branch and then print line keeps the combo in print order; with
            // both filters fixed, the print line alone decides the order.
            List<CuentaTesoreriaNivelCombo> lista = FindObjectsByQuery(string.Format("from CuentaTesoreriaNivelCombo ctnc where ctnc.IdEmpresa={0} and ctnc.IdSucursal={1} order by ctnc.IdEmpresa, ctnc.IdSucursal, ctnc.LineaImpresion ",idEmpresa,idSucursal), 1).Cast<CuentaTesoreriaNivelCombo>().ToList();
            return lista;
        }
        /// <summary>
        /// Este método trae una cuenta contable del catálogo de cuentas de la tesorería o banco correspondiente a su Id
        /// </summary>
        /// <param name="idCuenta">El Id de la cuenta contable</param>
        /// <returns>La cuenta contable del catálogo de cuentas de la tesorería o banco</returns>
        public CuentaTesoreriaNivelCombo ObtenerCuentaTesoreriaNivelPorId(int idCuenta)
        {
            // Stays null when no row matches, so callers must check for null rather than expect an
            // exception.
            CuentaTesoreriaNivelCombo cuenta = null;
            List<CuentaTesoreriaNivelCombo> lista = FindObjectsByQuery(string.Format("from CuentaTesoreriaNivelCombo ctnc where ctnc.Id={0} ", idCuenta), 1).Cast<CuentaTesoreriaNivelCombo>().ToList();
            // Only the first match is taken; if several rows share the Id, the rest are ignored.
            if (lista.Count > 0)
            {
                cuenta = lista[0];
            }
            return cuenta;
        }
    }
}
