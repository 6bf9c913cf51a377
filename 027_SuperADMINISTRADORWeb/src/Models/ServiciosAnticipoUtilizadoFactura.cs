namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using System;
    using System.Collections.Generic;
    using VelleLio.Base.Data;
    using VelleLio.Base.Excepciones;
    using VelleLio.Base.View;
    using VelleLio.Base.Utils;
    using System.Collections;

    public class ServiciosAnticipoUtilizadoFactura : ServiciosBarraBotones<AnticipoUtilizadoFactura, int>, IServiciosAnticipoUtilizadoFactura
    {
        private readonly IAnticipoUtilizadoFacturaDAO _DAO;

        #region *** Extra methods ***

        /// <summary>    
        /// Inicializa una nueva instancia de la clase ServiciosAnticipoUtilizadoFactura
        /// </summary>
        /// <param name="dao">Object IAnticipoUtilizadoFacturaDAO</param>
        public ServiciosAnticipoUtilizadoFactura(IAnticipoUtilizadoFacturaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guarda una entidad AnticipoUtilizadoFactura
        /// </summary>
        /// <param name="entity">Objeto AnticipoUtilizadoFactura</param>
        /// <returns>Entidad AnticipoUtilizadoFactura</returns>
        public AnticipoUtilizadoFactura Save(AnticipoUtilizadoFactura entity)
        {
 		 	return _DAO.Save(entity);
        }

        /// <summary>
        /// Encuentra una entidad AnticipoUtilizadoFactura
        /// </summary>
        /// <param name="id">Identificador del objeto</param>
        /// <returns>Entidad AnticipoUtilizadoFactura</returns>
        public AnticipoUtilizadoFactura FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Encuentra todas las entidades AnticipoUtilizadoFactura
        /// </summary>
        /// <returns>Lista de Entidades AnticipoUtilizadoFactura</returns>
        public IList<AnticipoUtilizadoFactura> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza una entidad AnticipoUtilizadoFactura
        /// </summary>
        /// <param name="entity">Objeto AnticipoUtilizadoFactura</param>
        /// <returns>Entidad AnticipoUtilizadoFactura</returns>
        public AnticipoUtilizadoFactura Update(AnticipoUtilizadoFactura entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un objeto AnticipoUtilizadoFactura
        /// </summary>
        /// <param name="entity">Objeto AnticipoUtilizadoFactura</param>
        public void Delete(AnticipoUtilizadoFactura entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Obtener la auditoria de anticipos
        /// </summary>
        /// <param name="hql"></param>
        /// <returns></returns>
        public IList<object> ObtenerAuditoriaAnticipos(string hql)
        {
            ArrayList lstDatos = (ArrayList)this._DAO.FindObjectsByQuery(hql, 1);
            string[] cabeceraColumnas = new string[] { "EmpresaClave", "SucursalClave","EmpresaNombre", "SucursalNombre", "MonedaClave","MonedaNombre", "UsuarioClave", "UsuarioNombre",  "CuentaClave", "CuentaNombre",
                    "TipoCambio",  "Tipo", "FechaAplicacion", "Serie", "Folio", "ImporteAplicado","SaldoAnterior","SaldoActual","ClienteClave","ClienteNombre"
                                                     };

            return Tools.GetDynamicObjects(lstDatos, cabeceraColumnas, "AuditoriaAnticipo");
        }

#endregion *** Extra methods ***
    }
}
