/*
 * Builds treasury-movement report rows from movement detail lines. The method appends a date
 * filter to a caller-supplied filter fragment, joins it to a fixed multi-table query and the
 * caller's ordering text, and runs it through the database service inside the current
 * NHibernateHelper transaction. It then maps each result row by column position into a
 * rptMovimientosdeTesoreria. Foreign-currency amounts are multiplied by the row's exchange rate
 * when monedaNacional is true.
 */
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using VelleLio.Base.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Web;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Web.Hosting;
using Bytescout.XLS;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Base;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoTesoreria : ServiciosBarraBotones<MovimientoTesoreria, int>, IServiciosMovimientoTesoreria
    {
        /// <summary>
        /// fInicio must parse as a date, and an empty fFin leaves the range open-ended. where is
        /// either blank or a full clause that starts with its own "where" keyword. orderBy is
        /// appended verbatim, so it must carry "order by" itself.
        /// </summary>
        public IList<rptMovimientosdeTesoreria> ObtenerMovimientosTesoreriaVerificador(string fInicio, string fFin, string where, string orderBy, bool monedaNacional)
        {

            // The database service is looked up by name in the Spring context on every call.
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos _servicioDB = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            System.Data.DataTable tabla;

            // The query joins the transaction already open for sm.currentDataBase instead of
            // starting its own.
            System.Data.SqlClient.SqlTransaction transaccion =
                NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string asd = where;

            // A blank filter gets " where " and a non-blank one gets " and ". Trim(' ') strips
            // only spaces, so a filter made only of tabs still counts as non-blank.
            if (asd.Trim(' ') != "")
            {
                where += " and ";
            }
            else
            {
                where += " where ";
            }
            // Style 112 turns Fecha into yyyyMMdd text, which sorts like a date and ignores the
            // time of day. With no fFin, only the lower bound applies.
            if (fFin == "")
            {
                where += " convert(varchar,mt.Fecha,112)>='";
                where += Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' ";
            }
            else
            {
                where += " ((( convert(varchar,mt.Fecha,112) between ";

                where += string.Format("'{0}' and ", Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                where += string.Format("'{0}' ))) ", Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
            }

            string query = string.Empty;

            // The mapping below reads columns by position: index 20 is importePagar, and 23 to 26
            // are moneda clave, nombre, tipoCambio and tipo. Columns from left joins can come back
            // null, which is why those columns are checked for empty text before parsing.
            query = @" select mt.id, e.clave, e.nombre,s.clave,s.nombre, tp.clave,tp.nombre, mt.clave,mt.fecha,mt.hora,ciet.clave, 
              ciet.nombre,chqe.clave,chqe.nombre,mtd.folioCheque,mtd.docuSerie,mtd.docuNumero,mtd.movimientoAutomatico,mtd.importeAbonado,mtd.fechaVencimiento,mtd.importePagar, 
              n.lineaImpresion ,n.nombre, m.clave, m.nombre,mtd.tipoCambio,tm.clave 
               from tblMovimientosTesoreriaDetalle as mtd 
              inner join tblMovimientosTesoreria as mt on mt.id = mtd.idMovimientoTesoreria 
              inner join tblEmpresas as e on mt.idEmpresa = e.id 
              inner join tblSucursales as s on s.id = mt.idSucursal 
              inner join tblTiposPolizas as tp on tp.id  = mt.idTipoPoliza 
              left join tblClientes as clien on clien.id = mtd.idCliente 
              left join tblProveedores as p on p.id = mtd.idProveedor
              left join tblMonedas as m on m.id = mtd.idMoneda 
              left join tblTiposMonedas as tm on tm.id = m.tipoMoneda 
              left join tblNiveles as n on n.id = mtd.idct  
              inner join tblConceptosIngresoEgresoTesoreria as ciet on ciet.id = mtd.idConceptoIngresoEgreso 
              left join tblChequerasTesoreria as chqe on chqe.id = mtd.idChequera";

            // where and orderBy are concatenated directly after the last join, so each must begin
            // with a space or keyword.
            query = query + where + orderBy;
            tabla = _servicioDB.ObtenerDataTable(transaccion, query);

            List<rptMovimientosdeTesoreria> balanza = new List<rptMovimientosdeTesoreria>();

            // When there are no rows, the method returns an empty list rather than null.
            if (tabla.Rows.Count > 0)
            {
                foreach (System.Data.DataRow dr in tabla.Rows)
                {
                    var obj = new rptMovimientosdeTesoreria();

                    // Columns parsed without a check (0, 1, 3, 7, 10, 16, 20) must be non-null
                    // numbers, or parsing throws.
                    obj.Id = long.Parse(dr[0].ToString());
                    obj.EmpresaClave = int.Parse(dr[1].ToString());
                    obj.EmpresaNombre = dr[2].ToString();
                    obj.SucursalClave = int.Parse(dr[3].ToString());
                    obj.SucursalNombre = dr[4].ToString();
                    obj.TipoPolizaClave = dr[5].ToString();
                    obj.TipoPolizaNombre = dr[6].ToString();
                    obj.Clave = int.Parse(dr[7].ToString());
                    if (!string.IsNullOrEmpty(dr[23].ToString()))
                        obj.MonedaClave = int.Parse(dr[23].ToString());
                    if (!string.IsNullOrEmpty(dr[24].ToString()))
                        obj.MonedaNombre = dr[24].ToString();
                    if (!string.IsNullOrEmpty(dr[25].ToString()))
                        obj.TipoCambio = decimal.Parse(dr[25].ToString());

                    // A missing currency type defaults to "N", so only an explicit "E" triggers
                    // conversion.
                    if (!string.IsNullOrEmpty(dr[26].ToString()))
                    {
                        obj.MonedaTipo = dr[26].ToString();
                    }
                    else
                    {
                        obj.MonedaTipo = "N";
                    }


                    if (string.IsNullOrEmpty(dr[8].ToString()))
                    {
                        obj.Fecha = null;
                    }
                    else
                    {
                        // Round-tripping through the short date string drops the time part.
                        // Parsing relies on the current culture reading its own short-date format.
                        obj.Fecha = DateTime.Parse(DateTime.Parse(dr[8].ToString()).ToShortDateString());
                    }

                    obj.ConceptoClave = int.Parse(dr[10].ToString());
                    obj.ConceptoNombre = dr[11].ToString();
                    // A concept clave of 45 marks the row "I" and fills ImporteCargo, while 150
                    // marks it "E" and fills ImporteAbono. Each row sets only one of the two.
                    if (obj.ConceptoClave < 100)
                    {
                        obj.IngresoEgreso = "I";
                        // For example, a foreign row with TipoCambio 17.5 and importePagar 100
                        // yields 1750 when monedaNacional is true, and 100 otherwise.
                        if (obj.MonedaTipo == "E" && monedaNacional == true)
                        {
                            obj.ImporteCargo = obj.TipoCambio * decimal.Parse(dr[20].ToString());
                        }
                        else
                        {
                            obj.ImporteCargo = decimal.Parse(dr[20].ToString());
                        }
                    }
                    else
                    {
                        obj.IngresoEgreso = "E";
                        if (obj.MonedaTipo == "E" && monedaNacional == true)
                        {
                            obj.ImporteAbono = obj.TipoCambio * decimal.Parse(dr[20].ToString());
                        }
                        else
                        {
                            obj.ImporteAbono = decimal.Parse(dr[20].ToString());
                        }
                    }
                    if (!string.IsNullOrEmpty(dr[12].ToString()))
                        obj.ChequeraClave = int.Parse(dr[12].ToString());
                    if (!string.IsNullOrEmpty(dr[13].ToString()))
                        obj.ChequeraNombre = dr[13].ToString();
                    if (!string.IsNullOrEmpty(dr[14].ToString()))
                        obj.FolioCheque = int.Parse(dr[14].ToString());
                    obj.Serie = dr[15].ToString();
                    obj.Folio = int.Parse(dr[16].ToString());
                    // Importe repeats the same conversion regardless of direction, so it always
                    // equals whichever of cargo or abono was filled.
                    if (obj.MonedaTipo == "E" && monedaNacional == true)
                    {
                        obj.Importe = obj.TipoCambio * decimal.Parse(dr[20].ToString());
                    }
                    else
                    {
                        obj.Importe = decimal.Parse(dr[20].ToString());
                    }
                    if (!string.IsNullOrEmpty(dr[21].ToString()))
                        obj.CuentaClave = dr[21].ToString();
                    if (!string.IsNullOrEmpty(dr[22].ToString()))
                        obj.CuentaNombre = dr[22].ToString();

                    balanza.Add(obj);
                }
            }

            return balanza;

        }

    }
}
