/*
 * Holds one account's yearly movements, for a company, branch and cost centre, as fourteen debit
 * amounts (D00–D13) and fourteen credit amounts (H00–H13), and derives display fields and running
 * balances from them. Only the members marked DataMember travel with the data contract. The
 * derived members read the stored amounts and the linked account on every get, and they discard
 * any value assigned to them. The running balances S00–S13 build each month on the month before,
 * and the account's balance nature decides whether debits or credits add. The methods at the end
 * sum the same amounts by building property names at run time and reading them through reflection.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Serialization is opt-in: only members tagged DataMember are written, so none of the derived
    /// properties in the No Mapeada region are sent.
    /// </summary>
    [DataContract]
    public class SaldoMensualCapturaPoliza
    {
        #region Mapeada

        /// <summary>
        /// Mapped members are stored values with plain backing fields; with SA01–SA13 they form the
        /// whole serialized state.
        /// </summary>
        private int _id;              [DataMember] public         int Id { get { return _id; } set { _id = value; } }        
        private EmpresaDTO _empresa;  [DataMember] public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; } }     
        private SucursalDTO _sucursal;  [DataMember] public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }     
        /// <summary>
        /// The linked account drives every derived balance: its NaturalezaDelSaldo picks the sign,
        /// and when the account is null the checked getters return zero or an empty string.
        /// </summary>
        private CuentaContable _cuentaContable; [DataMember] public CuentaContable CuentaContable { get { return _cuentaContable; } set { _cuentaContable = value; } }       
        private CentroCosto _centroCosto; [DataMember] public CentroCosto CentroCosto { get { return _centroCosto; } set { _centroCosto = value; } }      
        private int _anio; [DataMember] public int Anio { get { return _anio; } set { _anio = value; } }            
        /// <summary>
        /// D00–D13 hold debit amounts by period index. Index 00 is the opening amount used by S00,
        /// and 13 is the last step of the balance chain, while TAD uses only 01–12. The names must
        /// keep the two-digit form, because SaldoAnterior and SaldoPeriodo look them up by the
        /// string D or H plus a two-digit index.
        /// </summary>
        private decimal _d00; [DataMember] public decimal D00 { get { return _d00; } set { _d00 = value; } }  
        private decimal _d01; [DataMember] public decimal D01 { get { return _d01; } set { _d01 = value; } }  
        private decimal _d02; [DataMember] public decimal D02 { get { return _d02; } set { _d02 = value; } }  
        private decimal _d03; [DataMember] public decimal D03 { get { return _d03; } set { _d03 = value; } }  
        private decimal _d04; [DataMember] public decimal D04 { get { return _d04; } set { _d04 = value; } }  
        private decimal _d05; [DataMember] public decimal D05 { get { return _d05; } set { _d05 = value; } }  
        private decimal _d06; [DataMember] public decimal D06 { get { return _d06; } set { _d06 = value; } }  
        private decimal _d07; [DataMember] public decimal D07 { get { return _d07; } set { _d07 = value; } }      
        private decimal _d08; [DataMember] public decimal D08 { get { return _d08; } set { _d08 = value; } }      
        private decimal _d09; [DataMember] public decimal D09 { get { return _d09; } set { _d09 = value; } }      
        private decimal _d10; [DataMember] public decimal D10 { get { return _d10; } set { _d10 = value; } }      
        private decimal _d11; [DataMember] public decimal D11 { get { return _d11; } set { _d11 = value; } }  
        private decimal _d12; [DataMember] public decimal D12 { get { return _d12; } set { _d12 = value; } }  
        private decimal _d13; [DataMember] public decimal D13 { get { return _d13; } set { _d13 = value; } }  
                                        
        /// <summary>
        /// Credit counterparts of D00–D13, paired by index in every balance formula.
        /// </summary>
        private decimal _h00; [DataMember] public decimal H00 { get { return _h00; } set { _h00 = value; } }  
        private decimal _h01; [DataMember] public decimal H01 { get { return _h01; } set { _h01 = value; } }  
        private decimal _h02; [DataMember] public decimal H02 { get { return _h02; } set { _h02 = value; } }  
        private decimal _h03; [DataMember] public decimal H03 { get { return _h03; } set { _h03 = value; } }  
        private decimal _h04; [DataMember] public decimal H04 { get { return _h04; } set { _h04 = value; } }  
        private decimal _h05; [DataMember] public decimal H05 { get { return _h05; } set { _h05 = value; } }  
        private decimal _h06; [DataMember] public decimal H06 { get { return _h06; } set { _h06 = value; } }  
        private decimal _h07; [DataMember] public decimal H07 { get { return _h07; } set { _h07 = value; } }  
        private decimal _h08; [DataMember] public decimal H08 { get { return _h08; } set { _h08 = value; } }  
        private decimal _h09; [DataMember] public decimal H09 { get { return _h09; } set { _h09 = value; } }  
        private decimal _h10; [DataMember] public decimal H10 { get { return _h10; } set { _h10 = value; } }  
        private decimal _h11; [DataMember] public decimal H11 { get { return _h11; } set { _h11 = value; } }  
        private decimal _h12; [DataMember] public decimal H12 { get { return _h12; } set { _h12 = value; } }  
        private decimal _h13; [DataMember] public decimal H13 { get { return _h13; } set { _h13 = value; } }  

        #endregion

        #region No Mapeada

        /// <summary>
        /// These getters are derived and not serialized. They dereference Empresa without a check,
        /// so Empresa must be set before reading or a NullReferenceException is thrown. The empty
        /// setters drop any assigned value.
        /// </summary>
        public int EmpresaId { get { return Empresa.Id; } set { } }
        public int EmpresaClave { get { return Empresa.Clave; } set { } }
        public string EmpresaNombre { get { return Empresa.Nombre;  } set { } }

        /// <summary>
        /// Same precondition as above, for Sucursal.
        /// </summary>
        public int SucursalId { get { return Sucursal.Id; } set { } }
        public int SucursalClave { get { return Sucursal.Clave; } set { } }
        public string SucursalNombre { get { return Sucursal.Nombre; } set { } }

        /// <summary>
        /// Unlike the Clave, Nombre and Naturaleza getters below, this getter and
        /// CuentaContableNivel do not check for a null account.
        /// </summary>
        public int CuentaContableId { get { return CuentaContable.Id; } set { } }
        /// <summary>
        /// Returns the account's LineaImpresion, or an empty string when no account is linked.
        /// </summary>
        public string CuentaContableClave
        {
            get
            {
                string cuenta = "";
                if (CuentaContable != null)
                {
                    cuenta = CuentaContable.LineaImpresion;
                }
                return cuenta;
            }
            set { }
        }

        public string CuentaContableNombre
        {
            get
            {
                string cuenta = "";
                if (CuentaContable != null)
                {
                    cuenta = CuentaContable.Nombre;
                }
                return cuenta;
            }
            set { }
        }

        /// <summary>
        /// Maps a nature of 1 to "D" and any other value, including null, to "A"; with no account
        /// it returns an empty string.
        /// </summary>
        public string CuentaContableNaturaleza
        {
            get
            {
                string naturaleza = "";
                if (CuentaContable != null)
                {
                    naturaleza = CuentaContable.NaturalezaDelSaldo == 1 ? "D" : "A";
                }
                return naturaleza;
            }
            set { }
        }

        public int CuentaContableNivel { get { return CuentaContable.NumeroNivel; } set { } }


        /// <summary>
        /// Opening balance: for a debit-nature account (1) it is D00 − H00, otherwise H00 − D00,
        /// and with no account it is 0. Example: nature 1, D00 = 100 and H00 = 20 give 80.
        /// </summary>
        public decimal S00
        {
            get
            {
                decimal saldo = 0;
                if (CuentaContable != null)
                {
                    saldo = CuentaContable.NaturalezaDelSaldo == 1 ? D00 - H00 : H00 - D00;
                }
                return saldo;
            }
            set { }
        }

        /// <summary>
        /// Each S property adds its month's net movement to the previous month's balance by calling
        /// the previous getter, so reading S13 evaluates the whole chain from S00 to S13.
        /// Continuing the example, D01 = 50 and H01 = 30 give S01 = 80 + 20 = 100; for a
        /// credit-nature account the same amounts are taken as H − D instead.
        /// </summary>
        public decimal S01
        {
            get
            {
                decimal saldo = 0;
                if (CuentaContable != null)
                {
                    saldo = CuentaContable.NaturalezaDelSaldo == 1 ? S00 + (D01 - H01) : S00 + (H01 - D01);
                }
                return saldo;
            }
            set { }
        }

        /// <summary>
        /// S02–S11 repeat the same rule without rounding, so their results keep every decimal place
        /// of the stored amounts.
        /// </summary>
        public decimal S02
        {
            get
            {
                decimal saldo = 0;
                if (CuentaContable != null)
                {
                    saldo = CuentaContable.NaturalezaDelSaldo == 1 ? S01 + D02 - H02 : S01 + H02 - D02;
                }
                return saldo;
            }
            set { }
        }

        public decimal S03
        {
            get
            {
                decimal saldo = 0;
                if (CuentaContable != null)
                {
                    saldo = CuentaContable.NaturalezaDelSaldo == 1 ? S02 + D03 - H03 : S02 + H03 - D03;
                }
                return saldo;
            }
            set { }
        }

        public decimal S04
        {
            get
            {
                decimal saldo = 0;
                if (CuentaContable != null)
                {
                    saldo = CuentaContable.NaturalezaDelSaldo == 1 ? S03 + D04 - H04 : S03 + H04 - D04;
                }
                return saldo;
            }
            set { }
        }

        public decimal S05
        {
            get
            {
                decimal saldo = 0;
                if (CuentaContable != null)
                {
                    saldo = CuentaContable.NaturalezaDelSaldo == 1 ? S04 + D05 - H05 : S04 + H05 - D05;
                }
                return saldo;
            }
            set { }
        }

        public decimal S06
        {
            get
            {
                decimal saldo = 0;
                if (CuentaContable != null)
                {
                    saldo = CuentaContable.NaturalezaDelSaldo == 1 ? S05 + D06 - H06 : S05 + H06 - D06;
                }
                return saldo;
            }
            set { }
        }

        public decimal S07
        {
            get
            {
                decimal saldo = 0;
                if (CuentaContable != null)
                {
                    saldo = CuentaContable.NaturalezaDelSaldo == 1 ? S06 + D07 - H07 : S06 + H07 - D07;
                }
                return saldo;
            }
            set { }
        }

        public decimal S08
        {
            get
            {
                decimal saldo = 0;
                if (CuentaContable != null)
                {
                    saldo = CuentaContable.NaturalezaDelSaldo == 1 ? S07 + D08 - H08 : S07 + H08 - D08;
                }
                return saldo;
            }
            set { }
        }

        public decimal S09
        {
            get
            {
                decimal saldo = 0;
                if (CuentaContable != null)
                {
                    saldo = CuentaContable.NaturalezaDelSaldo == 1 ? S08 + D09 - H09 : S08 + H09 - D09;
                }
                return saldo;
            }
            set { }
        }

        public decimal S10
        {
            get
            {
                decimal saldo = 0;
                if (CuentaContable != null)
                {
                    saldo = CuentaContable.NaturalezaDelSaldo == 1 ? S09 + D10 - H10 : S09 + H10 - D10;
                }
                return saldo;
            }
            set { }
        }

        public decimal S11
        {
            get
            {
                decimal saldo = 0;
                if (CuentaContable != null)
                {
                    saldo = CuentaContable.NaturalezaDelSaldo == 1 ? S10 + D11 - H11 : S10 + H11 - D11;
                }
                return saldo;
            }
            set { }
        }

        /// <summary>
        /// S12 rounds S11, D12 and H12 to two decimals by formatting each with "0.00" and parsing
        /// it back, then rounds the result again. Both the format and the parse use the current
        /// culture, so the round trip keeps the value. Example: S11 = 100.456, D12 = 10 and H12 =
        /// 0.004 give 100.46 + 10.00 − 0.00 = 110.46.
        /// </summary>
        public decimal S12
        {
            get
            {
                decimal saldo = 0;
                if (CuentaContable != null)
                {
                    saldo = (CuentaContable.NaturalezaDelSaldo == 1) ? Convert.ToDecimal(S11.ToString("0.00")) + Convert.ToDecimal(D12.ToString("0.00")) - Convert.ToDecimal(H12.ToString("0.00")) : Convert.ToDecimal(S11.ToString("0.00")) + Convert.ToDecimal(H12.ToString("0.00")) - Convert.ToDecimal(D12.ToString("0.00"));
                }
                return Convert.ToDecimal(saldo.ToString("0.00"));
            }
            set { }
        }

        /// <summary>
        /// S13 applies the same rounding to S12, D13 and H13; its result is the final balance that
        /// TSAC reads.
        /// </summary>
        public decimal S13
        {
            get
            {
                decimal saldo = 0;
                if (CuentaContable != null)
                {
                    saldo = (CuentaContable.NaturalezaDelSaldo == 1) ? Convert.ToDecimal(S12.ToString("0.00")) + (Convert.ToDecimal(D13.ToString("0.00")) - Convert.ToDecimal(H13.ToString("0.00"))) : Convert.ToDecimal(S12.ToString("0.00")) + (Convert.ToDecimal(H13.ToString("0.00")) - Convert.ToDecimal(D13.ToString("0.00")));
                }
                return Convert.ToDecimal(saldo.ToString("0.00"));
            }
            set { }
        }

        /// <summary>
        /// Sums debits for periods 01–12 only. D00 and D13 are left out, so this total differs from
        /// the movements that S13 accumulates.
        /// </summary>
        public decimal TAD // Total de Abono del Debe
        {
            get
            {
                return D01 + D02 + D03 + D04 + D05 + D06 + D07 + D08 + D09 + D10 + D11 + D12;
            }
            set { }
        }

        /// <summary>
        /// Credit counterpart of TAD, over H01–H12.
        /// </summary>
        public decimal TAH // Total de Abono del Haber
        {
            get
            {
                return H01 + H02 + H03 + H04 + H05 + H06 + H07 + H08 + H09 + H10 + H11 + H12;
            }
            set { }
        }

        /// <summary>
        /// Rounds S13 again; S13 is already rounded to two decimals, so the value does not change.
        /// </summary>
        public decimal TSAC // Total de Saldo de la Cuenta a Partir de S13
        {
            get
            {
                return Convert.ToDecimal(S13.ToString("0.00"));
            }
            set { }

        }

        #endregion

        #region Saldos Anteriores

        /// <summary>
        /// Stored per-period balances SA01–SA13, serialized with the record. There is no SA00, and
        /// no getter or method in this class reads them.
        /// </summary>
        private decimal _sA01; [DataMember] public decimal SA01 { get { return _sA01; } set { _sA01 = value; } }
        private decimal _sA02; [DataMember] public decimal SA02 { get { return _sA02; } set { _sA02 = value; } }
        private decimal _sA03; [DataMember] public decimal SA03 { get { return _sA03; } set { _sA03 = value; } }
        private decimal _sA04; [DataMember] public decimal SA04 { get { return _sA04; } set { _sA04 = value; } }
        private decimal _sA05; [DataMember] public decimal SA05 { get { return _sA05; } set { _sA05 = value; } }
        private decimal _sA06; [DataMember] public decimal SA06 { get { return _sA06; } set { _sA06 = value; } }
        private decimal _sA07; [DataMember] public decimal SA07 { get { return _sA07; } set { _sA07 = value; } }
        private decimal _sA08; [DataMember] public decimal SA08 { get { return _sA08; } set { _sA08 = value; } }
        private decimal _sA09; [DataMember] public decimal SA09 { get { return _sA09; } set { _sA09 = value; } }
        private decimal _sA10; [DataMember] public decimal SA10 { get { return _sA10; } set { _sA10 = value; } }
        private decimal _sA11; [DataMember] public decimal SA11 { get { return _sA11; } set { _sA11 = value; } }
        private decimal _sA12; [DataMember] public decimal SA12 { get { return _sA12; } set { _sA12 = value; } }
        private decimal _sA13; [DataMember] public decimal SA13 { get { return _sA13; } set { _sA13 = value; } }
        #endregion


        #region Métodos

        /// <summary>
        /// Sums the debits (esDeber true) or the credits of periods 0 through mes − 1, finding each
        /// property by name; for example, i = 3 builds "D03". With mes = 3 it returns D00 + D01 +
        /// D02, and a mes of 0 or less returns 0. A mes above 14 asks for a name such as D14 that
        /// has no property, so GetProperty returns null and the GetValue call throws.
        /// </summary>
        public decimal SaldoAnterior(bool esDeber, int mes)
        {
            decimal saldo = 0;
            for (int i = 0; i < mes; i++)
            {
                if (esDeber)
                {
                    saldo += Convert.ToDecimal(this.GetType().GetProperty(string.Format("D{0}", i.ToString("0#"))).GetValue(this, null));
                }
                else
                {
                    saldo += Convert.ToDecimal(this.GetType().GetProperty(string.Format("H{0}", i.ToString("0#"))).GetValue(this, null));
                }
            }
            return saldo;
        }

        /// <summary>
        /// Nets debits against credits for periods 0 through mes − 1 using the account's nature, so
        /// for mes from 1 to 12 it equals S(mes − 1). With the earlier example, mes = 2 gives (100
        /// + 50) − (20 + 30) = 100, matching S01. It requires CuentaContable and its nature to be
        /// non-null: .Value throws on a null nature, whereas the S getters then use the credit
        /// formula.
        /// </summary>
        public decimal SaldoAnterior(int mes)
        {
            decimal saldoD = 0, saldoH = 0;
            for (int i = 0; i < mes; i++)
            {
                saldoD += Convert.ToDecimal(this.GetType().GetProperty(string.Format("D{0}", i.ToString("0#"))).GetValue(this, null));
                saldoH += Convert.ToDecimal(this.GetType().GetProperty(string.Format("H{0}", i.ToString("0#"))).GetValue(this, null));
            }
            if (this.CuentaContable.NaturalezaDelSaldo.Value != 1) return saldoH - saldoD;
            return saldoD - saldoH;
        }

        /// <summary>
        /// Sums debits or credits over the inclusive range from mesInicio to mesFin; for example, 1
        /// to 3 adds D01 + D02 + D03. When mesFin is below mesInicio the loop does not run and the
        /// result is 0, and indexes outside 0–13 reach a missing property as in SaldoAnterior.
        /// </summary>
        public decimal SaldoPeriodo(bool esDeber, int mesInicio, int mesFin)
        {
            decimal saldo = 0;
            for (int i = mesInicio; i < mesFin + 1; i++)
            {
                if (esDeber)
                {
                    saldo += Convert.ToDecimal(this.GetType().GetProperty(string.Format("D{0}", i.ToString("0#"))).GetValue(this, null));
                }
                else
                {
                    saldo += Convert.ToDecimal(this.GetType().GetProperty(string.Format("H{0}", i.ToString("0#"))).GetValue(this, null));
                }
            }
            return saldo;
        }

        #endregion
    }
}
