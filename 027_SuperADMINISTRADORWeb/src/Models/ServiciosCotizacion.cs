/*
 * Prepares quote reports and handles saving, updating, loading and deleting quotes, with each call
 * going to the injected ICotizacionDAO. The report methods build a ParametrosReporteDTO and store
 * it in the web session under "ImpresionParametros", so they need a live HttpContext with a
 * session. SaveSL and UpdateSL first pass an access check for the session's "idEmpresa". They then
 * renumber the quote's detail lines and module rows and stamp the audit data with the current time
 * and user. The public Save, FindById, FindAll, Update and Delete only forward to their SL
 * counterparts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using System.Security.Policy;
using VelleLio.Base.Utils;
using System.Web;
using VelleLio.Base.View;
using Spring.Objects.Factory;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCotizacion : ServiciosBarraBotones<Cotizacion, int>, IServiciosCotizacion
    {
        private readonly ICotizacionDAO _DAO;

        /// <summary>
        /// Supplies the current user's id, used to stamp quotes, and the user name printed on each
        /// report row.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosCotizacion(ICotizacionDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        #region Reportes

        public void GuardarParametrosCotizacion(Cotizacion _parametros)
        {
            // Expects at least one record from ServiciosCotizadorOtrasOpciones, and only the first
            // record's FormatoCFD is used.
            var s3 = (IServiciosCotizadorOtrasOpciones)ContextRegistry.GetContext().GetObject("ServiciosCotizadorOtrasOpciones");
            GuardarParametrosCotizacion(_parametros, s3.FindAll()[0].FormatoCFD);
        }

        /// <summary>The quote's print with the print format of its screen's options (ServiciosCotizacionSN's quotes too).</summary>
        internal void GuardarParametrosCotizacion(Cotizacion _parametros, string formatoCFD)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var s = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            var s2 = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            List<object> DTOs;

            // An unsaved quote (Id 0) has no audit data yet, and the Fecha field built below reads
            // InformacionGenerica.Alta.Value. So it gets a creation time of now, stamped with the
            // current user.
            if (_parametros.Id == 0)
            {
                _parametros.InformacionGenerica = new InformacionGenerica
                {
                    Alta = DateTime.Now,
                    CodigoPersona = s2.FindDTOById(Convert.ToInt32(sm.idUsuario)),
                    Comentario = ""
                };
            }

            parametros.Titulo = "";
            parametros.TipoReporte = "true";
            parametros.Entidad = "rptCotizacion";
            parametros.Hql = "";
            parametros.OcultarEncabezados = false;
            parametros.IsTotalesDetalles = "1";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            // The whole quote is serialized to JSON here as the report's selection, before any
            // rows are built.
            parametros.Seleccion = JsonManager.ConvertObjectToJSON(_parametros);
            parametros.Rango = "";

            decimal subTotal = _parametros.Detalle.Select(f => f.Total).Sum();

            DTOs = new List<object>();
            ConvertirImporteALetras objetoAletra = new ConvertirImporteALetras();

            foreach (var item in _parametros.Detalle)
            {
                string _descripcion = "";
                decimal _costoManoObraPaquetes = 0;
                int _cantidadModulos = 0;
                List<bool> seleccionados = new List<bool>();

                // A detail line with module rows gets a license description listing only the
                // selected modules, while the flag of every module is recorded. Example: modules A
                // (selected), B (not) and C (selected) with Cantidad 5 give "…módulos: A, C,
                // <strong>5 Usuarios</strong>…" and a DetalleSeleccionado of "True,False,True".
                if (item.Detalle.Count > 0)
                {
                    _descripcion = "<span style=\"font-family:Arial; font-size: 11px;\"><strong>Licencia de Software para el Sistema Integral SuperADMINISTRADOR</strong> con los módulos: ";
                    foreach (var item2 in item.Detalle)
                    {
                        if (item2.Seleccionado)
                        {
                            // Module names are HTML-encoded because they are placed inside the
                            // span markup.
                            _descripcion += HttpUtility.HtmlEncode(item2.NombreModulo) + ", ";
                            _costoManoObraPaquetes += item2.Precio;
                        }
                        seleccionados.Add(item2.Seleccionado);
                    }
                    _descripcion += "<strong>" + item.Cantidad.ToString() + " Usuarios</strong> establecidos en el alcance.";
                    _descripcion += "</span>";
                    _cantidadModulos = item.Cantidad;
                }


                // One report row is added per detail line, and the company, branch, prospect and
                // quote fields repeat on every row. A line without module rows falls back to its
                // own encoded Nombre as the description.
                DTOs.Add(new
                {
                    Id = _parametros.Empresa.Id,
                    Clave = _parametros.Empresa.Clave,
                    Nombre = _parametros.Empresa.Nombre,
                    IdSucursal = _parametros.Sucursal.Id,
                    ClaveSucursal = _parametros.Sucursal.Clave,
                    NombreSucursal = _parametros.Sucursal.Nombre,
                    Prospecto = _parametros.Prospecto.Nombre,
                    Descripcion = !String.IsNullOrEmpty(_descripcion) ? _descripcion : "<span style=\"font-family:Arial; font-size: 11px;\"><strong>" + HttpUtility.HtmlEncode(item.Nombre) + "</span>",
                    ImporteCotizado = item.Total,
                    CantidadModulos = _cantidadModulos > 0 ? _cantidadModulos : item.Cantidad,
                    Fecha = string.Format("{0} de {1} del {2}",
                                   _parametros.InformacionGenerica.Alta.Value.Day.ToString("0#"),
                                   Tools.ObtenerMesNombre(_parametros.InformacionGenerica.Alta.Value.Month, false),
                                   _parametros.InformacionGenerica.Alta.Value.Year),
                    DetalleSeleccionado = string.Join(",", seleccionados.ToArray()),
                    NombreCotizacion = _parametros.Nombre,
                    TiempoImplantacion = _parametros.TiempoImplantacion,
                    FormasPago = _parametros.FormasPago,
                    Firma = _parametros.Firma,
                    FormatoCFD = formatoCFD,
                    NombreUsuario = sm.nombreUsuario
                });
            }



            parametros.ListObject = DTOs;
            // Replaces any earlier value under this session key, so the session keeps only the
            // latest prepared report.
            HttpContext.Current.Session["ImpresionParametros"] = parametros;
        }

        /// <summary>
        /// Prepares the quote list report: the filter object becomes the title source and the JSON
        /// selection, and the DAO query on that filter supplies the rows.
        /// </summary>
        public void GuardarParametrosCotizaciones(rptCotizacionesUI _parametros)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var s = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            var s2 = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            List<object> DTOs = new List<object>();

            parametros.Titulo = _parametros.NombreReporte;
            parametros.TipoReporte = "true";
            parametros.Entidad = "rptCotizaciones";
            parametros.Hql = "";
            parametros.OcultarEncabezados = false;
            parametros.IsTotalesDetalles = "1";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.Seleccion = JsonManager.ConvertObjectToJSON(_parametros);
            parametros.Rango = "";

            DTOs = _DAO.ObtenerCotizaciones(_parametros);

            parametros.ListObject = DTOs;
            HttpContext.Current.Session["ImpresionParametros"] = parametros;
        }

        #endregion Reportes

        public Cotizacion Save(Cotizacion entity)
        {
            return SaveSL(entity);
        }

        public Cotizacion SaveSL(Cotizacion entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var s = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            var s2 = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            // The session must hold "idEmpresa", because ToString on a missing entry throws before
            // the access check runs. A failed check raises ERROR0001 and nothing is saved.
            bool valor = s.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            Cotizacion res;
            if (!valor)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            string[] propiedades1 = new string[] { "Clave" };
            // Passes the Clave property name and value to the base class before any part of the
            // entity is changed.
            ExisteEntidadPorClave(propiedades1, new object[] { entity.Clave });

            // Detail lines are numbered 1..n, and each line's module rows restart at 1 for both
            // Orden and Clave. Each child gets a reference back to its parent. Example: two lines
            // with 3 and 2 modules give line Orden 1, 2, and module numbers 1, 2, 3 and 1, 2.
            int idx = 1;
            foreach (var item in entity.Detalle)
            {
                item.Orden = idx++;
                item.Cotizacion = entity;
                int idx2 = 1;
                foreach (var item2 in item.Detalle)
                {
                    item2.CotizacionDetalle = item;
                    item2.Orden = idx2;
                    item2.Clave = idx2++;
                }
            }

            // Any audit data already present is replaced, so a saved quote always carries a
            // creation time of now and the current user.
            entity.InformacionGenerica = new InformacionGenerica
            {
                Alta = DateTime.Now,
                CodigoPersona = s2.FindDTOById(Convert.ToInt32(sm.idUsuario)),
                Comentario = ""
            };

            res = _DAO.Save(entity);

            return res;
        }

        public Cotizacion FindById(int id)
        {
            return FindByIdSL(id);
        }

        public Cotizacion FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Cotizacion> FindAll()
        {
            return FindAllSL();
        }

        public IList<Cotizacion> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public Cotizacion Update(Cotizacion entity)
        {
            return UpdateSL(entity);
        }

        public Cotizacion UpdateSL(Cotizacion entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var s = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            var s2 = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            // The same session "idEmpresa" access check as SaveSL, which throws ERROR0001 on
            // refusal.
            bool valor = s.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!valor)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            int idx = 1;
            // The same renumbering and parent references as SaveSL, so the order of the submitted
            // lists decides the stored Orden and Clave values.
            foreach (var item in entity.Detalle)
            {
                item.Orden = idx++;
                item.Cotizacion = entity;

                int idx2 = 1;
                foreach (var item2 in item.Detalle)
                {
                    item2.CotizacionDetalle = item;
                    item2.Orden = idx2;
                    item2.Clave = idx2++;
                }
            }

            // Alta is kept and only the change time and user are set, so the entity must already
            // carry InformacionGenerica.
            entity.InformacionGenerica.Cambio = DateTime.Now;
            entity.InformacionGenerica.CodigoPersona = s2.FindDTOById(Convert.ToInt32(sm.idUsuario));
            Cotizacion entidad = _DAO.Update(entity);
            // Runs after the update, on the entity that Update returned.
            _DAO.EliminarDetalles(entidad);

            return entidad;
        }

        public void Delete(Cotizacion entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(Cotizacion entity)
        {
            // Deletion goes straight to the DAO, without the access check used by saving and
            // updating.
            _DAO.MakeTransient(entity);
        }
    }
}
