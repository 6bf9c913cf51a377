#region Using Directives

using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using Spring.Transaction;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Base.Excepciones;
using System.Linq;
using VelleLio.Base.View;

#endregion

namespace SuperADMINISTRADOR.Web.Models { 
	/// <summary>
	/// Esta clase es un servicio que expone los metodos exclusivos para la entidad TarifaISR.
	/// </summary>
    [Transaction]
    public class ServiciosTarifaISR : ServiciosBarraBotones<TarifaISR, int>, IServiciosTarifaISR, IGenericServices<TarifaISR, int>
    {
        #region Campos
        #region Servicios

        /// <summary>
        /// This DAO is used for NHibernate persistence. The bracket query in ObtenerPorAnio goes
        /// through ServiciosBaseDatos instead and does not use it.
        /// </summary>
        private readonly ITarifaISRDAO _DAO;

        #endregion

        /// <summary>
        /// Supplies currentDataBase, which selects the current transaction for the raw SQL query so
        /// that it shares the ongoing unit of work.
        /// </summary>
        SessionManager sm = new SessionManager();
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor de la clase ServiciosTarifaISR.
        /// </summary>
        /// <param name="dao">Referencia a la capa de acceso de datos.</param>
        public ServiciosTarifaISR(ITarifaISRDAO dao) :
            base(dao)
        { _DAO = dao; }
        #endregion

        #region Metodos

        /// <summary>
        /// Returns the bracket that holds the monthly base. It also fills LimiteInferior from the
        /// previous row's LimiteSuperior, because the query does not read a lower limit. The result
        /// is null if the year has no rows.
        /// </summary>
        public TarifaISR ObtenerTarifa(TarifaISRUI entity)
        {
            TarifaISR tarifaReturn = null,tarifaAnterior=null;
            // Fecha must have a value; a null Fecha throws here. The brackets arrive sorted by
            // limiteSuperior in ascending order.
            List<TarifaISR> tarifas = ObtenerPorAnio(entity.Fecha.Value.Year);
            // Converts the accumulated Base into a per-month average using the month number.
            // Example: a Base of 30000 in March gives 30000 / 3 = 10000.
            decimal basePorMes= entity.Base/ (decimal)entity.Fecha.Value.Month;
            foreach (TarifaISR tarifa in tarifas)
            {
                // A bracket whose upper limit is at or below the monthly base is passed through,
                // but it is kept as the fallback. If the base is above every limit, the last
                // bracket is returned.
                if (tarifa.LimiteSuperior <= basePorMes)
                {
                    if (tarifaAnterior != null)
                        tarifa.LimiteInferior = tarifaAnterior.LimiteSuperior;
                    tarifaReturn = tarifa;
                    tarifaAnterior = tarifa;
                }
                else
                {

                    // The first bracket whose upper limit is above the base is the match. The
                    // first row has no previous row, so its LimiteInferior is left unset.
                    if (tarifaAnterior != null)
                        tarifa.LimiteInferior = tarifaAnterior.LimiteSuperior;
                    tarifaReturn = tarifa;
                    break;
                }
            }
            return tarifaReturn;
        }
        /// <summary>
        /// Reads the brackets for one year, sorted by their upper limit. An empty list is returned
        /// when the year has no rows.
        /// </summary>
        public List<TarifaISR> ObtenerPorAnio(int anio)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            var serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // The query runs inside the current transaction for the session's database, so it can
            // see uncommitted changes made earlier in the same request.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<TarifaISR> tarifas = new List<TarifaISR>();
            // The year is concatenated into the SQL text. Because anio is an int, only digits end
            // up in the statement.
            string consulta= "select limiteSuperior,cuotaFija,porcentajeExcedente from tblTarifaISR where anio = " +anio.ToString() +" order by limiteSuperior;";
            // The column order in the SELECT must match the dr[0], dr[1] and dr[2] reads below.
            DataTable datosSusp = serviciosBaseDatos.ObtenerDataTable(transaction, consulta);
            foreach (DataRow dr in datosSusp.Rows)
            {
                tarifas.Add(new TarifaISR
                {
                    LimiteSuperior = Convert.ToDecimal(dr[0]),
                    CuotaFija= Convert.ToDecimal(dr[1]),
                    PorcentajeExcedente=Convert.ToDecimal(dr[2])
                    
                });
            }
            return tarifas;
        }
        /// <summary>
        /// Sobreescritura del método para guardar un TarifaISR sin transacción
        /// </summary>
        /// <param name="entity">TarifaISR a guardar</param>
        /// <returns>Regresa la TarifaISR guardada</returns>
        public TarifaISR Save(TarifaISR entity)
        { return SaveSL(entity); }

        /// <summary>
        /// Sobreescritura del método para guardar un TarifaISR sin transacción
        /// </summary>
        /// <param name="entity">TarifaISR a guardar</param>
        /// <returns>Regresa la TarifaISR guardada</returns>
        public TarifaISR SaveSL(TarifaISR entity)
        {
            // Save, SaveSL, Update and UpdateSL all check company access first. FindById, FindAll
            // and Delete do not.
            IApplicationContext context = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            // Needs a web request with idEmpresa in the session. If it is missing, this throws
            // before the access check runs.
            if (!serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Obtiene un TarifaISR por su ID.
        /// </summary>
        /// <param name="id">Id del TarifaISR a obtener</param>
        /// <returns>Regresa el TarifaISR con el ID especificado</returns>
        public TarifaISR FindById(int id)
        { return FindByIdSL(id); }

        /// <summary>
        /// Obtiene un TarifaISR por su ID.
        /// </summary>
        /// <param name="id">Id del TarifaISR a obtener</param>
        /// <returns>Regresa el TarifaISR con el ID especificado</returns>
        public TarifaISR FindByIdSL(int id)
        { return _DAO.FindById(id); }

        /// <summary>
        /// Metodo para regresar todas las entidades TarifaISR
        /// </summary>
        /// <returns>Lista de TarifaISR</returns>
        public IList<TarifaISR> FindAll()
        { return FindAllSL(); }

        /// <summary>
        /// Metodo para regresar todas las entidades TarifaISR
        /// </summary>
        /// <returns>Lista de TarifaISR</returns>
        public IList<TarifaISR> FindAllSL()
        { return _DAO.FindAll(); }

        /// <summary>
        /// Sobreescritura del método para actualizar un TarifaISR sin transacción
        /// </summary>
        /// <param name="entity">TarifaISR a actualizar</param>
        /// <returns>Regresa el TarifaISR actualizado</returns>
        public TarifaISR UpdateSL(TarifaISR entity)
        {
            // This is the same access check as in SaveSL, repeated so that updates are also
            // refused for a company the user cannot reach.
            IApplicationContext context = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            if (!serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Sobreescritura del método para actualizar un TarifaISR.
        /// </summary>
        /// <param name="entity">TarifaISR a actualizar</param>
        /// <returns>Regresa el TarifaISR actualizado</returns>
        public TarifaISR Update(TarifaISR entity)
        { return UpdateSL(entity); }

        /// <summary>
        /// Elimina un TarifaISR de la base de datos.
        /// </summary>
        /// <param name="entity">TarifaISRs que se desea eliminar.</param>
        public void Delete(TarifaISR entity)
        { DeleteSL(entity); }

        /// <summary>
        /// Elimina un TarifaISR de la base de datos.
        /// </summary>
        /// <param name="entity">TarifaISRs que se desea eliminar.</param>
        public void DeleteSL(TarifaISR entity)
        { _DAO.MakeTransient(entity); }
        #endregion
    }
}
