using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Net.Mail;
using System.Web;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Implementación de los servicios del objeto de negocio ProduccionInsumos
    /// </summary>
    public class ServiciosProduccionInsumos : ServiciosBarraBotones<SuperADMINISTRADOR.Core.ProduccionInsumos, System.Int32>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProduccionInsumos

    {

        /// <summary>
        /// Referencia a los métodos de acceso a datos del objeto de negocio ProduccionInsumos
        /// </summary>
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.IProduccionInsumosDAO _DAO;
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dao">Referencia a la interfaz de métodos de acceso a datos del objeto de negocio ProduccionInsumos</param>
        public ServiciosProduccionInsumos(SuperADMINISTRADOR.Core.DataInterfaces.IProduccionInsumosDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Saves every row that has an article and deletes each stored row whose Id is not in the
        /// list, so the list passed in is taken as the full set of inputs. Rows with no article, or
        /// with article Id 0, are skipped and not kept. If such a row already exists in the
        /// database, it is deleted.
        /// </summary>
        public SuperADMINISTRADOR.Core.ListaProduccionInsumos GuardarListaProduccionInsumos(SuperADMINISTRADOR.Core.ListaProduccionInsumos lista)
        {
            // The ids are read before any save or update, so the rows inserted in the loop below
            // are not in this list and can never be deleted by the final loop.
            List<Int32> IdsInsumosEnBd = ObtenerListaIdsInsumosRegistrados();
            List<Int32> Id = new List<Int32>();

            foreach (ProduccionInsumos P in lista)
            {
                if (P.ArticuloServicio != null)
                {
                    if (P.ArticuloServicio.Id != 0)
                    {
                        // Id 0 marks a row that has never been stored. Any other Id is updated in
                        // place.
                        if (P.Id != 0)
                        {
                            Update(P);
                        }
                        else
                        {
                            Save(P);
                        }
                        // The Id is read after Save or Update, so a new row contributes the key it
                        // was just given. For example, stored ids {3,5} with list ids {3,0→7}
                        // delete only 5.
                        Id.Add(P.Id);
                    }
                }
            }

            foreach (int i in IdsInsumosEnBd)
            {
                // The search is linear over the kept ids, which is quadratic in the number of
                // rows. That is acceptable for short input lists.
                if (Id.IndexOf(i) == -1)
                {
                    // Delete goes straight to the DAO without the company access check that Save
                    // and Update make.
                    Delete(FindById(i));
                }
            }
            return lista;
        }

        /// <summary>
        /// Returns the article ids of the inputs for one product type, in Orden order, as a comma
        /// list such as "12,7,30". It returns an empty string when the type matches no branch or
        /// has no inputs.
        /// </summary>
        public string ObtenerIdArticulosInsumosParaReporte(enumTipoProductoProduccion tipoProducto)
        {
            StringBuilder sb = new StringBuilder();
            List<ProduccionInsumos> listaInsumos = new List<ProduccionInsumos>();
            if (tipoProducto == enumTipoProductoProduccion.PACAS)
            {
                 listaInsumos = _DAO.FindObjectsByQuery("Select pi from ProduccionInsumos  pi where pi.TipoProductoProduccion = " + ((int)tipoProducto).ToString()).Cast<ProduccionInsumos>().ToList();
            }

            if (tipoProducto == enumTipoProductoProduccion.MALLAS)
            {
                listaInsumos = _DAO.FindObjectsByQuery("Select pi from ProduccionInsumos  pi where pi.TipoProductoProduccion = " + ((int)tipoProducto).ToString()).Cast<ProduccionInsumos>().ToList();
            }
            if (tipoProducto == enumTipoProductoProduccion.CONFECCIONADOS)
            {
                listaInsumos = _DAO.FindObjectsByQuery("Select pi from ProduccionInsumos  pi where pi.TipoProductoProduccion = " + ((int)tipoProducto).ToString()).Cast<ProduccionInsumos>().ToList();
            }
            
            // The query has no ORDER BY, so sorting here fixes the order of the ids in the report.
            listaInsumos = listaInsumos.OrderBy(p => p.Orden).ToList();
            foreach (ProduccionInsumos I in listaInsumos)
            {
                // Every input of the type must have an ArticuloServicio, or this line throws.
                sb.Append( I.ArticuloServicio.Id.ToString());
                sb.Append(",");
            }
            // Only the trailing comma is removed. An empty list yields "".
            string Ids = sb.ToString().TrimEnd(new char[] { ',' });
            return Ids;
        }


        /// <summary>
        /// Same selection and Orden sorting as the report method, but it returns the entities
        /// themselves. The result is an empty list for a type that matches no branch.
        /// </summary>
        public List<ProduccionInsumos> ObtenerArticulosInsumosParaLotes(enumTipoProductoProduccion tipoProducto)
        {
            StringBuilder sb = new StringBuilder();
            List<ProduccionInsumos> listaInsumos = new List<ProduccionInsumos>();
            if (tipoProducto == enumTipoProductoProduccion.PACAS)
            {
                listaInsumos = _DAO.FindObjectsByQuery("Select pi from ProduccionInsumos  pi where pi.TipoProductoProduccion = " + ((int)tipoProducto).ToString()).Cast<ProduccionInsumos>().ToList();
            }

            if (tipoProducto == enumTipoProductoProduccion.MALLAS)
            {
                listaInsumos = _DAO.FindObjectsByQuery("Select pi from ProduccionInsumos  pi where pi.TipoProductoProduccion = " + ((int)tipoProducto).ToString()).Cast<ProduccionInsumos>().ToList();
            }
            if (tipoProducto == enumTipoProductoProduccion.CONFECCIONADOS)
            {
                listaInsumos = _DAO.FindObjectsByQuery("Select pi from ProduccionInsumos  pi where pi.TipoProductoProduccion = " + ((int)tipoProducto).ToString()).Cast<ProduccionInsumos>().ToList();
            }

            // Lots rely on the same Orden sequence as the report, so both methods must sort alike.
            listaInsumos = listaInsumos.OrderBy(p => p.Orden).ToList();

            return listaInsumos;
        }
        public List<Int32> ObtenerListaIdsInsumosRegistrados()
        {
            return _DAO.ObtenerListaIdsInsumosRegistrados();
        }
        /// <summary>
        /// Guarda un objeto de negocio ProduccionInsumos en la base de datos
        /// </summary>
        /// <param name="entity">Objeto de negocio ProduccionInsumos a guardar</param>
        /// <returns>Objeto de negocio ProduccionInsumos guardado</returns>
        public SuperADMINISTRADOR.Core.ProduccionInsumos Save(SuperADMINISTRADOR.Core.ProduccionInsumos entity)
        {
            // Verifica acceso a la empresa
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Requires "idEmpresa" in the current session. Without an HTTP context or that key,
            // this throws before the check runs.
            bool acceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Save(entity);
        }
        #region para sl
        public SuperADMINISTRADOR.Core.ProduccionInsumos SaveSL(SuperADMINISTRADOR.Core.ProduccionInsumos entity)
        {
            // Verifica acceso a la empresa
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Same company access check as Save. This copy must be kept in step with it.
            bool acceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Save(entity);
        }
        #endregion

        /// <summary>
        /// Localiza un objeto de negocio ProduccionInsumos en base al Id especificado
        /// </summary>
        /// <param name="id">Id del objeto a localizar</param>
        /// <returns>Objeto de negocio ProduccionInsumos localizado</returns>
        public SuperADMINISTRADOR.Core.ProduccionInsumos FindById(System.Int32 id)
        {
            return _DAO.FindById(id);
        }
        /// <summary>
        /// Obtiene todos los objetos de negocio ProduccionInsumos en un objeto lista de tipo IList
        /// </summary>
        /// <returns>Objeto lista con todos los objetos de negocio ProduccionInsumos</returns>
        public IList<SuperADMINISTRADOR.Core.ProduccionInsumos> FindAll()
        {

            // Sorted in memory after loading every row, so the list comes back in Orden order.
            return _DAO.FindAll().OrderBy(p => p.Orden).ToList();
        }        
        /// <summary>
        /// Modifica los datos de un objeto de negocio ProduccionInsumos en la base de datos
        /// </summary>
        /// <param name="entity">Objeto de negocio ProduccionInsumos a modificar</param>
        /// <returns>Objeto de negocio ProduccionInsumos modificado</returns>
        public SuperADMINISTRADOR.Core.ProduccionInsumos Update(SuperADMINISTRADOR.Core.ProduccionInsumos entity)
        {
            // Verifica acceso a la empresa
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Same session requirement and access check as Save. An update without access fails
            // with ERROR0001.
            bool acceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Elimina un objeto de negocio ProduccionInsumos de la base de datos
        /// </summary>
        /// <param name="entity">Objeto de negocio ProduccionInsumos a eliminar</param>
        public void Delete(SuperADMINISTRADOR.Core.ProduccionInsumos entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
