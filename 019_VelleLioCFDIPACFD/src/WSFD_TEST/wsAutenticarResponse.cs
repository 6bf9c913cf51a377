// Data contract of the PAC's stamping web service read by PAC.ValidarAutenticacion: the authentication answer.
namespace VelleLio.CFDI.PAC_FD.WSFD_TEST
{
    public partial class wsAutenticarResponse
    {
        public string mensaje { get; set; }
    }
}
