/*
 * Builds and reconciles post-production detail lines and their qualification entries from arrays
 * of row values, and wraps the detail DAO with access-checked save and update.
 * ObtenerProduccionDetalle loads the stored details for a PostProduccion, updates those a row
 * refers to by id and appends new ones. It then removes and deletes the stored details that no row
 * mentioned. ObtenerListaCalificadorDetalle and ObtenerCalificadorDetalle apply the same match,
 * append and prune scheme to a detail's Calificacion list, without deleting through the DAO. Save,
 * SaveSL, Update and UpdateSL each validate the session company first, while FindById, FindAll and
 * Delete call the DAO directly.
 */
#region
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using VelleLio.Base;
using Spring.Context;
using Spring.Context.Support;
#endregion
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPostProduccionDetalle : ServiciosBarraBotones<PostProduccionDetalle, int>, IServiciosPostProduccionDetalle
    {
        private readonly IPostProduccionDetalleDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase, which picks the open transaction used for the raw-material
        /// lookup in ObtenerProduccionDetalle.
        /// </summary>
        SessionManager sm = new SessionManager();
        public ServiciosPostProduccionDetalle(IPostProduccionDetalleDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Each element of detalle is itself an array read by position: 2 traceability, 4 and 5
        /// article id and name, 6 inventory account, 7 entry/exit concept, 8 to 12 quantity, unit
        /// cost, cost amount, order and equivalent quantity, 13 remarks, 14 cancel date, 16 stored
        /// detail id, 18 classified raw-material code, 19 shift.
        /// </summary>
        public List<PostProduccionDetalle> ObtenerProduccionDetalle(PostProduccion postProduccion, Array detalle)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProduccionMateriasPrimasClasificadas _servProduccionMPC = (IServiciosProduccionMateriasPrimasClasificadas)ctx.GetObject("ServiciosProduccionMateriasPrimasClasificadas");
            IServiciosBaseDatos _servBDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The lookup below runs inside the transaction already open for the session's current
            // database.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<PostProduccionDetalle> lsProDetalle = new List<PostProduccionDetalle>();

            // Starting from the stored details lets rows edit them in place. The same list is
            // returned with new lines added and unmatched stored ones removed.
            lsProDetalle = _DAO.ObtenerDetalledeProductoTermidado(postProduccion.Id);

            // Ids of stored details that some row matched; any stored detail whose id is absent
            // here is deleted after the loop.
            ArrayList lsIdDetMod = new ArrayList();

            int i = 0;


            foreach (Array row in detalle)
            {
                bool existe = false;
                i++;

                PostProduccionDetalle obja = new PostProduccionDetalle();

                #region Actualizar Detalle

                int tempInt = 0;
                // Column 16 holds a stored detail id. A blank, zero or unparsable value leaves
                // tempInt at 0, and the row becomes a new detail. An id not found in the stored
                // list also yields a new detail rather than an error.
                int.TryParse(row.GetValue(16).ToString(), out tempInt);
                if (tempInt > 0)
                {
                    obja = lsProDetalle.Where(f => f.Id.Equals(tempInt)).ToList().FirstOrDefault();

                    if (obja == null)
                    {
                        obja = new PostProduccionDetalle();
                    }
                    else
                        existe = true;
                }
                #endregion

                obja.Fecha = postProduccion.Fecha;
                obja.Hora = postProduccion.Hora;
                obja.TrazabilidadDetalle = row.GetValue(2).ToString();
                // Qualifications are cleared on every line here, including matched stored ones.
                // ObtenerCalificadorDetalle is the method in this class that fills that list.
                obja.Calificacion = null;
                obja.ArticuloServicio = new ArticuloDTO { Id = long.Parse(row.GetValue(4).ToString()), Nombre = row.GetValue(5).ToString() };
                obja.NombreArticulo = row.GetValue(5).ToString();

                // A code of "0" or "000" means the line has no classified raw material.
                if (row.GetValue(18).ToString() == "0" || row.GetValue(18).ToString() == "000")
                {
                    obja.MateriaPrimaClasificada = null;
                    obja.MateriaPrimaClasificadaCadena = "";
                }
                else
                {
                    // Zeros become spaces, the result is trimmed, and its first character is kept
                    // as the alternate key: "020" gives "2" and "300" gives "3". The untouched
                    // code is stored in MateriaPrimaClasificadaCadena.
                    string cla = row.GetValue(18).ToString().Replace('0', ' ').Trim().Substring(0, 1);
                    
                    // Single quotes in the key are doubled before it is placed in the SQL text.
                    // The returned field is cast directly to int and used as the raw-material id.
                    int IdMatPrima = (int)_servBDatos.ObtenerFieldArticuloCosteo(trans,"select id from tblProduccionMateriasPrimasClasificadas where claveAlterna =  '" + cla.Replace("'", "''") + "' ");

                    obja.MateriaPrimaClasificada = new ProduccionMateriasPrimasClasificadas { Id=IdMatPrima };

                    obja.MateriaPrimaClasificadaCadena = row.GetValue(18).ToString();
                }

                obja.CuentaInventario = new CuentaInventario { Id = int.Parse(row.GetValue(6).ToString()) };
                obja.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = int.Parse(row.GetValue(7).ToString()) };
                obja.Cantidad = decimal.Parse(row.GetValue(8).ToString());
                obja.CostoUnitario = decimal.Parse(row.GetValue(9).ToString());
                obja.ImporteCosto = decimal.Parse(row.GetValue(10).ToString());
                obja.Orden = int.Parse(row.GetValue(11).ToString());
                obja.CantidadEquivalente = decimal.Parse(row.GetValue(12).ToString());
                obja.Observaciones = row.GetValue(13).ToString();

                // The cancel date is set only when column 14 is non-empty, so a matched stored
                // line otherwise keeps its previous value.
                if (!String.IsNullOrEmpty(row.GetValue(14).ToString()))
                {
                    obja.FechaCancelada = Convert.ToDateTime(row.GetValue(14).ToString());
                }



                Array[] calificador = JScript.ConvertirEnArreglo(row.GetValue(3).ToString());


                // The shift is assigned only when column 19 is present, so a matched line with no
                // shift value keeps its old one.
                if (row.GetValue(19) != null)
                {
                    obja.Turno = new ProduccionTurno
                    {
                        Id = int.Parse(row.GetValue(19).ToString())
                    };
                }

                obja.PostProduccion = postProduccion;
                obja.Folio = postProduccion.Folio;

                // Matched lines already sit in lsProDetalle and are only recorded; new lines are
                // appended.
                if (existe)
                {
                    lsIdDetMod.Add(obja.Id);
                }
                else
                {
                    lsProDetalle.Add(obja);
                }
            }

            int cuenta = lsProDetalle.Count;

            // Walks backwards so that Remove does not shift entries not yet visited. Example:
            // stored ids 5 and 7, with rows referencing 5 and one new line. Detail 5 is updated,
            // the new line is appended, and 7 is removed from the list and passed to
            // MakeTransient.
            for (i = cuenta; i > 0; i--)
            {
                PostProduccionDetalle detalleOrden = lsProDetalle[i - 1];

                // Entries whose Id equals 0 are never pruned.
                if (!detalleOrden.Id.Equals(0))
                {
                    bool eliminar = true;

                    if (lsIdDetMod.Contains(detalleOrden.Id))
                    {
                        eliminar = false;
                    }

                    if (eliminar)
                    {
                        lsProDetalle.Remove(detalleOrden);
                        _DAO.MakeTransient(detalleOrden);
                    }
                }
            }

            return lsProDetalle;

        }

        /// <summary>
        /// Returns the stored lines for a production id straight from the DAO, with no
        /// reconciliation.
        /// </summary>
        public List<PostProduccionDetalle> ObtenerDetalledeProductoTermidado(Int64 idProduccion)
        {
            return _DAO.ObtenerDetalledeProductoTermidado(idProduccion);
        }


        /// <summary>
        /// Save and SaveSL share one body: both run the session-company access check and then save
        /// through the DAO.
        /// </summary>
        public PostProduccionDetalle Save(PostProduccionDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool acceso = _servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            
            return _DAO.Save(entity);
        }
        public PostProduccionDetalle SaveSL(PostProduccionDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool acceso = _servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Save(entity);
        }
        public PostProduccionDetalle FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<PostProduccionDetalle> FindAll()
        {
            return _DAO.FindAll();
        }
        /// <summary>
        /// Update and UpdateSL likewise share one body: the access check, then a DAO update.
        /// </summary>
        public PostProduccionDetalle Update(PostProduccionDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool acceso = _servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }
        public PostProduccionDetalle UpdateSL(PostProduccionDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool acceso = _servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }
        /// <summary>
        /// Unlike the save and update methods, deleting performs no access check.
        /// </summary>
        public void Delete(PostProduccionDetalle entity)
        {
            _DAO.MakeTransient(entity);
        }

        //para el detalle de Post produccion
        private ListaCalificaPostProduccionDetalle LlenadodeListaCalificadores(PostProduccionDetalle objDetail, Array rowD)
        {
            // Item 1 of rowD is an array of qualifier rows. A single null entry means there are
            // none, and null is returned.
            Array calificador = (Array)rowD.GetValue(1);

            if (calificador.Length == 1 && calificador.GetValue(0) == null)
            {
                return null;
            }

            ListaCalificaPostProduccionDetalle lstClasificaciones = new ListaCalificaPostProduccionDetalle();

            for (int j = 0; j < calificador.Length; j++)
            {
                Object[] rowdetalle = (object[])calificador.GetValue(j);
                CalificaPostProduccionDetalle detalle = new CalificaPostProduccionDetalle();
                CalificadordeProductoTerminado calificadordeProduccion = (CalificadordeProductoTerminado)rowdetalle[0];

                // Each qualifier row holds, by position, the qualifier object, value, order,
                // reference and remarks. Empty value or order strings are read as 0, and the
                // detail passed in becomes the parent.
                decimal valor = decimal.Parse(rowdetalle[1].ToString() == "" ? "0" : rowdetalle[1].ToString());
                int orden = int.Parse(rowdetalle[2].ToString() == "" ? "0" : rowdetalle[2].ToString());
                string referencia = string.IsNullOrEmpty(rowdetalle[3].ToString()) ? string.Empty : rowdetalle[3].ToString();
                string observaciones = string.IsNullOrEmpty(rowdetalle[4].ToString()) ? string.Empty : rowdetalle[4].ToString();
                int IdProcesoIndicador = int.Parse(rowdetalle[5].ToString() == "" ? "0" : rowdetalle[5].ToString());

                detalle.CalificadordeProductoTerminado = calificadordeProduccion;
                detalle.Valor = valor;
                detalle.Orden = orden;
                detalle.Referencia = referencia;
                detalle.Observaciones = observaciones;
                detalle.PostProduccionDetalle = objDetail;
                lstClasificaciones.Add(detalle);
            }

            return lstClasificaciones;

        }

        /// <summary>
        /// Column layout of each calificador row: 0 qualifier id, 1 value, 2 order, 4 reference, 5
        /// stored entry id, 6 quality date.
        /// </summary>
        public IList<CalificaPostProduccionDetalle> ObtenerListaCalificadorDetalle(Array calificador, PostProduccionDetalle detalle)
        {
            // When the detail already has entries, that same list object is used, so the edits and
            // removals below change detalle.Calificacion itself. Otherwise a fresh list is
            // returned and the detail is left untouched.
            IList<CalificaPostProduccionDetalle> lsCalificacionDet = new List<CalificaPostProduccionDetalle>();

            if (detalle.Calificacion != null)
            {
                if (detalle.Calificacion.Count > 0)
                {
                    lsCalificacionDet = detalle.Calificacion;
                }
            }

            ArrayList lsIdCalDet = new ArrayList();

            foreach (Array rowD in calificador)
            {
                CalificaPostProduccionDetalle obj = new CalificaPostProduccionDetalle();

                bool existe = false;
                bool modificar = false;

                //Modificar
                int intTemp = 0;
                // Matching rests on intTemp: an id above 0 found in the list is updated in place,
                // and anything else builds a new entry.
                existe = int.TryParse(rowD.GetValue(5).ToString(), out intTemp);
                if (intTemp > 0)
                {
                    obj = lsCalificacionDet.Where(f => f.Id.Equals(intTemp)).ToList().FirstOrDefault();

                    if (obj == null)
                    {
                        obj = new CalificaPostProduccionDetalle();
                    }
                    else
                        modificar = true;
                }

                obj.CalificadordeProductoTerminado = new CalificadordeProductoTerminado { Id = int.Parse(rowD.GetValue(0).ToString()) };
                obj.Valor = decimal.Parse(rowD.GetValue(1).ToString());
                obj.Orden = int.Parse(rowD.GetValue(2).ToString());
                obj.Referencia = rowD.GetValue(4).ToString();
                obj.FechaCalidad = Convert.ToDateTime(rowD.GetValue(6).ToString());
                obj.PostProduccionDetalle = detalle;

                if (modificar)
                {
                    lsIdCalDet.Add(obj.Id);
                }
                else
                {
                    lsCalificacionDet.Add(obj);
                }
            }

            int cuenta = lsCalificacionDet.Count;

            // Same backward prune as for production details: stored entries (Id not 0) that no row
            // matched are dropped from the list. Nothing is deleted through the DAO here.
            for (int i = cuenta; i > 0; i--)
            {
                CalificaPostProduccionDetalle detalleOrden = lsCalificacionDet[i - 1];

                if (!detalleOrden.Id.Equals(0))
                {
                    bool eliminar = true;

                    if (lsIdCalDet.Contains(detalleOrden.Id))
                    {
                        eliminar = false;
                    }

                    if (eliminar)
                    {
                        lsCalificacionDet.Remove(detalleOrden);
                    }
                }
            }

            return lsCalificacionDet;
        }

        /// <summary>
        /// Same reconciliation as ObtenerListaCalificadorDetalle, but it always works on
        /// detalle.Calificacion, creating it when null. It returns the detail itself, with the
        /// updated collection attached.
        /// </summary>
        public PostProduccionDetalle ObtenerCalificadorDetalle(Array calificador, PostProduccionDetalle detalle)
        {
            if (detalle.Calificacion == null)
            {
                detalle.Calificacion = new List<CalificaPostProduccionDetalle>();
            }

            ArrayList lsIdCalDet = new ArrayList();

            foreach (Array rowD in calificador)
            {
                CalificaPostProduccionDetalle obj = new CalificaPostProduccionDetalle();

                bool existe = false;
                bool modificar = false;

                //Modificar
                int intTemp = 0;
                existe = int.TryParse(rowD.GetValue(5).ToString(), out intTemp);
                if (intTemp > 0)
                {
                    obj = detalle.Calificacion.Where(f => f.Id.Equals(intTemp)).ToList().FirstOrDefault();

                    if (obj == null)
                    {
                        obj = new CalificaPostProduccionDetalle();
                    }
                    else
                        modificar = true;
                }

                obj.CalificadordeProductoTerminado = new CalificadordeProductoTerminado { Id = int.Parse(rowD.GetValue(0).ToString()) };
                obj.Valor = decimal.Parse(rowD.GetValue(1).ToString());
                obj.Orden = int.Parse(rowD.GetValue(2).ToString());
                obj.Referencia = rowD.GetValue(4).ToString();
                obj.FechaCalidad = Convert.ToDateTime(rowD.GetValue(6).ToString());
                obj.PostProduccionDetalle = detalle;

                if (modificar)
                {
                    lsIdCalDet.Add(obj.Id);
                }
                else
                {
                    detalle.Calificacion.Add(obj);
                }
            }

            int cuenta = detalle.Calificacion.Count;

            // Example: stored entries 3 and 8, with rows referencing 8 and one new entry. Entry 8
            // is updated, the new entry is appended and kept, and 3 is removed from the
            // collection.
            for (int i = cuenta; i > 0; i--)
            {
                CalificaPostProduccionDetalle detalleOrden = detalle.Calificacion[i - 1];

                if (!detalleOrden.Id.Equals(0))
                {
                    bool eliminar = true;

                    if (lsIdCalDet.Contains(detalleOrden.Id))
                    {
                        eliminar = false;
                    }

                    if (eliminar)
                    {
                        detalle.Calificacion.Remove(detalleOrden);
                    }
                }
            }

            return detalle;
        }
    }
}
