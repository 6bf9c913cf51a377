/*
 * Manages price lists (ListaDePrecio): saving with a key check, updating, and several reads. Some
 * reads use HQL through the IListaDePrecioDAO. Others use raw SQL through the ServiciosBaseDatos
 * object fetched from the Spring context, bound to the current transaction that NHibernateHelper
 * holds for the session's database. ObtenerListaPrecioActual picks the list that applies to a
 * customer at a branch by falling back through promotion, customer, branch and company lists. The
 * two ObtenerManejo methods read per-company, per-branch switches, and SaveSL and UpdateSL link
 * each utility-category detail row to its parent list before persisting.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Base.Data;
    using VelleLio.Base.Excepciones;
    using VelleLio.Base.View;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using Spring.Context;
    using Spring.Context.Support;
    using Spring.Objects.Factory;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;

	public class ServiciosListaDePrecio : ServiciosBarraBotones<ListaDePrecio, int>, IServiciosListaDePrecio
	{
        private IListaDePrecioDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase, the key passed to NHibernateHelper to find the current
        /// transaction for the SQL reads.
        /// </summary>
        SessionManager sm = new SessionManager();

		public ServiciosListaDePrecio(IListaDePrecioDAO dao) :
            base(dao)
		{
			_DAO = dao;
		}

        public ArticuloImpuestoAplicable ObtenerArticuloImpuestoAplicable(int empresa, int sucursal, int idCliente)
        {
            ArticuloImpuestoAplicable cliente = new ArticuloImpuestoAplicable();
            return cliente;
        }

        public ListaDePrecio ObtenerListaDePrecioDTO(int idLista)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            ListaDePrecio listadeprecio = new ListaDePrecio();
            String sql = "";
            // Column positions matter because the reader below maps them by index: 0 Id, 1 Clave,
            // 2 Nombre, 3 the type name, 5 validity start and 6 validity end. For column 3, isnull
            // gives '' when the list has no type.
            sql = " select l.Id,l.Clave,l.Nombre, isnull(tipo.Nombre,''),l.noPermitirDescuentos,l.vigenciaDesde,l.vigenciaHasta " +
                  " from tblListaDePrecios l with(nolock) " +
                  " left join tblTiposListasDePrecio tipo with(nolock) on l.idTipoListaDePrecio = tipo.id " +
                  " where l.Id = " + idLista;
            // If the table is null or has no rows, the result stays a fresh ListaDePrecio with
            // nothing set.
            DataTable datos = servicioBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql);

            if (datos != null)
            {
                if (datos.Rows.Count > 0)
                {
                    DataRow row = datos.Rows[0];
                    // These casts unbox, so the Id and Clave columns must come back as SQL int. A
                    // bigint or smallint column would throw InvalidCastException.
                    listadeprecio.Id = (int)row[0];
                    listadeprecio.Clave = (int)row[1];
                    listadeprecio.Nombre = row[2].ToString();
                    listadeprecio.TipoListaDePrecio = new TipoListaDePrecio();
                    listadeprecio.TipoListaDePrecio.Nombre = row[3] != null ? row[3].ToString() : "";
                    // A SQL NULL arrives as DBNull, whose ToString is empty, so a null date leaves
                    // the property unset instead of failing in DateTime.Parse. Parsing follows the
                    // current culture.
                    if (!string.IsNullOrEmpty(row[5].ToString()))
                    {
                        listadeprecio.VigenciaDesde = DateTime.Parse(row[5].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[6].ToString()))
                    {
                        listadeprecio.VigenciaHasta= DateTime.Parse(row[6].ToString());
                    }
                }
            }
            return listadeprecio;
        }

        public string ObtenerNombreDeListas(int idLista)
        {
            string resultado = "";
            object[] registro;
            // Runs an HQL query over the mapped entity with no parameters. The single result is
            // cast to object[] holding the five price names in order.
            registro = (object[])_DAO.FindObjectByQuery(" select l.NombrePrecio1,l.NombrePrecio2,l.NombrePrecio3,l.NombrePrecio4,l.NombrePrecio5  "+
                                                        " from ListaDePrecio l "+
                                                        " where l.Id = "+idLista, new string[0], new object[0]);
            // When a record exists, the result always has four separators, and null names become
            // empty slots. For example, names A, null, C, null, E give "A||C||E". Without a record
            // the result is "".
            if (registro != null)
            {
                resultado += (registro[0] == null ? "": registro[0].ToString())+"|";
                resultado += (registro[1] == null ? "" : registro[1].ToString()) + "|";
                resultado += (registro[2] == null ? "" : registro[2].ToString()) + "|";
                resultado += (registro[3] == null ? "" : registro[3].ToString()) + "|";
                resultado += (registro[4] == null ? "" : registro[4].ToString());
            }
            return resultado;
        }

        public IList<ListaPrecioCategoriaUtilidad> ObtenerCategoriasUtilidades(int idLista)
        {
            // Selects the list's mapped collection and casts each returned object to
            // ListaPrecioCategoriaUtilidad. An item of any other type would throw when ToList
            // enumerates it.
            return _DAO.FindObjectsByQuery("select l.CategoriaUtilidadDetalle from ListaDePrecio l where l.Id = "+idLista, 1).Cast<ListaPrecioCategoriaUtilidad>().ToList();
        }
        
        #region IGenericServices implementation
        public ListaDePrecio Save(ListaDePrecio entity)
        {
            try
            {
                // If the base key check throws ClaveExistenteException, the catch parses the new
                // key it carries as an int and saves under it. If the check returns normally, the
                // entity is saved with its own key. Any other exception is rethrown and nothing is
                // saved.
                ExisteEntidadPorClave(new string[] { "Clave" }, new Object[] { entity.Clave });
            }
            catch (ClaveExistenteException e)
            {
                entity.Clave = int.Parse(e.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _DAO.Save(entity);
        }
        public ListaDePrecio SaveSL(ListaDePrecio entity)
        {
            try
            {
                if (entity.CategoriaUtilidadDetalle != null)
                {
                    for (int i = 0; i < entity.CategoriaUtilidadDetalle.Count; i++)
                    {
                        // Each detail row gets this list as its parent before the key check and
                        // the save, so every row refers to this list when the DAO saves it.
                        entity.CategoriaUtilidadDetalle[i].ListaPrecio = entity;
                    }
                }
                ExisteEntidadPorClave(new string[] { "Clave" }, new Object[] { entity.Clave });
            }
            catch (ClaveExistenteException e)
            {
                entity.Clave = int.Parse(e.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _DAO.Save(entity);
        }
        public ListaDePrecio FindByProperties(string[] parameters, Object[] values)
        {
            return this._DAO.FindByProperties(parameters, values);
        }
        /// <summary>
        /// The first match wins, in this order: branch promotion list, customer list, branch list,
        /// then the branch's company list. A list counts as found only when its Id is nonzero, so a
        /// branch with promotion list 5 returns 5 without loading the customer. FindById must
        /// return a branch, because its properties are read without a null check.
        /// </summary>
        public ListaDePrecio ObtenerListaPrecioActual(int idEmpresa, int idSucursal, int idCliente)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosSucursal servSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            IServiciosCliente servCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

            ListaDePrecio listaPrecios = new ListaDePrecio();

            Sucursal sucursal = servSucursal.FindById(idSucursal);

            if (sucursal.ListaDePrecioPromocion != null)
            {
                listaPrecios = sucursal.ListaDePrecioPromocion;
            }
            // The customer is loaded only when no promotion list was found.
            if (listaPrecios.Id == 0)
            {
                ClienteDTO cliente = servCliente.FindByIdDTO(idCliente);
                if (cliente.ListaDePrecio != null)
                {
                    listaPrecios = cliente.ListaDePrecio;
                }
            }

            if (listaPrecios.Id == 0)
            {
                if (sucursal.ListaDePrecio != null)
                {
                    listaPrecios = sucursal.ListaDePrecio;
                }
            }

            if (listaPrecios.Id == 0)
            {
                // The company is taken from the branch, not from the idEmpresa argument.
                if (sucursal.Empresa.ListaDePrecio != null)
                {
                    listaPrecios = sucursal.Empresa.ListaDePrecio;
                }
            }

            return listaPrecios;
        }

        public Boolean ObtenerManejoListaPrecio(int idEmpresa, int idSucursal)
        {            
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SessionManager sm = new SessionManager();
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Reads the UtilizaListadePrecio setting for the company and branch inside the current
            // transaction.
            var resultado = servBaseDatos.ObtenerDiversos(idEmpresa, idSucursal, "UtilizaListadePrecio", trans);
            if (resultado != null)
            {
                // Only a value whose text is "true", in any letter case, gives true. "True" gives
                // true, while "1", "yes" or a null result give false.
                return resultado.ToString().ToLower() == "true" ? true : false;
            }
            return false;
        }

        public Boolean ObtenerManejoListaPrecioPorUtilidad(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SessionManager sm = new SessionManager();
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Works like ObtenerManejoListaPrecio, but reads the PreciobasePorcentajeUtil setting
            // and applies the same text rule.
            var resultado = servBaseDatos.ObtenerDiversos(idEmpresa, idSucursal, "PreciobasePorcentajeUtil", trans);
            if (resultado != null)
            {
                return resultado.ToString().ToLower() == "true" ? true : false;
            }
            return false;
        }

		public ListaDePrecio FindById(int id)
		{
			return _DAO.FindById(id);
		}

        public IList<ListaDePrecio> FindAll()
        {
            return this._DAO.FindAll();
        }

		public ListaDePrecio Update(ListaDePrecio entity)
		{
			return _DAO.Update(entity);
		}
        public ListaDePrecio UpdateSL(ListaDePrecio entity)
        {
            // Sets the same parent link as SaveSL, but updates without any key check.
            if (entity.CategoriaUtilidadDetalle != null)
            {
                for (int i = 0; i < entity.CategoriaUtilidadDetalle.Count; i++)
                {
                    entity.CategoriaUtilidadDetalle[i].ListaPrecio = entity;
                }
            }
            return _DAO.Update(entity);
        }
        
		public void Delete(ListaDePrecio entity)
		{
			// Removal goes through the DAO's MakeTransient.
			_DAO.MakeTransient(entity);
		}
		#endregion
	}
}
