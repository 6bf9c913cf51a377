-- Repairs the commission lines tree (tblLineaComision over tblNiveles).
-- Run by ServiciosLineaComision.RepararLineasComision (027) after a save or update.
-- The level number (numeroNivel) of each node is its depth from the root (1) and its print line (lineaImpresion) the
-- keys (clave) of its ancestors and its own, from the root, separated by spaces, each padded with zeros to the digits of
-- its level in the catalogue's level structure (tblEstructurasNivel tipo 9, tblEtiquetasNivel). Each level is
-- rebuilt from the one above, levels 1 to 9.
-- Level 1: the roots.
UPDATE n SET numeroNivel = 1, lineaImpresion = CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20)))
FROM tblNiveles n
INNER JOIN tblLineaComision x ON x.idNivel = n.id
LEFT JOIN (SELECT MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 9 AND el.nivel = 1) e ON 1 = 1
WHERE x.idPadreNivel IS NULL;
-- Level 2: the children of level 1, after their parent's print line.
UPDATE n SET numeroNivel = 2, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblLineaComision x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 9 AND el.nivel = 2) e ON 1 = 1
WHERE np.numeroNivel = 1;
-- Level 3: the children of level 2, after their parent's print line.
UPDATE n SET numeroNivel = 3, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblLineaComision x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 9 AND el.nivel = 3) e ON 1 = 1
WHERE np.numeroNivel = 2;
-- Level 4: the children of level 3, after their parent's print line.
UPDATE n SET numeroNivel = 4, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblLineaComision x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 9 AND el.nivel = 4) e ON 1 = 1
WHERE np.numeroNivel = 3;
-- Level 5: the children of level 4, after their parent's print line.
UPDATE n SET numeroNivel = 5, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblLineaComision x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 9 AND el.nivel = 5) e ON 1 = 1
WHERE np.numeroNivel = 4;
-- Level 6: the children of level 5, after their parent's print line.
UPDATE n SET numeroNivel = 6, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblLineaComision x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 9 AND el.nivel = 6) e ON 1 = 1
WHERE np.numeroNivel = 5;
-- Level 7: the children of level 6, after their parent's print line.
UPDATE n SET numeroNivel = 7, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblLineaComision x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 9 AND el.nivel = 7) e ON 1 = 1
WHERE np.numeroNivel = 6;
-- Level 8: the children of level 7, after their parent's print line.
UPDATE n SET numeroNivel = 8, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblLineaComision x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 9 AND el.nivel = 8) e ON 1 = 1
WHERE np.numeroNivel = 7;
-- Level 9: the children of level 8, after their parent's print line.
UPDATE n SET numeroNivel = 9, lineaImpresion = CONCAT(np.lineaImpresion, ' ', CONCAT(REPLICATE('0', CASE WHEN ISNULL(e.digitos, 0) > LEN(CAST(n.clave AS varchar(20))) THEN e.digitos - LEN(CAST(n.clave AS varchar(20))) ELSE 0 END), CAST(n.clave AS varchar(20))))
FROM tblNiveles n
INNER JOIN tblLineaComision x ON x.idNivel = n.id
INNER JOIN tblNiveles np ON np.id = x.idPadreNivel
LEFT JOIN (SELECT MAX(el.numeroDigitos) digitos FROM tblEtiquetasNivel el INNER JOIN tblEstructurasNivel en ON en.id = el.idEstructuraNivel
           WHERE en.tipo = 9 AND el.nivel = 9) e ON 1 = 1
WHERE np.numeroNivel = 8;
