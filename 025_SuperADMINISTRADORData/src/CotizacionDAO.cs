/*
 * Reads Cotizacion data for a report and prunes Cotizacion detail rows. ObtenerCotizaciones puts
 * together an HQL string from a fixed select, the caller's StrWhere, a date range and a fixed
 * ordering. It runs that string through the inherited FindObjectsByQuery and pairs each row with
 * header names to get dynamic objects. EliminarDetalles runs a bulk delete on the current session
 * taken from the base class's _sf.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using System.Collections;
using VelleLio.Infraestructure.Core;
using NHibernate.Criterion;
using VelleLio.Base.Utils;
using NHibernate;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Data
{
    public class CotizacionDAO : GenericNHibernateDAO<Cotizacion, int>, ICotizacionDAO
    {

        public CotizacionDAO(string sf): base(sf)
        {
            
        }

        public List<object> ObtenerCotizaciones(rptCotizacionesUI rptParametros)
        {
            StringBuilder sbFrom = new StringBuilder();
            StringBuilder sbWhere = new StringBuilder();
            StringBuilder sbOrderBy = new StringBuilder();

            string orden = "asc";
 
            Cotizacion entidad = new Cotizacion();
            CotizacionDetalle entidad2 = new CotizacionDetalle();

            // Returns 15 columns per row. Usuarios is the Cantidad of the detail whose Orden is 1,
            // and TotalImporte is the sum of every detail Total. This column order must match the
            // header names below.
            sbFrom.Append("Select cot.Empresa.Id, cot.Empresa.Clave, cot.Empresa.Nombre, cot.Sucursal.Id, cot.Sucursal.Clave, cot.Sucursal.Nombre, cot.Prospecto.Id, cot.Prospecto.Clave, cot.Prospecto.Nombre, cot.InformacionGenerica.Alta, cot.Id, cot.Clave, cot.Nombre, (Select cotDet.Cantidad from CotizacionDetalle as cotDet where cotDet.Cotizacion.Id = cot.Id and cotDet.Orden = 1) as Usuarios, (Select Sum(cotDet.Total) from CotizacionDetalle as cotDet where cotDet.Cotizacion.Id = cot.Id) as TotalImporte FROM Cotizacion as cot ");

            // A non-empty StrWhere must carry its own where keyword and gets " and " appended.
            // Otherwise " where " is added. In both cases "1=1" gives a predicate the date
            // conditions can follow with "and". A null StrWhere throws NullReferenceException at
            // Trim.
            if (rptParametros.StrWhere.Trim() != "")
            {
                sbWhere.Append(rptParametros.StrWhere + " and ");
            }
            else
            {
                sbWhere.Append(" where ");
            }
            sbWhere.Append("1=1 ");

            //por cada parámetro vamos armando el where dependiendo de los campos que hay que comparar
            sbWhere.Append(" and ( convert(varchar,cot.InformacionGenerica.Alta,112)>='{0}' ".Format(rptParametros.FechaInicio.ToString("yyyyMMdd")));
            // Both bounds compare the Alta day as a yyyyMMdd string (SQL Server style 112), so the
            // range is inclusive by whole day and ignores time of day.
            sbWhere.Append(" and convert(varchar,cot.InformacionGenerica.Alta,112)<='{0}' ) ".Format(rptParametros.FechaFin.ToString("yyyyMMdd")));


            // Sorts by empresa, then sucursal, then prospecto Clave, all in the ascending
            // direction held in orden.
            sbOrderBy.Append(" order by {0} {1}, {2} {1}, {3} {1}".Format(string.Format("cot.Empresa.Clave"), orden, string.Format("cot.Sucursal.Clave"), string.Format("cot.Prospecto.Clave")));

            //le agregamos al where la ordenacion
            sbFrom.Append(sbWhere.ToString() + sbOrderBy.ToString());

            ArrayList lstResultado = (ArrayList)FindObjectsByQuery(sbFrom.ToString(), 1);


            StringBuilder textoEncabezadoTabla = new StringBuilder();
            textoEncabezadoTabla.Append("EmpresaId|EmpresaClave|EmpresaNombre|SucursalId|SucursalClave|SucursalNombre|ProspectoId|ProspectoClave|ProspectoNombre|Fecha|Id|Clave|Folio|Usuarios|Total");

            // Gives the 15 names, in the same order as the select columns, used to label each row.
            string[] lstNombreCampos = textoEncabezadoTabla.ToString().Split('|');

            
            #region Codigo que une el Resultado de información con el encabezado de Tabla en una sola estructura
            List<object> ilstResultadosJuntos = new List<object>();
            // The helper's return value is cast to List<object>, so a different list type throws
            // InvalidCastException.
            ilstResultadosJuntos = (List<object>)VelleLio.Base.Utils.Tools.GetDynamicObjects(lstResultado, lstNombreCampos, "CotizacionDTO");
            #endregion 

            return ilstResultadosJuntos;
        }

        public void EliminarDetalles(Cotizacion entity)
        {
            try
            {
                // Deletes the detail rows of this Cotizacion whose Id is not in entity.Detalle.
                // For example, Detalle Ids 4 and 7 give "not in(4,7)", so any other stored detail
                // rows are removed. An empty Detalle gives "not in()".
                _sf.GetCurrentSession().CreateQuery("delete CotizacionDetalle as cd where cd.Cotizacion.Id = {0} and cd.Id not in({1})".Format(entity.Id, string.Join(",", entity.Detalle.Select(P=>P.Id).ToArray()))).ExecuteUpdate();
            }
            catch
            {
                // Any failure, whatever its cause, is replaced by this exception, and the original
                // exception is not kept.
                throw new VelleLioException("Error al Eliminar Los Artículos de la cotización, ya tienen una relación");
            }
        }
    }
}
