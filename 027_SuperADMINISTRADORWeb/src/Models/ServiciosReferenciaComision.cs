/*
 * Sorts bank statement movements into bank commissions and commission VAT, using
 * ReferenciaComision rules that this service also stores. BuscarComisionesBancarias reads the
 * current user's reconciliation indicators. It loads the rules for the indicated treasury account
 * through ObtenerReferenciasComisiones and fills a SQL script with the indicated ids and date
 * range. It then tests each returned row against the rules in list order. The database and user
 * come from the SessionManager field, and the company from the HTTP session. The public CRUD
 * methods forward to SL variants, and only SaveSL and UpdateSL check company access before
 * reaching the DAO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base.Utils;
using System.Web;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.View;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosReferenciaComision : ServiciosBarraBotones<ReferenciaComision, int>, IServiciosReferenciaComision
    {

        private readonly IReferenciaComisionDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase and idUsuario, both read in BuscarComisionesBancarias.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosReferenciaComision (IReferenciaComisionDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Returns every rule whose Ct has the given id. The id is concatenated into the query
        /// text, and the untyped result is cast item by item, so any element that is not a
        /// ReferenciaComision raises InvalidCastException.
        /// </summary>
        public List<ReferenciaComision> ObtenerReferenciasComisiones(int idCT)
        {
            var lista = ((System.Collections.IEnumerable)_DAO.FindObjectsByQuery("FROM ReferenciaComision c where c.Ct.Id=" + idCT, 1)).Cast<ReferenciaComision>().ToList();

            return lista;


        }

        /// <summary>
        /// The result holds only rows that matched some rule, each added at most once. TipoComision
        /// is 1 for a commission match or 2 for a VAT match, and the list is ordered by
        /// SucursalClave and then Fecha.
        /// </summary>
        public List<ConciliacionBancaria> BuscarComisionesBancarias()
        {

            // The collaborating services are looked up by name in the Spring context on each call.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosIndicacionConciliacion serviciosIndicacionConciliacion = (IServiciosIndicacionConciliacion)ctx.GetObject("ServiciosIndicacionConciliacion");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosProveedor serviciosProveedor = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");

            // Both scalar lookups and the script below run on the transaction currently open for
            // the session's database.
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<ConciliacionBancaria> Lista = new List<ConciliacionBancaria>();
            ConciliacionBancaria conciliacionBancaria;




            // The returned indicators drive everything below: Ct, Empresa, Sucursal, Serie and the
            // date range. FechaInicio and FechaFin must have values, since .Value is read.
            IndicacionConciliacion indicacionConciliacion = serviciosIndicacionConciliacion.ObtenerIndicadores(0, 0, Convert.ToInt32(sm.idUsuario));

            List<ReferenciaComision> lst = ObtenerReferenciasComisiones(((Nivel)indicacionConciliacion.Ct).Id);


            // The script file is read from Scripts\Tesoreria under the application base directory,
            // so it must ship with the site.
            var rutaScriptConciliacionBancaria = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Tesoreria\BuscarComisionesBancarias.sql";

            string querylstNuevo = Tools.LeerArchivo(rutaScriptConciliacionBancaria);

            // Placeholders are replaced as plain text, not as SQL parameters. Ids are written as
            // their ToString form, and both dates as eight-digit yyyyMMdd strings.
            querylstNuevo = querylstNuevo.Replace("@@CT", ((Nivel)indicacionConciliacion.Ct).Id.ToString()).Replace("@@Empresa", indicacionConciliacion.Empresa.Id.ToString()).Replace("@@Sucursal", indicacionConciliacion.Sucursal.Id.ToString()).Replace("@@Serie", indicacionConciliacion.Serie.Id.ToString()).Replace("@@FechaInicio", indicacionConciliacion.FechaInicio.Value.ToString("yyyyMMdd")).Replace("@@FechaFin", indicacionConciliacion.FechaFin.Value.ToString("yyyyMMdd"));


            ProveedorDTO proveedor = null;

            // isnull(...,0) turns a missing account row into 0, so Convert.ToInt32 never sees a
            // null. Only a positive id loads a provider; otherwise proveedor stays null on every
            // row.
            int idProveedorDiot = Convert.ToInt32( serviciosBaseDatos.ExecuteScalar(tran , string.Format("select isnull((select proveedorDIOT from tblCuentasTesoreriaNivel where idNivel = {0}),0);" , ((Nivel)indicacionConciliacion.Ct).Id) ));
            if (idProveedorDiot > 0)
            {
                proveedor = serviciosProveedor.FindByIdDTO(idProveedorDiot);
            }


            // Same pattern: a missing setting yields 0, and this single value is copied onto each
            // row.
            decimal IVAComisiones = Convert.ToDecimal(serviciosBaseDatos.ExecuteScalar(tran, string.Format("select isnull((select IVAComisiones from tblCuentasTesoreriaNivel where idNivel = {0}),0);", ((Nivel)indicacionConciliacion.Ct).Id)));

            // Columns are read by position below (0 Id, 1 Fecha, 2 Referencia, 3 Concepto, 4
            // Cargo, 5 Abono), so the script's select list must keep that order.
            var dt = serviciosBaseDatos.ObtenerDataTable(tran, querylstNuevo);

            foreach(DataRow row in dt.Rows)
            {

                conciliacionBancaria = new ConciliacionBancaria();
                conciliacionBancaria.Id = Convert.ToInt32(row[0]);

                conciliacionBancaria.Fecha = Convert.ToDateTime(row[1]);
                conciliacionBancaria.Empresa = new SuperADMINISTRADOR.Core.EmpresaDTO() { Id = indicacionConciliacion.Empresa.Id };
                CuentaTesoreriaNivel cuentaTesoreria = new CuentaTesoreriaNivel();
                ((Nivel)cuentaTesoreria).Id = ((Nivel)indicacionConciliacion.Ct).Id;
                conciliacionBancaria.Ct = cuentaTesoreria;
                conciliacionBancaria.Serie = new IndicacionConciliacionSerie { Id = indicacionConciliacion.Serie.Id };
                conciliacionBancaria.Referencia = row[2].ToString();
                conciliacionBancaria.Concepto = row[3].ToString();
                conciliacionBancaria.Cargo = Convert.ToDecimal(row[4]);
                conciliacionBancaria.Abono = Convert.ToDecimal(row[5]);
                // Every row starts as a commission; only a VAT match below changes it to 2.
                conciliacionBancaria.TipoComision = 1;
                conciliacionBancaria.CuentaContableBanco = indicacionConciliacion.Ct.CodigoContable;
                conciliacionBancaria.Proveedor = proveedor;
                conciliacionBancaria.IVAComisiones = IVAComisiones;

                // Rules are tried in list order, and within each rule the commission test runs
                // before the VAT test. The first hit adds the row and breaks out, so later rules
                // never see it, and a row matching nothing is dropped.
                foreach (ReferenciaComision indicador in lst)
                {


                    #region Verificamos si es una comision

                    Boolean bolReferenciaCumple = false;
                    Boolean bolConceptoCumple = false;

                    // Only the commission reference is null-guarded. ComisionConcepto,
                    // IVAReferencia and IVAConcepto are dereferenced directly, so each must be
                    // non-null for any rule.
                    string comisionReferencia = !string.IsNullOrEmpty(indicador.ComisionReferencia) ? indicador.ComisionReferencia : "";
                    string[] arrReferenciaComisiones = comisionReferencia.ToLower().Split(new char[] { ',' });
                    string[] arrConceptoComisiones = indicador.ComisionConcepto.ToLower().Split(new char[] { ',' });
                    string referenciaDescripcion = conciliacionBancaria.Referencia.ToLower().Trim();


                    #region Referencia
                    // A blank rule reference matches every movement. Otherwise an exact token
                    // match, or any token contained in the reference, is enough; for example, the
                    // token "com" matches the reference "comision spei".
                    if (string.IsNullOrEmpty(comisionReferencia.Trim()))
                    {
                        bolReferenciaCumple = true;
                    }
                    else if (arrReferenciaComisiones.Contains(referenciaDescripcion))
                    {
                        bolReferenciaCumple = true;
                    }
                    else
                    {
                        foreach (var itemCom in arrReferenciaComisiones)
                        {

                            if (referenciaDescripcion.Contains(itemCom))
                            {
                                bolReferenciaCumple = true;
                                break;
                            }


                        }


                    }
                    #endregion


                    #region Concepto
                    // noMatches counts matched tokens for the all-tokens mode. A blank rule
                    // concept matches every movement.
                    int noMatches = 0;
                    if (string.IsNullOrEmpty(indicador.ComisionConcepto.Trim()))
                    {
                        bolConceptoCumple = true;
                    }
                    else
                    {
                        foreach (var itemConcepto in arrConceptoComisiones)
                        {

                            // A token counts only if the concept contains it and contains neither
                            // "iva" nor "i.v.a.", which keeps VAT lines out of the commission
                            // test.
                            if (conciliacionBancaria.Concepto.ToLower().Contains(itemConcepto) && !conciliacionBancaria.Concepto.ToLower().Contains("iva") && !conciliacionBancaria.Concepto.ToLower().Contains("i.v.a."))
                            {
                                // With ComisionConceptoTodas, every token must appear. For tokens
                                // "comision,spei", concept "comision spei" gives noMatches 2,
                                // which equals the length 2, so it matches; "comision cheque"
                                // gives 1 and fails. Without it, the first matching token
                                // suffices.
                                if (indicador.ComisionConceptoTodas)
                                {
                                    noMatches++;
                                }
                                else
                                {
                                    bolConceptoCumple = true;
                                    break;
                                }
                            }
                        }
                        if (indicador.ComisionConceptoTodas && noMatches == arrConceptoComisiones.Length)
                        {
                            bolConceptoCumple = true;
                        }
                    }
                    #endregion

                    if (bolReferenciaCumple && bolConceptoCumple)
                    {



                        // The matching rule supplies the branch and expense account. Sucursal must
                        // be non-null, and its Clave later drives the sort.
                        conciliacionBancaria.Sucursal = indicador.Sucursal;
                        conciliacionBancaria.SucursalClave = indicador.Sucursal.Clave;
                        conciliacionBancaria.CuentaContableGasto = indicador.ComisionCodigoContable;
                     
                        Lista.Add(conciliacionBancaria);



                        break;
                    }


                    #endregion

                    #region Verificamos si es IVA

                    // This is the VAT test for the same rule: the flags are reset and the token
                    // lists rebuilt from the IVA fields. It mirrors the commission test, except
                    // that concepts are not screened for "iva".
                    bolReferenciaCumple = false;
                    bolConceptoCumple = false;

                     arrReferenciaComisiones = indicador.IVAReferencia.ToLower().Split(new char[] { ',' });
                     arrConceptoComisiones = indicador.IVAConcepto.ToLower().Split(new char[] { ',' });
                     referenciaDescripcion = conciliacionBancaria.Referencia.ToLower().Trim();


                    #region Referencia
                    if (string.IsNullOrEmpty(indicador.IVAReferencia.Trim()))
                    {
                        bolReferenciaCumple = true;
                    }
                    else if (arrReferenciaComisiones.Contains(referenciaDescripcion))
                    {
                        bolReferenciaCumple = true;
                    }
                    else
                    {
                        foreach (var itemCom in arrReferenciaComisiones)
                        {

                            if (referenciaDescripcion.Contains(itemCom))
                            {
                                bolReferenciaCumple = true;
                                break;
                            }


                        }


                    }
                    #endregion


                    #region Concepto
                    noMatches = 0;
                    if (string.IsNullOrEmpty(indicador.IVAConcepto.Trim()))
                    {
                        bolConceptoCumple = true;
                    }
                    else
                    {
                        foreach (var itemConcepto in arrConceptoComisiones)
                        {

                            if (conciliacionBancaria.Concepto.ToLower().Contains(itemConcepto))
                            {
                                if (indicador.IVAConceptoTodas)
                                {
                                    noMatches++;
                                }
                                else
                                {
                                    bolConceptoCumple = true;
                                    break;
                                }
                            }
                        }
                        // IVAConceptoTodas works like ComisionConceptoTodas: every token must be
                        // found in the concept.
                        if (indicador.IVAConceptoTodas && noMatches == arrConceptoComisiones.Length)
                        {
                            bolConceptoCumple = true;
                        }
                    }
                    #endregion

                    if (bolReferenciaCumple && bolConceptoCumple)
                    {
                        conciliacionBancaria.Sucursal = indicador.Sucursal;
                        conciliacionBancaria.SucursalClave = indicador.Sucursal.Clave;
                        // Marks the row as VAT and books it to IVACodigoContable instead of the
                        // commission account.
                        conciliacionBancaria.TipoComision = 2;
                        conciliacionBancaria.CuentaContableGasto = indicador.IVACodigoContable;
                        Lista.Add(conciliacionBancaria);
                        break;
                    }


                    #endregion


                }

                
            }
            
            // The sort is given as a text expression: branch key ascending, then date ascending.
            Lista = Lista.OrderBy("SucursalClave asc,Fecha asc").ToList();
            return Lista;
        }

        /// <summary>
        /// Each public CRUD method delegates to its SL counterpart, where any access check lives.
        /// </summary>
        public SuperADMINISTRADOR.Core.ReferenciaComision Save(SuperADMINISTRADOR.Core.ReferenciaComision entity)
        {
            
            return this.SaveSL(entity);
        }

        public SuperADMINISTRADOR.Core.ReferenciaComision SaveSL(SuperADMINISTRADOR.Core.ReferenciaComision entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The company id comes from Session["idEmpresa"]. A missing entry fails on ToString
            // and a non-numeric one on Convert.ToInt32, both before ValidarAcceso runs.
            bool tieneAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0,false);

            if (!tieneAcceso)
            {
                // A denied company stops the save before the DAO is reached.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.ReferenciaComision FindById(int id)
        {
            return this.FindByIdSL(id);
        }

        public SuperADMINISTRADOR.Core.ReferenciaComision FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.ReferenciaComision> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<SuperADMINISTRADOR.Core.ReferenciaComision> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.ReferenciaComision Update(SuperADMINISTRADOR.Core.ReferenciaComision entity)
        {
            return this.UpdateSL(entity);
        }

        public SuperADMINISTRADOR.Core.ReferenciaComision UpdateSL(SuperADMINISTRADOR.Core.ReferenciaComision entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The same company gate as SaveSL, applied to updates.
            bool tieneAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0,false);

            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.ReferenciaComision entity)
        {
            this.DeleteSL(entity);
        }

        /// <summary>
        /// Deletion goes to MakeTransient with no access check, as do FindByIdSL and FindAllSL for
        /// reads.
        /// </summary>
        public void DeleteSL(SuperADMINISTRADOR.Core.ReferenciaComision entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
