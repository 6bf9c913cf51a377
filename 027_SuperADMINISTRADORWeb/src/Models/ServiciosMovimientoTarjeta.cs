/*
 * Manages card movement records for a points card: saving and updating them, numbering them,
 * looking up card data, turning a redemption into an inventory movement and turning a sale into
 * earned or reversed points. Each method resolves the services it needs by name from the Spring
 * context on every call, instead of holding them in fields. The shared SessionManager field
 * supplies the database name used to fetch the current SQL transaction, or the connection string
 * used for queries outside it. GenerarMovimientosInventariodelCanje runs PonerHoraServidor, saves
 * the inventory movement and then calls UpdateSL on the card movement.
 * GuardarMovimientoTarjetadePuntos takes a folio from ObtenerSiguienteFolioMovimientoTarjetasSL,
 * saves through Save and then updates the card's balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using NHibernate;
using NHibernate.Criterion;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using HtmlAgilityPack;
using System.Web;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Utils;
using System.Xml.Serialization;
using VelleLio.Base;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service for MovimientoTarjeta entities keyed by int, built on ServiciosBarraBotones; the
    /// same DAO is passed to the base and kept in _DAO for the calls made here.
    /// </summary>
    public class ServiciosMovimientoTarjeta : ServiciosBarraBotones<MovimientoTarjeta, int>, IServiciosMovimientoTarjeta
    {

        /// <summary>
        /// DAO received in the constructor; every save, update, find and delete in this class goes
        /// through it.
        /// </summary>
        private readonly IMovimientoTarjetaDAO _DAO;
        /// <summary>
        /// One SessionManager per service instance; currentDataBase selects the current transaction
        /// from NHibernateHelper, and cadenaConexion is used for queries run outside that
        /// transaction.
        /// </summary>
        SessionManager sm = new SessionManager();
        public ServiciosMovimientoTarjeta(IMovimientoTarjetaDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Resolves ServiciosEmpresa, runs its ValidarAcceso check against the session's idEmpresa,
        /// then calls the inherited ExisteEntidadPorClave before saving; its return value is
        /// discarded, so only an exception from it can stop the save.
        /// </summary>
        public MovimientoTarjeta SaveSL(MovimientoTarjeta entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            //Validar que el registro guardado esta dentro de la misma empresa a la que pertenece
            bool esValido = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            // The session must hold idEmpresa: a missing entry makes ToString throw
            // NullReferenceException, and non-numeric text makes Convert.ToInt32 throw
            // FormatException, before ValidarAcceso runs.
            if (esValido == false)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // SaveSL passes the field name "Clave" while Save passes "Folio"; in both methods the
            // value checked is entity.Folio.
            string[] campos = { "Clave" };
            this.ExisteEntidadPorClave(campos, entity.Folio);
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Same ValidarAcceso and ExisteEntidadPorClave sequence as SaveSL, keyed on the "Folio"
        /// field; GuardarMovimientoTarjetadePuntos saves new point movements through this method.
        /// </summary>
        public MovimientoTarjeta Save(MovimientoTarjeta entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            //Validar que el registro guardado esta dentro de la misma empresa a la que pertenece
            bool esValido = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (esValido == false)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            string[] campos = { "Folio" };
            this.ExisteEntidadPorClave(campos, entity.Folio);
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Plain pass-through to the DAO, with no ValidarAcceso check.
        /// </summary>
        public MovimientoTarjeta FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<MovimientoTarjeta> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Runs the ValidarAcceso check but no ExisteEntidadPorClave check before updating;
        /// GenerarMovimientosInventariodelCanje calls it at its end to store the new observations
        /// and detail links.
        /// </summary>
        public MovimientoTarjeta UpdateSL(MovimientoTarjeta entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            //Validar que el registro guardado esta dentro de la misma empresa a la que pertenece
            bool esValido = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (esValido == false)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Identical in behaviour to UpdateSL: the session idEmpresa check, then a DAO update.
        /// </summary>
        public MovimientoTarjeta Update(MovimientoTarjeta entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            //Validar que el registro guardado esta dentro de la misma empresa a la que pertenece
            bool esValido = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (esValido == false)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removes the entity through MakeTransient with no ValidarAcceso check.
        /// </summary>
        public void Delete(MovimientoTarjeta entity)
        {
            _DAO.MakeTransient(entity);
        }

        #region Personalizados

        /// <summary>
        /// The result is whatever the DAO's BuscarMovimientoInventarioPorEmpresaSucursal returns
        /// for these four values; the instance created first is replaced by it.
        /// </summary>
        public MovimientoTarjeta BuscarMovimientoTarjetaPorEmpresaSucursal(int idEmpresa, int idSucursal, DateTime fecha, int folio)
        {

            MovimientoTarjeta MovimientoTarjetaConsulta = new MovimientoTarjeta();
            string[] campos = { "Empresa.Id", "Sucursal.Id", "Tarjeta.CodigoTarjeta", "Folio"   , "Anio", "Mes" };


            MovimientoTarjetaConsulta = _DAO.BuscarMovimientoInventarioPorEmpresaSucursal(idEmpresa, idSucursal, fecha,folio);



            return MovimientoTarjetaConsulta;
        }

        /// <summary>
        /// Next folio is one more than the highest folio stored for the company and branch. With a
        /// top folio of 41 it returns 42; with no rows it returns 1; a row whose folio is NULL
        /// reads as 0 through isnull and also yields 1.
        /// </summary>
        public int ObtenerSiguienteFolioMovimientoTarjetasSL(int idEmpresa, int idSucursal)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            // The query runs on the current transaction for the database named by sm, so rows
            // written earlier in that same transaction are counted.
            SqlTransaction tranSession = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            int folio = 1;
            DataTable dt = ServiciosBD.ObtenerDataTable(tranSession, string.Format("Select top 1 isnull(folio,0)  from tblMovimientoTarjeta where idEmpresa = {0} and idSucursal = {1} order by folio desc", idEmpresa, idSucursal));
            if (dt.Rows.Count > 0)
            {
                folio = int.Parse(dt.Rows[0][0].ToString());
                folio++;
            }
            return folio;
        }

        /// <summary>
        /// Returns valorEnPuntos from the first matching redeemable-product row, or 0 when the
        /// article has none for this company and branch.
        /// </summary>
        public int ObtenerPuntosPorArticulo(int idEmpresa, int idSucursal,long idArticulo)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction tranSession = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            int puntos = 0;
            DataTable dt = ServiciosBD.ObtenerDataTable(tranSession, string.Format("select top 1 valorEnPuntos from tblProductoCanjeablesporPuntos pcp where idEmpresa = {0} and idSucursal = {1} and idArticulo = {2} ", idEmpresa, idSucursal, idArticulo));
            if (dt.Rows.Count > 0)
            {
                // int.Parse needs the column's text to be a plain integer; a NULL value turns into
                // an empty string and throws.
                puntos = int.Parse(dt.Rows[0][0].ToString());
               
            }
            return puntos;
        }

        /// <summary>
        /// Every filter is optional: 0 for the ids and an empty string for the text fields mean no
        /// filter. The SQL starts with "where 1=1" so each active filter can simply append "and
        /// ...". Any exception while querying or mapping is caught and returns null, the same
        /// result as finding no card.
        /// </summary>
        public TarjetaDePuntos BuscarDatosTarjetaPuntos(int IdEmpresa = 0, int idSucursal = 0,string codigoTarjeta="",string nombreTarjeta="",string telefonoTarjeta="", string correoTarjeta="")
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction tranSession = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            try
            {
                TarjetaDePuntos tarjetap = new TarjetaDePuntos();

                // Column positions are fixed and the mapping below reads them by index: 0 card id,
                // 1-3 company, 4-6 branch, 7-9 card type, 10-12 client, 13-18 card fields, 19-35
                // address, 36-38 dates, 39 comments, 40 user code. Inserting a column shifts every
                // later index. The 1900-01-01 dates are returned as NULL so they map to null
                // below.
                string sql = "select tdp.id," +
                    "emp.id, emp.clave, emp.nombre," +
                    "suc.id, suc.clave, suc.nombre,"+
                 "ttp.id, ttp.clave, ttp.nombre,isnull(cli.id,0), isnull(cli.clave,0), isnull(cli.nombre,'')," +
                 "tdp.CodigoTarjeta,tdp.correo,tdp.nombrePersona,tdp.recomendadoPor,tdp.telefono,tdp.saldo," +
                 "isnull(tdp.idDireccion,0),isnull(dir.genePais,0), isnull(dir.genePaisNombre,''),isnull(dir.geneCP,''),isnull(dir.geneCalle,''),isnull(dir.geneColonia,'')," +
                 "isnull(dir.geneCiudad,''),isnull(dir.geneMunicipio,''),isnull(dir.geneEstado,0),isnull(dir.geneEstadoNombre,''),isnull(dir.geneEntre,''),isnull(dir.geneTelefono,''),isnull(dir.geneInternet,'')," +
                 "isnull(dir.geneNumeroInterior,''),isnull(dir.geneNumeroExterior,''),isnull(dir.nombre,''),isnull(dir.rfc,'')," +
                 "case when tdp.alta = '1900-01-01 00:00:00.000' then null else tdp.alta end, " +
                 "case when tdp.baja = '1900-01-01 00:00:00.000' then null else tdp.baja end, case when tdp.cambio = '1900-01-01 00:00:00.000' then null else tdp.cambio end,isnull(tdp.comentarios,''),isnull(tdp.codigoUsuario,0) " +
                 "from tblTarjetasDePuntos tdp" +
                " inner join tblEmpresas emp on emp.id = tdp.idEmpresa inner join tblSucursales suc on suc.id = tdp.idSucursal" +
                " inner join tblTipoTarjetaParaPuntos ttp on tdp.idTipoTarjeta = ttp.id " +
                " left join tblClientes cli on cli.id = tdp.idCliente " +
                "left join tblDirecciones dir on dir.id = tdp.idDireccion" +
                " where 1=1 ";
                // The id filters are written as quoted literals; the company and branch ids are
                // formatted as plain integers.
                if (IdEmpresa !=0)
                {
                    sql += string.Format("and tdp.idEmpresa = '{0}' ", IdEmpresa);
                }
                if (idSucursal != 0)
                {
                    sql += string.Format("and tdp.idSucursal = '{0}' ", idSucursal);
                }
                // Text filters are substring matches: codigoTarjeta "12" matches a card code
                // "A123". EscaparCadenaSql only doubles quotes, so % and _ typed by the user keep
                // their LIKE meaning.
                if (!string.IsNullOrEmpty(codigoTarjeta))
                {
                    sql += string.Format("and tdp.CodigoTarjeta like '%{0}%' ", EscaparCadenaSql(codigoTarjeta));
                }
                if (!string.IsNullOrEmpty(nombreTarjeta))
                {
                    sql += string.Format("and tdp.nombrePersona like '%{0}%' ", EscaparCadenaSql(nombreTarjeta));
                }
                if (!string.IsNullOrEmpty(telefonoTarjeta))
                {
                    sql += string.Format("and tdp.telefono like '%{0}%' ", EscaparCadenaSql(telefonoTarjeta));
                }
                if (!string.IsNullOrEmpty(correoTarjeta))
                {
                    sql += string.Format("and tdp.correo like '%{0}%' ", EscaparCadenaSql(correoTarjeta));
                }

                DataTable dt = ServiciosBD.ObtenerDataTable(tranSession, sql);
                if (dt.Rows.Count > 0)
                {
                    // When several cards match, the last row returned is used; the query has no
                    // ORDER BY, so which row that is depends on the server.
                    DataRow rowSeleccionado = dt.Rows[dt.Rows.Count-1];
                    tarjetap.Id = int.Parse(rowSeleccionado[0].ToString());
                    tarjetap.Empresa = new EmpresaDTO() { Id = int.Parse(rowSeleccionado[1].ToString()), Clave = int.Parse(rowSeleccionado[2].ToString()), Nombre = rowSeleccionado[3].ToString() };
                    tarjetap.Sucursal = new SucursalDTO() { Id = int.Parse(rowSeleccionado[4].ToString()), Clave = int.Parse(rowSeleccionado[5].ToString()), Nombre = rowSeleccionado[6].ToString() };
                    // The client comes from a left join; the isnull calls give Id 0, Clave 0 and
                    // an empty name when the card has no client, so int.Parse does not fail.
                    tarjetap.Cliente = new ClienteDTO() { Id = int.Parse(rowSeleccionado[10].ToString()), Clave = int.Parse(rowSeleccionado[11].ToString()), Nombre = rowSeleccionado[12].ToString() };
                    tarjetap.CodigoTarjeta = rowSeleccionado[13].ToString();
                    tarjetap.Correo = rowSeleccionado[14].ToString();
                    // Direccion and InformacionGenerica start as empty objects, so callers get
                    // non-null instances even when the card has no address.
                    tarjetap.Direccion = new Direccion();
                    tarjetap.InformacionGenerica = new InformacionGenerica();
                    tarjetap.NombrePersona = rowSeleccionado[15].ToString();
                    tarjetap.RecomendadoPor = rowSeleccionado[16].ToString();
                    tarjetap.Telefono = rowSeleccionado[17].ToString();
                    tarjetap.TipoTarjeta = new TipoTarjetaParaPuntos() { Id = int.Parse(rowSeleccionado[7].ToString()), Clave = int.Parse(rowSeleccionado[8].ToString()), Nombre = rowSeleccionado[9].ToString() };
                    // Saldo is parsed as an int, so the stored balance must be integer text.
                    tarjetap.Saldo = int.Parse(rowSeleccionado[18].ToString());

                    // An idDireccion of 0, produced by isnull when the card has no address, leaves
                    // the empty Direccion in place.
                    if (int.Parse(rowSeleccionado[19].ToString()) != 0)
                    {
                        tarjetap.Direccion = new Direccion();
                        tarjetap.Direccion.Id = int.Parse(rowSeleccionado[19].ToString());
                        tarjetap.Direccion.Pais = int.Parse(rowSeleccionado[20].ToString());
                        tarjetap.Direccion.PaisNombre = rowSeleccionado[21].ToString(); 
                        tarjetap.Direccion.CodigoPostal = rowSeleccionado[22].ToString(); 
                        tarjetap.Direccion.Calle = rowSeleccionado[23].ToString(); 
                        tarjetap.Direccion.Colonia = rowSeleccionado[24].ToString(); 
                        tarjetap.Direccion.Ciudad = rowSeleccionado[25].ToString(); 
                        tarjetap.Direccion.Municipio = rowSeleccionado[26].ToString(); 
                        tarjetap.Direccion.Estado = int.Parse(rowSeleccionado[27].ToString()); 
                        tarjetap.Direccion.EstadoNombre = rowSeleccionado[28].ToString(); 
                        tarjetap.Direccion.EntreCalle = rowSeleccionado[29].ToString(); 
                        tarjetap.Direccion.Telefono = rowSeleccionado[30].ToString(); 
                        tarjetap.Direccion.Internet = rowSeleccionado[31].ToString(); 
                        tarjetap.Direccion.NumeroInterior = rowSeleccionado[32].ToString(); 
                        tarjetap.Direccion.NumeroExterior = rowSeleccionado[33].ToString(); 
                        tarjetap.Direccion.Nombre = rowSeleccionado[34].ToString(); 
                        tarjetap.Direccion.Rfc = rowSeleccionado[35].ToString(); 


                    }

                    // The SQL has already turned the 1900-01-01 dates into NULL; a NULL reads as
                    // an empty string here and becomes a null date. Other values go through
                    // DateTime.Parse in the current culture.
                    tarjetap.InformacionGenerica = new InformacionGenerica()
                    {
                        Alta = !string.IsNullOrEmpty(rowSeleccionado[36].ToString()) ? DateTime.Parse(rowSeleccionado[36].ToString()) : (DateTime?)null,
                    Baja = !string.IsNullOrEmpty(rowSeleccionado[37].ToString()) ? DateTime.Parse(rowSeleccionado[37].ToString()) : (DateTime?)null,
                    Cambio = !string.IsNullOrEmpty(rowSeleccionado[38].ToString()) ? DateTime.Parse(rowSeleccionado[38].ToString()) : (DateTime?)null,
                        Comentario = rowSeleccionado[39].ToString(),
                        CodigoPersona = new UsuarioDTO() { Id = int.Parse(rowSeleccionado[40].ToString()) }
                    };

                }
                else
                {
                    // No matching card returns null.
                    return null;
                }
                return tarjetap;
            }
            catch (Exception ex)
            {
                // Errors return null rather than propagating, so callers see a failed query the
                // same way as no match.
                return null ;
            }
        }


        /// <summary>
        /// Turns a points redemption into one inventory movement. It reads the concept and
        /// inventory account from global configuration, creates one credit detail per redemption
        /// detail, saves the movement, and then writes a reference to it back into the card
        /// movement. A null movement does nothing.
        /// </summary>
        public void GenerarMovimientosInventariodelCanje(MovimientoTarjeta _movimientoTarjeta)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction tranSession = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            IServiciosMovimientoInventario servicioMovInventario = (IServiciosMovimientoInventario)contexto.GetObject("ServiciosMovimientoInventario");
            IServiciosArticuloCosteo servicioCosteo = (IServiciosArticuloCosteo)contexto.GetObject("ServiciosArticuloCosteo");
            IServiciosTipoPoliza servTipoPoliza = (IServiciosTipoPoliza)contexto.GetObject("ServiciosTipoPoliza");

            MovimientoTarjeta mt = _movimientoTarjeta;
            MovimientoInventario movInv = new MovimientoInventario();
            int orden = 0;
            TipoPoliza tipoPol = new TipoPoliza();
            movInv.MovimientosDetalle = new List<MovimientoInventarioDetalle>();
            if (mt != null)
            {
                var idConceptoEntradaSalidaMovimientoInventario = 0;
                var idCuentaInventarioMovimientoInventario = 0;               

                #region llenado de parametros del movimiento inventario
               

                // Both settings are read per company and branch by their campo name; a null scalar
                // result becomes id 0 in the details.
                object valorConcepto = ServiciosBD.ExecuteScalar(tranSession, "select top 1 valor from tblconfiguracionglobal where  idEmpresa = " + mt.Empresa.Id + " and idSucursal = " + mt.Sucursal.Id + "  and   campo = 'DiversosInventariosConceptoInventarioCanjedePuntos'");
                object valorCuenta = ServiciosBD.ExecuteScalar(tranSession, "select top 1 valor from tblconfiguracionglobal where   idEmpresa = " + mt.Empresa.Id + " and idSucursal = " + mt.Sucursal.Id + "  and    campo = 'DiversosInventariosCuentadeInventarioCanjedePuntos'");
                idConceptoEntradaSalidaMovimientoInventario = valorConcepto == null ? 0 : int.Parse(valorConcepto.ToString());
                idCuentaInventarioMovimientoInventario = valorCuenta == null ? 0 : int.Parse(valorCuenta.ToString());
                
                movInv.Empresa = mt.Empresa;
                movInv.Sucursal = mt.Sucursal;                
                // fecha is captured before PonerHoraServidor, and every inventory movement date
                // and the key lookup use this value. PonerHoraServidor rewrites mt.Fecha and each
                // detail's Fecha, which the loop below copies into the inventory details, so it
                // must run before that loop.
                DateTime fecha = System.DateTime.Now;
                PonerHoraServidor(mt);
                
                // The movement uses the policy type with clave "D", and its key is the next one
                // for that type, company, branch and date.
                tipoPol = servTipoPoliza.BuscarPorClave("D");
                movInv.TipoPoliza = tipoPol;
                movInv.Clave = servicioMovInventario.ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(mt.Empresa.Id, mt.Sucursal.Id, tipoPol.Id, fecha, null);                
                movInv.Anio = fecha.Year;
                movInv.Mes = fecha.Month;
                movInv.Fecha = fecha;
                movInv.Hora = fecha;
                movInv.FechaOriginal = fecha;
                // The new balance in this text is computed only for display: Saldo 500 with 120
                // points redeemed reads "Nuevo Saldo Tarjeta 380". The card's stored Saldo is not
                // changed here.
                string PolizaTarjetaCanje = " Canje de Puntos de la Tarjeta [ " + mt.Tarjeta.CodigoTarjeta + " ]  Puntos canjeados: " + mt.CantidadTotalPuntos.ToString() + ", Nuevo Saldo Tarjeta " + (mt.Tarjeta.Saldo - mt.CantidadTotalPuntos).ToString() ;            
                movInv.Observaciones = "Movimiento de Inventario Generado desde Canje de Puntos con Folio: " + mt.Folio.ToString() +" Fecha : "+ mt.Fecha.ToString("dd/MM/yyyy HH:mm") + PolizaTarjetaCanje  ;
                

                #endregion

                #region movimientosInventario detalle
                // Orden numbers the details 0, 1, 2 … in the order of mt.MovimientosDetalle.
                IList<MovimientoInventarioDetalle> listaMovimientoInventarioDetalle = new List<MovimientoInventarioDetalle>();
                //Prepara los Detalles del Movimiento de Inventario - Depende de los Conceptos de Entrada y Salida 
                MovimientoInventarioDetalle movInvDetalle;
                foreach (MovimientosTarjetaDetalle movTarjDet in mt.MovimientosDetalle)
                {
                    movInvDetalle = new MovimientoInventarioDetalle();
                    movInvDetalle.MovimientoInventario = movInv;
                    movInvDetalle.CuentaInventario = new CuentaInventario { Id = idCuentaInventarioMovimientoInventario };
                    movInvDetalle.ArticuloServicio = movTarjDet.Articulo;
                    movInvDetalle.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = idConceptoEntradaSalidaMovimientoInventario };
                    movInvDetalle.Orden = orden;
                    // Each detail is tied back to the redemption through serie "CPT" and the card
                    // movement's folio.
                    movInvDetalle.ComprobanteSerie = "CPT";
                    movInvDetalle.ComprobanteFolio = mt.Folio; 


                    movInvDetalle.MovimientoAutomatico = true;
                    // The redeemed quantity is taken as a positive value for both purchase and
                    // sale quantity. CantidadAbono -2 with a final cost of 35.50 gives quantity 2,
                    // ImporteAbono 71.00 and ImporteCargo 0 on a credit ("A") line.
                    movInvDetalle.CantidadCompra = Math.Abs(movTarjDet.CantidadAbono);
                    movInvDetalle.CantidadVenta =  Math.Abs(movTarjDet.CantidadAbono);
                    // The cost is looked up per article for the configured inventory account, with
                    // null as the last argument.
                    decimal costoFinal = servicioCosteo.ObtenerCostoFinal(mt.Empresa.Id, mt.Sucursal.Id, idCuentaInventarioMovimientoInventario, movTarjDet.Articulo.Id,null);
                    movInvDetalle.CostoUnitarioCompra = costoFinal;
                    movInvDetalle.CostoUnitarioVenta = costoFinal;

                    movInvDetalle.ImporteAbono = Math.Abs(movTarjDet.CantidadAbono) * costoFinal;
                    movInvDetalle.ImporteCargo = 0;
                    movInvDetalle.CargoAbono = "A";
                    movInvDetalle.Fecha = movTarjDet.Fecha;
                    movInvDetalle.Hora = movTarjDet.Fecha;                                      
                    movInvDetalle.Usuario = mt.UsuarioProceso;
                    listaMovimientoInventarioDetalle.Add(movInvDetalle);

                    // Each card detail is pointed at its inventory detail before the card movement
                    // is updated at the end.
                    movTarjDet.MovimientoInventarioDetalle = movInvDetalle;
                    orden++;
                }
                movInv.MovimientosDetalle = listaMovimientoInventarioDetalle;
                // The inventory movement is saved first so that its type and key are settled
                // before they are quoted in the card movement's observations.
                servicioMovInventario.SaveSL(movInv, null);
                // The reference is placed in front of the existing observations; the month is
                // written as an abbreviated name in the current culture and upper-cased.
                mt.Observaciones = "Salida de Articulos de Canje de Puntos registrado en el  Movimiento Inventario Tipo de Póliza: " + tipoPol.Clave + ", Número: " + movInv.Clave.ToString() + ", Fecha: " + movInv.Fecha.ToString("dd/MMM/yyyy HH:mm").ToUpper() + " hrs.  " + mt.Observaciones;
                // UpdateSL repeats the session idEmpresa check, so this step also needs an HTTP
                // session holding idEmpresa.
                UpdateSL(mt); 
                #endregion

            }
        }


     /// <summary>
     /// Keeps the date part of Fecha and replaces its time with the server's current time, then
     /// copies that value to every detail. A Fecha of some day at 00:00 with the server clock at
     /// 14:05:09 becomes that day at 14:05:09. MovimientosDetalle must not be null, or the foreach
     /// throws. Returns the same instance.
     /// </summary>
     public MovimientoTarjeta PonerHoraServidor(MovimientoTarjeta mit)
      {
            String tiempo = String.Empty;
            DateTime currentTime = DateTime.Now;
            DateTime fechaSolamente = DateTime.Now;
            // The "0#" format pads to two digits, so hour 7 becomes "07".
            string horas = currentTime.TimeOfDay.Hours.ToString("0#");
            string minutos = currentTime.TimeOfDay.Minutes.ToString("0#");
            string segundos = currentTime.TimeOfDay.Seconds.ToString("0#");
            tiempo = horas + ":" + minutos + ":" + segundos;
            if (mit.Fecha != null)
            {
                // The value round-trips through ToShortDateString and DateTime.Parse, and both use
                // the current culture.
                fechaSolamente = DateTime.Parse(Tools.ConvertirFechaSinHora(mit.Fecha).ToShortDateString() + " " + tiempo);

            }
            mit.Fecha = fechaSolamente;
            foreach (var movDet in mit.MovimientosDetalle)
            {
                movDet.Fecha = fechaSolamente;
            }

            return mit;
        }


     /// <summary>
     /// Builds a card movement from a sale, one detail per sale line whose article earns points
     /// (benefit type 1). The card type chooses the rule. Opcion1 uses the type's rate and
     /// percentage. Opcion2 uses the article's special list or, failing that, its category. Any
     /// other card type throws. A cancellation gives the same points negated. The total is added to
     /// the card balance and written onto the sale. Both records are saved only when the total is
     /// not zero.
     /// </summary>
     public Venta GuardarMovimientoTarjetadePuntos(Venta _venta, TarjetaDePuntos _tarjeta,bool esCancelacion)
     {
         IApplicationContext contexto = ContextRegistry.GetContext();
         IServiciosTarjetaDePuntos servTP = (IServiciosTarjetaDePuntos)contexto.GetObject("ServiciosTarjetaDePuntos");
         IServiciosBaseDatos ServiciosBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
         int puntosAcumulados = 0;
         try
         {
             TarjetaDePuntos t = _tarjeta;
             MovimientoTarjeta mt = new MovimientoTarjeta();
             mt.Empresa = _venta.Empresa;
             mt.Sucursal = _venta.Sucursal;
             mt.Tarjeta = t;
             mt.UsuarioProceso = _venta.UsuarioElabora;
             // The movement date falls back to the current time when the sale has no FechaEmision.
             mt.Fecha = _venta.FechaEmision.HasValue ? _venta.FechaEmision.Value : DateTime.Now;
             mt.CargoAbono = true; 
             // The folio comes from the highest folio stored for the sale's company and branch,
             // read on the current transaction.
             mt.Folio = ObtenerSiguienteFolioMovimientoTarjetasSL(_venta.Empresa.Id, _venta.Sucursal.Id);
             mt.IdVenta = _venta.Id;
             // This line reads FechaEmision.Value directly, so a sale without FechaEmision ends in
             // the catch below despite the fallback above.
             mt.Observaciones = "Movimiento automático Comprobante Serie:" + _venta.Serie + " Folio : " + _venta.Folio.ToString() + " " + _venta.FechaEmision.Value.ToString("dd/MM/yyyy");
                mt.MovimientosDetalle = new List<MovimientosTarjetaDetalle>();
             
          
             foreach (VentaDetalle d in _venta.Detalle)
             {
                 // Run on the connection string instead of the current transaction, and with
                 // nolock, for each sale line.
                 string query = string.Format("select count(id) from tblProductoAcumulaPuntos with(nolock) where idArticulo = {0} and idEmpresa = {1} and idSucursal = {2} and idTipoBeneficioPuntos = 1", d.Articulo.Id, _venta.Empresa.Id, _venta.Sucursal.Id);
                 bool articuloAcumulaPuntos = (int)ServiciosBD.ExecuteScalar(sm.cadenaConexion, query) > 0 ? true : false;
                 if (articuloAcumulaPuntos == true)
                 {
                     ProductoAcumulaPuntos productoaP = new ProductoAcumulaPuntos();
                     MovimientosTarjetaDetalle dettp = new MovimientosTarjetaDetalle();
                     dettp.Articulo = d.Articulo;
                     // Each qualifying sale line counts as quantity 1; the points depend on the
                     // line's Subtotal, not its quantity.
                     dettp.Cantidad = 1;
                     dettp.CantidadCargo = 1;
                     dettp.CantidadAbono = 0;
                     dettp.Fecha = mt.Fecha;
                     dettp.MovimientoTarjeta = mt;
                     int puntosxmoneda = 0;
                     if (_tarjeta.TipoTarjeta.Opcion1)
                     {
                         // The "############0" format rounds the rate to whole-number text before
                         // parsing: a rate of 2.6 gives 3. A result of 0 is raised to 1 so the
                         // multiplication below still produces points.
                         puntosxmoneda = int.Parse(t.TipoTarjeta.PuntosPorUnidaddeMoneda.ToString("############0"));
                         if (puntosxmoneda == 0)
                         {
                             puntosxmoneda = 1;
                         }
                         if (esCancelacion)
                         {
                             if (t.TipoTarjeta.PorcentajeSobreCompra > 0)
                             {
                                 // Opcion1 adds both terms, the percentage term and the rate term,
                                 // each multiplied by puntosxmoneda. For the rate term, Subtotal
                                 // 250 with rate 2 gives 2 × 500 = 1000 points, or -1000 on
                                 // cancellation.
                                 dettp.PuntosUnitario += (puntosxmoneda * -1) * int.Parse((d.Subtotal * (t.TipoTarjeta.PorcentajeSobreCompra / 100)).ToString("############0"));
                             }
                             if (t.TipoTarjeta.PuntosPorUnidaddeMoneda > 0)
                             {
                                 dettp.PuntosUnitario += (puntosxmoneda * -1) * int.Parse((d.Subtotal * (t.TipoTarjeta.PuntosPorUnidaddeMoneda)).ToString("############0"));
                             }
                         }
                         else
                         {
                             if (t.TipoTarjeta.PorcentajeSobreCompra > 0)
                             {
                                 dettp.PuntosUnitario += puntosxmoneda * int.Parse((d.Subtotal * (t.TipoTarjeta.PorcentajeSobreCompra / 100)).ToString("############0"));
                             }
                             if (t.TipoTarjeta.PuntosPorUnidaddeMoneda > 0)
                             {
                                 dettp.PuntosUnitario += puntosxmoneda * int.Parse((d.Subtotal * (t.TipoTarjeta.PuntosPorUnidaddeMoneda)).ToString("############0"));
                             }
                         }

                     }
                         else if (_tarjeta.TipoTarjeta.Opcion2)
                     {
                         // Opcion2 needs the article's special list and category ids; isnull turns
                         // a missing value into 0.
                         ListaEspecialTipoTarjeta ListaEspecial = null;
                         CategoriasTipoTarjeta CategoriaEspecial = null;
                         string sqlDatosArticulo = "select isnull(art.idListaEspecialPTP,0), isnull(art.idCategoria,0) " +
                             "from tblArticulos art WITH(NOLOCK) " +
                             "where art.id = " + d.Articulo.Id + "";
                         DataTable dtDatosArticulo = ServiciosBD.ObtenerDataTable(sm.cadenaConexion,sqlDatosArticulo);
                         bool articuloConPuntosR = false;
                         // The article row is expected to exist; an empty result throws here, and
                         // the outer catch turns that into a VelleLioException.
                         int idLista = int.Parse(dtDatosArticulo.Rows[0][0].ToString());
                         int idCategoria = int.Parse(dtDatosArticulo.Rows[0][1].ToString());
                         // A special list wins when the article has one and the card type has an
                         // entry for it. Its points are the list's rate times the rounded
                         // percentage of Subtotal, assigned rather than added.
                         if (_tarjeta.TipoTarjeta.ListaEspecialDetalle != null && idLista > 0)
                         {
                             ListaEspecial = _tarjeta.TipoTarjeta.ListaEspecialDetalle.Where(P => P.Especial.Id == idLista).FirstOrDefault();
                             if (ListaEspecial != null)
                             {
                                 articuloConPuntosR = true;
                                 puntosxmoneda = int.Parse(ListaEspecial.PuntosPorUnidaddeMoneda.ToString("############0"));
                                 if (puntosxmoneda == 0)
                                 {
                                     puntosxmoneda = 1;
                                 }

                                 if (esCancelacion)
                                 {
                                     dettp.PuntosUnitario = (puntosxmoneda * -1) * int.Parse((d.Subtotal * (ListaEspecial.PorcentajeSobreCompra / 100)).ToString("############0")); ;
                                 }
                                 else
                                 {
                                     dettp.PuntosUnitario = puntosxmoneda * int.Parse((d.Subtotal * (ListaEspecial.PorcentajeSobreCompra / 100)).ToString("############0")); ;
                                 }
                             }
                         }
                         // The category rule is tried only when no special list matched, with the
                         // same formula using the category's rate and percentage.
                         if (!articuloConPuntosR && _tarjeta.TipoTarjeta.CategoriasDetalle != null)
                         {
                             CategoriaEspecial = _tarjeta.TipoTarjeta.CategoriasDetalle.Where(P => P.Categoria.Id == idCategoria).FirstOrDefault();
                             if (CategoriaEspecial != null)
                             {
                                 puntosxmoneda = int.Parse(CategoriaEspecial.PuntosPorUnidaddeMoneda.ToString("############0"));
                                 if (puntosxmoneda == 0)
                                 {
                                     puntosxmoneda = 1;
                                 }
                                 if (esCancelacion)
                                 {
                                     dettp.PuntosUnitario = (puntosxmoneda * -1) * int.Parse((d.Subtotal * (CategoriaEspecial.PorcentajeSobreCompra / 100)).ToString("############0")); ;
                                 }
                                 else
                                 {
                                     dettp.PuntosUnitario = puntosxmoneda * int.Parse((d.Subtotal * (CategoriaEspecial.PorcentajeSobreCompra / 100)).ToString("############0")); ;
                                 }

                             }
                         }
                     }
                     else
                     {
                         // This exception is caught below and re-thrown as a VelleLioException
                         // with its message included.
                         throw new Exception("El Tipo de Tarjeta no está bien configurado, consulte con el administrador del sistema.");

                     }
                    
                     dettp.ReferenciaManual = _venta.Serie + _venta.Folio.ToString();                     
                     // With quantity fixed at 1, the line total equals the unit points.
                     dettp.TotalPuntos = dettp.PuntosUnitario;
                     puntosAcumulados += int.Parse(dettp.TotalPuntos.ToString());
                     mt.MovimientosDetalle.Add(dettp);
                 }

             }

             // Balance bookkeeping on the sale: Saldo 300 with 1050 accumulated gives
             // SaldoAnteriorPuntos 300, a card Saldo of 1350 and SaldoActualPuntos 1350; a
             // cancellation subtracts the same way.
             _venta.SaldoAnteriorPuntos = _tarjeta.Saldo;
             _tarjeta.Saldo = _tarjeta.Saldo + puntosAcumulados;
             _venta.PuntosAcumulados = puntosAcumulados;
             _venta.SaldoActualPuntos = _tarjeta.Saldo;
             // A zero total saves nothing and discards the movement. The sale still gets its
             // balance fields, and the in-memory card keeps its unchanged Saldo.
             if (puntosAcumulados != 0)
             {
                 // Save runs the session idEmpresa and key checks before the card's new balance is
                 // written.
                 Save(mt);
                 servTP.Update(_tarjeta);
             }
             else
             {
                 mt = null;
             }
         }
         catch (Exception ex)
         {
             // The logger is named after the current request URL, so this path needs
             // HttpContext.Current.
             log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
             // Any failure, including a bad card type, reaches the caller as a VelleLioException
             // that carries the original message.
             throw new VelleLioException("Error al grabar el Movimiento de Tarjetas, no se pudo realizar la operación.  Datos Técnicos:[" + ex.Message + "]");
         }
         return _venta;
     }

     /// <summary>
     /// Counts one point per sale line, whatever the article or card: four lines give 4 and no
     /// lines give 0. A null Detail throws inside the try and comes back as a VelleLioException.
     /// </summary>
     public int CalcularPuntosNoAcumulados(Venta _venta)
     {
         IApplicationContext contexto = ContextRegistry.GetContext();
         int puntosAcumulados = 0;
         try
         {


             foreach (VentaDetalle d in _venta.Detalle)
             {

                 ProductoAcumulaPuntos productoaP = new ProductoAcumulaPuntos();
                 MovimientosTarjetaDetalle dettp = new MovimientosTarjetaDetalle();
                 dettp.Articulo = d.Articulo;
                 dettp.Cantidad = 1;
                 dettp.CantidadCargo = 1;
                 dettp.CantidadAbono = 0;
                 dettp.Fecha = DateTime.Now;
                 dettp.MovimientoTarjeta = new MovimientoTarjeta();
                 dettp.PuntosUnitario = 1;
                 dettp.ReferenciaManual = _venta.Serie + _venta.Folio.ToString();
                 // Cantidad and PuntosUnitario are both 1, so each line adds exactly 1.
                 dettp.TotalPuntos = dettp.Cantidad * dettp.PuntosUnitario;
                 puntosAcumulados += int.Parse(dettp.TotalPuntos.ToString());
             }


         }
         catch (Exception ex)
         {
             log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
             throw new VelleLioException("Error al calcular Puntos no acumulados, no se pudo realizar la operación.  Datos Técnicos:[" + ex.Message + "]");
         }
         return puntosAcumulados;
     }


     /// <summary>
     /// Only sets FechaCancelado and updates through the DAO directly, without the idEmpresa check
     /// in Update. Details and the card balance are left untouched.
     /// </summary>
     public void CancelarMovimientoTarjetaSoloCanelar(MovimientoTarjeta mt, DateTime fechaCancelado)
     {
         IApplicationContext contexto = ContextRegistry.GetContext();
         IServiciosArticuloCosteo servicioCosteo = (IServiciosArticuloCosteo)contexto.GetObject("ServiciosArticuloCosteo");
         IServiciosUsuario servicioUsuario = (IServiciosUsuario)contexto.GetObject("ServiciosUsuario");
         IServiciosBaseDatos ServiciosBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
         // A time of exactly 00:00:00 is taken to mean a date with no time, and the current time
         // is added: that day at 00:00:00 with the clock at 09:15:30 becomes that day at 09:15:30.
         if (fechaCancelado.ToString("HH:mm:ss") == "00:00:00")
         {
             fechaCancelado = fechaCancelado.AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute).AddSeconds(DateTime.Now.Second);
         }
         mt.FechaCancelado = fechaCancelado;
         _DAO.Update(mt);
     } 
     #endregion



     /// <summary>
     /// Lists card movement details for one card code within a date range, ordered by company
     /// clave, branch clave, card code and date, each row mapped by column position. Style 112
     /// turns mtd.fecha into eight-digit year-month-day text, so pFechaInicial and pFechaFinal must
     /// use that form; the comparison is a string BETWEEN and includes both ends.
     /// </summary>
     public List<MovimientosTarjetaDetalleVerificador> ObtenerListaMovimientosdeTarjetaDetallePorParametros(string pFechaInicial, string pFechaFinal, string pEmpresa, 
            string pSucursal, string pCodigoTarjeta, string pArticulo)
        {

            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            // The query runs on the current transaction for the database named by sm.
            SqlTransaction tranSession = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dt ;
            var listaMovimientosTarjetaDetalleVerificador = new List<MovimientosTarjetaDetalleVerificador>();
            dt = ServiciosBD.ObtenerDataTable(tranSession, string.Format(" " +
                "select emp.clave, emp.nombre, suc.clave, suc.nombre,tdp.CodigoTarjeta, tdp.nombrePersona, tdp.telefono, tdp.saldo, ttp.clave, ttp.nombre, " +
                "art.clave, art.nombre, mtd.fecha ,mtd.cantidad,mtd.cantidadAbono, mtd.cantidadCargo, mtd.puntosUnitario, mtd.totalPuntos," +
                "mtd.referenciaManual, cli.clave, cli.nombre, mta.folio " +
                " from tblMovimientosTarjetaDetalle mtd inner join tblMovimientoTarjeta mta on mta.id = mtd.idMovimientosTarjeta inner join tblEmpresas emp on emp.id = mta.idEmpresa " +
                " inner join tblSucursales suc on suc.id = mta.idSucursal " +
                "inner join tblArticulos art on art.id = mtd.idArticulo " +
                "inner join tblTarjetasDePuntos tdp on tdp.id = mta.idTarjeta " +
                "inner join tblTipoTarjetaParaPuntos ttp on ttp.id = tdp.idTipoTarjeta " +
                " left join tblClientes cli on cli.id = tdp.idCliente " +
"where (convert(varchar, mtd.fecha,112)  between '{0}' and '{1}' ) and tdp.CodigoTarjeta = '{2}'" +
                "  order by emp.clave, suc.clave, tdp.CodigoTarjeta, mtd.fecha  " +
                "  ", EscaparCadenaSql(pFechaInicial), EscaparCadenaSql(pFechaFinal), EscaparCadenaSql(pCodigoTarjeta)));
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    MovimientosTarjetaDetalleVerificador mdverificador = new MovimientosTarjetaDetalleVerificador();

                    mdverificador.EmpresaClave = int.Parse(row[0].ToString());
                    mdverificador.EmpresaNombre = row[1].ToString();
                    mdverificador.SucursalClave = int.Parse(row[2].ToString());
                    mdverificador.SucursalNombre = row[3].ToString();
                    mdverificador.TarjetaCodigo = row[4].ToString();
                    mdverificador.TarjetaNombre = row[5].ToString();
                    mdverificador.TarjetaTelefono = row[6].ToString();
                    mdverificador.TarjetaSaldo = long.Parse( row[7].ToString());
                    mdverificador.TipoTarjetaClave = int.Parse(row[8].ToString());
                    mdverificador.TipoTarjetaNombre = row[9].ToString();
                    mdverificador.ArticuloClave = row[10].ToString();
                    mdverificador.ArticuloNombre = row[11].ToString();
                    mdverificador.Fecha = Convert.ToDateTime(row[12].ToString());
                    mdverificador.Cantidad = decimal.Parse(row[13].ToString());
                    mdverificador.CantidadAbono = decimal.Parse(row[14].ToString());
                    mdverificador.CantidadCargo = decimal.Parse(row[15].ToString());
                    mdverificador.PuntosUnitario = decimal.Parse(row[16].ToString());
                    mdverificador.TotalPuntos = decimal.Parse(row[17].ToString());
                    mdverificador.ReferenciaManual = row[18].ToString();
                    // The client comes from a left join; when it is NULL or empty, ClienteClave
                    // and ClienteNombre keep their defaults.
                    if (!(row[19] == System.DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(row[19].ToString()))
                        {
                            mdverificador.ClienteClave = long.Parse(row[19].ToString());
                            mdverificador.ClienteNombre = row[20].ToString();
                        }
                    }
                    mdverificador.Folio = long.Parse(row[21].ToString());
                    listaMovimientosTarjetaDetalleVerificador.Add(mdverificador); 
                }
                
            }

            // No matching rows return an empty list, never null.
            return listaMovimientosTarjetaDetalleVerificador;

        }

     /// <summary>
     /// Doubles each single quote so the value stays inside a quoted SQL literal: O'Neil becomes
     /// O''Neil. null stays null, and string.Format writes it as an empty string.
     /// </summary>
     private static string EscaparCadenaSql(string valor)
     {
         return valor == null ? null : valor.Replace("'", "''");
     }
    }
}
