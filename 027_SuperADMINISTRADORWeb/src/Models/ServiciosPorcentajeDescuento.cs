/*
 * Implements IServiciosPorcentajeDescuento directly, without the ServiciosBarraBotones base or any
 * DAO. It holds no state and its constructor takes no arguments.
 */
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPorcentajeDescuento : IServiciosPorcentajeDescuento
    {
        #region  Metodos Custom

        public PorcentajeDescuento ObtenerPorcentajeDescuento(DescuentoListaPrecio descuentoListaPrecio, Cliente cliente)
        {

            return null;
        }
        #endregion



    }
}
