/*
 * Provides the service layer for ArticuloImpuestoAplicable records, sitting between callers and an
 * IArticuloImpuestoAplicableDAO handed in at construction. Save runs a check on Clave before
 * handing the entity to the DAO, and Update, FindById, FindAll and Delete forward straight to it.
 * SaveSL and UpdateSL first stamp the record's InformacionGenerica with today's date and the user
 * id read from the web session. ObtenerArticuloImpuestoAplicable builds or refills an entity from
 * loose field values and turns each zero tax id into a null reference, but does not save it.
 * ObtenerImpuestoPorId bypasses the DAO, runs one raw SQL join over the tax tables through a
 * service taken from the Spring context, and maps the 163 positional columns of the first row back
 * into the entity and its nested tax objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;

using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The generic base is closed over the entity type and an Int32 key and receives the same DAO
    /// as this class through the constructor; ExisteEntidadPorClave, used by both save methods, is
    /// not declared in this class.
    /// </summary>
    public class ServiciosArticuloImpuestoAplicable : ServiciosBarraBotones<SuperADMINISTRADOR.Core.ArticuloImpuestoAplicable, Int32>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArticuloImpuestoAplicable
    {
        #region Miembros de IServiciosArticuloImpuestoAplicable

        /// <summary>
        /// Typed reference to the DAO, set once in the constructor; every persistence call in this
        /// class goes through it except the raw SQL in ObtenerImpuestoPorId.
        /// </summary>
        private IArticuloImpuestoAplicableDAO _DAO;

        /// <summary>
        /// One SessionManager per service instance. ObtenerArticuloImpuestoAplicable reads the
        /// current user id from it and ObtenerImpuestoPorId reads the connection string, whereas
        /// SaveSL and UpdateSL read the user id straight from the HttpContext session.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        #endregion
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiciosArticuloImpuestoAplicable"/> class.
        /// </summary>
        /// <param name="dao">The DAO.</param>
        public ServiciosArticuloImpuestoAplicable(IArticuloImpuestoAplicableDAO dao)
            : base(dao)
        {
            // Kept in a field typed as IArticuloImpuestoAplicableDAO so this class can call that
            // interface's members, such as FindByQueryFiltered, directly.
            _DAO = dao;
        }

        /// <summary>
        /// Método para grabar o actualizar una entidad:
        ///  - Si el id de la entidad es 0, hace un flush que persiste la entidad
        ///  - Si la id existe, la lee y actualiza sus datos con los de la entidad pasada como parámetro
        /// </summary>
        /// <param name="entity">
        /// Una <see cref="ArticuloImpuestoAplicable"/>
        /// </param>
        /// <returns>
        /// Una <see cref="ArticuloImpuestoAplicable"/>
        /// </returns>
        public ArticuloImpuestoAplicable Save(ArticuloImpuestoAplicable entity)
        {
            //Validar que no haya un registro con el mismo valor único
            string[] campos = { "Clave"};
            // The array names the property to check and the entity's current value goes with it.
            // The call runs before _DAO.Save, so the check is evaluated before this entity is
            // written; its return value is not used here.
            this.ExisteEntidadPorClave(campos, entity.Clave);

            // Whatever instance the DAO returns is passed back unchanged to the caller.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Método para grabar o actualizar una entidad:
        ///  - Si el id de la entidad es 0, hace un flush que persiste la entidad
        ///  - Si la id existe, la lee y actualiza sus datos con los de la entidad pasada como parámetro
        /// </summary>
        /// <param name="entity">
        /// Una <see cref="ArticuloImpuestoAplicable"/>
        /// </param>
        /// <returns>
        /// Una <see cref="ArticuloImpuestoAplicable"/>
        /// </returns>
        public ArticuloImpuestoAplicable SaveSL(ArticuloImpuestoAplicable entity)
        {
            // Entities built without audit data get a fresh InformacionGenerica so the assignments
            // below never dereference null.
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }
            // DateTime.Today carries a midnight time, so Alta holds only the calendar day; it is
            // set even when the entity already had an InformacionGenerica, replacing any earlier
            // Alta.
            entity.InformacionGenerica.Alta = System.DateTime.Today;
            // Requires the web session to hold "idUsuario" with text that parses as an Int32; a
            // missing key makes ToString throw on null and non-numeric text makes Int32.Parse
            // throw, in both cases before anything is saved.
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO(Int32.Parse(HttpContext.Current.Session["idUsuario"].ToString()));

            //Validar que no haya un registro con el mismo valor único
            string[] campos = { "Clave" };
            // Same check on Clave as in Save, run after the audit fields are filled but still
            // before the write.
            this.ExisteEntidadPorClave(campos, entity.Clave);

            // Same DAO call as Save; the stamped InformacionGenerica travels with the entity.
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Returns the element with the specified identifier
        /// </summary>
        /// <param name="id">The id of the element</param>
        /// <returns>The element with the specified id</returns>
        public ArticuloImpuestoAplicable FindById(Int32 id)
        {
            // Delegates directly; ObtenerArticuloImpuestoAplicable relies on a null result from
            // this DAO call to decide it must create a new entity.
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Returns all the ArticuloImpuestoAplicable
        /// </summary>
        /// <returns></returns>
        public IList<ArticuloImpuestoAplicable> FindAll()
        {
            // No filtering or ordering is added here; the list is exactly what the DAO's FindAll
            // yields.
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualizar entidad:
        ///  - Si el id de la entidad es 0, hace un flush que persiste la entidad
        ///  - Si la id existe, la lee y actualiza sus datos con los de la entidad pasada como parámetro
        /// </summary>
        /// <param name="entity">
        /// Una <see cref="ArticuloImpuestoAplicable"/>
        /// </param>
        /// <returns>
        /// Una <see cref="ArticuloImpuestoAplicable"/>
        /// </returns>
        public ArticuloImpuestoAplicable Update(ArticuloImpuestoAplicable entity)
        {
            // Unlike Save, no check on Clave is made before updating, and InformacionGenerica is
            // left untouched; UpdateSL is the variant that stamps it.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Actualizar entidad:
        ///  - Si el id de la entidad es 0, hace un flush que persiste la entidad
        ///  - Si la id existe, la lee y actualiza sus datos con los de la entidad pasada como parámetro
        /// </summary>
        /// <param name="entity">
        /// Una <see cref="ArticuloImpuestoAplicable"/>
        /// </param>
        /// <returns>
        /// Una <see cref="ArticuloImpuestoAplicable"/>
        /// </returns>
        public ArticuloImpuestoAplicable UpdateSL(ArticuloImpuestoAplicable entity)
        {
            #region Validaciones para Update
            // Assumes InformacionGenerica is already present, as on an entity built by
            // ObtenerArticuloImpuestoAplicable, which always sets one; a null InformacionGenerica
            // throws here. Cambio gets today's date at midnight while Alta stays as loaded.
            entity.InformacionGenerica.Cambio = System.DateTime.Today;
            // The session user replaces whoever was recorded before, so CodigoPersona names the
            // last editor; the same session precondition as in SaveSL applies.
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO(Int32.Parse(HttpContext.Current.Session["idUsuario"].ToString()));
            #endregion Validaciones para Update

            // As in Update, no check on Clave runs before this call.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Delete the specified entity from DataBase - Note: use flush
        /// </summary>
        /// <param name="entity">Entity that will be deleted</param>
        public void Delete(ArticuloImpuestoAplicable entity)
        {
            // No lookup by id and no audit stamping happen here; the entity goes straight to the
            // DAO's MakeTransient, and InformacionGenerica.Baja plays no part in it.
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Métodos para aplicaciones: Silverlight, WPF
        /// </summary>
        /// <param name="id"></param>
        /// <param name="clave"></param>
        /// <param name="nombre"></param>
        /// <param name="idIVATrasladado"></param>
        /// <param name="IVATrasladadoExcento"></param>
        /// <param name="IVATrasladadoIncluidoPrecio"></param>
        /// <param name="idIEPSTrasladado"></param>
        /// <param name="IEPSTrasladadoIncluidoPrecio"></param>
        /// <param name="idImpLocalTrasladado"></param>
        /// <param name="ImpLocalTrasladadoIncluidoPrecio"></param>
        /// <param name="idISRRetenido"></param>
        /// <param name="idIVARetenido"></param>
        /// <param name="fecha_baja"></param>
        /// <param name="comentarios"></param>
        /// <returns></returns>
        public SuperADMINISTRADOR.Core.ArticuloImpuestoAplicable ObtenerArticuloImpuestoAplicable(Int32 id
            , Int32 clave
            , string nombre
            , Int32 idIVATrasladado
            , Boolean IVATrasladadoExcento
            , Boolean IVATrasladadoIncluidoPrecio
            , Int32 idIEPSTrasladado
            , Boolean IEPSTrasladadoIncluidoPrecio
            , Int32 idImpLocalTrasladado
            , Boolean ImpLocalTrasladadoIncluidoPrecio
            , Int32 idISRRetenido
            , Int32 idIVARetenido
            , string fecha_baja
            , string comentarios)
        {
            // The user service is fetched by object name from the Spring application context on
            // every call; the name "ServiciosUsuario" must exist in the context configuration for
            // GetObject to return it.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario _ServiciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            // sm.idUsuario is parsed as Int32, so it must hold numeric text; the resulting DTO is
            // only assigned to CodigoPersona at the end, after all other fields.
            UsuarioDTO usuario = _ServiciosUsuario.FindDTOById(Int32.Parse(sm.idUsuario));

            // Loading first lets an existing row keep the properties this method does not set;
            // when the DAO finds nothing, the null result leads to a new entity below.
            ArticuloImpuestoAplicable entity = _DAO.FindById(id);

            if (entity == null)
            {
                entity = new ArticuloImpuestoAplicable();
            }

            // Id is set to the argument even on a new entity, so an id of 0 keeps the entity in
            // the state that Save's summary treats as new.
            entity.Id = id;
            entity.Clave = clave;
            entity.Nombre = nombre;
            // Each tax reference follows the same rule: a non-zero id becomes a new
            // ImpuestoVentaCompra carrying only that Id, and 0 clears the reference. For example
            // idIVATrasladado 7 yields IVATrasladado.Id = 7 with Nombre, Tasa and the rest unset,
            // so the object identifies the row rather than describing it.
            if (idIVATrasladado != 0)
            {
                entity.IVATrasladado = new ImpuestoVentaCompra() { Id = idIVATrasladado };
            }
            else
            {
                entity.IVATrasladado = null;
            }
            // Both IVA flags are copied whatever happened to the reference above, so they can be
            // true while IVATrasladado is null.
            entity.IVATrasladadoExcento = IVATrasladadoExcento;
            entity.IVATrasladadoIncluidoPrecio = IVATrasladadoIncluidoPrecio;

            // Same zero-clears rule for the IEPS reference, which has a single IncluidoPrecio
            // flag.
            if (idIEPSTrasladado != 0)
            {
                entity.IEPSTrasladado = new ImpuestoVentaCompra() { Id = idIEPSTrasladado };
            }
            else
            {
                entity.IEPSTrasladado = null;
            }
            entity.IEPSTrasladadoIncluidoPrecio = IEPSTrasladadoIncluidoPrecio;

            // Same rule for the local transferred tax and its IncluidoPrecio flag.
            if (idImpLocalTrasladado != 0)
            {
                entity.ImpLocalTrasladado = new ImpuestoVentaCompra() { Id = idImpLocalTrasladado };
            }
            else
            {
                entity.ImpLocalTrasladado = null;
            }
            entity.ImpLocalTrasladadoIncluidoPrecio = ImpLocalTrasladadoIncluidoPrecio;

            // Only ISRRetenido and IVARetenido are set among the retained taxes and neither has a
            // flag here; the ImpLocalRetenido references read in ObtenerImpuestoPorId are not
            // touched, so a loaded entity keeps its stored values for them.
            if (idISRRetenido != 0)
            {
                entity.ISRRetenido = new ImpuestoVentaCompra() { Id = idISRRetenido };
            }
            else
            {
                entity.ISRRetenido = null;
            }

            if (idIVARetenido != 0)
            {
                entity.IVARetenido = new ImpuestoVentaCompra() { Id = idIVARetenido };
            }
            else
            {
                entity.IVARetenido = null;
            }

            // A missing InformacionGenerica is treated as a record being created, so only Alta is
            // stamped; an existing one is treated as an edit, so only Cambio is stamped and Alta
            // stays as loaded.
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
                // DateTime.Now goes through Tools.ConvertirFechaSinHora before storing, whereas
                // SaveSL uses DateTime.Today for the same field.
                entity.InformacionGenerica.Alta = Tools.ConvertirFechaSinHora(DateTime.Now);
            }
            else
            {
                entity.InformacionGenerica.Cambio = Tools.ConvertirFechaSinHora(DateTime.Now);
            }

            // Only the empty string clears Baja; any other text takes the parse branch, and a null
            // fecha_baja also goes there, where Convert.ToDateTime turns a null string into
            // DateTime.MinValue.
            if (fecha_baja != "")
            {
                // The text is parsed in the current culture, printed as day/month/two-digit-year
                // and parsed again, which drops any time of day; the second parse reads that text
                // in the current culture's date order and two-digit-year rules, so the stored day
                // depends on how that culture reads dd/MM/yy. Unparseable text throws
                // FormatException.
                entity.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(fecha_baja).ToString("dd/MM/yy"));
            }
            else
            {
                entity.InformacionGenerica.Baja = null;
            }

            // Comentario is overwritten even with null or empty text, so the caller must always
            // send the full comment.
            entity.InformacionGenerica.Comentario = comentarios;
            // The user fetched at the start is assigned last; the entity is returned without being
            // saved, so persisting it is left to the caller.
            entity.InformacionGenerica.CodigoPersona = usuario;

            return entity;
        }

        /// <summary>
        /// Obtiene el primer artículo impuesto aplicable (ordenado por Clave)
        /// </summary>
        /// <returns></returns>
        public ArticuloImpuestoAplicable ObtenerPrimerArticuloImpuestoAplicableSL()
        {
            // FirstOrDefault takes the first element of what FindByQueryFiltered returns for this
            // HQL ordered by Clave together with the arguments 0 and 1; an empty result gives
            // null.
            ArticuloImpuestoAplicable ArticuloImpuestoAplicable = _DAO.FindByQueryFiltered(" from ArticuloImpuestoAplicable order by Clave ", 0, 1).FirstOrDefault();

            // A blank entity replaces null, so this method never returns null, even when the table
            // is empty.
            if (ArticuloImpuestoAplicable == null)
            {
                ArticuloImpuestoAplicable = new ArticuloImpuestoAplicable();
            }
            return ArticuloImpuestoAplicable;
        }

        /// <summary>
        /// Obtener los datos del impuesto basado en su ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ArticuloImpuestoAplicable ObtenerImpuestoPorId(Int32 id)
        {
            // The database service comes from the Spring context by name, like the user service in
            // ObtenerArticuloImpuestoAplicable; this method reads through it instead of through
            // the DAO.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Stays null unless a row with a positive id is found, so null is this method's
            // not-found result.
            ArticuloImpuestoAplicable articuloImpAplicable = null;

            // The select list is positional: four constant zeros fill indexes 0 to 3, the record's
            // own columns follow at 4 to 8, and each joined tax then takes a block of ten (id,
            // clave, nombre, capturarImporte, aplicaIvaAerolineas, nombreFactura, type id, type
            // clave, type nombre, tasa). isnull replaces every NULL from an unmatched left join
            // with 0 or '', so the casts below never meet DBNull. Inserting or moving a column
            // shifts every later index.
            string query = (@"
                          select 
                          0,0,0,0,
                          isnull(imp.id,0),
                          isnull(imp.clave,0), 
                          isnull(imp.nombre,''),--6
                          isnull(imp.ivaRetenidoIncluidoPrecio,0),
                          isnull(imp.isrRetenidoIncluidoPrecio,0),--8
                          isnull(impvencomp.id,0),
                          isnull(impvencomp.clave,0),
                          isnull(impvencomp.nombre,''),--11
                          isnull(impvencomp.capturarImporte,0),
                          isnull(impvencomp.aplicaIvaAerolineas,0),--13
                          isnull(impvencomp.nombreFactura,''),
                          isnull(impTipo.id,0),--15
                          isnull(impTipo.clave,0),
                          isnull(impTipo.nombre,''),

                          isnull(impvencomp.tasa,0),--18

                          isnull(imp.IVATrasladadoExcento,0),
                          isnull(imp.IVATrasladadoIncluidoPrecio,0),--20

                          isnull(impvencompIeps.id,0),
                          isnull(impvencompIeps.clave,0),
                          isnull(impvencompIeps.nombre,''),--23
                          isnull(impvencompIeps.capturarImporte,0),
                          isnull(impvencompIeps.aplicaIvaAerolineas,0),
                          isnull(impvencompIeps.nombreFactura,''),--26
                          isnull(impTipoIeps.id,0),
                          isnull(impTipoIeps.clave,0),
                          isnull(impTipoIeps.nombre,''),--29

                          isnull(impvencompIeps.tasa,0),


                          isnull(imp.IEPSTrasladadoIncluidoPrecio,0),
                          isnull(imp.ImpLocalTrasladadoIncluidoPrecio,0),

                          isnull(implocalTras.id,0),
                          isnull(implocalTras.clave,0),
                          isnull(implocalTras.nombre,''),
                          isnull(implocalTras.capturarImporte,0),
                          isnull(implocalTras.aplicaIvaAerolineas,0),
                          isnull(implocalTras.nombreFactura,''),
                          isnull(impTipolocalTras.id,0),
                          isnull(impTipolocalTras.clave,0),
                          isnull(impTipolocalTras.nombre,''),

                          isnull(implocalTras.tasa,0),


                          isnull(impRetenido1.id,0),
                          isnull(impRetenido1.clave,0),
                          isnull(impRetenido1.nombre,''),
                          isnull(impRetenido1.capturarImporte,0),
                          isnull(impRetenido1.aplicaIvaAerolineas,0),
                          isnull(impRetenido1.nombreFactura,''),
                          isnull(impTipoRetenido1.id,0),
                          isnull(impTipoRetenido1.clave,0),
                          isnull(impTipoRetenido1.nombre,''),

                          isnull(impRetenido1.tasa,0),


                          isnull(impRetenido2.id,0),
                          isnull(impRetenido2.clave,0),
                          isnull(impRetenido2.nombre,''),
                          isnull(impRetenido2.capturarImporte,0),
                          isnull(impRetenido2.aplicaIvaAerolineas,0),
                          isnull(impRetenido2.nombreFactura,''),
                          isnull(impTipoRetenido2.id,0),
                          isnull(impTipoRetenido2.clave,0),
                          isnull(impTipoRetenido2.nombre,''),
                          isnull(impRetenido2.tasa,0),


                          isnull(impRetenido3.id,0),
                          isnull(impRetenido3.clave,0),
                          isnull(impRetenido3.nombre,''),
                          isnull(impRetenido3.capturarImporte,0),
                          isnull(impRetenido3.aplicaIvaAerolineas,0),
                          isnull(impRetenido3.nombreFactura,''),
                          isnull(impTipoRetenido3.id,0),
                          isnull(impTipoRetenido3.clave,0),
                          isnull(impTipoRetenido3.nombre,''),
                          isnull(impRetenido3.tasa,0),

                          isnull(impRetenido4.id,0),
                          isnull(impRetenido4.clave,0),
                          isnull(impRetenido4.nombre,''),
                          isnull(impRetenido4.capturarImporte,0),
                          isnull(impRetenido4.aplicaIvaAerolineas,0),
                          isnull(impRetenido4.nombreFactura,''),
                          isnull(impTipoRetenido4.id,0),
                          isnull(impTipoRetenido4.clave,0),
                          isnull(impTipoRetenido4.nombre,''),
                          isnull(impRetenido4.tasa,0),


                          isnull(impRetenido5.id,0),
                          isnull(impRetenido5.clave,0),
                          isnull(impRetenido5.nombre,''),
                          isnull(impRetenido5.capturarImporte,0),
                          isnull(impRetenido5.aplicaIvaAerolineas,0),
                          isnull(impRetenido5.nombreFactura,''),
                          isnull(impTipoRetenido5.id,0),
                          isnull(impTipoRetenido5.clave,0),
                          isnull(impTipoRetenido5.nombre,''),
                          isnull(impRetenido5.tasa,0),



                          isnull(impRetenido6.id,0),
                          isnull(impRetenido6.clave,0),
                          isnull(impRetenido6.nombre,''),
                          isnull(impRetenido6.capturarImporte,0),
                          isnull(impRetenido6.aplicaIvaAerolineas,0),
                          isnull(impRetenido6.nombreFactura,''),
                          isnull(impTipoRetenido6.id,0),
                          isnull(impTipoRetenido6.clave,0),
                          isnull(impTipoRetenido6.nombre,''),
                          isnull(impRetenido6.tasa,0),

                                                isnull(impIvaRet.id,0),--103
                                                isnull(impIvaRet.clave,0),
                                                isnull(impIvaRet.nombre,''),
                                                isnull(impIvaRet.capturarImporte,0),
                                                isnull(impIvaRet.aplicaIvaAerolineas,0),
                                                isnull(impIvaRet.nombreFactura,''),
                                                isnull(impTipoIvaRet.id,0),
                                                isnull(impTipoIvaRet.clave,0),
                                                isnull(impTipoIvaRet.nombre,''),
                                                isnull(impIvaRet.tasa,0),--112

                                                isnull(impIsrRet.id,0),
                                                isnull(impIsrRet.clave,0),
                                                isnull(impIsrRet.nombre,''),
                                                isnull(impIsrRet.capturarImporte,0),
                                                isnull(impIsrRet.aplicaIvaAerolineas,0),
                                                isnull(impIsrRet.nombreFactura,''),
                                                isnull(impTipoIsrRet.id,0),
                                                isnull(impTipoIsrRet.clave,0),
                                                isnull(impTipoIsrRet.nombre,''),
                                                isnull(impIsrRet.tasa,0),--122

                                                isnull(impRetenido7.id,0),--123
                                                isnull(impRetenido7.clave,0),
                                                isnull(impRetenido7.nombre,''),
                                                isnull(impRetenido7.capturarImporte,0),
                                                isnull(impRetenido7.aplicaIvaAerolineas,0),
                                                isnull(impRetenido7.nombreFactura,''),
                                                isnull(impTipoRetenido7.id,0),
                                                isnull(impTipoRetenido7.clave,0),
                                                isnull(impTipoRetenido7.nombre,''),
                                                isnull(impRetenido7.tasa,0),--132

                                                isnull(impRetenido8.id,0),--133
                                                isnull(impRetenido8.clave,0),
                                                isnull(impRetenido8.nombre,''),
                                                isnull(impRetenido8.capturarImporte,0),
                                                isnull(impRetenido8.aplicaIvaAerolineas,0),
                                                isnull(impRetenido8.nombreFactura,''),
                                                isnull(impTipoRetenido8.id,0),
                                                isnull(impTipoRetenido8.clave,0),
                                                isnull(impTipoRetenido8.nombre,''),
                                                isnull(impRetenido8.tasa,0),--142

                                                isnull(impRetenido9.id,0),--143
                                                isnull(impRetenido9.clave,0),
                                                isnull(impRetenido9.nombre,''),
                                                isnull(impRetenido9.capturarImporte,0),
                                                isnull(impRetenido9.aplicaIvaAerolineas,0),
                                                isnull(impRetenido9.nombreFactura,''),
                                                isnull(impTipoRetenido9.id,0),
                                                isnull(impTipoRetenido9.clave,0),
                                                isnull(impTipoRetenido9.nombre,''),
                                                isnull(impRetenido9.tasa,0),--152

                                                isnull(impRetenido10.id,0),--153
                                                isnull(impRetenido10.clave,0),
                                                isnull(impRetenido10.nombre,''),
                                                isnull(impRetenido10.capturarImporte,0),
                                                isnull(impRetenido10.aplicaIvaAerolineas,0),
                                                isnull(impRetenido10.nombreFactura,''),
                                                isnull(impTipoRetenido10.id,0),
                                                isnull(impTipoRetenido10.clave,0),
                                                isnull(impTipoRetenido10.nombre,''),
                                                isnull(impRetenido10.tasa,0)--162

                                            from tblArticuloImpuestosAplicables imp with(nolock)
                                            left join tblImpuestosVentasCompras impvencomp with(nolock) on impvencomp.id = imp.IdIVATrasladado
                                            left join tblImpuestosTipos impTipo with(nolock) on impTipo.id =  impvencomp.idImpuestoTipo
                                            left join tblImpuestosVentasCompras impvencompIeps with(nolock) on impvencompIeps.id = imp.IdIEPSTrasladado
                                            left join tblImpuestosTipos impTipoIeps with(nolock) on impTipoIeps.id =  impvencompIeps.idImpuestoTipo
                                            left join tblImpuestosVentasCompras implocalTras with(nolock) on implocalTras.id = imp.IdImpLocalTrasladado
                                            left join tblImpuestosTipos impTipolocalTras with(nolock) on impTipolocalTras.id =  implocalTras.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido1 with(nolock) on impRetenido1.id = imp.idImpLocalRetenido
                                            left join tblImpuestosTipos impTipoRetenido1 with(nolock) on impTipoRetenido1.id =  impRetenido1.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido2 with(nolock) on impRetenido2.id = imp.idImpLocalRetenido2
                                            left join tblImpuestosTipos impTipoRetenido2 with(nolock) on impTipoRetenido2.id =  impRetenido2.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido3 with(nolock) on impRetenido3.id = imp.idImpLocalRetenido3
                                            left join tblImpuestosTipos impTipoRetenido3 with(nolock) on impTipoRetenido3.id =  impRetenido3.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido4 with(nolock) on impRetenido4.id = imp.idImpLocalRetenido4
                                            left join tblImpuestosTipos impTipoRetenido4 with(nolock) on impTipoRetenido4.id =  impRetenido4.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido5 with(nolock) on impRetenido5.id = imp.idImpLocalRetenido5
                                            left join tblImpuestosTipos impTipoRetenido5 with(nolock) on impTipoRetenido5.id =  impRetenido5.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido6 with(nolock) on impRetenido6.id = imp.idImpLocalRetenido6
                                            left join tblImpuestosTipos impTipoRetenido6 with(nolock) on impTipoRetenido6.id =  impRetenido6.idImpuestoTipo


                                            left join tblImpuestosVentasCompras impRetenido7 with(nolock) on impRetenido7.id = imp.idImpLocalRetenido7
                                            left join tblImpuestosTipos impTipoRetenido7 with(nolock) on impTipoRetenido7.id =  impRetenido7.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido8 with(nolock) on impRetenido8.id = imp.idImpLocalRetenido8
                                            left join tblImpuestosTipos impTipoRetenido8 with(nolock) on impTipoRetenido8.id =  impRetenido8.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido9 with(nolock) on impRetenido9.id = imp.idImpLocalRetenido9
                                            left join tblImpuestosTipos impTipoRetenido9 with(nolock) on impTipoRetenido9.id =  impRetenido9.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido10 with(nolock) on impRetenido10.id = imp.idImpLocalRetenido10
                                            left join tblImpuestosTipos impTipoRetenido10 with(nolock) on impTipoRetenido10.id =  impRetenido10.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impIsrRet with(nolock) on impIsrRet.id = imp.IdISRRetenido
                                            left join tblImpuestosTipos impTipoIsrRet with(nolock) on impTipoIsrRet.id =  impIsrRet.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impIvaRet with(nolock) on impIvaRet.id = imp.IdIVARetenido
                                            left join tblImpuestosTipos impTipoIvaRet with(nolock) on impTipoIvaRet.id =  impIvaRet.idImpuestoTipo

                                            where imp.id  =" + id);
            // The id is appended as text; being an Int32 it adds only its digits, for example 15
            // gives "where imp.id =15". sm.cadenaConexion supplies the connection string, and the
            // with(nolock) hints let the reads run without shared locks.
            DataTable dt = _ServiciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, query);

            // A null table or one with no rows leaves the result null; only the first row is read.
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];

                // Index 4 is isnull(imp.id,0); a value that is not positive leaves the result null
                // and skips all nested mapping.
                if ((int)dr[4] > 0)
                {
                    // Indexes 4 to 8 fill the record itself. The (int) and (Boolean) casts unbox,
                    // so the SQL columns must arrive exactly as int and bit; a column of any other
                    // type would throw InvalidCastException.
                    articuloImpAplicable = new ArticuloImpuestoAplicable()
                    {
                        Id = (int)dr[4],
                        Clave = (int)dr[5],
                        Nombre = dr[6].ToString(),
                        IvaRetenidoIncluidoPrecio = (Boolean)dr[7],
                        IsrRetenidoIncluidoPrecio = (Boolean)dr[8],
                    };

                    // First block of ten, indexes 9 to 18, is the transferred IVA; the nested tax
                    // is built only when its id is positive, so an unmatched join (id 0) leaves
                    // IVATrasladado unset. Tasa at index 18 is unboxed as decimal, so the rate
                    // column must come back as a SQL decimal or numeric value.
                    if ((int)dr[9] > 0)
                    {
                        articuloImpAplicable.IVATrasladado = new ImpuestoVentaCompra()
                        {
                            Id = (int)dr[9],
                            Clave = (int)dr[10],
                            Nombre = dr[11].ToString(),
                            CapturarImporte = (Boolean)dr[12],
                            AplicaIvaAerolineas = (Boolean)dr[13],
                            NombreFactura = dr[14].ToString(),
                            ImpuestoTipo = new ImpuestoTipo()
                            {
                                Id = (int)dr[15],
                                Clave = (int)dr[16],
                                Nombre = dr[17].ToString(),
                            },
                            Tasa = (decimal)dr[18]
                        };
                    }
                    // Indexes 19 and 20 sit between the IVA and IEPS blocks and are read whether
                    // or not IVATrasladado was built.
                    articuloImpAplicable.IVATrasladadoExcento = (Boolean)dr[19];
                    articuloImpAplicable.IVATrasladadoIncluidoPrecio = (Boolean)dr[20];

                    // IEPS block: indexes 21 to 30, with Tasa at 30 (start 21 plus 9).
                    if ((int)dr[21] > 0)
                    {
                        articuloImpAplicable.IEPSTrasladado = new ImpuestoVentaCompra()
                        {
                            Id = (int)dr[21],
                            Clave = (int)dr[22],
                            Nombre = dr[23].ToString(),
                            CapturarImporte = (Boolean)dr[24],
                            AplicaIvaAerolineas = (Boolean)dr[25],
                            NombreFactura = dr[26].ToString(),
                            ImpuestoTipo = new ImpuestoTipo()
                            {
                                Id = (int)dr[27],
                                Clave = (int)dr[28],
                                Nombre = dr[29].ToString(),
                            },
                            Tasa = (decimal)dr[30]
                        };
                    }

                    // Indexes 31 and 32 hold the two flags that come between the IEPS block and
                    // the local transferred tax block.
                    articuloImpAplicable.IEPSTrasladadoIncluidoPrecio = (Boolean)dr[31];
                    articuloImpAplicable.ImpLocalTrasladadoIncluidoPrecio = (Boolean)dr[32];

                    // Local transferred tax block: indexes 33 to 42.
                    if ((int)dr[33] > 0)
                    {
                        articuloImpAplicable.ImpLocalTrasladado = new ImpuestoVentaCompra()
                        {
                            Id = (int)dr[33],
                            Clave = (int)dr[34],
                            Nombre = dr[35].ToString(),
                            CapturarImporte = (Boolean)dr[36],
                            AplicaIvaAerolineas = (Boolean)dr[37],
                            NombreFactura = dr[38].ToString(),
                            ImpuestoTipo = new ImpuestoTipo()
                            {
                                Id = (int)dr[39],
                                Clave = (int)dr[40],
                                Nombre = dr[41].ToString(),
                            },
                            Tasa = (decimal)dr[42]
                        };
                    }

                    // The ten retained local taxes are not contiguous: numbers 1 to 6 take 43 to
                    // 102, IVA and ISR retained take 103 to 122, and numbers 7 to 10 take 123 to
                    // 162. Block n of the first six starts at 43 + 10*(n-1); number 4, for
                    // instance, starts at 73 and ends with Tasa at 82.
                    if ((int)dr[43] > 0)
                    {
                        articuloImpAplicable.ImpLocalRetenido = new ImpuestoVentaCompra()
                        {
                            Id = (int)dr[43],
                            Clave = (int)dr[44],
                            Nombre = dr[45].ToString(),
                            CapturarImporte = (Boolean)dr[46],
                            AplicaIvaAerolineas = (Boolean)dr[47],
                            NombreFactura = dr[48].ToString(),
                            ImpuestoTipo = new ImpuestoTipo()
                            {
                                Id = (int)dr[49],
                                Clave = (int)dr[50],
                                Nombre = dr[51].ToString(),
                            },
                            Tasa = (decimal)dr[52]
                        };
                    }
                    // Retained local tax 2: indexes 53 to 62.
                    if ((int)dr[53] > 0)
                    {
                        articuloImpAplicable.ImpLocalRetenido2 = new ImpuestoVentaCompra()
                        {
                            Id = (int)dr[53],
                            Clave = (int)dr[54],
                            Nombre = dr[55].ToString(),
                            CapturarImporte = (Boolean)dr[56],
                            AplicaIvaAerolineas = (Boolean)dr[57],
                            NombreFactura = dr[58].ToString(),
                            ImpuestoTipo = new ImpuestoTipo()
                            {
                                Id = (int)dr[59],
                                Clave = (int)dr[60],
                                Nombre = dr[61].ToString(),
                            },
                            Tasa = (decimal)dr[62]
                        };
                    }
                    // Retained local tax 3: indexes 63 to 72.
                    if ((int)dr[63] > 0)
                    {
                        articuloImpAplicable.ImpLocalRetenido3 = new ImpuestoVentaCompra()
                        {
                            Id = (int)dr[63],
                            Clave = (int)dr[64],
                            Nombre = dr[65].ToString(),
                            CapturarImporte = (Boolean)dr[66],
                            AplicaIvaAerolineas = (Boolean)dr[67],
                            NombreFactura = dr[68].ToString(),
                            ImpuestoTipo = new ImpuestoTipo()
                            {
                                Id = (int)dr[69],
                                Clave = (int)dr[70],
                                Nombre = dr[71].ToString(),
                            },
                            Tasa = (decimal)dr[72]
                        };
                    }
                    // Retained local tax 4: indexes 73 to 82.
                    if ((int)dr[73] > 0)
                    {
                        articuloImpAplicable.ImpLocalRetenido4 = new ImpuestoVentaCompra()
                        {
                            Id = (int)dr[73],
                            Clave = (int)dr[74],
                            Nombre = dr[75].ToString(),
                            CapturarImporte = (Boolean)dr[76],
                            AplicaIvaAerolineas = (Boolean)dr[77],
                            NombreFactura = dr[78].ToString(),
                            ImpuestoTipo = new ImpuestoTipo()
                            {
                                Id = (int)dr[79],
                                Clave = (int)dr[80],
                                Nombre = dr[81].ToString(),
                            },
                            Tasa = (decimal)dr[82]
                        };
                    }

                    // Retained local tax 5: indexes 83 to 92.
                    if ((int)dr[83] > 0)
                    {
                        articuloImpAplicable.ImpLocalRetenido5 = new ImpuestoVentaCompra()
                        {
                            Id = (int)dr[83],
                            Clave = (int)dr[84],
                            Nombre = dr[85].ToString(),
                            CapturarImporte = (Boolean)dr[86],
                            AplicaIvaAerolineas = (Boolean)dr[87],
                            NombreFactura = dr[88].ToString(),
                            ImpuestoTipo = new ImpuestoTipo()
                            {
                                Id = (int)dr[89],
                                Clave = (int)dr[90],
                                Nombre = dr[91].ToString(),
                            },
                            Tasa = (decimal)dr[92]
                        };
                    }
                    // Retained local tax 6: indexes 93 to 102, the last block before the IVA and
                    // ISR retained pair.
                    if ((int)dr[93] > 0)
                    {
                        articuloImpAplicable.ImpLocalRetenido6 = new ImpuestoVentaCompra()
                        {
                            Id = (int)dr[93],
                            Clave = (int)dr[94],
                            Nombre = dr[95].ToString(),
                            CapturarImporte = (Boolean)dr[96],
                            AplicaIvaAerolineas = (Boolean)dr[97],
                            NombreFactura = dr[98].ToString(),
                            ImpuestoTipo = new ImpuestoTipo()
                            {
                                Id = (int)dr[99],
                                Clave = (int)dr[100],
                                Nombre = dr[101].ToString(),
                            },
                            Tasa = (decimal)dr[102]
                        };
                    }
                    // IVA retained block, indexes 103 to 112; the select lists impIvaRet before
                    // impIsrRet although the joins name them the other way round, and only the
                    // select order fixes the indexes.
                    if ((int)dr[103] > 0)
                    {
                        articuloImpAplicable.IVARetenido = new ImpuestoVentaCompra()
                        {
                            Id = (int)dr[103],
                            Clave = (int)dr[104],
                            Nombre = dr[105].ToString(),
                            CapturarImporte = (Boolean)dr[106],
                            AplicaIvaAerolineas = (Boolean)dr[107],
                            NombreFactura = dr[108].ToString(),
                            ImpuestoTipo = new ImpuestoTipo()
                            {
                                Id = (int)dr[109],
                                Clave = (int)dr[110],
                                Nombre = dr[111].ToString(),
                            },
                            Tasa = (decimal)dr[112]
                        };
                    }
                    // ISR retained block, indexes 113 to 122.
                    if ((int)dr[113] > 0)
                    {
                        articuloImpAplicable.ISRRetenido = new ImpuestoVentaCompra()
                        {
                            Id = (int)dr[113],
                            Clave = (int)dr[114],
                            Nombre = dr[115].ToString(),
                            CapturarImporte = (Boolean)dr[116],
                            AplicaIvaAerolineas = (Boolean)dr[117],
                            NombreFactura = dr[118].ToString(),
                            ImpuestoTipo = new ImpuestoTipo()
                            {
                                Id = (int)dr[119],
                                Clave = (int)dr[120],
                                Nombre = dr[121].ToString(),
                            },
                            Tasa = (decimal)dr[122]
                        };
                    }
                    // Retained local taxes 7 to 10 resume at 123; number n here starts at 123 +
                    // 10*(n-7), so number 9 starts at 143.
                    if ((int)dr[123] > 0)
                    {
                        articuloImpAplicable.ImpLocalRetenido7 = new ImpuestoVentaCompra()
                        {
                            Id = (int)dr[123],
                            Clave = (int)dr[124],
                            Nombre = dr[125].ToString(),
                            CapturarImporte = (Boolean)dr[126],
                            AplicaIvaAerolineas = (Boolean)dr[127],
                            NombreFactura = dr[128].ToString(),
                            ImpuestoTipo = new ImpuestoTipo()
                            {
                                Id = (int)dr[129],
                                Clave = (int)dr[130],
                                Nombre = dr[131].ToString(),
                            },
                            Tasa = (decimal)dr[132]
                        };
                    }

                    // Retained local tax 8: indexes 133 to 142.
                    if ((int)dr[133] > 0)
                    {
                        articuloImpAplicable.ImpLocalRetenido8 = new ImpuestoVentaCompra()
                        {
                            Id = (int)dr[133],
                            Clave = (int)dr[134],
                            Nombre = dr[135].ToString(),
                            CapturarImporte = (Boolean)dr[136],
                            AplicaIvaAerolineas = (Boolean)dr[137],
                            NombreFactura = dr[138].ToString(),
                            ImpuestoTipo = new ImpuestoTipo()
                            {
                                Id = (int)dr[139],
                                Clave = (int)dr[140],
                                Nombre = dr[141].ToString(),
                            },
                            Tasa = (decimal)dr[142]
                        };
                    }
                    // Retained local tax 9: indexes 143 to 152.
                    if ((int)dr[143] > 0)
                    {
                        articuloImpAplicable.ImpLocalRetenido9 = new ImpuestoVentaCompra()
                        {
                            Id = (int)dr[143],
                            Clave = (int)dr[144],
                            Nombre = dr[145].ToString(),
                            CapturarImporte = (Boolean)dr[146],
                            AplicaIvaAerolineas = (Boolean)dr[147],
                            NombreFactura = dr[148].ToString(),
                            ImpuestoTipo = new ImpuestoTipo()
                            {
                                Id = (int)dr[149],
                                Clave = (int)dr[150],
                                Nombre = dr[151].ToString(),
                            },
                            Tasa = (decimal)dr[152]
                        };
                    }
                    // Last block, indexes 153 to 162, matching the final column of the select
                    // list; the four leading zeros plus 159 data columns make 163 columns in
                    // total.
                    if ((int)dr[153] > 0)
                    {
                        articuloImpAplicable.ImpLocalRetenido10 = new ImpuestoVentaCompra()
                        {
                            Id = (int)dr[153],
                            Clave = (int)dr[154],
                            Nombre = dr[155].ToString(),
                            CapturarImporte = (Boolean)dr[156],
                            AplicaIvaAerolineas = (Boolean)dr[157],
                            NombreFactura = dr[158].ToString(),
                            ImpuestoTipo = new ImpuestoTipo()
                            {
                                Id = (int)dr[159],
                                Clave = (int)dr[160],
                                Nombre = dr[161].ToString(),
                            },
                            Tasa = (decimal)dr[162]
                        };
                    }
                }
            }

            // Null when no row or no positive id was found; otherwise an entity whose nested taxes
            // are newly built objects rather than instances loaded through the DAO, and whose
            // InformacionGenerica is not assigned here.
            return articuloImpAplicable;
        }
    }
}
