/*
 * Serves CRM screens with report data, indicator figures and single-record settings. The report
 * actions run SQL through the ServiciosBaseDatos service taken from the Spring context. They map
 * each DataTable row by column position into view objects and put the rows and a
 * ParametrosReporteDTO in session under ImpresionParametros and ImpresionListObject, returning
 * only a short JSON acknowledgement, so anything that reads those entries has to run after them in
 * the same session. The indicator action fills a table variable in a fixed order and reads it back
 * by row index. The configuration actions keep call settings and global panel settings as one
 * stored record each, created on first save and updated afterwards.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CrmController : SuperAdminController
    {
        /// <summary>
        /// Builds the quotation-request assignment report. The optional where fragment is appended
        /// after "where 1 = 1" with a leading "and", so a null or empty value selects every
        /// request; for example "pet.idEmpresa = 3" produces "where 1 = 1  and pet.idEmpresa = 3".
        /// Rows are sorted in memory and left in session rather than returned to the caller.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImpresionAsignacionesCotizacion(string where, string titulo)
        {

            // Services are resolved by name from the Spring context on every call; if the object
            // found does not implement the interface, "as" yields null and the first use of the
            // variable throws NullReferenceException.
            var _ServiciosBaseDatos = ContextRegistry.GetContext().GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            IList<PeticionCotizacion> listaObjetos = new List<PeticionCotizacion>();
            // The loop below reads fields by position (0 to 18), so adding or moving a select
            // column shifts every index after it. Client and prospect ids are wrapped in isnull so
            // that a request with no match in the left joins reads as 0 instead of DBNull.
            var cadena = string.Format(@"
                  select 
                    emp.id, 
                    emp.clave,
                    emp.nombre,
                    suc.id,
                    suc.clave,
                    suc.nombre,
                    ven.id,
                    ven.clave,
                    ven.nombre,
                    isnull(cli.id,0),
                    cli.clave,
                    cli.nombre,
                    isnull(pos.id,0),
                    pos.clave, 
                    pos.nombre,
                    pet.alta,--15
                    pet.fechaAtencion,
                    isnull(pet.observaciones,''),
                    isnull(pet.enviara,'')
                    from tblPeticionCotizacion pet 
                    inner join tblEmpresas emp on emp.id = pet.idEmpresa
                    inner join tblSucursales suc on suc.id = pet.idSucursal
                    inner join tblUsuarios ven on ven.id = pet.idVendedor
                    left join tblClientes cli on cli.id = pet.idCliente
                    left join tblProspectos pos on pos.id = pet.idProspecto  where 1 = 1 {0} ", 
                    !string.IsNullOrEmpty(where) ? " and " + where : "");

            // The statement runs as one batch and comes back as a table whose Rows are enumerated
            // below; nothing is paged, so every matching request is loaded.
            var reader = _ServiciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, cadena);
           
            foreach (DataRow entidad in reader.Rows)
            {

                // Company, branch and seller come from inner joins, so their ids and keys are cast
                // straight to int, and a column of another type would throw InvalidCastException.
                // Alta is cast without a null check, while FechaAtencion maps DBNull to a null
                // DateTime?.
                var pc = new PeticionCotizacion()
                {

                    Empresa = new EmpresaDTO
                    {
                        Id = (int)entidad[0],
                        Clave = (int)entidad[1],
                        Nombre = entidad[2].ToString()
                    },
                    Sucursal = new SucursalDTO
                    {
                        Id = (int)entidad[3],
                        Clave = (int)entidad[4],
                        Nombre = entidad[5].ToString()
                    },
                    Vendedor = new UsuarioDTO
                    {
                        Id = (int)entidad[6],
                        Clave = (int)entidad[7],
                        Nombre = entidad[8].ToString()
                    },
                    FechasyComentarios = new InformacionGenerica()
                    {
                        Alta = (DateTime)entidad[15],
                    },
                    FechaAtencion = entidad[16] == DBNull.Value ? (DateTime?)null : (DateTime)entidad[16],
                    Observaciones = entidad[17].ToString(),
                    EnviarA = entidad[18].ToString()
                };

                // Column 9 is 0 when the request has no client, because of the isnull in the
                // query, and in that case Cliente is left unset.
                if ((int)entidad[9] > 0)
                {
                    pc.Cliente = new ClienteDTO()
                    {
                        Id = (int)entidad[9],
                        Clave = (int)entidad[10],
                        Nombre = entidad[11].ToString()
                    };
                }

                if ((int)entidad[12] > 0)
                {
                    pc.Cliente = new ClienteDTO()
                    {
                        Id = (int)entidad[12],
                        Clave = (int)entidad[13],
                        Nombre = entidad[14].ToString()
                    };
                }

                

                listaObjetos.Add(pc);
            }

            // Orders by the EmpresaId, SucursalId and VendedorId properties and then by creation
            // date (Alta); the query has no order by, so this is the only ordering the report rows
            // get.
            listaObjetos = listaObjetos.OrderBy(P => P.EmpresaId).ThenBy(P => P.SucursalId).ThenBy(P => P.VendedorId).ThenBy(P => P.FechasyComentarios.Alta).Cast<PeticionCotizacion>().ToList();

            // Only Titulo, TipoReporte and Entidad carry values; Hql and the other text fields are
            // set to empty strings and headers stay visible.
            ParametrosReporteDTO objetoParametros = new ParametrosReporteDTO();
            objetoParametros.Titulo = titulo;
            objetoParametros.TipoReporte = "true";
            objetoParametros.Entidad = "PeticionCotizacion";
            objetoParametros.Hql = "";
            objetoParametros.ExtraParams = "";
            objetoParametros.IsTotalesDetalles = "";
            objetoParametros.NombrePantalla = "";
            objetoParametros.NumeroCeros = "";
            objetoParametros.OcultarEncabezados = false;
            // Session.Add overwrites an existing key, so each report action replaces whatever
            // parameters and rows an earlier action left under these two names.
            Session.Add("ImpresionParametros", objetoParametros);
            Session.Add("ImpresionListObject", listaObjetos);

            // The client receives only this acknowledgement; the report data itself stays in
            // session.
            ActionResult result = new JsonDataResult("{success:true}");

            return result;
        }

        /// <summary>
        /// Builds the visit report with the same optional where pattern as the quotation report,
        /// but ordering is done in SQL by company, branch and user names and then by visit date and
        /// time, and the list keeps that order.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImpresionVisitas(string where, string titulo)
        {

            // Same name-based lookup as in the quotation report; a failed cast leaves the variable
            // null.
            var _ServiciosBaseDatos = ContextRegistry.GetContext().GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            IList<Visita> listaObjetos = new List<Visita>();
            // Columns are read by position (0 to 23). Client, prospect and opportunity keys and
            // names are wrapped in isnull, so a missing left-join row reads as 0 or an empty
            // string. The motive id uses isnull(mv.id,''); for an int column SQL Server converts
            // the empty string to 0, which the int cast and the greater-than-zero test below rely
            // on.
            var cadena = String.Format(@"
                  select 
                   emp.clave,
                   emp.nombre,
                   suc.clave,
                   suc.Nombre,
                   usu.clave,
                   usu.nombre,
                   v.folio,
                   v.fechayHora,
                   isnull(v.contacto,''),
                   isnull(v.nombre,''),
                   isnull(v.observaciones,''),
                   isnull(v.idRelacionadaA,0),
				           isnull(cli.clave,0), 
				           isnull(cli.nombre,''),
				           isnull(pos.clave,0),
				           isnull(pos.nombre,''),
				           isnull(opo.clave,0),
				           isnull(opo.nombre,''),
                   isnull(rel.nombre,''),
                   v.horaLlegada,
                   isnull(v.telefono,''),
                   isnull(v.correo,''),
                   isnull(mv.id,''),
                   isnull(mv.nombre,'')
                  from tblVisitas v 
                  inner join tblEmpresas emp on emp.id = v.idEmpresa 
                  inner join tblSucursales suc on suc.id = v.idSucursal
                  inner join tblUsuarios usu on usu.id = v.codigoUsuario
                  left join tblMotivosVisitas mv on mv.id = v.idMotivoVisita
                  left join tblRelacionesLlamadas rel on rel.id = v.idRelacionadaA
                  left join tblClientes cli on cli.id = v.idCliente
				          left join tblProspectos pos on pos.id = v.idProspecto
				          left join tblOportunidades opo on opo.id = v.idOportunidad
                  where 1=1 {0}
                  order by emp.nombre asc, suc.nombre asc, usu.nombre asc, v.fechayHora asc ", !string.IsNullOrEmpty(where) ? " and " + where : "");

            // Every visit row is loaded at once into the table enumerated below.
            var reader = _ServiciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, cadena);
            foreach (DataRow entidad in reader.Rows)
            {

                // Folio must come back as a 64-bit integer and fechayHora as a non-null DateTime,
                // or the casts throw. RelacionadaA is always created, with id 0 and an empty name
                // when the visit has no related record. Horallegada becomes null when the column
                // is DBNull, and MotivoVisita is only created when its id is positive.
                var visita = new Visita()
                {
                    Empresa = new EmpresaDTO()
                    {
                        Clave = (int)entidad[0],
                        Nombre = entidad[1].ToString()
                    },
                    Sucursal = new SucursalDTO()
                    {
                        Clave = (int)entidad[2],
                        Nombre = entidad[3].ToString()
                    },
                    Usuario = new UsuarioDTO()
                    {
                        Clave = (int)entidad[4],
                        Nombre = entidad[5].ToString()
                    },
                    Folio = (Int64)entidad[6],
                    FechayHora = (DateTime)entidad[7],
                    Contacto = entidad[8].ToString(),
                    Nombre = entidad[9].ToString(),
                    Observaciones = entidad[10].ToString(),
                    RelacionadaA = new RelacionLlamada
                    {
                        Id = (int)entidad[11],
                        Nombre = entidad[18].ToString()
                    },
                    Horallegada = entidad[19] != DBNull.Value ? (DateTime?)entidad[19] : null,
                    Telefono = entidad[20].ToString(),
                    Correo = entidad[21].ToString(),
                    MotivoVisita = (int)entidad[22] > 0 ? new MotivoVisita() { Id = (int)entidad[22], Nombre = entidad[23].ToString() } : null
                };

                // The related-record id picks which joined record fills the visit: 1 takes the
                // client columns 12 and 13, 2 the prospect columns 14 and 15, 3 the opportunity
                // columns 16 and 17. NombreRelacion copies the chosen name; for any other id,
                // including 0, none of the three is set and NombreRelacion keeps its default.
                switch(visita.RelacionadaA.Id)
                {
                    case 1:
                        visita.Cliente = new ClienteDTO()
                        {
                            Clave = (int)entidad[12],
                            Nombre = entidad[13].ToString()

                        };
                        visita.NombreRelacion = visita.Cliente.Nombre;
                        break;
                    case 2:
                        visita.Prospecto = new Prospecto()
                        {
                            Clave = (int)entidad[14],
                            Nombre = entidad[15].ToString()

                        };
                        visita.NombreRelacion = visita.Prospecto.Nombre;
                        break;
                    case 3:
                        visita.Oportunidad = new Oportunidad()
                        {
                            Clave = (int)entidad[16],
                            Nombre = entidad[17].ToString()

                        };
                        visita.NombreRelacion = visita.Oportunidad.Nombre;
                        break;
                    default:
                        break;
                }

                listaObjetos.Add(visita);
            }

            // Same parameter block as the quotation report, with Visita as the entity.
            ParametrosReporteDTO objetoParametros = new ParametrosReporteDTO();
            objetoParametros.Titulo = titulo;
            objetoParametros.TipoReporte = "true";
            objetoParametros.Entidad = "Visita";
            objetoParametros.Hql = "";
            objetoParametros.ExtraParams = "";
            objetoParametros.IsTotalesDetalles = "";
            objetoParametros.NombrePantalla = "";
            objetoParametros.NumeroCeros = "";
            objetoParametros.OcultarEncabezados = false;
            // These two keys are shared with the other report actions, so this replaces any report
            // data stored earlier in the session.
            Session.Add("ImpresionParametros", objetoParametros);
            Session.Add("ImpresionListObject", listaObjetos);

            ActionResult result = new JsonDataResult("{success:true}");

            return result;
        }

        /// <summary>
        /// Looks up one visit by company, branch, user and folio through the ServiciosVisita
        /// service. A null result is sent as an empty string rather than JSON, so the caller must
        /// treat an empty response as no visit found.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerVisitaPorFolio(
            int idEmp,
            int idSuc,
            int idUsuario,
            long folio)
        {
          
            var _ServiciosVisitas = ContextRegistry.GetContext().GetObject("ServiciosVisita") as IServiciosVisita;
            var objeto = _ServiciosVisitas.ObtenerVisitaPorFolio(idEmp,idSuc, idUsuario, folio);

            return new JsonDataResult(objeto == null ? "":JsonManager.ConvertObjectToJSON(objeto, ""));
        }


        /// <summary>
        /// Asks the visit service for the next folio for the given company, branch and user and
        /// sends it back as plain text through ToString, not as JSON.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerSiguienteFolio(
            int idEmp,
            int idSuc,
            int idUsuario)
        {

            var _ServiciosVisitas = ContextRegistry.GetContext().GetObject("ServiciosVisita") as IServiciosVisita;
            var objeto = _ServiciosVisitas.ObtenerSiguienteFolio(
                idEmp,
                idSuc,
                idUsuario);

            return new JsonDataResult(objeto.ToString());
        }


        /// <summary>
        /// Returns eight CRM figures for a company, optionally narrowed to one branch, for the
        /// given month and year. An idSucursal of 0 or less leaves the branch filter empty, so all
        /// branches count.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerIndicadores(
            int idEmpresa,
            int idSucursal,
            int mes,
            int anio)
        {

            var _ServiciosBaseDatos = ContextRegistry.GetContext().GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            var where = "";

            // This text fills placeholder {3}. Every query that uses {3} aliases its table
            // carrying idSucursal as t, which is why tblClientes is aliased t in the monthly
            // counts.
            if (idSucursal > 0)
            {
                where = " and t.idSucursal = " + idSucursal;
            }
            // Each INSERT adds one row and the identity column numbers them in execution order;
            // the mapping below reads them by row index, so the INSERTs must keep this order.
            // Placeholders are {0} company, {1} month, {2} year and {3} branch filter. The first
            // two counts use only the company filter, and the third subtracts the branch-filtered
            // card count from the company-wide client count. The last row is the all-time charge
            // sum minus the all-time credit sum, e.g. 500 charged and 200 credited gives 300.
            var cadena = String.Format(@"
                                DECLARE @TABLA as TABLE(
                                  id int identity,
                                  numero int
                                  )

                                  INSERT INTO @TABLA
                                select count(id) from tblClientes with(nolock) where idEmpresa = {0}

                                  INSERT INTO @TABLA
                                select count(c.id) from tblTarjetasDePuntos t with(nolock) inner join tblClientes c with(nolock) on c.id = t.idCliente
                                 where t.idEmpresa = {0}

                                  INSERT INTO @TABLA
                                  select (
                                          (select count(id) from tblClientes with(nolock) where idEmpresa = {0}) - 
									                                (select count(c.id) from tblTarjetasDePuntos t with(nolock) inner join tblClientes c with(nolock) on c.id = t.idCliente
									                                where t.idEmpresa = {0} {3})
		                                )

                                   INSERT INTO @TABLA
                                 select count(id) from tblClientes t with(nolock) where idEmpresa = {0} {3} and MONTH(alta) = {1} and YEAR(alta) = {2}

                                   INSERT INTO @TABLA
                                 select count(id) from tblClientes t with(nolock) where idEmpresa = {0} {3} and MONTH(baja) = {1} and YEAR(baja) = {2}

                                   INSERT INTO @TABLA
                                 select isnull(sum(mtd.totalPuntos),0) as int from tblMovimientoTarjeta t with(nolock) inner join tblMovimientosTarjetaDetalle mtd with(nolock) on mtd.idMovimientosTarjeta = t.id  
                                 where t.idEmpresa = {0} {3} and mtd.cantidadCargo != 0 and mtd.fechaCancelado is null and MONTH(t.fecha) = {1} and YEAR(t.fecha) = {2}

                                   INSERT INTO @TABLA
                                 select isnull(sum(mtd.totalPuntos),0) as int  from tblMovimientoTarjeta t with(nolock) inner join tblMovimientosTarjetaDetalle mtd with(nolock) on mtd.idMovimientosTarjeta = t.id  
                                 where t.idEmpresa = {0} {3} and mtd.cantidadAbono != 0 and mtd.fechaCancelado is null and MONTH(t.fecha) = {1} and YEAR(t.fecha) = {2}

                                   INSERT INTO @TABLA
                                 select 
                                  (select isnull(sum(mtd.totalPuntos),0) from tblMovimientoTarjeta t with(nolock) inner join tblMovimientosTarjetaDetalle mtd with(nolock) on mtd.idMovimientosTarjeta = t.id  
                                 where t.idEmpresa = {0} {3} and mtd.cantidadCargo != 0 and mtd.fechaCancelado is null)
                                 -
                                 (select isnull(sum(mtd.totalPuntos),0) from tblMovimientoTarjeta t with(nolock) inner join tblMovimientosTarjetaDetalle mtd with(nolock) on mtd.idMovimientosTarjeta = t.id  
                                 where t.idEmpresa = {0} {3} and mtd.cantidadAbono != 0 and mtd.fechaCancelado is null) as int 

                                 select * from @TABLA", idEmpresa, mes, anio, where);

            // The final select * returns the table variable with the identity in column 0 and the
            // figure in column 1.
            var reader = _ServiciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, cadena);

            // Row index i holds the result of the (i+1)-th INSERT and column 1 holds the number.
            // The numero column is declared int, so every value read here fits int.Parse.
            var objeto = new IndicadoresCRM() { 
                TotalClientes = int.Parse(reader.Rows[0][1].ToString()),
                TotalClientesConTarjeta = int.Parse(reader.Rows[1][1].ToString()),
                TotalClientesSinTarjeta = int.Parse(reader.Rows[2][1].ToString()),
                TotalClientesNuevos = int.Parse(reader.Rows[3][1].ToString()),
                TotalClientesBaja = int.Parse(reader.Rows[4][1].ToString()),
                TotalPuntosAcumulados = int.Parse(reader.Rows[5][1].ToString()),
                TotalPuntosUsados = int.Parse(reader.Rows[6][1].ToString()),
                TotalPuntosPorCanjear = int.Parse(reader.Rows[7][1].ToString())
            };

            // The indicator object is sent back as JSON with no session involvement, unlike the
            // report actions.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(objeto,""));
        }

        /// <summary>
        /// Builds the points-card report. The tokens _amp_, _mas_ and _por_ in where are first
        /// turned back into &amp;, + and %, then the fragment is appended directly after "where
        /// 1=1", so a non-empty value has to start with "and". A null where throws on Replace
        /// before any query runs.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirRelacionTarjetas( string nombreReporte, string rangoFecha,string where)
        {

            // Same name-based service lookup as in the other report actions.
            var _ServiciosBaseDatos = ContextRegistry.GetContext().GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            where = where.Replace("_amp_", "&").Replace("_mas_", "+").Replace("_por_", "%");
            // Columns are read by position (0 to 10). Only card code, holder, phone, mail and
            // balance are isnull-wrapped; rows are ordered by company, branch and card-type keys.
            var cadena = @"
                            select 
                            emp.clave,
                            emp.nombre,
                            suc.clave,
                            suc.nombre,
                            tt.clave,
                            tt.nombre,
                            isnull(tdp.CodigoTarjeta,''),
                            isnull(tdp.nombrePersona,''),
                            isnull(tdp.telefono,''),
                            isnull(tdp.correo,''),
                            isnull(tdp.saldo,0)
                            from tblTarjetasDePuntos tdp with(nolock) 
                            inner join tblEmpresas emp with(nolock)  on emp.id = tdp.idEmpresa
                            inner join tblSucursales suc with(nolock)  on suc.id = tdp.idSucursal
                            inner join tblTipoTarjetaParaPuntos tt with(nolock)  on tt.id = tdp.idTipoTarjeta 
                            inner join tblUsuarios u with(nolock) on u.id = tdp.codigoUsuario
                            where 1=1 " + where + " order by emp.clave, suc.clave, tt.clave";

            // All matching cards are loaded at once.
            var reader = _ServiciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, cadena);

            IList<TarjetaImprimir> listaObjetos = new List<TarjetaImprimir>();
           
            foreach (DataRow entidad in reader.Rows)
            {
                // Keys are kept as strings via ToString. Saldo unboxes column 10 as int before
                // widening to decimal, so the balance column must come back as int; a decimal or
                // bigint column would throw InvalidCastException.
                listaObjetos.Add(new TarjetaImprimir() { 
                    EmpresaClave = entidad[0].ToString(),
                    EmpresaNombre = entidad[1].ToString(),
                    SucursalClave = entidad[2].ToString(),
                    SucursalNombre = entidad[3].ToString(),
                    TipoClave = entidad[4].ToString(),
                    TipoNombre = entidad[5].ToString(),
                    Tarjeta = entidad[6].ToString(),
                    Beneficiario = entidad[7].ToString(),
                    Telefono = entidad[8].ToString(),
                    Correo = entidad[9].ToString(),
                    Saldo = (decimal)(int)entidad[10]
                } );
            }

            ParametrosReporteDTO objetoParametros = new ParametrosReporteDTO();
            // The title joins the report name and the date range with one space, e.g. "Cards" and
            // "Q1" give "Cards Q1".
            objetoParametros.Titulo = nombreReporte + " "+ rangoFecha;
            objetoParametros.TipoReporte = "true";
            objetoParametros.Entidad = "TarjetaDePuntos";
            objetoParametros.Hql = "";
            objetoParametros.ExtraParams = "";
            objetoParametros.IsTotalesDetalles = "";
            objetoParametros.NombrePantalla = "";
            objetoParametros.NumeroCeros = "";
            objetoParametros.OcultarEncabezados = false;
            // Same shared session keys as the other reports, replacing earlier report data.
            Session.Add("ImpresionParametros", objetoParametros);
            Session.Add("ImpresionListObject", listaObjetos);

            // Unlike the other report actions, the acknowledgement here is an empty string.
            ActionResult result = new JsonDataResult("");

            return result;
        }

        /// <summary>
        /// Saves the call print format in a single configuration record. When FindAll returns
        /// nothing a new record is saved; otherwise only the first record returned is updated and
        /// any further records are left unchanged.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionLlamada(
            string formato)
        {

            var _ServiciosConfiguracionLlamadas = ContextRegistry.GetContext().GetObject("ServiciosConfiguracionLlamadas") as IServiciosConfiguracionLlamadas;
            var llamada = _ServiciosConfiguracionLlamadas.FindAll();
            if (llamada.Count == 0)
            {
                _ServiciosConfiguracionLlamadas.Save(new ConfiguracionLlamadas()
                {
                    NombreFormato = formato
                });
            }
            else
            {
                llamada[0].NombreFormato = formato;
                _ServiciosConfiguracionLlamadas.Update(llamada[0]);
            }
            return new JsonDataResult("");
        }

        /// <summary>
        /// Returns the first stored call configuration as JSON, or an empty string when none has
        /// been saved yet.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionLlamadas()
        {

            var _ServiciosConfiguracionLlamadas = ContextRegistry.GetContext().GetObject("ServiciosConfiguracionLlamadas") as IServiciosConfiguracionLlamadas;
            var llamada = _ServiciosConfiguracionLlamadas.FindAll();
            if (llamada.Count == 0)
            {
                return new JsonDataResult("");
            }
            else
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(llamada[0], ""));
            }
        }

        /// <summary>
        /// Stores the global panel settings in one record with the same create-or-update-first rule
        /// as the call configuration. Every field is overwritten on each call, so a caller must
        /// send all values, not only the ones that changed.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionPanelGlobal(
           string cuentas,
           string cuentasCXP,
           string conceptos,
           int diasVencidos,
           decimal importe,
            string comprobantesCompra,
            string vendedoresExcluir,
            string comprobantesCombustible,
            string servidorSMTP,
            string puertoSMTP,
            bool utilizaSSL,
            string usuario,
            string contrasena,
            string correo,
            string correosPredefinidos,
            string tiposComprobantesTablero)
        {

            var _ServiciosConfiguracionPanelInformacionGlobal = ContextRegistry.GetContext().GetObject("ServiciosConfiguracionPanelInformacionGlobal") as IServiciosConfiguracionPanelInformacionGlobal;
            var parametro = _ServiciosConfiguracionPanelInformacionGlobal.FindAll();
            if(parametro.Count == 0)
            {
                // usuario and contrasena arrive Base64-encoded and are decoded with
                // EncryptionHelper.Base64Decode before saving. A null or empty value stores an
                // empty string, so sending them blank clears the stored values.
                _ServiciosConfiguracionPanelInformacionGlobal.Save(new ConfiguracionPanelInformacionGlobal()
                {
                    
                    ImporteVencido = importe,
                    DiasVencidos = diasVencidos,
                    ConceptosCXC = conceptos,
                    CuentasCXC = cuentas,
                    CuentasCXP = cuentasCXP,
                    ComprobantesCompra = comprobantesCompra,
                    VendedoresExcluir = vendedoresExcluir,
                    ComprobantesCombustible = comprobantesCombustible,
                    Servidor = servidorSMTP,
                    Puerto = puertoSMTP,
                    UtilizaSSL = utilizaSSL,
                    Usuario = !string.IsNullOrEmpty(usuario) ? VelleLio.Base.Security.EncryptionHelper.Base64Decode(usuario) : "",
                    Contrasena = !string.IsNullOrEmpty(contrasena) ? VelleLio.Base.Security.EncryptionHelper.Base64Decode(contrasena) : "",
                    Correo = correo,
                    CorreosPredefinidos = correosPredefinidos,
                    TipoComprobanteVenta = tiposComprobantesTablero
                });
            }
            else
            {
                parametro[0].CuentasCXC = cuentas;
                parametro[0].ConceptosCXC = conceptos;
                parametro[0].DiasVencidos = diasVencidos;
                parametro[0].ImporteVencido = importe;
                parametro[0].CuentasCXP = cuentasCXP;
                parametro[0].ComprobantesCompra = comprobantesCompra;
                parametro[0].VendedoresExcluir = vendedoresExcluir;
                parametro[0].ComprobantesCombustible = comprobantesCombustible;
                parametro[0].Servidor = servidorSMTP;
                parametro[0].Puerto = puertoSMTP;
                parametro[0].UtilizaSSL = utilizaSSL;
                // Same decoding rule on update: a blank value overwrites the stored field with an
                // empty string.
                parametro[0].Usuario = !string.IsNullOrEmpty(usuario) ? VelleLio.Base.Security.EncryptionHelper.Base64Decode(usuario) : "";
                parametro[0].Contrasena = !string.IsNullOrEmpty(contrasena) ? VelleLio.Base.Security.EncryptionHelper.Base64Decode(contrasena) : "";
                parametro[0].Correo = correo;
                parametro[0].CorreosPredefinidos = correosPredefinidos;
                parametro[0].TipoComprobanteVenta = tiposComprobantesTablero;
                _ServiciosConfiguracionPanelInformacionGlobal.Update(parametro[0]);
            }
            return new JsonDataResult("");
        }

        /// <summary>
        /// Returns the first global panel record as JSON, or an empty string when no record exists.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionPanelGlobal()
        {

            var _ServiciosConfiguracionPanelInformacionGlobal = ContextRegistry.GetContext().GetObject("ServiciosConfiguracionPanelInformacionGlobal") as IServiciosConfiguracionPanelInformacionGlobal;
            var parametro = _ServiciosConfiguracionPanelInformacionGlobal.FindAll();
            if (parametro.Count == 0)
            {
                return new JsonDataResult("");
            }
            else
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(parametro[0], ""));
            }

        }

        /// <summary>
        /// Lists the available call print formats as ConsultaGenerica items. The names come from
        /// the ServiciosLlamada service's ObtenerFormatoImpresion, not from the call configuration
        /// record.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFormatosLlamadas()
        {
            IList<ConsultaGenerica> consultaGenerica = new List<ConsultaGenerica>();
            
            var _ServiciosConfiguracionLlamadas = ContextRegistry.GetContext().GetObject("ServiciosLlamada") as IServiciosLlamada;
            var listaNombres = _ServiciosConfiguracionLlamadas.ObtenerFormatoImpresion();
           
            foreach (var item in listaNombres)
            {
                var consulta = new ConsultaGenerica();
                // Id and Clave are the 1-based position found by IndexOf, e.g. ["Short","Long"]
                // gives 1 and 2. IndexOf returns the first match, so duplicate names share the
                // number of their first occurrence.
                var indice = listaNombres.IndexOf(item) + 1;
                consulta.Clave = indice.ToString();
                consulta.ClaveNombre = item;
                consulta.EstaBaja = false;
                consulta.Id = indice;
                consulta.Nombre = item;
                consultaGenerica.Add(consulta);
            }

            // Every item has EstaBaja false and the same text in Nombre and ClaveNombre.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(consultaGenerica.Cast<ConsultaGenerica>().ToList(), string.Empty));
        }
    }
}
