/*
 * Declares the service contract for ComisionVentaGenerada records keyed by int. It adds generation
 * from a list of ComisionVenta and cancellation by a long sale id with a DateTime, which is why
 * System is imported.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
  public interface IServiciosComisionVentaGenerada : IGenericServices<ComisionVentaGenerada, int>
  {
    void GenerarComisiones(List<ComisionVenta> ListaComisiones);
    void CancelarComision(long idVenta,DateTime fechaCancelacion);
  }
}
