/*
 * Holds one customer payment-promise row: company, branch, customer and seller each as a numeric
 * key plus a name, along with folio, promise date, amount and promise text. The DataMember
 * properties carry these values through serialization. The read-only render properties turn the
 * stored keys and date into fixed-width display text and return constant image paths, so they
 * always reflect whatever the backing fields hold at the moment they are read.
 */
using System;
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core {
/// <summary>
/// As a data contract, this type is serialized by DataContractSerializer only through members
/// marked DataMember. The render properties below have no attribute, so they are never written out;
/// they are recomputed each time they are read.
/// </summary>
[DataContract]
   public class PromesasPagoClienteTab { 
      private int _id;
      private int _empresaClave;
      private string _empresaNombre;
      private int _sucursalClave;
      private string _sucursalNombre;
      private long _folio;
      private int _clienteClave;
      private string _clienteNombre;
      /// <summary>
      /// This field is not nullable, so a row with no promise date holds DateTime.MinValue.
      /// FechaPromesaRender formats that value rather than returning an empty string.
      /// </summary>
      private DateTime _fechaPromesa;
      private decimal _importe;
      private string _promesa;
      private int _vendedorClave;
      private string _vendedorNombre;
            [DataMember]
             public int Id
      {
         get { return _id; }
         set { _id = value; }
      }
      [DataMember]
             public int EmpresaClave
      {
         get { return _empresaClave; }
         set { _empresaClave = value; }
      }
      [DataMember]
             public string EmpresaNombre
      {
         get { return _empresaNombre; }
         set { _empresaNombre = value; }
      }
      [DataMember]
             public int SucursalClave
      {
         get { return _sucursalClave; }
         set { _sucursalClave = value; }
      }
      [DataMember]
             public string SucursalNombre
      {
         get { return _sucursalNombre; }
         set { _sucursalNombre = value; }
      }
      [DataMember]
             public long Folio
      {
         get { return _folio; }
         set { _folio = value; }
      }
      [DataMember]
             public int ClienteClave
      {
         get { return _clienteClave; }
         set { _clienteClave = value; }
      }
      [DataMember]
             public string ClienteNombre
      {
         get { return _clienteNombre; }
         set { _clienteNombre = value; }
      }
      [DataMember]
             public DateTime FechaPromesa
      {
         get { return _fechaPromesa; }
         set { _fechaPromesa = value; }
      }
      [DataMember]
             public decimal Importe
      {
         get { return _importe; }
         set { _importe = value; }
      }
      [DataMember]
             public string Promesa
      {
         get { return _promesa; }
         set { _promesa = value; }
      }
      [DataMember]
             public int VendedorClave
      {
         get { return _vendedorClave; }
         set { _vendedorClave = value; }
      }
      [DataMember]
             public string VendedorNombre
      {
         get { return _vendedorNombre; }
         set { _vendedorNombre = value; }
      }
        /// <summary>
        /// The custom format 000 pads the company key to at least three digits: 7 gives 007 and 45
        /// gives 045. Wider keys are not truncated, so 1234 stays 1234, and -5 gives -005.
        /// </summary>
        public string EmpresaRender
        {
            get {
                return EmpresaClave.ToString("000");
            }
        }
        /// <summary>
        /// Applies the same three-digit padding as EmpresaRender, this time to the branch key.
        /// </summary>
        public string SucursalRender
        {
            get
            {
                return SucursalClave.ToString("000");
            }
        }
        /// <summary>
        /// Day and month come out as two digits and the year as four. The slashes are the
        /// custom-format date separator, so they are replaced by the current culture's separator,
        /// which may not be a slash.
        /// </summary>
        public string FechaPromesaRender
        {
            get
            {
                return FechaPromesa.ToString("dd/MM/yyyy");
            }
        }
        /// <summary>
        /// Both icon properties return fixed relative paths and ignore the row's data, so every row
        /// yields the same two values.
        /// </summary>
        public string ImprimirRender
        {
            get { return "Content/css/iconos/editar_pago.png"; }
        }
        public string AceptarRender
        {
            get { return "Content/css/iconos/accept.png"; }
        }
        
   }
}
