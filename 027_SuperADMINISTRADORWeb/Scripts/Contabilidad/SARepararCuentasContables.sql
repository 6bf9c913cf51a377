-- Repairs the chart of accounts (tblCuentasContables over tblNiveles) of the company @idEmpresa (0: all companies).
-- Run by BaseDatosDAO.RepararCuentasContables (023), which passes @idEmpresa.
-- The level number (numeroNivel) of each node is its depth from the root (1) and its print line (lineaImpresion) the
-- keys (clave) of its ancestors and its own, from the root, separated by spaces, each padded with zeros to the digits of
-- its level in the catalogue's level structure (tblEstructurasNivel tipo 4, tblEtiquetasNivel) of the node's company. Each level is
-- rebuilt from the one above, levels 1 to 9.
-- cuentaNivel1..9 take the keys of the account's ancestors and its own by level (0 below its level).
-- Level 1: the roots.
UPDATE n SET numeroNivel = 1, lineaImpresion = CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20)))
FROM tblNiveles n
INNER JOIN tblCuentasContables x ON x.idNivel = n.id
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 4 AND el.nivel = 1 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE x.idPadreNivel IS NULL AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
UPDATE x SET cuentaNivel1 = n.clave, cuentaNivel2 = 0, cuentaNivel3 = 0, cuentaNivel4 = 0, cuentaNivel5 = 0, cuentaNivel6 = 0, cuentaNivel7 = 0, cuentaNivel8 = 0, cuentaNivel9 = 0
FROM tblCuentasContables x
INNER JOIN tblNiveles n ON n.id = x.idNivel
WHERE n.numeroNivel = 1 AND x.idPadreNivel IS NULL AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
-- Level 2: the children of level 1, after their parent's print line.
UPDATE n SET numeroNivel = 2, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCuentasContables x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 4 AND el.nivel = 2 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 1 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
UPDATE x SET cuentaNivel1 = ISNULL(xp.cuentaNivel1, 0), cuentaNivel2 = n.clave, cuentaNivel3 = 0, cuentaNivel4 = 0, cuentaNivel5 = 0, cuentaNivel6 = 0, cuentaNivel7 = 0, cuentaNivel8 = 0, cuentaNivel9 = 0
FROM tblCuentasContables x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCuentasContables xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 2 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
-- Level 3: the children of level 2, after their parent's print line.
UPDATE n SET numeroNivel = 3, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCuentasContables x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 4 AND el.nivel = 3 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 2 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
UPDATE x SET cuentaNivel1 = ISNULL(xp.cuentaNivel1, 0), cuentaNivel2 = ISNULL(xp.cuentaNivel2, 0), cuentaNivel3 = n.clave, cuentaNivel4 = 0, cuentaNivel5 = 0, cuentaNivel6 = 0, cuentaNivel7 = 0, cuentaNivel8 = 0, cuentaNivel9 = 0
FROM tblCuentasContables x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCuentasContables xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 3 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
-- Level 4: the children of level 3, after their parent's print line.
UPDATE n SET numeroNivel = 4, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCuentasContables x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 4 AND el.nivel = 4 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 3 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
UPDATE x SET cuentaNivel1 = ISNULL(xp.cuentaNivel1, 0), cuentaNivel2 = ISNULL(xp.cuentaNivel2, 0), cuentaNivel3 = ISNULL(xp.cuentaNivel3, 0), cuentaNivel4 = n.clave, cuentaNivel5 = 0, cuentaNivel6 = 0, cuentaNivel7 = 0, cuentaNivel8 = 0, cuentaNivel9 = 0
FROM tblCuentasContables x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCuentasContables xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 4 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
-- Level 5: the children of level 4, after their parent's print line.
UPDATE n SET numeroNivel = 5, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCuentasContables x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 4 AND el.nivel = 5 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 4 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
UPDATE x SET cuentaNivel1 = ISNULL(xp.cuentaNivel1, 0), cuentaNivel2 = ISNULL(xp.cuentaNivel2, 0), cuentaNivel3 = ISNULL(xp.cuentaNivel3, 0), cuentaNivel4 = ISNULL(xp.cuentaNivel4, 0), cuentaNivel5 = n.clave, cuentaNivel6 = 0, cuentaNivel7 = 0, cuentaNivel8 = 0, cuentaNivel9 = 0
FROM tblCuentasContables x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCuentasContables xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 5 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
-- Level 6: the children of level 5, after their parent's print line.
UPDATE n SET numeroNivel = 6, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCuentasContables x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 4 AND el.nivel = 6 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 5 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
UPDATE x SET cuentaNivel1 = ISNULL(xp.cuentaNivel1, 0), cuentaNivel2 = ISNULL(xp.cuentaNivel2, 0), cuentaNivel3 = ISNULL(xp.cuentaNivel3, 0), cuentaNivel4 = ISNULL(xp.cuentaNivel4, 0), cuentaNivel5 = ISNULL(xp.cuentaNivel5, 0), cuentaNivel6 = n.clave, cuentaNivel7 = 0, cuentaNivel8 = 0, cuentaNivel9 = 0
FROM tblCuentasContables x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCuentasContables xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 6 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
-- Level 7: the children of level 6, after their parent's print line.
UPDATE n SET numeroNivel = 7, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCuentasContables x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 4 AND el.nivel = 7 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 6 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
UPDATE x SET cuentaNivel1 = ISNULL(xp.cuentaNivel1, 0), cuentaNivel2 = ISNULL(xp.cuentaNivel2, 0), cuentaNivel3 = ISNULL(xp.cuentaNivel3, 0), cuentaNivel4 = ISNULL(xp.cuentaNivel4, 0), cuentaNivel5 = ISNULL(xp.cuentaNivel5, 0), cuentaNivel6 = ISNULL(xp.cuentaNivel6, 0), cuentaNivel7 = n.clave, cuentaNivel8 = 0, cuentaNivel9 = 0
FROM tblCuentasContables x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCuentasContables xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 7 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
-- Level 8: the children of level 7, after their parent's print line.
UPDATE n SET numeroNivel = 8, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCuentasContables x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 4 AND el.nivel = 8 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 7 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
UPDATE x SET cuentaNivel1 = ISNULL(xp.cuentaNivel1, 0), cuentaNivel2 = ISNULL(xp.cuentaNivel2, 0), cuentaNivel3 = ISNULL(xp.cuentaNivel3, 0), cuentaNivel4 = ISNULL(xp.cuentaNivel4, 0), cuentaNivel5 = ISNULL(xp.cuentaNivel5, 0), cuentaNivel6 = ISNULL(xp.cuentaNivel6, 0), cuentaNivel7 = ISNULL(xp.cuentaNivel7, 0), cuentaNivel8 = n.clave, cuentaNivel9 = 0
FROM tblCuentasContables x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCuentasContables xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 8 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
-- Level 9: the children of level 8, after their parent's print line.
UPDATE n SET numeroNivel = 9, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblCuentasContables x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT en.idEmpresa, MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 4 AND el.nivel = 9 GROUP BY en.idEmpresa) e ON e.idEmpresa = x.idEmpresa
WHERE np.numeroNivel = 8 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
UPDATE x SET cuentaNivel1 = ISNULL(xp.cuentaNivel1, 0), cuentaNivel2 = ISNULL(xp.cuentaNivel2, 0), cuentaNivel3 = ISNULL(xp.cuentaNivel3, 0), cuentaNivel4 = ISNULL(xp.cuentaNivel4, 0), cuentaNivel5 = ISNULL(xp.cuentaNivel5, 0), cuentaNivel6 = ISNULL(xp.cuentaNivel6, 0), cuentaNivel7 = ISNULL(xp.cuentaNivel7, 0), cuentaNivel8 = ISNULL(xp.cuentaNivel8, 0), cuentaNivel9 = n.clave
FROM tblCuentasContables x
INNER JOIN tblNiveles n ON n.id = x.idNivel
INNER JOIN tblCuentasContables xp ON xp.idNivel = x.idPadreNivel
WHERE n.numeroNivel = 9 AND (@idEmpresa = 0 OR x.idEmpresa = @idEmpresa);
