/*
 * Handles map records and the image file behind each one. The image folder is built from the
 * "pathSettings" configuration section, the session's database id and the map id. A physical path
 * is used for writing and a slash-separated relative path for display. Save and update check
 * company access in the session, then point every detail back at its map. Save also checks the
 * Clave field first. The map count is read with a raw SQL query on the session connection string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using VelleLio.Base.Handlers;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosMapa : ServiciosBarraBotones<Mapa, int>, IServiciosMapa
    {
        readonly IMapaDAO _DAO;
        /// <summary>
        /// Provides idBaseDatos and cadenaConexion for paths and queries.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosMapa(IMapaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }


        /// <summary>
        /// An upload with an empty file name writes nothing and returns the entity unchanged. Only
        /// an actual file updates ArchivoServidor.
        /// </summary>
        public Mapa GrabarImagenMapa(Mapa entity, PostedFile _file)
        {
            var ruta = ObtenerRutaFisica(entity.Id);


            // A null or empty name is kept as it is; otherwise only the last path segment is kept.
            var nombreArchivo = string.IsNullOrEmpty(_file.FileName) ? _file.FileName : System.IO.Path.GetFileName(_file.FileName);

            if (!string.IsNullOrEmpty(nombreArchivo))
            {
                //Si no existe el directorio lo cre
                if (!Directory.Exists(ruta))
                {
                    Directory.CreateDirectory(ruta);
                }

                /*
                 * Si existe una imagen del mismo tipo la borra para sustituirla con una nueva
                */
                var existentes = Directory.GetFiles(ruta);

                // Matching is a substring test on the full path, and only the first match is
                // deleted. For example, "a.png" also matches "...\xa.png".
                foreach (string existente in existentes)
                {
                    if (existente.Contains(nombreArchivo))
                    {
                        System.IO.File.Delete(existente);
                        break;
                    }
                }
                //Guarda la imagen en disco
                _file.SaveAs(ruta + nombreArchivo);

                // The uploaded stream is closed and disposed only after SaveAs has written it to
                // disk.
                _file.FileFisic.Close();
                _file.FileFisic.Dispose();

                // The server path is built from entity.Imagen, not from the uploaded file name.
                entity.ArchivoServidor = ObtenerRutaServidor(entity.Id) + entity.Imagen;

            }

            return entity;
        }

        /// <summary>
        /// Concatenates settings without adding separators, so RutaRaiz and RutaMapas must end with
        /// one. For example, RutaRaiz "Archivos\", idBaseDatos 3, RutaMapas "Mapas\" and id 7 give
        /// "Archivos\3\Mapas\7\", prefixed by SystemUrl.
        /// </summary>
        string ObtenerRutaFisica(int id)
        {
            PathSettings exePathSettings = (PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
            var rutaDeGuardado = exePathSettings.SystemUrl + exePathSettings.RutaRaiz + sm.idBaseDatos + System.IO.Path.DirectorySeparatorChar + exePathSettings.RutaMapas + id +
                                 System.IO.Path.DirectorySeparatorChar;
            return rutaDeGuardado;
        }
        public string ObtenerRutaServidor(int id)
        {
            PathSettings exePathSettings = (PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
            // Same layout as the physical path without SystemUrl, with backslashes turned into
            // slashes. With the same values it gives "Archivos/3/Mapas/7/".
            var rutaDeGuardado = exePathSettings.RutaRaiz.Replace('\\', '/') + sm.idBaseDatos + "/" + exePathSettings.RutaMapas.Replace('\\', '/') + id + "/";
            return rutaDeGuardado;
        }

        public int NumeroMapas()
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos _servicioDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Counts rows in tblMapas directly in SQL.
            int total = Convert.ToInt32(_servicioDatos.ExecuteScalar(sm.cadenaConexion, "select count(id) from tblMapas"));
            return total;
        }

        #region IGenericServices<Mapa,int> Members

        public Mapa Save(Mapa entity)
        {
            return SaveSL(entity);
        }


        public Mapa SaveSL(Mapa entity)
        {

            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool lValidacion = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!lValidacion)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }

            // Any exception raised by the base-class key check propagates, and the save does not
            // happen.
            ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });

            // Each detail is pointed back at this map before persisting. A null Detalle list would
            // throw here.
            foreach (var detalle in entity.Detalle)
            {
                detalle.Mapa = entity;
            }

            return _DAO.Save(entity);
        }
        public Mapa FindById(int id)
        {
            return FindByIdSL(id);
        }
        public Mapa FindByIdSL(int id)
        {
            var mapa = _DAO.FindById(id);
            mapa.ArchivoServidor = ObtenerRutaServidor(id) + mapa.Imagen;

            return _DAO.FindById(id);
        }
        public IList<Mapa> FindAll()
        {
            return FindAllSL();
        }
        public IList<Mapa> FindAllSL()
        {
            return _DAO.FindAll();
        }
        public Mapa Update(Mapa entity)
        {
            return UpdateSL(entity);
        }
        public Mapa UpdateSL(Mapa entity)
        {
             


             IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool lValidacion = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!lValidacion)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }
            
            // Same back-reference step as in SaveSL. Update does not repeat the Clave check.
            foreach (var detalle in entity.Detalle)
            {
                detalle.Mapa = entity;
            }

            return _DAO.Update(entity);
        }
        public void Delete(Mapa entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(Mapa entity)
        {
            // The map is removed first, then its details.
            _DAO.MakeTransient(entity);
            _DAO.EliminarDetalles(entity);
           
        }
        #endregion
    }
}
