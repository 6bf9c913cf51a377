/*
 * Builds the budget verification report and prunes budget detail rows.
 * ObtenerVerificadorPresupuestos runs an HQL projection over detail rows joined to their budget,
 * their account and an optional cost centre. It then folds the monthly rows into one
 * PresupuestoContabilidadReporte per budget Id, placing each month's amount in its own property.
 * EliminarDetalles bulk-deletes the detail rows of a budget that are no longer in its Detalle
 * collection and turns any failure into a VelleLioException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class PresupuestoContabilidadDAO : GenericNHibernateDAO<PresupuestoContabilidad, int>, IPresupuestoContabilidadDAO
    {
        public PresupuestoContabilidadDAO(string sf)
            : base(sf)
        {
        }
        #region METHODS
        public List<PresupuestoContabilidadReporte> ObtenerVerificadorPresupuestos(rptVerificadorPresupuestosUI parametros)
        {
            var verificador = new List<PresupuestoContabilidadReporte>();
            var pcd = new PresupuestoContabilidadDetalle();
            // Column order is fixed, because the loop below reads each row by index. Adding,
            // removing or reordering a column means updating those indexes. The coalesce calls
            // turn a missing cost centre or parent into 0 or an empty string, so the Convert and
            // ToString calls below do not receive null.
            StringBuilder sb = new StringBuilder(@"SELECT pc.Id," //Id
                                                             + "pc.Empresa.Id," //EmpresaId
                                                            +"pc.Empresa.Clave," //EmpresaClave
                                                             +"pc.Empresa.Nombre," //EmpresaNombre
                                                            +"pc.Sucursal.Id," //SucursalId
                                                            +"pc.Sucursal.Clave," //SucursalClave
                                                            +"pc.Sucursal.Nombre," //SucursalNombre
                                                             +"cc.Id," //CuentaContableId
                                                             +"cc.LineaImpresion," //CuentaContableClave
                                                             +"cc.Nombre," //CuentaContableNombre
                                                             +"pc.Anio," //Anio
                                                             +"pcd.Mes," //Mes
                                                             +"pcd.ImportePresupuesto," //Importe
                                                             +"pcd.ImporteReclasificado," //ImporteReclasificado
                                                             +"coalesce(cc.Padre.Id,0)," //CuentaContablePadreId
                                                             +"cc.NumeroHijos," //cc.NumeroHijos
                                                             +"cc.NumeroNivel," //cc.NumeroNivel
                                                             +"coalesce(cen.Id,0)," //CentroCostoId
                                                             +"coalesce(cen.LineaImpresion,'')," //CentroCostoClave
                                                             +"coalesce(cen.Nombre,'')," //CentroCostoNombre
                                                             +"coalesce(cen.Padre.Id,0) " //CentroCostoPadreId
                                                             +"FROM PresupuestoContabilidadDetalle pcd "
                                                             +"inner join pcd.PresupuestoContabilidad pc "
                                                             +"inner join pc.CuentaContable cc "
                                                             +"left join pc.CentroCosto cen "
                                                             );
            // StrWhere is appended as raw HQL right after the joins. It must be empty or a clause
            // written against the aliases pcd, pc, cc and cen.
            sb.Append(parametros.StrWhere);
            if (parametros.Anio > 0)
            {
                // The connector is chosen by a case-insensitive search for "where" in StrWhere.
                // With an empty StrWhere the text becomes " where pc.Anio = N"; if StrWhere
                // already has a where clause, " and " is used instead.
                sb.Append(parametros.StrWhere.ToLower().Contains("where") ? " and " : " where ");
                sb.Append(string.Format("pc.Anio = {0} ", parametros.Anio));
                // The month filter is added only when a year is given, so SoloUnMes has no effect
                // when Anio is 0 or less.
                if (parametros.SoloUnMes)
                {
                    sb.Append(string.Format("and pcd.Mes = {0} ", parametros.Mes));
                }
            }

            // Each element is an object[] holding the projected columns in select-list order; the
            // cast requires FindObjectsByQuery to return an ArrayList.
            var Items = (ArrayList)FindObjectsByQuery(sb.ToString());


            foreach (object[] item in Items)
            {

                var _item = new Core.PresupuestoContabilidadReporte()
                {
                    Id = Convert.ToInt32(item.GetValue(0))
                };
                // A budget produces one row per month. If a report item with this Id already
                // exists, it is reused, so this month's amount lands on the same object instead of
                // a duplicate.
                if (verificador.Where(f => f.Id == _item.Id).ToList().Count == 1)
                {
                    _item = verificador.Where(f => f.Id == _item.Id).ToList()[0];
                }

                _item.Id = Convert.ToInt32(item.GetValue(0));
                _item.EmpresaId = Convert.ToInt32(item.GetValue(1));
                _item.EmpresaClave = Convert.ToInt32(item.GetValue(2));
                _item.EmpresaNombre = item.GetValue(3).ToString();
                _item.SucursalId = Convert.ToInt32(item.GetValue(4));
                _item.SucursalClave = Convert.ToInt32(item.GetValue(5));
                _item.SucursalNombre = item.GetValue(6).ToString();
                _item.CuentaContableId = Convert.ToInt32(item.GetValue(7));
                _item.CuentaContableClave = item.GetValue(8).ToString();
                _item.CuentaContableNombre = item.GetValue(9).ToString();
                _item.Anio = Convert.ToInt32(item.GetValue(10));
                int mes = Convert.ToInt32(item.GetValue(11));
                decimal importepresupuesto = Convert.ToDecimal(item.GetValue(12));
                decimal importereclasificado = Convert.ToDecimal(item.GetValue(13));
                decimal importetotal = importepresupuesto + importereclasificado;
                decimal importemostrar = 0;
                // Contenido picks the amount to show: 1 is the budgeted amount, 2 the reclassified
                // amount and 3 their sum, while any other value leaves 0. For example, budget 100
                // and reclassified -20 give 100, -20 or 80.
                switch (parametros.Contenido)
                {
                    case 1:
                        importemostrar = importepresupuesto;
                        break;
                    case 2:
                        importemostrar = importereclasificado;
                        break;
                    case 3:
                        importemostrar = importetotal;
                        break;
                    default:
                        break;
                }
                // The month property is set by name through reflection. Month 3 is formatted as
                // "03", so the value goes to Importe03; this requires
                // PresupuestoContabilidadReporte to have a property named Importe plus the
                // two-digit month.
                _item.GetType().GetProperty("Importe" + mes.ToString("0#")).SetValue(_item, importemostrar, null);
                _item.ImporteMes = importemostrar;
                _item.MesNombre = Tools.ObtenerMesNombre(mes, false);
                _item.CuentaContablePadreId = Convert.ToInt32(item.GetValue(14));
                _item.NumeroHijos = Convert.ToInt32(item.GetValue(15));
                _item.NumeroNivel = Convert.ToInt32(item.GetValue(16));
                _item.CentroCostoId = Convert.ToInt32(item.GetValue(17));
                _item.CentroCostoClave = item.GetValue(18).ToString();
                _item.CentroCostoNombre = item.GetValue(19).ToString();
                // Only new items are added here; reused items are already in the list and were
                // updated in place.
                if (verificador.Where(f => f.Id == _item.Id).ToList().Count == 0)
                {
                    verificador.Add(_item);
                }

            }
            return verificador;
        }
        /// <summary>
        /// Keeps the detail rows whose Ids are still in entity.Detalle and deletes the budget's
        /// other details. When Detalle is null, nothing is deleted.
        /// </summary>
        public void EliminarDetalles(PresupuestoContabilidad entity)
        {
            if (entity.Detalle != null)
            {
                string query = string.Format(@"delete PresupuestoContabilidadDetalle pcd where pcd.PresupuestoContabilidad.Id = {0} ", entity.Id);
                // If Detalle is empty, the not-in clause is left out and every detail of the
                // budget is deleted. Ids 4 and 9 give "and pcd.Id not in(4,9)".
                if (entity.Detalle.Count > 0)
                {
                    query = query + string.Format(@"and pcd.Id not in({0}) ",
                                                   string.Join(",", entity.Detalle.Select(P => P.Id).ToArray()));
                }
                // Any failure is rethrown as a VelleLioException with a fixed message about an
                // existing relation, and the original exception is not kept.
                try
                {
                    _sf.GetCurrentSession().CreateQuery(query).ExecuteUpdate();
                }
                catch
                {
                    throw new VelleLioException("Error al Eliminar Detalle Del Presupuesto, ya tiene una relación");
                }
            }
        }
        #endregion
    }
}
