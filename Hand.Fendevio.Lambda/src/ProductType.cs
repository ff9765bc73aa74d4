/*
 * Numbers the products Hojin through Hotei as 0 to 6. Each PROD_ name shares its short name's
 * value, so Enum.Parse of either gives the same product.
 */
namespace Hand.Fendevio.FendevioCommon2
{
    /// <summary>
    /// 製品の種類. PROD_ で始まる名前は、同じ値の短い名前と同じ製品です.
    /// </summary>
    public enum ProductType
    {
        Hojin,
        Uchiwake,
        Shohi,
        Shotoku,
        Sozok,
        Genka,
        Hotei,

        PROD_HOJIN = Hojin,
        PROD_UTIWAKE = Uchiwake,
        PROD_SHOHI = Shohi,
        PROD_SHOTOKU = Shotoku,
        PROD_SOZOKU = Sozok,
        PROD_GENKA = Genka,
        PROD_HOTEI = Hotei
    }
}
