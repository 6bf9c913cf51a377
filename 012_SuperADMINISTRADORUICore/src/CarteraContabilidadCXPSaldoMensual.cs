/*
 * Holds one row keyed by year, company, branch and supplier, with two series of thirteen decimal
 * columns, D00 to D12 and H00 to H12, each with its own backing field. Every setter stores the
 * value and passes its property name as a literal string to RaisePropertyChange. Nothing in the
 * class relates the columns to each other or to Anio. There are no totals, no running balance and
 * no range checks, so any derived figure must be computed by the caller.
 */
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CarteraContabilidadCXPSaldoMensual : PropertyChange
    {
        public CarteraContabilidadCXPSaldoMensual()
        { }

        /// <summary>
        /// Id is a long while Anio is an int; neither is checked for uniqueness here.
        /// </summary>
        long _id;
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Anio is a plain int with no range check and is 0 until set.
        /// </summary>
        int _anio;
        public int Anio
        {
            get { return _anio; }
            set
            {
                _anio = value;
                RaisePropertyChange("Anio");
            }
        }

        /// <summary>
        /// Empresa, Sucursal and Proveedor are object references that start null; the class neither
        /// creates them nor checks them.
        /// </summary>
        EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        ProveedorDTO _proveedor;
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        /// <summary>
        /// D00 is the first of thirteen columns. The series is numbered 00 to 12, one more than
        /// twelve, so a loop over 1 to 12 skips D00.
        /// </summary>
        decimal _d00;
        public decimal D00
        {
            get { return _d00; }
            set
            {
                _d00 = value;
                RaisePropertyChange("D00");
            }
        }
        /// <summary>
        /// Each D column repeats the same pattern. The string given to RaisePropertyChange must
        /// match the property name exactly, or the raised name no longer points at this column.
        /// </summary>
        decimal _d01;
        public decimal D01
        {
            get { return _d01; }
            set
            {
                _d01 = value;
                RaisePropertyChange("D01");
            }
        }
        decimal _d02;
        public decimal D02
        {
            get { return _d02; }
            set
            {
                _d02 = value;
                RaisePropertyChange("D02");
            }
        }
        /// <summary>
        /// Values can be negative; no setter rejects them.
        /// </summary>
        decimal _d03;
        public decimal D03
        {
            get { return _d03; }
            set
            {
                _d03 = value;
                RaisePropertyChange("D03");
            }
        }
        decimal _d04;
        public decimal D04
        {
            get { return _d04; }
            set
            {
                _d04 = value;
                RaisePropertyChange("D04");
            }
        }
        decimal _d05;
        public decimal D05
        {
            get { return _d05; }
            set
            {
                _d05 = value;
                RaisePropertyChange("D05");
            }
        }
        decimal _d06;
        public decimal D06
        {
            get { return _d06; }
            set
            {
                _d06 = value;
                RaisePropertyChange("D06");
            }
        }
        decimal _d07;
        public decimal D07
        {
            get { return _d07; }
            set
            {
                _d07 = value;
                RaisePropertyChange("D07");
            }
        }
        decimal _d08;
        public decimal D08
        {
            get { return _d08; }
            set
            {
                _d08 = value;
                RaisePropertyChange("D08");
            }
        }
        decimal _d09;
        public decimal D09
        {
            get { return _d09; }
            set
            {
                _d09 = value;
                RaisePropertyChange("D09");
            }
        }
        decimal _d10;
        public decimal D10
        {
            get { return _d10; }
            set
            {
                _d10 = value;
                RaisePropertyChange("D10");
            }
        }
        decimal _d11;
        public decimal D11
        {
            get { return _d11; }
            set
            {
                _d11 = value;
                RaisePropertyChange("D11");
            }
        }
        /// <summary>
        /// D12 closes the D series. There is no D13, so an index above 12 has no column.
        /// </summary>
        decimal _d12;
        public decimal D12
        {
            get { return _d12; }
            set
            {
                _d12 = value;
                RaisePropertyChange("D12");
            }
        }


        /// <summary>
        /// H00 opens the second series, laid out exactly like D00 to D12. The two series are
        /// separate fields, and setting a D column never changes the H column with the same index.
        /// </summary>
        decimal _h00;
        public decimal H00
        {
            get { return _h00; }
            set
            {
                _h00 = value;
                RaisePropertyChange("H00");
            }
        }
        /// <summary>
        /// All decimals start at 0, so an unset column cannot be told apart from one set to 0.
        /// </summary>
        decimal _h01;
        public decimal H01
        {
            get { return _h01; }
            set
            {
                _h01 = value;
                RaisePropertyChange("H01");
            }
        }
        decimal _h02;
        public decimal H02
        {
            get { return _h02; }
            set
            {
                _h02 = value;
                RaisePropertyChange("H02");
            }
        }
        decimal _h03;
        public decimal H03
        {
            get { return _h03; }
            set
            {
                _h03 = value;
                RaisePropertyChange("H03");
            }
        }
        decimal _h04;
        public decimal H04
        {
            get { return _h04; }
            set
            {
                _h04 = value;
                RaisePropertyChange("H04");
            }
        }
        decimal _h05;
        public decimal H05
        {
            get { return _h05; }
            set
            {
                _h05 = value;
                RaisePropertyChange("H05");
            }
        }
        decimal _h06;
        public decimal H06
        {
            get { return _h06; }
            set
            {
                _h06 = value;
                RaisePropertyChange("H06");
            }
        }
        decimal _h07;
        public decimal H07
        {
            get { return _h07; }
            set
            {
                _h07 = value;
                RaisePropertyChange("H07");
            }
        }
        decimal _h08;
        public decimal H08
        {
            get { return _h08; }
            set
            {
                _h08 = value;
                RaisePropertyChange("H08");
            }
        }
        decimal _h09;
        public decimal H09
        {
            get { return _h09; }
            set
            {
                _h09 = value;
                RaisePropertyChange("H09");
            }
        }
        decimal _h10;
        public decimal H10
        {
            get { return _h10; }
            set
            {
                _h10 = value;
                RaisePropertyChange("H10");
            }
        }
        decimal _h11;
        public decimal H11
        {
            get { return _h11; }
            set
            {
                _h11 = value;
                RaisePropertyChange("H11");
            }
        }
        /// <summary>
        /// H12 closes the H series, giving 26 numeric columns in all alongside Id and Anio.
        /// </summary>
        decimal _h12;
        public decimal H12
        {
            get { return _h12; }
            set
            {
                _h12 = value;
                RaisePropertyChange("H12");
            }
        }

    }

    /// <summary>
    /// The collection reports adds and removes, and column changes are raised by each row.
    /// </summary>
    public class ListaCarteraContabilidadCXPSaldoMensual : ObservableCollection<CarteraContabilidadCXPSaldoMensual>
    { }

}
