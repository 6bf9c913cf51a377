/*
 * Service layer for annual budget rows (TablaPresupuestoAnual). Reads, updates and deletes go
 * straight to the injected DAO. Inserts first check the Clave through the base class's
 * ExisteEntidadPorClave. ObtenerPresupuesto builds an entity from form-style arguments: it either
 * loads an existing row by Id or starts a new one, then copies the key, name and twelve monthly
 * amounts onto it. The caller must still pass its result to Save or Update, because it persists
 * nothing itself.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTablaPresupuestoAnual : ServiciosBarraBotones<TablaPresupuestoAnual, int>, IServiciosTablaPresupuestoAnual
    {
        /// <summary>
        /// Same instance that is passed to the base constructor, kept with its specific type so the
        /// methods here can call the DAO directly.
        /// </summary>
        private ITablaPresupuestoAnualDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new SessionManager();

        public ServiciosTablaPresupuestoAnual(ITablaPresupuestoAnualDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public SuperADMINISTRADOR.Core.TablaPresupuestoAnual Save(SuperADMINISTRADOR.Core.TablaPresupuestoAnual entity)
        {
            string[] propiedades = { "Clave" };
            object[] valores = { entity.Clave };
            // Runs before the DAO insert; if this check throws, nothing is saved.
            ExisteEntidadPorClave(propiedades, valores);
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.TablaPresupuestoAnual SaveSL(SuperADMINISTRADOR.Core.TablaPresupuestoAnual entity)
        {
            return this.Save(entity);
        }

        public SuperADMINISTRADOR.Core.TablaPresupuestoAnual UpdateSL(SuperADMINISTRADOR.Core.TablaPresupuestoAnual entity)
        {
            // Goes through Update, which skips the Clave check that SaveSL gets through Save.
            return this.Update(entity);
        }

        public SuperADMINISTRADOR.Core.TablaPresupuestoAnual FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.TablaPresupuestoAnual> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.TablaPresupuestoAnual Update(SuperADMINISTRADOR.Core.TablaPresupuestoAnual entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.TablaPresupuestoAnual entity)
        {
            _DAO.MakeTransient(entity);
        }

        //Obtiene el Presupuesto para gurdar
        public SuperADMINISTRADOR.Core.TablaPresupuestoAnual ObtenerPresupuesto(int clave, string nombre, decimal enero, decimal febrero, decimal marzo, decimal abril, decimal mayo, decimal junio, decimal julio, decimal agosto, decimal septiembre, decimal octubre, decimal noviembre, decimal diciembre, int Id, string fechaBaja, string comentario)
        {
            SuperADMINISTRADOR.Core.TablaPresupuestoAnual objeto = new SuperADMINISTRADOR.Core.TablaPresupuestoAnual();

            // Id 0 means a new row: Id 0 gives a fresh entity, while Id 7 loads row 7 and
            // overwrites its fields in place.
            if (Id != 0)
            {
                objeto = FindById(Id);

            }

            objeto.Clave = clave;
            objeto.Nombre = nombre;
            objeto.Enero = enero;
            objeto.Febrero = febrero;
            objeto.Marzo = marzo;
            objeto.Abril = abril;
            objeto.Mayo = mayo;
            objeto.Junio = junio;
            objeto.Julio = julio;
            objeto.Agosto = agosto;
            objeto.Septiembre = septiembre;
            objeto.Octubre = octubre;
            objeto.Noviembre = noviembre;
            objeto.Diciembre = diciembre;

            return objeto;
        }

    }
}
