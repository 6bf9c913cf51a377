/*
 * Queries and updates Empresa data on top of the generic NHibernate base. Some methods use
 * inherited FindObjectsByQuery or FindObjectByQuery with HQL text. Others use criteria or bulk
 * updates on the current session from _sf. The two empresa-with-sucursales methods run one query
 * for the empresas and then one more query per empresa, building EmpresaDTO and SucursalDTO trees.
 * Several lookups exclude the empresa whose Id is 9999. The two first-empresa methods decrypt the
 * ClaveAcceso column with EncryptionHelper before returning it.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
using VelleLio.Base.Utils;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

namespace SuperADMINISTRADOR.Data
{
    public class EmpresaDAO : GenericNHibernateDAO<Empresa, int>, IEmpresaDAO
    {
        public EmpresaDAO(string sf): base(sf)
        {

        }

        /// <summary>
        /// Returns a non-generic IList of EmpresaDTO objects. With N empresas it runs N + 1
        /// queries.
        /// </summary>
        public IList ObtenerEmpresasConSucursales()
        {
            IList<object>  lstEmpresasSucursales = new List<object>();
            // Columns come back as object[] in the order Id, Clave, Nombre, and the indexes below
            // depend on it.
            string queryEmpresas = "select empresa.Id, empresa.Clave, empresa.Nombre from Empresa as empresa where empresa.Id <> 9999";
            IList lstEmpresas = FindObjectsByQuery(queryEmpresas, 1);
            if (lstEmpresas.Count > 0)
            {
                foreach (object empresa in lstEmpresas)
                {
                    EmpresaDTO empresaDTO = new EmpresaDTO();
                    // Direct int casts require Id and Clave to come back as boxed int. A null
                    // Nombre throws NullReferenceException at ToString.
                    empresaDTO.Id = (int)((object[])empresa)[0];
                    empresaDTO.Clave = (int)((object[])empresa)[1];
                    empresaDTO.Nombre = ((object[])empresa)[2].ToString();
                    string queryObtenerSucursales = "select sucursal.Id,sucursal.Clave,sucursal.Nombre from Sucursal as sucursal where sucursal.Empresa.Id=" + empresaDTO.Id;
                    IList lstSucursales = FindObjectsByQuery(queryObtenerSucursales, 1);
                    if (lstSucursales.Count > 0)
                    {
                        // The list is created only when the empresa has sucursales. An empresa
                        // without any keeps whatever EmpresaDTO puts in Sucursales by default.
                        empresaDTO.Sucursales = new List<SucursalDTO>();
                        foreach (object sucursal in lstSucursales)
                        {
                            SucursalDTO sucursalDTO = new SucursalDTO();
                            sucursalDTO.Id = (int)((object[])sucursal)[0];
                            sucursalDTO.Clave = (int)((object[])sucursal)[1];
                            sucursalDTO.Nombre = ((object[])sucursal)[2].ToString();
                            empresaDTO.Sucursales.Add(sucursalDTO);
                        }
                    }
                    lstEmpresasSucursales.Add(empresaDTO);
                }
            }
            // ToList copies the entries into a new List<object>, which is returned through the
            // non-generic IList.
            return lstEmpresasSucursales.ToList();
        }

        /// <summary>
        /// Builds the same EmpresaDTO tree with the same queries as ObtenerEmpresasConSucursales,
        /// but returns a typed IList&lt;EmpresaDTO&gt; directly without copying.
        /// </summary>
        public IList<SuperADMINISTRADOR.Core.EmpresaDTO> ObtenerEmpresasConSucursalesSL()
        {
            System.Collections.Generic.IList<SuperADMINISTRADOR.Core.EmpresaDTO> lstEmpresasSucursales = new System.Collections.Generic.List<SuperADMINISTRADOR.Core.EmpresaDTO>();
            string queryEmpresas = "select empresa.Id, empresa.Clave, empresa.Nombre from Empresa as empresa where empresa.Id <> 9999";
            System.Collections.IList lstEmpresas = FindObjectsByQuery(queryEmpresas, 1);
            if (lstEmpresas.Count > 0)
            {
                foreach (object empresa in lstEmpresas)
                {
                    EmpresaDTO empresaDTO = new EmpresaDTO();
                    empresaDTO.Id = (int)((object[])empresa)[0];
                    empresaDTO.Clave = (int)((object[])empresa)[1];
                    empresaDTO.Nombre = ((object[])empresa)[2].ToString();
                    string queryObtenerSucursales = "select sucursal.Id,sucursal.Clave,sucursal.Nombre from Sucursal as sucursal where sucursal.Empresa.Id=" + empresaDTO.Id;
                    IList lstSucursales = FindObjectsByQuery(queryObtenerSucursales, 1);
                    if (lstSucursales.Count > 0)
                    {
                        empresaDTO.Sucursales = new List<SucursalDTO>();
                        foreach (object sucursal in lstSucursales)
                        {
                            SucursalDTO sucursalDTO = new SucursalDTO();
                            sucursalDTO.Id = (int)((object[])sucursal)[0];
                            sucursalDTO.Clave = (int)((object[])sucursal)[1];
                            sucursalDTO.Nombre = ((object[])sucursal)[2].ToString();
                            empresaDTO.Sucursales.Add(sucursalDTO);
                        }
                    }
                    lstEmpresasSucursales.Add(empresaDTO);
                }
            }
            return lstEmpresasSucursales;
        }

        /// <summary>
        /// Filters on an exact Nombre match, capped at one row. UniqueResult returns null when no
        /// row matches, so the new Empresa created first is replaced and the caller gets null.
        /// </summary>
        public Empresa ObtenerEmpresaPorNombre(string nombreEmpresa)
        {
            Empresa empresa = new Empresa();
            NHibernate.ICriteria criteriaDeBusqueda = _sf.GetCurrentSession().CreateCriteria(typeof(Empresa));
            criteriaDeBusqueda.Add(Restrictions.Eq("Nombre", nombreEmpresa));
            criteriaDeBusqueda.SetMaxResults(1);
            empresa = (Empresa)criteriaDeBusqueda.UniqueResult();

            return empresa;
        }

        /// <summary>
        /// Finds the empresa with the highest Clave, leaving Id 9999 out of both the max and the
        /// outer match. If several share that Clave, the first row returned wins. With no rows, a
        /// new empty Empresa is returned rather than null.
        /// </summary>
        public Empresa BuscarUltimaEntidadEmpresa()
        {
            Empresa entidad = new Empresa();

            string hql = string.Format("from Empresa as entidad where entidad.Clave = (select max(entidad2.Clave) from Empresa as entidad2 where entidad2.Id <> 9999 ) and entidad.Id <> 9999 ");

            IList lstEntidades = FindObjectsByQuery(hql, 1);

            if (lstEntidades.Count > 0)
            {
                entidad = (Empresa)lstEntidades[0];
            }
            
            return entidad;
        }

        /// <summary>
        /// Returns every SubModulo whose IdModulo has Id 1, as entities in a non-generic IList.
        /// </summary>
        public IList BusquedaModulos()
        {

            SubModulo SubModuloResul = new SubModulo();

   
            #region query
            string query = " from SubModulo as sm where sm.IdModulo.Id = 1 ";

             #endregion

            IList ilstResultado = FindObjectsByQuery(query, 1);

            return ilstResultado;
        }

        public void CambiarEstadoAsistente(int idEmpresa)
        {
            // This HQL bulk update writes straight to the database. An Empresa already loaded in
            // the current session keeps its old MostrarAsistente value.
            _sf.GetCurrentSession().CreateQuery(" update Empresa det set MostrarAsistente = 0 where Id = " + idEmpresa).ExecuteUpdate();
        }

        /// <summary>
        /// Returns the stored ClaveAcceso as it is, without the decryption the first-empresa
        /// methods apply.
        /// </summary>
        public string ObtenerClaveAccesoEmpresa(int idEmpresa)
        {
            string query = "select empresa.ClaveAcceso from Empresa as empresa where empresa.Id=:idEmpresa";
	
	        return (string)FindObjectByQuery(query, new string[] { "idEmpresa" }, new object[] { idEmpresa });
        }

        /// <summary>
        /// Returns true when the empresa has a Baja value. A null or DBNull result gives false.
        /// </summary>
        public bool ObtenerFechaBajaEmpresa(int idEmpresa)
        {
            string query = "select empresa.InformacionGenerica.Baja from Empresa as empresa where empresa.Id=:idEmpresa";

            object fechaBaja = FindObjectByQuery(query, new string[] { "idEmpresa" }, new object[] { idEmpresa });
            if (fechaBaja == null || fechaBaja == DBNull.Value)
            {
                return false;
            }
            return true;
        }

        public bool ObtenerEsDemoEmpresa(int idEmpresa)
        {
            string query = "select empresa.EsDemo from Empresa as empresa where empresa.Id=:idEmpresa";

            // If the lookup yields null, unboxing to bool throws NullReferenceException.
            return (bool)FindObjectByQuery(query, new string[] { "idEmpresa" }, new object[] { idEmpresa });
        }

        public string BuscarPrimerEmpresaSL()
        {
            try
            {
                // Takes the empresa with the lowest Clave and projects Clave, Nombre, EsDemo and
                // ClaveAcceso into an object[] of four, in that order.
                object loEntidad = _sf.GetCurrentSession().CreateCriteria(typeof(Empresa)).AddOrder(Order.Asc("Clave")).SetProjection(Projections.ProjectionList().Add(Projections.Property("Clave")).Add(Projections.Property("Nombre")).Add(Projections.Property("EsDemo")).Add(Projections.Property("ClaveAcceso"))).SetMaxResults(1).UniqueResult();

                if (loEntidad != null)
                {
                    ((object[])loEntidad)[3] = VelleLio.Base.Security.EncryptionHelper.Decrypt((string)((object[])loEntidad)[3]);
                }

                // Joins the four values with '|'. For example, Clave 3, Nombre "Central" and
                // EsDemo false give "3|Central|False|" followed by the decrypted key. With no
                // empresa, loEntidad is null, indexing it throws, and the catch returns "".
                return string.Format("{0}|{1}|{2}|{3}", ((object[])loEntidad)[0].ToString(), ((object[])loEntidad)[1].ToString(), ((object[])loEntidad)[2].ToString(), ((object[])loEntidad)[3].ToString());
            }
            catch (Exception)
            {
                // Every exception, including a decryption failure, ends here as an empty string.
                return "";
            }
        }

        /// <summary>
        /// Same query and decryption as BuscarPrimerEmpresaSL, but it returns the raw object[] (or
        /// null when there is no empresa) and lets exceptions propagate.
        /// </summary>
        public object BuscarPrimerEmpresa()
        {
            object loEntidad =  _sf.GetCurrentSession().CreateCriteria(typeof(Empresa)).AddOrder(Order.Asc("Clave")).SetProjection(Projections.ProjectionList().Add(Projections.Property("Clave")).Add(Projections.Property("Nombre")).Add(Projections.Property("EsDemo")).Add(Projections.Property("ClaveAcceso"))).SetMaxResults(1).UniqueResult();

            if (loEntidad != null)
            {
                ((object[])loEntidad)[3] = VelleLio.Base.Security.EncryptionHelper.Decrypt((string)((object[])loEntidad)[3]);
            }

            return loEntidad;
        }

        public DateTime? ObtenerFechaMinimaProcesoContabilidad(int idEmpresa)
        {
            DateTime? fechaMinimaContabilidad = null;
            // Cast to ArrayList; no row or a null column leaves the result null.
            System.Collections.ArrayList valor = (System.Collections.ArrayList)FindObjectsByQuery("select e.FechaMinimaProcesoContabilidad from Empresa e where e.Id = " + idEmpresa, 1);
            if (valor.Count > 0 && valor[0] != null)
            {
                fechaMinimaContabilidad = Convert.ToDateTime(valor[0]);
            }
            return fechaMinimaContabilidad;
        }

        /// <summary>
        /// Returns FechaMinimaProcesoCXP moved back by DiasRestarFechaMinimaCXP days, using two
        /// separate queries. If the date is null, the days query never runs and null is returned.
        /// </summary>
        public DateTime? ObtenerFechaMinimaProcesoCXP(int idEmpresa)
        {
            DateTime? fechaMinimaCXP = null;
            #region queryEmpresa
            string queryEmpresa = "select empresa.FechaMinimaProcesoCXP from Empresa as empresa where empresa.Id=:idEmpresa";
            #endregion
            object empresa = FindObjectByQuery(queryEmpresa, new string[] { "idEmpresa" }, new object[] { idEmpresa });
            if (empresa != null)
            {
                fechaMinimaCXP = Convert.ToDateTime(empresa);
                #region queryDias
                string queryDias = "select empresa.DiasRestarFechaMinimaCXP from Empresa as empresa where empresa.Id=:idEmpresa";
                #endregion
                object dias = FindObjectByQuery(queryDias, new string[] { "idEmpresa" }, new object[] { idEmpresa });
                if (dias != null)
                {
                    // Subtracts the days. For example, a stored 10 moves the date 10 days earlier,
                    // and a negative stored value moves it later. A value that int.Parse rejects
                    // throws FormatException.
                    fechaMinimaCXP = fechaMinimaCXP.Value.AddDays(int.Parse(dias.ToString()) * -1);
                }
            }
            return fechaMinimaCXP;
        }
    }
}
