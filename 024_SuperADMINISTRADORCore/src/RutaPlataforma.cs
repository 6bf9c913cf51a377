namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Route with its company, weekday flags and origin and destination flags. Each weekday is a
    /// separate bool, so any combination of days, including none, is allowed.
    /// </summary>
    public class RutaPlataforma
    {

            #region "Campos"

            /// <summary>
            /// Campo para obtener el Identificador del registro.
            /// </summary>
            private int _id;
            /// <summary>
            /// Campo para obtener la empresa.
            /// </summary>
            private EmpresaDTO _empresa;
            /// <summary>
            /// Campo para obtener la clave de la ruta.
            /// </summary>
            private int _clave;
            /// <summary>
            /// Campo para obtener el nombre de la ruta.
            /// </summary>
            private string _nombre;
            /// <summary>
            /// Campo para obtener si existe en lunes.
            /// </summary>
            private bool _lunes;
            /// <summary>
            /// Campo para obtener si existe en martes.
            /// </summary>
            private bool _martes;
            /// <summary>
            /// Campo para obtener si existe en miércoles.
            /// </summary>
            private bool _miercoles;
            /// <summary>
            /// Campo para obtener si existe en jueves.
            /// </summary>
            private bool _jueves;
            /// <summary>
            /// Campo para obtener si existe en viernes.
            /// </summary>
            private bool _viernes;
            /// <summary>
            /// Campo para obtener si existe en sábado.
            /// </summary>
            private bool _sabado;
            /// <summary>
            /// Campo para obtener si existe en domingo.
            /// </summary>
            private bool _domingo;
            /// <summary>
            /// Campo para obtener si es origen.
            /// </summary>
            private bool _esOrigen;
            /// <summary>
            /// Campo para obtener si es destino.
            /// </summary>
            private bool _esDestino;
            /// <summary>
            /// campo para obtener la información genérica de la ruta.
            /// </summary>
            private InformacionGenerica _informacionGenerica;


            #endregion

            #region "Propiedades"
            /// <summary>
            /// Propiedad para obtener el Identificador del registro.
            /// </summary>
            public int Id
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// Propiedad para obtener la empresa.
            /// </summary>
            public EmpresaDTO Empresa
            {
                get { return _empresa; }
                set { _empresa = value; }
            }

            /// <summary>
            /// Propiedad para obtener la clave de la ruta.
            /// </summary>
            public int Clave
            {
                get { return _clave; }
                set { _clave = value; }
            }

            /// <summary>
            /// Propiedad para obtener el nombre de la ruta.
            /// </summary>
            public string Nombre
            {
                get { return _nombre; }
                set { _nombre = value; }
            }

            /// <summary>
            /// Propiedad para obtener si existe en lunes.
            /// </summary>
            public bool Lunes
            {
                get { return this._lunes; }
                set { this._lunes = value; }
            }

            /// <summary>
            /// Propiedad para obtener si existe en martes.
            /// </summary>
            public bool Martes
            {
                get { return this._martes; }
                set { this._martes = value; }
            }

            /// <summary>
            /// Propiedad para obtener si existe en miércoles.
            /// </summary>
            public bool Miercoles
            {
                get { return this._miercoles; }
                set { this._miercoles = value; }
            }

            /// <summary>
            /// Propiedad para obtener si existe en jueves.
            /// </summary>
            public bool Jueves
            {
                get { return this._jueves; }
                set { this._jueves = value; }
            }

            /// <summary>
            /// Propiedad para obtener si existe en viernes.
            /// </summary>
            public bool Viernes
            {
                get { return this._viernes; }
                set { this._viernes = value; }
            }

            /// <summary>
            /// Propiedad para obtener si existe en sábado.
            /// </summary>
            public bool Sabado
            {
                get { return this._sabado; }
                set { this._sabado = value; }
            }

            /// <summary>
            /// Propiedad para obtener si existe en domingo.
            /// </summary>
            public bool Domingo
            {
                get { return this._domingo; }
                set { this._domingo = value; }
            }


            /// <summary>
            /// Propiedad para obtener si es origen.
            /// </summary>
            public bool EsOrigen
            {
                // EsOrigen and EsDestino are independent, so a route can be both or neither.
                get { return this._esOrigen; }
                set { this._esOrigen = value; }
            }

            /// <summary>
            /// Propiedad para obtener si es destino.
            /// </summary>
            public bool EsDestino
            {
                get { return this._esDestino; }
                set { this._esDestino = value; }
            }

            /// <summary>
            ///  Propiedad para obtener el clave de la empresa
            /// </summary>
            public int EmpresaClave
            {
                // Returns 0 when no company is set, so bound views avoid a null reference. Zero
                // therefore also means no company.
                get
                {
                    if (this.Empresa == null)
                    {
                        return 0;
                    }
                    return this.Empresa.Clave;
                }
            }

            /// <summary>
            /// Propiedad para obtener el Nombre de la empresa.
            /// </summary>
            public string EmpresaNombre
            {
                // Returns an empty string when no company is set, so grid columns never show null.
                get
                {
                    if (this.Empresa == null)
                    {
                        return "";
                    }
                    return this.Empresa.Nombre;
                }
            }

            /// <summary>
            /// Propiedad para obtener la información genérica de la ruta.
            /// </summary>
            public InformacionGenerica InformacionGenerica
            {
                get { return this._informacionGenerica; }
                set { this._informacionGenerica = value; }
            }
            #endregion


        }
}
