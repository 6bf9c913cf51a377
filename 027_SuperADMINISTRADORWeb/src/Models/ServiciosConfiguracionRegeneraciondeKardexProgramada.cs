/*
 * Decides from the single stored scheduling row whether an automatic kardex regeneration is due
 * today, and runs it when it is. ArmarParametrosdeConfiguracionProgramada reads the first
 * configuration row and matches today against its month and weekday flags, its monthly-day option
 * and an optional specific date. It skips days whose FechaProcesoRealizado is already today, and
 * waits until HoraInicioProceso before calling RealizarRegeneracionSegunParametros. That method
 * rereads the row, resolves the article id, writes a bitacora entry and flags the row in process
 * with a direct SQL update. It then runs either an existence-only recalculation or a full kardex
 * regeneration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.View;
using System.Web.UI;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConfiguracionRegeneraciondeKardexProgramada : ServiciosBarraBotones<ConfiguracionRegeneraciondeKardexProgramada, int>, IServiciosConfiguracionRegeneraciondeKardexProgramada
    {

        private readonly IConfiguracionRegeneraciondeKardexProgramadaDAO _DAO;

        private SessionManager sm = new SessionManager();

        public ServiciosConfiguracionRegeneraciondeKardexProgramada(IConfiguracionRegeneraciondeKardexProgramadaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }




        /// <summary>
        /// Returns true when today matches the schedule, whether or not the regeneration was
        /// started. Returns false when no row exists, when nothing matches, or when any step
        /// throws, including the regeneration itself.
        /// </summary>
        public bool ArmarParametrosdeConfiguracionProgramada()
        {
            ConfiguracionRegeneraciondeKardexProgramada config = new ConfiguracionRegeneraciondeKardexProgramada();


            bool realizarRegeneracionKardex = false;
            try
            {

                // Only the first row is used. With no rows, config stays a new empty instance and
                // the method returns false.
                IList<ConfiguracionRegeneraciondeKardexProgramada> listaConfig = this.FindAll();
                if (listaConfig.Count > 0)
                {
                    config = listaConfig[0];
                    // The month flag is read by reflection from the property named by
                    // NombreMes(Month - 1); for example, month 12 gives index 11 and the Diciembre
                    // property. A missing property or a null value throws, and the catch then
                    // returns false.
                    DateTime fechaHoy = DateTime.Today;

                    //Obtengo en que mes estamos parado,Ej. Diciembre. y me fijo si esta habilitado para ejecutar por parametros.
                    bool enElMesactual = Convert.ToBoolean(config.GetType().GetProperty(this.NombreMes(fechaHoy.Month - 1)).GetValue(config, null).ToString());

                    //Obtenemos nombre dia de la semana en que estamos Ej. Domingo
                    int diaDeLaSemana = Convert.ToInt32(fechaHoy.DayOfWeek);
                    // DayOfWeek numbers Sunday as 0, matching NombreDiaSemana's list, so on a
                    // Sunday this reads the Domingo property. As with the month flag, the value is
                    // turned into text and parsed, so a null value makes the whole method return
                    // false.
                    bool enElMiDiadelaSemana = Convert.ToBoolean(config.GetType().GetProperty(this.NombreDiaSemana(diaDeLaSemana)).GetValue(config, null).ToString());


                    // CadaMesElDia picks a monthly day: 1 means the first day, 2 the last day of
                    // the month and 3 the 15th. Any other value leaves enCadaMesElPrimeroDia
                    // false.
                    int seRealizaPrimero1PrimeroFinMes2 = config.CadaMesElDia;
                    bool enCadaMesElPrimeroDia = false;
                    switch (seRealizaPrimero1PrimeroFinMes2)
                    {
                        case 1:
                            {
                                //En Cada Mes El Dia 1 de Cada Mes
                                if (fechaHoy.Day == 1)
                                {
                                    enCadaMesElPrimeroDia = true;
                                }

                                break;
                            }
                        case 2:
                            {
                                //2:Realizalo en el  Último Día de Cada Mes

                                int ultimoDiadelMes = DateTime.DaysInMonth(fechaHoy.Year, fechaHoy.Month);
                                // DaysInMonth accounts for month length and leap years; for
                                // example, a 30-day month matches only on day 30.
                                if (fechaHoy.Day == ultimoDiadelMes)
                                {
                                    enCadaMesElPrimeroDia = true;
                                }

                                break;
                            }

                        case 3:
                            {
                                //3:Realizalo el Dia 15 de Cada Mes

                                if (fechaHoy.Day == 15)
                                {
                                    enCadaMesElPrimeroDia = true;
                                }

                                break;

                            }
                    }


                    bool cumpleEnFechaEspecifica = false;
                    // Comparing ddMMyyyy strings matches on the calendar day alone and ignores any
                    // time part of FechaEspecifica.
                    if (config.FechaEspecifica != null)
                    {

                        if (fechaHoy.ToString("ddMMyyyy") == config.FechaEspecifica.Value.ToString("ddMMyyyy"))
                        {
                            cumpleEnFechaEspecifica = true;
                        }

                    }

                    // The month and weekday flags must both be set to match. The monthly day and
                    // the specific date each match on their own.
                    if (enElMesactual && enElMiDiadelaSemana)
                    {
                        realizarRegeneracionKardex = true;
                    }
                    else if (enCadaMesElPrimeroDia)
                    {
                        realizarRegeneracionKardex = true;
                    }
                    else if (cumpleEnFechaEspecifica)
                    {
                        realizarRegeneracionKardex = true;
                    }

                }

                if (realizarRegeneracionKardex)
                {
                    bool regenerarKardex = false;


                    // A FechaProcesoRealizado equal to today means the process already started
                    // today, so regenerarKardex turns true and the run is skipped. On any other
                    // day, or when the value is null, the run may go ahead. EnProceso is cleared
                    // on this in-memory instance in both cases, and nothing in this method saves
                    // it.
                    if (config.FechaProcesoRealizado != null)
                    {
                        if (config.FechaProcesoRealizado.Value.ToString("yyyyMMdd") != DateTime.Today.ToString("yyyyMMdd"))
                        {
                            regenerarKardex = false;
                            config.EnProceso = false;
                        }
                    }

                    if (config.FechaProcesoRealizado != null)
                    {
                        if (config.FechaProcesoRealizado.Value.ToString("yyyyMMdd") == DateTime.Today.ToString("yyyyMMdd"))
                        {
                            regenerarKardex = true;
                            config.EnProceso = false;
                        }
                    }


                    if (!regenerarKardex)
                    {
                        // Builds today's start time by joining today's date with the text of
                        // HoraInicioProceso, which must read as HH:mm:ss; for example, "02:30:00"
                        // gives today at 02:30. Any other text makes ParseExact throw and the
                        // method return false. Before that time nothing runs, and a later call can
                        // start it.
                        DateTime HoraInicio = DateTime.ParseExact(DateTime.Today.ToString("yyyy-MM-dd") + " " + config.HoraInicioProceso.ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                        if (HoraInicio <= DateTime.Now)
                        {
                            this.RealizarRegeneracionSegunParametros();
                        }
                    }

                }


            }
            catch
            {
                return false;
            }

            return realizarRegeneracionKardex;




        }

        /// <summary>
        /// Takes a zero-based month index from 0 to 11; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string NombreMes(int numMes)
        {

            List<string> meses = new List<string>()
                    {
            "Enero",
            "Febrero",
            "Marzo",
            "Abril",
            "Mayo",
            "Junio",
            "Julio",
            "Agosto",
            "Septiembre",
            "Octubre",
            "Noviembre",
            "Diciembre",

            };



            return meses[numMes];


        }

        /// <summary>
        /// Takes a DayOfWeek number from 0 to 6, Sunday first. The returned name must match a
        /// boolean property on the configuration.
        /// </summary>
        private string NombreDiaSemana(int numDiaSemana)
        {
            List<string> meses = new List<string>()
                    {
            "Domingo",
            "Lunes",
            "Martes",
            "Miercoles",
            "Jueves",
            "Viernes",
            "Sabado",

            };



            return meses[numDiaSemana];



        }





        /// <summary>
        /// Runs the regeneration for the first configuration row without checking the schedule, but
        /// only when the row's EnProceso flag is false; otherwise it does nothing.
        /// </summary>
        public void RealizarRegeneracionSegunParametros()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

            IServiciosMovimientoInventario serviciosMovimientoInventario = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
            IServiciosArticuloCosteo serviciosArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            IServiciosBitacora serviciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
            IServiciosArticuloServicio serviciosArticuloServicio = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            IServiciosConfiguracionRegeneraciondeKardexProgramada serviciosConfiguracionRegeneraciondeKardexProgramada = (IServiciosConfiguracionRegeneraciondeKardexProgramada)ctx.GetObject("ServiciosConfiguracionRegeneraciondeKardexProgramada");


            // All SQL in this method runs inside the current transaction of the session's
            // database.
            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());


            ConfiguracionRegeneraciondeKardexProgramada config = new ConfiguracionRegeneraciondeKardexProgramada();
            IList<ConfiguracionRegeneraciondeKardexProgramada> listaConfig = this.FindAll();
            DateTime fechaHoy = DateTime.Today;
            if (listaConfig.Count > 0)
            {
                config = listaConfig[0];



                System.String ds = "";
                System.String sql = "";

                // Articulo must not be null, because Replace and Trim are called on it. Single
                // quotes are doubled for the SQL literal. A blank value skips the lookup and
                // leaves idArticulo as stored.
                sql = "select id from tblArticulos where clave = '" + config.Articulo.Replace("'", "''") + "' ";
                if (!string.IsNullOrEmpty(config.Articulo.Trim()))
                {
                    ds = serviciosBD.ObtenerFieldArticuloCosteo(tr, sql).ToString();
                    if (ds != null)
                    {
                        if (!string.IsNullOrEmpty(ds))
                        {
                            // An empty or "0" result means no article has that clave, so
                            // idArticulo keeps its stored value.
                            if (ds != "0")
                            {
                                config.idArticulo = ds;
                            }
                        }
                    }
                }




                // DiasARegenerar must parse as an integer. For example, "7" gives a range from
                // seven days before today up to today, both written as yyyy-MM-dd.
                string fechaInicialProceso = fechaHoy.AddDays(-int.Parse(config.DiasARegenerar)).ToString("yyyy-MM-dd");
                string fechaFinal = fechaHoy.ToString("yyyy-MM-dd");


                if (!config.EnProceso)
                {
                    Bitacora bitacora = new Bitacora
                    {
                        Catalogo = "KardexRegeneracionAutomatica",
                        Fecha = DateTime.Now,
                        Descripcion = "Se Realizo : Regeneracion Automatica Programada de Kardex ",
                        IdEmpresa = 1,
                        NombreEmpresa = "EMPRESA",
                        IdSucursal = 1,
                        NombreSucursal = "SUCURSAL",
                        IdUsuario = 1,
                        NombreUsuario = "USUARIO",
                        TipoMovimiento = EnumTipoMovimiento.Ninguno,
                    };


                    serviciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);



                    // The row is flagged in process and stamped with the server time before the
                    // regeneration starts. A later check therefore sees today's
                    // FechaProcesoRealizado with EnProceso set and does not start another run.
                    config.FechaProcesoRealizado = DateTime.Now;
                    config.ObservacionesyErrores = "Resultados : En Proceso";
                    config.EnProceso = true;
                    sql = "update tblConfiguracionRegeneraciondeKardexProgramada set fechaProcesoRealizado = getdate(), enProceso = 1, observacionesyErrores = '" + config.ObservacionesyErrores + "' where id = " + config.Id.ToString();
                    int fdsfsd = serviciosBD.EjecutarAccionTablaPorQuery(tr, sql);


                    // SoloCalculodeExistencias selects the express existence recalculation.
                    // Otherwise the full kardex regeneration runs over the same date range,
                    // company, branch, inventory account, category and article.
                    if (config.SoloCalculodeExistencias)
                    {
                        long retorno = serviciosArticuloCosteo.RegeneracionExpressdeRecaculodeExistencias(fechaInicialProceso, fechaFinal, config.Empresa, config.Sucursal, config.CuentadeInventario, config.Categoria,config.idArticulo);
                    }
                    else
                    {
                        String info = serviciosMovimientoInventario.RegenerarMovimientosdeInventariosKardexNueva(fechaInicialProceso, fechaFinal, config.Empresa, config.Sucursal, config.CuentadeInventario, config.idArticulo, "", "", true, true, null, config.Categoria, "");

                    }

                }

            }

        }




        /// <summary>
        /// Saves straight through the DAO with no access check.
        /// </summary>
        public override ConfiguracionRegeneraciondeKardexProgramada Save(ConfiguracionRegeneraciondeKardexProgramada entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            return _DAO.Save(entity);
        }

        public override ConfiguracionRegeneraciondeKardexProgramada FindById(int id)
        {
            return _DAO.FindById(id);
        }



        public override IList<ConfiguracionRegeneraciondeKardexProgramada> FindAll()
        {
            return _DAO.FindAll();
        }



        /// <summary>
        /// Updates straight through the DAO with no access check.
        /// </summary>
        public override ConfiguracionRegeneraciondeKardexProgramada Update(ConfiguracionRegeneraciondeKardexProgramada entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            return _DAO.Update(entity);
        }

        public override void Delete(ConfiguracionRegeneraciondeKardexProgramada entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
