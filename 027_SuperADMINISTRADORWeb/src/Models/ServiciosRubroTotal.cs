/*
 * Manages the accounting groupings (rubros) that make up the balance sheet and income statement,
 * passing basic save, find, update and delete calls to the injected DAO.
 * ObtenerRubrosBalanceEstado first runs the SQL script in Ordenar, then loads rubros, sub-rubros,
 * sub-sub-rubros and accounts and nests them in memory under one root ItemConfigEdoRes. Code 1
 * selects the balance sheet and code 2 the income statement. ImprimirRubros flattens that tree
 * into indented text lines and leaves a report parameter object in the HTTP session rather than
 * returning it. Collaborating services are fetched by name from the Spring context on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosRubroTotal : ServiciosBarraBotones<RubroTotal, int>, IServiciosRubroTotal
    {
        /// <summary>
        /// Kept as the specific DAO interface because Eliminar and the typed Save/Update calls are
        /// made on it directly rather than through the base class.
        /// </summary>
        private IRubroTotalDAO _DAO;

        /// <summary>
        /// Used only by Ordenar, to pick which database's current transaction the ordering script
        /// joins.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosRubroTotal(IRubroTotalDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IGenericServices<RubroTotal,int> Members

        /// <summary>
        /// Routes through SaveSL so both entry points get the same key assignment.
        /// </summary>
        public RubroTotal Save(RubroTotal entity)
        {
            return SaveSL(entity);
        }

        public RubroTotal SaveSL(RubroTotal entity)
        {
            // A Clave of 0 means no key yet: the next one is computed only among rubros of the
            // same BalanceResultado, so entity.BalanceResultado must be set. If
            // BuscarClaveSiguiente yields 4, the new Clave is 5. A nonzero Clave goes to
            // ExisteEntidadPorClave, whose return value is discarded here.
            if (entity.Clave == 0)
                entity.Clave = Convert.ToInt32(BuscarClaveSiguiente(new string[] { typeof(RubroTotal).Name, "BalanceResultado.Id=" + entity.BalanceResultado.Id }, "Clave")) + 1;
            else
                ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });

            return _DAO.Save(entity);
        }

        public RubroTotal FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<RubroTotal> FindAll()
        {
            return _DAO.FindAll();
        }

        #endregion

        #region IGenericServices<RubroTotal,int> Members

        /// <summary>
        /// Update and UpdateSL are identical and, unlike SaveSL, do no key checks.
        /// </summary>
        public RubroTotal Update(RubroTotal entity)
        {
            return _DAO.Update(entity);
        }

        public RubroTotal UpdateSL(RubroTotal entity)
        {
            return _DAO.Update(entity);
        }
        #endregion

        #region IGenericServices<RubroTotal,int> Members

        /// <summary>
        /// Deletion goes through the DAO's Eliminar rather than a base-class delete.
        /// </summary>
        public void Delete(RubroTotal entity)
        {
            _DAO.Eliminar(entity);
        }

        #endregion

        #region IServiciosRubroTotal Members

        public List<ItemConfigEdoRes> ObtenerRubrosEstadoResultado(int idEmpresa)
        {
            return ObtenerRubrosBalanceEstado(idEmpresa, 2);
        }

        public List<ItemConfigEdoRes> ObtenerRubrosBalance(int idEmpresa)
        {
            return ObtenerRubrosBalanceEstado(idEmpresa, 1);
        }

        /// <summary>
        /// Returns nothing. The caller must read Session["ImpresionParametros"] afterward, and a
        /// live HttpContext with session state is required. The balance flag maps true to code 1
        /// and false to code 2.
        /// </summary>
        public void ImprimirRubros(int idEmpresa, bool balance)
        {
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            parametros.Titulo = "CONFIGURACIÓN DE ESTADO DE " + (balance ? "POSICIÓN FINANCIERA" : "RESULTADOS");
            parametros.TipoReporte = "true";
            parametros.Entidad = "rptRubrosReporte";
            parametros.Hql = "";
            parametros.OcultarEncabezados = false;
            parametros.IsTotalesDetalles = "1";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.Seleccion = "";
            parametros.Rango = "";
            // ObtenerRubrosBalanceEstado always returns a list holding exactly one root node, so
            // only index 0 is read and the Count check always passes.
            List<ItemConfigEdoRes> edoResultados = ObtenerRubrosBalanceEstado(idEmpresa, balance ? 1 : 2);
            List<string> datosImpresion = new List<string>();
            if (edoResultados.Count > 0)
            {
                datosImpresion.Add(edoResultados[0].Nombre);
                foreach (ItemConfigEdoRes rubro in edoResultados[0].Detalle)
                {
                    // Each nesting level adds four spaces. A node whose type differs from the
                    // level's expected type gets four more, so an account hanging directly under a
                    // rubro prints with 8 leading spaces instead of the rubro's 4.
                    datosImpresion.Add(string.Format("    {0}", rubro.Tipo == enumTipoConfEdoRes.Rubro ? rubro.Nombre : string.Format("    {0}", rubro.Nombre)));
                    foreach (ItemConfigEdoRes subRubro in rubro.Detalle)
                    {
                        // Under a sub-rubro, sub-sub-rubros print at 8 spaces and accounts
                        // attached straight to the sub-rubro at 12.
                        datosImpresion.Add(string.Format("        {0}", subRubro.Tipo == enumTipoConfEdoRes.SubRubro ? subRubro.Nombre : string.Format("    {0}", subRubro.Nombre)));
                        foreach (ItemConfigEdoRes subSubRubro in subRubro.Detalle)
                        {
                            // Same rule one level deeper: 12 spaces for a sub-sub-rubro and 16 for
                            // an account at this level.
                            datosImpresion.Add(string.Format("            {0}", subSubRubro.Tipo == enumTipoConfEdoRes.SubSubRubro ? subSubRubro.Nombre : string.Format("    {0}", subSubRubro.Nombre)));
                            foreach (ItemConfigEdoRes cuenta in subSubRubro.Detalle)
                            {
                                // Deepest level: accounts under a sub-sub-rubro always print at 16
                                // spaces.
                                datosImpresion.Add(string.Format("                {0}", cuenta.Nombre));
                            }
                        }
                    }
                }
            }
            // Each line becomes an anonymous object with a single LineaImpresion property, in the
            // same order as datosImpresion, as the ListObject payload.
            List<dynamic> datos = new List<dynamic>();
            foreach(string linea in datosImpresion)
            {
                datos.Add(new
                {
                    LineaImpresion = linea
                });
            }
            parametros.ListObject = datos;

            System.Web.HttpContext.Current.Session["ImpresionParametros"] = parametros;          
        }

        /// <summary>
        /// Obtener todos los rubros balance o estado en un objeto estandar configurable
        /// </summary>
        /// <param name="idEmpresa">Id de la empresa</param>
        /// <param name="reporte">1-Balance, 2-Estado</param>
        private List<ItemConfigEdoRes> ObtenerRubrosBalanceEstado(int idEmpresa, int reporte)
        {
            // Services are resolved by their Spring object names each time this runs. A missing
            // name or a wrong interface cast fails here before any data is read.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSubrubrosubtotal _servicioSubRubro = (IServiciosSubrubrosubtotal)ctx.GetObject("ServiciosSubrubrosubtotal");
            IServiciosSubsubrubro _servicioSubSubRubro = (IServiciosSubsubrubro)ctx.GetObject("ServiciosSubsubrubro");
            IServiciosCuentaContable _servicioCuentaContable = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");

            // The ordering script runs before any list is loaded, so every collection below
            // reflects whatever that script changes.
            Ordenar();

            List<ItemConfigEdoRes> rubrosTotales = new List<ItemConfigEdoRes>();
            // Every rubro is loaded and then filtered in memory by the report code. Sub-rubros and
            // sub-sub-rubros are loaded unfiltered, while only the accounts are restricted to the
            // company.
            List<RubroTotal> rubros = FindAll().Where(f => f.BalanceResultado.Clave == reporte).ToList();
            List<Subrubrosubtotal> subRubros = _servicioSubRubro.FindAll().ToList();
            List<Subsubrubro> subSubRubros = _servicioSubSubRubro.FindAll().ToList();
            List<CuentaContable> cuentasContables = _servicioCuentaContable.ObtenerCuentasContablesRubros(idEmpresa);
            
            // The root node has no source entity, which is why obj is null. Every rubro found is
            // attached beneath it, and an empty result still yields this one root.
            ItemConfigEdoRes rubroTotal = ObtenerItemConfigPorTipo(reporte == 1 ? enumTipoConfEdoRes.Balance : enumTipoConfEdoRes.EstadoResultado, null);           

            foreach (RubroTotal rubro in rubros)
            {
                ItemConfigEdoRes rubroItem = ObtenerItemConfigPorTipo(enumTipoConfEdoRes.Rubro, rubro);

                List<Subrubrosubtotal> subRubrosFiltrados = subRubros.Where(f => f.RubroTotal.Id == rubro.Id).ToList();

                foreach (Subrubrosubtotal subRubro in subRubrosFiltrados)
                {
                    ItemConfigEdoRes subRubroItem = ObtenerItemConfigPorTipo(enumTipoConfEdoRes.SubRubro, subRubro);

                    List<Subsubrubro> subSubRubrosFiltrados = subSubRubros.Where(f => f.Subrubrosubtotal.Id == subRubro.Id).ToList();

                    foreach (Subsubrubro subSubRubro in subSubRubrosFiltrados)
                    {
                        ItemConfigEdoRes subSubRubroItem = ObtenerItemConfigPorTipo(enumTipoConfEdoRes.SubSubRubro, subSubRubro);

                        // Accounts tied to this sub-sub-rubro, sorted by OrdenRubro. The null
                        // check skips accounts with no sub-sub-rubro.
                        List<CuentaContable> cuentasSubSubRubros = cuentasContables.Where(f => f.Subsubrubro != null && f.Subsubrubro.Id == subSubRubro.Id ).OrderBy(f => f.OrdenRubro).ToList();
                        foreach (CuentaContable cuenta in cuentasSubSubRubros)
                        {
                            ItemConfigEdoRes cuentaItem = ObtenerItemConfigPorTipo(enumTipoConfEdoRes.CuentaContable, cuenta);
                            subSubRubroItem.Detalle.Add(cuentaItem);
                        }

                        subRubroItem.Detalle.Add(subSubRubroItem);
                    }
                    // Accounts linked to the sub-rubro but not to any sub-sub-rubro, so none is
                    // listed twice.
                    List<CuentaContable> cuentasSub = cuentasContables.Where(f => f.Subrubrosubtotal != null && f.Subsubrubro == null && f.Subrubrosubtotal.Id == subRubro.Id).OrderBy(f => f.OrdenRubro).ToList();
                    foreach (CuentaContable cuenta in cuentasSub)
                    {
                        ItemConfigEdoRes cuentaItem = ObtenerItemConfigPorTipo(enumTipoConfEdoRes.CuentaContable, cuenta);
                        subRubroItem.Detalle.Add(cuentaItem);
                    }

                    // Sorting on a boolean puts false before true, and LINQ's OrderBy is stable.
                    // Accounts therefore come before sub-sub-rubros and each group keeps its prior
                    // order, e.g. [SS1, SS2, C1] becomes [C1, SS1, SS2].
                    subRubroItem.Detalle = subRubroItem.Detalle.OrderBy(f => f.Tipo == enumTipoConfEdoRes.SubSubRubro).ThenBy(f => f.Tipo == enumTipoConfEdoRes.CuentaContable).ToList();
                    rubroItem.Detalle.Add(subRubroItem);
                }

                // Accounts attached to the rubro itself, with neither a sub-rubro nor a
                // sub-sub-rubro set.
                List<CuentaContable> cuentasDiRecto = cuentasContables.Where(f => f.RubroTotal != null && f.Subrubrosubtotal == null && f.Subsubrubro == null && f.RubroTotal.Id == rubro.Id).OrderBy(f => f.OrdenRubro).ToList();
                foreach (CuentaContable cuenta in cuentasDiRecto)
                {
                    ItemConfigEdoRes cuentaItem = ObtenerItemConfigPorTipo(enumTipoConfEdoRes.CuentaContable, cuenta);
                    rubroItem.Detalle.Add(cuentaItem);
                }
                // Same stable boolean sort as for sub-rubros: direct accounts first, then
                // sub-rubros in their loaded order.
                rubroItem.Detalle = rubroItem.Detalle.OrderBy(f => f.Tipo == enumTipoConfEdoRes.SubRubro).ThenBy(f => f.Tipo == enumTipoConfEdoRes.CuentaContable).ToList();                

                rubroTotal.Detalle.Add(rubroItem);
            }
            rubrosTotales.Add(rubroTotal);
            return rubrosTotales;
        }

        /// <summary>
        /// obj is dynamic, so its members are bound at run time. Passing an object that lacks a
        /// read property such as AplicaResultadoEjercicio throws at run time, not at compile time.
        /// A tipo with no matching case returns the empty item created first.
        /// </summary>
        public ItemConfigEdoRes ObtenerItemConfigPorTipo(enumTipoConfEdoRes tipo, dynamic obj)
        {
            ItemConfigEdoRes resultado = new ItemConfigEdoRes();
            switch (tipo)
            {
                // Both report roots use fixed values and ignore obj. Id and Clave equal the report
                // code, 1 or 2.
                case enumTipoConfEdoRes.Balance:
                    resultado = new ItemConfigEdoRes
                    {
                        Id = 1,
                        Clave = 1,
                        Nombre = "ESTADO DE POSICIÓN FINANCIERA",
                        Tipo = tipo
                    };
                    break;

                case enumTipoConfEdoRes.EstadoResultado:
                    resultado = new ItemConfigEdoRes
                    {
                        Id = 2,
                        Clave = 2,
                        Nombre = "ESTADO DE RESULTADOS",                        
                        Tipo = tipo
                    };
                    break;

                case enumTipoConfEdoRes.Rubro:
                    resultado = new ItemConfigEdoRes
                    {
                        Id = obj.Id,
                        Clave = obj.Clave,
                        Nombre = obj.Nombre,
                        ToolTipRender = "Rubro: " + obj.Nombre,
                        Tipo = tipo,
                        AplicaResultadoEjercicio = obj.AplicaResultadoEjercicio,
                        UsarSaldoAlMomento = obj.UsarSaldoAlMomento
                    };
                    break;

                case enumTipoConfEdoRes.SubRubro:
                    resultado = new ItemConfigEdoRes
                    {
                        Id = obj.Id,
                        Clave = obj.Clave,
                        Nombre = obj.Nombre,
                        ToolTipRender = "SubRubro: " + obj.Nombre,
                        Tipo = tipo,
                        AplicaResultadoEjercicio = obj.AplicaResultadoEjercicio,
                        UsarSaldoAlMomento = obj.UsarSaldoAlMomento
                    };
                    break;

                case enumTipoConfEdoRes.SubSubRubro:
                    resultado = new ItemConfigEdoRes
                    {
                        Id = obj.Id,
                        Clave = obj.Clave,
                        Nombre = obj.Nombre,
                        ToolTipRender = "SubSubRubro: " + obj.Nombre,
                        Tipo = tipo,
                        AplicaResultadoEjercicio = obj.AplicaResultadoEjercicio,
                        UsarSaldoAlMomento = obj.UsarSaldoAlMomento
                    };
                    break;

                case enumTipoConfEdoRes.CuentaContable:
                    resultado = new ItemConfigEdoRes
                    {
                        Id = obj.Id,
                        Clave = obj.Clave,
                        Nombre = string.Format("{0} {1} {2}", obj.OrdenRubro, obj.Clave, obj.Nombre),
                        ToolTipRender = string.Format("{0} {1}", obj.LineaImpresion, obj.Nombre),
                        Tipo = tipo,
                        EsVenta = obj.EsVenta,
                        CuentaSubCuenta = obj.CuentaSubCuenta == 1
                    };
                    break;
            }
            return resultado;
        }

        /// <summary>
        /// Reads the script file from the application's base directory on every call and runs it as
        /// a single non-query command. A missing file or a failing statement stops
        /// ObtenerRubrosBalanceEstado before it builds anything.
        /// </summary>
        public void Ordenar()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            //Obtener el servicio de consulta / ejecuciÓn
            IServiciosBaseDatos _sp = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The script joins the current transaction of the session's selected database, so its
            // changes commit or roll back with that transaction.
            System.Data.SqlClient.SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string scriptStoredProcedures = AppDomain.CurrentDomain.BaseDirectory.ToString();

            scriptStoredProcedures += "Scripts\\Contabilidad\\RubrosSubRubrosOrdenar.sql";
            string storeProcedures = Tools.LeerArchivo(scriptStoredProcedures);
            _sp.ExecuteNonQuery(storeProcedures, tran);
        }
        #endregion
    }
}
