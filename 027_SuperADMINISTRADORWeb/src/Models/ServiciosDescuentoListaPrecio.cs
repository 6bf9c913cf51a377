using System;

using System.Collections.Generic;



using System.Collections;

using SuperADMINISTRADOR.Core;

using SuperADMINISTRADOR.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core.DataInterfaces;

using System.Linq.Expressions;

using NHibernate.Criterion;

using System.Web.Mvc;

using VelleLio.Base.Excepciones;

using SuperADMINISTRADOR.Web.Controllers;

using VelleLio.Base.View;



namespace SuperADMINISTRADOR.Web.Models

{
    /// <summary>

    /// Implementación de la interfaz para los servicios del negocio

    /// </summary>

    public class ServiciosDescuentoListaPrecio : ServiciosBarraBotones<DescuentoListaPrecio, Int32>, IServiciosDescuentoListaPrecio

    {

        /// <summary>

        /// Variable para el uso servicios de accesos a datos de DescuentoListaPrecio

        /// </summary>

        private IDescuentoListaPrecioDAO _DAO;

        private SessionManager sm = new SessionManager();

        /// <summary>

        /// Constructor con parametros de la clase

        /// </summary>

        /// <param name="dao">objeto para el acceso a datos</param>

        public ServiciosDescuentoListaPrecio(IDescuentoListaPrecioDAO dao)

            : base(dao)

        {

            _DAO = dao;

        } 

        #region IServiciosDescuento Members

        /// <summary>

        /// Se obtiene los datos del model para registrar el descuento

        /// </summary>

        /// <returns>Devuelve objeto de la entidad descuento</returns>

        public DescuentoListaPrecio ObtenerDescuentoListaPrecio(int id, int clave, string nombre, Array descuentos, int tipoDescuento, string fechabaja, string comentarios,int idusuario)

        {

            //Se crea la variable para guardar la entidad

            DescuentoListaPrecio descuento = new DescuentoListaPrecio();



            // With a positive id the stored entity is loaded and its fields are overwritten below;
            // with zero or a negative id a fresh entity is built.
            if (id > 0)

            {

                //Se consulta la entidad

                descuento = FindById(id);

            }



            //Se crea la lista para almacenar los porcentajes

            Array porcentajes; 



            //Se crea la lista com los porcentaje de descuento recibidos

            IList<PorcentajeDescuento> listaPorcentajes = new List<PorcentajeDescuento>();



            // Si la cantidad de decuentos es mayor a cero

            if (descuentos.Length > 0)

            {

                for (int info = 0; info < descuentos.Length; info++)

                {

                    // Every element of descuentos must be a string; the cast throws for any other
                    // type.
                    porcentajes = ((string)descuentos.GetValue(info)).Split(',');



                    //Porcentaje de descuento

                    PorcentajeDescuento porcentajeDescuento = new PorcentajeDescuento();



                    // Each row is a comma-separated string; field 0 is never read, field 1 is the
                    // client percentage, field 2 the sales percentage and field 3 the work
                    // percentage. A row such as "x,5,10,2" gives clients 5, sales 10, works 2. A
                    // row with fewer than four fields throws when the missing index is read.
                    porcentajeDescuento.PorcentajeClientes = Convert.ToDecimal(porcentajes.GetValue(1));

                    porcentajeDescuento.PorcentajeTrabajos = Convert.ToDecimal(porcentajes.GetValue(3));

                    porcentajeDescuento.PorcentajeVentas = Convert.ToDecimal(porcentajes.GetValue(2));



                    listaPorcentajes.Add(porcentajeDescuento);

                }

            }



            //Se le asignan los valores a la clase de descuento

            descuento.Clave = clave;

            descuento.Nombre = nombre;

            // The list is replaced as a whole, so on an existing record every percentage row is
            // rebuilt from the submitted rows. An empty array leaves the record with no
            // percentages.
            descuento.PorcentajeDescuento = listaPorcentajes;



            // The type is set only when the record has none, so an existing record keeps its
            // stored type and the tipoDescuento argument is then ignored.
            if (descuento.TipoDescuento == null)

            {

                descuento.TipoDescuento = new TipoDescuento();

                descuento.TipoDescuento.Id = tipoDescuento;

            }



            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosUsuario comandoUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            // The user is looked up through the Spring context on every call, so the
            // "ServiciosUsuario" object must be registered there.
            UsuarioDTO usuario = comandoUsuario.FindDTOById(idusuario);



            //Se crea la informacion general

            if (descuento.InformacionGenerica == null)

            {

                descuento.InformacionGenerica = new InformacionGenerica();

            }

            // Only id zero is treated as a new record and stamped with the creation date. A
            // negative id still builds a fresh entity but goes down the change branch and gets
            // Cambio instead.
            if (id == 0)

            {

                // Converting today's date to a short string and back drops the time part, the same
                // as DateTime.Today, but it depends on the current culture's date format.
                descuento.InformacionGenerica.Alta = Convert.ToDateTime(DateTime.Today.ToShortDateString().ToString());

                descuento.InformacionGenerica.Comentario = comentarios;

                descuento.InformacionGenerica.CodigoPersona = usuario;

            }

            else

            {

                descuento.InformacionGenerica.Cambio = DateTime.Today;

                descuento.InformacionGenerica.Comentario = comentarios;

                descuento.InformacionGenerica.CodigoPersona = usuario;

            }

            descuento.InformacionGenerica.Comentario = comentarios;

            // Only the exact empty string clears the end date. Any other text must parse as a date
            // or Convert.ToDateTime throws.
            if (fechabaja == "")

            {

                descuento.InformacionGenerica.Baja = null;

            }

            else

            {

                // The round trip through a two-digit year format keeps only the date part, and it
                // parses back under the current culture.
                descuento.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(fechabaja).ToString("dd/MM/yy"));

            }

            



