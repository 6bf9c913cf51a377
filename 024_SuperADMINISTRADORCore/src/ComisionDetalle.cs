/*
 * One row of a commission scheme: a percentage and a minimum amount tied to a user, a profile and
 * an article type. Its parent link to Comision is kept out of serialization. PerfilNombre is a
 * computed, null-safe display of the profile's name.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComisionDetalle
    {
        private int _id;        
        private UsuarioDTO _usuario;
        private Perfil _perfil;
        private TipoArticulo _tipoArticulo;
        private decimal _porcentajeComision;        
        private Comision _comision;
        private decimal _importeMinimo;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
        [DataMember]
        public Perfil Perfil
        {
            get { return _perfil; }
            set { _perfil = value; }
        }
        [DataMember]
        public TipoArticulo TipoArticulo
        {
            get { return _tipoArticulo; }
            set { _tipoArticulo = value; }
        }
        [DataMember]
        public decimal PorcentajeComision
        {
            get { return _porcentajeComision; }
            set { _porcentajeComision = value; }
        }

        /// <summary>
        /// Not a `[DataMember]`, so it is null after deserialization until the caller relinks the
        /// row to its parent.
        /// </summary>
        public Comision Comision
        {
            get { return _comision; }
            set { _comision = value; }
        }

        /// <summary>
        /// Never returns null. It returns "" when Perfil is null or its Nombre is null or empty,
        /// and otherwise returns the name unchanged. The empty setter ignores writes. Because this
        /// is not a `[DataMember]`, the value is recomputed from Perfil on each side rather than
        /// sent.
        /// </summary>
        public string PerfilNombre
        {
            get
            {
                string perfil = "";
                if (this.Perfil != null && !String.IsNullOrEmpty(this.Perfil.Nombre))
                {
                    perfil = this.Perfil.Nombre;
                }
                return perfil;
            }
            set { }
        }

        [DataMember]
        public decimal ImporteMinimo
        {
            get { return _importeMinimo; }
            set { _importeMinimo = value; }
        }
    }
}
