namespace VelleLio.CFDI.Core
{
   /// <summary>
   /// Input for querying remaining stamp credits. It holds only the credentials, the issuer RFC and
   /// the optional token.
   /// </summary>
   public class CFDITimbradoDisponibles
   {
       private string _usuario;
       private string _password;
       /// <summary>
       /// The RFC whose credits are counted. Leaving it null sends no issuer.
       /// </summary>
       private string _rfcEmisor;
       /// <summary>
       /// Defaults to null here, while CFDITimbrado starts with an empty string.
       /// </summary>
       private string _tokenInfinito;

       public string TokenInfinito
       {
           set { _tokenInfinito = value; }
           get { return _tokenInfinito; }
       }

       /// <summary>
       /// Nombre del usuario del PAC
       /// </summary>
       public string Usuario
       {
           set { _usuario = value; }
           get { return _usuario; }
       }

       /// <summary>
       /// Contraseña del usuario del PAC
       /// </summary>
       public string Password
       {
           set { _password = value; }
           get { return _password; }
       }

       /// <summary>
       /// RFC del contribuyente emisor de los CFDIs
       /// </summary>
       public string RfcEmisor
       {
           set { _rfcEmisor = value; }
           get { return _rfcEmisor; }
       }
   }
}
