/*
 * Picks a PAC implementation from the provider name in the search parameters and forwards the
 * stamped-CFDI search to it.
 */
using VelleLio.CFDI.Core;
using VelleLio.CFDI.Core.Interfaces;


namespace VelleLio.CFD.Models
{
    public class ServiciosPAC
    {
        public CFDIResponseBuscar ObtenerCFDIsTimbrados(CFDIParametrosBuscar parametros)
        {

            IPAC iProveedorPAC = null;
            // The name must match one of the four strings exactly, including case; any other value
            // leaves iProveedorPAC null, and the call below then throws NullReferenceException.
            switch (parametros.PAC)
            {
                case "VelleLio.CFDI.PAC_SF":
                    iProveedorPAC = new VelleLio.CFDI.PAC_SF.PAC();
                    break;
                case "VelleLio.CFDI.PAC_FD":
                    iProveedorPAC = new VelleLio.CFDI.PAC_FD.PAC();
                    break;
                case "VelleLio.CFDI.PAC_SYRELIN":
                    iProveedorPAC = new VelleLio.CFDI.PAC_SYRELIN.PAC();
                    break;
                case "VelleLio.CFDI.PAC_SW":
                    iProveedorPAC = new VelleLio.CFDI.PAC_SW.PAC();
                    break;
                default:
                    break;
            }


            return iProveedorPAC.ObtenerCFDIsTimbrados(parametros);
        }


    }
}
