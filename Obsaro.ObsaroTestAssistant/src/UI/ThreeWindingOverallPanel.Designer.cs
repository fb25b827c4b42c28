namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class ThreeWindingOverallPanel
    {
        #region Component Designer generated code
        /// <summary>
        /// Procedimiento necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este procedimiento con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW00 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW01 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW21 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW31 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW41 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW51 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW61 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW71 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW81 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW91 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW101 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW111 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW121 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW131 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW141 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW151 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW161 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW171 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW181 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW191 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW201 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW211 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW221 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW231 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW241 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW251 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW261 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW271 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW281 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW291 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW301 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW311 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW321 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW331 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW341 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW351 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW361 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW371 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW381 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW391 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW401 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW411 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW421 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW431 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW441 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW451 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW461 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW471 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW481 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW491 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW501 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW511 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW521 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW531 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW541 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW551 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW561 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW571 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW581 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW591 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW601 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW611 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW621 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW631 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW641 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW651 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW661 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW671 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW681 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW691 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW701 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW711 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW721 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW731 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW741 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW751 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW761 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW771 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW781 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW791 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW801 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW811 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW821 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW831 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW841 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW851 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW861 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW871 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW881 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW891 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW901 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW911 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW921 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW931 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW941 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW951 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW961 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW971 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW981 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW991 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1001 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1011 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1021 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1031 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1041 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1051 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1061 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1071 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1081 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1091 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1101 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1111 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1121 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1131 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1141 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1151 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1161 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1171 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1181 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1191 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1201 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1211 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1221 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1231 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1241 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1251 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1261 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1271 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1281 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1291 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1301 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1311 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1321 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1331 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1341 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1351 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1361 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1371 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1381 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1391 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1401 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1411 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1421 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1431 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1441 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1451 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1461 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1471 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1481 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1491 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1501 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1511 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1521 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1531 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1541 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1551 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1561 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1571 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1581 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1591 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1601 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1611 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1621 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1631 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1641 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1651 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1661 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1671 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1681 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1691 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1701 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1711 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1721 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1731 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1741 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1751 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1761 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1771 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1781 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1791 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1801 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1811 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1821 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1831 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1841 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1851 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1861 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1871 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1881 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1891 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1901 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1911 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1921 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1931 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1941 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1951 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1961 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1971 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1981 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW1991 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2001 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2011 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2021 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2031 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2041 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2051 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2061 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2071 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2081 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2091 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2101 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2111 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2121 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2131 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2141 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2151 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2161 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2171 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2181 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2191 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2201 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2211 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2221 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2231 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2241 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2251 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2261 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2271 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2281 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2291 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2301 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2311 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2321 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2331 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2341 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2351 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2361 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2371 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2381 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2391 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2401 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2411 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2421 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2431 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2441 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2451 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2461 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2471 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle ROW2481 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = (Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell);
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateCurrentCell;
            this.grid1.ColCount = 23;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, ROW15),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, ROW19),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 59),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 59),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 58),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 54),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, ROW18),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 94),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, ROW20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(ROW15, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, ROW15)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(40, 1, CALCCH, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(40, 3, 40, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 22, 1, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 3, 6, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 3, 11, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 3, 15, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 17, 2, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 10, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 5, 10, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 5, 15, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 3, 22, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(23, 3, ROW19, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 5, 22, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(23, 5, ROW19, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(30, 3, 32, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(30, 5, 32, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW26, 3, ROW28, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW26, 5, ROW28, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW29, 3, 38, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW29, 5, 38, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RCALC, 3, RCALC, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(CALCCH, 3, CALCCH, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 3, 16, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW20, 3, 28, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW20, 5, 28, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 3, 18, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(43, 3, 43, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 19, 2, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 17, 1, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 5, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 5, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 5, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW20, 4, 28, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW29, 4, 38, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW26, 4, ROW28, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(30, 4, 32, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(23, 4, ROW19, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 4, 22, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 4, 15, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 4, 10, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 1, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 7)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(17, 66);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            ROW00.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            ROW00.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW01.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(8);
            ROW01.StyleInfo.BaseStyle = "Invisible";
            ROW11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(9);
            ROW11.StyleInfo.BaseStyle = "ReadOnly";
            ROW21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(16);
            ROW21.StyleInfo.BaseStyle = "Invisible";
            ROW31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(20, ROW15);
            ROW31.StyleInfo.BaseStyle = "Invisible";
            ROW41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 6, 1);
            ROW41.StyleInfo.BaseStyle = "Invisible";
            ROW51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            ROW51.StyleInfo.BaseStyle = "ColumnHeader2";
            ROW51.StyleInfo.Text = "$Setup";
            ROW61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 7);
            ROW61.StyleInfo.BaseStyle = "Standard";
            ROW61.StyleInfo.Text = "";
            ROW71.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 9);
            ROW71.StyleInfo.BaseStyle = "ColumnHeader2";
            ROW71.StyleInfo.Text = "$Test Results";
            ROW81.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 10);
            ROW81.StyleInfo.BaseStyle = "ColumnHeader2";
            ROW81.StyleInfo.Text = "";
            ROW91.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 17);
            ROW91.StyleInfo.BaseStyle = "ColumnHeader2";
            ROW91.StyleInfo.Text = "$Ratings";
            ROW101.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 22);
            ROW101.StyleInfo.BaseStyle = "ColumnHeader2";
            ROW101.StyleInfo.Text = "$Notes";
            ROW111.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
            ROW111.StyleInfo.BaseStyle = "ColumnHeader2";
            ROW121.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            ROW121.StyleInfo.BaseStyle = "ColumnHeader3";
            ROW121.StyleInfo.Text = "#";
            ROW131.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            ROW131.StyleInfo.BaseStyle = "ColumnHeader3";
            ROW131.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW131.StyleInfo.Text = "$HV Lead";
            ROW141.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            ROW141.StyleInfo.BaseStyle = "ColumnHeader3";
            ROW141.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW141.StyleInfo.Text = "$Red Measured Lead";
            ROW141.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            ROW151.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            ROW151.StyleInfo.BaseStyle = "ColumnHeader3";
            ROW151.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW151.StyleInfo.Text = "$Blue Measured Lead";
            ROW151.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            ROW161.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            ROW161.StyleInfo.BaseStyle = "ColumnHeader3";
            ROW161.StyleInfo.Text = "$Insulation";
            ROW171.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            ROW171.StyleInfo.BaseStyle = "ColumnHeader3";
            ROW171.StyleInfo.Text = "$Requested Test kV";
            ROW181.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            ROW181.StyleInfo.BaseStyle = "Invisible";
            ROW191.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            ROW191.StyleInfo.BaseStyle = "ColumnHeader3";
            ROW191.StyleInfo.Text = "$Test kV";
            ROW191.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            ROW201.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            ROW201.StyleInfo.BaseStyle = "ColumnHeader3";
            ROW201.StyleInfo.Text = "$mA";
            ROW211.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            ROW211.StyleInfo.BaseStyle = "ColumnHeader3";
            ROW211.StyleInfo.Text = "$Watts";
            ROW221.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            ROW221.StyleInfo.BaseStyle = "ColumnHeader3";
            ROW221.StyleInfo.Text = "Corr. Factor";
            ROW231.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
            ROW231.StyleInfo.BaseStyle = "ColumnHeader3";
            ROW231.StyleInfo.Text = "%PF Meas.";
            ROW241.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
            ROW241.StyleInfo.BaseStyle = "ColumnHeader3";
            ROW241.StyleInfo.Text = "%PF Corr.";
            ROW251.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
            ROW251.StyleInfo.BaseStyle = "ColumnHeader3";
            ROW251.StyleInfo.Text = "$Capacitance (pF)";
            ROW261.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
            ROW261.StyleInfo.BaseStyle = "Invisible";
            ROW271.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 17);
            ROW271.StyleInfo.BaseStyle = "ColumnHeader3";
            ROW271.StyleInfo.Text = "$Expert System";
            ROW281.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 19);
            ROW281.StyleInfo.BaseStyle = "ColumnHeader3";
            ROW281.StyleInfo.Text = "$Tester ";
            ROW291.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, ROW15);
            ROW291.StyleInfo.BaseStyle = "Invisible";
            ROW301.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 22);
            ROW301.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW301.StyleInfo.Text = "";
            ROW311.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 23);
            ROW311.StyleInfo.Text = "";
            ROW321.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            ROW321.StyleInfo.BaseStyle = "RowHeader4";
            ROW321.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            ROW321.StyleInfo.CellType = "Static";
            ROW321.StyleInfo.ImageFromByteArray = true;
            ROW321.StyleInfo.Text = "1";
            ROW331.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            ROW331.StyleInfo.BaseStyle = "RowHeader4";
            ROW331.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            ROW331.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW331.StyleInfo.Text = "HV Winding";
            ROW341.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            ROW341.StyleInfo.BaseStyle = "RowHeader4";
            ROW341.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW341.StyleInfo.Text = "$LV Winding";
            ROW351.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            ROW351.StyleInfo.BaseStyle = "RowHeader4";
            ROW351.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW351.StyleInfo.Text = "$TV Winding";
            ROW361.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            ROW361.StyleInfo.BaseStyle = "RowHeader4";
            ROW361.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW361.StyleInfo.Text = "CH + CHL";
            ROW371.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 3, 8);
            ROW371.StyleInfo.ImageList = null;
            ROW381.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 10, 6, 11);
            ROW381.StyleInfo.BaseStyle = "ReadOnly";
            ROW381.StyleInfo.ImageList = null;
            ROW391.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 12, 6, 12);
            ROW391.StyleInfo.BaseStyle = "ReadOnly";
            ROW401.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 13, 6, 15);
            ROW401.StyleInfo.BaseStyle = "ReadOnly";
            ROW401.StyleInfo.ImageList = null;
            ROW411.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 16, 15, 16);
            ROW411.StyleInfo.ImageList = null;
            ROW421.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 17, 6, 17);
            ROW421.StyleInfo.BaseStyle = "ReadOnly";
            ROW421.StyleInfo.ImageList = null;
            ROW431.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 18, 15, 19);
            ROW431.StyleInfo.ImageList = null;
            ROW441.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 22);
            ROW441.StyleInfo.BaseStyle = "Checkbox";
            ROW441.StyleInfo.CellType = "TextBox";
            ROW441.StyleInfo.CellValueType = typeof(string);
            ROW441.StyleInfo.Text = "Lorus Ep";
            ROW451.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            ROW451.StyleInfo.BaseStyle = "RowHeader4";
            ROW451.StyleInfo.Text = "2";
            ROW461.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            ROW461.StyleInfo.BaseStyle = "RowHeader4";
            ROW461.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            ROW461.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dashed, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            ROW461.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dashed, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            ROW461.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            ROW461.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW461.StyleInfo.Text = "";
            ROW471.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 4, 5, 4);
            ROW471.StyleInfo.BaseStyle = "RowHeader4";
            ROW471.StyleInfo.Text = "";
            ROW481.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            ROW481.StyleInfo.BaseStyle = "RowHeader4";
            ROW481.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW481.StyleInfo.Text = "";
            ROW491.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 6);
            ROW491.StyleInfo.BaseStyle = "RowHeader4";
            ROW491.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW491.StyleInfo.Text = "CH";
            ROW501.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 7, 5, 7);
            ROW501.StyleInfo.BaseStyle = "Standard";
            ROW501.StyleInfo.ImageList = null;
            ROW511.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 8, 15, 8);
            ROW511.StyleInfo.ImageList = null;
            ROW521.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 22, 5, 22);
            ROW521.StyleInfo.BaseStyle = "Checkbox";
            ROW521.StyleInfo.CellType = "TextBox";
            ROW521.StyleInfo.CellValueType = typeof(string);
            ROW521.StyleInfo.Text = "";
            ROW531.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            ROW531.StyleInfo.BaseStyle = "RowHeader4";
            ROW531.StyleInfo.Text = "3";
            ROW541.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
            ROW541.StyleInfo.BaseStyle = "RowHeader4";
            ROW541.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            ROW541.StyleInfo.Text = "";
            ROW551.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
            ROW551.StyleInfo.BaseStyle = "RowHeader4";
            ROW551.StyleInfo.Text = "";
            ROW561.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 6);
            ROW561.StyleInfo.BaseStyle = "RowHeader4";
            ROW561.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW561.StyleInfo.Text = "CHL(Measured)";
            ROW571.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            ROW571.StyleInfo.BaseStyle = "RowHeader4";
            ROW571.StyleInfo.Text = "4";
            ROW581.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 3);
            ROW581.StyleInfo.BaseStyle = "RowHeader4";
            ROW581.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW581.StyleInfo.Text = "Test 1 minus Test 2 (calculated)";
            ROW591.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 4, 6, 5);
            ROW591.StyleInfo.BaseStyle = "RowHeader4";
            ROW591.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            ROW601.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 6);
            ROW601.StyleInfo.BaseStyle = "RowHeader4";
            ROW601.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW601.StyleInfo.Text = "CHL";
            ROW611.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 7);
            ROW611.StyleInfo.BaseStyle = "Invisible";
            ROW611.StyleInfo.ImageList = null;
            ROW621.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 9);
            ROW621.StyleInfo.BaseStyle = "Invisible";
            ROW631.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(7);
            ROW631.StyleInfo.BaseStyle = "Invisible";
            ROW641.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 7, 8, 8);
            ROW641.StyleInfo.ImageList = null;
            ROW651.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 10, 7, 11);
            ROW651.StyleInfo.ImageList = null;
            ROW661.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 12);
            ROW661.StyleInfo.BaseStyle = "Invisible";
            ROW671.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 13, 7, 19);
            ROW671.StyleInfo.ImageList = null;
            ROW681.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 22);
            ROW681.StyleInfo.BaseStyle = "";
            ROW691.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 1, 11, 1);
            ROW691.StyleInfo.BaseStyle = "Invisible";
            ROW701.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            ROW701.StyleInfo.BaseStyle = "RowHeader4";
            ROW701.StyleInfo.Text = "5";
            ROW711.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 3);
            ROW711.StyleInfo.BaseStyle = "RowHeader4";
            ROW711.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            ROW711.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW711.StyleInfo.Text = "Low Voltage All";
            ROW721.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 4);
            ROW721.StyleInfo.BaseStyle = "RowHeader4";
            ROW721.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW721.StyleInfo.Text = "Tertiary All";
            ROW731.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 5);
            ROW731.StyleInfo.BaseStyle = "RowHeader4";
            ROW731.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW731.StyleInfo.Text = "High Voltage All";
            ROW741.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 6);
            ROW741.StyleInfo.BaseStyle = "RowHeader4";
            ROW741.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW741.StyleInfo.Text = "CL + CLT";
            ROW751.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 10, 11, 11);
            ROW751.StyleInfo.BaseStyle = "ReadOnly";
            ROW751.StyleInfo.ImageList = null;
            ROW761.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 12, 11, 12);
            ROW761.StyleInfo.BaseStyle = "ReadOnly";
            ROW771.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 13, 11, 15);
            ROW771.StyleInfo.BaseStyle = "ReadOnly";
            ROW771.StyleInfo.ImageList = null;
            ROW781.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 17, 11, 17);
            ROW781.StyleInfo.BaseStyle = "ReadOnly";
            ROW781.StyleInfo.ImageList = null;
            ROW791.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 22);
            ROW791.StyleInfo.BaseStyle = "Checkbox";
            ROW791.StyleInfo.CellType = "TextBox";
            ROW791.StyleInfo.CellValueType = typeof(string);
            ROW791.StyleInfo.Text = "Nano Li";
            ROW801.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            ROW801.StyleInfo.BaseStyle = "RowHeader4";
            ROW801.StyleInfo.Text = "6";
            ROW811.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 3);
            ROW811.StyleInfo.BaseStyle = "RowHeader4";
            ROW811.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            ROW811.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            ROW811.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW811.StyleInfo.Text = "$Low Voltage All";
            ROW821.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 4, 10, 4);
            ROW821.StyleInfo.BaseStyle = "RowHeader4";
            ROW821.StyleInfo.Text = "Tertiary All";
            ROW831.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 5);
            ROW831.StyleInfo.BaseStyle = "RowHeader4";
            ROW831.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW831.StyleInfo.Text = "$High Voltage All";
            ROW841.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 6);
            ROW841.StyleInfo.BaseStyle = "RowHeader4";
            ROW841.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW841.StyleInfo.Text = "CL";
            ROW851.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 7, 10, 7);
            ROW851.StyleInfo.BaseStyle = "Standard";
            ROW851.StyleInfo.ImageList = null;
            ROW861.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 22, 10, 22);
            ROW861.StyleInfo.BaseStyle = "Checkbox";
            ROW861.StyleInfo.CellType = "TextBox";
            ROW861.StyleInfo.CellValueType = typeof(string);
            ROW861.StyleInfo.Text = "";
            ROW871.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            ROW871.StyleInfo.BaseStyle = "RowHeader4";
            ROW871.StyleInfo.Text = "7";
            ROW881.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 3);
            ROW881.StyleInfo.BaseStyle = "RowHeader4";
            ROW881.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            ROW881.StyleInfo.Text = "$Low Voltage All";
            ROW891.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 5);
            ROW891.StyleInfo.BaseStyle = "RowHeader4";
            ROW891.StyleInfo.Text = "$High Voltage All";
            ROW901.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 6);
            ROW901.StyleInfo.BaseStyle = "RowHeader4";
            ROW901.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW901.StyleInfo.Text = "CLT(Measured)";
            ROW911.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
            ROW911.StyleInfo.BaseStyle = "RowHeader4";
            ROW911.StyleInfo.Text = "8";
            ROW921.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 3);
            ROW921.StyleInfo.BaseStyle = "RowHeader4";
            ROW921.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW921.StyleInfo.Text = "Test 5 minus Test 6 (calculated)";
            ROW931.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 4, 11, 5);
            ROW931.StyleInfo.BaseStyle = "RowHeader4";
            ROW931.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW941.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 6);
            ROW941.StyleInfo.BaseStyle = "RowHeader4";
            ROW941.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW941.StyleInfo.Text = "CLT";
            ROW951.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 7);
            ROW951.StyleInfo.BaseStyle = "Invisible";
            ROW951.StyleInfo.ImageList = null;
            ROW961.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 9);
            ROW961.StyleInfo.BaseStyle = "Invisible";
            ROW971.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(12);
            ROW971.StyleInfo.BaseStyle = "Invisible";
            ROW981.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 7, 13, 8);
            ROW981.StyleInfo.ImageList = null;
            ROW991.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 10, 12, 11);
            ROW991.StyleInfo.ImageList = null;
            ROW1001.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 12);
            ROW1001.StyleInfo.BaseStyle = "Invisible";
            ROW1011.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 13, 12, 19);
            ROW1011.StyleInfo.ImageList = null;
            ROW1021.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 1, 16, 1);
            ROW1021.StyleInfo.BaseStyle = "Invisible";
            ROW1031.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2);
            ROW1031.StyleInfo.BaseStyle = "RowHeader4";
            ROW1031.StyleInfo.Text = "9";
            ROW1041.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 3, 15, 3);
            ROW1041.StyleInfo.BaseStyle = "RowHeader4";
            ROW1041.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1041.StyleInfo.Text = "Tertiary All";
            ROW1051.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 4, 15, 4);
            ROW1051.StyleInfo.BaseStyle = "RowHeader4";
            ROW1051.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1051.StyleInfo.Text = "High Voltage All";
            ROW1061.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 5);
            ROW1061.StyleInfo.BaseStyle = "RowHeader4";
            ROW1061.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1061.StyleInfo.Text = "Low Voltage All";
            ROW1071.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 6);
            ROW1071.StyleInfo.BaseStyle = "RowHeader4";
            ROW1071.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1071.StyleInfo.Text = "CT + CHT";
            ROW1081.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 10, 15, 11);
            ROW1081.StyleInfo.BaseStyle = "ReadOnly";
            ROW1081.StyleInfo.ImageList = null;
            ROW1091.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 12, 16, 12);
            ROW1091.StyleInfo.BaseStyle = "ReadOnly";
            ROW1101.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 13, 15, 15);
            ROW1101.StyleInfo.BaseStyle = "ReadOnly";
            ROW1101.StyleInfo.ImageList = null;
            ROW1111.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 17, 15, 17);
            ROW1111.StyleInfo.BaseStyle = "ReadOnly";
            ROW1111.StyleInfo.ImageList = null;
            ROW1121.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 2);
            ROW1121.StyleInfo.BaseStyle = "RowHeader4";
            ROW1121.StyleInfo.Text = "10";
            ROW1131.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 5, 15, 5);
            ROW1131.StyleInfo.BaseStyle = "RowHeader4";
            ROW1131.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1131.StyleInfo.Text = "$Low Voltage All";
            ROW1141.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 6);
            ROW1141.StyleInfo.BaseStyle = "RowHeader4";
            ROW1141.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1141.StyleInfo.Text = "CT";
            ROW1151.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 7, 15, 7);
            ROW1151.StyleInfo.BaseStyle = "Standard";
            ROW1151.StyleInfo.ImageList = null;
            ROW1161.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 2);
            ROW1161.StyleInfo.BaseStyle = "RowHeader4";
            ROW1161.StyleInfo.Text = "11";
            ROW1171.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 6);
            ROW1171.StyleInfo.BaseStyle = "RowHeader4";
            ROW1171.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1171.StyleInfo.Text = "CHT(Measured)";
            ROW1181.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 2);
            ROW1181.StyleInfo.BaseStyle = "RowHeader4";
            ROW1181.StyleInfo.Text = "12";
            ROW1191.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 3);
            ROW1191.StyleInfo.BaseStyle = "RowHeader4";
            ROW1191.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1191.StyleInfo.Text = "Test 9 minus Test 10 (calculated)";
            ROW1201.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 4, 16, 5);
            ROW1201.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1211.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 6);
            ROW1211.StyleInfo.BaseStyle = "RowHeader4";
            ROW1211.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1211.StyleInfo.Text = "CHT";
            ROW1221.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 7);
            ROW1221.StyleInfo.BaseStyle = "Invisible";
            ROW1231.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 9);
            ROW1231.StyleInfo.BaseStyle = "Invisible";
            ROW1241.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 10, 16, 15);
            ROW1241.StyleInfo.BaseStyle = "ReadOnly";
            ROW1251.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 16);
            ROW1251.StyleInfo.BaseStyle = "Invisible";
            ROW1261.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 17);
            ROW1261.StyleInfo.BaseStyle = "ReadOnly";
            ROW1271.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(17);
            ROW1271.StyleInfo.BaseStyle = "Invisible";
            ROW1281.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 12);
            ROW1281.StyleInfo.BaseStyle = "";
            ROW1291.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 1);
            ROW1291.StyleInfo.BaseStyle = "Invisible";
            ROW1301.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 2);
            ROW1301.StyleInfo.BaseStyle = "RowHeader4";
            ROW1301.StyleInfo.Text = "13";
            ROW1311.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 3, 18, 5);
            ROW1311.StyleInfo.BaseStyle = "RowHeader4";
            ROW1311.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1311.StyleInfo.Text = "All";
            ROW1311.StyleInfo.TextAlign = Syncfusion.Windows.Forms.Grid.GridTextAlign.Default;
            ROW1321.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 6);
            ROW1321.StyleInfo.BaseStyle = "RowHeader4";
            ROW1321.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1321.StyleInfo.Text = "CH+CL+CT";
            ROW1331.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 7);
            ROW1331.StyleInfo.BaseStyle = "";
            ROW1341.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 10, 18, 15);
            ROW1341.StyleInfo.BaseStyle = "ReadOnly";
            ROW1351.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 16);
            ROW1351.StyleInfo.BaseStyle = "Invisible";
            ROW1361.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 17);
            ROW1361.StyleInfo.BaseStyle = "ReadOnly";
            ROW1371.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(19);
            ROW1371.StyleInfo.BaseStyle = "Invisible";
            ROW1381.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(19, 12);
            ROW1381.StyleInfo.BaseStyle = "";
            ROW1391.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 1, 28, 1);
            ROW1391.StyleInfo.BaseStyle = "Invisible";
            ROW1401.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(20, 2);
            ROW1401.StyleInfo.BaseStyle = "RowHeader4";
            ROW1401.StyleInfo.Text = "14";
            ROW1411.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(20, 3);
            ROW1411.StyleInfo.BaseStyle = "RowHeader4";
            ROW1411.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1411.StyleInfo.Text = "High Voltage Phase A";
            ROW1421.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 4, 28, 4);
            ROW1421.StyleInfo.BaseStyle = "RowHeader4";
            ROW1421.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1421.StyleInfo.Text = "Low Voltage All";
            ROW1431.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 5, 22, 5);
            ROW1431.StyleInfo.BaseStyle = "RowHeader4";
            ROW1431.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1431.StyleInfo.Text = "High Voltage Phases B/C & Tertiary";
            ROW1441.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(20, 6);
            ROW1441.StyleInfo.BaseStyle = "RowHeader4";
            ROW1441.StyleInfo.Enabled = true;
            ROW1441.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1441.StyleInfo.Text = "CH+CHL";
            ROW1451.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 7, ROW19, 7);
            ROW1451.StyleInfo.BaseStyle = "Standard";
            ROW1451.StyleInfo.ImageList = null;
            ROW1461.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(20, 8);
            ROW1461.StyleInfo.ImageList = null;
            ROW1471.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 10, ROW19, 11);
            ROW1471.StyleInfo.BaseStyle = "ReadOnly";
            ROW1471.StyleInfo.ImageList = null;
            ROW1481.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 12, 28, 12);
            ROW1481.StyleInfo.BaseStyle = "ReadOnly";
            ROW1491.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 13, ROW19, 15);
            ROW1491.StyleInfo.BaseStyle = "ReadOnly";
            ROW1491.StyleInfo.ImageList = null;
            ROW1501.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(20, 16);
            ROW1501.StyleInfo.ImageList = null;
            ROW1511.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 17, ROW19, 17);
            ROW1511.StyleInfo.BaseStyle = "ReadOnly";
            ROW1511.StyleInfo.ImageList = null;
            ROW1521.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 18, ROW19, 19);
            ROW1521.StyleInfo.ImageList = null;
            ROW1531.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(ROW15);
            ROW1531.StyleInfo.BaseStyle = "Standard";
            ROW1541.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW15, 2);
            ROW1541.StyleInfo.BaseStyle = "RowHeader4";
            ROW1541.StyleInfo.Text = "15";
            ROW1551.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW15, 3);
            ROW1551.StyleInfo.BaseStyle = "RowHeader4";
            ROW1551.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1561.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW15, 6);
            ROW1561.StyleInfo.BaseStyle = "RowHeader4";
            ROW1561.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1561.StyleInfo.Text = "CH";
            ROW1571.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW15, 8);
            ROW1571.StyleInfo.BaseStyle = "Invisible";
            ROW1571.StyleInfo.ImageList = null;
            ROW1581.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW15, 9);
            ROW1581.StyleInfo.BaseStyle = "ReadOnly";
            ROW1591.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW15, 16);
            ROW1591.StyleInfo.BaseStyle = "Invisible";
            ROW1591.StyleInfo.ImageList = null;
            ROW1601.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW15, ROW15);
            ROW1601.StyleInfo.BaseStyle = "Invisible";
            ROW1611.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(22, 2);
            ROW1611.StyleInfo.BaseStyle = "RowHeader4";
            ROW1611.StyleInfo.Text = "16";
            ROW1621.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(22, 3);
            ROW1621.StyleInfo.BaseStyle = "RowHeader4";
            ROW1621.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1621.StyleInfo.Text = "";
            ROW1631.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(22, 6);
            ROW1631.StyleInfo.BaseStyle = "RowHeader4";
            ROW1631.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1631.StyleInfo.Text = "CHL";
            ROW1641.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(22, 8, ROW19, 8);
            ROW1641.StyleInfo.ImageList = null;
            ROW1651.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(22, 16, ROW19, 16);
            ROW1651.StyleInfo.ImageList = null;
            ROW1661.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(23, 2);
            ROW1661.StyleInfo.BaseStyle = "RowHeader4";
            ROW1661.StyleInfo.Text = "17";
            ROW1671.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(23, 3, ROW19, 3);
            ROW1671.StyleInfo.BaseStyle = "RowHeader4";
            ROW1671.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1671.StyleInfo.Text = "High Voltage Phase B";
            ROW1681.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(23, 5, ROW19, 5);
            ROW1681.StyleInfo.BaseStyle = "RowHeader4";
            ROW1681.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1681.StyleInfo.Text = "High Voltage Phases A/C & Tertiary";
            ROW1691.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(23, 6);
            ROW1691.StyleInfo.BaseStyle = "RowHeader4";
            ROW1691.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1691.StyleInfo.Text = "CH+CHL";
            ROW1701.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW18, 2);
            ROW1701.StyleInfo.BaseStyle = "RowHeader4";
            ROW1701.StyleInfo.Text = "18";
            ROW1711.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW18, 6);
            ROW1711.StyleInfo.BaseStyle = "RowHeader4";
            ROW1711.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1711.StyleInfo.Text = "CH";
            ROW1721.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW19, 2);
            ROW1721.StyleInfo.BaseStyle = "RowHeader4";
            ROW1721.StyleInfo.Text = "19";
            ROW1731.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW19, 6);
            ROW1731.StyleInfo.BaseStyle = "RowHeader4";
            ROW1731.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1731.StyleInfo.Text = "CHL";
            ROW1741.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW20, 2);
            ROW1741.StyleInfo.BaseStyle = "RowHeader4";
            ROW1741.StyleInfo.Text = "20";
            ROW1751.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW20, 3, 28, 3);
            ROW1751.StyleInfo.BaseStyle = "RowHeader4";
            ROW1751.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1751.StyleInfo.Text = "High Voltage Phase C";
            ROW1761.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW20, 5);
            ROW1761.StyleInfo.BaseStyle = "RowHeader4";
            ROW1761.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1761.StyleInfo.Text = "High Voltage Phases A/B & Tertiary";
            ROW1771.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW20, 6);
            ROW1771.StyleInfo.BaseStyle = "RowHeader4";
            ROW1771.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1771.StyleInfo.Text = "CH+CHL";
            ROW1781.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW20, 10, 28, 15);
            ROW1781.StyleInfo.BaseStyle = "ReadOnly";
            ROW1791.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW20, 16, 28, 16);
            ROW1791.StyleInfo.BaseStyle = "Invisible";
            ROW1801.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW20, 17, 28, 17);
            ROW1801.StyleInfo.BaseStyle = "ReadOnly";
            ROW1811.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ThreeWindingOverallPanel.ROW21, 2);
            ROW1811.StyleInfo.BaseStyle = "RowHeader4";
            ROW1811.StyleInfo.Text = "21";
            ROW1821.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ThreeWindingOverallPanel.ROW21, 5, 28, 5);
            ROW1821.StyleInfo.BaseStyle = "RowHeader4";
            ROW1821.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1831.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ThreeWindingOverallPanel.ROW21, 6);
            ROW1831.StyleInfo.BaseStyle = "RowHeader4";
            ROW1831.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1831.StyleInfo.Text = "CH";
            ROW1841.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(28, 2);
            ROW1841.StyleInfo.BaseStyle = "RowHeader4";
            ROW1841.StyleInfo.Text = "22";
            ROW1851.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(28, 6);
            ROW1851.StyleInfo.BaseStyle = "RowHeader4";
            ROW1851.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1851.StyleInfo.Text = "CHL";
            ROW1861.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(RINVISIBLE5);
            ROW1861.StyleInfo.BaseStyle = "Invisible";
            ROW1871.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RINVISIBLE5, 7, 30, 8);
            ROW1871.StyleInfo.ImageList = null;
            ROW1881.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RINVISIBLE5, 10, RINVISIBLE5, 11);
            ROW1881.StyleInfo.ImageList = null;
            ROW1891.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RINVISIBLE5, 12);
            ROW1891.StyleInfo.BaseStyle = "";
            ROW1901.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RINVISIBLE5, 13, RINVISIBLE5, 19);
            ROW1901.StyleInfo.ImageList = null;
            ROW1911.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(30, 1, 38, 1);
            ROW1911.StyleInfo.BaseStyle = "Invisible";
            ROW1921.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(30, 2);
            ROW1921.StyleInfo.BaseStyle = "RowHeader4";
            ROW1921.StyleInfo.Text = "23";
            ROW1931.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(30, 3, 32, 3);
            ROW1931.StyleInfo.BaseStyle = "RowHeader4";
            ROW1931.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1931.StyleInfo.Text = "High Voltage Phase A";
            ROW1941.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(30, 4, 38, 4);
            ROW1941.StyleInfo.BaseStyle = "RowHeader4";
            ROW1941.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1941.StyleInfo.Text = "Tertiary All";
            ROW1951.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(30, 5, 32, 5);
            ROW1951.StyleInfo.BaseStyle = "RowHeader4";
            ROW1951.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1951.StyleInfo.Text = "High Voltage Phases B/C & Low";
            ROW1961.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(30, 6);
            ROW1961.StyleInfo.BaseStyle = "RowHeader4";
            ROW1961.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW1961.StyleInfo.Text = "CL+CLT";
            ROW1971.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(30, 10, 38, 11);
            ROW1971.StyleInfo.BaseStyle = "ReadOnly";
            ROW1971.StyleInfo.ImageList = null;
            ROW1981.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(30, 12, 38, 12);
            ROW1981.StyleInfo.BaseStyle = "ReadOnly";
            ROW1991.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(30, 13, 38, 15);
            ROW1991.StyleInfo.BaseStyle = "ReadOnly";
            ROW1991.StyleInfo.ImageList = null;
            ROW2001.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(30, 16, 38, 16);
            ROW2001.StyleInfo.ImageList = null;
            ROW2011.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(30, 17, 38, 17);
            ROW2011.StyleInfo.BaseStyle = "ReadOnly";
            ROW2011.StyleInfo.ImageList = null;
            ROW2021.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(30, 18, 38, 19);
            ROW2021.StyleInfo.ImageList = null;
            ROW2031.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW24, 2);
            ROW2031.StyleInfo.BaseStyle = "RowHeader4";
            ROW2031.StyleInfo.Text = "24";
            ROW2041.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW24, 6);
            ROW2041.StyleInfo.BaseStyle = "RowHeader4";
            ROW2041.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2041.StyleInfo.Text = "CL";
            ROW2051.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW24, 7, 38, 7);
            ROW2051.StyleInfo.BaseStyle = "Standard";
            ROW2051.StyleInfo.ImageList = null;
            ROW2061.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW24, 8, 38, 8);
            ROW2061.StyleInfo.ImageList = null;
            ROW2071.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(32, 2);
            ROW2071.StyleInfo.BaseStyle = "RowHeader4";
            ROW2071.StyleInfo.Text = "25";
            ROW2081.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(32, 6);
            ROW2081.StyleInfo.BaseStyle = "RowHeader4";
            ROW2081.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2081.StyleInfo.Text = "CLT";
            ROW2091.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW26, 2);
            ROW2091.StyleInfo.BaseStyle = "RowHeader4";
            ROW2091.StyleInfo.Text = "26";
            ROW2101.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW26, 3, ROW28, 3);
            ROW2101.StyleInfo.BaseStyle = "RowHeader4";
            ROW2101.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2101.StyleInfo.Text = "High Voltage Phase B";
            ROW2111.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW26, 5, ROW28, 5);
            ROW2111.StyleInfo.BaseStyle = "RowHeader4";
            ROW2111.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2111.StyleInfo.Text = "High Voltage Phases A/C & Low";
            ROW2121.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW26, 6);
            ROW2121.StyleInfo.BaseStyle = "RowHeader4";
            ROW2121.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2121.StyleInfo.Text = "CL+CLT";
            ROW2131.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW27, 2);
            ROW2131.StyleInfo.BaseStyle = "RowHeader4";
            ROW2131.StyleInfo.Text = "27";
            ROW2141.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW27, 6);
            ROW2141.StyleInfo.BaseStyle = "RowHeader4";
            ROW2141.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2141.StyleInfo.Text = "CL";
            ROW2151.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW28, 2);
            ROW2151.StyleInfo.BaseStyle = "RowHeader4";
            ROW2151.StyleInfo.Text = "28";
            ROW2161.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW28, 6);
            ROW2161.StyleInfo.BaseStyle = "RowHeader4";
            ROW2161.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2161.StyleInfo.Text = "CLT";
            ROW2171.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW29, 2);
            ROW2171.StyleInfo.BaseStyle = "RowHeader4";
            ROW2171.StyleInfo.Text = "29";
            ROW2181.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW29, 3, 38, 3);
            ROW2181.StyleInfo.BaseStyle = "RowHeader4";
            ROW2181.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2181.StyleInfo.Text = "High Voltage Phase C";
            ROW2191.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ROW29, 5, 38, 5);
            ROW2191.StyleInfo.BaseStyle = "RowHeader4";
            ROW2191.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2191.StyleInfo.Text = "High Voltage Phases A/B & Low";
            ROW2201.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW29, 6);
            ROW2201.StyleInfo.BaseStyle = "RowHeader4";
            ROW2201.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2201.StyleInfo.Text = "CL+CLT";
            ROW2211.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW30, 2);
            ROW2211.StyleInfo.BaseStyle = "RowHeader4";
            ROW2211.StyleInfo.Text = "30";
            ROW2221.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ROW30, 6);
            ROW2221.StyleInfo.BaseStyle = "RowHeader4";
            ROW2221.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2221.StyleInfo.Text = "CL";
            ROW2231.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(38, 2);
            ROW2231.StyleInfo.BaseStyle = "RowHeader4";
            ROW2231.StyleInfo.Text = "31";
            ROW2241.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(38, 6);
            ROW2241.StyleInfo.BaseStyle = "RowHeader4";
            ROW2241.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2241.StyleInfo.Text = "CLT";
            ROW2251.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(RINVISIBLE6);
            ROW2251.StyleInfo.BaseStyle = "Invisible";
            ROW2261.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(40, 1);
            ROW2261.StyleInfo.BaseStyle = "Invisible";
            ROW2271.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(40, 3);
            ROW2271.StyleInfo.BaseStyle = "RowHeader2";
            ROW2271.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            ROW2271.StyleInfo.Text = "$Winding without Attached Bushing Calculation";
            ROW2281.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(40, 4, 40, 6);
            ROW2281.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            ROW2291.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(40, 10, 40, 11);
            ROW2291.StyleInfo.BaseStyle = "Standard";
            ROW2291.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            ROW2301.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(40, 13, 40, 15);
            ROW2301.StyleInfo.BaseStyle = "Standard";
            ROW2301.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            ROW2311.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(40, 16);
            ROW2311.StyleInfo.BaseStyle = "Invisible";
            ROW2311.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            ROW2321.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(40, 17);
            ROW2321.StyleInfo.BaseStyle = "Standard";
            ROW2321.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            ROW2331.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(40, 22, 40, 23);
            ROW2331.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            ROW2341.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RCALC, 3);
            ROW2341.StyleInfo.BaseStyle = "RowHeader4";
            ROW2341.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2341.StyleInfo.Text = "CH-C1";
            ROW2351.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RCALC, 4, RCALC, 5);
            ROW2351.StyleInfo.BaseStyle = "RowHeader4";
            ROW2351.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            ROW2361.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RCALC, 6);
            ROW2361.StyleInfo.BaseStyle = "RowHeader4";
            ROW2361.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2361.StyleInfo.Text = "CH'";
            ROW2371.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RCALC, 7, 43, 7);
            ROW2371.StyleInfo.BaseStyle = "Invisible";
            ROW2381.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RCALC, 10, 43, 15);
            ROW2381.StyleInfo.BaseStyle = "ReadOnly";
            ROW2391.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RCALC, 17, 43, 17);
            ROW2391.StyleInfo.BaseStyle = "ReadOnly";
            ROW2401.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RCALC, 22);
            ROW2401.StyleInfo.BaseStyle = "Checkbox";
            ROW2401.StyleInfo.CellType = "TextBox";
            ROW2401.StyleInfo.CellValueType = typeof(string);
            ROW2401.StyleInfo.Text = "Onum Fi";
            ROW2411.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(CALCCH, 3);
            ROW2411.StyleInfo.BaseStyle = "RowHeader4";
            ROW2411.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2411.StyleInfo.Text = "CL-C1";
            ROW2421.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(CALCCH, 4, 43, 5);
            ROW2421.StyleInfo.BaseStyle = "RowHeader4";
            ROW2421.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2431.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(CALCCH, 6);
            ROW2431.StyleInfo.BaseStyle = "RowHeader4";
            ROW2431.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2431.StyleInfo.Text = "CL'";
            ROW2441.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(CALCCH, 22);
            ROW2441.StyleInfo.BaseStyle = "Checkbox";
            ROW2441.StyleInfo.CellType = "TextBox";
            ROW2441.StyleInfo.CellValueType = typeof(string);
            ROW2441.StyleInfo.Text = "";
            ROW2451.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(43, 1, 43, 2);
            ROW2451.StyleInfo.BaseStyle = "Invisible";
            ROW2461.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(43, 3);
            ROW2461.StyleInfo.BaseStyle = "RowHeader4";
            ROW2461.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2461.StyleInfo.Text = "CT-C1";
            ROW2471.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(43, 6);
            ROW2471.StyleInfo.BaseStyle = "RowHeader4";
            ROW2471.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            ROW2471.StyleInfo.Text = "CT'";
            ROW2481.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(43, 16);
            ROW2481.StyleInfo.BaseStyle = "Invisible";
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            ROW00,
            ROW01,
            ROW11,
            ROW21,
            ROW31,
            ROW41,
            ROW51,
            ROW61,
            ROW71,
            ROW81,
            ROW91,
            ROW101,
            ROW111,
            ROW121,
            ROW131,
            ROW141,
            ROW151,
            ROW161,
            ROW171,
            ROW181,
            ROW191,
            ROW201,
            ROW211,
            ROW221,
            ROW231,
            ROW241,
            ROW251,
            ROW261,
            ROW271,
            ROW281,
            ROW291,
            ROW301,
            ROW311,
            ROW321,
            ROW331,
            ROW341,
            ROW351,
            ROW361,
            ROW371,
            ROW381,
            ROW391,
            ROW401,
            ROW411,
            ROW421,
            ROW431,
            ROW441,
            ROW451,
            ROW461,
            ROW471,
            ROW481,
            ROW491,
            ROW501,
            ROW511,
            ROW521,
            ROW531,
            ROW541,
            ROW551,
            ROW561,
            ROW571,
            ROW581,
            ROW591,
            ROW601,
            ROW611,
            ROW621,
            ROW631,
            ROW641,
            ROW651,
            ROW661,
            ROW671,
            ROW681,
            ROW691,
            ROW701,
            ROW711,
            ROW721,
            ROW731,
            ROW741,
            ROW751,
            ROW761,
            ROW771,
            ROW781,
            ROW791,
            ROW801,
            ROW811,
            ROW821,
            ROW831,
            ROW841,
            ROW851,
            ROW861,
            ROW871,
            ROW881,
            ROW891,
            ROW901,
            ROW911,
            ROW921,
            ROW931,
            ROW941,
            ROW951,
            ROW961,
            ROW971,
            ROW981,
            ROW991,
            ROW1001,
            ROW1011,
            ROW1021,
            ROW1031,
            ROW1041,
            ROW1051,
            ROW1061,
            ROW1071,
            ROW1081,
            ROW1091,
            ROW1101,
            ROW1111,
            ROW1121,
            ROW1131,
            ROW1141,
            ROW1151,
            ROW1161,
            ROW1171,
            ROW1181,
            ROW1191,
            ROW1201,
            ROW1211,
            ROW1221,
            ROW1231,
            ROW1241,
            ROW1251,
            ROW1261,
            ROW1271,
            ROW1281,
            ROW1291,
            ROW1301,
            ROW1311,
            ROW1321,
            ROW1331,
            ROW1341,
            ROW1351,
            ROW1361,
            ROW1371,
            ROW1381,
            ROW1391,
            ROW1401,
            ROW1411,
            ROW1421,
            ROW1431,
            ROW1441,
            ROW1451,
            ROW1461,
            ROW1471,
            ROW1481,
            ROW1491,
            ROW1501,
            ROW1511,
            ROW1521,
            ROW1531,
            ROW1541,
            ROW1551,
            ROW1561,
            ROW1571,
            ROW1581,
            ROW1591,
            ROW1601,
            ROW1611,
            ROW1621,
            ROW1631,
            ROW1641,
            ROW1651,
            ROW1661,
            ROW1671,
            ROW1681,
            ROW1691,
            ROW1701,
            ROW1711,
            ROW1721,
            ROW1731,
            ROW1741,
            ROW1751,
            ROW1761,
            ROW1771,
            ROW1781,
            ROW1791,
            ROW1801,
            ROW1811,
            ROW1821,
            ROW1831,
            ROW1841,
            ROW1851,
            ROW1861,
            ROW1871,
            ROW1881,
            ROW1891,
            ROW1901,
            ROW1911,
            ROW1921,
            ROW1931,
            ROW1941,
            ROW1951,
            ROW1961,
            ROW1971,
            ROW1981,
            ROW1991,
            ROW2001,
            ROW2011,
            ROW2021,
            ROW2031,
            ROW2041,
            ROW2051,
            ROW2061,
            ROW2071,
            ROW2081,
            ROW2091,
            ROW2101,
            ROW2111,
            ROW2121,
            ROW2131,
            ROW2141,
            ROW2151,
            ROW2161,
            ROW2171,
            ROW2181,
            ROW2191,
            ROW2201,
            ROW2211,
            ROW2221,
            ROW2231,
            ROW2241,
            ROW2251,
            ROW2261,
            ROW2271,
            ROW2281,
            ROW2291,
            ROW2301,
            ROW2311,
            ROW2321,
            ROW2331,
            ROW2341,
            ROW2351,
            ROW2361,
            ROW2371,
            ROW2381,
            ROW2391,
            ROW2401,
            ROW2411,
            ROW2421,
            ROW2431,
            ROW2441,
            ROW2451,
            ROW2461,
            ROW2471,
            ROW2481});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 43;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, ROW15),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 48),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, ROW19),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(7, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(12, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(17, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(19, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(20, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(ROW15, 22),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(RINVISIBLE5, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(RINVISIBLE6, 5)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(1259, 766);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 1;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // ThreeWindingOverallPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ThreeWindingOverallPanel";
            this.Size = new System.Drawing.Size(1300, 832);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(grid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
