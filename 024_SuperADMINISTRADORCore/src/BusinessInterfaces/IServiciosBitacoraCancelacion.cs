/*
 * Declares the contract for BitacoraCancelacion services keyed by int. It adds a report by filter
 * text and type, and two writers that record entries from a Venta or from a ComprobanteDTO with an
 * accepted flag.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using System.Collections;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosBitacoraCancelacion : IGenericServices<BitacoraCancelacion, int>
    {        
        IList<BitacoraCancelacion> ObtenerReporte(string filtro, int tipo);
        void GrabarBitacoraPorVenta(Venta v);
        void GrabarBitacoraPorComprobante(ComprobanteDTO c, bool aceptado);
    }
}
