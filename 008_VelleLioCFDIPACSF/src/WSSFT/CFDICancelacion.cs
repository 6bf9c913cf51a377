// Data contract of the PAC's stamping web service read by PAC.ValidarTimbre: a cancellation answer with its
// per-UUID results.
namespace VelleLio.CFDI.PAC_SF.WSSFT
{
    public partial class CFDICancelacion
    {
        public string mensaje { get; set; }
        public int status { get; set; }
        public FolioCancelacion[] resultados { get; set; }
    }

    public partial class FolioCancelacion
    {
        public string mensaje { get; set; }
        public int status { get; set; }
        public string statusUUID { get; set; }
    }
}
