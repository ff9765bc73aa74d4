/*
 * Holds fixed help topic numbers as public int constants, grouped by product under comment
 * headers. ZeirishiDialogHelpNo maps a product plus one of six ZeirishiDialogType values to a
 * topic number. Nothing is computed or stored at run time: the constants are compile-time values,
 * and the lookup is a two-level switch, product outside and dialog inside, that returns a literal
 * for each listed pair and 0 otherwise. Const values are copied into calling code when it
 * compiles, so another assembly sees a changed number only after it is rebuilt. Numbers can repeat
 * within one group, so a number cannot be traced back to one constant.
 */
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// Help topic numbers for each product's screens. The same number recurs across products
    /// because each product has its own help file.
    /// </summary>
    public class LambdaHelp
    {
        // 法人
        /// <summary>法人試作</summary>
        public const int HP_HOJIN_START_TAIKEN = 597;                   // ご利用ガイド

        /// <summary>法人開始１</summary>
        public const int HP_HOJIN_START1 = 168;                  // 法人開始１

        /// <summary>法人開始３</summary>
        public const int HP_HOJIN_START3 = 165;                  // 法人開始３

        /// <summary>法人開く</summary>
        public const int HP_HOJIN_OPEN = 62;                  // 法人開く

        /// <summary>法人繰越</summary>
        public const int HP_HOJIN_KURIKOSHI = 87;                  // 法人繰越

        /// <summary>法人予定納税金額の入力</summary>
        public const int HP_HOJIN_YOTEI = 89;                  // 法人予定納税金額の入力

        /// <summary>法人修正申告情報</summary>
        public const int HP_HOJIN_SHUSEI = 91;                  // 法人修正申告情報

        /// <summary>法人条件設定</summary>
        public const int HP_HOJIN_FILTER_SETTING = 64;                  // 法人条件設定

        /// <summary>法人表示・操作設定</summary>
        public const int HP_HOJIN_OPTION_SETTING = 147;                  // 法人表示・操作設定

        /// <summary>法人バックアップ</summary>
        public const int HP_HOJIN_BACKUP = 67;                  // 法人バックアップ

        /// <summary>法人復元</summary>
        public const int HP_HOJIN_RESTORE = 73;                  // 法人復元

        /// <summary>法人状態・編集</summary>
        public const int HP_HOJIN_STATUS_EDIT = 81;                  // 法人状態・編集

        /// <summary>法人削除</summary>
        public const int HP_HOJIN_DELETE = 78;                  // 法人削除

        /// <summary>法人印刷の調整</summary>
        public const int HP_HOJIN_PRINT_ADJUST = 114;                 // 法人印刷の調整

        /// <summary>法人白紙帳票印刷</summary>
        public const int HP_HOJIN_PRINT_WHITE = 105;                 // 法人白紙帳票印刷

        /// <summary>法人宛名印刷</summary>
        public const int HP_HOJIN_PRINT_ATENA = 117;                 // 法人宛名印刷

        /// <summary>法人ＯＣＲ印刷</summary>
        public const int HP_HOJIN_PRINT_OCR = 112;                 // 法人ＯＣＲ印刷

        /// <summary>法人帳票プレビュー</summary>
        public const int HP_HOJIN_PRINT_PREVIEW = 40;                 // 法人帳票プレビュー

        /// <summary>法人税額集計チェック</summary>
        public const int HP_HOJIN_SCHEMACHECK = 141;                 // 法人税額集計チェック

        /// <summary>法人税額集計エラー一覧</summary>
        public const int HP_HOJIN_SCHEMAERRORLIST = 142;                 // 法人税額集計エラー一覧

        // 内訳
        /// <summary>内訳試作</summary>
        public const int HP_UCHIWAKE_START_TAIKEN = 201;                  // ご利用ガイド

        /// <summary>内訳開始１</summary>
        public const int HP_UCHIWAKE_START1 = 108;                  // 内訳開始１

        /// <summary>内訳条件設定</summary>
        public const int HP_UCHIWAKE_FILTER_SETTING = 45;                  // 内訳条件設定

        /// <summary>内訳表示・操作設定</summary>
        public const int HP_UCHIWAKE_OPTION_SETTING = 99;                  // 内訳表示・操作設定

        /// <summary>内訳バックアップ</summary>
        public const int HP_UCHIWAKE_BACKUP = 48;                  // 内訳バックアップ

        /// <summary>内訳復元</summary>
        public const int HP_UCHIWAKE_RESTORE = 54;                  // 内訳復元

        /// <summary>内訳状態・編集</summary>
        public const int HP_UCHIWAKE_STATUS_EDIT = 61;                  // 内訳状態・編集

        /// <summary>内訳削除</summary>
        public const int HP_UCHIWAKE_DELETE = 58;                  // 内訳削除

        /// <summary>内訳印刷の調整</summary>
        public const int HP_UCHIWAKE_PRINT_ADJUST = 80;                  // 内訳印刷の調整

        /// <summary>内訳白紙帳票印刷</summary>
        public const int HP_UCHIWAKE_PRINT_WHITE = 73;                  // 内訳白紙帳票印刷

        /// <summary>内訳帳票プレビュー</summary>
        public const int HP_UCHIWAKE_PRINT_PREVIEW = 29;                  // 内訳帳票プレビュー

        /// <summary>内訳税額集計チェック</summary>
        public const int HP_UCHIWAKE_SCHEMACHECK = 90;                  // 内訳税額集計チェック

        /// <summary>内訳税額集計エラー一覧</summary>
        public const int HP_UCHIWAKE_SCHEMAERRORLIST = 91;                  // 内訳税額集計エラー一覧

        // 消費          

        /// <summary>消費試作</summary>
        public const int HP_SHOHI_START_TAIKEN = 302;                  // ご利用ガイド

        /// <summary>消費開始１</summary>
        public const int HP_SHOHI_START1 = 123;                  // 消費開始１

        /// <summary>消費開く</summary>
        public const int HP_SHOHI_OPEN = 43;                  // 消費開く

        /// <summary>消費繰越</summary>
        public const int HP_SHOHI_KURIKOSHI = 67;                  // 消費繰越

        /// <summary>消費予定納税金額の入力</summary>
        public const int HP_SHOHI_YOTEI = 69;                  // 消費予定納税金額の入力

        /// <summary>消費修正申告情報</summary>
        public const int HP_SHOHI_SHUSEI = 71;                  // 消費修正申告情報

        /// <summary>消費条件設定</summary>
        public const int HP_SHOHI_FILTER_SETTING = 45;                  // 消費条件設定

        /// <summary>消費表示・操作設定</summary>
        public const int HP_SHOHI_OPTION_SETTING = 107;                  // 消費表示・操作設定

        /// <summary>消費バックアップ</summary>
        public const int HP_SHOHI_BACKUP = 48;                  // 消費バックアップ

        /// <summary>消費復元</summary>
        public const int HP_SHOHI_RESTORE = 54;                  // 消費復元

        /// <summary>消費状態・編集</summary>
        public const int HP_SHOHI_STATUS_EDIT = 61;                  // 消費状態・編集

        /// <summary>消費削除</summary>
        public const int HP_SHOHI_DELETE = 58;                  // 消費削除

        /// <summary>消費白紙帳票印刷</summary>
        public const int HP_SHOHI_PRINT_WHITE = 73;                  // 消費白紙帳票印刷

        /// <summary>消費ＯＣＲ印刷</summary>
        public const int HP_SHOHI_PRINT_OCR = 78;                  // 消費ＯＣＲ印刷

        /// <summary>消費印刷の調整</summary>
        public const int HP_SHOHI_PRINT_ADJUST = 80;                  // 消費印刷の調整

        /// <summary>消費帳票プレビュー</summary>
        public const int HP_SHOHI_PRINT_PREVIEW = 30;                  // 消費帳票プレビュー

        /// <summary>消費税額集計チェック</summary>
        public const int HP_SHOHI_SCHEMACHECK = 98;                  // 消費税額集計チェック

        /// <summary>消費税額集計エラー一覧</summary>
        public const int HP_SHOHI_SCHEMAERRORLIST = 99;                  // 消費税額集計エラー一覧

        // 所得          

        /// <summary>所得試作</summary>
        public const int HP_SHOTOKU_START_TAIKEN = 432;                  // ご利用ガイド

        /// <summary>所得開始１</summary>
        public const int HP_SHOTOKU_START1 = 176;                  // 所得開始１

        /// <summary>所得開く</summary>
        public const int HP_SHOTOKU_OPEN = 45;                  // 所得開く

        /// <summary>所得繰越</summary>
        public const int HP_SHOTOKU_KURIKOSHI = 71;                  // 所得繰越

        /// <summary>所得事前準備（読込み）</summary>
        public const int HP_SHOTOKU_JUNBI_YOMIKOMI = 73;                  // 所得事前準備（読込み）

        /// <summary>所得修正申告情報</summary>
        public const int HP_SHOTOKU_SHUSEI = 75;                  // 所得修正申告情報

        /// <summary>所得条件設定</summary>
        public const int HP_SHOTOKU_FILTER_SETTING = 47;                  // 所得条件設定

        /// <summary>所得表示・操作設定</summary>
        public const int HP_SHOTOKU_OPTION_SETTING = 161;                  // 所得表示・操作設定

        /// <summary>所得バックアップ</summary>
        public const int HP_SHOTOKU_BACKUP = 50;                  // 所得バックアップ

        /// <summary>所得復元</summary>
        public const int HP_SHOTOKU_RESTORE = 57;                  // 所得復元

        /// <summary>所得状態・編集</summary>
        public const int HP_SHOTOKU_STATUS_EDIT = 65;                  // 所得状態・編集

        /// <summary>所得削除</summary>
        public const int HP_SHOTOKU_DELETE = 62;                  // 所得削除

        /// <summary>所得事前準備（作成）</summary>
        public const int HP_SHOTOKU_JUNBI_SAKUSEI = 77;   // 所得事前準備（作成）

        /// <summary>所得・事前準備（入力）</summary>
        public const int HP_SHOTOKU_JUNBI_INPUT = 79;   // 所得事前準備（入力）
        
        /// <summary>所得純額方式（前年数）</summary>
        public const int HP_SHOTOKU_JUNKAKU_ZENNEN = 81;                  // 所得純額方式（前年数）

        /// <summary>所得純額方式（当年数）</summary>
        public const int HP_SHOTOKU_JUNKAKU_TOUNEN = 83;                  // 所得純額方式（当年数）

        /// <summary>所得純額方式（金額変換）</summary>
        public const int HP_SHOTOKU_JUNKAKU_HENKAN = 85;                  // 所得純額方式（金額変換）

        /// <summary>個人印刷の調整</summary>
        public const int HP_SHOTOKU_PRINT_ADJUST = 0;                  // 個人印刷の調整

        /// <summary>所得白紙帳票印刷</summary>
        public const int HP_SHOTOKU_PRINT_WHITE = 93;                  // 所得白紙帳票印刷

        /// <summary>所得帳票プレビュー</summary>
        public const int HP_SHOTOKU_PRINT_PREVIEW = 33;                  // 所得帳票プレビュー

        /// <summary>所得マイナンバー以下印刷プレビュー</summary>
        public const int HP_SHOTOKU_PRINT_PREVIEW_MYNUMBER = 158;                  // マイナンバー以下印刷プレビュー

        /// <summary>所得税額集計チェック</summary>
        public const int HP_SHOTOKU_SCHEMACHECK = 144;                  // 所得税額集計チェック

        /// <summary>所得税額集計エラー一覧</summary>
        public const int HP_SHOTOKU_SCHEMAERRORLIST = 145;                  // 所得税額集計エラー一覧

        // 相続          

        /// <summary>相続詳細印刷の調整</summary>
        public const int HP_SINKOKUSHO_PRINT_ADJUST = 102;                  // 相続詳細印刷の調整

        /// <summary>相続申告書Ａ３印刷の調整</summary>
        public const int HP_AO_A3_PRINT_ADJUST = 107;                  // 相続申告書Ａ３印刷の調整

        /// <summary>相続申告書Ａ４印刷の調整</summary>
        public const int HP_AO_A4_PRINT_ADJUST = 112;                  // 相続申告書Ａ４印刷の調整

        /// <summary>相続袖図印刷の調整</summary>
        public const int HP_SHUSI_PRINT_ADJUST = 112;                  // 袖図印刷の調整

        /// <summary>相続住宅ローン印刷の調整</summary>
        public const int HP_JUTAKU_PRINT_ADJUST = 116;                  // 住宅ローン印刷の調整

        /// <summary>相続国外財産印刷の調整</summary>
        public const int HP_KOKUGAI_PRINT_ADJUST = 121;                  // 国外財産印刷の調整

        /// <summary>相続財産目録印刷の調整</summary>
        public const int HP_ZAISAN_PRINT_ADJUST = 125;                  // 財産目録印刷の調整

       // 贈与          

        /// <summary>贈与試作</summary>
        public const int HP_HOTEI_START_TAIKEN = 275;                  // ご利用ガイド

        /// <summary>贈与開始１</summary>
        public const int HP_HOTEI_START1 = 190;                  // 贈与開始１

        /// <summary>贈与条件設定</summary>
        public const int HP_HOTEI_FILTER_SETTING = 62;                  // 贈与条件設定

        /// <summary>贈与表示・操作設定</summary>
        public const int HP_HOTEI_OPTION_SETTING = 181;                  // 贈与表示・操作設定

        /// <summary>贈与バックアップ</summary>
        public const int HP_HOTEI_BACKUP = 65;                  // 贈与バックアップ

        /// <summary>贈与復元</summary>
        public const int HP_HOTEI_RESTORE = 71;                  // 贈与復元

        /// <summary>贈与状態・編集</summary>
        public const int HP_HOTEI_STATUS_EDIT = 79;                  // 贈与状態・編集

        /// <summary>贈与削除</summary>
        public const int HP_HOTEI_DELETE = 76;                  // 贈与削除

        /// <summary>贈与印刷の調整</summary>
        public const int HP_HOTEI_PRINT_ADJUST = 142;                 // 贈与印刷の調整

        /// <summary>贈与白紙帳票印刷</summary>
        public const int HP_HOTEI_PRINT_WHITE = 129;                 // 贈与白紙帳票印刷

        /// <summary>贈与帳票プレビュー</summary>
        public const int HP_HOTEI_PRINT_PREVIEW = 33;                 // 贈与帳票プレビュー

        /// <summary>贈与マイナンバー以下の印刷プレビュー</summary>
        public const int HP_HOTEI_PRINT_PREVIEW_MYNUMBER = 176;                 // マイナンバー以下の印刷プレビュー

        /// <summary>贈与税額集計チェック</summary>
        public const int HP_HOTEI_SCHEMACHECK = 163;                 // 贈与税額集計チェック

        /// <summary>贈与税額集計エラー一覧</summary>
        public const int HP_HOTEI_SCHEMAERRORLIST = 164;                 // 贈与税額集計エラー一覧

        // 原価        

        /// <summary>原価試作</summary>
        public const int HP_GENKA_START_TAIKEN = 403;                  // ご利用ガイド

        /// <summary>原価開始１</summary>
        public const int HP_GENKA_START1 = 109;                  // 原価開始１

        /// <summary>原価開始２</summary>
        public const int HP_GENKA_START2 = 421;                  // 原価開始２

        /// <summary>原価条件設定</summary>
        public const int HP_GENKA_FILTER_SETTING = 47;                  // 原価条件設定

        /// <summary>原価表示・操作設定</summary>
        public const int HP_GENKA_OPTION_SETTING = 91;                  // 原価表示・操作設定

        /// <summary>原価バックアップ</summary>
        public const int HP_GENKA_BACKUP = 50;                  // 原価バックアップ

        /// <summary>原価復元</summary>
        public const int HP_GENKA_RESTORE = 56;                  // 原価復元

        /// <summary>原価状態・編集</summary>
        public const int HP_GENKA_STATUS_EDIT = 63;                  // 原価状態・編集

        /// <summary>原価削除</summary>
        public const int HP_GENKA_DELETE = 60;                  // 原価削除

        /// <summary>原価帳票プレビュー</summary>
        public const int HP_GENKA_PRINT_PREVIEW = 30;                  // 原価帳票プレビュー

        /// <summary>原価税額集計チェック</summary>
        public const int HP_GENKA_SCHEMACHECK = 98;                  // 原価税額集計チェック

        /// <summary>原価税額集計エラー一覧</summary>
        public const int HP_GENKA_SCHEMAERRORLIST = 99;                  // 原価税額集計エラー一覧

        // 租特

        /// <summary>租税特別措置法（試作）</summary>
        public const int HP_SOZOK_START_TAIKEN = 309; // 租税特別措置法（試作）

        /// <summary>租税特別措置法（開始）</summary>
        public const int HP_SOZOK_START1 = 71;    // 租税特別措置法（開始）

        /// <summary>租税特別措置法（開く）</summary>
        public const int HP_SOZOK_OPEN = 33;  // 租税特別措置法（開く）

        /// <summary>租税特別措置法（条件設定）</summary>
        public const int HP_SOZOK_FILTER_SETTING = 34;    // 租税特別措置法（条件設定）

        /// <summary>租税特別措置法（バックアップ）</summary>
        public const int HP_SOZOK_BACKUP = 37;    // 租税特別措置法（バックアップ）

        /// <summary>租税特別措置法（復元）</summary>
        public const int HP_SOZOK_RESTORE = 38;   // 租税特別措置法（復元）

        /// <summary>租税特別措置法（削除）</summary>
        public const int HP_SOZOK_DELETE = 39;    // 租税特別措置法（削除）

        /// <summary>租税特別措置法（状態・編集）</summary>
        public const int HP_SOZOK_STATUS_EDIT = 41;   // 租税特別措置法（状態・編集）

        /// <summary>租税特別措置法（印刷の調整）</summary>
        public const int HP_SOZOK_PRINT_ADJUST = 48;  // 租税特別措置法（印刷の調整）

        /// <summary>租税特別措置法（白紙帳票印刷）</summary>
        public const int HP_SOZOK_PRINT_WHITE = 46;   // 租税特別措置法（白紙帳票印刷）

        /// <summary>租税特別措置法（損壊資産ＯＣＲ印刷）</summary>
        public const int HP_SOZOK_PRINT_SOZOK_OCR = 47;   // 租税特別措置法（損壊資産ＯＣＲ印刷）

        /// <summary>租税特別措置法（損壊資産ＯＣＲ印刷の調整）</summary>
        public const int HP_SOZOK_PRINT_SOZOK_ADJUST = 47;    // 租税特別措置法（損壊資産ＯＣＲ印刷の調整）

        /// <summary>租税特別措置法（増改築等ＯＣＲ印刷）</summary>
        public const int HP_SOZOK_PRINT_ZOYO_OCR = 49;    // 租税特別措置法（増改築等ＯＣＲ印刷）

        /// <summary>租税特別措置法（増改築等ＯＣＲ印刷の調整）</summary>
        public const int HP_SOZOK_PRINT_ZOYO_ADJUST = 47; // 租税特別措置法（増改築等ＯＣＲ印刷の調整）

        /// <summary>租税特別措置法（遺産分割印刷の調整）</summary>
        public const int HP_SOZOK_PRINT_ISAN = 50; // 租税特別措置法（遺産分割印刷の調整）

        /// <summary>租税特別措置法（帳票プレビュー）</summary>
        public const int HP_SOZOK_PRINT_PREVIEW = 51; // 租税特別措置法（帳票プレビュー）

        /// <summary>租税特別措置法（税額集計チェック）</summary>
        public const int HP_SOZOK_SCHEMACHECK = 60;   // 租税特別措置法（税額集計チェック）

        /// <summary>租税特別措置法（税額集計エラー一覧）</summary>
        public const int HP_SOZOK_SCHEMAERRORLIST = 61;   // 租税特別措置法（税額集計エラー一覧）

        /// <summary>租税特別措置法（表示・操作設定）</summary>
        public const int HP_SOZOK_OPTION_SETTING = 65;    // 租税特別措置法（表示・操作設定）

        //税理士設定ダイアログ呼出し
        public enum ZeirishiDialogType {
            /// <summary>
            /// The declaration order matters only for readability. ZeirishiDialogHelpNo switches on
            /// names, not on the numeric values.
            /// </summary>
            税理士基本情報一括変更,
            /// <summary>
            /// 税理士情報マスター maps to a different literal per product: 118 for Shotoku, 100 for Hojin,
            /// 128 for Uchiwake, 52 for Shohi, 148 for Sozok, 84 for Genka and 78 for Hotei. The
            /// members after it count up from that base.
            /// </summary>
            税理士情報マスター,
            /// <summary>
            /// The step from the master-list number to this one differs by product. Shotoku goes
            /// 118 to 120, Hojin 100 to 102 and Sozok 148 to 150, each skipping a number. Uchiwake,
            /// Genka and Hotei step by one, and Shohi stays at 52, so a new product's numbers
            /// cannot be derived by adding a fixed offset.
            /// </summary>
            税理士情報マスター登録,
            /// <summary>
            /// From this member through 税理士情報エクスポート, each product except Shohi uses numbers that
            /// run on consecutively from the registration number, for example Hojin 103, 104, 105
            /// after 102.
            /// </summary>
            税理士情報インポートファイル指定,
            /// <summary>
            /// Sits between the file-selection and export dialogs in every mapping; in Sozok that
            /// gives 151, 152 and 153 for the three.
            /// </summary>
            税理士情報インポート選択,
            /// <summary>
            /// Last member, so it holds the highest implicit underlying value. A member added after
            /// it gets a value automatically, but ZeirishiDialogHelpNo returns 0 for it until a
            /// case is written for it in each product.
            /// </summary>
            税理士情報エクスポート
        };
        //税理士設定ダイアログのヘルプ番号を返却
        public static int ZeirishiDialogHelpNo(ProductType product_, ZeirishiDialogType zeirishiDialog_)
        {
            // Returns 0 for a product not listed here. HP_SHOTOKU_PRINT_ADJUST is also 0, so 0
            // does not uniquely mean "no topic".
            switch (product_)
            {
                // Shotoku maps the bulk-change dialog to 83 and the other five to 118, 120, 121,
                // 122 and 123; for example ZeirishiDialogHelpNo(ProductType.Shotoku, 税理士情報インポート選択)
                // returns 122.
                case ProductType.Shotoku:
                    // Each inner switch lists all six enum members and has no default label, so
                    // completeness is kept by hand: a member left out here quietly yields 0 rather
                    // than a compile error.
                    switch (zeirishiDialog_)
                    {
                        // In every product the bulk-change topic lies below the master-list topic,
                        // here 83 against 118, and the two are never adjacent.
                        case ZeirishiDialogType.税理士基本情報一括変更:
                            return 83;
                        case ZeirishiDialogType.税理士情報マスター:
                            // 118 is written as a literal, not through a named constant, so
                            // searching the constants above for this topic will not find it.
                            return 118;   //所得
                        case ZeirishiDialogType.税理士情報マスター登録:
                            // Shotoku jumps from 118 to 120 here, so 119 is not returned for any
                            // of these dialogs.
                            return 120;   //所得
                        case ZeirishiDialogType.税理士情報インポートファイル指定:
                            return 121;   //所得
                        case ZeirishiDialogType.税理士情報インポート選択:
                            return 122;   //所得
                        case ZeirishiDialogType.税理士情報エクスポート:
                            // Last Shotoku dialog, completing the run 120 to 123 for the four
                            // dialogs after the master list.
                            return 123;   //所得
                    }
                    // C# requires every case section to end in a jump, and this break is the way
                    // out when no inner case returned; without it the code would not compile.
                    break;
                // Hojin: bulk change is 76, then 100 for the master list and 102 through 105 for
                // registration, file selection, import selection and export.
                case ProductType.Hojin:
                    switch (zeirishiDialog_)
                    {
                        // Returning from inside the inner switch ends the whole method, so on a
                        // match the outer break is never reached.
                        case ZeirishiDialogType.税理士基本情報一括変更:
                            // 76 is Hojin's bulk-change topic, against 83 for Shotoku above; each
                            // product block keeps its own numbering.
                            return 76;
                        case ZeirishiDialogType.税理士情報マスター:
                            // Hojin master list at 100; as in the Shotoku block, registration
                            // skips one number to 102.
                            return 100;   //法人
                        case ZeirishiDialogType.税理士情報マスター登録:
                            return 102;   //法人
                        case ZeirishiDialogType.税理士情報インポートファイル指定:
                            return 103;   //法人
                        case ZeirishiDialogType.税理士情報インポート選択:
                            return 104;   //法人
                        case ZeirishiDialogType.税理士情報エクスポート:
                            // Export for Hojin, closing the run 102 to 105.
                            return 105;   //法人
                    }
                    // Same exit as the other product cases: a dialog not matched above leaves here
                    // for the final return 0.
                    break;
                // Uchiwake: bulk change is 67 and the remaining five run 128 to 132 with no gap.
                case ProductType.Uchiwake:
                    switch (zeirishiDialog_)
                    {
                        case ZeirishiDialogType.税理士基本情報一括変更:
                            // Uchiwake bulk change at 67, which is 61 below its master-list number
                            // 128.
                            return 67;
                        case ZeirishiDialogType.税理士情報マスター:
                            // Uchiwake master list at 128; registration follows directly at 129,
                            // without the gap Shotoku and Hojin have.
                            return 128;   //内訳
                        case ZeirishiDialogType.税理士情報マスター登録:
                            return 129;   //内訳
                        case ZeirishiDialogType.税理士情報インポートファイル指定:
                            return 130;   //内訳
                        case ZeirishiDialogType.税理士情報インポート選択:
                            return 131;   //内訳
                        case ZeirishiDialogType.税理士情報エクスポート:
                            return 132;   //内訳
                    }
                    break;
                // Shohi differs from the others: only the bulk-change dialog, 42, has a number of
                // its own.
                case ProductType.Shohi:
                    switch (zeirishiDialog_)
                    {
                        // Changing this value alone moves the bulk-change help. The five cases
                        // below are tied to 52 only by having equal literals, so each must be
                        // edited separately to give them different topics.
                        case ZeirishiDialogType.税理士基本情報一括変更:
                            // 42 is the smallest value the method returns for a matched pair; only
                            // the unmatched path's 0 is lower.
                            return 42;
                        case ZeirishiDialogType.税理士情報マスター:
                            // Every tax-accountant dialog in Shohi opens the same topic, 52.
                            return 52;   //消費（法固定）
                        case ZeirishiDialogType.税理士情報マスター登録:
                            return 52;   //消費（法固定）
                        case ZeirishiDialogType.税理士情報インポートファイル指定:
                            return 52;   //消費（法固定）
                        case ZeirishiDialogType.税理士情報インポート選択:
                            return 52;   //消費（法固定）
                        case ZeirishiDialogType.税理士情報エクスポート:
                            return 52;   //消費（法固定）
                    }
                    break;
                // Sozok: 81 for bulk change, 148 for the master list, then 150 to 153 for the
                // remaining four.
                case ProductType.Sozok:
                    switch (zeirishiDialog_)
                    {
                        case ZeirishiDialogType.税理士基本情報一括変更:
                            // Sozok bulk change at 81, which is 67 below its master-list number
                            // 148.
                            return 81;
                        case ZeirishiDialogType.税理士情報マスター:
                            // Sozok master list at 148, the highest master-list number among the
                            // seven products handled here.
                            return 148;   //租特
                        case ZeirishiDialogType.税理士情報マスター登録:
                            // 150 for registration, skipping 149 in the same way Shotoku skips
                            // 119.
                            return 150;   //租特
                        case ZeirishiDialogType.税理士情報インポートファイル指定:
                            return 151;   //租特
                        case ZeirishiDialogType.税理士情報インポート選択:
                            return 152;   //租特
                        case ZeirishiDialogType.税理士情報エクスポート:
                            // 153 is the largest value this method can return.
                            return 153;   //租特
                    }
                    break;
                // Genka: bulk change is 63 and the other five form the unbroken block 84 to 88.
                case ProductType.Genka:
                    switch (zeirishiDialog_)
                    {
                        case ZeirishiDialogType.税理士基本情報一括変更:
                            // A call with ProductType.Genka and 税理士基本情報一括変更 stops here with 63,
                            // before any later case is examined.
                            return 63;
                        case ZeirishiDialogType.税理士情報マスター:
                            // Genka master list at 84; registration, file selection, import
                            // selection and export follow at 85, 86, 87 and 88.
                            return 84;   //原価
                        case ZeirishiDialogType.税理士情報マスター登録:
                            return 85;   //原価
                        case ZeirishiDialogType.税理士情報インポートファイル指定:
                            return 86;   //原価
                        case ZeirishiDialogType.税理士情報インポート選択:
                            return 87;   //原価
                        case ZeirishiDialogType.税理士情報エクスポート:
                            return 88;   //原価
                    }
                    break;
                // Hotei, the last product case: 65 for bulk change and 78 to 82 for the other
                // five, consecutive like Genka and Uchiwake.
                case ProductType.Hotei:
                    switch (zeirishiDialog_)
                    {
                        case ZeirishiDialogType.税理士基本情報一括変更:
                            // Hotei bulk change at 65, which is 13 below its master list at 78.
                            return 65;
                        case ZeirishiDialogType.税理士情報マスター:
                            // Hotei master list at 78, so its five remaining dialogs cover 78 to
                            // 82.
                            return 78;   //贈与
                        case ZeirishiDialogType.税理士情報マスター登録:
                            return 79;   //贈与
                        case ZeirishiDialogType.税理士情報インポートファイル指定:
                            return 80;   //贈与
                        case ZeirishiDialogType.税理士情報インポート選択:
                            return 81;   //贈与
                        case ZeirishiDialogType.税理士情報エクスポート:
                            // Export for Hotei returns 82; a dialog not matched in this block
                            // falls to the break below.
                            return 82;   //贈与
                    }
                    // Last exit of the outer switch; a new product gets help numbers only once a
                    // case section with its own inner switch is written here.
                    break;
            }
            // Reached when the product has no case, or when the inner switch gets an enum value
            // outside the six defined.
            return 0;
        }
        /// <summary>
        /// Every member of the class is const, static or a nested type. An instance therefore
        /// carries no state, and none is needed to read a help number; the constructor does
        /// nothing.
        /// </summary>
        public LambdaHelp ()
        {
        }
    }
}
