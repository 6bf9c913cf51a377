/*
 * Provides persistence for CargoAbono entities and a factory that turns raw form values into one.
 * ObtenerCargoAbono fills the identity, movement type, account and comment fields, attaches the
 * current session user looked up through ServiciosUsuario, and derives the alta, baja and cambio
 * dates. Save passes Clave to the inherited ExisteEntidadPorClave check before persisting, while
 * the other operations forward straight to the DAO.
 */
using System;
using System.Collections.Generic;
using System.Web;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.DataInterfaces;

using SuperADMINISTRADOR.Web.Properties;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCargoAbono : ServiciosBarraBotones<CargoAbono, Int32>, IServiciosCargoAbono
    {
        private readonly ICargoAbonoDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosCargoAbono(ICargoAbonoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region metodos especiales
        /// <summary>
        /// id and clave must both carry values, because .Value is read on each. tipoMovimiento may
        /// be null, and in that case no TipoMovimiento object is attached.
        /// </summary>
        public CargoAbono ObtenerCargoAbono(int? id, int? asientoContable, int? clave, int? tipoMovimiento, string cuentaSubcuenta, int? tipoImporte, string comentarios, string fecha_alta, string fecha_baja, string fecha_cambio)
        {
            IApplicationContext actx = ContextRegistry.GetContext();
            IServiciosUsuario serUsr = (IServiciosUsuario)actx.GetObject("ServiciosUsuario");   
            CargoAbono oCargoAbono = new CargoAbono();
            
            // Ensures InformacionGenerica exists before Comentario, CodigoPersona and the dates
            // are written into it.
            if(oCargoAbono.InformacionGenerica== null)
            {
                oCargoAbono.InformacionGenerica = new InformacionGenerica();
            }

            oCargoAbono.Id = id.Value;
            oCargoAbono.Clave = clave.Value;
            if (tipoMovimiento.HasValue)
            {
                oCargoAbono.TipoMovimiento = new TipoMovimiento();
                oCargoAbono.TipoMovimiento.Id = tipoMovimiento.Value;
            }

            oCargoAbono.CuentaSubcuenta = cuentaSubcuenta;
            oCargoAbono.InformacionGenerica.Comentario = comentarios;

            // Obtiene el Usuario
            UsuarioDTO oUsuario = serUsr.FindDTOById(int.Parse(sm.idUsuario));

            oCargoAbono.InformacionGenerica.CodigoPersona = oUsuario;
            // A null or empty fecha_alta defaults to today. Any other text is parsed by
            // Convert.ToDateTime with the current culture, which throws on text it cannot parse.
            oCargoAbono.InformacionGenerica.Alta = string.IsNullOrEmpty(fecha_alta) ? System.DateTime.Today : Convert.ToDateTime(fecha_alta);
            
            // An empty fecha_baja leaves Baja null. Any other text is parsed the same way as
            // fecha_alta.
            if (string.IsNullOrEmpty(fecha_baja))
            {
                oCargoAbono.InformacionGenerica.Baja = null;
            }
            else
            {
                oCargoAbono.InformacionGenerica.Baja = Convert.ToDateTime(fecha_baja);
            }

            // A nonzero id marks an edit, and Cambio is stamped with today's date. With id 0,
            // Cambio keeps the value a new InformacionGenerica starts with.
            if (id == null || id == 0)
            {
                /* SI NO HAY ID, no es una modificacion */
            }
            else
            {
                /* SI HAY ID, es una modificacion */
                oCargoAbono.InformacionGenerica.Cambio = System.DateTime.Today;
            }

            return oCargoAbono;
        }

        #endregion

        #region IGenericServices<CargoAbono,Int32> Members

        /// <summary>
        /// Checks the single field Clave through the inherited ExisteEntidadPorClave before saving.
        /// Update does not repeat this check.
        /// </summary>
        public CargoAbono Save(CargoAbono entity)
        {
            string[] campos = new string[1];
            campos[0] = "Clave";
            this.ExisteEntidadPorClave(campos, new object[] { entity.Clave });

            return _DAO.Save(entity);
        }

        public CargoAbono Update(CargoAbono entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(CargoAbono entity)
        {
            _DAO.MakeTransient(entity);
        }

        public CargoAbono FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CargoAbono> FindAll()
        {
            return _DAO.FindAll();
        }

        #endregion

    }
}
