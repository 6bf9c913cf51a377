/*
 * Models commission data for one LineaComision within a sale identified by IdVenta. It keeps
 * stored percentages and amounts for the sale, the sale commission and the work commission, plus
 * ComisionLineaUsuario lists for Vendedores and Trabajadores, an optional FechaVencimiento and an
 * Editado flag. Each stored property's setter assigns the field and calls RaisePropertyChange with
 * its own name. The Render properties compute display text from those values on every read:
 * numbers as formatted strings, each list as an icon path and a tooltip, and the date as day,
 * month and year. Their setters are empty, and changing a source value raises no notification
 * under a Render name.
 */
using System;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ComisionLinea : PropertyChange
    {
        private int _id;
        private long _idVenta;
        private LineaComision _linea;
        
        /// <summary>
        /// Each percentage sits beside an Importe field, and the class stores both as given without
        /// computing one from the other.
        /// </summary>
        private decimal _porcentajeVenta;
        private decimal _porcentajeVentaImporte;
        
        private decimal _porcentajeComisionVenta;
        private decimal _porcentajeComisionVentaImporte;
        
        /// <summary>
        /// Vendedores and Trabajadores start null, and the Render properties below treat a null
        /// list and an empty list differently.
        /// </summary>
        private ListaComisionLineaUsuario _vendedores;
        
        private decimal _porcentajeComisionTrabajo;
        private decimal _porcentajeComisionTrabajoImporte;
        
        private ListaComisionLineaUsuario _trabajadores;

        private DateTime? _fechaVencimiento;

        /// <summary>
        /// Editado is a plain flag that nothing in this class sets or reads.
        /// </summary>
        private bool _editado;

        /// <summary>
        /// Leaves Linea and both lists null, the numbers at zero and FechaVencimiento without a
        /// value.
        /// </summary>
        public ComisionLinea()
        {

        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// IdVenta is a long while Id is an int, and the class keeps only the number, with no
        /// linked object.
        /// </summary>
        public long IdVenta
        {
            get
            {
                return _idVenta;
            }
            set
            {
                _idVenta = value;
                RaisePropertyChange("IdVenta");
            }
        }

        public LineaComision Linea
        {
            get
            {
                return _linea;
            }
            set
            {
                _linea = value;
                RaisePropertyChange("Linea");
            }
        }
        
        public decimal PorcentajeVenta
        {
            get
            {
                return _porcentajeVenta;
            }
            set
            {
                _porcentajeVenta = value;
                RaisePropertyChange("PorcentajeVenta");
            }
        }

        /// <summary>
        /// Percentages use the format 0.00 with no grouping, so 12.5 gives 12.50 and 1234.5 gives
        /// 1234.50.
        /// </summary>
        public string PorcentajeVentaRender
        {
            get
            {
                return PorcentajeVenta.ToString("0.00");
            }

            set
            {
            }
        }

        public decimal PorcentajeVentaImporte
        {
            get
            {
                return _porcentajeVentaImporte;
            }
            set
            {
                _porcentajeVentaImporte = value;
                RaisePropertyChange("PorcentajeVentaImporte");
            }
        }

        /// <summary>
        /// Importes use #,##0.00, so 1234.5 gives 1,234.50 under comma grouping.
        /// </summary>
        public string PorcentajeVentaImporteRender
        {
            get
            {
                return PorcentajeVentaImporte.ToString("#,##0.00");
            }

            set
            {
            }
        }

        public decimal PorcentajeComisionVenta
        {
            get
            {
                return _porcentajeComisionVenta;
            }
            set
            {
                _porcentajeComisionVenta = value;
                RaisePropertyChange("PorcentajeComisionVenta");
            }
        }

        public string PorcentajeComisionVentaRender
        {
            get
            {
                return PorcentajeComisionVenta.ToString("0.00");
            }

            set
            {
            }
        }

        public decimal PorcentajeComisionVentaImporte
        {
            get
            {
                return _porcentajeComisionVentaImporte;
            }
            set
            {
                _porcentajeComisionVentaImporte = value;
                RaisePropertyChange("PorcentajeComisionVentaImporte");
            }
        }

        public string PorcentajeComisionVentaImporteRender
        {
            get
            {
                return PorcentajeComisionVentaImporte.ToString("#,##0.00");
            }

            set
            {
            }
        }

        public ListaComisionLineaUsuario Vendedores
        {
            get
            {
                return _vendedores;
            }
            set
            {
                _vendedores = value;
                RaisePropertyChange("Vendedores");
            }
        }

        /// <summary>
        /// Returns one of three results. With no Linea it gives empty text; with a Linea and
        /// Vendedores null or empty it gives user_deshabilitado.png; with a Linea and at least one
        /// vendedor it gives user_ok.png. The first assignment sets the disabled icon, so the
        /// null-list case needs no extra branch.
        /// </summary>
        public string VendedoresRender
        {
            get
            {
                string resultado = "";

                if (Linea != null)
                {
                    resultado = "Content/css/iconos/user_deshabilitado.png";

                    if (Vendedores != null)
                    {
                        resultado = Vendedores.Count > 0 ? "Content/css/iconos/user_ok.png" : "Content/css/iconos/user_deshabilitado.png";
                    } 
                }
                return resultado;
            }

            set
            {
            }
        }

        /// <summary>
        /// Returns empty text unless both Linea and Vendedores are set. An empty list gives "Sin
        /// Vendedores Capturados". Otherwise one line per entry is appended, each ending in CRLF,
        /// so two vendedores give two lines and a trailing line break. Each entry's Usuario must
        /// not be null, because its Nombre is read directly and a null Usuario throws
        /// NullReferenceException.
        /// </summary>
        public string VendedoresTooltipRender
        {
            get
            {
                string resultado = "";

                if (Linea != null && Vendedores != null)
                {
                    resultado = Vendedores.Count == 0 ? "Sin Vendedores Capturados" : "";
                    foreach (ComisionLineaUsuario vendedor in Vendedores)
                    {
                        // Lines follow the list's order, and the text is rebuilt by concatenation
                        // for each entry.
                        resultado = resultado + String.Format("Porcentaje: {0}, Importe: {1} Vendedor: {2}.\r\n", vendedor.Porcentaje.ToString("0.00"), vendedor.PorcentajeImporteRender, vendedor.Usuario.Nombre);
                    }
                }
                return resultado;
            }

            set
            {
            }
        }

        /// <summary>
        /// Work-commission values have no link to PorcentajeVenta; the class stores them
        /// separately.
        /// </summary>
        public decimal PorcentajeComisionTrabajo
        {
            get
            {
                return _porcentajeComisionTrabajo;
            }
            set
            {
                _porcentajeComisionTrabajo = value;
                RaisePropertyChange("PorcentajeComisionTrabajo");
            }
        }

        public string PorcentajeComisionTrabajoRender
        {
            get
            {
                return PorcentajeComisionTrabajo.ToString("0.00");
            }

            set
            {
            }
        }

        public decimal PorcentajeComisionTrabajoImporte
        {
            get
            {
                return _porcentajeComisionTrabajoImporte;
            }
            set
            {
                _porcentajeComisionTrabajoImporte = value;
                RaisePropertyChange("PorcentajeComisionTrabajoImporte");
            }
        }

        public string PorcentajeComisionTrabajoImporteRender
        {
            get
            {
                return PorcentajeComisionTrabajoImporte.ToString("#,##0.00");
            }

            set
            {
            }
        }

        public ListaComisionLineaUsuario Trabajadores
        {
            get
            {
                return _trabajadores;
            }
            set
            {
                _trabajadores = value;
                RaisePropertyChange("Trabajadores");
            }
        }

        /// <summary>
        /// Makes the same three-way choice as VendedoresRender, applied to Trabajadores.
        /// </summary>
        public string TrabajadoresRender
        {
            get
            {
                string resultado = "";

                if (Linea != null)
                {
                    resultado = "Content/css/iconos/user_deshabilitado.png";

                    if (Trabajadores != null)
                    {
                        resultado = Trabajadores.Count > 0 ? "Content/css/iconos/user_ok.png" : "Content/css/iconos/user_deshabilitado.png";
                    }
                }
                return resultado;
            }

            set
            {
            }
        }

        /// <summary>
        /// Mirrors VendedoresTooltipRender for Trabajadores, with "Sin Trabajadores Capturados" for
        /// an empty list and the label Trabajador in each line. Each entry's Usuario must likewise
        /// be non-null.
        /// </summary>
        public string TrabajadoresTooltipRender
        {
            get
            {
                string resultado = "";
                if (Linea != null && Trabajadores != null)
                {
                    resultado = Trabajadores.Count == 0 ? "Sin Trabajadores Capturados" : "";
                    foreach (ComisionLineaUsuario vendedor in Trabajadores)
                    {
                        resultado = resultado + String.Format("Porcentaje: {0}, Importe: {1} Trabajador: {2}.\r\n", vendedor.Porcentaje.ToString("0.00"), vendedor.PorcentajeImporteRender, vendedor.Usuario.Nombre);
                    }
                }
                return resultado;
            }

            set
            {
            }
        }

        public DateTime? FechaVencimiento
        {
            get
            {
                return _fechaVencimiento;
            }
            set
            {
                _fechaVencimiento = value;
                RaisePropertyChange("FechaVencimiento");
            }
        }

        /// <summary>
        /// Returns empty text when FechaVencimiento has no value, otherwise the day, month and
        /// four-digit year with the culture's date separator.
        /// </summary>
        public string FechaVencimientoRender
        {
            get
            {
                string resultado = "";
                if (FechaVencimiento != null)
                {
                    resultado = FechaVencimiento.Value.ToString("dd/MM/yyyy");
                }
                return resultado;
            }

            set
            {
            }
        }

        public bool Editado
        {
            get
            {
                return _editado;
            }
            set
            {
                _editado = value;
                RaisePropertyChange("Editado");
            }
        }

        /// <summary>
        /// Returns empty text when Linea is null; otherwise it passes Linea.LineaImpresion through
        /// unchanged, and that value may itself be null.
        /// </summary>
        public string LineaImpresionRender
        {
            get
            {
                string resultado = "";
                if (Linea != null)
                {
                    resultado = Linea.LineaImpresion; 
                }
                return resultado;
            }

            set
            {
            }
        }
    }
}
