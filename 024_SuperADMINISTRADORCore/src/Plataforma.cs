namespace SuperADMINISTRADOR.Core
{
        /// <summary>
        /// Fleet trailer with its company, condition and generic information. It carries no data
        /// contract attributes, so any serialization of it uses public properties by convention.
        /// </summary>
        public class Plataforma
        {
            #region "Campos"

            /// <summary>
            /// Campo para obtener el Identificador del registro.
            /// </summary>
            private int _id;            
            /// <summary>
            /// Campo para obtener la clave de la Plataforma.
            /// </summary>
            private int _clave;
            /// <summary>
            /// Campo para obtener el nombre de la Plataforma.
            /// </summary>
            private string _nombre;
            /// <summary>
            /// camapo para obtener la empresa.
            /// </summary>
            private EmpresaDTO _empresa;
            /// <summary>
            /// campo para obtener el número económico de la plataforma.
            /// </summary>
            private string _numeroEconomico;
            /// <summary>
            /// campo para obtener las placas de la plataforma.
            /// </summary>
            private string _placas;
            /// <summary>
            /// campo para obtener si la plataforma es rentada.
            /// </summary>
            private string _esRentada;
            /// <summary>
            /// campo para obtener la marca de la plataforma.
            /// </summary>
            private string _marca;
            /// <summary>
            /// campo para obtener la condición de la plataforma.
            /// </summary>
            private CondicionPlataforma _condicion;
            /// <summary>
            /// Campo para obtener las observaciones de la plataforma.
            /// </summary>
            private string _observaciones;
            /// <summary>
            /// campo para obtener la información genérica de la plataforma.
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
            /// Propiedad para obtener la clave de la Plataforma.
            /// </summary>
            public int Clave
            {
                get { return _clave; }
                set { _clave = value; }
            }

            /// <summary>
            /// Propiedad para obtener el nombre de la Plataforma.
            /// </summary>
            public string Nombre
            {
                get { return _nombre; }
                set { _nombre = value; }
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
            /// Propiedad para obtener el número económico de la plataforma.
            /// </summary>
            public string NumeroEconomico
            {
                get { return this._numeroEconomico; }
                set { this._numeroEconomico = value; }
            }

            /// <summary>
            /// Propiedad para obtener las placas de la plataforma.
            /// </summary>
            public string Placas
            {
                get { return this._placas; }
                set { this._placas = value; }
            }

            /// <summary>
            /// Propiedad para obtener si la plataforma es rentada.
            /// </summary>
            public string EsRentada
            {
                // Held as a string, not a bool, so its values follow whatever convention the
                // stored data uses.
                get { return this._esRentada; }
                set { this._esRentada = value; }
            }

            /// <summary>
            /// Propiedad para obtener la marca de la plataforma.
            /// </summary>
            public string Marca
            {
                get { return this._marca; }
                set { this._marca = value; }
            }

             /// <summary>
            /// Propiedad para obtener la condición de la plataforma.
            /// </summary>
            public CondicionPlataforma Condicion
            {
                get { return this._condicion; }
                set { this._condicion = value; }
            }

            /// <summary>
            /// Propiedad para obtener las observaciones.
            /// </summary>
            public string Observaciones
            {
                get { return this._observaciones; }
                set { this._observaciones = value; }
            }

            /// <summary>
            ///  Propiedad para obtener el clave de la empresa
            /// </summary>
            public int EmpresaClave
            {
                // Read-only helper for display and binding. It returns 0 when no company is set,
                // so callers need no null check. Zero therefore also means no company.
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
            /// Propiedad para obtener el nombre de la condición de la plataforma.
            /// </summary>
            public string CondicionNombre
            {
                // Returns an empty string when no condition is set, so grid columns never show
                // null.
                get
                {
                    if (Condicion == null)
                    {
                        return "";
                    }
                    return Condicion.Nombre;
                }
            }

            /// <summary>
            /// Propiedad para obtener la información genérica de la plataforma.
            /// </summary>
            public InformacionGenerica InformacionGenerica
            {
                get { return this._informacionGenerica; }
                set { this._informacionGenerica = value; }
            }
            #endregion
        }
}
