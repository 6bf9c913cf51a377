/*
 * Builds a kardex-style list of inventory costing movements for the given filters. It gets the
 * query text from the DAO and runs it on the current SqlTransaction, then maps each returned row
 * by column position into an ArticuloCosteo with nested DTOs. When a stored setting is on, the
 * rows are narrowed to the branches linked to the session user in tblUsuarioSucursales. Finally it
 * writes an audit entry describing the request and returns the list. The web session must hold
 * idUsuario, and this.sm must carry the current database, company, branch, user and connection
 * string.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Web.Mvc;
using VelleLio.Base.View;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
   public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
   {
      /// <summary>
      /// Every filter argument except conceptosAExcluir is forwarded as-is to the DAO query
      /// builder, so its defaults decide what an omitted filter means.
      /// </summary>
      public List<ArticuloCosteo> ObtenerListaArticuloCosteoPorParametrosSQL(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string idLinea, string idSubLinea, string idConceptoES, string idArticulo, decimal cantidad, decimal costoUnitario, bool asc = true, int anio = 0, bool incluirCancelados = false, bool _validarCantidad = false, bool _validarCosto = false, string origenDestino = "", int orderByy = 1, string ssubLinea = "", string ssSubLinea = "", string sssSubLinea = "", string ssssSubLinea = "", string proveedorAsignado = "", string idCategoria = "", int linasPorEmpresa = 1, string conceptosAExcluir = "")
      {
         List<ArticuloCosteo> _listaArticuloCosteo = new List<ArticuloCosteo>();

         List<ArticuloCosteo> _RESULTADOFINAL = new List<ArticuloCosteo>();

         // Both the database service and, later, the audit service are looked up by object name in
         // the Spring context.
         IApplicationContext contextSpring = ContextRegistry.GetContext();
         IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)contextSpring.GetObject("ServiciosBaseDatos");


         // The current NHibernate transaction for this database is cast to SqlTransaction so that
         // the setting lookup, the branch query and the kardex query all run inside it.
         SqlTransaction t = (SqlTransaction)NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());

         // If the session has no idUsuario, the ToString call throws before any query runs.
         int idUsuario = Int32.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());
         bool mostrarinfoGeneralSoloSucursales = false;

         #region Mostrar Reporte General de Sucursales exclusivo
         // A missing setting leaves the flag false, so no branch filtering happens. A value other
         // than a "true" or "false" string makes Convert.ToBoolean throw.
         var pppp = ServiciosBaseDatos.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", t);
         if (pppp != null)
         {
            mostrarinfoGeneralSoloSucursales = Convert.ToBoolean(pppp.ToString());
         }

         List<int> idSucursalesPermitidas = new List<int>();

         // The permitted branches are read even when the flag is off. The third column of each row
         // is taken as the branch id and must parse as an int.
         DataTable dt22 = ServiciosBaseDatos.ObtenerDataTable(t, "Select * from tblUsuarioSucursales where idUsuario = " + idUsuario);
         foreach (DataRow row in dt22.Rows)
         {
            idSucursalesPermitidas.Add(Int32.Parse(row[2].ToString()));
         }

         #endregion

         // The positional indexes used below depend on the column order of this query; adding or
         // reordering columns in it shifts every mapping.
         string _Consulta = _DAO.ObtenerQueryParaKardexPorParametros(fechaInicial, fechaFinal, idEmpresa, idSucursal, idCuentaInventario, idLinea, idSubLinea, idConceptoES, idArticulo, cantidad, costoUnitario, asc, anio, incluirCancelados, _validarCantidad, _validarCosto, origenDestino, orderByy,ssubLinea,ssSubLinea,sssSubLinea,ssssSubLinea,proveedorAsignado,idCategoria,linasPorEmpresa);


         List<ArticuloCosteo> resultado = new List<ArticuloCosteo>();

         DataTable rows = ServiciosBaseDatos.ObtenerDataTable(t, _Consulta);
         foreach (DataRow dr in rows.Rows)
         {

            ArticuloCosteo ar = new ArticuloCosteo();
            // The key is read from column 78, so the result set must have at least 79 columns.
            ar.Id = long.Parse(dr[78].ToString());
            ar.IdEmpresa = new EmpresaDTO { Id = Int32.Parse(dr[0].ToString()), Clave = Int32.Parse(dr[1].ToString()), Nombre = dr[2].ToString() };
            ar.EmpresaClave = Int32.Parse(dr[1].ToString());
            ar.IdSucursal = new SucursalDTO { Id = Int32.Parse(dr[3].ToString()), Clave = Int32.Parse(dr[4].ToString()), Nombre = dr[5].ToString() };
            ar.SucursalClave = Int32.Parse(dr[4].ToString());
            ar.IdCuentaInventario = new CuentaInventarioDTO { Id = Int32.Parse(dr[6].ToString()), Clave = Int32.Parse(dr[7].ToString()), Nombre = dr[8].ToString() };
            ar.CuentaInventarioClave = Int32.Parse(dr[7].ToString());
            // The line hierarchy is built up to three levels. The parent comes from columns 20–23
            // only when column 20 is non-empty, and the grandparent from columns 26–29 only when
            // column 26 is non-empty. With an empty column 20, Padre is null and column 26 is
            // never read.
            ar.Articulo = new ArticuloDTO { Id = Int32.Parse(dr[9].ToString()), Clave = dr[10].ToString(), Nombre = dr[11].ToString(), Linea = new Linea { Id = Int32.Parse(dr[14].ToString()), Clave = Int32.Parse(dr[15].ToString()), Nombre = dr[16].ToString(), LineaImpresion = dr[17].ToString(), Padre = String.IsNullOrEmpty(dr[20].ToString())?null:new Linea { Id = Int32.Parse(dr[20].ToString()), Clave = Int32.Parse(dr[21].ToString()), Nombre = dr[22].ToString(), LineaImpresion = dr[23].ToString(), Padre = String.IsNullOrEmpty(dr[26].ToString()) ? null : new Linea { Id = Int32.Parse(dr[26].ToString()), Clave = Int32.Parse(dr[27].ToString()), Nombre = dr[28].ToString(), LineaImpresion = dr[29].ToString() } } } };
            ar.ArticuloClave = dr[10].ToString();
            // An article of a line without sub-lines has no parent line: its line is its own.
            ar.LineaClave = Int32.Parse(String.IsNullOrEmpty(dr[23].ToString()) ? dr[15].ToString() : dr[23].ToString());
            // The sub-line key is the LineaImpresion text of the article's own line, not a numeric
            // key.
            ar.SubLineaClave = dr[17].ToString();
            // These quantity, cost, date and stock columns use culture-dependent parsing with no
            // empty-value fallback. A NULL column yields an empty string and makes the whole call
            // throw.
            ar.CantidadCargo = decimal.Parse(dr[48].ToString());
            ar.CantidadAbono = decimal.Parse(dr[49].ToString());
            ar.Costo = decimal.Parse(dr[50].ToString());
            ar.Fecha = Convert.ToDateTime(dr[51].ToString());
            ar.Existencia = decimal.Parse(dr[52].ToString());
            ar.CostoFinal = decimal.Parse(dr[53].ToString());
            // An empty column 54 means the movement affects no other costing record, so the
            // reference stays null.
            ar.CosteoAfecta = String.IsNullOrEmpty(dr[54].ToString()) ? (ArticuloCosteoDTO)null : new ArticuloCosteoDTO { Id = Int64.Parse(dr[54].ToString()) };
            // Optional columns fall back to 0, an empty string or an empty OrigenDestino. The
            // detail id, the concept columns, the folio and column 63 must be present.
            ar.MovimientoInventarioDetalleAfecta = new MovimientoInventarioDetalleDTO
            {
               Id = long.Parse(dr[55].ToString()),
               ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = int.Parse(dr[56].ToString()), Clave = int.Parse(dr[57].ToString()), Nombre = dr[58].ToString() },
               //COMPROBANTE
               ComprobanteSerie = String.IsNullOrEmpty(dr[59].ToString()) ? "" : dr[59].ToString(),
               ComprobanteFolio = long.Parse(dr[60].ToString()),
               IdComprobanteVentaDetalle = String.IsNullOrEmpty(dr[61].ToString()) ? 0 : long.Parse(dr[61].ToString()),
               IdComprobanteCompraDetalle = String.IsNullOrEmpty(dr[62].ToString()) ? 0 : long.Parse(dr[62].ToString()),
               MovimientoInventario = new MovimientoInventario
               {
                  Id = Int32.Parse(dr[63].ToString()),
                  Clave = Int32.Parse(dr[63].ToString())
               },
               PrecioVentaBase = decimal.Parse(String.IsNullOrEmpty(dr[65].ToString()) ? "0" : dr[65].ToString()),
               PrecioVentaReal = decimal.Parse(String.IsNullOrEmpty(dr[66].ToString()) ? "0" : dr[66].ToString()),
               ProporcionPrecioKit = decimal.Parse(String.IsNullOrEmpty(dr[67].ToString()) ? "0" : dr[67].ToString()),
               OrigenDestino = String.IsNullOrEmpty(dr[68].ToString()) ? new OrigenDestino() : new OrigenDestino { Id = int.Parse(dr[68].ToString()), Clave = int.Parse(dr[69].ToString()), Nombre = dr[70].ToString() },
               OrigenDestinoClave = String.IsNullOrEmpty(dr[69].ToString()) ? 0 : int.Parse(dr[69].ToString()),
               OrigenDestinoAlterno = String.IsNullOrEmpty(dr[71].ToString()) ? new OrigenDestino() : new OrigenDestino { Id = int.Parse(dr[71].ToString()), Clave = int.Parse(dr[72].ToString()), Nombre = dr[73].ToString() },
               ObservacionOrigenDestino = String.IsNullOrEmpty(dr[74].ToString()) ? "" : dr[74].ToString(),
               Referencia = String.IsNullOrEmpty(dr[76].ToString())? "":dr[76].ToString()

            };
            // A null cancellation date means the movement is not cancelled.
            ar.FechaCancelado = String.IsNullOrEmpty(dr[77].ToString()) ? (DateTime?)null : Convert.ToDateTime(dr[77].ToString());

            string[] tokens = dr[17].ToString().Split(' ');
            int useTokens = tokens.Length;

            string _LINEA_A = "";
            string _LINEA_B = "";
            string _LINEA_C = "";
            string _LINEA_D = "";
            string _LINEA_E = "";

            string _Filter = idLinea+idSubLinea+ssubLinea+ssSubLinea+sssSubLinea+ssssSubLinea;
   
            if (useTokens > 0)
            {
               switch (useTokens)
               {
                  case 1:
                     _LINEA_A = tokens[0];

                     break;
                  case 2:
                     _LINEA_A = tokens[0];
                     _LINEA_B = tokens[1];
                     break;
                  case 3:
                     _LINEA_A = tokens[0];
                     _LINEA_B = tokens[1];
                     _LINEA_C = tokens[2];
                     break;
                  case 4:
                     _LINEA_A = tokens[0];
                     _LINEA_B = tokens[1];
                     _LINEA_C = tokens[2];
                     _LINEA_D = tokens[3];
                     break;
                  case 5:
                     _LINEA_A = tokens[0];
                     _LINEA_B = tokens[1];
                     _LINEA_C = tokens[2];
                     _LINEA_D = tokens[3];
                     _LINEA_E = tokens[4];
                     break;
                  case 6:
                     break;
                  case 7:
                     break;
               }
            }

            // Each mapped row is added to the working list; filtering happens only afterwards.
            _listaArticuloCosteo.Add(ar);
         }

         // With the setting on, a row is kept only if its branch Id is in the permitted list. For
         // example, with permitted branches {1, 3} and rows for branches 1, 2 and 3, only the rows
         // for 1 and 3 remain. An empty permitted list yields an empty result.
         if(mostrarinfoGeneralSoloSucursales==true){
            _RESULTADOFINAL = _listaArticuloCosteo;

            foreach (var item in _RESULTADOFINAL)
            {
               if (idSucursalesPermitidas.IndexOf(item.IdSucursal.Id) == -1)
               {

               }
               else
               {
                  resultado.Add(item);
               }
            }
         }else{
            // With the setting off, the mapped list itself is returned, unfiltered.
            resultado = _listaArticuloCosteo;
         }

         #region Bitacora
         IServiciosBitacora ServiciosBitacoraDatos = (IServiciosBitacora)contextSpring.GetObject("ServiciosBitacora");
         string _codicoarticulo = string.Empty;
         // The audit text names the article key of the first returned row, or nothing when the
         // result is empty.
         if (resultado.Count > 0)
         {
             _codicoarticulo = resultado[0].ArticuloClave;   
         } 

         // The description records the article, the date range and the company, branch and
         // inventory-account filters as passed in. The other filters are not recorded.
         string _bitacora = "Reporte de Kardex Generado,  Articulo: " + _codicoarticulo + " - " + idArticulo + " Fechas :" + fechaInicial + "=>" + fechaFinal + " Filtros:  Empresa [" + idEmpresa + "], " + "Sucursal[" + idSucursal + "], " + "Cuenta Inv.[" + idCuentaInventario + "]  ";

         // Company, branch and user come from the session manager, not from the filter arguments,
         // so the entry reflects who ran the report rather than what was queried.
         var BITACORA = new Bitacora()
         {
            Catalogo = "Kardex Impresion QS",
            Fecha = DateTime.Now,
            Descripcion = _bitacora,
            IdEmpresa = Int32.Parse(this.sm.idEmpresa.ToString()),
            NombreEmpresa = this.sm.nombreEmpresa.ToString(),
            IdSucursal = Int32.Parse(this.sm.idSucursal.ToString()),
            NombreSucursal = this.sm.nombreSucursal.ToString(),
            IdUsuario = int.Parse(this.sm.idUsuario.ToString()),
            NombreUsuario = this.sm.nombreUsuario.ToString(),
            TipoMovimiento = EnumTipoMovimiento.EjecucionConsulta
         };
         // The entry is written with the session's connection string. Any failure here propagates
         // and the already-built result is not returned.
         ServiciosBitacoraDatos.GrabarBitacora(BITACORA, this.sm.cadenaConexion.ToString(), true);
         #endregion

         return resultado;
      }



   }
}
