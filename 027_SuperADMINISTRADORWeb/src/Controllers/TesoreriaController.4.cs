/*
 * Web actions for expense records (gastos) look up one expense by company, branch and key, find
 * the most recent expense for a company and branch or for a supplier RFC, and step between expense
 * keys. Each action gets its services from the Spring context by name. Each runs raw SQL through
 * the database service on the transaction that NHibernateHelper returns for sm.currentDataBase.
 * Replies are JsonDataResult objects with a hand-built body. Whole expense objects are first
 * serialized to JSON and then Base64-encoded into the message field, while plain numbers go into
 * that field directly.
 */
using System;
using System.IO.Compression;
using System.Linq;
using System.Web.Mvc;

using System.Web;
using System.Security.Principal;
using System.Resources;
using System.Linq;
using System.ServiceModel;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Data;
using System.Data.SqlClient;

using VelleLio.CFDI.Core;
using VelleLio.CFD;

using SuperADMINISTRADOR.Core;

using log4net;
using HtmlAgilityPack;
using Ionic.Zip;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;

using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// Controlador para Tesoreria
    /// </summary>
    public partial class TesoreriaController : SuperAdminController
    {
        #region Gasto

        /// <summary>
        /// Returns the expense matching company, branch and key as Base64-encoded JSON. The record
        /// comes either from a hand-written SQL read or from the expense service's FindById,
        /// depending on the DiversosGastosUsarSqlCargar setting. When no expense matches, the reply
        /// carries a placeholder expense holding only the requested ids, the key and the current
        /// time.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarGastoClave(int idEmpresa, int idSucursal, int clave)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos oServiciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosGasto oServiciosGasto = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosGasto)ctx.GetObject("ServiciosGasto");

            // The scalar lookup and the detailed SELECT below both run on this transaction.
            var oSqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal oServiciosConfiguracionGlobal = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");

            // Placeholder sent back unchanged when the lookup below finds no row, or when the SQL
            // branch's inner join to tblProveedores yields no row.
            var gasto = new Gasto()
            {
                Empresa = new EmpresaDTO() { Id = idEmpresa }, 
                Sucursal = new SucursalDTO() { Id = idSucursal },
                Fecha = DateTime.Now,
                Clave = clave
            };

            //Buscamos el id del gasto...
            int id = Convert.ToInt32(oServiciosBaseDatos.ExecuteScalar(oSqlTransaction, "select isnull((select top 1 id from tblGastos where idEmpresa = " + idEmpresa + 
                " and idSucursal = "+ idSucursal +" and clave = "+ clave +"),0);"));

            // The isnull wrapper in the lookup above makes id 0 when nothing matches, so with id 0
            // this whole block is skipped and the placeholder is returned.
            Boolean UsarSQLCargarGasto = false;
            if (id > 0)
            {
                ConfiguracionGlobal Globals = oServiciosConfiguracionGlobal.ObtenerCampoValorByCampo(idEmpresa, idSucursal, "DiversosGastosUsarSqlCargar");
                // An empty or null setting value falls back to "false". Convert.ToBoolean accepts
                // "true"/"false" in any case, so a value such as "True" enables the SQL path,
                // while any other text makes Convert.ToBoolean throw a FormatException.
                if (Convert.ToBoolean((!string.IsNullOrEmpty(Globals.Valor)) ? Globals.Valor : "false"))
                {
                    UsarSQLCargarGasto = true;
                }
                // True reads the row with the query below and maps it column by column, and false
                // delegates to oServiciosGasto.FindById(id).
                if (UsarSQLCargarGasto)
                {//Utiliza el query para la carga de los datos.
                    // The mapping below depends on this exact column order, so adding or moving a
                    // column shifts every later index. p.rfc sits at index 65 even though it
                    // belongs to the supplier built from indexes 14 to 16. The isnull wrappers at
                    // indexes 66 to 70 and 73 keep those columns from being DBNull, because they
                    // are converted without an empty check.
                    string SQLNuevo = string.Format(@"
                                     select g.id ,e.id,e.clave,e.nombre,s.id,s.clave ,s.nombre,g.clave,g.nombre,g.factura,g.facturaFecha ,g.fecha,g.fechaVecimiento,g.fechaAplicacion,p.id,p.clave ,p.nombre,cg.id,cg.clave,cg.nombre,cat.id ,cat.clave,cat.nombre,tg.id,tg.clave,tg.nombre ,acred.id,acred.clave,acred.nombre,m.id,m.clave ,m.nombre,g.tipoCambio,g.formaPago,g.observacion,us.id ,us.clave,us.nombre,ua.id,ua.clave,ua.nombre ,g.alta,g.baja,g.cambio,g.comentarios,ue.id ,ue.clave,ue.nombre,g.estado,g.idTipoTasa,g.subtotal ,g.iva,g.total,g.subtotalGrabado,g.ivaGrabado,ivaRetenido ,isrRetenido,g.subtotalTasa0,subtotalExento,subtotalNoAcreditable,g.ivaNoAcreditable ,g.uUID,g.idCheque,g.idct,g.datosBancarios,p.rfc,isnull(g.RutaPDF,''),isnull(g.revisado,0) 
                                    ,isnull(g.idVehiculo,0),isnull(g.idTipoServicioVehiculo,0) 
                                     ,isnull(g.autorizado,0),g.usuario_autoriza_gasto,g.fecha_autoriza_gasto, isnull(g.autoriza_gasto,0) 
                                     from tblGastos g 
                                     inner join tblempresas as e on e.id = g.idEmpresa 
                                     inner join tblSucursales as s on s.id = g.idSucursal 
                                     inner join tblProveedores as p on p.id = g.idProveedor 
                                     left join tblClasesGastos as cg on cg.id  = g.idClase
                                     left join tblGastoCategorias as cat on cat.id = g.idCategoria
                                     left join tblTiposGastos as tg on tg.id = g.idTipo 
                                     left join tblProveedores as acred on acred.id = g.idAcreedor 
                                     left join tblMonedas as m on m.id  = g.idMoneda  
                                     left join tblUsuarios as us on us.id = g.idSolicita  
                                     left join tblUsuarios as ua on ua.id = g.idAutoriza 
                                     left join tblUsuarios as ue on ue.id = g.idPersona 
                                     where  g.id = {0}", id);

                    // Filtering on the primary key normally returns one row. If none comes back,
                    // for example because the inner join finds no supplier, gasto keeps the
                    // placeholder.
                    DataTable dtGasto = oServiciosBaseDatos.ObtenerDataTable(oSqlTransaction, SQLNuevo);

                    if (dtGasto.Rows.Count > 0)
                    {
                        // Each row overwrites gasto, so if the joins ever returned more than one
                        // row, the last row wins.
                        foreach (DataRow dr in dtGasto.Rows)
                        {
                            Gasto gastoGlobal = new Gasto();
                            gastoGlobal.Id = int.Parse(dr[0].ToString());
                            gastoGlobal.Empresa = new EmpresaDTO() { Id = int.Parse(dr[1].ToString()), Clave = int.Parse(dr[2].ToString()), Nombre = dr[3].ToString() };
                            gastoGlobal.Sucursal = new SucursalDTO() { Id = int.Parse(dr[4].ToString()), Clave = int.Parse(dr[5].ToString()), Nombre = dr[6].ToString() };
                            gastoGlobal.Clave = int.Parse(dr[7].ToString());
                            gastoGlobal.Nombre = dr[8].ToString();
                            gastoGlobal.Factura = dr[9].ToString();
                            // A DBNull cell's ToString() is an empty string, so these checks skip
                            // NULL columns and leave the property at its default. Dates and
                            // decimals are parsed from the string form in the current culture.
                            if (!string.IsNullOrEmpty(dr[10].ToString()))
                                gastoGlobal.FacturaFecha = DateTime.Parse(dr[10].ToString());
                            if (!string.IsNullOrEmpty(dr[11].ToString()))
                                gastoGlobal.Fecha = DateTime.Parse(dr[11].ToString());
                            if (!string.IsNullOrEmpty(dr[12].ToString()))
                                gastoGlobal.FechaVecimiento = DateTime.Parse(dr[12].ToString());
                            if (!string.IsNullOrEmpty(dr[13].ToString()))
                                gastoGlobal.FechaAplicacion = DateTime.Parse(dr[13].ToString());

                            if (!string.IsNullOrEmpty(dr[14].ToString()))
                            {
                                // The supplier's Rfc comes from index 65, the p.rfc column placed
                                // near the end of the SELECT.
                                gastoGlobal.Proveedor = new ProveedorDTO()
                                {
                                    Id = int.Parse(dr[14].ToString()), Clave = int.Parse(dr[15].ToString()),
                                    Nombre = dr[16].ToString(), Rfc = dr[65].ToString()
                                };
                            }
                            if (!string.IsNullOrEmpty(dr[17].ToString()))
                            {
                                gastoGlobal.Clase = new ClaseGasto()
                                {
                                    Id = int.Parse(dr[17].ToString()),
                                    Clave = int.Parse(dr[18].ToString()),
                                    Nombre = dr[19].ToString()
                                };
                            }

                            if (!string.IsNullOrEmpty(dr[20].ToString()))
                            {
                                gastoGlobal.Categoria = new GastoCategoria()
                                {
                                    Id = int.Parse(dr[20].ToString()),
                                    Clave = int.Parse(dr[21].ToString()),
                                    Nombre = dr[22].ToString()
                                };
                            }
                            if (!string.IsNullOrEmpty(dr[23].ToString()))
                            {
                                gastoGlobal.Tipo = new TipoGasto()
                                {
                                    Id = int.Parse(dr[23].ToString()),
                                    Clave = int.Parse(dr[24].ToString()),
                                    Nombre = dr[25].ToString()
                                };
                            }
                            // The creditor joins tblProveedores a second time under the alias
                            // acred, so it reuses the ProveedorDTO type but gets no Rfc.
                            if (!string.IsNullOrEmpty(dr[26].ToString()))
                            {
                                gastoGlobal.Acreedor = new ProveedorDTO() { Id = int.Parse(dr[26].ToString()), Clave = int.Parse(dr[27].ToString()), Nombre = dr[28].ToString() };
                            }
                            if (!string.IsNullOrEmpty(dr[29].ToString()))
                            {
                                gastoGlobal.Moneda = new Moneda()
                                {
                                    Id = int.Parse(dr[29].ToString()),
                                    Clave = int.Parse(dr[30].ToString()),
                                    Nombre = dr[31].ToString()
                                };
                            }
                            if (!string.IsNullOrEmpty(dr[32].ToString()))
                            {
                                gastoGlobal.TipoCambio = decimal.Parse(dr[32].ToString());
                            }
                            if (!string.IsNullOrEmpty(dr[33].ToString()))
                            {
                                gastoGlobal.FormaPago = dr[33].ToString();
                            }
                            if (!string.IsNullOrEmpty(dr[34].ToString()))
                            {
                                gastoGlobal.Observacion = dr[34].ToString();
                            }
                            if (!string.IsNullOrEmpty(dr[35].ToString()))
                            {
                                gastoGlobal.Solicita = new UsuarioDTO()
                                {
                                    Id = int.Parse(dr[35].ToString()),
                                    Clave = int.Parse(dr[36].ToString()),
                                    Nombre = dr[37].ToString()
                                };
                            }
                            if (!string.IsNullOrEmpty(dr[38].ToString()))
                            {
                                gastoGlobal.Autoriza = new UsuarioDTO()
                                {
                                    Id = int.Parse(dr[38].ToString()),
                                    Clave = int.Parse(dr[39].ToString()),
                                    Nombre = dr[40].ToString()
                                };
                            }
                            // InformacionGenerica is always created, even when every audit column
                            // is NULL, so callers can read its fields without a null check. The
                            // comment text at index 44 becomes an empty string when NULL.
                            gastoGlobal.InformacionGenerica = new InformacionGenerica();
                            if (!string.IsNullOrEmpty(dr[41].ToString()))
                            {
                                gastoGlobal.InformacionGenerica.Alta = DateTime.Parse(dr[41].ToString());
                            }
                            if (!string.IsNullOrEmpty(dr[42].ToString()))
                            {
                                gastoGlobal.InformacionGenerica.Baja = DateTime.Parse(dr[42].ToString());
                            }
                            if (!string.IsNullOrEmpty(dr[43].ToString()))
                            {
                                gastoGlobal.InformacionGenerica.Cambio = DateTime.Parse(dr[43].ToString());
                            }
                            gastoGlobal.InformacionGenerica.Comentario = dr[44].ToString();

                            if (!string.IsNullOrEmpty(dr[45].ToString()))
                            {
                                gastoGlobal.InformacionGenerica.CodigoPersona = new UsuarioDTO()
                                {
                                    Id = int.Parse(dr[45].ToString()),
                                    Clave = int.Parse(dr[46].ToString()),
                                    Nombre = dr[47].ToString()
                                };
                    
                            }
                            if (!string.IsNullOrEmpty(dr[48].ToString()))
                            {
                                // A bit column converts to "True" or "False" through ToString(),
                                // which Boolean.Parse accepts.
                                gastoGlobal.Estado = Boolean.Parse(dr[48].ToString());
                            }
                            if (!string.IsNullOrEmpty(dr[49].ToString()))
                            {
                                gastoGlobal.IdTipoTasa = int.Parse(dr[49].ToString());
                            }

                            if (!string.IsNullOrEmpty(dr[50].ToString())) gastoGlobal.Subtotal = decimal.Parse(dr[50].ToString());
                            if (!string.IsNullOrEmpty(dr[51].ToString())) gastoGlobal.Iva = decimal.Parse(dr[51].ToString());
                            if (!string.IsNullOrEmpty(dr[52].ToString())) gastoGlobal.Total = decimal.Parse(dr[52].ToString());
                            if (!string.IsNullOrEmpty(dr[53].ToString())) gastoGlobal.SubtotalGrabado = decimal.Parse(dr[53].ToString());
                            if (!string.IsNullOrEmpty(dr[54].ToString())) gastoGlobal.IvaGrabado = decimal.Parse(dr[54].ToString());
                            if (!string.IsNullOrEmpty(dr[55].ToString())) gastoGlobal.IvaRetenido = decimal.Parse(dr[55].ToString());
                            if (!string.IsNullOrEmpty(dr[56].ToString())) gastoGlobal.IsrRetenido = decimal.Parse(dr[56].ToString());
                            if (!string.IsNullOrEmpty(dr[57].ToString())) gastoGlobal.SubtotalTasa0 = decimal.Parse(dr[57].ToString());
                            if (!string.IsNullOrEmpty(dr[58].ToString())) gastoGlobal.SubtotalExento = decimal.Parse(dr[58].ToString());
                            if (!string.IsNullOrEmpty(dr[59].ToString())) gastoGlobal.SubtotalNoAcreditable = decimal.Parse(dr[59].ToString());
                            if (!string.IsNullOrEmpty(dr[60].ToString())) gastoGlobal.IvaNoAcreditable = decimal.Parse(dr[60].ToString());

                            // The UUID is copied without a check, so a NULL becomes an empty
                            // string rather than null.
                            gastoGlobal.UUID = dr[61].ToString();

                            if (!string.IsNullOrEmpty(dr[62].ToString())) gastoGlobal.IdCheque = long.Parse(dr[62].ToString());
                            if (!string.IsNullOrEmpty(dr[63].ToString())) gastoGlobal.CT = new CuentaTesoreriaNivel() { Id = int.Parse(dr[63].ToString()) };
                            if (!string.IsNullOrEmpty(dr[64].ToString())) gastoGlobal.DatosBancarios = dr[64].ToString();
                            // RutaPDF is wrapped in isnull(...,'') and revisado in isnull(...,0)
                            // in the query, so both are read without an empty check.
                            gastoGlobal.RutaPDF = dr[66].ToString();
                            gastoGlobal.Revisado = Convert.ToBoolean(dr[67]);
                            // A direct (int) cast needs an int column. The isnull(...,0) wrapper
                            // supplies 0 instead of DBNull, and 0 means no vehicle is attached.
                            if ((int)dr[68] > 0)
                            {
                                gastoGlobal.Vehiculo = new Vehiculo() { Id = (int)dr[68] };
                            }
                            if ((int)dr[69] > 0)
                            {
                                gastoGlobal.TipoServicioVehiculo = new TipoServicioVehiculo() { Id = (int)dr[69] };
                            }

                            // Indexes 70 and 73 are wrapped in isnull(...,0) in the SQL, while the
                            // authorizing user and date at 71 and 72 may be NULL, giving an empty
                            // string and an unset date.
                            gastoGlobal.Autorizado = Convert.ToBoolean(dr[70]);
                            gastoGlobal.Usuario_autoriza_gasto = dr[71].ToString();
                            if (!string.IsNullOrEmpty(dr[72].ToString()))
                            {
                                gastoGlobal.Fecha_autoriza_gasto = DateTime.Parse(dr[72].ToString());
                            }
                            gastoGlobal.Autoriza_gasto = Convert.ToBoolean(dr[73]);

                            gasto = gastoGlobal;
                        }
                    }
                }else
                    gasto = oServiciosGasto.FindById(id);
            }

            // The JSON is Base64-encoded before it goes inside the single-quoted message, so
            // quotes in the data cannot break the hand-built reply.
            string oDatos = VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(gasto));
            return new JsonDataResult("{success:true,message:'" + oDatos + "'}");
        }

        /// <summary>
        /// Returns the id of the expense with the highest key (Clave) for the given company and
        /// branch, not the highest id. The value is 0 when the branch has no expenses.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUltimoIdGasto(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos oServiciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var oSqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            //Buscamos el id del ultimo gasto...
            int id = Convert.ToInt32(oServiciosBaseDatos.ExecuteScalar(oSqlTransaction, 
                @"select isnull((
                                 select top 1 g.id 
                                 from tblGastos g 
                                 where g.idEmpresa=" + idEmpresa + @" 
                                 and g.idSucursal=" + idSucursal + @" 
                                 order by g.Clave desc),0);"));

            // The id goes into the message unencoded, for example message:'42', or '0' when
            // nothing is found.
            return new JsonDataResult("{success:true,message:'" + id + "'}");
        }

        /// <summary>
        /// Finds the newest expense, by highest id across all companies and branches, whose
        /// supplier has the given RFC, and returns it as Base64-encoded JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUltimoGastoPorRFC(string rfc)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos oServiciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var oSqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosGasto oServiciosGasto = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosGasto)ctx.GetObject("ServiciosGasto");

            // An empty Gasto is serialized when no expense matches the RFC.
            var gasto = new Gasto();
            // A null RFC is treated as an empty string, and each single quote is doubled so the
            // value stays inside the SQL string literal. For example, O'B becomes 'O''B'.
            String consulta = " select isnull( (select top 1 g.id "
                            + " from tblGastos g "
                            + " inner join tblProveedores p on p.id = g.idProveedor "
                            + " where p.rfc = '" + (rfc ?? "").Replace("'", "''") + "' "
                            + " order by g.id desc),0)";
            //Buscamos el Id del gasto...
            int id = Convert.ToInt32(oServiciosBaseDatos.ExecuteScalar(oSqlTransaction, consulta));

            // ObtenerGastos is called with blank filters and only the id, and the first element of
            // its result is taken as the expense.
            if (id > 0)
                gasto = oServiciosGasto.ObtenerGastos("", "", "", "", "", "", "", id, "")[0];

            string r = VelleLio.Base.View.JsonManager.ConvertObjectToJSON(gasto);
            r = EncryptionHelper.Base64Encode(r);
            return new JsonDataResult("{success:true,message:'" + r + "'}");
        }

        /// <summary>
        /// Returns an expense key for record navigation within a company and branch. tipo 1 gives
        /// the first key, tipo 4 the last, tipo 2 the key before folio and tipo 3 the key after it.
        /// The reply carries a key (clave), not a row id, even though the variable is named id.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GastoNavegacionClave(int idEmpresa, int idSucursal ,int folio, int tipo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos oServiciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            var oSqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string consulta = "";

            // Shared FROM/WHERE fragment reused by the min, max and neighbour queries, so all
            // navigation stays inside one company and branch.
            string consultax = string.Format(" from tblGastos g where g.idEmpresa={0} and g.idSucursal={1} ",idEmpresa, idSucursal);
            // min over no rows yields NULL, so isnull returns 1 when the branch has no expenses.
            // maximo inherits the same fallback of 1.
            string minimo = string.Format("select isnull((select top 1 min(g.clave) {0}),1)", consultax);
            // Replace swaps every occurrence of "min" in the text, so the fragment above must not
            // gain any other "min" substring.
            string maximo = minimo.Replace("min", "max");

            // Any tipo other than 1 or 4, including values such as 0 or 5, takes the else branch
            // and behaves like 3, because the ternaries there test only for 2.
            if (tipo == 1 || tipo == 4)
            {
                consulta = tipo == 1 ? minimo : maximo;
            }
            else
            {//2 anterior 3 siguiente
                // For folio 10 and tipo 2, this picks the largest key below 10 in descending order
                // and falls back to the minimum key when none exists. For tipo 3 the empty
                // direction sorts ascending, giving the smallest key above 10, with the maximum
                // key as the fallback. Ordering by idEmpresa and idSucursal adds nothing, since
                // the filter fixes both.
                consulta = string.Format("select isnull(( select top 1 g.clave {0}" 
                                        + " and g.clave {1} {2} order by g.idEmpresa ,g.idSucursal ,g.clave {3} ),({4}))"
                                      , consultax, tipo == 2 ? "<" : ">", folio, tipo == 2 ? "desc" : "", tipo == 2 ? minimo : maximo);
            }
            // Every navigation query ends in isnull, so the scalar is never NULL.
            int id = Convert.ToInt32(oServiciosBaseDatos.ExecuteScalar(oSqlTransaction, consulta));

            return new JsonDataResult("{success:true,message:'" + id + "'}");
        }

        #endregion Gasto
    }
}