            //Se regresa el descuento

            return descuento;

        }



        /// <summary>

        /// Método para obtener el descuento de cliente y línea

        /// </summary>

        /// <param name="linea">Línea</param>

        /// <returns>Regresa el descuento del cliente y la línea </returns>

        public DescuentoListaPrecio ObtenerDescuentoListaPrecio(Linea linea)

        {

            // A null line or a line without a positive id returns null without querying the data
            // layer.
            if (linea != null)

            {

                if (linea.Id > 0)

                {

                    return _DAO.ObtenerDescuentoListaPrecio(linea);

                }

            }

            return null;

        }



        /// <summary>

        /// Metodo que obtiene las listas de precios para la tabla de porcentaje de descuento por cliente

        /// </summary>

        /// <returns></returns>

        public IList<PorcentajeDescuentoListaPrecio> ObtenerListasDePreciosParaDescuento()

        {

            //Se obtiene el contexto de la aplicacion

            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            // One row per price list, its percentages at zero, for a new record's grid.
            IList<PorcentajeDescuentoListaPrecio> listasPreciosD = new List<PorcentajeDescuentoListaPrecio>();
            foreach (ListaDePrecio lista in ((IServiciosListaDePrecio)ctx.GetObject("ServiciosListaDePrecio")).FindAll())
            {
                listasPreciosD.Add(new PorcentajeDescuentoListaPrecio { Nombre = lista.Nombre, PorcentajeClientes = "0", PorcentajeVentas = "0", PorcentajeTrabajos = "0" });
            }



            //Se regresa la lista

            return listasPreciosD;

        }



        /// <summary>

        /// Permite registrar la información

        /// </summary>

        /// <param name="desc">Información a registrar</param>

        public DescuentoListaPrecio Save(DescuentoListaPrecio desc)

        {
            
            // A nonzero id means the record already exists, so it is updated and the key check is
            // skipped.
            if (desc.Id != 0)
            {
                _DAO.Update(desc);
            }
            else
            {
                try
                {
                    // The check signals a clash on Clave by throwing ClaveExistenteException. The
                    // record then takes the new key carried by the exception, and ClaveNueva must
                    // parse as an integer.
                    ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { desc.Clave });
                }
                catch (ClaveExistenteException cEx)
                {
                    desc.Clave = Int32.Parse(cEx.ClaveNueva);

                    // After a clash, saving here and again below calls _DAO.Save twice on the same
                    // entity.
                    _DAO.Save(desc);
                }
                catch (Exception Ex)
                {
                    // Rethrowing with "throw Ex" resets the stack trace of the original exception.
                    throw Ex;
                }

                _DAO.Save(desc);
            }

            

            return desc;
        }


        public DescuentoListaPrecio SaveSL(DescuentoListaPrecio entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario comandoUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            //Se crea la informacion general
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }
            // Alta is always set to today here, even when the entity already carries creation
            // information.
            entity.InformacionGenerica.Alta = DateTime.Today;
            // The acting user comes from the session rather than a parameter, so sm.idUsuario must
            // hold a value whose text parses as an integer.
            entity.InformacionGenerica.CodigoPersona = comandoUsuario.obtenerUsuarioClaveNombrePorId(Int32.Parse(sm.idUsuario.ToString()));

            try
            {
                // Same key clash handling as in Save: on a clash the new key is applied before
                // saving.
                ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            }
            catch (ClaveExistenteException cEx)
            {
                entity.Clave = Int32.Parse(cEx.ClaveNueva);

                _DAO.Save(entity);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

            _DAO.Save(entity);



            return entity;
        }



        /// <summary>

        /// Permite buscar por el identificador

        /// </summary>

        /// <param name="id">Identificador</param>

        /// <returns>Información encontrada</returns>

        public DescuentoListaPrecio FindById(int id)

        {

            return _DAO.FindById(id);

        }



        /// <summary>

        /// Obtiene los descuentos de cliente y lina

        /// </summary>

        /// <returns>Objeto de descuento</returns>

        public IList<DescuentoListaPrecio> FindAll()

        {

            return _DAO.FindAll();

        }



        /// <summary>

        /// Permite modificar la información

        /// </summary>

        /// <param name="entity">Información a modificar</param>

        public DescuentoListaPrecio Update(DescuentoListaPrecio entity)

        {

            return _DAO.Update(entity);

        }



        public DescuentoListaPrecio UpdateSL(DescuentoListaPrecio entity)

        {

            return _DAO.Update(entity);

        }



        /// <summary>

        /// Permite eliminar la información

        /// </summary>

        /// <param name="entity">Informacion a eliminar</param>

        public void Delete(DescuentoListaPrecio entity)

        {

            _DAO.MakeTransient(entity);

        }



        public PorcentajeDescuento BuscarComisionLinea(long idArticulo, int idListaPrecio)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            PorcentajeDescuento descuentoLinea = null;

            IServiciosArticuloServicio comandoArticuloServicio = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            // Always returns null; the service looked up above is never used.
            return descuentoLinea;
        }

        #endregion

    }

}
