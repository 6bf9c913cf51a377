/*
 * Turns rows of tblArticuloIdentificado into ArticuloIdentificado objects, and saves or deletes
 * them. Each row carries a serie, an entry voucher and date, and optional exit data. The lookup
 * methods build SQL text and resolve the IServiciosBaseDatos object from the Spring context on
 * every call. They run the SQL under the transaction that NHibernateHelper holds for the database
 * named by the session, then copy each DataRow into an object by column position. Nested objects
 * such as EmpresaDTO, ArticuloCosteo or InformacionAduanera usually get only an Id, and are left
 * null when that column is missing or empty, so callers must load any other data themselves.
 * Saving, updating, finding, deleting and two of the costeo lookups go straight to the injected
 * IArticuloIdentificadoDAO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.View;
namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service for identified articles: it adds raw-SQL lookups to the generic operations it gets
    /// from ServiciosBarraBotones keyed by an Int64 id.
    /// </summary>
    public class ServiciosArticuloIdentificado: ServiciosBarraBotones<ArticuloIdentificado, Int64>, IServiciosArticuloIdentificado
    {

        /// <summary>
        /// The same DAO instance handed to the base class, kept here so the passthrough methods can
        /// reach members of IArticuloIdentificadoDAO directly.
        /// </summary>
        private IArticuloIdentificadoDAO _DAO;
        /// <summary>
        /// Created per service instance; only its currentDataBase is read, to choose which current
        /// transaction the raw queries join.
        /// </summary>
        private SessionManager sm = new SessionManager();
        /// <summary>
        /// The DAO is shared by this class and its base, so work done through either one reaches
        /// the same data access object.
        /// </summary>
        public ServiciosArticuloIdentificado(IArticuloIdentificadoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Doubles every apostrophe so a value can sit inside a quoted SQL literal, e.g. A'1
        /// becomes A''1 and the literal reads 'A''1'; null is passed through as null.
        /// </summary>
        private static string EscaparCadenaSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Returns every unit of one article, found by its text clave, within one empresa and one
        /// sucursal, with the names and claves of the related records filled in; the list is empty,
        /// never null, when nothing matches.
        /// </summary>
        public List<ArticuloIdentificado> ObtenerSeriesDisponiblesPorEmpresaSucursalCuentaArticulo(int idEmpresa, int idSucursal, int claveCuentaInventario, string claveArticulo, int tipoSaldo)
        {
            // The database service is looked up by name in the Spring context on each call rather
            // than injected, so the context must already be set up when this runs.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Queries run inside the transaction already open for the session's database, so they
            // see rows written earlier in that transaction and not yet committed.
            System.Data.SqlClient.SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            
            List<ArticuloIdentificado> resultado = new List<ArticuloIdentificado>();
            string filtroSaldo = "";
            // Only tipoSaldo 2 narrows the result to units with no exit date; any other value, 1
            // or 0 for example, returns units whether or not they have left.
            if (tipoSaldo == 2) // Saldo Pendiente
            {
                filtroSaldo = " and  aid.fechaSalida is null  ";
            }

            StringBuilder sentenciaSql = new StringBuilder();
            // The column order fixes the row positions read below: 0-2 empresa clave, nombre, id;
            // 3-5 sucursal; 6-8 cuenta; 9-11 articulo; 12 serie; 13 entry movement clave; 14-16
            // entry voucher serie, folio, date; 17 exit movement clave; 18-20 exit voucher; 21
            // unit id; 22-27 linked ids.
            sentenciaSql.Append("  select emp.clave, emp.nombre, emp.id,  suc.clave, suc.nombre, suc.id,   cui.clave, cui.nombre,cui.id,  art.clave,art.nombre, art.id, aid.serie, mii.clave miiclave, aid.comprobanteSerie, aid.comprobanteFolio, aid.fechaEntrada,    miis.clave miisclave,aid.comprobanteSerieSalida, aid.comprobanteFolioSalida, aid.fechaSalida ,\taid.id, aid.idArticuloCosteo, aid.idMovimientoInventarioDetalle, aid.idArticuloCosteoSalida, aid.idMovimientoInventarioDetalleSalida,aid.idCompraDetalle, aid.idInformacionAduanera  ");
            sentenciaSql.Append("  from tblArticuloIdentificado aid ");
            // Movement tables are left joined, so a unit with no entry or exit movement is still
            // returned, with nulls in those columns; the inner joins below drop any unit whose
            // cuenta, articulo, empresa or sucursal row is absent.
            sentenciaSql.Append("  left join tblMovimientosInventariosDetalle mid on mid.id = aid.idMovimientoInventarioDetalle ");
            sentenciaSql.Append("  left join tblMovimientosInventarios mii on mii.id = mid.idMovimiento ");
            sentenciaSql.Append("  inner join tblCuentasInventario cui on cui.id = aid.idCuentaInventario  ");
            // A second pair of aliases, mids and miis, joins the exit movement separately from the
            // entry movement, so one row can carry both movement claves.
            sentenciaSql.Append("  left join  tblMovimientosInventariosDetalle mids on mids.id = aid.idMovimientoInventarioDetalleSalida ");
            sentenciaSql.Append("  left join tblMovimientosInventarios miis on miis.id = mids.idMovimiento ");
            sentenciaSql.Append("  inner join tblArticulos art on art.id = aid.idArticulo ");
            sentenciaSql.Append("  inner join tblEmpresas emp on emp.id = aid.idEmpresa ");
            sentenciaSql.Append("  inner join tblSucursales suc on suc.id = aid.idSucursal ");
            // Ids are written into the text as numbers and the clave as an escaped literal; e.g.
            // empresa 3, sucursal 7, clave A'1, tipoSaldo 2 gives where emp.id in (3) and suc.id
            // in (7) and art.clave = 'A''1' and aid.fechaSalida is null.
            sentenciaSql.AppendFormat("  where  emp.id in ({0}) and suc.id in ({1})  and art.clave = '{3}' {4} ",  idEmpresa, idSucursal, claveCuentaInventario, EscaparCadenaSql(claveArticulo), filtroSaldo);
            sentenciaSql.Append("   ");
            System.Data.DataTable dtResultado = servBD.ObtenerDataTable(transaction, sentenciaSql.ToString());

            // With no rows the loop is skipped and the empty list created above is returned.
            if (dtResultado.Rows.Count > 0)
            {
                ArticuloIdentificado item;
                foreach (System.Data.DataRow row in dtResultado.Rows)
                {
                    item = new ArticuloIdentificado();
                    // The unit id comes from column 21, the aid.id selected after the exit voucher
                    // fields, and is read without a null check.
                    item.Id = int.Parse(row[21].ToString());
                    // Each optional block below follows one rule: a DBNull or empty value leaves
                    // the property unset, otherwise the object is built from its id plus the clave
                    // and nombre columns next to it.
                    if (row[2] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[2].ToString()))
                        {
                            item.Empresa = new EmpresaDTO
                            {
                                Id = int.Parse(row[2].ToString()),
                                Clave = int.Parse(row[0].ToString()),
                                Nombre = row[1].ToString()
                            };
                        }
                    }

                    if (row[5] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[5].ToString()))
                        {
                            item.Sucursal = new SucursalDTO
                            {
                                Id = int.Parse(row[5].ToString()),
                                Clave = int.Parse(row[3].ToString()),
                                Nombre = row[4].ToString()
                            };
                        }
                    }

                    if (row[8] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[8].ToString()))
                        {
                            item.CuentaInventario = new CuentaInventario
                            {
                                Id = int.Parse(row[8].ToString()),
                                Clave = int.Parse(row[6].ToString()),
                                Nombre = row[7].ToString()
                            };
                        }
                    }


                    // The article object keeps its clave as text, matching how the article was
                    // filtered in the query, while its id and name come from columns 11 and 10.
                    if (row[11] != null)
                    {
                        if (!string.IsNullOrEmpty(row[11].ToString()))
                        {
                            item.ArticuloServicio = new ArticuloDTO
                            {
                                Id = int.Parse(row[11].ToString()),
                                Clave = row[9].ToString(),
                                Nombre = row[10].ToString()
                            };
                        }
                    }

                    // Entry and exit costeo records are built with their id only; any other fields
                    // have to be loaded separately.
                    if (row[22] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[22].ToString()))
                        {
                            item.IdArticuloCosteo = new ArticuloCosteo
                            {
                                Id = int.Parse(row[22].ToString())
                            };
                        }
                    }

                    if (row[23] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[23].ToString()))
                        {
                            // The entry detail repeats the cuenta id and clave from columns 8 and
                            // 6 and parses the movement clave from column 13 with no check of its
                            // own, so column 13 must hold a number whenever column 23 does.
                            item.MovimientoInventarioDetalle = new MovimientoInventarioDetalleIdentificado
                            {
                                Id = int.Parse(row[23].ToString()),
                                CuentaInventario = new CuentaInventario {
                                    Id = int.Parse(row[8].ToString()),                                        
                                    Clave = int.Parse(row[6].ToString())
                                },
                                MovimientoInventarioClave =  int.Parse(row[13].ToString())
                            };
                        }
                    }


                    if (row[24] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[24].ToString()))
                        {
                            item.IdArticuloCosteoSalida = new ArticuloCosteoFit
                            {
                                Id = int.Parse(row[24].ToString())
                            };
                        }
                    }


                    if (row[25] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[25].ToString()))
                        {
                            // The exit detail always gets its id, but its movement clave only when
                            // the exit movement join in column 17 found a row.
                            item.MovimientoInventarioDetalleSalida = new MovimientoInventarioDetalleIdentificado();
                            item.MovimientoInventarioDetalleSalida.Id = int.Parse(row[25].ToString());
                           
                            
                            if (row[17] != DBNull.Value)
                            {
                                if (!string.IsNullOrEmpty(row[17].ToString()))
                                {
                                    item.MovimientoInventarioDetalleSalida.MovimientoInventarioClave = int.Parse(row[17].ToString());
                                }
                            }

                        }
                    }

                    if (row[26] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[26].ToString()))
                        {
                            // Unlike the other links, the purchase detail is kept as a bare number
                            // instead of an object.
                            item.IdCompraDetalle = int.Parse(row[26].ToString());
                        }
                    }

                    if (row[14] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[14].ToString()))
                        {
                            item.ComprobanteSerie = row[14].ToString();                           
                        }
                    }

                    if (row[15] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[15].ToString()))
                        {
                            // The folio is parsed as a long, so a folio column holding non-numeric
                            // text would throw FormatException here.
                            item.ComprobanteFolio = long.Parse(row[15].ToString());
                        }
                    }

                    // The entry date is read without a null check; a DBNull value turns into an
                    // empty string and Convert.ToDateTime throws FormatException, so every row is
                    // expected to carry fechaEntrada.
                    item.FechaEntrada = Convert.ToDateTime(row[16].ToString());

                    if (row[18] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[18].ToString()))
                        {
                            item.ComprobanteSerieSalida = row[18].ToString();

                        }
                    }

                    if (row[19] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[19].ToString()))
                        {
                            item.ComprobanteFolioSalida = long.Parse(row[19].ToString());
                        }
                    }

                    if (row[20] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[20].ToString()))
                        {
                            // The exit date, like the entry date, is turned into text and parsed
                            // back, so it goes through the current culture's date format both
                            // ways.
                            item.FechaSalida = Convert.ToDateTime(row[20].ToString());
                        }
                    }

                    if (row[12] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[12].ToString()))
                        {
                            item.Serie = row[12].ToString();

                        }
                    }

                    if (row[27] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[27].ToString()))
                        {
                            // Customs information, when linked, is a stub holding only its long
                            // id.
                            item.IdInformacionAduanera = new InformacionAduanera
                            {
                                Id = long.Parse(row[27].ToString())
                            };

                        }
                    }
                        
                    // Each row becomes one item in query order; the query has no order by, so the
                    // order is whatever the server returns.
                    resultado.Add(item);
                }
            }

            return resultado;
        }
        
        /// <summary>
        /// Hands the lookup by costeo id straight to the DAO, with no raw SQL or transaction lookup
        /// in this class.
        /// </summary>
        public ListaArticuloIdentificado ObtenerArticuloIdentificadoXArticuloCosteo(Int64 idArticuloCosteo)
        {
            return _DAO.ObtenerArticuloIdentificadoXArticuloCosteo(idArticuloCosteo);
        }

        /// <summary>
        /// Reads one unit by primary key with ids only, no names; returns null when no row has that
        /// id.
        /// </summary>
        public ArticuloIdentificado ObtenerArticuloIdentificadoPorId(Int64 id)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            ArticuloIdentificado articuloIdentifiCado = null;
            // isnull turns missing ids into 0 and missing text into empty strings, so the casts
            // below never meet DBNull for those columns; fechaEntrada and fechaSalida are left
            // unwrapped. The id is concatenated in as a number.
            string sentencia = @"
                      select 
                      id, 
                      isnull(idArticuloCosteo,0), 
                      isnull(idMovimientoInventarioDetalle,0), 
                      isnull(idCompraDetalle,0), 
                      isnull(comprobanteSerie,''),  
                      isnull(comprobanteFolio,0), 
                      isnull(idInformacionAduanera,0), 
                      fechaEntrada, --7
                      isnull(idArticuloCosteoSalida,0),--8 
                      isnull(idMovimientoInventarioDetalleSalida,0), --9
                      fechaSalida, --10
                      isnull(serie,''), --11
                      isnull(idEmpresa,0), --12
                      isnull(idSucursal,0), --13
                      isnull(idCuentaInventario,0), --14
                      isnull(idArticulo,0)  --15
                      from tblArticuloIdentificado with(nolock) where id = " + id;

            // with(nolock) in the SQL lets the read skip other sessions' locks, while the call
            // still passes the session's current transaction.
            System.Data.DataTable tabla = servBD.ObtenerDataTable(VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),sentencia);

            // Only the first row is used because of the break; a primary key lookup is expected to
            // give at most one.
            foreach (System.Data.DataRow row in tabla.Rows) {
                articuloIdentifiCado = new ArticuloIdentificado();
                // These are unboxing casts, so each column's SQL type must match exactly: id,
                // idArticulo and the Int64-cast links must be bigint, idEmpresa, idSucursal and
                // idCuentaInventario int, or InvalidCastException is thrown.
                articuloIdentifiCado.Id = (Int64)row[0];
                // A 0 produced by isnull means no link; e.g. a null idEmpresa becomes 0 and
                // Empresa stays null, while 5 gives an EmpresaDTO with Id 5.
                articuloIdentifiCado.Empresa = ((int)row[12] > 0 ? new EmpresaDTO {Id = (int)row[12]}  : null);
                articuloIdentifiCado.Sucursal = ((int)row[13] > 0 ? new SucursalDTO {Id = (int)row[13]}  : null);
                articuloIdentifiCado.CuentaInventario = ((int)row[14] > 0 ? new CuentaInventario {Id = (int)row[14] } : null);
                articuloIdentifiCado.ArticuloServicio = ((Int64)row[15] > 0 ? new ArticuloDTO { Id = (Int64)row[15] } : null);
                articuloIdentifiCado.IdArticuloCosteo = ((Int64)row[1] > 0 ? new ArticuloCosteo {Id = (Int64)row[1]}  : null);
                articuloIdentifiCado.MovimientoInventarioDetalle = ((Int64)row[2] > 0 ? new MovimientoInventarioDetalleIdentificado { Id = (Int64)row[2]} : null);
                // A missing or non-positive purchase detail is stored as 0 rather than null.
                articuloIdentifiCado.IdCompraDetalle = (Int64)row[3] > 0 ? (Int64)row[3] : 0;
                // Because of isnull this column is never DBNull, so a missing serie ends up as an
                // empty string rather than null.
                articuloIdentifiCado.ComprobanteSerie = (row[4] == DBNull.Value ? null : row[4].ToString() );
                // A missing folio arrives as 0 from isnull and is stored as 0.
                articuloIdentifiCado.ComprobanteFolio = (Int64)row[5];
                articuloIdentifiCado.IdInformacionAduanera =  ((Int64)row[6] > 0 ? new InformacionAduanera { Id = (Int64)row[6] } : null);
                // fechaEntrada is not wrapped in isnull, so a null entry date makes this cast
                // throw.
                articuloIdentifiCado.FechaEntrada = (DateTime)row[7];
                articuloIdentifiCado.IdArticuloCosteoSalida = ((Int64)row[8] > 0 ? new ArticuloCosteoFit{ Id = (Int64)row[8]} : null);
                articuloIdentifiCado.MovimientoInventarioDetalleSalida = ((Int64)row[9] > 0 ? new MovimientoInventarioDetalleIdentificado { Id = (Int64)row[9] } : null);
                // The exit date is kept nullable: DBNull becomes null, so a unit still in stock
                // has no FechaSalida.
                articuloIdentifiCado.FechaSalida = (row[10] != DBNull.Value ? (DateTime?)row[10] : null);
                // A missing serie becomes an empty string, not null.
                articuloIdentifiCado.Serie = row[11].ToString();
                break;
            }
            return  articuloIdentifiCado;
        }

        /// <summary>
        /// Finds one unit either by its id or by purchase voucher and serie; when nothing matches
        /// it returns a new, empty ArticuloIdentificado, never null.
        /// </summary>
        public ArticuloIdentificado ObtenerArticuloIdentificadoXIdCompraSerieyFolioCompraySerie(Int64 idCompraDetalle, string serieCompra, Int64 folioCompra, string serieArticulo, Int64 idMID = 0, Int64 idArticuloIdentificado = 0)
        {
            
            // This default object is what the caller gets back if the query finds no row.
            ArticuloIdentificado item = new ArticuloIdentificado();
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string sentenciaSql = "";
            // A non-zero idArticuloIdentificado takes priority and the other filters are ignored
            // entirely.
            if (idArticuloIdentificado != 0)
            {                
                sentenciaSql = string.Format("select top 1 * from tblArticuloIdentificado ai where ai.id = {0} ", idArticuloIdentificado);
            }
            else
            {
                // The first parameter is compared with the idArticulo column; serieCompra and
                // serieArticulo are escaped before quoting, and the last condition excludes blank
                // series, so an empty serieArticulo never matches.
                sentenciaSql = string.Format("select top 1 * from tblArticuloIdentificado ai where ai.idArticulo = {0}  and ai.ComprobanteSerie = '{1}' and ai.ComprobanteFolio = {2}  and ai.Serie = '{3}'  and ( ai.Serie is not null  and ai.Serie <>'')  ", idCompraDetalle, EscaparCadenaSql(serieCompra), folioCompra, EscaparCadenaSql(serieArticulo));
            }

            System.Data.DataTable dtResultado = servBD.ObtenerDataTable(transaction, sentenciaSql);

            // top 1 limits the result to one row, so this loop runs at most once.
            if (dtResultado.Rows.Count > 0)
            {                
                foreach (System.Data.DataRow row in dtResultado.Rows)
                {
                    item = new ArticuloIdentificado();
                    
                    // select * is read by position, so this mapping relies on the table's column
                    // order: 0 id, 1 empresa, 2 sucursal, 3 cuenta, 4 articulo, 5 costeo, 6 entry
                    // detail, 7 purchase detail, 8-9 voucher, 10 customs, 11 entry date, 12-14
                    // exit links and date, 15-16 exit voucher, 17 serie.
                    if (row[0] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[0].ToString()))
                        {
                            // The id is parsed as an int before being stored, so its value must
                            // fit the int range.
                            item.Id = int.Parse(row[0].ToString());                            
                        }
                    }

                    if (row[1] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[1].ToString()))
                        {
                            item.Empresa = new EmpresaDTO
                            {
                                Id = int.Parse(row[1].ToString())
                            };
                        }
                    }

                    if (row[2] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[2].ToString()))
                        {
                            item.Sucursal = new SucursalDTO
                            {
                                Id = int.Parse(row[2].ToString())
                            };
                        }
                    }

                    if (row[3] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[3].ToString()))
                        {
                            item.CuentaInventario = new CuentaInventario
                            {
                                Id = int.Parse(row[3].ToString())
                            };
                        }
                    }


                    if (row[4] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[4].ToString()))
                        {
                            item.ArticuloServicio = new ArticuloDTO
                            {
                                Id = int.Parse(row[4].ToString()) 
                            };
                        }
                    }

                    if (row[5] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[5].ToString()))
                        {
                            item.IdArticuloCosteo = new ArticuloCosteo
                            {
                                Id = int.Parse(row[5].ToString()) 
                            };
                        }
                    }

                    if (row[6] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[6].ToString()))
                        {
                            item.MovimientoInventarioDetalle = new MovimientoInventarioDetalleIdentificado
                            {
                                Id = int.Parse(row[6].ToString()) 
                            };
                        }
                    }

                    // The purchase detail is parsed as Int64 and stored as a number, not wrapped
                    // in an object.
                    if (row[7] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[7].ToString()))
                        {
                            item.IdCompraDetalle = Int64.Parse(row[7].ToString());
                        }
                    }

                    if (row[8] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[8].ToString()))
                        {
                            item.ComprobanteSerie = row[8].ToString();
                        }
                    }

                    if (row[9] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[9].ToString()))
                        {
                            item.ComprobanteFolio = long.Parse(row[9].ToString());
                        }
                    }

                    if (row[10] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[10].ToString()))
                        {
                            item.IdInformacionAduanera = new InformacionAduanera{
                                Id = int.Parse(row[10].ToString())
                            };
                        }
                    }

                    if (row[11] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[11].ToString()))
                        {
                            // The entry date is checked here before parsing, unlike the
                            // multi-table query above, so a null date leaves FechaEntrada at its
                            // default.
                            item.FechaEntrada = Convert.ToDateTime(row[11].ToString());                            

                        }
                    }

                    if (row[12] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[12].ToString()))
                        {
                            item.IdArticuloCosteoSalida = new ArticuloCosteoFit
                            {
                                Id = Int64.Parse(row[12].ToString()) 
                            };
                        }
                    }

                    if (row[13] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[13].ToString()))
                        {
                            item.MovimientoInventarioDetalleSalida = new MovimientoInventarioDetalleIdentificado
                            {
                                Id = Int64.Parse(row[13].ToString()) 
                            };
                        }
                    }

                    if (row[14] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[14].ToString()))
                        {
                            item.FechaSalida = Convert.ToDateTime(row[14].ToString());                            

                        }
                    }

                    // This method also reads the exit voucher from columns 15 and 16, which the
                    // two list methods below do not read.
                    if (row[15] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[15].ToString()))
                        {
                            item.ComprobanteSerieSalida = row[15].ToString(); 

                        }
                    }

                    if (row[16] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[16].ToString()))
                        {
                            item.ComprobanteFolioSalida = long.Parse(row[16].ToString());                            
                        }
                    }

                    if (row[17] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[17].ToString()))
                        {
                            item.Serie = row[17].ToString();
                        }
                    }

                }
            }

            // Returns the single mapped row, or the empty object created at the start when nothing
            // was found.
            return item;
        }

        /// <summary>
        /// Returns the units of one article still in stock, meaning FechaSalida is null, for one
        /// empresa, sucursal and cuenta, with ids only and no names.
        /// </summary>
        public ListaArticuloIdentificado ObtenerArticuloIdentificadoDisponibleXArticuloServicio(int idEmpresa, int idsucursal, int idCuentaInventario, Int64 idArticulo)
        {
            ListaArticuloIdentificado resultado = new ListaArticuloIdentificado();
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // All four filters are numbers formatted into the text; note the argument order:
            // idArticulo fills {0} and the empresa, sucursal and cuenta ids fill {1} to {3}.
            System.Data.DataTable dtResultado = servBD.ObtenerDataTable(transaction, string.Format("  select ai.* from tblArticuloIdentificado ai where ai.idArticulo = {0} and ai.idEmpresa = {1} and ai.idSucursal = {2} and ai.idCuentaInventario = {3} and  ai.FechaSalida is null   ", idArticulo, idEmpresa, idsucursal, idCuentaInventario));
            // With no rows the empty ListaArticuloIdentificado is returned, never null.
            if (dtResultado.Rows.Count > 0)
            {                
                // The positional mapping matches the lookup above except that columns 15 and 16
                // are not read, so the exit voucher serie and folio stay unset.
                foreach (System.Data.DataRow row in dtResultado.Rows)
                {
                    ArticuloIdentificado item    = new ArticuloIdentificado();
                    if (row[0] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[0].ToString()))
                        {
                            item.Id = int.Parse(row[0].ToString());
                        }
                    }

                    if (row[1] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[1].ToString()))
                        {
                            item.Empresa = new EmpresaDTO
                            {
                                Id = int.Parse(row[1].ToString())
                            };
                        }
                    }

                    if (row[2] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[2].ToString()))
                        {
                            item.Sucursal = new SucursalDTO
                            {
                                Id = int.Parse(row[2].ToString())
                            };
                        }
                    }

                    if (row[3] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[3].ToString()))
                        {
                            item.CuentaInventario = new CuentaInventario
                            {
                                Id = int.Parse(row[3].ToString())
                            };
                        }
                    }

                    if (row[4] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[4].ToString()))
                        {
                            item.ArticuloServicio = new ArticuloDTO
                            {
                                Id = int.Parse(row[4].ToString())
                            };
                        }
                    }

                    if (row[5] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[5].ToString()))
                        {
                            item.IdArticuloCosteo = new ArticuloCosteo
                            {
                                Id = int.Parse(row[5].ToString())
                            };
                        }
                    }

                    if (row[6] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[6].ToString()))
                        {
                            item.MovimientoInventarioDetalle = new MovimientoInventarioDetalleIdentificado
                            {
                                Id = int.Parse(row[6].ToString())
                            };
                        }
                    }

                    if (row[7] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[7].ToString()))
                        {
                            item.IdCompraDetalle = Int64.Parse(row[7].ToString());
                        }
                    }

                    if (row[8] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[8].ToString()))
                        {
                            item.ComprobanteSerie = row[8].ToString();
                        }
                    }

                    if (row[9] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[9].ToString()))
                        {
                            item.ComprobanteFolio = long.Parse(row[9].ToString());
                        }
                    }

                    if (row[10] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[10].ToString()))
                        {
                            item.IdInformacionAduanera = new InformacionAduanera
                            {
                                Id = int.Parse(row[10].ToString())
                            };
                        }
                    }

                    if (row[11] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[11].ToString()))
                        {
                            item.FechaEntrada = Convert.ToDateTime(row[11].ToString());

                        }
                    }

                    if (row[12] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[12].ToString()))
                        {
                            item.IdArticuloCosteoSalida = new ArticuloCosteoFit
                            {
                                Id = Int64.Parse(row[12].ToString())
                            };
                        }
                    }

                    if (row[13] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[13].ToString()))
                        {
                            item.MovimientoInventarioDetalleSalida = new MovimientoInventarioDetalleIdentificado
                            {
                                Id = Int64.Parse(row[13].ToString())
                            };
                        }
                    }

                    if (row[14] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[14].ToString()))
                        {
                            item.FechaSalida = Convert.ToDateTime(row[14].ToString());

                        }
                    }

                    // The serie is taken from column 17, the last position this class reads from
                    // tblArticuloIdentificado.
                    if (row[17] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[17].ToString()))
                        {
                            item.Serie = row[17].ToString();
                        }
                    }


                    // Items are added in the order the server returns the rows.
                    resultado.Add(item);
                }
            }
            return resultado;
        }
        
        /// <summary>
        /// Returns the still-active units of one costeo record: those with no exit date, no exit
        /// costeo and no exit movement detail. Before that, it links units that have no costeo yet.
        /// </summary>
        public ListaArticuloIdentificado ObtenerArticuloIdentificadoXArticuloCosteoActivos(Int64 idArticuloCosteo)
        {
            ListaArticuloIdentificado resultado = new ListaArticuloIdentificado();
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // The batch first runs an update on the whole table, not just the requested costeo:
            // each unit with a null idArticuloCosteo whose entry detail has a tblArticuloCosteo
            // row gets that row's id. Because the update runs first, units linked by it can also
            // be returned by the select.
            System.Data.DataTable dtResultado = servBD.ObtenerDataTable(transaction, "  set NOCOUNT OFF         " +
                        "update aid set idArticuloCosteo = aco.id from tblArticuloIdentificado aid " +
                        "inner join tblMovimientosInventariosDetalle mid on mid.id = aid.idMovimientoInventarioDetalle " +
                        "inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
                        "where aid.idArticuloCosteo is null " +
                        "set NOCOUNT ON     " +
                    "select ai.* from tblArticuloIdentificado ai where ai.idArticuloCosteo = " + idArticuloCosteo +  " and  ai.FechaSalida is null and ai.idArticuloCosteoSalida is null and ai.idMovimientoInventarioDetalleSalida is null  ");
            // The update changes rows even when the select then returns nothing, and those changes
            // stay inside the session's current transaction.
            if (dtResultado.Rows.Count > 0)
            {
                
                // Mapping is the same as the available-units list: exit voucher columns 15 and 16
                // are skipped and the serie comes from column 17.
                foreach (System.Data.DataRow row in dtResultado.Rows)
                {
                    ArticuloIdentificado item = new ArticuloIdentificado();
                    if (row[0] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[0].ToString()))
                        {
                            item.Id = int.Parse(row[0].ToString());
                        }
                    }

                    if (row[1] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[1].ToString()))
                        {
                            item.Empresa = new EmpresaDTO
                            {
                                Id = int.Parse(row[1].ToString())
                            };
                        }
                    }

                    if (row[2] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[2].ToString()))
                        {
                            item.Sucursal = new SucursalDTO
                            {
                                Id = int.Parse(row[2].ToString())
                            };
                        }
                    }

                    if (row[3] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[3].ToString()))
                        {
                            item.CuentaInventario = new CuentaInventario
                            {
                                Id = int.Parse(row[3].ToString())
                            };
                        }
                    }

                    if (row[4] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[4].ToString()))
                        {
                            item.ArticuloServicio = new ArticuloDTO
                            {
                                Id = int.Parse(row[4].ToString())
                            };
                        }
                    }

                    if (row[5] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[5].ToString()))
                        {
                            item.IdArticuloCosteo = new ArticuloCosteo
                            {
                                Id = int.Parse(row[5].ToString())
                            };
                        }
                    }

                    if (row[6] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[6].ToString()))
                        {
                            item.MovimientoInventarioDetalle = new MovimientoInventarioDetalleIdentificado
                            {
                                Id = int.Parse(row[6].ToString())
                            };
                        }
                    }

                    if (row[7] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[7].ToString()))
                        {
                            item.IdCompraDetalle = Int64.Parse(row[7].ToString());
                        }
                    }

                    if (row[8] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[8].ToString()))
                        {
                            item.ComprobanteSerie = row[8].ToString();
                        }
                    }

                    if (row[9] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[9].ToString()))
                        {
                            item.ComprobanteFolio = long.Parse(row[9].ToString());
                        }
                    }

                    if (row[10] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[10].ToString()))
                        {
                            item.IdInformacionAduanera = new InformacionAduanera
                            {
                                Id = int.Parse(row[10].ToString())
                            };
                        }
                    }

                    if (row[11] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[11].ToString()))
                        {
                            item.FechaEntrada = Convert.ToDateTime(row[11].ToString());

                        }
                    }

                    if (row[12] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[12].ToString()))
                        {
                            // The select filters on idArticuloCosteoSalida is null, so a row that
                            // reaches this point has DBNull here and the exit costeo stays unset.
                            item.IdArticuloCosteoSalida = new ArticuloCosteoFit
                            {
                                Id =  Int64.Parse(row[12].ToString()) 
                            };
                        }
                    }

                    if (row[13] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[13].ToString()))
                        {
                            item.MovimientoInventarioDetalleSalida = new MovimientoInventarioDetalleIdentificado
                            {
                                Id = Int64.Parse(row[13].ToString())
                            };
                        }
                    }

                    if (row[14] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[14].ToString()))
                        {
                            item.FechaSalida = Convert.ToDateTime(row[14].ToString());

                        }
                    }

                    if (row[17] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[17].ToString()))
                        {
                            item.Serie = row[17].ToString();
                        }
                    }


                    // Each active unit is added once, in the order returned by the select.
                    resultado.Add(item);
                }
            }
            return resultado;
        }

        /// <summary>
        /// Hands the lookup of units by exit costeo straight to the DAO.
        /// </summary>
        public ListaArticuloIdentificado ObtenerArticuloIdentificadoXArticuloCosteoSalida(Int64 idArticuloCosteo)
        {
            return _DAO.ObtenerArticuloIdentificadoXArticuloCosteoSalida(idArticuloCosteo);
        }

         /// <summary>
         /// An Id of 0 marks a new unit and calls the DAO's Save; any other Id, 12 for example,
         /// calls Update. The same instance is returned in both cases.
         /// </summary>
         public ArticuloIdentificado Save(ArticuloIdentificado entity)
        {
            // The result of the DAO call is ignored; the caller gets back the entity it passed in,
            // whatever the DAO did to it.
            if (entity.Id != 0)
                _DAO.Update(entity);
            else
                _DAO.Save(entity);
            return entity;
        }

         /// <summary>
         /// Same flow as Save: an Id of 0 goes to the DAO's Save, anything else to Update, and the
         /// passed entity is returned.
         /// </summary>
         public ArticuloIdentificado SaveSL(ArticuloIdentificado entity)
         {
             if (entity.Id != 0)
                 _DAO.Update(entity);
             else
                 _DAO.Save(entity);
             return entity;
         }      

         /// <summary>
         /// Hands the lookup by primary key straight to the DAO, unlike
         /// ObtenerArticuloIdentificadoPorId, which builds its own SQL.
         /// </summary>
         public ArticuloIdentificado FindById(Int64 id)
        {
            return _DAO.FindById(id);
        }

         /// <summary>
         /// Returns whatever list the DAO's FindAll produces, with no filter added here.
         /// </summary>
         public IList<ArticuloIdentificado> FindAll()
        {
            return _DAO.FindAll();
        }

          /// <summary>
          /// Always calls the DAO's Update, even for an entity with Id 0, and returns the DAO's
          /// result rather than the argument.
          /// </summary>
          public ArticuloIdentificado Update(ArticuloIdentificado entity)
         {
             return _DAO.Update(entity);
         }

          /// <summary>
          /// Same as Update: it delegates to the DAO's Update and returns its result.
          /// </summary>
          public ArticuloIdentificado UpdateSL(ArticuloIdentificado entity)
          {
              return _DAO.Update(entity);
          }

         /// <summary>
         /// Removal goes through the DAO's MakeTransient, not a raw SQL delete, so it is handled
         /// within the DAO's session.
         /// </summary>
         public void Delete(ArticuloIdentificado entity)
         {
             _DAO.MakeTransient(entity);
         }

    }
}
