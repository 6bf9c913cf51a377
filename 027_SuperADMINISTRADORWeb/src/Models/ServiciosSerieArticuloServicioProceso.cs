/*
 * Manages SerieArticuloServicioProceso rows, each tying a serial number to a company, branch,
 * inventory account, article, order and user. Save and Update first ask ServiciosEmpresa whether
 * the session company may proceed, and throw VelleLioException with Mensajes.ERROR0001 when it may
 * not; Delete has no such check. ObtenerSerieArticuloServicioProceso assembles a row from ids, and
 * the list overload of Save persists the filled entries one by one. The Eliminar overloads and the
 * query methods find rows through the DAO's per-article, per-user lookup, passing zero for the
 * filters they do not use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;

using SuperADMINISTRADOR.Web.Properties;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosSerieArticuloServicioProceso : ServiciosBarraBotones<SerieArticuloServicioProceso, Int32>, IServiciosSerieArticuloServicioProceso
    {
        private readonly ISerieArticuloServicioProcesoDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosSerieArticuloServicioProceso(ISerieArticuloServicioProcesoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IGenericServices<SerieArticuloServicioProceso,Int32> Members

        /// <summary>
        /// ValidarAcceso is called with the session company id and 0. Convert.ToInt32 throws if
        /// that id is missing or not numeric, and this happens before any DAO call.
        /// </summary>
        public SerieArticuloServicioProceso Save(SerieArticuloServicioProceso entity)
        {
            IApplicationContext actx = ContextRegistry.GetContext();
            IServiciosEmpresa serUsr = (IServiciosEmpresa)actx.GetObject("ServiciosEmpresa"); 
            Boolean acceso = serUsr.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0);

            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            
            return _DAO.Save(entity);
        }

        public SerieArticuloServicioProceso FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SerieArticuloServicioProceso> FindAll()
        {
            return _DAO.FindAll();
        }

        public SerieArticuloServicioProceso Update(SerieArticuloServicioProceso entity)
        {
            IApplicationContext actx = ContextRegistry.GetContext();
            IServiciosEmpresa serUsr = (IServiciosEmpresa)actx.GetObject("ServiciosEmpresa");
            Boolean acceso = serUsr.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0);

            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }

        public void Delete(SerieArticuloServicioProceso entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion

        #region IServiciosSerieArticuloServicioProceso Members

        /// <summary>
        /// Builds an unsaved entity whose related objects are stubs carrying only an Id.
        /// TipoComprobante is left unset when idTipoComprobante is zero or negative, while the
        /// other ids are attached whatever their value.
        /// </summary>
        public SerieArticuloServicioProceso ObtenerSerieArticuloServicioProceso(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve, int idArticulo, int orden, string Serie, int idUsuario)
        {

            SerieArticuloServicioProceso sasp = new SerieArticuloServicioProceso();
            sasp.Empresa = new EmpresaDTO { Id = idEmp };
            sasp.Sucursal = new SucursalDTO { Id = idSuc };
            if(idTipoComprobante >0)
                sasp.TipoComprobante = new TipoComprobanteVenta { Id = idTipoComprobante };

            sasp.CuentaInventario = new CuentaInventario { Id = idCuentaInve };
            sasp.Articulo = new ArticuloDTO { Id = idArticulo };
            sasp.Usuario = new UsuarioDTO { Id = idUsuario };

            sasp.Orden = orden;
            sasp.Serie = Serie;
            return sasp;
        }

        /// <summary>
        /// Concatenates the Serie of every matching row with no separator, so rows A1 and B2 yield
        /// A1B2. If there are no rows, the result is an empty string.
        /// </summary>
        public String ObtenerSerieEnProceso(int idEmp, int idSuc, int idCtaInv, Int64 idArticulo)
        {
            string series = string.Empty;
            IList<SerieArticuloServicioProceso> listasa = _DAO.ObtenerSerieEnProceso(idEmp, idSuc, idCtaInv, idArticulo);

            foreach (SerieArticuloServicioProceso sa in listasa)
            {
                series += sa.Serie;
            }

            return series;
        }

        /// <summary>
        /// Passes 0 for orden and idCuentaInventario to the shared DAO lookup.
        /// </summary>
        public IList<SerieArticuloServicioProceso> ObtenerListaSerieArticuloEnProcesoPorArticuloUsuario(int idEmp, int idSuc, Int64 idArticulo, int idUsuario)
        {
            return _DAO.ObtenerSerieArticuloServicioProcesoPorArticuloUsuario(idEmp, idSuc, idArticulo, 0, 0, idUsuario);
        }

        /// <summary>
        /// Rows with a null or empty Serie are skipped. Each remaining row goes through Save, so
        /// the access check runs once per item, and a failure stops the loop after the earlier
        /// items have been saved.
        /// </summary>
        public void Save(IList<SerieArticuloServicioProceso> lista)
        {
            foreach (SerieArticuloServicioProceso item in lista)
            {
                if (!string.IsNullOrEmpty(item.Serie))
                {
                    this.Save(item);
                }
            }
        }

        #endregion

        #region IServiciosSerieArticuloServicioProceso Members


        /// <summary>
        /// Removes only the single row that matches all eight values, and does nothing when none
        /// matches.
        /// </summary>
        public void Eliminar(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve, Int64 idArticulo, int orden, string Serie, int idUsuario)
        {
            SerieArticuloServicioProceso sasp = this._DAO.ObtenerArticuloSerieEnProceso(idEmp, idSuc, idTipoComprobante, idCuentaInve, idArticulo, orden, Serie, idUsuario);

            if (sasp != null)
            {
                this.Delete(sasp);
            }
        }

        /// <summary>
        /// Deletes, one at a time through Delete, every row the DAO returns for this article,
        /// order, account and user.
        /// </summary>
        public void Eliminar(int idEmp, int idSuc, Int64 idArticulo, int orden, int idCuentaInventario, int idUsuario)
        {
            IList<SerieArticuloServicioProceso> lista = this._DAO.ObtenerSerieArticuloServicioProcesoPorArticuloUsuario(idEmp, idSuc, idArticulo, orden, idCuentaInventario, idUsuario);
            foreach (SerieArticuloServicioProceso item in lista)
            {
                this.Delete(item);
            }
        }

        /// <summary>
        /// Passes zero for company, branch, article, order and account, so the user id is the only
        /// non-zero filter, and deletes every row returned.
        /// </summary>
        public void Eliminar(int idUsuario)
        {
            IList<SerieArticuloServicioProceso> lista = this._DAO.ObtenerSerieArticuloServicioProcesoPorArticuloUsuario(0, 0, 0, 0, 0, idUsuario);
            foreach (SerieArticuloServicioProceso item in lista)
            {
                this.Delete(item);
            }
        }

        #endregion

        #region IServiciosSerieArticuloServicioProceso Members


        /// <summary>
        /// Returns the count of matching rows as text, not a serial. For example, three rows with
        /// one empty Serie give "2". A null Serie is not equal to string.Empty, so it is counted.
        /// </summary>
        public string ObtenerSerieApartada(int idEmpresa, int idSucursal, int idTipoComprobante, int idCuentaInventario,int orden, int idUsuario)
        {
            return _DAO.ObtenerSerieArticuloServicioProcesoPorArticuloUsuario(idEmpresa, idSucursal, 0, orden, idCuentaInventario, idUsuario).Where(p => p.Serie != string.Empty).Count().ToString();
        }

        #endregion
    }
}
