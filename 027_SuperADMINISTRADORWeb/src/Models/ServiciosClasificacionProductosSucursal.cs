/*
 * Serves ClasificacionProductosSucursal records, which tie an empresa, sucursal and artículo to a
 * sales classification type along with cobertura, factor, clave and modification date. The query
 * method looks up the database services object in the Spring context and takes the current
 * SqlTransaction for the session's database. It reads one system parameter, builds a joined SQL
 * query, runs it on that transaction and maps each row by column position into an entity with
 * nested DTOs. Save and Update first check access to the empresa held in the web session and throw
 * when ValidarAcceso refuses it. The other methods forward straight to the DAO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Data;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Data;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosClasificacionProductosSucursal : ServiciosBarraBotones<ClasificacionProductosSucursal, int>, IServiciosClasificacionProductosSucursal
    {

        private readonly IClasificacionProductosSucursalDAO _DAO;


        /// <summary>
        /// Session manager whose currentDataBase picks the database whose transaction the query
        /// method uses; each service object creates its own.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosClasificacionProductosSucursal(IClasificacionProductosSucursalDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public List<ClasificacionProductosSucursal> ObtenerParametrosClasificacionPorArticuloSucursal(int idEmpresa, int idSucursal, int idArticulo)
        {

            // The database services object is looked up by name in the Spring context on every
            // call, not injected.
            IApplicationContext ctx = ContextRegistry.GetContext();//CONEXIÓN FINAL
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Both the parameter lookup and the main query run on this transaction, taken for the
            // database the session manager names.
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Stays false when the system parameter is absent. A present value is converted from
            // its text, so "True" or "False" parse and any other text throws FormatException.
            var mostrarInformacionSoloSucursalesConPermiso = false;

            var parametroSistema = serviciosBaseDatos.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", tran);

            if (parametroSistema != null)
                mostrarInformacionSoloSucursalesConPermiso = Convert.ToBoolean(parametroSistema.ToString());


            // Returned as is when nothing matches, so callers get an empty list, never null.
            List<ClasificacionProductosSucursal> listaprods = new List<ClasificacionProductosSucursal>();
            StringBuilder sb = new StringBuilder();

            // The column order of this SELECT fixes the row indexes used below: 0 id, 1–3 empresa,
            // 4–6 sucursal, 7–9 artículo, 10–13 classification type, 14 cobertura, 15
            // fechaModificacion, 16 clave, 17 factor. Reordering it breaks the mapping.
            sb.Append("  SELECT cps.id, cps.idEmpresa, emp.clave, emp.nombre, ");
            sb.Append("  cps.idSucursal,suc.clave, suc.nombre,  ");
            sb.Append("  cps.idArticulo,art.clave, art.nombre,  ");
            sb.Append("  cvt.id, cvt.clasificacion, cvt.nombre, cvt.factor,cps.cobertura, cps.fechaModificacion,cps.clave,cps.factor  ");
            // The inner joins drop any record whose empresa, sucursal, artículo or classification
            // type has no matching row.
            sb.Append("  FROM tblClasificacionProductosSucursal cps  ");
            sb.Append("  inner join tblEmpresas emp on emp.id = cps.idEmpresa  ");
            sb.Append("  inner join tblSucursales suc on suc.id = cps.idSucursal ");
            sb.Append("  inner join tblArticulos art on art.id = cps.idArticulo ");
            sb.Append("  inner join tblClasificacionVentaTipos cvt on cvt.id = cps.idClasificacionVentaTipo ");

            // An idSucursal of 0 means all sucursales. For idEmpresa 1 and idArticulo 5 the filter
            // is "where cps.idEmpresa = 1 and cps.idArticulo = 5", which matches rows from every
            // sucursal.
            if (idSucursal == 0)
            {
                sb.AppendFormat(" where cps.idEmpresa = {0}  and cps.idArticulo = {1}    ",
                                idEmpresa,
                                idArticulo);
            }
            else
            {
                // Any other idSucursal is added to the filter, so only that sucursal's rows come
                // back.
                sb.AppendFormat(" where cps.idEmpresa = {0} and cps.idSucursal = {1} and cps.idArticulo = {2}    ",
                                idEmpresa, idSucursal, idArticulo);
            }

            // Sorted by artículo clave, then empresa clave, then sucursal clave.
            sb.Append("  order by art.clave, emp.clave, suc.clave  ");


            DataTable dtResultado = serviciosBaseDatos.ObtenerDataTable(tran, sb.ToString());
            if (dtResultado.Rows.Count > 0)
            {
                foreach (DataRow row in dtResultado.Rows)
                {
                    ClasificacionProductosSucursal cps = new ClasificacionProductosSucursal();

                    // Each value is set only when its column is neither DBNull nor empty text, so
                    // otherwise the property keeps its default.
                    if (row[0] != DBNull.Value) { if (!string.IsNullOrEmpty(row[0].ToString())) { cps.Id = int.Parse(row[0].ToString()); } }
                    if (row[1] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[1].ToString()))
                        {
                            // Empresa clave is parsed as an int, while artículo clave further down
                            // stays a string. A non-numeric empresa clave throws FormatException.
                            cps.Empresa = new EmpresaDTO
                            {
                                Id = int.Parse(row[1].ToString()),
                                Clave = int.Parse(row[2].ToString()),
                                Nombre = row[3].ToString()
                            };
                        }
                    }

                    if (row[4] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[4].ToString()))
                        {
                            cps.Sucursal = new SucursalDTO
                            {
                                Id = int.Parse(row[4].ToString()),
                                Clave = int.Parse(row[5].ToString()),
                                Nombre = row[6].ToString()
                            };
                        }

                        if (row[7] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(row[7].ToString()))
                            {
                                cps.Articulo = new ArticuloServicio
                                {
                                    Id = int.Parse(row[7].ToString()),
                                    Clave = row[8].ToString(),
                                    Nombre = row[9].ToString()
                                };
                            }
                        }

                        if (row[10] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(row[10].ToString()))
                            {
                                // This Factor belongs to the classification type (column 13) and
                                // is separate from the record's own factor in column 17.
                                cps.ClasificacionProductos = new ClasificacionVentaTipos
                                {
                                    Id = int.Parse(row[10].ToString()),
                                    Clasificacion = row[11].ToString(),
                                    Nombre = row[12].ToString(),
                                    Factor = decimal.Parse(row[13].ToString())
                                };
                            }
                        }

                        if (row[14] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(row[14].ToString()))
                            {
                                // The decimal and date values are turned to text and parsed back
                                // with the current culture, so the same culture governs both
                                // steps.
                                cps.Cobertura = decimal.Parse(row[14].ToString());
                            }
                        }

                        if (row[17] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(row[17].ToString()))
                            {
                                cps.Factor = decimal.Parse(row[17].ToString());
                            }
                        }
                        if (row[15] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(row[15].ToString()))
                            {
                                cps.FechaModificacion = System.Convert.ToDateTime(row[15].ToString());

                            }
                        }
                        if (row[16] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(row[16].ToString()))
                            {
                                // Column 16 is the record's own clave, converted to int.
                                cps.Clave = System.Convert.ToInt32(row[16].ToString());

                            }
                        }
                    }

                    // Every row is added even when some columns were null, so a returned entity
                    // can lack some of its nested objects.
                    listaprods.Add(cps);
                }
            }

            return listaprods;
        }

        public ClasificacionProductosSucursal Save(ClasificacionProductosSucursal entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();//CONEXIÓN FINAL
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicioEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The empresa id comes from the web session. A missing "idEmpresa" entry makes
            // ToString throw NullReferenceException before validation runs.
            bool accesoCorrecto = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString())); //VALIDACION DE DERECHO DE ACCESO
            // When access is denied, a VelleLioException with Mensajes.ERROR0001 is thrown and the
            // DAO is never called.
            if (!accesoCorrecto) { throw new VelleLioException(Mensajes.ERROR0001); }
            return _DAO.Save(entity);
        }

        public ClasificacionProductosSucursal FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ClasificacionProductosSucursal> FindAll()
        {
            return _DAO.FindAll();
        }

        public ClasificacionProductosSucursal Update(ClasificacionProductosSucursal entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();//CONEXIÓN FINAL
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicioEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Same check as in Save: the update only reaches the DAO when ValidarAcceso accepts
            // the session's empresa.
            bool accesoCorrecto = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString())); //VALIDACION DE DERECHO DE ACCESO
            if (!accesoCorrecto) { throw new VelleLioException(Mensajes.ERROR0001); }
            return _DAO.Update(entity);
        }

        public void Delete(ClasificacionProductosSucursal entity)
        {
            // Unlike Save and Update, deletion makes no access check and goes directly to
            // MakeTransient.
            _DAO.MakeTransient(entity);
        }
    }
}
