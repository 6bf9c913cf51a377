/*
 * Gathers search filters for a CFDI query as a bindable object: cancel status, issuer and receiver
 * name and RFC, issue and stamping date ranges, folio, serie, uuid, and paging by limit and
 * offset. Most optional values have a companion Specified flag in its own field, raised under its
 * own name. Setting a value never sets its flag, so a caller must set both. Usuario, Password and
 * PAC are plain properties with no notice. The list class is an ObservableCollection of these with
 * an empty constructor.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CFDIParametrosBuscar : PropertyChange
    {
        /// <summary>
        /// canceladaField is a nullable bool paired with its own flag; the two are stored
        /// separately and nothing here makes them agree.
        /// </summary>
        private bool? canceladaField;

        private bool canceladaFieldSpecified;

        private string emisorNombreField;

        private string emisorRFCField;

        private DateTime? fechaEmisionFinField;

        private bool fechaEmisionFinFieldSpecified;

        private DateTime? fechaEmisionInicioField;

        private bool fechaEmisionInicioFieldSpecified;

        private DateTime? fechaTimbradoFinField;

        private bool fechaTimbradoFinFieldSpecified;

        private DateTime? fechaTimbradoInicioField;

        private bool fechaTimbradoInicioFieldSpecified;

        /// <summary>
        /// The string filters, such as folio, serie, uuid and the names and RFCs, have no Specified
        /// flag and are null until set.
        /// </summary>
        private string folioField;

        /// <summary>
        /// limitField and offsetField default to 0 with their flags false, and nothing here rejects
        /// negative values.
        /// </summary>
        private int limitField;

        private bool limitFieldSpecified;

        private int offsetField;

        private bool offsetFieldSpecified;

        private string receptorNombreField;

        private string receptorRFCField;

        private string serieField;

        private string uuidField;

        /// <summary>
        /// _usuario, _password and _PAC are stored as plain strings, and their properties raise no
        /// notice.
        /// </summary>
        private string _usuario;

        private string _password;

        private string _PAC;

        public string Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        public string PAC
        {
            get { return _PAC; }
            set { _PAC = value; }
        }

        /// <summary>
        /// The filter properties use lowercase names and raise their notices with those exact
        /// lowercase strings, so bindings must match the case.
        /// </summary>
        public bool? cancelada
        {
            get
            {
                return this.canceladaField;
            }
            set
            {
                this.canceladaField = value;
                RaisePropertyChange("cancelada");
            }
        }

        /// <summary>
        /// canceladaSpecified defaults to false and is independent of whether cancelada holds a
        /// value.
        /// </summary>
        public bool canceladaSpecified
        {
            get
            {
                return this.canceladaFieldSpecified;
            }
            set
            {
                this.canceladaFieldSpecified = value;
                RaisePropertyChange("canceladaSpecified");
            }
        }

        public string emisorNombre
        {
            get
            {
                return this.emisorNombreField;
            }
            set
            {
                this.emisorNombreField = value;
                RaisePropertyChange("emisorNombre");
            }
        }

        public string emisorRFC
        {
            get
            {
                return this.emisorRFCField;
            }
            set
            {
                this.emisorRFCField = value;
                RaisePropertyChange("emisorRFC");
            }
        }

        /// <summary>
        /// Date filters are nullable and come in start and end pairs. Nothing checks that the start
        /// comes before the end, so a start later than the end is kept as given.
        /// </summary>
        public DateTime? fechaEmisionFin
        {
            get
            {
                return this.fechaEmisionFinField;
            }
            set
            {
                this.fechaEmisionFinField = value;
                RaisePropertyChange("fechaEmisionFin");
            }
        }

        /// <summary>
        /// Changing this flag leaves fechaEmisionFin untouched, and setting fechaEmisionFin to null
        /// leaves this flag as it was.
        /// </summary>
        public bool fechaEmisionFinSpecified
        {
            get
            {
                return this.fechaEmisionFinFieldSpecified;
            }
            set
            {
                this.fechaEmisionFinFieldSpecified = value;
                RaisePropertyChange("fechaEmisionFinSpecified");
            }
        }

        public DateTime? fechaEmisionInicio
        {
            get
            {
                return this.fechaEmisionInicioField;
            }
            set
            {
                this.fechaEmisionInicioField = value;
                RaisePropertyChange("fechaEmisionInicio");
            }
        }

        public bool fechaEmisionInicioSpecified
        {
            get
            {
                return this.fechaEmisionInicioFieldSpecified;
            }
            set
            {
                this.fechaEmisionInicioFieldSpecified = value;
                RaisePropertyChange("fechaEmisionInicioSpecified");
            }
        }

        /// <summary>
        /// The stamping range repeats the issue-range pattern with its own two flags, and the two
        /// ranges are independent of each other.
        /// </summary>
        public DateTime? fechaTimbradoFin
        {
            get
            {
                return this.fechaTimbradoFinField;
            }
            set
            {
                this.fechaTimbradoFinField = value;
                RaisePropertyChange("fechaTimbradoFin");
            }
        }

        public bool fechaTimbradoFinSpecified
        {
            get
            {
                return this.fechaTimbradoFinFieldSpecified;
            }
            set
            {
                this.fechaTimbradoFinFieldSpecified = value;
                RaisePropertyChange("fechaTimbradoFinSpecified");
            }
        }

        public DateTime? fechaTimbradoInicio
        {
            get
            {
                return this.fechaTimbradoInicioField;
            }
            set
            {
                this.fechaTimbradoInicioField = value;
                RaisePropertyChange("fechaTimbradoInicio");
            }
        }

        public bool fechaTimbradoInicioSpecified
        {
            get
            {
                return this.fechaTimbradoInicioFieldSpecified;
            }
            set
            {
                this.fechaTimbradoInicioFieldSpecified = value;
                RaisePropertyChange("fechaTimbradoInicioSpecified");
            }
        }

        public string folio
        {
            get
            {
                return this.folioField;
            }
            set
            {
                this.folioField = value;
                RaisePropertyChange("folio");
            }
        }

        /// <summary>
        /// limit accepts any int, including negative values, and stores it as given.
        /// </summary>
        public int limit
        {
            get
            {
                return this.limitField;
            }
            set
            {
                this.limitField = value;
                RaisePropertyChange("limit");
            }
        }

        public bool limitSpecified
        {
            get
            {
                return this.limitFieldSpecified;
            }
            set
            {
                this.limitFieldSpecified = value;
                RaisePropertyChange("limitSpecified");
            }
        }

        /// <summary>
        /// offset follows the same rule as limit and defaults to 0 with offsetSpecified false.
        /// </summary>
        public int offset
        {
            get
            {
                return this.offsetField;
            }
            set
            {
                this.offsetField = value;
                RaisePropertyChange("offset");
            }
        }

        public bool offsetSpecified
        {
            get
            {
                return this.offsetFieldSpecified;
            }
            set
            {
                this.offsetFieldSpecified = value;
                RaisePropertyChange("offsetSpecified");
            }
        }

        public string receptorNombre
        {
            get
            {
                return this.receptorNombreField;
            }
            set
            {
                this.receptorNombreField = value;
                RaisePropertyChange("receptorNombre");
            }
        }

        public string receptorRFC
        {
            get
            {
                return this.receptorRFCField;
            }
            set
            {
                this.receptorRFCField = value;
                RaisePropertyChange("receptorRFC");
            }
        }

        public string serie
        {
            get
            {
                return this.serieField;
            }
            set
            {
                this.serieField = value;
                RaisePropertyChange("serie");
            }
        }

        /// <summary>
        /// uuid is a free string with no format check and no Specified flag.
        /// </summary>
        public string uuid
        {
            get
            {
                return this.uuidField;
            }
            set
            {
                this.uuidField = value;
                RaisePropertyChange("uuid");
            }
        }
    }

    /// <summary>
    /// Adds nothing beyond ObservableCollection, and the explicit constructor behaves like the
    /// default one.
    /// </summary>
    public class ListaCFDIParametrosBuscar : ObservableCollection<CFDIParametrosBuscar>
    {
        public ListaCFDIParametrosBuscar()
        {
        }
    }
}
