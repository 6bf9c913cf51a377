/*
 * Serves the component detail rows of a post-production: it reads them through the injected DAO,
 * saves or updates them after checking that the session's company has access, and deletes them.
 * ObtenerProduccionComponentes merges grid rows sent as arrays into the stored details of one
 * production. It fills lot and identified-article lists from delimited strings and makes transient
 * any stored detail the rows no longer mention. Other methods run raw SQL through the
 * ServiciosBaseDatos service inside the current NHibernate transaction of the session's database,
 * to remove orphaned in-process lot rows and to clear or add links between a detail and identified
 * articles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Collections;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Descripcion breve de ServiciosPostProduccionComponentesDetalle
    /// </summary>
    public class ServiciosPostProduccionComponentesDetalle : ServiciosBarraBotones<PostProduccionComponentesDetalle, int>, IServiciosPostProduccionComponentesDetalle
    {
        /// <summary>
        /// DAO que realiza las operaciones de base de datos correspondiente a Post producción de componentes
        /// </summary>
        private readonly Core.DataInterfaces.IPostProduccionComponentesDetalleDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase, whose text selects which current transaction the raw SQL
        /// methods join.
        /// </summary>
        SessionManager sm = new SessionManager();

        
        /// <summary>
        /// Constructor del objeto Servicios Post producción Componentes.
        /// </summary>
        /// <param name="dao">DAO que realizará el acceso a la fuente de datos</param>
        public ServiciosPostProduccionComponentesDetalle(Core.DataInterfaces.IPostProduccionComponentesDetalleDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        /// <summary>
        /// Obtiene el detalle componentes del Post producción.
        /// </summary>
        /// <param name="idProduccion">Id de la producción</param>
        public List<PostProduccionComponentesDetalle> ObtenerDetalledeComponentes(long idProduccion)
        {
            // Returns the stored details of one production straight from the DAO;
            // ObtenerProduccionComponentes starts from this same list.
            return _DAO.ObtenerDetalledeComponentes(idProduccion);
        }

        public bool LimpiarLotesHuerfanosdeProduccionenProceso()
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Removes every in-process lot movement whose idProduccionComponentesDetalle has no
            // matching detail row, found through the left join with a null detail id. It runs in
            // the session database's current transaction, so it commits or rolls back with the
            // rest of that work, and returns true whenever no exception is raised.
            servicios.EjecutarAccionTablaPorQuery(tx, "   delete lop from tblLotesMovimientosDetalleEnProceso lop left join tblPostProduccionComponentesDetalle pcd on pcd.id = lop.idProduccionComponentesDetalle where pcd.id is null  ");
            return true;
        }

        public List<PostProduccionComponentesDetalle> ObtenerProduccionComponentes(Array Componentes,PostProduccion produccion)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());                                                               
            List<PostProduccionComponentesDetalle> listaComponentes = new List<PostProduccionComponentesDetalle>();
            // The stored details of the production form the starting list, and incoming rows are
            // matched against it by id.
            listaComponentes = _DAO.ObtenerDetalledeComponentes(produccion.Id);
            ArrayList listaActualizados = new ArrayList();
            int cont = 0;
            bool existe;
            PostProduccionComponentesDetalle detalle;
            // Each element of Componentes must itself be an array with at least 18 positions,
            // since indexes 0 to 17 are read. Index 13 holds the id of an existing detail, 2 to 11
            // hold its values, and 14 to 17 hold its lot, serial and selection data.
            foreach (Array Componente in Componentes)
            {
                existe = false;
                cont++;                
                detalle = new PostProduccionComponentesDetalle();
                int tempInt=0;
                int.TryParse(Componente.GetValue(13).ToString(), out tempInt);                

                // An id of 0 or unparsable text leaves tempInt at 0, so the row becomes a new
                // detail. A positive id that matches no stored detail also becomes a new one.
                if (tempInt > 0)
                {
                    // A match is the same object held in listaComponentes, so the assignments
                    // below update it in place and it is not added a second time.
                    detalle = listaComponentes.Where(f => f.Id.Equals(tempInt)).ToList().FirstOrDefault() ;

                    if(detalle == null)
                    {
                        detalle = new PostProduccionComponentesDetalle();
                    }
                    else
                    {
                        existe = true;
                    }
                }
                // Date, time, folio and the parent reference come from the production itself, not
                // from the row, so every detail handled here shares them.
                detalle.Fecha = produccion.Fecha;
                detalle.Hora = produccion.Hora;
                detalle.ArticuloServicio = new ArticuloDTO() { Id = long.Parse(Componente.GetValue(2).ToString()), Nombre = Componente.GetValue(3).ToString() };
                detalle.CuentaInventario = new CuentaInventario() { Id = int.Parse(Componente.GetValue(4).ToString()) };
                detalle.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = int.Parse(Componente.GetValue(5).ToString()) };
                detalle.Cantidad = decimal.Parse(Componente.GetValue(6).ToString());
                detalle.CostoUnitario = decimal.Parse(Componente.GetValue(7).ToString());
                detalle.ImporteCosto = decimal.Parse(Componente.GetValue(8).ToString());
                detalle.Orden = int.Parse(Componente.GetValue(9).ToString());
                detalle.CantidadEquivalente = decimal.Parse(Componente.GetValue(10).ToString());
                detalle.Observaciones = Componente.GetValue(11).ToString();
                detalle.PostProduccion = new PostProduccionDTO() { Id = produccion.Id };

                // An empty string at index 14 to 17 leaves the detail's existing list or selection
                // unchanged, which keeps the data a matched stored detail already carries.
                if(!string.IsNullOrEmpty(Componente.GetValue(14).ToString()))
                {
                    detalle.ListaLotesdeInventario = LlenadodeListaLotesdeInventario(detalle.ListaLotesdeInventario, Componente);
                }
                if (!string.IsNullOrEmpty(Componente.GetValue(15).ToString()))
                {
                    detalle.ListaArticulosIdentificados = LlenadodeListaArticulosIdentificados(detalle.ListaArticulosIdentificados, Componente);
                }
                if (!string.IsNullOrEmpty(Componente.GetValue(16).ToString()))
                {
                    detalle.LotesSeleccionados = Componente.GetValue(16).ToString();
                }
                if (!string.IsNullOrEmpty(Componente.GetValue(17).ToString()))
                {
                    detalle.IdLotesSeleccionados = Componente.GetValue(17).ToString();
                }                
                detalle.Folio = produccion.Folio;

                // Matched ids are remembered for the pruning loop below, and unmatched rows are
                // appended to the list.
                if (existe)
                {
                    listaActualizados.Add(detalle.Id);
                }
                else
                {
                    listaComponentes.Add(detalle);
                }
            }
            int limite = listaComponentes.Count;
            // Walks backwards so removing an entry does not shift the indexes still to be visited.
            // Entries with Id 0 are never removed here; any other entry whose id is not in
            // listaActualizados is dropped. Example: stored ids 5 and 7 with incoming rows for 5
            // and for 0 update 5, append a new detail and remove 7.
            for (int i = limite; i > 0; i--)
            {
                PostProduccionComponentesDetalle bitacora = listaComponentes[i - 1];
                if (!bitacora.Id.Equals(0))
                {
                    bool flagElimina = true;
                    if (listaActualizados.Contains(bitacora.Id))
                    {
                        flagElimina = false;
                    }
                    if (flagElimina)
                    {
                        listaComponentes.Remove(bitacora);
                        // The detail is made transient through the DAO as well as dropped from the
                        // returned list, so the caller sees only surviving and newly added
                        // details.
                        _DAO.MakeTransient(bitacora);
                    }
                }
            }            
            return listaComponentes;
        }

        /// <summary>
        /// Método para Servicios de Persistencia:
        /// Actualiza la entidad dentro de la base de datos
        /// </summary>
        /// <param name="entity">Entidad de tipo Post Producción Componentes Detalle</param>
        /// <returns>entidad con el id ya asignado</returns>
        public PostProduccionComponentesDetalle Save(PostProduccionComponentesDetalle entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The company id is read from the web session, so this needs an HttpContext with
            // idEmpresa set. A failed ValidarAcceso check throws VelleLioException with ERROR0001
            // before anything is saved.
            bool result = servicios.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!result)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Método para Servicios de Persistencia: mejorado para Silverlight
        /// Actualiza la entidad dentro de la base de datos
        /// </summary>
        /// <param name="entity">Entidad de tipo Post Producción Componentes Detalle</param>
        /// <returns>Entidad con el id ya asignado</returns>
        public PostProduccionComponentesDetalle SaveSL(PostProduccionComponentesDetalle entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool result = servicios.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!result)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            // Unlike Save, SaveSL also passes the Folio property name and the entity's folio to
            // ExisteEntidadPorClave before saving.
            string[] propiedades = { "Folio" };
            ExisteEntidadPorClave(propiedades, entity.Folio);
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Método para Servicios de Consulta:
        /// Busca una entidad por su id  dentro del contexto
        /// </summary>
        /// <param name="id">Id de la entidad</param>
        /// <returns>Entidad que coincida con el id especificadoo</returns>
        public PostProduccionComponentesDetalle FindById(int id)
        {
            return _DAO.FindById(id);
        }
        /// <summary>
        /// Método para Servicios de Consulta:
        /// Obtiene todas las entidades que se encuentran en la base de datos
        /// </summary>
        /// <returns>Listado de entidades</returns>
        public IList<PostProduccionComponentesDetalle> FindAll()
        {
            return _DAO.FindAll();
        }
        /// <summary>
        /// Método para Servicios de Persistencia:
        /// Actualiza la entidad dentro de la base de datos
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad persitida</returns>
        public PostProduccionComponentesDetalle Update(PostProduccionComponentesDetalle entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Uses the same company access check as Save; Update and UpdateSL run identical code.
            bool result = servicios.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!result)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Método para Servicios de Persistencia:
        /// Actualiza la entidad dentro de la base de datos
        /// mejorado para silverlight
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad persitida</returns>
        public PostProduccionComponentesDetalle UpdateSL(PostProduccionComponentesDetalle entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool result = servicios.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!result)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Método para Servicios de Eliminación:
        /// Elimina la entidad de la base de datos
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        public void Delete(PostProduccionComponentesDetalle entity)
        {
            // Deletion skips the company access check that Save and Update perform.
            _DAO.MakeTransient(entity);
        }
        /// <summary>
        /// Metodo para llenado de lista de Articulo
        /// </summary>
        /// <param name="listaSerie">Lista Existente</param>
        /// <param name="row">Fila de acceso a registro</param>
        /// <returns>Lista Llena</returns>
        private ListaArticuloIdentificado LlenadodeListaArticulosIdentificados(ListaArticuloIdentificado listaSerie, Array row)
        {            
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosLotesdeInventario servicios = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");
            ListaArticuloIdentificado lista = new ListaArticuloIdentificado();
            // Index 15 holds entries separated by '~'. Each entry is split on '¬' and only its
            // first field, the identified article id, is used, and entries whose first field is
            // empty are skipped. Example: "4¬x~~9¬y" gives ids 4 and 9.
            if (!string.IsNullOrEmpty(row.GetValue(15).ToString()))
            {
                String array = row.GetValue(15).ToString();
                Array arrayLote = array.Split('~');
                String[] lote; 
                ArticuloIdentificado a;
                if (arrayLote.LongLength > 0)
                {
                    foreach (String item in arrayLote)
                    {
                        lote = item.Split('¬');
                        if (!string.IsNullOrEmpty(lote[0]))
                        {
                            a = new ArticuloIdentificado() { 
                                Id = int.Parse(lote[0]),             
                            };                            
                            lista.Add(a);
                        }
                    }
                }
            }
            return lista;
        }
        /// <summary>
        /// Metodo para llenado de lista de lotes
        /// </summary>
        /// <param name="listaLot">Lista Existente</param>
        /// <param name="row">Fila de acceso a registro</param>
        /// <returns>Lista Llena</returns>
        private ListaLotesdeInventario LlenadodeListaLotesdeInventario(ListaLotesdeInventario listaLot, Array row)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosLotesdeInventario servicios = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");
            ListaLotesdeInventario lista = new ListaLotesdeInventario();
            // Index 14 uses the same '~' and '¬' layout, but an entry with an id needs at least 11
            // fields: field 0 is the lot id and field 10 the quantity of the last movement. Unlike
            // the serial list, an entry with an empty id is still added, as a blank lot.
            if (!string.IsNullOrEmpty(row.GetValue(14).ToString()))
            {
                String array = row.GetValue(14).ToString();
                Array arrayLote = array.Split('~');
                LotesdeInventario l;
                String[] lote;
                if (arrayLote.LongLength > 0)
                {
                    foreach (String item in arrayLote)
                    {
                        l = new LotesdeInventario();
                        lote = item.Split('¬');
                        if (!string.IsNullOrEmpty(lote[0]))
                        {
                            l.Id = int.Parse(lote[0]);
                            l.CantidadUltimoMovimiento = decimal.Parse(lote[10].ToString());
                        }
                        lista.Add(l);
                    }
                }
            }
            return lista;
        }


        #region Metodos de Actualizacion de Series en Tablas de Apoyo

        public bool LimpiarListaSeriesenComponenetes(int idComponenteDetalle)
        {            
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Deletes every identified-article link of the given detail in the current
            // transaction. Calling it and then ActualizarListaSeriesenComponenetes once per
            // article replaces the whole set of links.
            string query = "delete from tblArticuloIdentificadoPostProduccionComponentes where idPostProduccionComponenteDetalle = " + idComponenteDetalle.ToString();
            servicios.EjecutarAccionTablaPorQuery(tx, query);
            return true;
        }

        public bool ActualizarListaSeriesenComponenetes(ArticuloIdentificado entity, int idComponenteDetalle)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Inserts one link row per call from the article id and the detail id, and returns
            // true whenever the query runs without an exception.
            string query = string.Format("INSERT INTO tblArticuloIdentificadoPostProduccionComponentes (idArticuloIdentificado,idPostProduccionComponenteDetalle) VALUES({0},{1})", entity.Id.ToString(), idComponenteDetalle.ToString());
            int valor = servicios.EjecutarAccionTablaPorQuery(tx, query);
            return true;
        }
        #endregion

    }
}
