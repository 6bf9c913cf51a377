/*
 * Provides the web layer's supplier (Proveedor) services: creating, updating, deleting, looking up
 * and summarising supplier records. Writes and most entity lookups go through the injected _DAO,
 * with new keys first checked by the inherited ExisteEntidadPorClave. Many reads instead build raw
 * SQL and run it through a ServiciosBaseDatos service fetched from the Spring context, usually
 * inside the current transaction that NHibernateHelper holds for the session's database. The
 * SessionManager field supplies the user id, company id, connection string and database name these
 * calls rely on. Several lookups first replace the given company and branch with the branch's
 * catalog company and branch when both are set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Net.Mail;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using System.Data.SqlClient;
using System.Data;
 
namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Supplier service built on the toolbar base class; the base receives the same DAO stored in
    /// _DAO.
    /// </summary>
    public class ServiciosProveedor : ServiciosBarraBotones<Proveedor, int>, IServiciosProveedor
    {
        /// <summary>
        /// Main data-access object, used for saves, updates, deletes and entity queries.
        /// </summary>
        SuperADMINISTRADOR.Core.DataInterfaces.IProveedorDAO _DAO;
        /// <summary>
        /// Second DAO, read only by BusquedaGenericaSQL.
        /// </summary>
        SuperADMINISTRADOR.Core.DataInterfaces.IProveedorDAO _DAO_SQL;
        /// <summary>
        /// Each service instance creates its own SessionManager, and every session-dependent method
        /// reads user, company, connection and database values from it.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosProveedor(IProveedorDAO dao, IProveedorDAO daoSQL)
            : base(dao)
        {
            _DAO = dao;
            _DAO_SQL = daoSQL;
        }

        /// <summary>
        /// An Id of 0 marks a new supplier, which is inserted after the key check; any other Id is
        /// updated in place.
        /// </summary>
        public Proveedor Save(Proveedor entity)
        {
            if (entity.Id == 0)
            {
                try
                {
                    string[] parametros = { "Clave", "Empresa.Id", "Sucursal.Id" };
                    // The key is unique per company and branch. When the check raises
                    // ClaveExistenteException, its ClaveNueva is parsed and replaces Clave before
                    // saving. For example, if ClaveNueva is "6", the supplier is stored with key
                    // 6.
                    this.ExisteEntidadPorClave(parametros, new object[] { entity.Clave ,entity.Empresa.Id,entity.Sucursal.Id});
                         
                }
                catch (ClaveExistenteException Ex)
                {
                    entity.Clave = int.Parse(Ex.ClaveNueva);
                    // On this path the DAO's return value is returned, while the normal insert
                    // path below returns the passed entity.
                    return _DAO.Save(entity);
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }

                _DAO.Save(entity);

            }
            else
            {
                // Existing suppliers skip the key check entirely.
                _DAO.Update(entity);
            }

            return entity;
        }

        /// <summary>
        /// Always inserts, with no Id test. Before the key check it stamps the audit block with
        /// today's date (no time part) and the current user's code.
        /// </summary>
        public Proveedor SaveSL(Proveedor entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            if (entity.InformacionGenerica == null)
            {
                // Creates the audit block on demand so the stamps below never hit a null.
                entity.InformacionGenerica = new InformacionGenerica();
            }
            entity.InformacionGenerica.Alta = DateTime.Today;
            // The session user id goes through ToString and int.Parse, so a non-numeric value
            // throws before anything is saved.
            entity.InformacionGenerica.CodigoPersona = serviciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

           
            try
            {
                string[] parametros = { "Clave", "Empresa.Id", "Sucursal.Id" };
                // Same key-collision handling as Save: a taken key is replaced by the exception's
                // ClaveNueva before inserting.
                this.ExisteEntidadPorClave(parametros, new object[] { entity.Clave, entity.Empresa.Id, entity.Sucursal.Id });

            }
            catch (ClaveExistenteException Ex)
            {
                entity.Clave = int.Parse(Ex.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

            _DAO.Save(entity);

             

            return entity;
        }

        /// <summary>
        /// Returns the active supplier with this key, or null. Null is also returned when the user
        /// is not assigned to the effective branch.
        /// </summary>
        public ProveedorDTO ObtenerProveedorDTOPorClaveEmpresaSucursal(int claveProveedor, int empresa, int sucursal)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            Sucursal suc = serviciosSucursal.ObtenerSucursalCatalogos(sucursal);

            // Both catalog codes must be present. Otherwise the caller's company and branch ids
            // are kept.
            if (suc.CodigoCatalogoEmpresa != null && suc.CodigoCatalogoSucursal != null)
            {
                empresa = suc.CodigoCatalogoEmpresa.Id;
                sucursal = suc.CodigoCatalogoSucursal.Id;
            }

            // The assignment check uses the branch id after catalog mapping. A null list skips the
            // check, while an empty list always yields null.
            IList<SucursalDTO> sucAsig = serviciosUsuario.ObtenerSucursalesAsignadas(int.Parse(sm.idUsuario.ToString()));
            if (sucAsig != null)
            {
                bool yaEsta = false;
                foreach (SucursalDTO suDTO in sucAsig)
                {
                    if (suDTO.Id == sucursal)
                    {
                        yaEsta = true;
                        break;
                    }
                }
                if (!yaEsta)
                {
                    return null;
                }
            }

            ProveedorDTO ret = null;
            // Baja is null keeps deregistered suppliers out. The int arguments are concatenated
            // directly into the query text.
            string consulta = @" select c.Id, c.Clave, c.Nombre from tblProveedores c " +
                              @" where c.Baja is null and c.idEmpresa = " + empresa + " and c.idSucursal = " + sucursal + " and c.Clave =  " + claveProveedor;
            // This query runs on the session connection string, not on the current transaction.
            DataTable dt = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion.ToString(), consulta);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    ret = new ProveedorDTO();
                    // Only the first row is read. Id and Clave are cast directly to int.
                    ret.Id = (int)dt.Rows[0][0];
                    ret.Clave = (int)dt.Rows[0][1];
                    ret.Nombre = dt.Rows[0][2].ToString();
                }
            }
            return ret;
        }

        /// <summary>
        /// Loads the supplier with its address from one joined row. The id must exist, because the
        /// code reads Rows[0] without checking the row count.
        /// </summary>
        public Proveedor ObtenerProveedorComoReceptor(int idProveedor)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            
            // The left join keeps suppliers without an address row. isnull turns a missing country
            // into 0 and a missing country name into an empty string, so column 17 can be cast to
            // int.
            DataTable dt = serviciosBaseDatos.ObtenerDataTable(trans,string.Format(@" select p.id,p.clave,p.nombre,p.rfc,p.Curp,p.idDireccion" + 
                @" ,  d.geneCP, d.geneCalle, d.geneCiudad, d.geneColonia"+
                @", d.geneEntre, d.geneEstado,d.geneEstadoNombre,d.geneInternet" +
                @", d.geneMunicipio,d.geneNumeroExterior, d.geneNumeroInterior, isnull(d.genePais,0)" +
                @", isnull(d.genePaisNombre,''), d.geneTelefono," +
                @"    d.nombre,   d.rfc " +
                @" from tblProveedores as p " + 
                @" left join tblDirecciones as d on d.id = p.idDireccion" + 
                @" where p.id = {0}",idProveedor));


            Proveedor prov = new Proveedor();
            prov.Id = (int)dt.Rows[0][0];
            prov.Clave = (int)dt.Rows[0][1];
            prov.Nombre = dt.Rows[0][2].ToString();
            prov.Rfc = dt.Rows[0][3].ToString();
            prov.Curp = dt.Rows[0][4].ToString();
            prov.Direccion = new Direccion();
            prov.Direccion.Id = (int)dt.Rows[0][5];
            prov.Direccion.CodigoPostal = dt.Rows[0][6].ToString();
            prov.Direccion.Calle= dt.Rows[0][7].ToString();
            prov.Direccion.Ciudad = dt.Rows[0][8].ToString();
            prov.Direccion.Colonia = dt.Rows[0][9].ToString();
            prov.Direccion.EntreCalle = dt.Rows[0][10].ToString();

            // A database NULL gives an empty string from ToString, so Estado is only parsed when
            // the state has a value.
            if (!string.IsNullOrEmpty(dt.Rows[0][11].ToString()))
            {
                prov.Direccion.Estado =  int.Parse(dt.Rows[0][11].ToString());
                }
            prov.Direccion.EstadoNombre= dt.Rows[0][12].ToString();
            prov.Direccion.Internet= dt.Rows[0][13].ToString();
            prov.Direccion.Municipio= dt.Rows[0][14].ToString();
            prov.Direccion.NumeroExterior= dt.Rows[0][15].ToString();
            prov.Direccion.NumeroInterior = dt.Rows[0][16].ToString();
            // Country fields stay unset when the country is 0, which includes the NULL case mapped
            // by isnull.
            if((int)dt.Rows[0][17] > 0)
            {
                prov.Direccion.Pais = int.Parse(dt.Rows[0][17].ToString());
                prov.Direccion.PaisNombre = dt.Rows[0][18].ToString();
            }
            prov.Direccion.Telefono = dt.Rows[0][19].ToString();
            prov.Direccion.Nombre = dt.Rows[0][20].ToString();
            prov.Direccion.Rfc = dt.Rows[0][21].ToString();

            return prov;
        }

        /// <summary>
        /// Returns the key of the supplier on the first non-cancelled payable detail whose supplier
        /// invoice matches folio within the company and branch, or 0 when nothing matches.
        /// </summary>
        public int ObtenerClaveProveedorPorComprobante(int idEmp, int idSuc, string folio)
        {
            // A null folio becomes an empty string. Single quotes are doubled so the value stays
            // inside the quoted literal of the query.
            string folioSeguro = (folio ?? string.Empty).Replace("'", "''");
            // The result is cast to ArrayList; the first element is cast to int below.
            ArrayList ret = (ArrayList)_DAO.FindObjectsByQuery(string.Format(@"select det.Proveedor.Clave from MovimientoCXPDetalle det where det.FechaCancelacion is null and det.MovimientoCXP.Empresa.Id = {0} and det.MovimientoCXP.Sucursal.Id = {1} and det.FacturaProveedor = '{2}'", idEmp,idSuc ,folioSeguro), 1);

            if (ret == null)
            {
                return 0;
            }
            else
            {
                if (ret.Count == 0)
                {
                    return 0;
                }
                else
                {
                    return (int)ret[0];
                }
            }
        }

        /// <summary>
        /// Builds a comma-separated list of the supplier's contact e-mails, skipping empty ones.
        /// For example, contacts with "A", "" and "B" give "A,B".
        /// </summary>
        public string ObtenerCuentasCorreoContactosProveedor(int idProveedor)
        {
            string lstContactos = string.Empty;
            // Id 0 returns an empty string without a lookup.
            if (idProveedor != 0)
            {
                IList<Contacto> l =  FindById(idProveedor).Contactos;
                foreach (Contacto c in l)
                {
                    if(!string.IsNullOrEmpty(c.Correo))
                    {
                        lstContactos += c.Correo + ",";
                    }
                }
                if (lstContactos.Length > 0)
                {
                    // Drops the trailing comma left by the loop.
                    lstContactos = lstContactos.Substring(0, lstContactos.Length - 1);
                }

            }
            return lstContactos;
        }



        /// <summary>
        /// Returns the supplier's accounting code for the company, or an empty string when none is
        /// stored.
        /// </summary>
        public string ObtenerCodigoContableProveedo(int idEmpresa,int idProveedor)
        {
            string res = "";
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            DataTable dt;
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string consulta = string.Empty;

            // string.Format has no placeholders here; the ids are concatenated into the text.
            consulta = string.Format("select codigoContable from tblCodigosContablesProveedor where idEmpresa = " + idEmpresa +" and idProveedor = " + idProveedor +"");
            dt = serviciosbd.ObtenerDataTable(trans, consulta);

                     if (dt.Rows.Count > 0)
                     {
                         // If several rows match, the last one read wins.
                         foreach (DataRow row in dt.Rows)
                         {
                             res = row[0].ToString();
                         }
                     }
            return res;
        }


        public List<Proveedor> obtenerProveedorPorIdSucursal(int idSucursal)
        {
            List<Proveedor> retorno = _DAO.obtenerProveedorPorIdSucursal(idSucursal);
            return retorno;
        }

        /// <summary>
        /// Loads a SQL script from the application's base directory, fills in both supplier ids and
        /// runs it on the session connection string.
        /// </summary>
        public void TransferirMovimientos(int idProveedor, int idProveedorOrigen)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            string lecturaSQL = serviciosBaseDatos.LeerArchivo(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TransferenciaMovimientosProveedor.sql"));
            // ID_PROVEEDOR_TRANSFERIR receives idProveedorOrigen and ID_PROVEEDOR_ORIGEN receives
            // idProveedor. Swapping the arguments reverses the transfer.
            lecturaSQL = lecturaSQL.Replace("ID_PROVEEDOR_TRANSFERIR", idProveedorOrigen.ToString()).Replace("ID_PROVEEDOR_ORIGEN", idProveedor.ToString());

            serviciosBaseDatos.TransferirMovimientos(sm.cadenaConexion.ToString(), lecturaSQL);
        }

        public Proveedor FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public ProveedorDTO FindByIdDTO(int id)
        {
            return _DAO.FindByIdDTO(id);
        }
        /// <summary>
        /// Passes the defaults (empty HQL, false, empty date) straight to the DAO.
        /// </summary>
        public List<int> ObtenerIdProveedoresConSaldo(string hql = "", bool conSaldo = false, string fecha = "")
        {
            List<int> lstIdProveedores = _DAO.ObtenerIdProveedoresConSaldo(hql, conSaldo, fecha);
            return lstIdProveedores;
        }
        public Proveedor FindByProperties(string[] parameters, object[] values)
        {
            return _DAO.FindByProperties(parameters, values);
        }

        /// <summary>
        /// Returns the first supplier other than id with this exact name in the effective company
        /// and branch, or null. An id of 0 excludes nobody.
        /// </summary>
        public Proveedor BuscarProveedorNombre(int id, string nombre, int empresa, int sucursal)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            // The branch must exist; its catalog codes decide the company and branch that are
            // searched.
            var su = serviciosSucursal.FindById(sucursal);
            if (su.CodigoCatalogoEmpresa != null && su.CodigoCatalogoSucursal != null)
            {
                empresa = su.CodigoCatalogoEmpresa.Id;
                sucursal = su.CodigoCatalogoSucursal.Id;
            }
            IList<Proveedor> objs =  _DAO.FindAllByProperties(new string[] { "Nombre", "Empresa.Id" ,"Sucursal.Id"}, new object[] { nombre ,empresa ,sucursal});
            return objs.Where(p => p.Id != id).FirstOrDefault();
        }

        /// <summary>
        /// Same lookup as BuscarProveedorNombre, matching on RFC instead of name.
        /// </summary>
        public Proveedor BuscarProveedorPorRFC(int id, string rfc, int empresa, int sucursal)
        {

            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            var su = serviciosSucursal.FindById(sucursal);
            if (su.CodigoCatalogoEmpresa != null && su.CodigoCatalogoSucursal != null)
            {
                empresa = su.CodigoCatalogoEmpresa.Id;
                sucursal = su.CodigoCatalogoSucursal.Id;
            }
            IList<Proveedor> objs = _DAO.FindAllByProperties(new string[] { "Rfc","Empresa.Id", "Sucursal.Id" }, new object[] { rfc, empresa, sucursal });
            return objs.Where(p=> p.Id != id).FirstOrDefault();
        }

        /// <summary>
        /// Returns three values: index 0 is the overdue total, index 1 the not-yet-due total and
        /// index 2 the credit limit.
        /// </summary>
        public decimal[] ObtenerSaldos(int empresa, int sucursal, int proveedor)
        {
            decimal[] retorno = new decimal[3];
            int? limiteCredito = 0;


            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoCXP serviciosMovimientoCXP = (IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");
            // The supplier is looked up through the service registered in the Spring context
            // rather than through this instance.
            IServiciosProveedor serviciosProveedores = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");   

            IList<MovimientoAuxiliarDetalle> analisisDeSaldos;
            // The balance analysis is taken as of today, with the date passed as dd/MM/yyyy text.
            analisisDeSaldos = serviciosMovimientoCXP.ObtenerAnalisisSaldos(
                   proveedor
                   , DateTime.Today.ToString("dd/MM/yyyy")
                   , empresa
                   , sucursal, 0, null, 0);

            limiteCredito = serviciosProveedores.FindById(proveedor).LimiteCredito;
            // A supplier with no credit limit reports 0.
            if (!limiteCredito.HasValue)
            { 
                limiteCredito = 0;
            }
            // Worked example: details with Vencido 100 and 50 and PorVencer 20 give {150, 20,
            // limit}. An empty analysis gives 0 for both sums.
            retorno.SetValue(analisisDeSaldos.Sum(p => p.Vencido), 0);
            retorno.SetValue(analisisDeSaldos.Sum(p => p.PorVencer), 1);
            retorno.SetValue(Convert.ToDecimal(limiteCredito), 2);

            return retorno;
        }

        /// <summary>
        /// A nonzero idProveedor takes precedence and the key, company and branch are ignored. The
        /// branch lookup still runs first, so the branch must exist.
        /// </summary>
        public Proveedor ObtenerProveedorPorClaveEmpresaSucursal(int claveProveedor, int empresa, int sucursal, int idProveedor = 0)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            var su = serviciosSucursal.FindById(sucursal);
                if (su.CodigoCatalogoEmpresa != null && su.CodigoCatalogoSucursal != null)
                {
                    empresa = su.CodigoCatalogoEmpresa.Id;
                    sucursal = su.CodigoCatalogoSucursal.Id;
                }
            if(idProveedor != 0)
            { 
                return _DAO.FindByProperties(new string[] { "Id" }, new object[] {idProveedor});
            }else{
                return _DAO.FindByProperties(new string[] { "Clave", "Empresa.Id", "Sucursal.Id" }, new object[] { claveProveedor, empresa, sucursal });
            }
        }

        /// <summary>
        /// Fills only the ids, keys and names of the supplier and its company and branch from one
        /// SQL query, or returns null when no row matches.
        /// </summary>
        public Proveedor ObtenerProveedorPorClaveEmpresaSucursalLight(int claveProveedor, int empresa, int sucursal)
        {
             var ctx = Spring.Context.Support.ContextRegistry.GetContext();
             IServiciosBaseDatos serviciosbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dt;

             IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
             var su = serviciosSucursal.FindById(sucursal);
             // A missing branch keeps the given ids. Only the branch catalog code is tested, and
             // the company catalog code is then read.
             if (su != null)
             {
                 if (su.CodigoCatalogoSucursal != null)
                 {
                     empresa = su.CodigoCatalogoEmpresa.Id;
                     sucursal = su.CodigoCatalogoSucursal.Id;
                 }
            }
             string consulta = string.Empty;
             StringBuilder sb = new StringBuilder();
             consulta = string.Format(" select e.id, e.clave, e.nombre, s.id, s.clave, s.nombre, p.id,p.clave,p.nombre "+
                " from tblProveedores as p " +
                " inner join tblEmpresas as e on e.id = p.idEmpresa " +
                " inner join tblSucursales as s on s.id = p.idSucursal where p.idEmpresa ={0} and p.idSucursal ={1} and p.clave ={2}", empresa, sucursal, claveProveedor);

             dt = serviciosbd.ObtenerDataTable(trans, consulta);

             Proveedor prove = new Proveedor();
             if (dt.Rows.Count > 0)
             {
                 // Every row overwrites the same object, so the last row wins.
                 foreach (DataRow row in dt.Rows)
                 {
                    prove.Empresa = new EmpresaDTO();
                    prove.Empresa.Id = int.Parse(row[0].ToString());
                    prove.Empresa.Clave = int.Parse(row[1].ToString());
                    prove.Empresa.Nombre = row[2].ToString();
                    prove.Sucursal = new SucursalDTO();
                    prove.Sucursal.Id = int.Parse(row[3].ToString());
                    prove.Sucursal.Clave = int.Parse(row[4].ToString());
                    prove.Sucursal.Nombre = row[5].ToString();
                    prove.Id = int.Parse(row[6].ToString());
                    prove.Clave = int.Parse(row[7].ToString());
                    prove.Nombre = row[8].ToString();

                 }
             }else{
                 prove = null;
             }
             return prove;
            

        }

        public IList<Proveedor> FindAll()
        {
            return _DAO.FindAll();
        }

        public Proveedor Update(Proveedor entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Stamps the change date and user code, then checks access for the session company. Access
        /// denied throws VelleLioException with ERROR0001 and nothing is saved, but the entity
        /// already carries the new stamps.
        /// </summary>
        public Proveedor UpdateSL(Proveedor entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            if (entity.InformacionGenerica == null) entity.InformacionGenerica = new InformacionGenerica();

            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = serviciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

         


            // The session company id is converted through its string form, so a non-numeric value
            // throws.
            bool tieneRestriccion = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()),0,false);

             if (!tieneRestriccion)
            { 
                throw new VelleLioException(Mensajes.ERROR0001);
            }


            return _DAO.Update(entity);

        }

        public void Delete(Proveedor entity)
        {
            // Removal is delegated to the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Always returns a DTO with Id set. Clave and Nombre keep their defaults when no row
        /// matches.
        /// </summary>
        public ProveedorDTO ObtenerProveedorDTOClaveNombreConta(int id)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ProveedorDTO proveDTO = new ProveedorDTO();
            proveDTO.Id = id;
            // A no-lock, single-row read by id.
            DataTable dt = serviciosbd.ObtenerDataTable(trans, "select top 1 id,clave,nombre from tblProveedores with(noLock) where id = " + id);
            if (dt.Rows.Count > 0)
            {
                proveDTO.Clave =  Convert.ToInt32(dt.Rows[0][1]);
                proveDTO.Nombre = dt.Rows[0][2].ToString();
            }
            return proveDTO;
        }

        /// <summary>
        /// Next free key within the company and branch: max(clave)+1, or 1 when the branch has no
        /// suppliers. For example, a maximum of 41 gives 42.
        /// </summary>
        public int ClaveSiguiente(int idEmpresa, int idSucursal)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Two callers asking at the same time can get the same value; Save's key check catches
            // a key that is already taken.
            int val = Convert.ToInt32(serviciosbd.ExecuteScalar(trans, string.Format("select isnull((select max(clave)+1 from tblProveedores where idempresa = {0} and idsucursal = {1}),1);",idEmpresa,idSucursal)));
                return val;
        }
        /// <summary>
        /// Reads the supplier's flag; a NULL flag counts as false.
        /// </summary>
        public bool NoGeneraCarteraContabilidad(int idProveedor)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            bool val = Convert.ToBoolean(serviciosbd.ExecuteScalar(trans,"select isnull(noGeneraMovimientoCXP,0) from tblProveedores with(NOLOCK) where id = " + idProveedor.ToString()));
            return val;
        }
        /// <summary>
        /// Delegates to the SQL DAO with the current transaction and the session user id converted
        /// to int.
        /// </summary>
        public object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where)
        {
            return _DAO_SQL.BusquedaGenericaSQL(textoBusqueda, campos, limite, where, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),Convert.ToInt32(sm.idUsuario));
        }
    }
}
