/*
 * Service for vehicle loads (CargaVehiculo), each holding deliveries (CargaEntrega), which in turn
 * hold article lines (CargaEntregaDetalle). The read and delete paths bypass the DAO: they get
 * ServiciosBaseDatos from the Spring context and run SQL inside the transaction currently open for
 * the session's database, building the three-level object tree from positional columns. The report
 * method flattens one load into sorted report rows and leaves them in the HTTP session for a later
 * print step. Save and update check company access from the session, link children to parents and
 * number the lines before handing the whole graph to the DAO. Each public CRUD method delegates to
 * its SL counterpart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCargaVehiculo :
         ServiciosBarraBotones<CargaVehiculo, long>, IServiciosCargaVehiculo
    {
        /// <summary>
        /// Same DAO instance that the constructor passes to the ServiciosBarraBotones base.
        /// </summary>
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.ICargaVehiculoDAO _DAO;
        /// <summary>
        /// Read for idUsuario, which is stamped on audit fields, and for currentDataBase, which
        /// selects the transaction used by the SQL methods.
        /// </summary>
        SessionManager sm = new SessionManager();        
        public ServiciosCargaVehiculo(SuperADMINISTRADOR.Core.DataInterfaces.ICargaVehiculoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Deletes every tblCargaVehiculo row for the given company, branch and type whose estado
        /// is 1. The integers are formatted straight into the statement, and it runs in the session
        /// database's current transaction, so it commits or rolls back with that transaction.
        /// </summary>
        public void EliminarPrecargasVehiculo(int idEmpresa,int idSucursal,int tipo)
        {
            // The database service is looked up by name in the Spring context on each call rather
            // than being injected.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos bdService = (IServiciosBaseDatos)((IObjectFactory)ctx).GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            bdService.ExecuteNonQuery(String.Format(" delete tblCargaVehiculo  where idempresa = {0} and idSucursal = {1} and tipo = {2} and estado = 1 ", idEmpresa, idSucursal, tipo), tx);           
        }


        /// <summary>
        /// Returns an empty list when no load matches. The method runs one query for the loads,
        /// then one per load for its deliveries, then one per delivery for its lines. For example,
        /// 2 loads with 3 deliveries each cost 1 + 2 + 6 = 9 queries.
        /// </summary>
        public List<CargaVehiculo> ObtenerCargasVehiculo(int idEmpresa, int idSucursal, int tipo)
        {
            List<CargaVehiculo> listaCargas = new List<CargaVehiculo>();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos bdService = (IServiciosBaseDatos)((IObjectFactory)ctx).GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Columns are read by position below: 0 load id, 1–3 company, 4–6 branch, 7 fecha, 8
            // estado, 9–11 vehicle, 12–14 driver, 15–17 helper, 18 odometer, 19 tipo. The inner
            // joins drop loads whose company or branch row is missing. The left joins keep loads
            // that have no vehicle, driver or helper. with(nolock) reads without taking shared
            // locks.
            String SQL = String.Format(
                                      @"select cv.id,e.id,e.clave,e.nombre,
                                      s.id,s.clave,s.nombre,
                                      cv.fecha,cv.estado,
                                      v.id,v.clave,v.nombre, 
                                      chof.id,chof.clave,chof.nombre, 
                                      ayud.id,ayud.clave,ayud.nombre,
                                      cv.odometro,cv.tipo

                                      from tblCargaVehiculo as cv with(nolock)
                                      inner join tblEmpresas as e with(nolock) on e.id = cv.idEmpresa 
                                      inner join tblSucursales as s with(nolock) on s.id = cv.idSucursal 
                                      left join tblVehiculos as v with(nolock) on v.id = cv.idVehiculo
                                      left join tblChoferes as chof with(nolock) on chof.id = cv.idChofer
                                      left join tblChoferes as ayud with(nolock) on ayud.id = cv.idAyudante

                                      where 1=1 and cv.idempresa = {0} and cv.idSucursal = {1}
                                      and tipo = {2} and estado = 1 order by fecha", idEmpresa, idSucursal, tipo);
            DataTable dt = bdService.ObtenerDataTable(tx, SQL);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow rowCarga in dt.Rows)
                {
                    CargaVehiculo cargaVehiculo = new CargaVehiculo();
                    // Company and branch are parsed without DBNull checks because the inner joins
                    // guarantee a row, but their Clave columns must hold integers or int.Parse
                    // throws.
                    cargaVehiculo.Id = long.Parse(rowCarga[0].ToString());
                    cargaVehiculo.Empresa = new EmpresaDTO { Id = int.Parse(rowCarga[1].ToString()), Clave = int.Parse(rowCarga[2].ToString()), Nombre = rowCarga[3].ToString() };
                    cargaVehiculo.Sucursal = new SucursalDTO { Id = int.Parse(rowCarga[4].ToString()), Clave = int.Parse(rowCarga[5].ToString()), Nombre = rowCarga[6].ToString() };
                    cargaVehiculo.Fecha = DateTime.Parse(rowCarga[7].ToString());
                    // Column 8 is not read. The query already limits results to estado = 1, and
                    // each returned load is given the Cargando state.
                    cargaVehiculo.Estado = CargaVehiculoEstados.Cargando;
                    // Only the joined id is checked for DBNull. Once a vehicle row exists, its
                    // clave must parse as an integer.
                    if(rowCarga[9] != System.DBNull.Value)
                    {
                        cargaVehiculo.Vehiculo = new Vehiculo { Id = int.Parse(rowCarga[9].ToString()), Clave = int.Parse(rowCarga[10].ToString()), Nombre = rowCarga[11].ToString() };
                    }
                    if (rowCarga[12] != System.DBNull.Value)
                    {
                        cargaVehiculo.Chofer = new Chofer { Id = int.Parse(rowCarga[12].ToString()), Clave = int.Parse(rowCarga[13].ToString()), Nombre = rowCarga[14].ToString() };
                    }
                    if (rowCarga[15] != System.DBNull.Value)
                    {
                        cargaVehiculo.Ayudante = new Chofer { Id = int.Parse(rowCarga[15].ToString()), Clave = int.Parse(rowCarga[16].ToString()), Nombre = rowCarga[17].ToString() };
                    }
                    // DBNull.ToString() yields an empty string, so a null odometer becomes ""
                    // rather than null.
                    cargaVehiculo.Odometro = rowCarga[18].ToString();
                    // Taken from the parameter, not column 19. The query filter makes the two
                    // equal.
                    cargaVehiculo.Tipo = tipo;
                    // Positions: 0 id, 1 comprobanteId, 2 fechaHora, 3–5 client, 6 serieFolio, 7
                    // volumen, 8 region, 9 direccion, 10 cargaTotal, 11–13 change audit, 14 load
                    // id, 15 salida, 16 remision, 17 observaciones.
                    SQL = String.Format(@"select id,comprobanteId,fechaHora,clienteId,clienteClave,clienteNombre,
                                   serieFolio,volumen,region,direccion,cargaTotal,
                                   idUsuarioAlta,idUsuarioCambio,fechaHoraCambio,idCargaVehiculo,idSalida,
                                   remisionId,observaciones 
                                   from tblCargaEntrega as ce with(nolock) where ce.idCargaVehiculo = {0}",cargaVehiculo.Id);
                     DataTable dtCargaEntrega = bdService.ObtenerDataTable(tx, SQL);
                     // When a load has no deliveries, Detalle is left as the CargaVehiculo
                     // constructor set it.
                     if (dtCargaEntrega.Rows.Count > 0)
                     {
                        cargaVehiculo.Detalle = new List<CargaEntrega>();
                        foreach (DataRow rowCargaEntrega in dtCargaEntrega.Rows)
                        {
                            CargaEntrega cargaEntrega = new CargaEntrega();
                            cargaEntrega.Id = long.Parse(rowCargaEntrega[0].ToString());
                            // Nullable columns are guarded one by one. Text columns such as 5, 6,
                            // 8, 9 and 17 are read unguarded and become "" when null.
                            if (rowCargaEntrega[1] != System.DBNull.Value) cargaEntrega.ComprobanteId  = long.Parse(rowCargaEntrega[1].ToString());
                            if (rowCargaEntrega[2] != System.DBNull.Value) cargaEntrega.FechaHora = DateTime.Parse(rowCargaEntrega[2].ToString());
                            if (rowCargaEntrega[3] != System.DBNull.Value) cargaEntrega.ClienteId = int.Parse(rowCargaEntrega[3].ToString());
                            if (rowCargaEntrega[4] != System.DBNull.Value) cargaEntrega.ClienteClave = int.Parse(rowCargaEntrega[4].ToString());
                            cargaEntrega.ClienteNombre = rowCargaEntrega[5].ToString();
                            cargaEntrega.SerieFolio   = rowCargaEntrega[6].ToString();
                            if (rowCargaEntrega[7] != System.DBNull.Value) cargaEntrega.Volumen = decimal.Parse(rowCargaEntrega[7].ToString());
                            cargaEntrega.Region = rowCargaEntrega[8].ToString();
                            cargaEntrega.Direccion = rowCargaEntrega[9].ToString();
                            // A boolean column value prints as "True" or "False", which is the
                            // form bool.Parse accepts.
                            if (rowCargaEntrega[10] != System.DBNull.Value) cargaEntrega.CargaTotal = bool.Parse(rowCargaEntrega[10].ToString());
                            if (rowCargaEntrega[11] != System.DBNull.Value) cargaEntrega.UsuarioAlta = new UsuarioDTO { Id = int.Parse(rowCargaEntrega[11].ToString())};
                            if (rowCargaEntrega[12] != System.DBNull.Value) cargaEntrega.UsuarioCambio = new UsuarioDTO { Id = int.Parse(rowCargaEntrega[12].ToString()) };
                            if (rowCargaEntrega[13] != System.DBNull.Value) cargaEntrega.FechaHoraCambio = DateTime.Parse(rowCargaEntrega[13].ToString());
                            if (rowCargaEntrega[14] != System.DBNull.Value)
                            {
                                // Both the stub reference and the plain id are set from column 14.
                                cargaEntrega.CargaVehiculo = new CargaVehiculo { Id = long.Parse(rowCargaEntrega[14].ToString()) };
                                cargaEntrega.CargaVehiculoId = long.Parse(rowCargaEntrega[14].ToString());
                            }
                            // The SalidaVehiculo stub carries only the id, and no other salida
                            // data is loaded here.
                            if (rowCargaEntrega[15] != System.DBNull.Value) cargaEntrega.Salida = new SalidaVehiculo { Id = long.Parse(rowCargaEntrega[15].ToString()) };
                            if (rowCargaEntrega[16] != System.DBNull.Value) cargaEntrega.RemisionId = long.Parse(rowCargaEntrega[16].ToString());
                            cargaEntrega.Observaciones = rowCargaEntrega[17].ToString();
                          

                            // Positions: 0–6 line fields, 7–11 base unit, 12–14 article, then four
                            // five-column unit blocks, 35–38 conversion values and 39
                            // conversionOpcion. Conversion unit k starts at column 15 + 5(k−1), so
                            // unit 3 occupies 25–29.
                            SQL = String.Format(@"select ced.id,ced.comprobanteDetalleId,ced.orden,ced.idCargaEntrega,ced.idArticulo, ced.cantidad,
                                       ced.cantidadOriginal,
                                       um.id,um.clave,um.abreviacion,um.nombre,um.unidades,
                                       a.id,a.clave,a.nombre, 
 
                                       umc1.id,umc1.clave,umc1.abreviacion,umc1.nombre,umc1.unidades,
                                       umc2.id,umc2.clave,umc2.abreviacion,umc2.nombre,umc2.unidades,
                                       umc3.id,umc3.clave,umc3.abreviacion,umc3.nombre,umc3.unidades,
                                       umc4.id,umc4.clave,umc4.abreviacion,umc4.nombre,umc4.unidades,
                                       conversionValor1,conversionValor2,conversionValor3,conversionValor4,
                                       conversionOpcion
                                       from tblCargaEntregaDetalle as ced with(nolock)
                                       left join tblArticulos as a with(nolock) on a.id  = ced.idArticulo
                                       left join tblUnidadesMedida as um with(nolock) on um.id = ced.idUnidadMedida 
                                       left join tblUnidadesMedida as umc1 with(nolock) on umc1.id = ced.idConversionUnidad1
                                       left join tblUnidadesMedida as umc2 with(nolock) on umc2.id = ced.idConversionUnidad2
                                       left join tblUnidadesMedida as umc3 with(nolock) on umc3.id = ced.idConversionUnidad3
                                       left join tblUnidadesMedida as umc4 with(nolock) on umc4.id = ced.idConversionUnidad4
                                       where idCargaEntrega= {0}",cargaEntrega.Id);

                            DataTable dtCargaEntregaDetalle = bdService.ObtenerDataTable(tx, SQL);
                            if (dtCargaEntrega.Rows.Count > 0)
                            {
                                cargaEntrega.Detalle = new List<CargaEntregaDetalle>();
                                // Each line row becomes one CargaEntregaDetalle appended to the
                                // delivery currently being built.
                                foreach (DataRow rowCargaEntregaDetalle in dtCargaEntregaDetalle.Rows)
                                {
                                    CargaEntregaDetalle cargaEntregaDetalle = new CargaEntregaDetalle();
                                    cargaEntregaDetalle.Id = long.Parse(rowCargaEntregaDetalle[0].ToString());
                                    // Columns 1, 2, 5 and 6 are parsed without DBNull checks, so
                                    // these columns must be non-null.
                                    cargaEntregaDetalle.ComprobanteDetalleId = long.Parse(rowCargaEntregaDetalle[1].ToString());
                                    cargaEntregaDetalle.Orden = int.Parse(rowCargaEntregaDetalle[2].ToString());
                                        // The parent is a new stub holding only the id, not the
                                        // cargaEntrega instance being filled.
                                        cargaEntregaDetalle.CargaEntrega = new CargaEntrega { Id = int.Parse(rowCargaEntregaDetalle[3].ToString()) };                                    
                                         
                                    // Guarded on a.id because the article comes from a left join.
                                    // Unlike the other entities, the article Clave is kept as a
                                    // string.
                                    if (rowCargaEntregaDetalle[12] != System.DBNull.Value)  cargaEntregaDetalle.Articulo = new ArticuloDTO { Id = long.Parse(rowCargaEntregaDetalle[12].ToString()),Clave= rowCargaEntregaDetalle[13].ToString(),Nombre= rowCargaEntregaDetalle[14].ToString() };
                                    cargaEntregaDetalle.Cantidad = decimal.Parse(rowCargaEntregaDetalle[5].ToString());
                                    cargaEntregaDetalle.CantidadOriginal = decimal.Parse(rowCargaEntregaDetalle[6].ToString());
                                    if (rowCargaEntregaDetalle[7] != System.DBNull.Value)  cargaEntregaDetalle.UnidadMedida = new UnidadMedida { Id = int.Parse(rowCargaEntregaDetalle[7].ToString()), Clave = int.Parse(rowCargaEntregaDetalle[8].ToString()), Abreviacion = rowCargaEntregaDetalle[9].ToString(), Nombre = rowCargaEntregaDetalle[10].ToString(), Unidades = int.Parse(rowCargaEntregaDetalle[11].ToString()) };


                                    // Each conversion unit is loaded only when its joined id is
                                    // present. When it is present, clave and unidades must parse
                                    // as integers.
                                    if (rowCargaEntregaDetalle[15] != System.DBNull.Value)
                                        cargaEntregaDetalle.ConversionUnidad1 = new UnidadMedida { Id = int.Parse(rowCargaEntregaDetalle[15].ToString()), Clave = int.Parse(rowCargaEntregaDetalle[16].ToString()), Abreviacion = rowCargaEntregaDetalle[17].ToString(), Nombre = rowCargaEntregaDetalle[18].ToString(), Unidades = int.Parse(rowCargaEntregaDetalle[19].ToString()) };
                                    if (rowCargaEntregaDetalle[20] != System.DBNull.Value)
                                        cargaEntregaDetalle.ConversionUnidad2 = new UnidadMedida { Id = int.Parse(rowCargaEntregaDetalle[20].ToString()), Clave = int.Parse(rowCargaEntregaDetalle[21].ToString()), Abreviacion = rowCargaEntregaDetalle[22].ToString(), Nombre = rowCargaEntregaDetalle[23].ToString(), Unidades = int.Parse(rowCargaEntregaDetalle[24].ToString()) };
                                    if (rowCargaEntregaDetalle[25] != System.DBNull.Value)
                                        cargaEntregaDetalle.ConversionUnidad3 = new UnidadMedida { Id = int.Parse(rowCargaEntregaDetalle[25].ToString()), Clave = int.Parse(rowCargaEntregaDetalle[26].ToString()), Abreviacion = rowCargaEntregaDetalle[27].ToString(), Nombre = rowCargaEntregaDetalle[28].ToString(), Unidades = int.Parse(rowCargaEntregaDetalle[29].ToString()) };
                                    if (rowCargaEntregaDetalle[30] != System.DBNull.Value)
                                        cargaEntregaDetalle.ConversionUnidad4 = new UnidadMedida { Id = int.Parse(rowCargaEntregaDetalle[30].ToString()), Clave = int.Parse(rowCargaEntregaDetalle[31].ToString()), Abreviacion = rowCargaEntregaDetalle[32].ToString(), Nombre = rowCargaEntregaDetalle[33].ToString(), Unidades = int.Parse(rowCargaEntregaDetalle[34].ToString()) };
                                    // Conversion values are set only when non-null, so otherwise
                                    // the properties keep their defaults.
                                    if (rowCargaEntregaDetalle[35] != System.DBNull.Value) cargaEntregaDetalle.ConversionValor1 = decimal.Parse(rowCargaEntregaDetalle[35].ToString());
                                    if (rowCargaEntregaDetalle[36] != System.DBNull.Value) cargaEntregaDetalle.ConversionValor2 = decimal.Parse(rowCargaEntregaDetalle[36].ToString());
                                    if (rowCargaEntregaDetalle[37] != System.DBNull.Value) cargaEntregaDetalle.ConversionValor3 = decimal.Parse(rowCargaEntregaDetalle[37].ToString());
                                    if (rowCargaEntregaDetalle[38] != System.DBNull.Value) cargaEntregaDetalle.ConversionValor4 = decimal.Parse(rowCargaEntregaDetalle[38].ToString());
                                    if (rowCargaEntregaDetalle[39] != System.DBNull.Value) cargaEntregaDetalle.ConversionOpcion = bool.Parse(rowCargaEntregaDetalle[39].ToString());
                                    cargaEntrega.Detalle.Add(cargaEntregaDetalle);
                                }
                            }
                            // The delivery is added to the load only after all of its lines are
                            // attached.
                            cargaVehiculo.Detalle.Add(cargaEntrega);
                        }
                     }
                    listaCargas.Add(cargaVehiculo);
                }
            }
           
            return listaCargas;
        }


        /// <summary>
        /// Produces one report row per line of each delivery. For example, deliveries with 3 and 1
        /// lines give 4 rows. The entity's Detalle lists, Vehiculo, and each line's Articulo and
        /// UnidadMedida are dereferenced without checks. Nothing is returned: the parameters are
        /// left in the session under "ImpresionParametros".
        /// </summary>
        public void ObtenerReporteCargarVehiculo(CargaVehiculo entity,int tipo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // Fetched from Spring by name on each call. It supplies the print configuration and
            // the physical folder for the logo.
            IServiciosConfiguracionCargaEntrega servicioOrdenCompra = (IServiciosConfiguracionCargaEntrega)((IObjectFactory)ctx).GetObject("ServiciosConfiguracionCargaEntrega");

            ParametrosReporteDTO parametrosDTO = new ParametrosReporteDTO();
            List<CargaVehiculoReporte> ListaReporteDTO = new List<CargaVehiculoReporte>();
           
            // The configuration for company, branch and type must be non-null. The logo path is
            // the physical path with configuration.Logotipo appended directly, with no separator
            // added.
            var configuracion = servicioOrdenCompra.ObtenerConfiguracion(entity.Empresa.Id, entity.Sucursal.Id,tipo);
            string logotipoRuta = servicioOrdenCompra.ObtenerRutaFisica(entity.Empresa.Id, entity.Sucursal.Id) + configuracion.Logotipo;

            // The report is identified by Entidad. The other parameters are fixed values or empty
            // strings.
            parametrosDTO.Titulo = "";
            parametrosDTO.TipoReporte = "true";
            parametrosDTO.Entidad = "rptOrdenCarga";
            parametrosDTO.Hql = "";
            parametrosDTO.OcultarEncabezados = false;
            parametrosDTO.IsTotalesDetalles = "1";
            parametrosDTO.NombrePantalla = "";
            parametrosDTO.NumeroCeros = "";
            parametrosDTO.Seleccion = "";
            parametrosDTO.Rango = "";

            foreach (CargaEntrega entrega in entity.Detalle)
            {
                foreach (CargaEntregaDetalle articulo in entrega.Detalle)
                {
                    CargaVehiculoReporte reporteDTO = new CargaVehiculoReporte();

                    reporteDTO.Id = entity.Id;
                    reporteDTO.Fecha = entity.Fecha;
                    reporteDTO.EmpresaId = entity.Empresa.Id;
                    reporteDTO.EmpresaClave = entity.Empresa.Clave;
                    reporteDTO.EmpresaNombre = entity.Empresa.Nombre;
                    reporteDTO.SucursalId = entity.Sucursal.Id;
                    reporteDTO.SucursalClave = entity.Sucursal.Clave;
                    reporteDTO.SucursalNombre = entity.Sucursal.Nombre;
                    reporteDTO.VehiculoId = entity.Vehiculo.Id;
                    reporteDTO.VehiculoClave = entity.Vehiculo.Clave;
                    reporteDTO.VehiculoNombre = entity.Vehiculo.Nombre;
                    reporteDTO.ComprobanteId = entrega.ComprobanteId;
                    reporteDTO.FechaHora = entrega.FechaHora;
                    reporteDTO.ClienteId = entrega.ClienteId;
                    reporteDTO.ClienteClave = entrega.ClienteClave;
                    reporteDTO.ClienteNombre = entrega.ClienteNombre;
                    reporteDTO.ClienteDireccion = entrega.Direccion;
                    reporteDTO.SerieFolio = entrega.SerieFolio;
                    reporteDTO.Volumen = entrega.Volumen;
                    // Empty text when the configuration has no unit of measure.
                    reporteDTO.UnidadMedidaTotal = configuracion.UnidadMedida == null ? "" : configuracion.UnidadMedida.Nombre;
                    reporteDTO.Direccion = entrega.Direccion;
                    reporteDTO.ArticuloId = articulo.Articulo.Id;
                    reporteDTO.ArticuloClave = articulo.Articulo.Clave;
                    // Stays "" when the requisition list is null or empty. Otherwise a header is
                    // added, plus one "\n\t" per requisition, and the detail text only for
                    // requisitions that have a branch. For example, branch "Norte", serie "a",
                    // folio 15 and quantity 3 append "\n\t\tNorte: A15 Cant: 3".
                    string strRequis = "";
                    if (articulo.DetalleRequisiciones != null)
                    {
                        strRequis = "\n\tRequisiciones: ";
                        if (articulo.DetalleRequisiciones.Count == 0)
                        {
                            strRequis = "";
                        }
                        int i = 0;
                        for (i = 0; articulo.DetalleRequisiciones.Count > i; i++)
                        {
                            strRequis += "\n\t";
                            if (articulo.DetalleRequisiciones[i].SucursalRequisicion != null)
                            {
                                strRequis += "\t" + articulo.DetalleRequisiciones[i].SucursalRequisicion.Nombre + ": " + articulo.DetalleRequisiciones[i].SerieRequisicion.ToUpper() + articulo.DetalleRequisiciones[i].FolioRequisicion + " Cant: " + articulo.DetalleRequisiciones[i].CantidadRequisicion;
                            }

                        }
                    }
                    reporteDTO.ArticuloNombre = articulo.Articulo.Nombre + strRequis;
                    reporteDTO.Cantidad = articulo.Cantidad;
                    reporteDTO.UnidadMedidaId = articulo.UnidadMedida.Id;
                    reporteDTO.UnidadMedidaClave = articulo.UnidadMedida.Clave;
                    reporteDTO.UnidadMedidaNombre = articulo.UnidadMedida.Nombre;
                    reporteDTO.UnidadMedidaAbreviacion = String.IsNullOrEmpty(articulo.UnidadMedida.Abreviacion) ? "" : articulo.UnidadMedida.Abreviacion;
                    reporteDTO.LogotipoRuta = logotipoRuta;
                    // Driver and helper are optional, so their report fields stay unset when
                    // absent.
                    if (entity.Chofer != null)
                    {
                        reporteDTO.ChoferClave = entity.Chofer.Clave;
                        reporteDTO.ChoferNombre = entity.Chofer.Nombre;
                    }
                    if (entity.Ayudante != null)
                    {
                        reporteDTO.AyudanteClave = entity.Ayudante.Clave;
                        reporteDTO.AyudanteNombre = entity.Ayudante.Nombre;
                    }
                    // The odometer is parsed only when non-empty, and non-numeric text makes
                    // int.Parse throw.
                    if (!String.IsNullOrEmpty(entity.Odometro))
                    {
                        reporteDTO.Odometro = int.Parse(entity.Odometro);
                    }
                    ListaReporteDTO.Add(reporteDTO);
                }
             }
            // Sorted by company, branch, client, then delivery time. LINQ OrderBy is stable, so
            // lines with equal keys keep their insertion order.
            ListaReporteDTO = ListaReporteDTO.OrderBy(f=> f.EmpresaId).ThenBy(f => f.SucursalId).ThenBy(f => f.ClienteId).ThenBy(f=> f.FechaHora).ToList();
            parametrosDTO.ListObject = ListaReporteDTO;
            // The report data crosses to the print step through the session, so a later call
            // overwrites it.
            HttpContext.Current.Session["ImpresionParametros"] = parametrosDTO;
        }

        public void CancelarDocumentoCargaVehiculo(long idCargaVehiculo, long idComprobante)
        { 

        }
         #region spring

            /// <summary>
            /// Delegates to SaveSL, so the access check and line numbering also apply here.
            /// </summary>
            public CargaVehiculo Save(CargaVehiculo entity)
            {
                return SaveSL(entity);
            }

            /// <summary>
            /// Denies the save with ERROR0001 when ValidarAcceso rejects the session's idEmpresa.
            /// That session value must exist, or ToString throws first. Fecha is set to the current
            /// date and time, overwriting any value the caller gave.
            /// </summary>
            public CargaVehiculo SaveSL(CargaVehiculo entity)
            {
               

                #region validaciones
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)((IObjectFactory)ctx).GetObject("ServiciosEmpresa");
                bool acceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
                if (!acceso)
                {
                    throw new VelleLioException(Mensajes.ERROR0001);
                }
                #endregion validaciones

                entity.Fecha = DateTime.Now;
                foreach (CargaEntrega cargaEntrega in entity.Detalle)
                {
                    cargaEntrega.CargaVehiculo = entity;
                    // The creator is stamped on every delivery, using the session user id.
                    cargaEntrega.UsuarioAlta = new UsuarioDTO { Id = Convert.ToInt32(sm.idUsuario) };
                    // Numbering restarts at 1 for each delivery.
                    int orden = 1;
                    // Zero and negative quantities are removed before numbering, so the order has
                    // no gaps. For example, quantities 5, 0 and 2 keep two lines, numbered 1 and
                    // 2.
                    cargaEntrega.Detalle = cargaEntrega.Detalle.Where(f => f.Cantidad > 0).ToList();
                    foreach (CargaEntregaDetalle cargaEntregaDetalle in cargaEntrega.Detalle)
                    {
                        cargaEntregaDetalle.CargaEntrega = cargaEntrega;
                        cargaEntregaDetalle.Orden = orden;
                        orden++;
                    }
                }
                // The whole graph, with its parent links set above, is passed to the DAO in a
                // single call.
                CargaVehiculo entityGuardada = _DAO.Save(entity);
                return entityGuardada;

            }
            /// <summary>
            /// FindById and FindAll only delegate to the DAO through their SL variants.
            /// </summary>
            public CargaVehiculo FindById(long id)
            {
                return FindByIdSL(id);
            }
            public CargaVehiculo FindByIdSL(long id)
            {
                return _DAO.FindById(id);
            }
            public IList<CargaVehiculo> FindAll()
            {
                return FindAllSL();
            }
            public IList<CargaVehiculo> FindAllSL()
            {
                return _DAO.FindAll();
            }

            public CargaVehiculo Update(CargaVehiculo entity)
            {
                return UpdateSL(entity);
            }
            /// <summary>
            /// Performs the same access check as SaveSL. Unlike SaveSL, it keeps zero-quantity
            /// lines and leaves Fecha unchanged. It stamps the change time and user on every
            /// delivery and renumbers each delivery's lines from 1.
            /// </summary>
            public CargaVehiculo UpdateSL(CargaVehiculo entity)
            {
                #region validaciones
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)((IObjectFactory)ctx).GetObject("ServiciosEmpresa");
                bool acceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
                if (!acceso)
                {
                    throw new VelleLioException(Mensajes.ERROR0001);
                }
                #endregion validaciones
               
                foreach (CargaEntrega cargaEntrega in entity.Detalle)
                {
                    cargaEntrega.CargaVehiculo = entity;
                    cargaEntrega.FechaHoraCambio = DateTime.Now;
                    cargaEntrega.UsuarioCambio = new UsuarioDTO { Id = Convert.ToInt32(sm.idUsuario) };

                    int orden = 1;
                    foreach (CargaEntregaDetalle cargaEntregaDetalle in cargaEntrega.Detalle)
                    {
                        cargaEntregaDetalle.CargaEntrega = cargaEntrega;
                        cargaEntregaDetalle.Orden = orden;
                        orden++;
                    }
                }
                return _DAO.Update(entity);
            }

            public void Delete(CargaVehiculo entity)
            {
                DeleteSL(entity);
            }

            /// <summary>
            /// Delete goes through the DAO's MakeTransient with no access check.
            /// </summary>
            public void DeleteSL(CargaVehiculo entity)
            {
                _DAO.MakeTransient(entity);
            }


        
            #endregion
    }
}
