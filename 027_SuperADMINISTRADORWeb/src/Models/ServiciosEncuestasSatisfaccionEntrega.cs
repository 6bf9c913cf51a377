/*
 * Service for delivery satisfaction surveys: it builds blank survey rows from the questions
 * flagged to appear, turns a '~' and '|' delimited answer string into survey entities that are
 * saved one by one, and runs a filtered report by assembling a SQL query whose rows are mapped
 * back to entities by column position. Save, SaveSL, Update and UpdateSL first ask the
 * ServiciosEmpresa service, fetched from the Spring context, to validate access for the idEmpresa
 * held in the HTTP session, and throw VelleLioException when refused. Reads and deletes go
 * straight to the injected DAO.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base.Data;     //NHibernateHelper
using NHibernate.Criterion;
using NHibernate;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The generic base receives the same DAO; this class also keeps its own typed reference so it
    /// can call DAO members directly.
    /// </summary>
    public class ServiciosEncuestasSatisfaccionEntrega :ServiciosBarraBotones<EncuestasSatisfaccionEntrega,int >, IServiciosEncuestasSatisfaccionEntrega
    {
        /// <summary>
        /// Typed DAO used by the CRUD methods here; set once in the constructor.
        /// </summary>
        private readonly IEncuestasSatisfaccionEntregaDAO _DAO;
        /// <summary>
        /// Session helper whose currentDataBase picks the transaction the report query runs under.
        /// </summary>
        SessionManager sm = new SessionManager();
        public ServiciosEncuestasSatisfaccionEntrega(IEncuestasSatisfaccionEntregaDAO dao) : base(dao)
        {
            _DAO = dao;			
        }
        	 //SE USA ESTE SERVICIO CUANDO SE NECESITA PROCESAR MANEJAR INFORMACION ADICIONAL A LA PROPIA DE ESTA ENTIDAD

        public List<EncuestasSatisfaccionEntrega> ObtenerListadePreguntasparaEncuesta(int idEmpresa, int idSucursal, int idPersonaEntrega, int idDocumentoEntrega, string serieDocumentoentrega, int folioDocumentoEntrega)
        {
            // The question service is looked up by its Spring object name on every call rather
            // than injected.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPreguntaEncuestaSatisfaccionEntrega ServiciosPreguntaEncuestaSatisfaccionEntrega = (IServiciosPreguntaEncuestaSatisfaccionEntrega)ctx.GetObject("ServiciosPreguntaEncuestaSatisfaccionEntrega");
           

            List<EncuestasSatisfaccionEntrega> list = new List<EncuestasSatisfaccionEntrega>();
            IList<PreguntaEncuestaSatisfaccionEntrega> preguntaEncuestas = ServiciosPreguntaEncuestaSatisfaccionEntrega.FindAll();
            foreach (PreguntaEncuestaSatisfaccionEntrega lm in preguntaEncuestas)
            {
                // Only questions with SaleEnEncuesta set produce a row; if none are flagged, the
                // returned list is empty.
                if (lm.SaleEnEncuesta == true)
                {
                    // Entities are built unsaved, with Id, Fecha and the ratings left at their
                    // defaults and the text answers set to empty strings so the form starts blank.
                    EncuestasSatisfaccionEntrega encuesta = new EncuestasSatisfaccionEntrega();
                    encuesta.Empresa = new EmpresaDTO() { Id = idEmpresa };
                    encuesta.Sucursal = new SucursalDTO() { Id = idSucursal };
                    encuesta.PersonaEntrega = new UsuarioDTO() { Id = idPersonaEntrega };
                    encuesta.PreguntaEncuesta = lm;
                    encuesta.IdDocumentoEntrega = idDocumentoEntrega;
                    encuesta.SerieDocumentoEntrega = serieDocumentoentrega;
                    encuesta.FolioDocumentoEntrega = folioDocumentoEntrega;
                    encuesta.PersonaRecibe = "";
                    encuesta.PorqueCalificaAsi = "";
                    list.Add(encuesta);
                }
            }

            return list;
        }

        /// <summary>
        /// Expects groups separated by '~', each holding '|' fields where index 3 is the yes/no
        /// answer, 5 the numeric rating, 6 the reason, 7 the question id, and index 2 is itself a
        /// comma list of folio, serie, document id and receiver name. Each group becomes one saved
        /// survey; the method returns true when it finishes, and any parse or access failure
        /// surfaces as an exception.
        /// </summary>
        public bool GuardarEncuestasConPreguntas(int idEmpresa, int idSucursal, int idUsuario, string encuestasConRespuestas)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPreguntaEncuestaSatisfaccionEntrega ServiciosPreguntaEncuestaSatisfaccionEntrega = (IServiciosPreguntaEncuestaSatisfaccionEntrega)ctx.GetObject("ServiciosPreguntaEncuestaSatisfaccionEntrega");
           

            string grupoEncuestas = encuestasConRespuestas;
            string[] encuestas = grupoEncuestas.Split('~');

            if (encuestas.Length > 0)
            {
                for (int i = 0; i < encuestas.Length; i++)
                {
                    string grupo = encuestas.GetValue(i).ToString(); // obtitene la cadena concatenada de la encuesta
                    string[] partes = grupo.Split('|'); // toman las partes de las encuestas por separado

                    EncuestasSatisfaccionEntrega encuesta = new EncuestasSatisfaccionEntrega();
         

                    if (partes.Length > 0)
                    {
                        // A group whose first field is empty, such as the empty piece after a
                        // trailing '~', is skipped; a non-empty group needs at least eight fields
                        // or GetValue throws.
                        if (!String.IsNullOrEmpty(partes.GetValue(0).ToString()))
                        {
                            // Sub-fields by position: 0 folio, 1 serie, 2 document id, 3 person
                            // receiving; e.g. '1205,A,88,X' gives folio 1205, serie A and document
                            // id 88.
                            string[] auxiliar = partes.GetValue(2).ToString().Split(',');

                            // Clave is fixed at 1, Fecha is the server clock when the group is
                            // processed, and Cliente stays null because the string carries no
                            // client.
                            encuesta.Clave = 1;
                            encuesta.Fecha = DateTime.Now;
                            encuesta.Empresa = new EmpresaDTO() { Id = idEmpresa };
                            encuesta.Sucursal = new SucursalDTO() { Id = idSucursal };
                            encuesta.Cliente = null;
                            encuesta.PersonaEntrega = new UsuarioDTO() { Id = idUsuario };
                            encuesta.PreguntaEncuesta = new PreguntaEncuestaSatisfaccionEntrega() { Id = int.Parse(partes.GetValue(7).ToString()) };
                            encuesta.IdDocumentoEntrega = int.Parse(auxiliar.GetValue(2).ToString());
                            encuesta.SerieDocumentoEntrega = auxiliar.GetValue(1).ToString();
                            encuesta.FolioDocumentoEntrega = int.Parse(auxiliar.GetValue(0).ToString());
                            encuesta.PersonaRecibe = auxiliar.GetValue(3).ToString();
                            // The rating may arrive with decimals: decimal.Parse uses the current
                            // culture, then the '#########0' format rounds to a whole number, so
                            // '7.6' under a culture using '.' as the decimal separator becomes 8
                            // before int.Parse.
                            encuesta.Califica110 = int.Parse(decimal.Parse(partes.GetValue(5).ToString()).ToString("#########0"));
                            // Only the exact lowercase text 'true' counts as yes; 'True' or '1'
                            // give false.
                            encuesta.CalificaSiNo = partes.GetValue(3).ToString() == "true" ? true : false;
                            encuesta.PorqueCalificaAsi = partes.GetValue(6).ToString();

                            // Each survey goes through SaveSL, so the access check runs once per
                            // group.
                            SaveSL(encuesta);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// parametros is '|' delimited: index 0 is not read, 1 and 2 are the start and end dates, 3
        /// the report type, and 4 to 11 the filters; an empty filter adds no condition.
        /// </summary>
        public List<EncuestasSatisfaccionEntrega> ObtenerListadeEncuestasRealizadas(string parametros)
        {
             IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");  
            IServiciosSucursal ServiciosSucursal  = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal") ;
            // The DataTable query below runs inside this current transaction for the session's
            // database.
            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());           
  
            IServiciosPreguntaEncuestaSatisfaccionEntrega ServiciosPreguntaEncuestaSatisfaccionEntrega = (IServiciosPreguntaEncuestaSatisfaccionEntrega)ctx.GetObject("ServiciosPreguntaEncuestaSatisfaccionEntrega");
                                    
            // At least twelve fields are needed, or GetValue throws.
            string[] auxiliar = parametros.Split('|');

            string fechaInicio = auxiliar.GetValue(1).ToString();
            string fechaFin = auxiliar.GetValue(2).ToString();
            string tipoReporte = auxiliar.GetValue(3).ToString();
            string grupoEmpresas = auxiliar.GetValue(4).ToString();
            string grupoSucursales = auxiliar.GetValue(5).ToString();
            string mostrarEncuestas = auxiliar.GetValue(6).ToString();
            string grupoClientes = auxiliar.GetValue(7).ToString();
            string grupoPregunta = auxiliar.GetValue(8).ToString();
            string serie = auxiliar.GetValue(9).ToString();
            string grupoFolios = auxiliar.GetValue(10).ToString();
            string grupoUsuarios = auxiliar.GetValue(11).ToString();

            string parametrosCondicion = " ";

            // Style 112 renders fecha as yyyymmdd text, so both bounds must be supplied in that
            // form for this inclusive text comparison to select the intended range.
            parametrosCondicion = " convert(varchar,fecha,112) >= '" + FiltroTexto(fechaInicio) + "'" + 
                                    " and convert(varchar,fecha,112) <= '" + FiltroTexto(fechaFin)  + "'  ";

            // Each list filter is reduced to its numeric items before being spliced into an IN
            // clause; serie is the only filter compared as quoted text.
            if (string.IsNullOrEmpty(grupoEmpresas) == false && grupoEmpresas != "")
                parametrosCondicion = parametrosCondicion + " and emp.clave in (" + FiltroListaNumerica(grupoEmpresas) + ")  ";

            
            if (string.IsNullOrEmpty(grupoSucursales) == false && grupoSucursales != "")
                parametrosCondicion = parametrosCondicion + " and suc.clave in (" + FiltroListaNumerica(grupoSucursales) + ")  ";

          
            if (string.IsNullOrEmpty(grupoClientes) == false && grupoClientes != "")
                parametrosCondicion = parametrosCondicion + " and cli.clave in (" + FiltroListaNumerica(grupoClientes) + ")  ";

            
            if (string.IsNullOrEmpty(grupoPregunta) == false && grupoPregunta != "")
                parametrosCondicion = parametrosCondicion + " and pre.clave in (" + FiltroListaNumerica(grupoPregunta) + ") ";

           
            if (string.IsNullOrEmpty(serie) == false && serie != "")
                parametrosCondicion = parametrosCondicion + " and ven.serie = '" + FiltroTexto(serie) + "' ";

           
            if (string.IsNullOrEmpty(grupoFolios) == false && grupoFolios != "")
                parametrosCondicion = parametrosCondicion + " and ven.folio in (" + FiltroListaNumerica(grupoFolios) + ") ";

           
            if (string.IsNullOrEmpty(grupoUsuarios) == false && grupoUsuarios != "")
                parametrosCondicion = parametrosCondicion + " and usu.clave in (" + FiltroListaNumerica(grupoUsuarios) + ") ";

            System.Text.StringBuilder querySQL = new System.Text.StringBuilder();
            querySQL.Append(" select ");
            querySQL.Append(" emp.id,emp.clave,emp.nombre, ");
            querySQL.Append(" suc.id,suc.clave,suc.nombre, ");
            querySQL.Append(" usu.id,usu.clave,usu.nombre, ");
            querySQL.Append(" cli.id,cli.clave,cli.nombre, ");
            querySQL.Append(" enc.id,enc.fecha, ");
            querySQL.Append(" pre.id,pre.saleEnEncuesta,pre.tipoCalifica110,pre.tipoSiNO,pre.nombre, ");
            querySQL.Append(" enc.califica110,enc.calificaSiNo,enc.porqueCalificaAsi, ");
            querySQL.Append(" ven.fechaEmision,ven.serie, ven.folio, ven.idDocumentoVenta,enc.personaRecibe, pre.clave ");
            querySQL.Append(" from tblEncuestasSatisfaccionEntrega enc ");
            querySQL.Append(" inner join tblPreguntaEncuestaSatisfaccionEntrega pre on pre.id = enc.idPreguntaEncuesta ");
            // The sale join matches on document id, company, branch, serie and folio together, so
            // a survey is listed only when its stored delivery document fields all agree with one
            // emitted sale.
            querySQL.Append(" inner join tblDocumentosVentasEmitidos ven on ven.idDocumentoVenta = enc.idDocumentoEntrega  and ven.idEmpresa = enc.idEmpresa and ven.idSucursal = enc.idSucursal and ven.serie = enc.serieDocumentoEntrega and ven.folio = enc.folioDocumentoEntrega  ");
            querySQL.Append(" inner join tblClientes cli on cli.id = ven.idCliente ");
            querySQL.Append(" inner join tblUsuarios usu on usu.id = enc.idPersonaEntrega ");
            querySQL.Append(" inner join tblEmpresas emp on emp.id = enc.idEmpresa   ");
            querySQL.Append(" inner join tblSucursales suc on suc.id = enc.idSucursal   ");
            querySQL.Append("  where ");
            querySQL.Append( parametrosCondicion );

            // Types 1 to 4 choose the sort keys; any other value appends no ORDER BY, leaving the
            // row order up to the database.
            switch (tipoReporte)
            {
                   
                //Empresa Sucursal Fecha
                case "1":
                    querySQL.Append("  order by emp.clave, suc.clave, enc.fecha, enc.id, pre.clave");
                    break;
                    //Empresa Sucursal Usuario Fecha
                case "2":
                    querySQL.Append("  order by emp.clave, suc.clave, usu.clave,  enc.fecha, enc.id, pre.clave");
                    break;
                    //Empresa Sucursal Cliente Usuario Fecha
                case "3":
                    querySQL.Append("  order by emp.clave, suc.clave, cli.clave, usu.clave,  enc.fecha, enc.id, pre.clave");
                    break;
                    //Empresa Sucursal Pregunta Cliente Fecha
                case "4":
                     querySQL.Append("  order by emp.clave, suc.clave, pre.clave, cli.clave, enc.Fecha");
                    break;
            }

            string consultaSQL = querySQL.ToString();
            
            DataTable tabla = ServiciosBaseDatos.ObtenerDataTable(tr, consultaSQL);

            List<EncuestasSatisfaccionEntrega> lstRes = new List<EncuestasSatisfaccionEntrega>();

            if (tabla.Rows.Count > 0)
            {
                foreach (DataRow fila in tabla.Rows)
                {
    
                    EncuestasSatisfaccionEntrega encuesta = new EncuestasSatisfaccionEntrega();
                    // Columns are read by position in SELECT order, so reordering the select list
                    // breaks this mapping; column 22, the sale emission date, is not read.
                    encuesta.Empresa = new EmpresaDTO() {  Id = int.Parse( fila[0].ToString()),   Clave = int.Parse(  fila[1].ToString()),   Nombre = fila[2].ToString()  } ;
                    encuesta.Sucursal = new SucursalDTO() { Id = int.Parse( fila[3].ToString()), Clave = int.Parse(fila[4].ToString()), Nombre = fila[5].ToString() };
                    encuesta.PersonaEntrega = new UsuarioDTO() { Id = int.Parse( fila[6].ToString()), Clave = int.Parse(fila[7].ToString()), Nombre = fila[8].ToString() };
                    encuesta.Cliente = new ClienteDTO() { Id = int.Parse( fila[9].ToString()), Clave = int.Parse(fila[10].ToString()), Nombre = fila[11].ToString() };

                    encuesta.Id = int.Parse(fila[12].ToString());
                    // Convert.ToDateTime parses the text form with the current culture.
                    encuesta.Fecha = Convert.ToDateTime(fila[13].ToString());

                    // Pregunta
                    encuesta.PreguntaEncuesta = new PreguntaEncuestaSatisfaccionEntrega() { Id = int.Parse(fila[14].ToString()),
                        SaleEnEncuesta = Convert.ToBoolean(fila[15].ToString()),
                        TipoCalifica110 = Convert.ToBoolean(fila[16].ToString()),
                        TipoSiNo = Convert.ToBoolean(fila[17].ToString()),
                        Nombre = fila[18].ToString(),
                        Clave = int.Parse(fila[27].ToString())
                    };

                    // Bit columns come back as 'True' or 'False' text, which Convert.ToBoolean
                    // accepts.
                    encuesta.Califica110 = int.Parse(fila[19].ToString());
                    encuesta.CalificaSiNo = Convert.ToBoolean(fila[20].ToString());
                    encuesta.PorqueCalificaAsi = fila[21].ToString();
                    encuesta.SerieDocumentoEntrega = fila[23].ToString();
                    // Folio and document id are parsed as long here, while saving parses them as
                    // int.
                    encuesta.FolioDocumentoEntrega = long.Parse(fila[24].ToString());
                    encuesta.IdDocumentoEntrega = long.Parse(fila[25].ToString());
                    encuesta.PersonaRecibe = fila[26].ToString();

                    lstRes.Add(encuesta);

           
                }
            }

            return lstRes;

        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal; e.g. D'Ar
        /// becomes D''Ar.
        /// </summary>
        private static string FiltroTexto(string valor)
        {
            return valor.Replace("'", "''");
        }

        /// <summary>
        /// Splits on commas, keeps only items that parse as invariant-culture integers and rewrites
        /// them in canonical form; e.g. ' 3, x,05' yields '3,5'.
        /// </summary>
        private static string FiltroListaNumerica(string lista)
        {
            List<string> valores = new List<string>();
            foreach (string valor in lista.Split(','))
            {
                long numero;
                if (long.TryParse(valor.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out numero))
                    valores.Add(numero.ToString(CultureInfo.InvariantCulture));
            }
            return string.Join(",", valores);
        }

        public EncuestasSatisfaccionEntrega Save(EncuestasSatisfaccionEntrega entity)
{
            IApplicationContext ctx = ContextRegistry.GetContext();
    IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
    // Needs an idEmpresa entry in the HTTP session; ValidarAcceso decides with that id, 0 and
    // false, and a refusal aborts with ERROR0001 before anything is written.
    bool res = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()),0,false);
    if (res == false)
        throw new VelleLioException(Mensajes.ERROR0001);


            return _DAO.Save(entity);
}
/// ALTA ESPECIFICA DESDE SILVERLIGHT
        public EncuestasSatisfaccionEntrega SaveSL(EncuestasSatisfaccionEntrega entity)
{
    // Same access gate as Save; this is the path GuardarEncuestasConPreguntas uses for every
    // parsed survey.
    IApplicationContext ctx = ContextRegistry.GetContext();
    IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
    bool res = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()),0,false);
    if (res == false)
        throw new VelleLioException(Mensajes.ERROR0001);
    

    return _DAO.Save(entity);
}



        public EncuestasSatisfaccionEntrega FindById (int id)
{
    
            return _DAO.FindById(id);
}



        public IList<EncuestasSatisfaccionEntrega> FindAll() 
{
    
            return _DAO.FindAll();
}


        public EncuestasSatisfaccionEntrega Update (EncuestasSatisfaccionEntrega entity)
{
    IApplicationContext ctx = ContextRegistry.GetContext();
    IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
    // Updates pass through the same session-based access gate as saves.
    bool res = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()),0,false);
    if (res == false)
        throw new VelleLioException(Mensajes.ERROR0001);

            return _DAO.Update(entity);
}
/// EDITAR ESPECIFICA DESDE SILVERLIGHT
public EncuestasSatisfaccionEntrega UpdateSL(EncuestasSatisfaccionEntrega entity)
{
    IApplicationContext ctx = ContextRegistry.GetContext();
    IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
    bool res = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()),0,false);
    if (res == false)
        throw new VelleLioException(Mensajes.ERROR0001);

            return _DAO.Update(entity);

}

        public void Delete(EncuestasSatisfaccionEntrega entity)
{
            // Removal goes through MakeTransient on the DAO with no ValidarAcceso step.
            _DAO.MakeTransient(entity);
}
    }
}
