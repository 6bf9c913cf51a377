/*
 * Service for Oportunidad records that combines the injected DAO with other services resolved by
 * name from the Spring context. SaveSL and UpdateSL stamp audit data and the session user, manage
 * the version, progress percentage and invitee links, write through the DAO, and then store a
 * ClonarOportunidad copy via ServiciosOportunidadHistorico. The remaining queries run HQL through
 * the DAO or call ServiciosBaseDatos with the current SQL transaction of the session's database.
 * Result rows are mapped by column position into Oportunidad or ArchivoOportunidad objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosOportunidad : ServiciosBarraBotones<Oportunidad, Int32>, IServiciosOportunidad
    {
        private readonly IOportunidadDAO _DAO;
        /// <summary>
        /// Supplies the current user id, which is parsed with int.Parse and so must be numeric
        /// text. It also supplies the database name used to fetch the current SQL transaction.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosOportunidad(IOportunidadDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Writes the entity as given. Audit fields, versioning, invitee links and history are
        /// handled only in SaveSL.
        /// </summary>
        public Oportunidad Save(Oportunidad entity)
        {
            return _DAO.Save(entity);
        }

        public Oportunidad SaveSL(Oportunidad entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosOportunidadHistorico sOp = (IServiciosOportunidadHistorico)ctx.GetObject("ServiciosOportunidadHistorico");
            IServiciosEtapaVenta sE = (IServiciosEtapaVenta)ctx.GetObject("ServiciosEtapaVenta");

            //lleno Informacion Generica
            if (entity.InformacionGenerica == null)
                entity.InformacionGenerica = new InformacionGenerica();

            entity.InformacionGenerica.Alta = System.DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO {Id = int.Parse(sm.idUsuario)};

            // A new opportunity always starts enabled at version 1, and UpdateSL increments the
            // version from there.
            entity.NumeroVersion = 1;

            entity.Habilitada = true;

            if (entity.Invitados != null)
            {
                // Each invitee is pointed back at its parent before saving, so the child rows
                // carry the opportunity link.
                foreach (OportunidadInvitado invitado in entity.Invitados)
                {
                    invitado.Oportunidad = entity;
                }
            }

            // The order matters. The entity returned by the DAO is used afterwards, and its
            // progress is set from the percentage of its Etapa.Id, so Etapa must be non-null. Only
            // then is the history copy built, so it carries that percentage and the saved Id.
            entity = _DAO.Save(entity);

            //actualizo el porcentage de la oportunidad de acuerdo al estado
            entity.PorcentajeAvance = sE.ObtenerPorcentajeEtapa(entity.Etapa.Id);

            //Guardo en el historico de oportunidad
            sOp.Save(this.ClonarOportunidad(entity));
            return entity;
        }

        public Oportunidad FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<Oportunidad> FindAll()
        {
            return _DAO.FindAll();
        }

        public Oportunidad Update(Oportunidad entity)
        {
            return _DAO.Update(entity);
        }

        public Oportunidad UpdateSL(Oportunidad entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEtapaVenta sE = (IServiciosEtapaVenta)ctx.GetObject("ServiciosEtapaVenta");

            IServiciosOportunidadHistorico sOp = (IServiciosOportunidadHistorico)ctx.GetObject("ServiciosOportunidadHistorico");

            //lleno Informacion Generica
            if (entity.InformacionGenerica == null)
                entity.InformacionGenerica = new InformacionGenerica();

            // Only Cambio is stamped here, and Alta keeps whatever the incoming entity carried.
            entity.InformacionGenerica.Cambio = System.DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO { Id = int.Parse(sm.idUsuario) };
            
            // Each update adds one to the version, so version 3 becomes 4, and the history row
            // records the new number.
            entity.NumeroVersion += 1;

            // Reads the stage order still stored in the database before the DAO update overwrites
            // it. The query must return a value, because a null result fails the unboxing cast
            // with NullReferenceException.
            int ordenAntes = (int)this._DAO.FindObjectByQuery("select o.Etapa.Orden from Oportunidad o where o.Id=" + entity.Id, new string[0], new object[0]);
            // Progress grows only when the stage moves forward. Stored order 2 and new order 3
            // with 30 for the new stage turn 20 into 50. Staying on the same stage or going back
            // leaves PorcentajeAvance unchanged.
            if (entity.Etapa.Orden > ordenAntes)
                entity.PorcentajeAvance += sE.ObtenerPorcentajeEtapa(entity.Etapa.Id);

            // Stored invitee rows are removed first. The loop below then relinks each incoming
            // invitee to this opportunity and resets its Id to 0, so none of them refers to a
            // removed row.
            this._DAO.EliminarInvitadosOportunidad(entity.Id);

            if (entity.Invitados != null)
            {
                foreach (OportunidadInvitado invitado in entity.Invitados)
                {
                    invitado.Oportunidad = entity;
                    invitado.Id = 0;
                }
            }

            entity = _DAO.Update(entity);

			//Guardo en el historico de oportunidad
			sOp.Save(this.ClonarOportunidad(entity));

			return entity;
		}

        public void Delete(Oportunidad entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Builds the history record field by field. Id 0 marks it as a new row, and
        /// IdOportunidadPadre links it to the source opportunity. Referenced objects such as
        /// Cliente, Etapa and InformacionGenerica are shared with the source, not copied, and
        /// Invitados are not carried over.
        /// </summary>
        public OportunidadHistorico ClonarOportunidad(Oportunidad op)
        {
            return new OportunidadHistorico()
            {
                AsignadoA = op.AsignadoA,
                Clave = op.Clave,
                Cliente = op.Cliente,
                Empresa = op.Empresa,
                Usuario=op.Usuario,
                EtapaPrimerNivel = op.EtapaPrimerNivel,
                Etapa = op.Etapa,
                FechaEstimadaCierre = op.FechaEstimadaCierre,
                Id = 0,
                InformacionGenerica = op.InformacionGenerica,
                Moneda = op.Moneda,
                Monto = op.Monto,
                Nombre = op.Nombre,
                NumeroVersion = op.NumeroVersion,
                Observaciones = op.Observaciones,
                Origen = op.Origen,
                PorcentajeAvance = op.PorcentajeAvance,
                Probabilidad = op.Probabilidad,
                ProximoPaso = op.ProximoPaso,
                Sucursal = op.Sucursal,
                Tipo = op.Tipo,
                IdOportunidadPadre = op.Id,
                CumpleRequisitos = op.CumpleRequisitos,
                TieneAutorizacion = op.TieneAutorizacion,
                RequisitosAprobados=op.RequisitosAprobados,
                ComentariosPaseEtapa=op.ComentariosPaseEtapa
            };
        }

        public IList<Oportunidad> BuscarOportunidadPorUsuario(int idempresa, int idsucursal, int idUsuario, int claveOportunidad)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos sBa = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            // Matches only on company, branch and opportunity Clave, with the values formatted
            // straight into the HQL. The result is materialized into a list.
            IList<Oportunidad> data = _DAO.FindObjectsByQuery(string.Format("from Oportunidad where Empresa.Id = {0} and Sucursal.Id = {1} and Clave = {2}", idempresa, idsucursal, claveOportunidad), 1).Cast<Oportunidad>().ToList();
            return data;
        }

        public IList<Oportunidad> ObtenerMejoresOportunidades(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosConfigOportunidadUsuario sConOu = ctx.GetObject("ServiciosConfigOportunidadUsuario") as IServiciosConfigOportunidadUsuario;
            IServiciosBaseDatos sBa = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            ConfigOportunidadUsuario configuracion = sConOu.ObtenerConfiguracionPorUsuario(idUsuario);
            IList<Oportunidad> listaOportunidades = new List<Oportunidad>();

            // These three database calls run in the same current transaction before the query, so
            // the flags they update are current when the opportunities are read.
            DeshabilitarOportunidades();
            HabilitarOportunidades();
            ColocarEstatusProximoVencerOportunidad();

            // Every filter starts with the session user as assignee, creator or invitee. Each
            // clause ends in "and " so the next one can be appended. The configuration is looked
            // up by the idUsuario argument, while this clause uses sm.idUsuario.
            string filtro = string.Format(" (o.idAsignado = {0} or o.codigoUsuario = {0} or io.idInvitado = {0}) and ", sm.idUsuario);

            if (configuracion != null)
            {
                //Etapas
                if (!string.IsNullOrEmpty(configuracion.Etapa) && EsListaNumerica(configuracion.Etapa))
                {
                    // Stage and client lists are spliced into an IN clause only when
                    // EsListaNumerica accepts them, so "1, 3,5" gives "etapa.Orden in(1, 3,5)".
                    filtro = filtro + "(etapa.Orden in(" + configuracion.Etapa + ") ) and ";
                }

                //Probabilidad
                if (configuracion.Probabilidad > 0)
                {
                    // Only the first set flag among Menor, Igual and Mayor is used. With
                    // Probabilidad 60 and Menor set, the clause is "o.probabilidad <= 60", and
                    // with no flag set no clause is added.
                    if (configuracion.Menor)
                    {
                        filtro = filtro + "( o.probabilidad <= " + configuracion.Probabilidad + " ) and ";
                    }
                    else if (configuracion.Igual)
                    {
                        filtro = filtro + "( o.probabilidad = " + configuracion.Probabilidad + " ) and ";
                    }
                    else if (configuracion.Mayor)
                    {
                        filtro = filtro + "( o.probabilidad >= " + configuracion.Probabilidad + " ) and ";
                    }
                }

                //Clientes
                if (!string.IsNullOrEmpty(configuracion.Cliente) && EsListaNumerica(configuracion.Cliente))
                {
                    filtro = filtro + "(cli.Clave in(" + configuracion.Cliente + ") ) and ";
                }

                //Fecha
                if (configuracion.FechaCierreInicio != null && configuracion.FechaCierreFinal != null)
                {
                    // Requires both dates, which are written as eight-digit year-month-day
                    // literals. This clause has no trailing "and ", so it stays last.
                    filtro = filtro + "(o.fechaEstimadaCierre between '" + configuracion.FechaCierreInicio.Value.ToString("yyyyMMdd") + "' and '" + configuracion.FechaCierreFinal.Value.ToString("yyyyMMdd") + "' )";
                }
            }

            if (!string.IsNullOrEmpty(filtro))
            {
                // Cuts the dangling "and " left by the last clause. With no configuration, only
                // the ownership clause remains, minus its final four characters.
                if (filtro.EndsWith("and "))
                    filtro = filtro.Substring(0, filtro.Length - 4);
            }

            DataTable dt = sBa.ObtenerMejoresOportunidadesPorUsuario(filtro, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Columns are read by position: 0 Id, 1 Clave, 2 Nombre, 3 close date, 4 stage
                    // name, 5 progress, 6 stage order, 7 enabled flag. The unboxing casts need
                    // those exact column types, and a DBNull flag counts as enabled.
                    listaOportunidades.Add(new Oportunidad()
                        {
                            Id = (int)row[0],
                            Clave = (int)row[1],
                            Nombre = row[2].ToString(),
                            Habilitada = row[7] == DBNull.Value ? true : (bool)row[7],
                            FechaEstimadaCierre = (DateTime)row[3],
                            Etapa = new EtapaVenta { Nombre = row[4].ToString(), Orden = (int)row[6] },
                            PorcentajeAvance = (decimal)row[5]
                        });

                }
            }

            return listaOportunidades;
        }

        /// <summary>
        /// Accepts only digits, commas and spaces, so "2,4" passes and "2;4" fails. An empty string
        /// returns true, which callers exclude first with IsNullOrEmpty.
        /// </summary>
        private static bool EsListaNumerica(string lista)
        {
            foreach (char c in lista)
            {
                if ((c < '0' || c > '9') && c != ',' && c != ' ')
                    return false;
            }
            return true;
        }

        public IList<Oportunidad> ObtenerOportunidadesGrafica(string hql, string fechaInicioCierre="", string fechaFinCierre="", string fechaInicioFactura="", string fechaFinFactura="")
        {

            // A date range is added only when both of its bounds are non-empty, and single quotes
            // are doubled inside the literals. The text starts with " and ent.", so the incoming
            // hql needs a where clause using alias ent.
            if (!string.IsNullOrEmpty(fechaInicioCierre) && !string.IsNullOrEmpty(fechaFinCierre))
            {
                hql += string.Format(" and ent.FechaEstimadaCierre between '{0}' and '{1}'", fechaInicioCierre.Replace("'", "''"), fechaFinCierre.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(fechaInicioFactura) && !string.IsNullOrEmpty(fechaFinFactura))
            {
                hql += string.Format(" and ent.FechaProbableFacturacion between '{0}' and '{1}'", fechaInicioFactura.Replace("'", "''"), fechaFinFactura.Replace("'", "''"));
            }
            
            // The result is cast to ArrayList and each element to int, so the query must select
            // one integer per row. That integer becomes Etapa.Orden of an otherwise empty
            // Oportunidad.
            ArrayList data=(ArrayList)_DAO.FindObjectsByQuery(hql, 1);
            IList<Oportunidad> resultado = new List<Oportunidad>();
            for (int i = 0; i < data.Count; i++)
            {
                resultado.Add(new Oportunidad { Etapa = new EtapaVenta { Orden = (int)data[i] } });
            }
            return resultado;
        }

        public IList<ArchivoOportunidad> ObtenerArchivosPorEtapaOportunidad(int idOportunidad, int orden)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos sBa = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            SqlTransaction sq = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase);

            IList<ArchivoOportunidad> lista = new List<ArchivoOportunidad>();

            // Rows map by position: 0 Id, 1 Nombre, 2 to 4 the user's Id, Clave and Nombre, 5
            // Comentarios, 6 Fecha, 7 IdOportunidad, 8 Orden. A null table gives an empty list.
            DataTable data= sBa.ObtenerArchivosPorEtapaOportunidad(idOportunidad, orden, sq);
            if (data != null)
            {
                if (data.Rows.Count > 0)
                {
                    foreach(DataRow dr in data.Rows)
                    {
                        lista.Add(new ArchivoOportunidad {
                            Id=(int)dr[0],
                            Nombre=dr[1].ToString(),
                            Usuario= new UsuarioDTO {
                                Id=(int)dr[2],
                                Clave=(int)dr[3],
                                Nombre=dr[4].ToString()
                            },
                            Comentarios=dr[5].ToString(),
                            Fecha=(DateTime)dr[6],
                            IdOportunidad=(int)dr[7],
                            Orden=(int)dr[8]
                        });
                    }
                }
            }

            return lista;
        }

        /// <summary>
        /// This method and HabilitarOportunidades pass the same fixed value 30 with the current
        /// transaction. ObtenerMejoresOportunidades calls disable before enable.
        /// </summary>
        public void DeshabilitarOportunidades()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos sBa = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            SqlTransaction sq = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase);
            sBa.DesHabilitarportunidadesSinMovimientos(sq, 30);
        
        }
        public void HabilitarOportunidades()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos sBa = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            SqlTransaction sq = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase);
            sBa.HabilitarportunidadesConMovimientos(sq, 30);
        }
        public void ColocarEstatusProximoVencerOportunidad()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos sBa = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            SqlTransaction sq = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase);
            sBa.ColocarEstatusProximoVencerOportunidad(sq);
        }

        public IList<object> ObtenerOportunidadesForecast(string hql)
        {
            // Hands the raw rows, the 22 field names in this order and the label "Forecast" to
            // Tools.GetDynamicObjects, and returns its objects unchanged.
            ArrayList data = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);
            string[] keys = new string[] { "Id", "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "ClienteFinalNombre", "ClienteNombre", "AgrupadorClave",
                                            "AgrupadorNombre", "FechaCierre", "Monto", "Costo", "Utilidad", "Avance", "EstadoNombre", "Nombre",
                                            "Consignado", "ConsignadoInfo", "ContactosInfo", "Llamadas", "Reuniones", "Tareas" };
            return Tools.GetDynamicObjects(data, keys, "Forecast");
        }
    }
}
