-- The order of the accounts within their heading (ServiciosRubroTotal.Ordenar, before an account is put in a heading by
-- Contabilidad/AsignarCuentaRubroSubRubro): the accounts of each company and heading (rubro, subrubro and subsubrubro)
-- numbered again 1, 2, 3 ... by the order they had (then by their id), so that no gaps are left.
UPDATE cc SET cc.ordenRubro = o.orden
FROM tblCuentasContables cc
INNER JOIN (SELECT id, ROW_NUMBER() OVER (PARTITION BY idEmpresa, ISNULL(idRubro, 0), ISNULL(idSubRubro, 0), ISNULL(idSubsubrubro, 0)
                                          ORDER BY ordenRubro, id) AS orden
            FROM tblCuentasContables
            WHERE ISNULL(idRubro, 0) > 0) o ON o.id = cc.id
WHERE cc.ordenRubro <> o.orden
