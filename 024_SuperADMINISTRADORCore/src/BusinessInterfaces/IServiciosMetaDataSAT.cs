/*
 * Declares the service for MetaDataSAT records keyed by int: one lookup by UUID, one search
 * filtered by date range, issuer, receiver, amount, voucher type, status and serie, and one batch
 * cancellation that returns its outcome as a string.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMetaDataSAT : IGenericServices<MetaDataSAT, int>
    {
        MetaDataSAT ObtenerPorUUID(string uuid);

        IList<MetaDataSAT> ObtenerMetaData(string fechaInicio, string fFin, int tipoComprobante, decimal importe, string emisorRFC, string emisorNombre, string receptorRFC, string receptorNombre, int estatusDocumento, string uuid, bool cuadrarSat = false, bool SAnoSatSi = false, string serie = "", bool canceladoSANoSAT = false);

        string CancelarSanoSatSi(IList<MetaDataSAT> listaCancelar);
    }
}
