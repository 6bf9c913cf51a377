/*
 * Saves inventory movements. Each save first has the accumulated-inventory service, looked up by
 * name in the Spring context, record totals, passing the list of unmodified movements; the
 * movement is then inserted or updated according to its Id. Table protection is passed straight to
 * the DAO.
 */
using System;
using System.Collections.Generic;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>,
        IServiciosMovimientoInventario
    {
        /// <summary>
        /// Handed to the accumulated-inventory service on every save and shared by all saves on
        /// this instance.
        /// </summary>
        protected IList<string> _movimientoSinModificar = new List<string>();
        private PermisoEmpresa PermisoEmpresa = new PermisoEmpresa ();
        protected DateTime currentProcess = DateTime.Now;
        public ServiciosMovimientoInventario(IMovimientoInventarioDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        public void BloquearTablasInventario()
        {
            _DAO.ProtegerTabla();
        }
        public MovimientoInventario Save(MovimientoInventario objMovInv) {
            //movimientoSinModificar guarda los movimientos que no han sido modificados para no actualizarlos
            IApplicationContext ctx = ContextRegistry.GetContext();
            // Resolved by name on each call; the cast throws if the registered object does not
            // implement the interface.
            IServiciosAcumuladoInventario _ServiciosAcumuladoInventario = (IServiciosAcumuladoInventario)ctx.GetObject("ServiciosAcumuladoInventario");
            // Runs before the DAO write, so totals are recorded even for a movement not yet
            // stored.
            _ServiciosAcumuladoInventario.GuardarAcumulado(objMovInv, _movimientoSinModificar);
            // An Id of 0 marks a new movement and goes to Save; any other value, for example 15,
            // goes to Update.
            if (objMovInv.Id != 0)
                _DAO.Update(objMovInv);
            else
                _DAO.Save(objMovInv);
            return objMovInv;
        }
    }
}
