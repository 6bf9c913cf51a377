/*
 * Computes the month and year-to-date accumulated values of operation indicators, and saves,
 * updates, reads and deletes IndicadordeOperacion entities through the injected DAO.
 * ObtenerAcumuladosParaIndicadores walks a caller-supplied list and fills each entity in place, in
 * one of two ways. Automatic indicators have a bracketed formula: the DAO builds one SQL query per
 * bracketed field, the base-data service runs it, and EvaluarCadena evaluates the resulting
 * arithmetic text. Manually captured indicators are summed from their month columns for the
 * requested year. Save, SaveSL, Update and UpdateSL first check company access with the session's
 * idEmpresa.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate.Linq;
using System.Web;
using System.Text;


#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Implementación de los servicios de aplicación del negocio
    /// </summary>
    public class ServiciosIndicadordeOperacion : ServiciosBarraBotones<IndicadordeOperacion, int>, IServiciosIndicadordeOperacion
    {
        #region Atributos

        /// <summary>
        /// Same DAO instance handed to the base class; kept here to reach the indicator-specific
        /// query builder and the typed CRUD calls.
        /// </summary>
        private readonly IIndicadordeOperacionDAO _DAO;
        /// <summary>
        /// Created once per service instance; supplies the current database name for the
        /// transaction lookup and the user id used by SaveSL.
        /// </summary>
        private SessionManager sm = new SessionManager();
        
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor de la Clase
        /// </summary>
        /// <param name="dao">Objeto DAO</param>
        public ServiciosIndicadordeOperacion(IIndicadordeOperacionDAO dao) : base(dao)
        {
            _DAO = dao;
        }        

        #endregion

        /// <summary>
        /// Metodo que se encarga de obtener los acumulados del periodo y mes actual para los indicadores
        /// </summary>
        /// <returns>List<IndicadordeOperacion></returns>
        public List<IndicadordeOperacion> ObtenerAcumuladosParaIndicadores(int idEmpresa, int idSucursal, int anio, int mes, List<IndicadordeOperacion> lista)
        {            
            // Collaborating services are resolved by name from the Spring context on each call,
            // not injected, so these object names must exist in the container configuration.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosPostProduccion _servicioPostProduccion = (IServiciosPostProduccion)ctx.GetObject("ServiciosPostProduccion");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos _servicioBaseDatos
                = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The open transaction for the session's current database is passed to every
            // accumulated-value query below, so all the queries run inside it.
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // A null list is returned as null with nothing computed; an empty list is returned
            // unchanged.
            if (lista != null)
            {
                // Working buffers declared once and reset per automatic indicator; calculo is the
                // token stream of the formula and campos the field codes in the order they appear.
                decimal calculoPeriodo = new decimal(0);
                decimal calculoMesActual = new decimal(0);

                List<string> campos = new List<string>();
                List<string> calculo = new List<string>();
                StringBuilder acCalculoMesActual = new StringBuilder();
                StringBuilder acCalculoPeriodo = new StringBuilder();
                string formula = string.Empty;
                string query = string.Empty;
                List<decimal> acumuladosMesActual;
                List<decimal> acumuladosPeriodo;
                decimal acuPeriodo = new decimal(0);
                decimal acuMesActual = new decimal(0);
                string acuCliente = string.Empty;

                // Each entity is changed in place, so the returned list is the same object the
                // caller passed, now with AcumualdoMesActual and AcumualdoPeriodo set.
                foreach (IndicadordeOperacion entity in lista)
                {
                    // Only capture types 1 and 2 are handled; an indicator of any other type keeps
                    // whatever accumulated values it already had.
                    switch (entity.TipoCaptura)
                    {
                        case 1://Automatico
                            // Buffers are recreated here so tokens and fields from the previous
                            // indicator do not carry over.
                            campos = new List<string>();
                            calculo = new List<string>();
                            acCalculoMesActual = new StringBuilder();
                            acCalculoPeriodo = new StringBuilder();
                            formula = entity.Calculo;

                            // Splitting on ']' leaves each piece as optional operator text
                            // followed by '[' and one field code. Example: "[A]/[B]" gives "[A",
                            // "/[B" and "", so the pieces yield tokens &CODIGO&, /, &CODIGO& and
                            // fields A and B.
                            string[] arrFormula = formula.Split(']');
                            foreach (string calc in arrFormula)
                            {
                                // Blank pieces, such as the empty string after a trailing ']',
                                // produce no tokens.
                                if (!string.IsNullOrEmpty(calc.Trim()))
                                {
                                    // Characters before the '[' are copied one at a time as
                                    // tokens; a constant like 100 becomes tokens 1, 0, 0, which
                                    // concatenate back to 100 when the expression string is
                                    // rebuilt.
                                    for (int i = 0; i < calc.Length; i++)
                                    {
                                        // The scan stops at '[' because the rest of the piece is
                                        // the field code, handled after this loop.
                                        if (calc.Substring(i, 1) == "[")
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            // Only digits and the six characters ( ) * / + - are
                                            // kept; any other character, including spaces, is not
                                            // copied into the expression.
                                            if ("0123456789".IndexOf(calc.Substring(i, 1)) != -1)
                                            {
                                                calculo.Add(calc.Substring(i, 1));
                                            }
                                            if (calc.Substring(i, 1).IndexOf('(') != -1)
                                            {
                                                calculo.Add("(");
                                            }
                                            if (calc.Substring(i, 1).IndexOf(')') != -1)
                                            {
                                                calculo.Add(")");
                                            }
                                            if (calc.Substring(i, 1).IndexOf('*') != -1)
                                            {
                                                calculo.Add("*");
                                            }
                                            if (calc.Substring(i, 1).IndexOf('/') != -1)
                                            {
                                                calculo.Add("/");
                                            }
                                            if (calc.Substring(i, 1).IndexOf('+') != -1)
                                            {
                                                calculo.Add("+");
                                            }
                                            if (calc.Substring(i, 1).IndexOf('-') != -1)
                                            {
                                                calculo.Add("-");
                                            }
                                            if (calc.Substring(i, 1).IndexOf("&SUMA") != -1)
                                            {
                                                calculo.Add("&SUMA");
                                            }
                                            if (calc.Substring(i, 1).IndexOf("&PROMEDIO") != -1)
                                            {
                                                calculo.Add("&PROMEDIO");
                                            }
                                            if (calc.Substring(i, 1).IndexOf("&PORCENTAJE") != -1)
                                            {
                                                calculo.Add("&PORCENTAJE");
                                            }
                                        }
                                    }
                                    // A piece with no '[' is trailing operator or constant text
                                    // such as "*100" and adds no field; otherwise the text after
                                    // '[' is taken as the field code and a placeholder marks where
                                    // its value goes.
                                    if (calc.IndexOf('[') != -1)
                                    {
                                        campos.Add(calc.Split('[')[1]);
                                        calculo.Add("&CODIGO&");
                                    }
                                }
                            }

                            #region Envio Query
                            // The two lists stay index-aligned with campos, so the n-th &CODIGO&
                            // placeholder in calculo maps to the n-th query result.
                            acumuladosPeriodo = new List<decimal>();
                            acumuladosMesActual = new List<decimal>();
                            foreach (string str in campos)
                            {
                                acuPeriodo = new decimal(0);
                                acuMesActual = new decimal(0);
                                acuCliente = string.Empty;

                                #region metodo

                                // The last argument selects the query type: 2 builds the query
                                // used as the current-month value, 1 the one used as the period
                                // value; the generated SQL text runs through
                                // ObtenerFieldArticuloCosteo, which yields a single decimal.
                                acuCliente = _DAO.ObtenerQueryParaAcumuladosdeIndicadores(idEmpresa, idSucursal, anio, mes, str, 2);
                                acuMesActual = _servicioBaseDatos.ObtenerFieldArticuloCosteo(tran, acuCliente);
                                acumuladosMesActual.Add(acuMesActual);

                                acuCliente = _DAO.ObtenerQueryParaAcumuladosdeIndicadores(idEmpresa, idSucursal, anio, mes, str, 1);
                                acuPeriodo = _servicioBaseDatos.ObtenerFieldArticuloCosteo(tran, acuCliente);
                                acumuladosPeriodo.Add(acuPeriodo);
                                #endregion
                            }
                            #endregion

                            #region Construir Cadena
                            // j counts placeholders consumed; it advances only on &CODIGO&, so
                            // both strings receive their values in formula order.
                            int j = 0;
                            foreach (string form in calculo)
                            {
                                // Both expressions share the same operators and constants and
                                // differ only in the substituted numbers. Example: with month
                                // values 10 and 4, tokens &CODIGO&, /, &CODIGO& build "10/4",
                                // which evaluates to 2.5.
                                if (form == "&CODIGO&")
                                {
                                    acCalculoMesActual.Append(acumuladosMesActual[j].ToString());
                                    acCalculoPeriodo.Append(acumuladosPeriodo[j].ToString());
                                    j++;
                                }
                                else
                                {
                                    acCalculoMesActual.Append(form);
                                    acCalculoPeriodo.Append(form);
                                }
                            }
                            #endregion

                            #region Evaluar Cadena

                            try
                            {
                                calculoPeriodo = new decimal(0);

                                // When the whole expression is exactly "0/0" (a single ratio of
                                // two zero values) evaluation is skipped and the result stays 0;
                                // longer expressions go to EvaluarCadena, which also maps a
                                // division by zero to 0.
                                if (acCalculoPeriodo.ToString() != "0/0")
                                {
                                    calculoPeriodo = EvaluarCadena(acCalculoPeriodo.ToString());
                                }

                                // The period result is stored before the month expression is
                                // evaluated, so a failure in the month expression leaves the
                                // period value already set on the entity.
                                entity.AcumualdoPeriodo = calculoPeriodo;

                                calculoMesActual = new decimal(0);

                                if (acCalculoMesActual.ToString() != "0/0")
                                {
                                    calculoMesActual = EvaluarCadena(acCalculoMesActual.ToString());
                                }
                                entity.AcumualdoMesActual = calculoMesActual;
                            }
                            catch (Exception ex)
                            {
                                // Any evaluation error is rethrown with the indicator's Clave and
                                // Nombre, stopping the whole list, so indicators later in the list
                                // are not computed.
                                throw new Exception("Error en el cálculo, Indicador : "+entity.Clave.ToString()+" - "+entity.Nombre + ", Datos Técnicos : [" + ex.Message + "]");
                            }
                            #endregion
                            break;
                        case 2://Captura Manual
                            // Manual indicators take their values from stored yearly rows whose
                            // Mes1 to Mes12 are month figures; if no row matches the year the
                            // entity's values are left unchanged.
                            foreach (IndicadorAnualCapturaManual am in entity.AnualCapturaManual)
                            {
                                // If more than one row has the requested year, each overwrites the
                                // entity in turn and the last matching row wins.
                                if (am.Anio == anio)
                                {
                                    decimal mesActual = new decimal(0);
                                    decimal periodoAusar = new decimal(0);

                                    // Month value is that month's column; the period value is the
                                    // running sum from January through that month. Example: mes 3
                                    // with Mes1=5, Mes2=7, Mes3=2 gives month 2 and period 14. A
                                    // mes outside 1 to 12 matches no case and sets both to 0.
                                    switch (mes)
                                    {
                                        case 1:
                                            mesActual = (decimal)am.Mes1;
                                            periodoAusar = (decimal)am.Mes1;
                                            break;
                                        case 2:
                                            mesActual = (decimal)am.Mes2;
                                            periodoAusar = (decimal)(am.Mes1 + am.Mes2);
                                            break;
                                        case 3:
                                            mesActual = (decimal)am.Mes3;
                                            periodoAusar = (decimal)(am.Mes1 + am.Mes2 + am.Mes3);
                                            break;
                                        case 4:
                                            mesActual = (decimal)am.Mes4;
                                            periodoAusar = (decimal)(am.Mes1 + am.Mes2 + am.Mes3 + am.Mes4);
                                            break;
                                        case 5:
                                            mesActual = (decimal)am.Mes5;
                                            periodoAusar = (decimal)(am.Mes1 + am.Mes2 + am.Mes3 + am.Mes4 + am.Mes5);
                                            break;
                                        case 6:
                                            mesActual = (decimal)am.Mes6;
                                            periodoAusar = (decimal)(am.Mes1 + am.Mes2 + am.Mes3 + am.Mes4 + am.Mes5 + am.Mes6);
                                            break;
                                        case 7:
                                            mesActual = (decimal)am.Mes7;
                                            periodoAusar = (decimal)(am.Mes1 + am.Mes2 + am.Mes3 + am.Mes4 + am.Mes5 + am.Mes6 + am.Mes7);
                                            break;
                                        case 8:
                                            mesActual = (decimal)am.Mes8;
                                            periodoAusar = (decimal)(am.Mes1 + am.Mes2 + am.Mes3 + am.Mes4 + am.Mes5 + am.Mes6 + am.Mes7 + am.Mes8);
                                            break;
                                        case 9:
                                            mesActual = (decimal)am.Mes9;
                                            periodoAusar = (decimal)(am.Mes1 + am.Mes2 + am.Mes3 + am.Mes4 + am.Mes5 + am.Mes6 + am.Mes7 + am.Mes8 + am.Mes9);
                                            break;
                                        case 10:
                                            mesActual = (decimal)am.Mes10;
                                            periodoAusar = (decimal)(am.Mes1 + am.Mes2 + am.Mes3 + am.Mes4 + am.Mes5 + am.Mes6 + am.Mes7 + am.Mes8 + am.Mes9 + am.Mes10);
                                            break;
                                        case 11:
                                            mesActual = (decimal)am.Mes11;
                                            periodoAusar = (decimal)(am.Mes1 + am.Mes2 + am.Mes3 + am.Mes4 + am.Mes5 + am.Mes6 + am.Mes7 + am.Mes8 + am.Mes9 + am.Mes10 + am.Mes11);
                                            break;
                                        case 12:
                                            mesActual = (decimal)am.Mes12;
                                            periodoAusar = (decimal)(am.Mes1 + am.Mes2 + am.Mes3 + am.Mes4 + am.Mes5 + am.Mes6 + am.Mes7 + am.Mes8 + am.Mes9 + am.Mes10 + am.Mes11 + am.Mes12);
                                            break;
                                    }
                                    
                                    // Assigned inside the year check, so only a matching row
                                    // touches the entity.
                                    entity.AcumualdoMesActual = mesActual;
                                    entity.AcumualdoPeriodo = periodoAusar;
                                }                                
                            }

                            break;
                    }   
                
                }
            }

            // Returns the same list reference it received, not a copy.
            return lista;
        }

        /// <summary>
        /// Evaluates an arithmetic string of numbers, parentheses and + - * / operators using the
        /// DataTable expression engine, typed as decimal.
        /// </summary>
        private static decimal EvaluarCadena(string expression)
        {
            try
            {
                System.Data.DataTable table = new System.Data.DataTable();
                // A computed column takes the expression as its formula; the value is produced
                // when a row is read, not stored.
                System.Data.DataColumn column = new System.Data.DataColumn("Eval", typeof(decimal), expression);
                table.Columns.Add(column);
                // A single placeholder row is needed because expression columns are evaluated per
                // row; the 0 fills the only column, which is computed, so the row reads back the
                // evaluated result.
                table.Rows.Add(0);
                return (decimal)(table.Rows[0]["Eval"]);
            }
            catch (Exception ex)
            {
                // Only an exact DivideByZeroException is turned into 0, so a ratio with a zero
                // denominator reads as zero instead of failing the indicator.
                if (ex.GetType() == typeof(DivideByZeroException))
                {
                    return 0;
                }
                else
                {
                    // Other failures, such as a malformed expression, are rethrown as a plain
                    // Exception carrying only the message; the caller adds the indicator identity.
                    throw new Exception(ex.Message);
                }
            }
        }

        #region implementation of IgenericService

        /// <summary>
        /// Guarda un objeto de tipo IndicadordeOperacion 
        /// </summary>
        /// <param name="entity">Objeto de negocio IndicadordeOperacion</param>
        /// <returns>Objeto de negocio IndicadordeOperacion guardado</returns>
        public IndicadordeOperacion Save(IndicadordeOperacion entity)
        {
            // Save validates and persists without setting InformacionGenerica; SaveSL is the
            // variant that stamps creation date and user.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");


            #region validar empresa

            // The company id comes from the web session's idEmpresa entry, so this needs a live
            // HttpContext with that key set; a missing key fails on ToString before the access
            // check runs.
            bool resultado = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));

            // A denied company stops the call with ERROR0001 before anything reaches the DAO.
            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }


            #endregion

            // The key check runs after the access check and before the insert, so a duplicate
            // Clave prevents the save.
            ExisteEntidadPorClave(new[]{"Clave"},entity.Clave);//Valida repetidos en Lista
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Guarda un objeto de tipo IndicadordeOperacion 
        /// </summary>
        /// <param name="entity">Objeto de negocio IndicadordeOperacion</param>
        /// <returns>Objeto de negocio IndicadordeOperacion guardado</returns>
        public IndicadordeOperacion SaveSL(IndicadordeOperacion entity)
        {
            // Same flow as Save plus audit fields; the user service is resolved only for the
            // creator lookup below.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosUsuario _servicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            #region asignar información genérica

            // Creates the generic-information holder when absent so the audit fields below can be
            // set without a null check.
            if (entity.InformacionGenerica == null) { entity.InformacionGenerica = new InformacionGenerica(); }
            // DateTime.Today stores the date with midnight as its time, not the exact moment of
            // creation.
            entity.InformacionGenerica.Alta = DateTime.Today;
            // The session user id is converted to an int and resolved to a key-and-name value
            // stored as the creator; this runs before the access check, so it happens even when
            // the save is later rejected.
            entity.InformacionGenerica.CodigoPersona = _servicioUsuario.obtenerUsuarioClaveNombrePorId(Int32.Parse(sm.idUsuario.ToString()));

            #endregion

            #region validar empresa

            // Audit fields are already set on the entity when this check runs, so a rejected save
            // still leaves them modified on the caller's object.
            bool resultado = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));

            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }


            #endregion

            ExisteEntidadPorClave(new[]{"Clave"}, entity.Clave);//Valida repetidos en Lista
            return _DAO.Save(entity);
        }


        /// <summary>
        /// Obtiene un objeto de tipo IndicadordeOperacion mediante su Id
        /// </summary>
        /// <param name="id">Valor del tipo Int32 que representa la Id del IndicadordeOperacion</param>
        /// <returns>Objeto de negocio IndicadordeOperacion</returns>
        public IndicadordeOperacion FindById(int  id)
        {
            // Delegates directly to the DAO with no access check.
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtiene todos los objetos de tipo IndicadordeOperacion
        /// </summary>
        /// <returns>Objetos de negocio IndicadordeOperacion</returns>
        public IList<IndicadordeOperacion> FindAll()
        {
            // Returns every indicator the DAO yields, without filtering by the session's company.
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza un objeto de tipo IndicadordeOperacion
        /// </summary>
        /// <param name="entity">Objeto de negocio IndicadordeOperacion</param>
        /// <returns>Objeto de negocio IndicadordeOperacion actualizado</returns>
        public IndicadordeOperacion Update(IndicadordeOperacion entity)
        {
            // Update and UpdateSL run the same company access check and DAO call; neither checks
            // Clave for duplicates.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");


            #region validar empresa

            bool resultado = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));

            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }


            #endregion

            // Persists the passed entity as given; audit fields are not touched on update.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Actualiza un objeto de tipo IndicadordeOperacion
        /// </summary>
        /// <param name="entity">Objeto de negocio IndicadordeOperacion</param>
        /// <returns>Objeto de negocio IndicadordeOperacion actualizado</returns>
        public IndicadordeOperacion UpdateSL(IndicadordeOperacion entity)
        {
            // Identical flow to Update, kept as a separate entry point of the service interface.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");


            #region validar empresa

            bool resultado = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));

            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }


            #endregion

            // Reached only after the session company passes ValidarAcceso.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un objeto de tipo IndicadordeOperacion
        /// </summary>
        /// <param name="entity">Objeto de negocio IndicadordeOperacion</param>
        public void Delete(IndicadordeOperacion entity)
        {
            // Hands the entity straight to the DAO's MakeTransient to remove it; no session or key
            // lookup happens first.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
