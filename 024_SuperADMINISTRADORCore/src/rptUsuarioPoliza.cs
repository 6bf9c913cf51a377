/*
 * Holds a user record with an id, an integer key, a name and two optional dates, marked for
 * DataContractSerializer. ListaUsuarioPoliza is an ObservableCollection of those records for
 * binding. UbicacionCosigoPostal is a separate plain holder with three auto-properties for state,
 * locality and municipality. None of the three types validates or derives anything.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class UsuarioPoliza
    {
        public UsuarioPoliza()
        {
        }

        private Int32 _id;
        private Int32 _clave;
        private string _nombre;
        /// <summary>
        /// Nullable dates, so "no date" is kept as null instead of DateTime.MinValue and serializes
        /// as a nil element.
        /// </summary>
        private DateTime? _fechaAlta;
        private DateTime? _fechaNacimiento;

        [DataMember]
        public Int32 Id
       {
               get
               {
                  return _id;
               }

               set
               {
                  _id = value;
               }
       }

        [DataMember]
        public Int32 Clave
       {
               get
               {
                  return _clave;
               }

               set
               {
                  _clave = value;
               }
       }

        [DataMember]
        public string Nombre
       {
               get
               {
                  return _nombre;
               }

               set
               {
                  _nombre = value;
               }
       }

        [DataMember]
        public DateTime? FechaAlta
       {
               get
               {
                  return _fechaAlta;
               }

               set
               {
                  _fechaAlta = value;
               }
       }

        [DataMember]
        public DateTime? FechaNacimiento
       {
               get
               {
                  return _fechaNacimiento;
               }

               set
               {
                  _fechaNacimiento = value;
               }
       }
    }
    /// <summary>
    /// Raises change notifications only when items are added, removed or moved, not when an item's
    /// properties change.
    /// </summary>
    public class ListaUsuarioPoliza : System.Collections.ObjectModel.ObservableCollection<UsuarioPoliza>
    {
        public ListaUsuarioPoliza()
        {
        }
    }

    /// <summary>
    /// Has no DataContract or DataMember attributes, unlike the other types here; its properties
    /// are auto-implemented and start null.
    /// </summary>
    public class UbicacionCosigoPostal
    {
        public UbicacionCosigoPostal()
        {
        }

        public string Estado { get; set; }
        public string Localidad { get; set; }
        public string Municipio { get; set; }

    }
}
