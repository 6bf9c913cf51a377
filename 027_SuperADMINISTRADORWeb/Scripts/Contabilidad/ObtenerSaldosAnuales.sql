-- The year's balances of the accounts, read by SaldoMensualCapturaPolizaDAO.ObtenerSaldosAnuales (026) by column
-- number (the numbers are noted beside each column): one row per company, branch, account, cost centre and year, whose
-- d00..d13 / h00..h13 add the charges / credits (importeCargo / importeAbono) of the entry lines of the account and
-- of every account below it (same company, same cuentaNivel1..numeroNivel keys), by the entry's month (0 opening,
-- 1..12, 13 closing); SA01..SA13 are the balance before each month by the account's nature (1 debit, else credit).
-- balanceResultados (of the account and of its heading) is 1 for the balance sheet, 2 for the income statement.
-- The caller replaces:
--   @@EstadoPoliza            the states of the entries counted (1,4 / 1,4,6 with the off-book ones / 6);
--   @@Where                   " and <filter>" on emp, suc, cc (the account of the row), n (its level), cen (cost
--                             centre), cp (the entry: its year or date range) and us.idUsuario (the user's branches);
--   @@Where2                  " and n.numeroNivel = 1 " for the major accounts only, or empty;
--   @@IncluirCuentasAgrupadas 1 to add, to the major accounts, the accounts grouped under a heading (idRubro);
--   @@OrderBy                 "Order by [emp.clave asc,suc.clave asc,]n.lineaImpresion asc".
SELECT 0 /* 0 */,
       emp.id /* 1 */,
       emp.clave /* 2 */,
       emp.nombre /* 3 */,
       ISNULL(suc.id, 0) /* 4 */,
       ISNULL(suc.clave, 0) /* 5 */,
       ISNULL(suc.nombre, '') /* 6 */,
       n.id /* 7 */,
       n.clave /* 8 */,
       ISNULL(n.lineaImpresion, '') /* 9 */,
       n.numeroNivel /* 10 */,
       n.nombre /* 11 */,
       ISNULL(cc.idNaturalezaSaldo, 1) /* 12 */,
       ISNULL(cc.idPadreNivel, 0) /* 13 */,
       ISNULL(cc.cuentaNivel1, 0) /* 14 */,
       ISNULL(cc.cuentaNivel2, 0) /* 15 */,
       ISNULL(cc.cuentaNivel3, 0) /* 16 */,
       ISNULL(cc.cuentaNivel4, 0) /* 17 */,
       ISNULL(cc.cuentaNivel5, 0) /* 18 */,
       ISNULL(cc.cuentaNivel6, 0) /* 19 */,
       ISNULL(cc.cuentaNivel7, 0) /* 20 */,
       ISNULL(cc.cuentaNivel8, 0) /* 21 */,
       ISNULL(cc.cuentaNivel9, 0) /* 22 */,
       ISNULL(cen.idNivel, 0) /* 23 */,
       ISNULL(ncen.clave, 0) /* 24 */,
       ISNULL(ncen.lineaImpresion, '') /* 25 */,
       ISNULL(ncen.numeroNivel, 0) /* 26 */,
       ISNULL(ncen.nombre, '') /* 27 */,
       ISNULL(cen.idPadreNivel, 0) /* 28 */,
       ISNULL(cen.centroNivel1, 0) /* 29 */,
       ISNULL(cen.centroNivel2, 0) /* 30 */,
       ISNULL(cen.centroNivel3, 0) /* 31 */,
       ISNULL(cen.centroNivel4, 0) /* 32 */,
       ISNULL(cen.centroNivel5, 0) /* 33 */,
       ISNULL(cen.centroNivel6, 0) /* 34 */,
       ISNULL(cen.centroNivel7, 0) /* 35 */,
       ISNULL(cen.centroNivel8, 0) /* 36 */,
       ISNULL(cen.centroNivel9, 0) /* 37 */,
       s.anio /* 38 */,
       s.d00 /* 39 */,
       s.d01 /* 40 */,
       s.d02 /* 41 */,
       s.d03 /* 42 */,
       s.d04 /* 43 */,
       s.d05 /* 44 */,
       s.d06 /* 45 */,
       s.d07 /* 46 */,
       s.d08 /* 47 */,
       s.d09 /* 48 */,
       s.d10 /* 49 */,
       s.d11 /* 50 */,
       s.d12 /* 51 */,
       s.d13 /* 52 */,
       s.h00 /* 53 */,
       s.h01 /* 54 */,
       s.h02 /* 55 */,
       s.h03 /* 56 */,
       s.h04 /* 57 */,
       s.h05 /* 58 */,
       s.h06 /* 59 */,
       s.h07 /* 60 */,
       s.h08 /* 61 */,
       s.h09 /* 62 */,
       s.h10 /* 63 */,
       s.h11 /* 64 */,
       s.h12 /* 65 */,
       s.h13 /* 66 */,
       (SELECT COUNT(*) FROM tblCuentasContables hijo WHERE hijo.idPadreNivel = cc.idNivel) /* 67 */,
       ISNULL(cc.idRubro, 0) /* 68 */,
       ISNULL(r.clave, 0) /* 69 */,
       ISNULL(r.nombre, '') /* 70 */,
       ISNULL(cc.idSubRubro, 0) /* 71 */,
       ISNULL(sr.clave, 0) /* 72 */,
       ISNULL(sr.nombre, '') /* 73 */,
       ISNULL(cc.idSubsubrubro, 0) /* 74 */,
       ISNULL(ssr.clave, 0) /* 75 */,
       ISNULL(ssr.nombre, '') /* 76 */,
       ISNULL(cc.cuentaSubCuenta, 0) /* 77 */,
       ISNULL(cc.balanceResultados, 0) /* 78 */,
       ISNULL(cc.balanceResultados, 0) /* 79 */,
       CASE cc.balanceResultados WHEN 1 THEN 'Balance' WHEN 2 THEN 'Estado de Resultado' ELSE '' END /* 80 */,
       CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN (s.d00) - (s.h00) ELSE (s.h00) - (s.d00) END /* 81 */,
       CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN (s.d00 + s.d01) - (s.h00 + s.h01) ELSE (s.h00 + s.h01) - (s.d00 + s.d01) END /* 82 */,
       CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN (s.d00 + s.d01 + s.d02) - (s.h00 + s.h01 + s.h02) ELSE (s.h00 + s.h01 + s.h02) - (s.d00 + s.d01 + s.d02) END /* 83 */,
       CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN (s.d00 + s.d01 + s.d02 + s.d03) - (s.h00 + s.h01 + s.h02 + s.h03) ELSE (s.h00 + s.h01 + s.h02 + s.h03) - (s.d00 + s.d01 + s.d02 + s.d03) END /* 84 */,
       CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN (s.d00 + s.d01 + s.d02 + s.d03 + s.d04) - (s.h00 + s.h01 + s.h02 + s.h03 + s.h04) ELSE (s.h00 + s.h01 + s.h02 + s.h03 + s.h04) - (s.d00 + s.d01 + s.d02 + s.d03 + s.d04) END /* 85 */,
       CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05) - (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05) ELSE (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05) - (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05) END /* 86 */,
       CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05 + s.d06) - (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05 + s.h06) ELSE (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05 + s.h06) - (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05 + s.d06) END /* 87 */,
       CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05 + s.d06 + s.d07) - (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05 + s.h06 + s.h07) ELSE (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05 + s.h06 + s.h07) - (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05 + s.d06 + s.d07) END /* 88 */,
       CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05 + s.d06 + s.d07 + s.d08) - (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05 + s.h06 + s.h07 + s.h08) ELSE (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05 + s.h06 + s.h07 + s.h08) - (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05 + s.d06 + s.d07 + s.d08) END /* 89 */,
       CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05 + s.d06 + s.d07 + s.d08 + s.d09) - (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05 + s.h06 + s.h07 + s.h08 + s.h09) ELSE (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05 + s.h06 + s.h07 + s.h08 + s.h09) - (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05 + s.d06 + s.d07 + s.d08 + s.d09) END /* 90 */,
       CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05 + s.d06 + s.d07 + s.d08 + s.d09 + s.d10) - (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05 + s.h06 + s.h07 + s.h08 + s.h09 + s.h10) ELSE (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05 + s.h06 + s.h07 + s.h08 + s.h09 + s.h10) - (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05 + s.d06 + s.d07 + s.d08 + s.d09 + s.d10) END /* 91 */,
       CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05 + s.d06 + s.d07 + s.d08 + s.d09 + s.d10 + s.d11) - (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05 + s.h06 + s.h07 + s.h08 + s.h09 + s.h10 + s.h11) ELSE (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05 + s.h06 + s.h07 + s.h08 + s.h09 + s.h10 + s.h11) - (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05 + s.d06 + s.d07 + s.d08 + s.d09 + s.d10 + s.d11) END /* 92 */,
       CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05 + s.d06 + s.d07 + s.d08 + s.d09 + s.d10 + s.d11 + s.d12) - (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05 + s.h06 + s.h07 + s.h08 + s.h09 + s.h10 + s.h11 + s.h12) ELSE (s.h00 + s.h01 + s.h02 + s.h03 + s.h04 + s.h05 + s.h06 + s.h07 + s.h08 + s.h09 + s.h10 + s.h11 + s.h12) - (s.d00 + s.d01 + s.d02 + s.d03 + s.d04 + s.d05 + s.d06 + s.d07 + s.d08 + s.d09 + s.d10 + s.d11 + s.d12) END /* 93 */,
       ISNULL(cc.esVenta, 0) /* 94 */,
       ISNULL(r.usarSaldoAlMomento, 0) /* 95 */,
       ISNULL(r.aplicaResultadoEjercicio, 0) /* 96 */,
       ISNULL(r.balanceResultados, 0) /* 97 */,
       ISNULL(sr.usarSaldoAlMomento, 0) /* 98 */,
       ISNULL(sr.aplicaResultadoEjercicio, 0) /* 99 */,
       ISNULL(ssr.usarSaldoAlMomento, 0) /* 100 */,
       ISNULL(ssr.aplicaResultadoEjercicio, 0) /* 101 */,
       ISNULL(np.clave, 0) /* 102 */,
       ISNULL(np.lineaImpresion, '') /* 103 */,
       ISNULL(np.numeroNivel, 0) /* 104 */,
       ISNULL(np.nombre, '') /* 105 */,
       ISNULL(ccp.idNaturalezaSaldo, 1) /* 106 */,
       ISNULL(ccp.idPadreNivel, 0) /* 107 */,
       ISNULL(ccp.cuentaNivel1, 0) /* 108 */,
       ISNULL(ccp.cuentaNivel2, 0) /* 109 */,
       ISNULL(ccp.cuentaNivel3, 0) /* 110 */,
       ISNULL(ccp.cuentaNivel4, 0) /* 111 */,
       ISNULL(ccp.cuentaNivel5, 0) /* 112 */,
       ISNULL(ccp.cuentaNivel6, 0) /* 113 */,
       ISNULL(ccp.cuentaNivel7, 0) /* 114 */,
       ISNULL(ccp.cuentaNivel8, 0) /* 115 */,
       ISNULL(ccp.cuentaNivel9, 0) /* 116 */,
       (SELECT COUNT(*) FROM tblCuentasContables hijo WHERE hijo.idPadreNivel = ccp.idNivel) /* 117 */,
       ISNULL(ccp.cuentaSubCuenta, 0) /* 118 */,
       ISNULL(ccp.esVenta, 0) /* 119 */,
       ISNULL(ccp.esActivoFijo, 0) /* 120 */,
       ISNULL(ccp.noPasarSaldo, 0) /* 121 */,
       ISNULL(ccp.noMostrarContabilidadElectronica, 0) /* 122 */,
       ISNULL(cc.ordenRubro, 0) /* 123 */
