<!-- Stand-in for the SNIRH data page (static: the same readings for any station, parameter and period asked for):
     one row per reading, the instant in a "tbl_val" centred cell (dd/MM/yyyy HH:mm) and the value in a "tbl_val"
     right-aligned cell, as the CYVOLOR downloader reads them. -->
<html>
<head><title>SNIRH - Dados base</title></head>
<body>
<table width="100%" border="0" cellspacing="1" cellpadding="2">
  <tr>
    <th class="tbl_tit">Data</th>
    <th class="tbl_tit">Nivel hidrometrico (m)</th>
  </tr>
  <tr>
    <td nowrap="nowrap" align="center" class="tbl_val">01/03/2021 10:00</td>
    <td align="right" class="tbl_val">0.40</td>
  </tr>
  <tr>
    <td nowrap="nowrap" align="center" class="tbl_val">01/03/2021 11:00</td>
    <td align="right" class="tbl_val">1.50</td>
  </tr>
  <tr>
    <td nowrap="nowrap" align="center" class="tbl_val">01/03/2021 12:00</td>
    <td align="right" class="tbl_val">2.50</td>
  </tr>
  <tr>
    <td nowrap="nowrap" align="center" class="tbl_val">13/03/2021 13:00</td>
    <td align="right" class="tbl_val">4.50</td>
  </tr>
</table>
</body>
</html>
