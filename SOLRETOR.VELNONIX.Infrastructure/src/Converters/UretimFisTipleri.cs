namespace SOLRETOR.VELNONIX.Infrastructure.Converters
{
    /// <summary>
    /// Logo QPRODFCTYP of the stock slips VELNONIX writes for a production: the operation slip
    /// belongs to a production slip. UretimStokFisiFireFisi writes the same value as 1.
    /// </summary>
    public enum OperasyonFisTip : short
    {
        UretimFis = 1
    }

    /// <summary>
    /// Logo PRODORDERTYP of the stock slips VELNONIX writes for a production order.
    /// UretimStokFisiFireFisi writes the same value as 1.
    /// </summary>
    public enum UretimEmriTip : short
    {
        Uretim = 1
    }

    /// <summary>
    /// Logo EMFLINE.LINEEXCTYP of the accounting voucher lines VELNONIX writes; UretimMuhasebeMahsupFisi
    /// writes the production voucher lines with 2.
    /// </summary>
    public enum EMFLINE_LINEEXCTYP : short
    {
        ÜretimMuhasebeMahsupFisi = 2
    }
}