FROM (
    SELECT cp.idEmpresa, cp.idSucursal, cc.idNivel idCuentaContable, cpd.idCentroCosto, YEAR(cp.fecha) anio,
           SUM(CASE WHEN cp.mes = 0 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END) d00,
           SUM(CASE WHEN cp.mes = 1 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END) d01,
           SUM(CASE WHEN cp.mes = 2 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END) d02,
           SUM(CASE WHEN cp.mes = 3 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END) d03,
           SUM(CASE WHEN cp.mes = 4 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END) d04,
           SUM(CASE WHEN cp.mes = 5 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END) d05,
           SUM(CASE WHEN cp.mes = 6 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END) d06,
           SUM(CASE WHEN cp.mes = 7 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END) d07,
           SUM(CASE WHEN cp.mes = 8 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END) d08,
           SUM(CASE WHEN cp.mes = 9 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END) d09,
           SUM(CASE WHEN cp.mes = 10 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END) d10,
           SUM(CASE WHEN cp.mes = 11 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END) d11,
           SUM(CASE WHEN cp.mes = 12 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END) d12,
           SUM(CASE WHEN cp.mes = 13 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END) d13,
           SUM(CASE WHEN cp.mes = 0 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END) h00,
           SUM(CASE WHEN cp.mes = 1 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END) h01,
           SUM(CASE WHEN cp.mes = 2 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END) h02,
           SUM(CASE WHEN cp.mes = 3 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END) h03,
           SUM(CASE WHEN cp.mes = 4 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END) h04,
           SUM(CASE WHEN cp.mes = 5 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END) h05,
           SUM(CASE WHEN cp.mes = 6 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END) h06,
           SUM(CASE WHEN cp.mes = 7 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END) h07,
           SUM(CASE WHEN cp.mes = 8 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END) h08,
           SUM(CASE WHEN cp.mes = 9 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END) h09,
           SUM(CASE WHEN cp.mes = 10 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END) h10,
           SUM(CASE WHEN cp.mes = 11 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END) h11,
           SUM(CASE WHEN cp.mes = 12 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END) h12,
           SUM(CASE WHEN cp.mes = 13 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END) h13
    FROM tblCapturasPolizaDetalle cpd
    INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
    INNER JOIN tblEmpresas emp ON emp.id = cp.idEmpresa
    INNER JOIN tblSucursales suc ON suc.id = cp.idSucursal
    INNER JOIN tblUsuarioSucursales us ON us.idSucursal = suc.id
    LEFT JOIN tblCentrosCostos cen ON cen.idNivel = cpd.idCentroCosto
    INNER JOIN tblCuentasContables cpc ON cpc.idNivel = cpd.idCuentaContable
    INNER JOIN tblNiveles npc ON npc.id = cpc.idNivel
    INNER JOIN tblCuentasContables cc ON cc.idEmpresa = cpc.idEmpresa AND cc.cuentaNivel1 = cpc.cuentaNivel1
    INNER JOIN tblNiveles n ON n.id = cc.idNivel AND n.numeroNivel <= npc.numeroNivel
    WHERE cp.estado IN (@@EstadoPoliza)
      AND (n.numeroNivel < 2 OR cc.cuentaNivel2 = cpc.cuentaNivel2)
      AND (n.numeroNivel < 3 OR cc.cuentaNivel3 = cpc.cuentaNivel3)
      AND (n.numeroNivel < 4 OR cc.cuentaNivel4 = cpc.cuentaNivel4)
      AND (n.numeroNivel < 5 OR cc.cuentaNivel5 = cpc.cuentaNivel5)
      AND (n.numeroNivel < 6 OR cc.cuentaNivel6 = cpc.cuentaNivel6)
      AND (n.numeroNivel < 7 OR cc.cuentaNivel7 = cpc.cuentaNivel7)
      AND (n.numeroNivel < 8 OR cc.cuentaNivel8 = cpc.cuentaNivel8)
      AND (n.numeroNivel < 9 OR cc.cuentaNivel9 = cpc.cuentaNivel9)
      AND (1 = 1 @@Where2 OR (@@IncluirCuentasAgrupadas = 1 AND ISNULL(cc.idRubro, 0) > 0))
      @@Where
    GROUP BY cp.idEmpresa, cp.idSucursal, cc.idNivel, cpd.idCentroCosto, YEAR(cp.fecha)
) s
INNER JOIN tblEmpresas emp ON emp.id = s.idEmpresa
LEFT JOIN tblSucursales suc ON suc.id = s.idSucursal
INNER JOIN tblCuentasContables cc ON cc.idNivel = s.idCuentaContable
INNER JOIN tblNiveles n ON n.id = cc.idNivel
LEFT JOIN tblCuentasContables ccp ON ccp.idNivel = cc.idPadreNivel
LEFT JOIN tblNiveles np ON np.id = ccp.idNivel
LEFT JOIN tblCentrosCostos cen ON cen.idNivel = s.idCentroCosto
LEFT JOIN tblNiveles ncen ON ncen.id = cen.idNivel
LEFT JOIN tblRubrosTotales r ON r.id = cc.idRubro
LEFT JOIN tblSubrubrosSubtotales sr ON sr.id = cc.idSubRubro
LEFT JOIN tblSubsubrubros ssr ON ssr.id = cc.idSubsubrubro
@@OrderBy
