/*
 * Pairs a UUID with an accept or reject decision for IPAC.AceptarRechazarSolicitudes; the enum
 * defaults to 0, matching neither value.
 */
namespace VelleLio.CFDI.Core
{
   public class CfdiAceptadoRechazado
    {
       private string _uuid;
       public string Uuid
       {
           set { _uuid = value; }
           get { return _uuid; }
       }

       private AceptadoRechazado _aceptadoRechazado;
       public AceptadoRechazado AceptadoRechazado
       {
           set { _aceptadoRechazado = value; }
           get { return _aceptadoRechazado; }
       }
    }
}
