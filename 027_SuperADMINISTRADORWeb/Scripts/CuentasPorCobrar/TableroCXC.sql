-- The collections of the dashboard's receivables panel (ServiciosMovimientoCXC.ColocarDatosCobranza, 027): the credits
-- (cargoAbono 'A', not cancelled) of the company @@idEmpresa whose concept's key is in @@concepto (the panel settings'
-- concepts, keys separated by commas; all credits when empty), summed over the date ranges the caller replaces
-- (yyyymmdd). Columns: 0 this year up to the date, 1 the year before up to the same day, 2 this month, 3 the month before
-- up to the same day, 4 this month a year before.
SELECT ISNULL(SUM(CASE WHEN fecha BETWEEN '@@fAnualInicial' AND '@@fAnualFinal' THEN importe ELSE 0 END), 0),
       ISNULL(SUM(CASE WHEN fecha BETWEEN '@@fAnualAnteriorInicial' AND '@@fAnualAnteriorFinal' THEN importe ELSE 0 END), 0),
       ISNULL(SUM(CASE WHEN fecha BETWEEN '@@cobranzaMesActualAnioActualI' AND '@@cobranzaMesActualAnioActualF' THEN importe ELSE 0 END), 0),
       ISNULL(SUM(CASE WHEN fecha BETWEEN '@@cobranzaMesAnteriorAnioActualI' AND '@@cobranzaMesAnteriorAnioActualF' THEN importe ELSE 0 END), 0),
       ISNULL(SUM(CASE WHEN fecha BETWEEN '@@cobranzaMesActualAnioAnteriorI' AND '@@cobranzaMesActualAnioAnteriorF' THEN importe ELSE 0 END), 0)
FROM (SELECT CONVERT(varchar(8), m.fecha, 112) AS fecha, ISNULL(md.importeAbono, 0) AS importe
      FROM tblMovimientosCXCDetalle md WITH(NOLOCK)
      INNER JOIN tblMovimientosCXC m WITH(NOLOCK) ON m.id = md.idMovimientoCXC
      LEFT JOIN tblConceptosCargosAbonosCuentasPorCobrar con WITH(NOLOCK) ON con.id = md.idConceptoCargoAbonoCXC
      WHERE md.cargoAbono = 'A' AND md.fechaCancelacion IS NULL AND m.idEmpresa = @@idEmpresa
        AND ('@@concepto' = '' OR ',' + REPLACE('@@concepto', ' ', '') + ',' LIKE '%,' + CAST(ISNULL(con.clave, 0) AS varchar(10)) + ',%')) cobranza
