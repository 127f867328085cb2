namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// Sheet numbers (BBDM, held in SheetView.Tag) of the entrusted-collection return: 1501 is the
    /// summary sheet (detail rows from row 5), 1502 the sheet of the persons collected from (被代征人,
    /// detail rows from row 4), as frmOD_WTDZSK reads them.
    /// </summary>
    public enum OD_TBClassEn
    {
        WTDZSK = 1501,
        WTDZSK_ZRR = 1502
    }
}
