/*
 * Holds one authorization record that ties a company, a branch and a document id to a password, a
 * used flag, and the user and time that generated it. It is a plain mutable holder: each property
 * reads and writes its backing field with no checks, and unlike most types alongside it, it
 * carries no serialization attributes.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class AutorizacionTipoComprobanteCompra
    {
        #region Declaraciones

            private Int32 _id;
            private Int32 _idEmpresa;
            private Int32 _idSucursal;
            private Int32 _idDocumento;
            private String _contrasena;
            private Boolean _utilizado;
            private Int32 _idUsuarioGenera;
            private DateTime _fechaGenera;

        #endregion

        #region Propiedades

            public Int32 Id
            {
                get { return _id; }
                set { _id = value; }
            }

            public Int32 IdEmpresa
            {
                get { return _idEmpresa; }
                set { _idEmpresa = value; }
            }

            public Int32 IdSucursal
            {
                get { return _idSucursal; }
                set { _idSucursal = value; }
            }

            public Int32 IdDocumento
            {
                get { return _idDocumento; }
                set { _idDocumento = value; }
            }

            public String Contrasena
            {
                get { return _contrasena; }
                set { _contrasena = value; }
            }

            /// <summary>
            /// A new instance starts with this set to false, and nothing in this class changes it.
            /// </summary>
            public Boolean Utilizado
            {
                get { return _utilizado; }
                set { _utilizado = value; }
            }

            public Int32 IdUsuarioGenera
            {
                get { return _idUsuarioGenera; }
                set { _idUsuarioGenera = value; }
            }

            /// <summary>
            /// This is non-nullable, so an instance that was never given a date reports
            /// DateTime.MinValue.
            /// </summary>
            public DateTime FechaGenera
            {
                get { return _fechaGenera; }
                set { _fechaGenera = value; }
            }

        #endregion
    }
}
