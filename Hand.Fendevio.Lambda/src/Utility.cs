using System;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 和暦の変換.
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// 元号の頭文字 (明 大 昭 平 令) の順. 元号番号はこの位置 + 1 です.
        /// </summary>
        private const string GENGO = "明大昭平令";

        /// <summary>
        /// 各元号の元年の西暦.
        /// </summary>
        private static readonly int[] GANNEN = { 1868, 1912, 1926, 1989, 2019 };

        /// <summary>
        /// 元号の頭文字から元号番号 (明治 1 ～ 令和 5) を返します. 元号でなければ 0 です.
        /// </summary>
        /// <param name="gengo_">元号またはその頭文字</param>
        public static int GengoNo(string gengo_)
        {
            return string.IsNullOrEmpty(gengo_) ? 0 : GENGO.IndexOf(gengo_[0]) + 1;
        }

        /// <summary>
        /// 和暦の年月日を日付にします.
        /// </summary>
        /// <param name="gengo_">元号番号 (1 ～ 5)</param>
        /// <param name="yy_">和暦の年</param>
        /// <param name="mm_">月</param>
        /// <param name="dd_">日</param>
        public static DateTime WarekiToDateTime(int gengo_, int yy_, int mm_, int dd_)
        {
            return new DateTime(GANNEN[gengo_ - 1] + yy_ - 1, mm_, dd_);
        }
    }
}
