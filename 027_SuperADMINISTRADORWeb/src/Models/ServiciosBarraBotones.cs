using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Base of the catalogue services: the generic operations (IGenericServices) on the service's DAO and the
    /// toolbar operations (IBarraBotones) that Control/... actions call by name on any service: count, first /
    /// previous / next / last record, next key, combo lists, generic search and generic save. Queries are HQL
    /// on the entity T with the alias "entidad", as the client's filters name it.
    /// </summary>
    public abstract class ServiciosBarraBotones<T, Id> : IBarraBotones<T, Id>, IGenericServices<T, Id>
    {
        private readonly IGenericDAO<T, Id> _genericDAO;

        protected ServiciosBarraBotones(IGenericDAO<T, Id> dao)
        {
            _genericDAO = dao;
        }

        #region IGenericServices

        public virtual T Save(T entity)
        {
            return _genericDAO.Save(entity);
        }

        public virtual T Update(T entity)
        {
            return _genericDAO.Update(entity);
        }

        public virtual void Delete(T entity)
        {
            _genericDAO.MakeTransient(entity);
        }

        public virtual IList<T> FindAll()
        {
            return _genericDAO.FindAll();
        }

        public virtual T FindById(Id id)
        {
            return _genericDAO.FindById(id);
        }

        #endregion

        private static string Entidad
        {
            get { return typeof(T).Name; }
        }

        private static string Donde(IEnumerable<string> condiciones)
        {
            var lista = condiciones.Where(c => !string.IsNullOrEmpty(c) && c.Trim().Length > 0).ToList();
            return lista.Count == 0 ? "" : " where " + string.Join(" and ", lista.Select(c => "(" + c + ")"));
        }

        private static object Valor(object entidad, string propiedad)
        {
            foreach (string nombre in propiedad.Split('.'))
            {
                if (entidad == null) return null;
                PropertyInfo p = entidad.GetType().GetProperty(nombre);
                if (p == null) return null;
                entidad = p.GetValue(entidad, null);
            }
            return entidad;
        }

        /// <summary>
        /// Throws ClaveExistenteException (with the next free key) when an entity with these property values
        /// already exists.
        /// </summary>
        protected void ExisteEntidadPorClave(string[] propiedades, object valor)
        {
            ExisteEntidadPorClave(propiedades, new[] { valor });
        }

        protected void ExisteEntidadPorClave(string[] propiedades, object[] valores)
        {
            T existente = _genericDAO.FindByProperties(propiedades, valores);
            if (existente != null)
            {
                throw new ClaveExistenteException("Ya existe un registro con esa clave en la base de datos",
                    BuscarSiguienteClave());
            }
        }

        public int TotalCount(string filtro, int idUsuario)
        {
            IList r = _genericDAO.FindObjectsByQuery("select count(*) from " + Entidad + " entidad" + Donde(new[] { filtro }));
            return r.Count == 0 ? 0 : Convert.ToInt32(r[0]);
        }

        /// <summary>
        /// entidades[0] is the entity, the rest "property = value" conditions; filtroClave the key property. Answers the
        /// highest key ("0" when there is none): its callers (the catalogue screens' Control/BuscarClaveSiguienteSL, the
        /// rubros, customers and purchase series) add one to it.
        /// </summary>
        public string BuscarClaveSiguiente(string[] entidades, string filtroClave)
        {
            string clave = string.IsNullOrEmpty(filtroClave) ? "Clave" : filtroClave;
            IEnumerable<string> condiciones = entidades.Skip(1).Select(c => c.Contains("entidad.") ? c : "entidad." + c.Trim());
            IList r = _genericDAO.FindObjectsByQuery("select max(entidad." + clave + ") from " + entidades[0] + " entidad" + Donde(condiciones));
            if (r.Count == 0 || r[0] == null) return "0";
            long numero;
            return long.TryParse(Convert.ToString(r[0], CultureInfo.InvariantCulture), out numero) ? numero.ToString() : "";
        }

        /// <summary>The first free key (the highest plus one), which a taken key is replaced with.</summary>
        public string BuscarSiguienteClave()
        {
            long maxima;
            return long.TryParse(BuscarClaveSiguiente(new[] { Entidad }, "Clave"), out maxima) ? (maxima + 1).ToString() : "";
        }

        /// <summary>
        /// id: entity ¬ digits of the key ¬ HQL filter ¬ with deleted ¬ extra ¬ apply permissions ¬ all branches.
        /// </summary>
        public IList<ConsultaGenerica> ComboTextSL(Array id, int idUsuario)
        {
            string[] p = id.Cast<object>().Select(o => o == null ? "" : o.ToString()).ToArray();
            int digitos;
            int.TryParse(p.Length > 1 ? p[1] : "0", out digitos);
            var condiciones = new List<string> { p.Length > 2 ? p[2] : "" };
            bool conBaja = p.Length > 3 && p[3].Equals("true", StringComparison.OrdinalIgnoreCase);
            if (!conBaja && typeof(T).GetProperty("Baja") != null) condiciones.Add("entidad.Baja is null");
            string orden = typeof(T).GetProperty("Clave") != null ? " order by entidad.Clave" : "";
            var resultado = new List<ConsultaGenerica>();
            foreach (T e in _genericDAO.FindByQueryFiltered("from " + Entidad + " entidad" + Donde(condiciones) + orden, 0, int.MaxValue))
            {
                string clave = Convert.ToString(Valor(e, "Clave"));
                string nombre = Convert.ToString(Valor(e, "Nombre"));
                resultado.Add(new ConsultaGenerica
                {
                    Id = Convert.ToInt32(Valor(e, "Id")),
                    Clave = clave,
                    Nombre = nombre,
                    EstaBaja = Valor(e, "Baja") != null,
                    ClaveNombre = (digitos > 0 ? clave.PadLeft(digitos, '0') : clave) + " " + nombre
                });
            }
            return resultado;
        }

        public IList<Object> BuscarRFCoCURP(string propiedad, string valor, string filtro, int id)
        {
            IList r = _genericDAO.FindObjectsByQuery("from " + Entidad + " entidad" +
                Donde(new[] { "entidad." + propiedad + " = '" + valor.Replace("'", "''") + "'", "entidad.Id <> " + id, filtro }));
            return r.Cast<object>().ToList();
        }

        public IList<Object> BuscarUltimaEntidad(int idEmpresa, int idSucursal)
        {
            var condiciones = new List<string>();
            if (typeof(T).GetProperty("Empresa") != null) condiciones.Add("entidad.Empresa.Id = " + idEmpresa);
            if (typeof(T).GetProperty("Sucursal") != null) condiciones.Add("entidad.Sucursal.Id = " + idSucursal);
            return _genericDAO.FindObjectsByQuery("from " + Entidad + " entidad" + Donde(condiciones) + " order by entidad.Id desc", 0, 1)
                .Cast<object>().ToList();
        }

        public IList<Object> BuscarUltimaEntidad1()
        {
            return _genericDAO.FindObjectsByQuery("from " + Entidad + " entidad order by entidad.Id desc", 0, 1).Cast<object>().ToList();
        }

        public String ObtenerHQLBusquedaGenerica(int idUsuario, int empresa, int sucursal, int start, int limit, string query,
            Array fields, Array sort, string dirSort, string filtro)
        {
            // The client's filters name the entity obj and may end in their own order (" Order by obj.Clave asc").
            filtro = System.Text.RegularExpressions.Regex.Replace(filtro ?? "", @"\bobj\.", "entidad.");
            // The SAT address popup's filters begin with their own " where " (" where obj.ClaveEstado = '02'").
            filtro = System.Text.RegularExpressions.Regex.Replace(filtro, @"^\s*where\s+", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            int ordenFiltro = filtro.IndexOf(" order by ", StringComparison.OrdinalIgnoreCase);
            var condiciones = new List<string> { ordenFiltro < 0 ? filtro : filtro.Substring(0, ordenFiltro) };
            if (!string.IsNullOrEmpty(query) && fields != null && fields.Length > 0)
            {
                string texto = query.Replace("'", "''");
                condiciones.Add(string.Join(" or ", fields.Cast<object>().Where(f => f != null && f.ToString() != "")
                    .Select(f => "str(entidad." + f + ") like '%" + texto + "%'")));
            }
            string orden = sort != null && sort.Length > 0
                ? " order by " + string.Join(", ", sort.Cast<object>().Where(s => s != null && s.ToString() != "")
                      .Select(s => "entidad." + s + " " + (string.IsNullOrEmpty(dirSort) ? "ASC" : dirSort)))
                : "";
            return "from " + Entidad + " entidad" + Donde(condiciones) + (ordenFiltro >= 0 ? filtro.Substring(ordenFiltro) : orden == " order by " ? "" : orden);
        }

        public IList BusquedaGenerica(Usuario usuario, int empresa, int sucursal, int start, int limit, string query,
            Array fields, Array sort, string dirSort, string filtro)
        {
            return BusquedaGenericaSL(ObtenerHQLBusquedaGenerica(usuario == null ? 0 : usuario.Id, empresa, sucursal, start, limit,
                query, fields, sort, dirSort, filtro), start, limit);
        }

        public IList BusquedaGenericaSL(String hql, int start, int limit)
        {
            return _genericDAO.FindObjectsByQuery(hql, start, limit);
        }

        public String BusquedaGenericaTotalRegistrosSL(String hql)
        {
            int desde = hql.IndexOf("from ", StringComparison.OrdinalIgnoreCase);
            string cuenta = desde < 0 ? hql : hql.Substring(desde);
            int orden = cuenta.LastIndexOf(" order by ", StringComparison.OrdinalIgnoreCase);
            if (orden >= 0) cuenta = cuenta.Substring(0, orden);
            IList r = _genericDAO.FindObjectsByQuery("select count(*) " + cuenta);
            return (r.Count == 0 ? 0 : Convert.ToInt64(r[0])).ToString();
        }

        /// <summary>
        /// Sets each named property of a new T (matched by position with valores) and saves it.
        /// </summary>
        public Object GuardarEntidadGenerica(Array propiedades, Array valores, int idUsuario)
        {
            T entidad = Activator.CreateInstance<T>();
            for (int i = 0; i < propiedades.Length; i++)
            {
                PropertyInfo p = typeof(T).GetProperty(Convert.ToString(propiedades.GetValue(i)));
                if (p == null) continue;
                object v = valores.GetValue(i);
                Type tipo = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                p.SetValue(entidad, v == null || (v is string && (string)v == "" && tipo != typeof(string))
                    ? null : Convert.ChangeType(v, tipo, CultureInfo.InvariantCulture), null);
            }
            return Save(entidad);
        }

        /// <summary>
        /// criterio 1 first, 2 previous, 3 next, 4 last record by Id (previous/next relative to id); subclaves
        /// and filtro hold "property,value" conditions.
        /// </summary>
        public T BuscarEntidadPorCriterio(int criterio, int id, Array subclaves, string filtroClave, string[] filtro, int idUsuario,
            int emp, int suc, int art)
        {
            var condiciones = new List<string>();
            foreach (string f in (filtro ?? new string[0]).Where(x => !string.IsNullOrEmpty(x)))
            {
                string[] par = f.Split(',');
                condiciones.Add(par.Length == 2 ? "entidad." + par[0].Trim() + " = '" + par[1].Trim().Replace("'", "''") + "'" : f);
            }
            if (emp > 0 && typeof(T).GetProperty("Empresa") != null) condiciones.Add("entidad.Empresa.Id = " + emp);
            if (suc > 0 && typeof(T).GetProperty("Sucursal") != null) condiciones.Add("entidad.Sucursal.Id = " + suc);
            string orden;
            switch (criterio)
            {
                case 1: orden = " order by entidad.Id asc"; break;
                case 2: condiciones.Add("entidad.Id < " + id); orden = " order by entidad.Id desc"; break;
                case 3: condiciones.Add("entidad.Id > " + id); orden = " order by entidad.Id asc"; break;
                case 4: orden = " order by entidad.Id desc"; break;
                default: if (id > 0 || condiciones.Count == 0) condiciones.Add("entidad.Id = " + id); orden = ""; break; // by id, else by the filters alone (015 Presupuestos: id 0 and its company, branch, year and account)
            }
            IList<T> r = _genericDAO.FindByQueryFiltered("from " + Entidad + " entidad" + Donde(condiciones) + orden, 0, 1);
            return r.Count > 0 ? r[0] : default(T);
        }

        /// <summary>
        /// claves: "property,value" pairs; filtroClave an extra HQL condition.
        /// </summary>
        public Object BuscarEntidadPorPropiedades(Array claves, String filtroClave)
        {
            var condiciones = new List<string> { filtroClave };
            foreach (object c in claves)
            {
                string[] par = Convert.ToString(c).Split(',');
                if (par.Length == 2) condiciones.Add("entidad." + par[0].Trim() + " = '" + par[1].Trim().Replace("'", "''") + "'");
            }
            IList<T> r = _genericDAO.FindByQueryFiltered("from " + Entidad + " entidad" + Donde(condiciones), 0, 1);
            return r.Count > 0 ? (object)r[0] : null;
        }

        /// <summary>
        /// The Id, Clave (or Serie) and Nombre of the first record that the client's duplicate query finds: the client
        /// (AdministradorPersistencia) sends the whole "select e.Id, e.Clave, e.Nombre from X e where ...". None when
        /// there is no such record.
        /// </summary>
        public String[] ValidarRegistroDuplicado(String filtro, String entidad)
        {
            IList r = _genericDAO.FindObjectsByQuery(filtro, 0, 1);
            return r.Count == 0 ? new string[0] : ((object[])r[0]).Select(v => Convert.ToString(v)).ToArray();
        }
    }
}
