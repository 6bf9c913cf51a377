// Proxy del servicio web de validación de comprobantes (ValidationCFD.asmx): los mensajes de sus operaciones,
// el tipo VerificadorUnitario y el cliente WCF que ComprobanteFiscalBase llama (ValidarComprobante y
// ValidarComprobanteUnitario).
namespace VelleLio.CFD.WSVAL
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Name and Namespace fix the XML element that the DataContractSerializer writes for this type.
    /// The Order values 0 to 5 emit the members in declaration order instead of the serializer's
    /// default alphabetical order.
    /// </summary>
    [DataContract(Name = "VerificadorUnitario", Namespace = "http://tempuri.org/")]
    public class VerificadorUnitario
    {
        [DataMember(Order = 0)] public string RFCEmisor { get; set; }
        [DataMember(Order = 1)] public string Serie { get; set; }
        /// <summary>
        /// Value-type members are always written. If left unset, NoAprobacion and AnioAprobacion go
        /// out as 0 and FechaEmision goes out as DateTime.MinValue, never as absent.
        /// </summary>
        [DataMember(Order = 2)] public int NoAprobacion { get; set; }
        [DataMember(Order = 3)] public int AnioAprobacion { get; set; }
        [DataMember(Order = 4)] public string NoCertificado { get; set; }
        [DataMember(Order = 5)] public DateTime FechaEmision { get; set; }
    }

    /// <summary>
    /// IsWrapped places usuario, contrasena and zip, in that order, inside a single
    /// ValidarComprobante element in the tempuri.org namespace; the byte array travels as base64
    /// text.
    /// </summary>
    [MessageContract(WrapperName = "ValidarComprobante", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ValidarComprobanteRequest
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)] public string usuario;
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)] public string contrasena;
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)] public byte[] zip;

        public ValidarComprobanteRequest() { }

        /// <summary>
        /// Stores the three arguments exactly as given, with no checks, so a null zip or empty
        /// credentials reach the service unchanged.
        /// </summary>
        public ValidarComprobanteRequest(string usuario, string contrasena, byte[] zip)
        {
            this.usuario = usuario;
            this.contrasena = contrasena;
            this.zip = zip;
        }
    }

    /// <summary>
    /// The response body holds only ValidarComprobanteResult, which the client returns in place of
    /// the whole message.
    /// </summary>
    [MessageContract(WrapperName = "ValidarComprobanteResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ValidarComprobanteResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)] public ResultadoValidacion ValidarComprobanteResult;
    }

    [MessageContract(WrapperName = "ValidarComprobanteUnitario", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ValidarComprobanteUnitarioRequest
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)] public string usuario;
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)] public string contrasena;
        /// <summary>
        /// Uses the same wrapper layout as the zip request, but the third member is a
        /// VerificadorUnitario describing one comprobante instead of file bytes.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)] public VerificadorUnitario verificador;

        public ValidarComprobanteUnitarioRequest() { }

        public ValidarComprobanteUnitarioRequest(string usuario, string contrasena, VerificadorUnitario verificador)
        {
            this.usuario = usuario;
            this.contrasena = contrasena;
            this.verificador = verificador;
        }
    }

    [MessageContract(WrapperName = "ValidarComprobanteUnitarioResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ValidarComprobanteUnitarioResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)] public ResultadoValidacion ValidarComprobanteUnitarioResult;
    }

    /// <summary>
    /// These request and response contracts declare no body members, so each message is an empty
    /// wrapper element; the client below calls none of these operations.
    /// </summary>
    [MessageContract(WrapperName = "descargarfoliosCFD", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class descargarfoliosCFDRequest { }

    [MessageContract(WrapperName = "descargarfoliosCFDResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class descargarfoliosCFDResponse { }

    [MessageContract(WrapperName = "descargarCSD", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class descargarCSDRequest { }

    [MessageContract(WrapperName = "descargarCSDResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class descargarCSDResponse { }

    [MessageContract(WrapperName = "ActualizarFoliosCFD", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ActualizarFoliosCFDRequest { }

    [MessageContract(WrapperName = "ActualizarFoliosCFDResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ActualizarFoliosCFDResponse { }

    [MessageContract(WrapperName = "ActualizarCSD", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ActualizarCSDRequest { }

    [MessageContract(WrapperName = "ActualizarCSDResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ActualizarCSDResponse { }

    /// <summary>
    /// Cliente WCF del servicio de validación.
    /// </summary>
    public class ValidationCFDSoapClient : ClientBase<ValidationCFDSoap>
    {
        /// <summary>
        /// The only constructor takes a binding and an address, so the caller must supply both;
        /// nothing is read from configuration here.
        /// </summary>
        public ValidationCFDSoapClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Wraps the arguments in a request, sends it through the channel and unwraps
        /// ValidarComprobanteResult. A fault or transport error surfaces as an exception rather
        /// than as a result.
        /// </summary>
        public ResultadoValidacion ValidarComprobante(string usuario, string contrasena, byte[] zip)
        {
            return base.Channel.ValidarComprobante(new ValidarComprobanteRequest(usuario, contrasena, zip)).ValidarComprobanteResult;
        }

        /// <summary>
        /// Makes the same round trip for the single comprobante described by verificador and
        /// returns ValidarComprobanteUnitarioResult.
        /// </summary>
        public ResultadoValidacion ValidarComprobanteUnitario(string usuario, string contrasena, VerificadorUnitario verificador)
        {
            return base.Channel.ValidarComprobanteUnitario(new ValidarComprobanteUnitarioRequest(usuario, contrasena, verificador)).ValidarComprobanteUnitarioResult;
        }
    }
}
