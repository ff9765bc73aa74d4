/*
 * Decides, for a form id, whether that form should be included for the current product. It also
 * supplies helpers that scan, total and blank DataTable rows. IsSelect reads dm_.Product and hands
 * the id to one product-specific method. Each product method switches on the id and combines three
 * kinds of evidence: single field values read through the dm_ indexer (.C, .I or .S), rows in the
 * DataTables under dm_.T, and whether a form is selected in the menu, through
 * MenuUtility.IsFormSelected or through IsSelectMenu over the MainMenu table. The row helpers at
 * the end work only on columns whose names start with 'C', and they order rows by a VIEWIDX
 * column. Every member is static, and the only values shared across calls are the constants.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace Hand.Fendevio.FendevioShared33
{
    /// <summary>
    /// Definition Check Control
    /// </summary>
    public class FendevioShared
    {
        // IKKATSU mean 1 table can store how many property 
        // Default is 10
        // if 1 table can store 11 property then you need to change Ikkatsu to 11
        // *** DONT FORGET THAT I KATSU MUST BE LIKE THAT Ikkatsu*12 + 3 our table column will have 'C' + {Ikkatsu*12 + 3, Ikkatsu*12 + 4}  
        public const Int32 IKKATSU = 10;
        
        public const Int32 MEISAI = 1;
        public const Int32 EMPTY = 0;
        public const Int32 SYOKEI1 = -1;
        public const Int32 SYOKEI2 = -2;
        public const Int32 SYOKEI3 = -3;
        public const Int32 PAGEKEI = -10;
        public const Int32 SOKEI = -20;
        public const Int32 EMPTYKEI = -99;
        
        public const Int32 FIX_20DAY = 20;              // 20日締毎月
        public const Int32 FIX_MONTHLY = 30;            // 末日締毎月
        public const Int32 FIX_MONTHLY2 = 32;           // 32日締毎月
        public const Int32 FIX_YEARLY = 40;             // 四半期高知用
        public const Int32 EVERYDAY = 99;               // 毎日
        public const Int32 DATE_NONE = 0;

        #region 申告NO用に外だし(FormHoujin.vb, FormShotoku.vb, FormUchiwake.vb, FormShohi.vb, FendevioMainForm.vbより)
        /// <summary>
        /// 申告書IDをFormSelectに格納された項目と比較してチェック
        /// </summary>
        /// <param name="dm_">データモジュール</param>
        /// <param name="ID_">申告書ID</param>
        /// <returns>Append対象の申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して返す</returns>
        /// <remarks> このメソッドはFormSelect_No 処理用の外だし関数です． 引数のIDがAppend対象になるかどうかを申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して同定する．
        /// 同定した結果をTrue/False で返す．
        /// </remarks>
        public static bool IsSelect(DataManager dm_, string ID_)
        {
            // A null DataManager yields false, and so does a product type with no branch below.
            if (dm_ == null) return false;
            // The id is passed on unchanged. Whether the id is known is left to each product
            // method, and each one returns false from its own default branch for ids it does not
            // list.
            switch (dm_.Product)
            {
                case ProductType.PROD_HOJIN:
                    // The corporate branch is the largest. It mixes menu selection under "HOJIN",
                    // "HIREN" and "TIHOU" with field and table checks.
                    return IsSelectHojin(dm_, ID_);

                case ProductType.PROD_UTIWAKE:
                    return IsSelectUchiwake(dm_, ID_);

                case ProductType.PROD_SHOTOKU:
                    return IsSelectShotoku(dm_, ID_);

                case ProductType.PROD_SHOHI:
                    return IsSelectShohi(dm_, ID_);

                case ProductType.PROD_HOTEI:
                    return IsSelectHotei(dm_, ID_);

                case ProductType.PROD_GENKA:
                    // IsSelectGenka and IsSelectSozoku ignore their arguments, so for these two
                    // products every id comes back false.
                    return IsSelectGenka(dm_, ID_);

                case ProductType.PROD_SOZOKU:
                    return IsSelectSozoku(dm_, ID_);

                default:
                    return false;
            }
        }
        /// <summary>
        /// 申告書IDをFormSelectに格納された項目と比較してチェック(法人)
        /// </summary>
        /// <param name="dm_">データモジュール</param>
        /// <param name="ID_">申告書ID</param>
        /// <returns>Append対象の申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して返す</returns>
        /// <remarks> このメソッドはFormSelect_No 処理用の外だし関数です． 引数のIDがAppend対象になるかどうかを申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して同定する．
        /// 同定した結果をTrue/False で返す．
        /// </remarks>
        public static bool IsSelectHojin(DataManager dm_, string ID_)
        {
            try
            {
                // Both collections are created on every call. Entries added by one case therefore
                // never carry over into a later call, and cases that add nothing pass them empty.
                Dictionary<string, string> condHash = new Dictionary<string, string>();
                List<string> fieldList = new List<string>();

                // form_selected is computed once for ID_. Several cases below ignore it, and some
                // query the menu for another id.
                bool form_selected = MenuUtility.IsFormSelected(dm_, ID_, "HOJIN");

                // Each case returns directly, and several ids stacked on one case share a single
                // rule. Any id not listed falls to the default at the end and is reported as not
                // selected.
                switch (ID_)
                {
                    // The data is read from the KZDAIR record, not a KZDAIN one. The products
                    // differ only in which column of block 5 they test: column 2 here, column 1 in
                    // IsSelectShotoku, column 3 in IsSelectShohi and column 4 in IsSelectHotei.
                    case "KZDAIN":
                        condHash.Add("KZDAIR_T_5_2_1", "1");
                        return dm_.IsExistHashData("KZDAIR", condHash, fieldList);
                    case "KZTMP1":
                        // Here the field is passed as a field list with no value condition.
                        // IsSelectShohi instead requires this same field to hold a fixed text.
                        fieldList.Add("KZTMP1_T_1_1_29");
                        return dm_.IsExistHashData(ID_, condHash, fieldList);
                    case "KZTMP2":
                        fieldList.Add("KZTMP2_T_1_1_29");
                        return dm_.IsExistHashData(ID_, condHash, fieldList);
                    case "H01011":
                    case "H01012":
                        // These ids are always selected, whatever the data and the menu.
                        return true;
                    case "H02000":
                        // All three K01000 values must be zero. A non-zero value in any one of
                        // them drops the form.
                        return (dm_["K01000_T_1_1_19"].C == 0 &&
                                dm_["K01000_T_1_1_20"].C == 0 &&
                                dm_["K01000_T_1_1_41"].C == 0);
                    case "H03013":
                    case "H03011":
                        // Trim makes leading or trailing spaces in H02000_T_1_2_8 harmless. The
                        // other two tests compare numbers, so the form needs H03010_T_3_1_1 at
                        // zero and a declaration class other than 2.
                        return (dm_["H03010_T_3_1_1"].C == 0 &&
                                dm_["X_SHINKOKUKBNkubunCD"].C != 2 &&
                                dm_["H02000_T_1_2_8"].S.Trim().Equals("特定同族会社"));
                    case "H04000":
                        return true;
                    case "H05010":
                    case "H05020":
                        return true;
                    case "H06012":
                        // The value is read from H06010's fields, not H06012's own, so entries on
                        // H06010 decide this form.
                        return (dm_["H06010_T_1_3_13"].C != 0);

                    case "H06020":
                        return (dm_["H06020_T_1_1_3"].C != 0 ||
                                dm_["H06020_T_1_1_19"].C != 0 ||
                                dm_["H06020_T_1_1_23"].C != 0 );
                        
                        
                    case "H06023":
                        return (dm_["H06023_T_2_1_1"].C != 0 ||
                                dm_["H06023_T_2_1_2"].C != 0);
                    case "H06024":
                    case "H06025":
                        // Any H060231 row whose C44 equals 1 selects both H06024 and H06025
                        // together. An empty table selects neither.
                        return (dm_.T.Tables["H060231"].Select("C44 = 1").Length > 0);

                    case "H06022":
                        return (dm_["H06022_T_2_2_13"].C != 0 ||
                                dm_["H06022_T_2_2_14"].C != 0);

                    case "H06032":
                        // H06032 is decided entirely by fields of H06030.
                        return (dm_["H06030_T_1_2_4"].C != 0 ||
                                dm_["H06030_T_1_2_5"].C != 0 ||
                                dm_["H06030_T_2_2_22"].C != 0 ||
                                dm_["H06030_T_2_5_7"].C != 0);

                    case "H06031":
                        return (dm_["H06031_T_1_2_2"].C != 0 ||
                                dm_["H06031_T_1_2_3"].C != 0);

                    case "H06040":
                        return (dm_["H06040_T_1_1_1"].C != 0  ||
                                dm_["H06040_T_1_1_2"].C != 0  ||
                                dm_["H06040_T_1_1_3"].C != 0  ||
                                dm_["H06040_T_1_1_4"].C != 0);

                    case "H06043":
                        return (dm_["H06043_T_1_1_1"].C != 0 ||
                                dm_["H06043_T_1_1_2"].C != 0);

                    case "H06042":
                        return (dm_["H06042_T_1_1_1"].C != 0 ||
                                dm_["H06042_T_1_1_2"].C != 0);

                    case "H06052":
                        return (dm_["H06052_T_1_3_5"].C != 0);

                    case "H06580":
                        // A non-zero amount is not enough here: the form must also be selected in
                        // the menu under "HOJIN".
                        return (form_selected && dm_["H06580_T_1_1_1"].C != 0);

                    case "H06581":
                        // The five amounts are added before the test, so values that cancel count
                        // as nothing. For example, 100 in _T_2_1_6 and -100 in _T_2_1_11 sum to 0
                        // and return false.
                        return (form_selected && (dm_["H06581_T_2_1_6"].C +
                                                dm_["H06581_T_2_1_11"].C +
                                                dm_["H06581_T_2_1_14"].C +
                                                dm_["H06581_T_2_1_17"].C +
                                                dm_["H06581_T_2_1_99"].C) != 0);

                    case "H06290":
                        return (form_selected && (dm_["H06290_T_1_1_1"].C != 0 ||
                                                dm_["H06290_T_1_1_4"].C != 0 ||
                                                dm_["H06290_T_1_1_9"].C != 0));
                    case "H06350":
                        // When H06350 and H06370 are both selected, each needs its own "選択"
                        // marker. When only one is selected, any amount is enough.
                        if (form_selected && MenuUtility.IsFormSelected(dm_, "H06370", "HOJIN"))
                        {
                            // The marker and the amounts are read from H06310 fields. Even with
                            // both forms selected, a missing "選択" text returns false whatever the
                            // amounts hold.
                            return (dm_["H06310_T_5_1_1"].S == "選択" &&
                                    (dm_["H06310_T_1_1_1"].C != 0 ||
                                     dm_["H06310_T_1_1_17"].C != 0));
                        }
                        else if (form_selected)
                        {
                            return (dm_["H06310_T_1_1_1"].C != 0 ||
                                    dm_["H06310_T_1_1_17"].C != 0);
                        }
                        else
                        {
                            return false;
                        }

                    case "H06370":
                        if (form_selected && MenuUtility.IsFormSelected(dm_, "H06350", "HOJIN"))
                        {
                            // This mirrors the H06350 case. The marker sits at H06320_T_4_1_1, and
                            // the amounts at H06320_T_1_1_1 and _9.
                            return (dm_["H06320_T_4_1_1"].S == "選択" &&
                                    (dm_["H06320_T_1_1_1"].C != 0 ||
                                    dm_["H06320_T_1_1_9"].C != 0));
                        }
                        else if (form_selected)
                        {
                            return (dm_["H06320_T_1_1_1"].C != 0 ||
                                    dm_["H06320_T_1_1_9"].C != 0);
                        }
                        else
                        {
                            return false;
                        }

                    case "H06510":
                        if (form_selected)
                        {
                            // Without the menu selection the amounts are not read at all.
                            return (dm_["H06510_T_1_1_1"].C != 0 ||
                                    dm_["H06510_T_1_2_5"].C != 0);
                        }
                        else
                        {
                            return false;
                        }

                    case "H06340":
                        return (dm_["H06340_T_1_4_8"].C != 0 ||
                                dm_["H06340_T_2_4_7"].C != 0);

                    case "H06380":
                        // K01000_T_2_1_7 equal to 1 is the same switch that enables the
                        // H06202/H06531 pair below. This form does not ask the menu.
                        return (dm_["K01000_T_2_1_7"].I == 1 &&
                                (dm_["H06380_T_1_1_1"].C != 0 ||
                                 dm_["H06380_T_1_1_12"].C != 0 ||
                                 dm_["H06380_T_1_1_19"].C != 0));

                    case "H06120":
                        return (form_selected && dm_["H06120_T_1_1_1"].C != 0);

                    case "H06390":
                        // H06390 is decided by H06090 fields once it is selected in the menu.
                        return (form_selected && (dm_["H06090_T_1_1_1"].C != 0 ||
                                                dm_["H06090_T_1_1_13"].C != 0));

                    case "H06180":
                        return (form_selected && dm_["H06180_T_1_1_1"].C != 0);
                        
                    case "H06261":
                    case "H06262":
                        if (form_selected)
                        {
                            // K01000_T_2_1_7 equal to 1 chooses the H06202/H06531 pair, any other
                            // value the H06200/H06530 pair. Selecting either form of that pair
                            // then requires the "選択" marker on H06260.
                            if (dm_["K01000_T_2_1_7"].I == 1 ? (MenuUtility.IsFormSelected(dm_, "H06202", "HOJIN") || MenuUtility.IsFormSelected(dm_, "H06531", "HOJIN")) : (MenuUtility.IsFormSelected(dm_, "H06200", "HOJIN") || MenuUtility.IsFormSelected(dm_, "H06530", "HOJIN")))
                            {
                                    // In this branch only H06260_T_1_2_1 counts, and it counts
                                    // together with the marker. H06260_T_7_1_1 is consulted only
                                    // in the else branch.
                                    return (dm_["H06260_T_3_1_1"].S == "選択" &&
                                    dm_["H06260_T_1_2_1"].C != 0);
                            }
                            else
                            {
                                // When no form of the chosen pair is selected, either amount alone
                                // is enough.
                                return (dm_["H06260_T_1_2_1"].C != 0 ||
                                    dm_["H06260_T_7_1_1"].C != 0);
                            }
                        }
                        else
                        {
                            return false;
                        }


                    case "H06170":
                        return (form_selected && (dm_["H06170_T_1_2_1"].C != 0 ||
                                                dm_["H06170_T_1_2_10"].C != 0));

                    case "H06490":
                        return (form_selected && (dm_["H06490_T_1_1_1"].C != 0 ||
                                                dm_["H06490_T_1_1_9"].C != 0));

                    case "H06520":
                        return (form_selected && (dm_["H06520_T_1_1_1"].C != 0 ||
                                                dm_["H06520_T_1_1_10"].C != 0));

                    case "H06200":
                        // H06200/H06530 apply only when K01000_T_2_1_7 is 0 and H06202/H06531 only
                        // when it is 1, so the two pairs never appear together.
                        if (form_selected && dm_["K01000_T_2_1_7"].I == 0)
                        {
                            if (MenuUtility.IsFormSelected(dm_, "H06261", "HOJIN"))
                            {
                                // Unlike H06530, the "選択" marker alone is enough for H06200. The
                                // amount branch also requires H06530_T_6_1_3 to differ from 1.
                                return (dm_["H06200_T_5_1_1"].S == "選択" ||
                                    (dm_["H06530_T_6_1_3"].I != 1 &&
                                     dm_["H06200_T_1_6_1"].C != 0));
                            }
                            else
                            {
                                // Without H06261 the flag H06530_T_6_1_3 must differ from 1, while
                                // the matching H06530 branch requires it to equal 1. For the same
                                // data, at most one of H06200 and H06530 can be selected through
                                // these branches.
                                return (dm_["H06530_T_6_1_3"].I != 1 &&
                                    (dm_["H06200_T_1_2_1"].C != 0 ||
                                     dm_["H06200_T_1_4_6"].C != 0));
                            }

                        }
                        else
                        {
                            return false;
                        }

                    case "H06530":
                        if (form_selected && dm_["K01000_T_2_1_7"].I == 0)
                        {
                            if (MenuUtility.IsFormSelected(dm_, "H06261", "HOJIN"))
                            {
                                // Because && binds tighter than ||, this is two alternatives: the
                                // marker with the T_1_1_1 amount, or the flag equal to 1 with the
                                // T_1_2_1 amount.
                                return (dm_["H06530_T_6_1_1"].S == "選択" &&
                                    dm_["H06530_T_1_1_1"].C != 0) ||
                                   (dm_["H06530_T_6_1_3"].I == 1 &&
                                    dm_["H06530_T_1_2_1"].C != 0);
                            }
                            else
                            {
                                // A flag of 1 gives the case to H06530. Any other value leaves it
                                // to H06200.
                                return (dm_["H06530_T_6_1_3"].I == 1 &&
                                (dm_["H06530_T_1_1_1"].C != 0 ||
                                 dm_["H06530_T_1_2_10"].C != 0));
                            }

                        }
                        else
                        {
                            return false;
                        }

                    case "H06201":
                            // Only the menu and one amount matter. K01000_T_2_1_7 is not consulted
                            // here.
                            return (form_selected && dm_["H06201_T_1_3_10"].C != 0);

                    case "H06202":
                        // This case is the H06200 logic for K01000_T_2_1_7 equal to 1. It reads
                        // H06202 fields and takes its flag from H06531_T_6_1_3.
                        if (form_selected && dm_["K01000_T_2_1_7"].I == 1)
                        {
                            if (MenuUtility.IsFormSelected(dm_, "H06261", "HOJIN"))
                            {
                                return (dm_["H06202_T_5_1_1"].S == "選択" ||
                                   (dm_["H06531_T_6_1_3"].I != 1 &&
                                     dm_["H06202_T_1_6_1"].C != 0));
                            }
                            else
                            {
                                // As with H06200, the flag must differ from 1, so H06202 and
                                // H06531 split the same data in the same way.
                                return (dm_["H06531_T_6_1_3"].I != 1 &&
                                   (dm_["H06202_T_2_1_1"].C != 0 ||
                                    dm_["H06202_T_1_4_6"].C != 0));
                            }

                        }
                        else
                        {
                            return false;
                        }

                    case "H06531":
                        if (form_selected && dm_["K01000_T_2_1_7"].I == 1)
                        {
                            if (MenuUtility.IsFormSelected(dm_, "H06261", "HOJIN"))
                            {
                                // Same shape as H06530: the marker with H06531_T_2_2_1, or the
                                // flag equal to 1 with H06531_T_1_2_1.
                                return (dm_["H06531_T_6_1_1"].S == "選択" &&
                                    dm_["H06531_T_2_2_1"].C != 0) ||
                                   (dm_["H06531_T_6_1_3"].I == 1 &&
                                    dm_["H06531_T_1_2_1"].C != 0);
                            }
                            else
                            {
                                // With the flag at 1, either of the two H06531 amounts selects the
                                // form.
                                return (dm_["H06531_T_6_1_3"].I == 1 &&
                                (dm_["H06531_T_2_2_1"].C != 0 ||
                                 dm_["H06531_T_1_2_10"].C != 0));
                            }                            
                        }
                        else
                        {
                            return false;
                        }

                    case "H06203":
                        return (form_selected && (dm_["H06203_T_2_3_10"].C != 0 ||
                                                dm_["H06203_T_1_3_10"].C != 0));

                    case "H06270":
                        return (form_selected && dm_["H06270_T_1_1_1"].C != 0);

                    case "H06250":
                        return (form_selected && (dm_["H06250_T_1_1_1"].C != 0 ||
                                                dm_["H06250_T_1_1_13"].C != 0));


                    case "H07010":
                        // This form is decided by its own fields alone, with no menu check.
                        return (dm_["H07010_T_1_2_99"].C != 0 ||
                                dm_["H07010_T_2_1_1"].C != 0);

                    case "H07015":
                        // The form applies only when the period starts in era 5 before year 8, in
                        // year 8 no later than month 3, or on year 8 month 4 day 1. The same
                        // window gates C06902 and C06903.
                        if ((dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I < 8) || (dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I == 8 && dm_["X_JIGYONENDOFROMmm"].I <= 3) || (dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I == 8 && dm_["X_JIGYONENDOFROMmm"].I == 4 && dm_["X_JIGYONENDOFROMdd"].I == 1))
                        {
                            // Inside the window the form must also be selected, H07010_T_1_8_2
                            // must not be 100, and the H07015 total must be non-zero.
                            return (form_selected &&
                                    dm_["H07010_T_1_8_2"].I != 100 &&
                                    dm_["H07015_T_3_7_99"].C != 0);
                        }
                        else
                        {
                            return false;
                        }

                    case "H07020":
                        return (form_selected && (dm_["H07020_T_1_2_6"].C != 0 ||
                                                dm_["H07020_T_2_2_5"].C != 0));

                    case "H07030":
                        return (form_selected && dm_["H07030_T_1_3_2"].C != 0);

                    case "H08000":
                        // Two fields of H08000 decide this form, with no menu check.
                        return (dm_["H08000_T_1_1_12"].C != 0 ||
                                dm_["H08000_T_1_2_12"].C != 0);

                    case "H08020":
                        // Sum over an empty table yields DBNull, and casting that to decimal would
                        // throw. The row count check is done first to avoid that.
                        return (dm_.T.Tables["H080201"].Rows.Count > 0 && (decimal)dm_.T.Tables["H080201"].Compute("Sum(C13)", "") != 0);

                    case "H10070":
                        // This has a menu gate followed by nine amount fields. Any single non-zero
                        // one is enough.
                        return (form_selected && (dm_["H10070_T_1_1_2"].C != 0 ||
                                                dm_["H10070_T_2_2_3"].C != 0 ||
                                                dm_["H10070_T_4_1_8"].C != 0 ||
                                                dm_["H10070_T_4_2_8"].C != 0 ||
                                                dm_["H10070_T_4_3_8"].C != 0 ||
                                                dm_["H10070_T_4_4_8"].C != 0 ||
                                                dm_["H10070_T_4_5_8"].C != 0 ||
                                                dm_["H10070_T_6_1_1"].C != 0 ||
                                                dm_["H10070_T_5_1_2"].C != 0));

                    case "H11010":
                        // Every case of a switch shares one scope, so the loop counters in this
                        // switch need distinct names: i here, k and m in later cases. Reusing a
                        // name in another case would not compile.
                        int i = 1;
                        // Fields H11010_T_1_1_1 through _21 are checked, and the first non-zero
                        // one selects the form.
                        while (i <= 21)
                        {
                            // For i = 3, the key built is H11010_T_1_1_3.
                            if (dm_[string.Format("H11010_T_1_1_{0}", i)].C != 0)
                            {
                                return true;
                            }
                            i = i + 1;
                        }
                        return false;

                    case "H11012":
                        // H11012 and H11020 each depend on a single field of their own.
                        return (dm_["H11012_T_1_1_1"].C != 0);

                    case "H11020":
                        return (dm_["H11020_T_1_2_1"].C != 0);

                    case "H14010":
                        return (dm_["H14010_T_1_1_11"].C != 0);

                    case "H14011":
                        // H14011 reads H14010 fields: the flag must be exactly 1 and
                        // H14010_T_4_1_1 must be zero.
                        return (dm_["H14010_T_1_1_14"].C == 1 &&
                                dm_["H14010_T_4_1_1"].C == 0);

                    case "H14020":
                        // Any one of the four H14020 amounts selects the form.
                        return (dm_["H14020_T_1_1_7"].C != 0 ||
                                dm_["H14020_T_1_1_22"].C != 0 ||
                                dm_["H14020_T_1_2_5"].C != 0 ||
                                dm_["H14020_T_1_2_17"].C != 0);

                    case "H14040":
                        int k = 1;
                        // H14040_T_1_1_1 to _8 are checked.
                        while (k <= 8)
                        {
                            if (dm_[string.Format("H14040_T_1_1_{0}", k)].C != 0)
                            {
                                return true;
                            }
                            k = k + 1;
                        }
                        return false;

                    case "H15000":
                        return (dm_["H15000_T_2_1_1"].C != 0);

                    case "H16010":
                    case "H16020":
                    case "H16040":
                        // Detail data sits in a table named with the form id followed by "1".
                        return dm_.IsExistTableData(ID_ + "1");
                    case "H16060":
                    case "H16061":
                        // A detail row in either H160601 or H160602 selects both H16060 and
                        // H16061.
                        return (dm_.IsExistTableData("H160601")) || (dm_.IsExistTableData("H160602"));

                    case "H16070":
                        return (dm_["H16070_T_1_1_1"].C != 0);

                    case "H16080":
                        // Only the hash data under the id itself is consulted, and the condition
                        // dictionary is still empty at this point.
                        return dm_.IsExistHashData(ID_, condHash);

                    case "H16090":
                        // Hash data or a detail table under the id suffixed with "1" is enough.
                        return dm_.IsExistHashData(ID_, condHash) || dm_.IsExistTableData(ID_ + "1");

                    case "H16100":
                        return dm_.IsExistHashData(ID_, condHash);

                    case "H17041":
                        // H17041 is decided by H17040's hash data or its detail table, not by data
                        // of its own.
                        return dm_.IsExistHashData("H17040", condHash) || dm_.IsExistTableData("H170401");

                    case "HKANPU":
                        return (dm_["HKANPU_T_2_1_15"].C != 0);

                    case "HSINS1":
                    case "HSINS2":
                        // The id is formatted into the key, so HSINS1 reads HSINS1_T_2_1_15 and
                        // HSINS2 reads HSINS2_T_2_1_15.
                        return (dm_[string.Format("{0}_T_2_1_15", ID_)].C != 0);

                    case "HKURIM":
                        // HKURIM is selected when either HSINS form has a non-zero value in that
                        // same field.
                        return (dm_["HSINS1_T_2_1_15"].C != 0 ||
                                dm_["HSINS2_T_2_1_15"].C != 0);

                    case "HSONSI":
                        return (dm_["HSONSI_T_1_1_8"].C != 0);

                    case "HSAIGA":
                        return (dm_["HSAIGA_T_1_2_1"].C != 0);

                    case "HSAIEK":
                        // Either of the two HSAIEK amounts selects the form.
                        return (dm_["HSAIEK_T_1_2_1"].C != 0 || dm_["HSAIEK_T_1_2_2"].C != 0);

                    case "HTEKIY":
                        // The text must equal "有" exactly. Unlike the trimmed comparisons
                        // elsewhere, surrounding spaces make this return false.
                        return (dm_["H01010_T_5_2_2"].S == "有");

                    case "HT0007":
                    case "HT0009":
                    case "HT0010":
                    case "HT0049":
                    case "HT0015":
                    case "HT0016":
                    case "HT0018":
                    case "HT0019":
                    case "HT0031":
                    case "HT0032":
                    case "HT0033":
                    case "HT0037":
                    case "HT0038":
                    case "HT0041":
                    case "HT0002":
                    case "HT0006":
                    case "HT0024":
                    case "HT0034":
                    case "HT0043":
                    case "HT0045":
                    case "HT0046":
                    case "HT0048":
                    case "HT0051":
                    case "HT0052":
                    case "HT0053":
                    case "HT0054":
                    case "HT0055":
                    case "HT0056":
                    case "HT0058":
                    case "HT0059":
                        // Each id in this group checks its own hash data, then its own detail
                        // table, named with the id followed by "1".
                        return dm_.IsExistHashData(ID_, condHash) || dm_.IsExistTableData(ID_ + "1");

                    case "H05011":
                    case "H06590":
                    case "H06560":
                    case "H06570":
                    case "H07011":
                    case "H08030":
                    case "H09020":
                    case "H10050":
                    case "H10060":
                    case "H10061":
                    case "H10110":
                    case "H10080":
                    case "H12010":
                    case "H12020":
                    case "H12100":
                    case "H12130":
                    case "H13010":
                    case "H13020":
                    case "H13030":
                    case "H13040":
                    case "H13050":
                    case "H14030":
                    case "H14050":
                    case "H16110":
                    case "H17100":
                    case "H17101":
                    case "H17200":
                    case "H17201":
                    case "H17202":
                    case "H17203":
                    case "H17205":
                    case "H17207":
                    case "H17208":
                    case "H17209":
                    case "H17305":
                    case "H17308":
                    case "H17310":
                    case "H17311":
                    case "H17312":
                    case "H17313":
                    case "H17315":
                    case "H17316":
                    case "H17317":
                    case "H17318":
                    case "H17319":
                    case "H17320":
                    case "H17321":
                    case "H17322":
                    case "HSOSHI":
                        // The ids in this group depend only on menu selection under "HIREN", not
                        // "HOJIN". The earlier form_selected value is not used for them.
                        return (MenuUtility.IsFormSelected(dm_, ID_, "HIREN"));

                    case "H10081":
                        return (MenuUtility.IsFormSelected(dm_, ID_, "HIREN") &&
                                ((dm_["H10080_T_2_1_2"].C + dm_["H10080_T_4_1_3"].C + dm_["H10080_T_7_1_4"].C + dm_["H10080_T_8_1_7"].C) != 0));

                    case "H17204":
                        // Either H17201_T_6_1_1 or any H172014 row with a non-zero C27 is enough,
                        // once the menu selects the form.
                        return (MenuUtility.IsFormSelected(dm_, ID_, "HIREN") && ((dm_["H17201_T_6_1_1"].C != 0) || (dm_.T.Tables["H172014"].Select("C27 <> 0").Length > 0)));

                    case "H17206":
                        // Any H172061 row with a non-zero C799 selects the form. An empty table
                        // returns false.
                        return (MenuUtility.IsFormSelected(dm_, ID_, "HIREN") && (dm_.T.Tables["H172061"].Select("C799 <> 0").Length > 0));

                    case "H17306":
                        if (MenuUtility.IsFormSelected(dm_, ID_, "HIREN"))
                        {
                            foreach (DataRow drow in dm_.T.Tables["H173061"].Rows)
                            {
                                // The foreach returns true on the first row with a non-zero C162
                                // or C352. A row whose cells cannot be read as numbers is treated
                                // as zero.
                                if (ConvertToDecimal(drow["C162"]) != 0 || ConvertToDecimal(drow["C352"]) != 0)
                                {
                                    return true;
                                }
                            }
                        }
                        // This is reached when the menu does not select the form or when no row
                        // qualifies, which includes an empty H173061 table.
                        return false;

                    case "H17307":
                        if (MenuUtility.IsFormSelected(dm_, ID_, "HIREN"))
                        {
                            foreach (DataRow drow in dm_.T.Tables["H173071"].Rows)
                            {
                                // Only C192 is tested here. Cells that are blank or not numeric
                                // convert to 0 and do not qualify.
                                if (ConvertToDecimal(drow["C192"]) != 0)
                                {
                                    return true;
                                }
                            }
                        }
                        return false;

                    case "C06007":
                        // C06007 and C06008 split on CKYOTU_T_13_1_1 being 1 or 0, and both need a
                        // C060001 row. Any other value of that field selects neither form.
                        return dm_["CKYOTU_T_13_1_1"].I == 1 && dm_.T.Tables["C060001"].Rows.Count > 0;

                    case "C06008":
                        return dm_["CKYOTU_T_13_1_1"].I == 0 && dm_.T.Tables["C060001"].Rows.Count > 0;

                    case "C06230":
                        return dm_["C06230_T_1_5_12"].C != 0;

                    case "C06430":
                        // The trimmed text must be "有". Class 27 then narrows this further below.
                        bool dsCKiso = dm_["CKKISO_T_5_1_1"].S.Trim().Equals("有");
                        // Declaration class 27 also requires "要" in CKYOTU_T_6_1_3.
                        if (dm_["X_SHINKOKUKBNkubunCD"].I == 27)
                        {
                            dsCKiso = dm_["CKYOTU_T_6_1_3"].S == "要" && dm_["CKKISO_T_5_1_1"].S.Trim().Equals("有");
                        }
                        return dsCKiso;

                    case "C06500":
                        // Many TIHOU forms come in pairs. The first form of a pair needs
                        // CKYOTU_T_13_1_2 to differ from 1, and the second needs CKYOTU_T_13_1_1
                        // to be 0, as C06500 and C06501 show.
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                            dm_["CKYOTU_T_13_1_2"].I != 1 &&
                            !(dm_["CKYOTU_T_10_1_1"].I == 1);

                    case "C06501":
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                            dm_["CKYOTU_T_13_1_1"].I == 0;

                    case "C06520":
                        // C06520_T_3_1_1 may be any value but 2, and the text must match exactly.
                        // The same four gates open C06530, C06540 and C06550.
                        return dm_["C06520_T_3_1_1"].C != 2 &&
                               dm_["CKYOTU_T_13_1_2"].I != 1 &&
                               dm_["CKYOTU_T_10_1_1"].I != 1 &&
                               dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人";

                    case "C06521":
                        // This is the second form of the C06520 pair: the gate is CKYOTU_T_13_1_1
                        // equal to 0, and the CKYOTU_T_10_1_1 test is dropped.
                        return dm_["C06520_T_3_1_1"].C != 2 &&
                               dm_["CKYOTU_T_13_1_1"].I == 0 &&
                               dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人";

                    case "C06522":
                        // These are the C06520 gates plus at least one non-zero amount among three
                        // C06522 fields.
                        return dm_["C06520_T_3_1_1"].C != 2 &&
                               dm_["CKYOTU_T_13_1_2"].I != 1 &&
                               dm_["CKYOTU_T_10_1_1"].I != 1 &&
                               dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人" &&
                               (dm_["C06522_T_4_1_1"].C != 0 ||
                                dm_["C06522_T_4_1_2"].C != 0 ||
                                dm_["C06522_T_4_2_1"].C != 0);

                    case "C06525":
                        // These are the C06521 gates plus one of three non-zero C06525 amounts.
                        return dm_["C06520_T_3_1_1"].C != 2 &&
                               dm_["CKYOTU_T_13_1_1"].I == 0 &&
                               dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人" &&
                               (dm_["C06525_T_4_1_1"].C != 0 ||
                                dm_["C06525_T_4_1_2"].C != 0 ||
                                dm_["C06525_T_4_2_1"].C != 0);

                    case "C06523":
                        // This case is stricter than the pairs above: C06520_T_3_1_1 must be
                        // exactly 0. It ignores both CKYOTU_T_13 fields and CKYOTU_T_10_1_1.
                        return dm_["C06520_T_3_1_1"].C == 0 &&
                               dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人" &&
                               (dm_["C06523_T_4_1_2"].C != 0 ||
                                dm_["C06523_T_1_1_8"].C != 0 ||
                                dm_["C06523_T_2_1_2"].C != 0 ||
                                dm_["C06523_T_2_1_10"].C != 0 ||
                                dm_["C06523_T_2_2_6"].C != 0 ||
                                dm_["C06523_T_3_1_5"].C != 0 );

                    case "C06524":
                        // Like C06523, this needs C06520_T_3_1_1 at exactly 0, but a single amount
                        // decides.
                        return dm_["C06520_T_3_1_1"].C == 0 &&
                               dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人" &&
                               dm_["C06524_T_1_2_14"].C != 0;                        

                    case "C06530":
                        return dm_["C06520_T_3_1_1"].C != 2 &&
                               dm_["CKYOTU_T_13_1_2"].I != 1 &&
                               dm_["CKYOTU_T_10_1_1"].I != 1 &&
                               dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人";

                    case "C06531":
                        return dm_["C06520_T_3_1_1"].C != 2 &&
                               dm_["CKYOTU_T_13_1_1"].I == 0 &&
                               dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人";

                    case "C06532":
                        // These are the C06520 gates plus one non-zero amount among three C06532
                        // fields.
                        return dm_["C06520_T_3_1_1"].C != 2 &&
                               dm_["CKYOTU_T_13_1_2"].I != 1 &&
                               dm_["CKYOTU_T_10_1_1"].I != 1 &&
                               dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人" &&
                               (dm_["C06532_T_1_1_1"].C != 0 ||
                                dm_["C06532_T_2_1_1"].C != 0 ||
                                dm_["C06532_T_2_1_2"].C != 0);

                    case "C06533":
                        // This is the second-form counterpart of C06532, gated on CKYOTU_T_13_1_1
                        // equal to 0.
                        return dm_["C06520_T_3_1_1"].C != 2 &&
                               dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人" &&
                               dm_["CKYOTU_T_13_1_1"].I == 0 &&
                               (dm_["C06533_T_1_1_1"].C != 0 ||
                                dm_["C06533_T_2_1_1"].C != 0 ||
                                dm_["C06533_T_2_1_2"].C != 0);

                    case "C06540":
                    case "C06550":
                        return dm_["C06520_T_3_1_1"].C != 2 &&
                               dm_["CKYOTU_T_13_1_2"].I != 1 &&
                               dm_["CKYOTU_T_10_1_1"].I != 1 &&
                               dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人";

                    case "C06541":
                    case "C06551":
                        return dm_["C06520_T_3_1_1"].C != 2 &&
                               dm_["CKYOTU_T_13_1_1"].I == 0 &&
                               dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人";

                    case "C06563":
                        // C06563/C06564 cover starts from era 5 year 3 month 4 on. C06561/C06562
                        // cover earlier starts, including all of era 4, so each pair splits on the
                        // same date.
                        return ((dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I > 3) ||
                               (dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I == 3 && dm_["X_JIGYONENDOFROMmm"].I >= 4)) &&
                               (dm_["K01000_T_4_1_7"].I == 0) &&
                               (dm_["C06520_T_3_1_1"].I == 0) &&
                               (dm_["CKYOTU_T_13_1_2"].I != 1) &&
                               (dm_["CKYOTU_T_10_1_1"].I != 1) &&
                               (dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人") &&
                               ((dm_["C06563_T_2_1_1"].C != 0) ||
                                (dm_["C06563_T_8_1_2"].C != 0));

                    case "C06564":
                        // This mirrors C06563 for the second form: CKYOTU_T_13_1_1 must be 0 and
                        // CKYOTU_T_10_1_1 is not read. The first amount still comes from
                        // C06563_T_2_1_1.
                        return ((dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I > 3) ||
                               (dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I == 3 && dm_["X_JIGYONENDOFROMmm"].I >= 4)) &&
                               (dm_["K01000_T_4_1_7"].I == 0) &&
                               (dm_["C06520_T_3_1_1"].I == 0) &&
                               (dm_["CKYOTU_T_13_1_1"].I == 0) &&
                               (dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人") &&
                               ((dm_["C06563_T_2_1_1"].C != 0) ||
                                (dm_["C06564_T_8_1_2"].C != 0));


                    case "C06561":
                        // && binds tighter than ||, so the era-5 year-under-3 test and the year-3
                        // month-up-to-3 test form alternatives inside the outer parentheses.
                        return ((dm_["X_JIGYONENDOFROMera"].I == 4) || (dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I < 3 ||
                               (dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I == 3 && dm_["X_JIGYONENDOFROMmm"].I <= 3))) &&
                               (dm_["C06520_T_3_1_1"].I == 0) &&
                               (dm_["CKYOTU_T_13_1_2"].I != 1) &&
                               (dm_["CKYOTU_T_10_1_1"].I != 1) &&
                               (dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人") &&
                               ((dm_["C06560_T_1_1_1"].C != 0) ||
                                (dm_["C06560_T_8_1_2"].C != 0));

                    case "C06562":
                        // For example, era 5, year 3, month 3 passes the third alternative and can
                        // select this form. Era 5, year 3, month 4 fails all three alternatives
                        // and belongs to C06563/C06564 instead.
                        return ((dm_["X_JIGYONENDOFROMera"].I == 4) || 
                               (dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I < 3 || 
                               (dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I == 3  && dm_["X_JIGYONENDOFROMmm"].I <= 3))) &&
                               (dm_["C06520_T_3_1_1"].I == 0) &&
                               (dm_["CKYOTU_T_13_1_1"].I == 0) &&
                               (dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人") &&
                               ((dm_["C06560_T_1_1_1"].C != 0) ||
                                (dm_["C06562_T_8_1_2"].C != 0));

                    case "C06600":
                    case "C06601":
                        // Only values 1 and 2 of CKYOTU_T_10_1_1 allow these forms. The amount
                        // fields are read from the id's own fields.
                        return ((dm_["CKYOTU_T_10_1_1"].I == 1 || dm_["CKYOTU_T_10_1_1"].I == 2)) &&
                               MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                               dm_["CKYOTU_T_13_1_2"].I != 1 &&
                               ((dm_[string.Format("{0}_T_1_2_8", ID_)].C != 0) ||
                                (dm_[string.Format("{0}_T_1_2_21", ID_)].C != 0));

                    case "C06602":
                    case "C06603":
                        // This is the second-form counterpart of C06600/C06601, without the
                        // CKYOTU_T_10_1_1 restriction. Again each id reads its own _T_1_2_8 and
                        // _T_1_2_21.
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                            dm_["CKYOTU_T_13_1_1"].I == 0 &&
                            ((dm_[string.Format("{0}_T_1_2_8", ID_)].C != 0) ||
                             (dm_[string.Format("{0}_T_1_2_21", ID_)].C != 0));

                    case "C06900":
                        // The menu is not asked here. The pair gate and any of four C06900 amounts
                        // decide.
                        return dm_["CKYOTU_T_13_1_2"].I != 1 &&
                               (dm_["C06900_T_1_2_12"].C != 0 ||
                                dm_["C06900_T_1_2_13"].C != 0 ||
                                dm_["C06900_T_1_4_13"].C != 0 ||
                                dm_["C06900_T_2_2_6"].C != 0);

                    case "C06901":
                        // This is the second-form counterpart of C06900, reading the same four
                        // positions on C06901.
                        return dm_["CKYOTU_T_13_1_1"].I == 0 &&
                               (dm_["C06901_T_1_2_12"].C != 0 ||
                                dm_["C06901_T_1_2_13"].C != 0 ||
                                dm_["C06901_T_1_4_13"].C != 0 ||
                                dm_["C06901_T_2_2_6"].C != 0);

                    case "C06902":
                        // For example, era 5, year 8, month 4, day 2 fails all three window tests
                        // and returns false, while day 1 passes the third one. The flag checked
                        // for 100 is C06900_T_1_8_2.
                        return ((dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I < 8) ||
                                (dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I == 8 && dm_["X_JIGYONENDOFROMmm"].I <= 3) ||
                                (dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I == 8 && dm_["X_JIGYONENDOFROMmm"].I == 4 && dm_["X_JIGYONENDOFROMdd"].I == 1)) &&
                               (MenuUtility.IsFormSelected(dm_, "C06902", "TIHOU") &&
                                dm_["C06900_T_1_8_2"].I != 100 &&
                                dm_["CKYOTU_T_13_1_2"].I != 1) && 
                               dm_["C06902_T_3_7_99"].C != 0;

                    case "C06903":
                        // This is the second-form version of C06902: it checks C06901_T_1_8_2 for
                        // 100 and requires CKYOTU_T_13_1_1 at 0.
                        return ((dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I < 8) ||
                                (dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I == 8 && dm_["X_JIGYONENDOFROMmm"].I <= 3) ||
                                (dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I == 8 && dm_["X_JIGYONENDOFROMmm"].I == 4 && dm_["X_JIGYONENDOFROMdd"].I == 1)) &&
                               (MenuUtility.IsFormSelected(dm_, "C06903", "TIHOU") &&
                                dm_["C06901_T_1_8_2"].I != 100 &&
                                dm_["CKYOTU_T_13_1_1"].I == 0) &&
                               dm_["C06903_T_3_7_99"].C != 0;

                    case "C06100":
                        // The menu is queried with the literal id, which equals ID_ in this case.
                        // The amounts come from C06110 fields, not C06100 ones.
                        return MenuUtility.IsFormSelected(dm_, "C06100", "TIHOU") &&
                               dm_["CKYOTU_T_13_1_2"].I != 1 &&
                               (dm_["C06110_T_1_2_4"].C != 0 ||
                                dm_["C06110_T_2_2_5"].C != 0);

                    case "C06101":
                        // The second form of the pair reads C06111 amounts in the same positions.
                        return MenuUtility.IsFormSelected(dm_, "C06101", "TIHOU") &&
                               dm_["CKYOTU_T_13_1_1"].I == 0 &&
                               (dm_["C06111_T_1_2_4"].C != 0 ||
                                dm_["C06111_T_2_2_5"].C != 0);

                    case "C06110":
                        return MenuUtility.IsFormSelected(dm_, "C06110", "TIHOU") &&
                               dm_["CKYOTU_T_13_1_2"].I != 1 &&
                               (dm_["C06110_T_3_3_7"].C != 0 ||
                                dm_["C06110_T_3_3_8"].C != 0);

                    case "C06111":
                        return MenuUtility.IsFormSelected(dm_, "C06111", "TIHOU") &&
                               dm_["CKYOTU_T_13_1_1"].I == 0 &&
                               (dm_["C06111_T_3_3_7"].C != 0 ||
                                dm_["C06111_T_3_3_8"].C != 0);

                    case "C06120":
                        // Besides the menu and the pair gate, a detail table named with the id
                        // followed by "1" must hold data.
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                               dm_["CKYOTU_T_13_1_2"].I != 1 &&
                               dm_.IsExistTableData(ID_ + "1");

                    case "C06121":
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                               dm_["CKYOTU_T_13_1_1"].I == 0 &&
                               dm_.IsExistTableData(ID_ + "1");

                    case "C06140":
                        // Any row flagged '1' in C150, C808 or C1068 of C060001 selects the form.
                        return dm_.T.Tables["C060001"].Select("(C150 = '1') OR (C808 = '1') OR (C1068 = '1')", "VIEWIDX").Length > 0;

                    case "C07100":
                        // C07100 and C07101 split on whether CKKISO_T_1_1_10 equals "東京都なし", so at
                        // most one of them applies. Both read the amount C07101_T_1_1_2.
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                               dm_["CKKISO_T_1_1_10"].S == "東京都なし" &&
                               dm_["C07101_T_1_1_2"].C != 0;

                    case "C07101":
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                               dm_["CKKISO_T_1_1_10"].S != "東京都なし" &&
                               dm_["C07101_T_1_1_2"].C != 0;

                    case "C07200":
                        // This is selected only for the "東京都なし" setting, with any of three C07200
                        // amounts non-zero.
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                               dm_["CKKISO_T_1_1_10"].S == "東京都なし" &&
                               (dm_["C07200_T_1_1_8"].C != 0 ||
                                dm_["C07200_T_1_1_12"].C != 0 ||
                                dm_["C07200_T_2_2_8"].C != 0);

                    case "C07201":
                        // This is the opposite setting to C07200, with six C07201 amounts to
                        // choose from.
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                               dm_["CKKISO_T_1_1_10"].S != "東京都なし" &&
                               (dm_["C07201_T_1_1_11"].C != 0 ||
                                dm_["C07201_T_1_1_12"].C != 0 ||
                                dm_["C07201_T_1_1_19"].C != 0 ||
                                dm_["C07201_T_1_1_20"].C != 0 ||
                                dm_["C07201_T_2_2_13"].C != 0 ||
                                dm_["C07201_T_2_2_14"].C != 0);

                    case "C07210":
                        // The three _T_2_2 amounts are summed before the test, so values that
                        // cancel do not count. The other three amounts are tested one by one.
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                               (dm_["C07210_T_1_2_4"].C != 0 ||
                                dm_["C07210_T_1_2_5"].C != 0 ||
                                (dm_["C07210_T_2_2_19"].C + dm_["C07210_T_2_2_20"].C + dm_["C07210_T_2_2_21"].C) != 0 ||
                                dm_["C07210_T_2_5_7"].C != 0);

                    case "C07220":
                        // Either of the two CKKISO texts qualifies, but only while CKYOTU_T_12_1_1
                        // is 0.
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                               dm_["CKYOTU_T_12_1_1"].I == 0 &&
                               (dm_["CKKISO_T_1_1_4"].S == "該当"  || dm_["CKKISO_T_1_1_9"].S == "都内分割法人");

                    case "C07300":
                        // The form needs the menu and the single amount C07300_T_1_1_1.
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                               dm_["C07300_T_1_1_1"].C != 0;

                    case "C10000":
                    case "C10001":
                    case "C10002":
                        // The third "該当" flag counts only under these settings. Otherwise flags 4
                        // and 5 alone decide.
                        if (dm_["K01000_T_1_1_40"].I == 1 || dm_["CKYOTU_T_3_1_2"].I == 0 || dm_["CKYOTU_T_3_1_2"].I == 3 || dm_["CKYOTU_T_3_1_2"].I == 4)
                            {
                            // The three CKKISO flags are trimmed before they are compared, so
                            // padded "該当" values still count.
                            return dm_["CKYOTU_T_13_1_2"].I != 1 &&
                                    (dm_["CKKISO_T_1_1_4"].S.Trim().Equals("該当") ||
                                    dm_["CKKISO_T_1_1_5"].S.Trim().Equals("該当") ||
                                    dm_["CKKISO_T_1_1_6"].S.Trim().Equals("該当"));
                        }
                        else
                        {
                            return dm_["CKYOTU_T_13_1_2"].I != 1 &&
                                    (dm_["CKKISO_T_1_1_4"].S.Trim().Equals("該当") ||
                                    dm_["CKKISO_T_1_1_5"].S.Trim().Equals("該当"));
                        }

                    case "C10003":
                    case "C10004":
                    case "C10005":
                        if (dm_["K01000_T_1_1_40"].I == 1 || dm_["CKYOTU_T_3_1_2"].I == 0 || dm_["CKYOTU_T_3_1_2"].I == 3 || dm_["CKYOTU_T_3_1_2"].I == 4)
                        {
                            // This is the second-form version of C10000 to C10002, gated on
                            // CKYOTU_T_13_1_1 equal to 0 under the same flag rules.
                            return dm_["CKYOTU_T_13_1_1"].I == 0 &&
                                    (dm_["CKKISO_T_1_1_4"].S.Trim().Equals("該当") ||
                                    dm_["CKKISO_T_1_1_5"].S.Trim().Equals("該当") ||
                                    dm_["CKKISO_T_1_1_6"].S.Trim().Equals("該当"));
                        }
                        else
                        {
                            return dm_["CKYOTU_T_13_1_1"].I == 0 &&
                                    (dm_["CKKISO_T_1_1_4"].S.Trim().Equals("該当") ||
                                    dm_["CKKISO_T_1_1_5"].S.Trim().Equals("該当"));
                        }

                    case "C20003":
                        // Any row in C200001, whatever its content, selects C20003. Most C20 cases
                        // below repeat this row test as their first condition.
                        return 0 < dm_.T.Tables["C200001"].Rows.Count;

                    case "C20230":
                        // This needs a C200001 row and the same C06230 amount that decides C06230
                        // itself.
                        return 0 < dm_.T.Tables["C200001"].Rows.Count && dm_["C06230_T_1_5_12"].C != 0;
                    case "C20430":
                        if (dm_["X_SHINKOKUKBNkubunCD"].I != 27)
                        {
							// Outside class 27, any C200001 row whose C700 is 0 selects the form.
							return dm_.T.Tables["C200001"].Select("C700 = 0").Length > 0;
						}
						else
                        {
						    // Class 27 additionally needs the exact text "要". This comparison is
						    // not trimmed.
						    return dm_["CKYOTU_T_6_1_3"].S == "要" && dm_.T.Tables["C200001"].Select("C700 = 0").Length > 0;
						}
                    case "C20320":
                        // The form is dropped only when CKKISO_T_1_1_9 reads exactly "東京都特別区のみ".
                        // The C07101 amount must also be non-zero.
                        return 0 < dm_.T.Tables["C200001"].Rows.Count &&
                            MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                            dm_["CKKISO_T_1_1_9"].S != "東京都特別区のみ" &&
                            dm_["C07101_T_1_1_2"].C != 0;

                    case "C20400":
                        // The OR means the form is excluded only when both texts match: "東京都特別区のみ"
                        // in _T_1_1_10 and "なし" in _T_1_1_11.
                        return 0 < dm_.T.Tables["C200001"].Rows.Count &&
                            MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                            (dm_["CKKISO_T_1_1_10"].S != "東京都特別区のみ" || dm_["CKKISO_T_1_1_11"].S != "なし") &&
                            (dm_["C20400_T_1_1_9"].C != 0 || dm_["C20400_T_1_1_13"].C != 0 ||
                             dm_["C20400_T_2_2_8"].C != 0 || dm_["C20400_T_2_4_8"].C != 0);

                    case "C20410":
                        // This uses the same location gate as C20400, but the amounts are the
                        // C07210 ones, with the three _T_2_2 values summed.
                        return 0 < dm_.T.Tables["C200001"].Rows.Count &&
                            MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                            (dm_["CKKISO_T_1_1_10"].S != "東京都特別区のみ" || dm_["CKKISO_T_1_1_11"].S != "なし") &&
                            (dm_["C07210_T_1_2_4"].C != 0 ||
                             dm_["C07210_T_1_2_5"].C != 0 ||
                             (dm_["C07210_T_2_2_19"].C + dm_["C07210_T_2_2_20"].C + dm_["C07210_T_2_2_21"].C) != 0 ||
                             dm_["C07210_T_2_5_7"].C != 0);

                    case "C20420":
                        // This form does not require a C200001 row: the menu, CKYOTU_T_12_1_2 at 0
                        // and an exact "該当" in CKKISO_T_1_1_7 decide it.
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                            dm_["CKYOTU_T_12_1_2"].I == 0 &&
                            (dm_["CKKISO_T_1_1_7"].S == "該当");

                    case "C20500":
                        // The CJIGYO1 filter compares C3 and C5 as text. A row qualifies when C3
                        // is not '48' and C5 is not empty.
                        return 0 < dm_.T.Tables["C200001"].Rows.Count &&
                            MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") &&
                            dm_["C07300_T_1_1_1"].C != 0 &&
                            dm_.T.Tables["CJIGYO1"].Select("(C3 <> '48') AND (C5 <> '')").Length > 0;

                    case "C22020":
                        // The same flag as C20420, but trimmed and with no menu or CKYOTU check.
                        return (dm_["CKKISO_T_1_1_7"].S.Trim().Equals("該当"));

                    case "CIRYOU":
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU");

                    case "NHOJI1":
                        // NHOJI1 and NHOJI2 each test a different NHOJIN field.
                        return dm_["NHOJIN_T_1_1_8"].C != 0;

                    case "NHOJI2":
                        return dm_["NHOJIN_T_1_1_15"].C != 0;

                    case "NFUKE1":
                        // Class 27 always includes the prefecture forms. Otherwise a C060001 row
                        // is needed.
                        if (dm_["X_SHINKOKUKBNkubunCD"].C == 27)
                        {
                            return true;
                        }
                        else
                        {
                            return 0 < dm_.T.Tables["C060001"].Rows.Count;
                        }
                        
                    case "NSICHO":
                        if (dm_["X_SHINKOKUKBNkubunCD"].C == 27)
                        {
                            // For class 27 the trimmed text "要" decides alone, and the C200001
                            // table is not read.
                            return dm_["CKYOTU_T_6_1_3"].S.Trim().Equals("要");
                        }
                        else
                        {
                            return 0 < dm_.T.Tables["C200001"].Rows.Count;
                        }

                        
                    case "LITRAN":
                        // LITRAN is always selected.
                        return true;

                    case "LFUKEN":
                        // This has the same logic as NFUKE1: class 27, or any C060001 row.
                        if (dm_["X_SHINKOKUKBNkubunCD"].C == 27)
                        {
                            return true;
                        }
                        else
                        {
                            return 0 < dm_.T.Tables["C060001"].Rows.Count;
                        }
                        

                    case "LSICHO":
                        if (dm_["X_SHINKOKUKBNkubunCD"].C == 27)
                        {
                            // This has the same logic as NSICHO: "要" for class 27, otherwise any
                            // C200001 row.
                            return dm_["CKYOTU_T_6_1_3"].S.Trim().Equals("要");

                        }
                        else
                        {
                            return 0 < dm_.T.Tables["C200001"].Rows.Count;
                        }
                        
                    case "LKURIC":
                        int m = 1;
                        // Rows 1 and 2 of LKURIC, columns 1 to 7, are checked.
                        while (m <= 7)
                        {
                            // Each pass tests row 1 and then row 2 at column m, so LKURIC_T_1_1_1
                            // is checked first and LKURIC_T_1_2_7 last.
                            if (dm_[string.Format("LKURIC_T_1_1_{0}", m)].C != 0)
                            {
                                return true;
                            }
                            if (dm_[string.Format("LKURIC_T_1_2_{0}", m)].C != 0)
                            {
                                return true;
                            }
                            m = m + 1;
                        }
                        return false;

                    // DOCフォルダ
                    case "DSOUFU":
                        // The condition text must match exactly for the hash data to count.
                        condHash.Add("DSOUFU_T_1_1_5", "税務署長");
                        return dm_.IsExistHashData(ID_, condHash);

                    case "DBSHYO":
                        // These cases check one XBRL table each for any row whose Value is not
                        // empty. The VIEWIDX sort argument only orders the rows and does not
                        // change the count.
                        return (dm_.T.Tables["XBRLBS"].Select("(Value <> '')", "VIEWIDX").Length > 0);

                    case "DPLSYO":
                        return (dm_.T.Tables["XBRLPL"].Select("(Value <> '')", "VIEWIDX").Length > 0);

                    case "DCRSYO":
                        return (dm_.T.Tables["XBRLSC"].Select("(Value <> '')", "VIEWIDX").Length > 0);

                    case "DSIHON":
                        return (dm_.T.Tables["XBRLSE"].Select("(Value <> '')", "VIEWIDX").Length > 0);

                    case "DCHUKI":
                        return (dm_.T.Tables["XBRLNT"].Select("(Value <> '')", "VIEWIDX").Length > 0);
                    case "H18001":
                        // H18001 is decided by a field of H18000.
                        return dm_["H18000_T_1_1_5"].C != 0;

                    case "C07003":
                        // C07003 needs the four K01000 amounts to sum to zero, and C07004/C07005
                        // need a non-zero sum. The three are exclusive for the same data, and all
                        // need a C060001 row.
                        return dm_.T.Tables["C060001"].Rows.Count > 0 && (dm_["K01000_T_1_1_56"].C + dm_["K01000_T_1_1_57"].C + dm_["K01000_T_1_1_58"].C + dm_["K01000_T_1_1_59"].C) == 0;
                    case "C07004":
                    case "C07005":
                        return dm_.T.Tables["C060001"].Rows.Count > 0 && (dm_["K01000_T_1_1_56"].C + dm_["K01000_T_1_1_57"].C + dm_["K01000_T_1_1_58"].C + dm_["K01000_T_1_1_59"].C) != 0;
                    case "C20301":
                        // The trimmed text "要" and any C200001 row select this form.
                        return dm_["CKYOTU_T_6_1_3"].S.Trim().Equals("要") && dm_.T.Tables["C200001"].Rows.Count > 0;

                    default:
                        // Unknown ids, including new ones not yet added here, are reported as not
                        // selected.
                        return false;
                }


            }
            catch
            {
                // The rethrow keeps the original stack trace. An exception from a missing table or
                // field reaches the caller unchanged.
                throw;
            }

        }

        /// <summary>
        /// 文字列をdecimalに変換
        /// </summary>
        /// <param name="obj">変換対象</param>
        /// <returns>decimalに変更した結果値</returns>
        private static decimal ConvertToDecimal(object obj)
        {
            // Null, DBNull (whose text is empty) and unparsable text all become 0, so these cells
            // never throw here.
            if (obj == null)
                return 0;
            // TryParse uses the current culture, so separators follow the machine's regional
            // settings.
            string temp = obj.ToString();
            if (string.IsNullOrEmpty(temp))
                return 0;
            decimal result;
            // For example, "12.5" gives 12.5 and "abc" gives 0. A genuine zero and an unreadable
            // cell cannot be told apart afterwards.
            if (decimal.TryParse(temp, out result))
                return result;
            else
                return 0;
        }

        /// <summary>
        /// 申告書IDをFormSelectに格納された項目と比較してチェック(内訳)
        /// </summary>
        /// <param name="dm_">データモジュール</param>
        /// <param name="ID_">申告書ID</param>
        /// <returns>Append対象の申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して返す</returns>
        /// <remarks> このメソッドはFormSelect_No 処理用の外だし関数です． 引数のIDがAppend対象になるかどうかを申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して同定する．
        /// 同定した結果をTrue/False で返す．
        /// </remarks>
        public static bool IsSelectUchiwake(DataManager dm_, string ID_)
        {
            // This method does no null check of its own. IsSelect screens out a null dm_ before
            // calling it, and a null ID_ matches no case and falls to the default.
            switch (ID_)
            {
                case "UHYOUS":
                    // UHYOUS is always selected and KKIHON never is, whatever the data.
                    return true;

                case "KKIHON":
                    return false;
                case "UYOKIN":
                case "UUKETE":
                case "UURIKA":
                case "UTANAO":
                case "UYUUKA":
                case "UKOTEI":
                case "USITEG":
                case "UKAIKA":
                case "UKARII":
                case "UTOTIU":
                case "UURIAG":
                case "UHOKA1":
                case "UHOKA2":
                case "UHOKA3":
                case "UHOKA4":
                case "UHOKA5":
                    // Each id here is decided by its own detail table, named with the id followed
                    // by "1".
                    return dm_.IsExistTableData(ID_ + "1");

                case "UKARIB":
                case "UKASIT":
                    // Paired forms share a page, so data in either table selects both ids.
                    if (dm_.IsExistTableData("UKARIB1")) return true;
                    if (dm_.IsExistTableData("UKASIT1")) return true;
                    return false;

                case "UKARIU":
                case "UGENSE":
                    // Data in either UKARIU1 or UGENSE1 selects both ids.
                    if (dm_.IsExistTableData("UKARIU1")) return true;
                    if (dm_.IsExistTableData("UGENSE1")) return true;
                    return false;

                case "UYATIN":
                case "UKENRI":
                case "USIYOU":
                    // The three paired tables are tried in order, and the first that holds data
                    // selects all three ids.
                    if (dm_.IsExistTableData("UYATIN1")) return true;
                    if (dm_.IsExistTableData("UKENRI1")) return true;
                    if (dm_.IsExistTableData("USIYOU1")) return true;
                    return false;

                case "UZAEKI":
                case "UZASON":
                    // Data in either UZAEKI1 or UZASON1 selects both ids.
                    if (dm_.IsExistTableData("UZAEKI1")) return true;
                    if (dm_.IsExistTableData("UZASON1")) return true;
                    return false;

                case "UHOUSY":
                    // condHash is declared inside this case, but it still belongs to the whole
                    // switch's scope, so no other case can declare a variable with that name.
                    var condHash = new Dictionary<string, string>();
                    // Hash data under the id or a detail table with the "1" suffix is enough.
                    return dm_.IsExistHashData(ID_, condHash) || dm_.IsExistTableData(ID_ + "1");

                case "GGAIKY":
                case "GGKYUR":
                    // GGAIKY/GGKYUR and the G-forms below are split by KKIHON_T_1_1_13 being 0 or
                    // 1.
                    return dm_["KKIHON_T_1_1_13"].I == 0;

                case "GSOKA3":
                case "GSOKA3_1":
                case "GKOGA4":
                case "GCOMP3":
                case "GKAIG4":
                    // Values of KKIHON_T_1_1_13 other than 0 or 1 select neither this group nor
                    // GGAIKY/GGKYUR.
                    return dm_["KKIHON_T_1_1_13"].I == 1;

                case "GGAIK3":
                    // GGAIK3 needs the G-form setting together with KKIHON_T_1_1_14 equal to 1.
                    return dm_["KKIHON_T_1_1_13"].I == 1 && dm_["KKIHON_T_1_1_14"].I == 1;

                case "GRENK2":
                    // GRENK2 needs the G-form setting together with KKIHON_T_1_1_16 equal to 1.
                    return dm_["KKIHON_T_1_1_13"].I == 1 && dm_["KKIHON_T_1_1_16"].I == 1;

                default:
                    return false;
            }

        }
        /// <summary>
        /// 申告書IDをFormSelectに格納された項目と比較してチェック(所得税)
        /// </summary>
        /// <param name="dm_">データモジュール</param>
        /// <param name="ID_">申告書ID</param>
        /// <returns>Append対象の申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して返す</returns>
        /// <remarks> このメソッドはFormSelect_No 処理用の外だし関数です． 引数のIDがAppend対象になるかどうかを申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して同定する．
        /// 同定した結果をTrue/False で返す．
        /// </remarks>
        public static bool IsSelectShotoku(DataManager dm_, string ID_)
        {
            // These start empty on each call. Only the KZ cases fill them, each with a single
            // entry.
            var condHash = new Dictionary<string, string>();
            var fieldList = new List<String>();

            switch (ID_)
            {
                case "KZDAIN":
                    fieldList.Add("KZDAIR_T_5_1_1");
                    // This is the KZDAIR record shared with the other products, tested here
                    // through column 1 of block 5 as a field list.
                    return dm_.IsExistHashData("KZDAIR", condHash, fieldList);

                case "KZDAIZ":
                    fieldList.Add("C201");
                    // The field list names a table column, C201, rather than a hash field, and the
                    // table is the id itself with no "1" suffix.
                    return dm_.IsExistTableData(ID_, fieldList);

                case "KZTMP1":
                    fieldList.Add("KZTMP1_T_1_1_29");
                    return dm_.IsExistHashData(ID_, condHash, fieldList);

                case "KZTMZ1":
                    fieldList.Add("C37");
                    // KZTMZ1 and KZTMZ2 test column C37 of tables named by the id itself.
                    return dm_.IsExistTableData(ID_, fieldList);

                case "KZTMP2":
                    fieldList.Add("KZTMP2_T_1_1_29");
                    return dm_.IsExistHashData(ID_, condHash, fieldList);

                case "KZTMZ2":
                    fieldList.Add("C37");
                    return dm_.IsExistTableData(ID_, fieldList);

                case "KOP001":
                case "KOP002":
                    // This needs the exact text "確定" and X_KKIHON_T_1_22_1 at 0. Values 1 to 4
                    // move the case to KOP011/KOP012, so the two pairs never overlap.
                    return dm_["KKIHON_T_1_21_1"].S == "確定" &&
                           dm_["X_KKIHON_T_1_22_1"].C == 0;

                case "KOP011":
                case "KOP012":
                    // Values 1 to 4 select both forms. Any other value, including 0, does not.
                    return dm_["X_KKIHON_T_1_22_1"].C == 1 || dm_["X_KKIHON_T_1_22_1"].C == 2 || dm_["X_KKIHON_T_1_22_1"].C == 3 || dm_["X_KKIHON_T_1_22_1"].C == 4;

                case "KOA026":
                    // Reading X_KKIHON_T_1_22_1 across these cases: 2 selects KOA026, 3 selects
                    // KOA027/KOA028, and 4 selects KOA027/KOA028 together with the F variants. For
                    // example, 4 also satisfies KOP011/KOP012.
                    return dm_["X_KKIHON_T_1_22_1"].C == 2;

                case "KOA027":
                case "KOA028":
                    return dm_["X_KKIHON_T_1_22_1"].C == 3 || dm_["X_KKIHON_T_1_22_1"].C == 4;
                case "KOA027F":
                case "KOA028F":
                    return dm_["X_KKIHON_T_1_22_1"].C == 4;
                case "KOA029":
                    // The exact texts "修正" and "準確修正" select KOA029.
                    return dm_["KKIHON_T_1_21_1"].S == "修正" || dm_["KKIHON_T_1_21_1"].S == "準確修正";

                case "TEZ310":
                    // "準確" and "準確修正" select TEZ310, so "準確修正" selects both TEZ310 and KOA029.
                    return dm_["KKIHON_T_1_21_1"].S == "準確" || dm_["KKIHON_T_1_21_1"].S == "準確修正";

                //増減親族
                case "KOA080":
                    // KOA080 is selected only when at least two of the five fields are negative.
                    int mKOA080Count = 0;
                    // For example, -5 in KOA080_T_1_1_1 and -1 in KOA080_T_3_2_6 give a count of
                    // 2, which returns true. A single negative field gives 1 and returns false.
                    // Zero counts as not negative.
                    mKOA080Count += dm_["KOA080_T_1_1_1"].C < 0 ? 1 : 0;
                    mKOA080Count += dm_["KOA080_T_2_1_1"].C < 0 ? 1 : 0;
                    mKOA080Count += dm_["KOA080_T_2_1_2"].C < 0 ? 1 : 0;
                    mKOA080Count += dm_["KOA080_T_2_1_3"].C < 0 ? 1 : 0;
                    mKOA080Count += dm_["KOA080_T_3_2_6"].C < 0 ? 1 : 0;
                    return mKOA080Count >= 2;

                //株式（出資を含む）の譲渡
                case "KOB670":
                    // All three parts must hold: a non-zero X_KKIHON_T_1_22_1, a non-zero
                    // KOA021_T_2_1_7, and at least one negative KOB670 value.
                    return dm_["X_KKIHON_T_1_22_1"].I != 0 &&
                            dm_["KOA021_T_2_1_7"].C != 0 &&
                            (dm_["KOB670_T_1_0_1"].C < 0 ||
                             dm_["KOB670_T_1_0_2"].C < 0 ||
                             dm_["KOB670_T_1_0_3"].C < 0 ||
                             dm_["KOB670_T_1_0_4"].C < 0 ||
                             dm_["KOB670_T_1_0_5"].C < 0);

                //短期譲渡事業
                case "KOA211":
                case "KOA212":
                case "KOA213":
                case "KOA214":
                    // Values 0 and 1 of X_KKIHON_T_1_23_1 split the real-estate cases from the
                    // stock cases below. IsSelectMenu requires a visible MainMenu row with the
                    // parent id.
                    return dm_["X_KKIHON_T_1_23_1"].C == 0 &&
                        IsSelectMenu("ID = 'KOA210' AND VISIBLE = true", dm_);

                //短期譲渡不動産
                case "KOA250":
                case "KOA250_1":
                    // On top of the real-estate rule, KOA211_T_2_6_1 must equal 1.
                    return dm_["X_KKIHON_T_1_23_1"].C == 0 &&
                        dm_["KOA211_T_2_6_1"].I == 1 &&
                        IsSelectMenu("ID = 'KOA210' AND VISIBLE = true", dm_);

                //長期譲渡不動産
                case "KOA241":
                case "KOA242":
                case "KOA243":
                case "KOA244":
                    // Each group checks the menu row of its parent id, here KOA240, and not the
                    // child id being asked about.
                    return dm_["X_KKIHON_T_1_23_1"].C == 0 &&
                        IsSelectMenu("ID = 'KOA240' AND VISIBLE = true", dm_);

                //短期譲渡不動産（軽減税率のみ）
                case "KOA221":
                case "KOA222":
                case "KOA223":
                case "KOA224":
                    return dm_["X_KKIHON_T_1_23_1"].C == 0 &&
                        IsSelectMenu("ID = 'KOA220' AND VISIBLE = true", dm_);

                //上場株式の譲渡
                case "KOA111":
                case "KOA112":
                    return dm_["X_KKIHON_T_1_23_1"].C == 1 &&
                        IsSelectMenu("ID = 'KOA110' AND VISIBLE = true", dm_);

                //短期譲渡株式
                case "KOA140":
                case "KOA140_1":
                    // This stock branch uses the same KOA211_T_2_6_1 flag as KOA250 does on the
                    // real-estate side.
                    return dm_["X_KKIHON_T_1_23_1"].C == 1 &&
                        dm_["KOA211_T_2_6_1"].I == 1 &&
                        IsSelectMenu("ID = 'KOA110' AND VISIBLE = true", dm_);

                //短期譲渡特定所得
                case "KOA121":
                case "KOA122":
                    return dm_["X_KKIHON_T_1_23_1"].C == 1 &&
                        IsSelectMenu("ID = 'KOA120' AND VISIBLE = true", dm_);

                //一般株式等の譲渡
                case "KOA131":
                case "KOA132":
                    return dm_["X_KKIHON_T_1_23_1"].C == 1 &&
                        IsSelectMenu("ID = 'KOA130' AND VISIBLE = true", dm_);


                //一時所得の内訳書
                case "KOB060":
                    // The query is a DataTable filter over MainMenu, with the id in single quotes
                    // and VISIBLE compared to true. A hidden or missing row returns false.
                    return IsSelectMenu("ID = 'KOB060' AND VISIBLE = true", dm_);

                //雑所得の内訳書（その他雑所得用）
                case "KOB560":
                    return IsSelectMenu("ID = 'KOB560' AND VISIBLE = true", dm_) &&
                        dm_["KOA024_T_2_13_0"].I == 0;

                //雑所得の内訳書（業務雑所得用）
                case "KOB570":
                    return IsSelectMenu("ID = 'KOB570' AND VISIBLE = true", dm_) &&
                        dm_["KOA024_T_2_13_0"].I == 1;

                //配当所得の内訳書
                case "KOB010":
                    return IsSelectMenu("ID = 'KOB010' AND VISIBLE = true", dm_);

                //不動産所得の内訳書
                case "KOB131":
                case "KOB133":
                    // KOB131 and KOB133 depend only on the parent KOB130 menu row.
                    return IsSelectMenu("ID = 'KOB130' AND VISIBLE = true", dm_);

                //不動産所得の内訳書（貸家の場合）
                case "KOB132":
                    // KOB132 also needs its own amount KOB132_T_2_1_4.
                    return dm_["KOB132_T_2_1_4"].C != 0 &&
                        IsSelectMenu("ID = 'KOB130' AND VISIBLE = true", dm_);

                //青色申告特別控除
                case "KOB240":
                    return IsSelectMenu("ID = 'KOB240' AND VISIBLE = true", dm_);

                case "KOB241":
                    // KOB241 has no menu row of its own and follows KOB240's.
                    return IsSelectMenu("ID = 'KOB240' AND VISIBLE = true", dm_);

                //農業収入金額の計算内訳書
                case "KOB975":
                    return IsSelectMenu("ID = 'KOB975' AND VISIBLE = true", dm_);

                //農業所得の消費税の計算書
                case "KOB200":
                    return IsSelectMenu("ID = 'KOB200' AND VISIBLE = true", dm_) &&
                        dm_["KOB200_T_3_1_7"].C != 0;

                //農業所得用の課税売上高等の計算書
                case "KOB920":
                    return IsSelectMenu("ID = 'KOB920' AND VISIBLE = true", dm_) &&
                        dm_["KOB920_T_3_1_8"].C != 0;

                //専従者給与（控除）額の計算書
                case "KOB930":
                    return IsSelectMenu("ID = 'KOB930' AND VISIBLE = true", dm_) &&
                        dm_["KOB930_T_3_1_7"].C != 0;

                //分離課税の短期譲渡所得の内訳書
                case "KOC081":
                case "KOC082":
                    return IsSelectMenu("ID = 'KOC080' AND VISIBLE = true", dm_);

                //事業を廃止した場合の必要経費の特例の計算明細書
                case "KOA090":
                case "KOA091":
                    return IsSelectMenu("ID = 'KOA090' AND VISIBLE = true", dm_);

                //分離課税の長期譲渡所得の内訳書
                case "KOC111":
                case "KOC112":
                    return IsSelectMenu("ID = 'KOC110' AND VISIBLE = true", dm_);

                //特定中小事業者の軽減税率の特例
                case "KOA070":
                case "KOA071":
                    return IsSelectMenu("ID = 'KOA070' AND VISIBLE = true", dm_);

                //予定納税額の計算書
                case "KOB550":
                    return IsSelectMenu("ID = 'KOB550' AND VISIBLE = true", dm_);

                //給与所得者の特定支出/政治献金等の控除の計算明細書
                case "KOA050":
                    return IsSelectMenu("ID = 'KOA050' AND VISIBLE = true", dm_);

                //新後期高齢者支援金の算定基礎
                case "KOA055":
                    return IsSelectMenu("ID = 'KOA055' AND VISIBLE = true", dm_);

                //「必要経費内訳書」（従たる事業所分）
                case "KOC050":
                    return IsSelectMenu("ID = 'KOC050' AND VISIBLE = true", dm_);
                case "KOC050_1":
                    // Every suffixed KOC050 variant follows the parent KOC050 menu row.
                    return IsSelectMenu("ID = 'KOC050' AND VISIBLE = true", dm_);
                case "KOC050_2":
                    return IsSelectMenu("ID = 'KOC050' AND VISIBLE = true", dm_);
                case "KOC050_3":
                    return IsSelectMenu("ID = 'KOC050' AND VISIBLE = true", dm_);

                //振替納税依頼書
                case "KOC210":
                    // After the menu check, either any KOC0501 row with C1061 equal to '1' or a
                    // non-empty KOC210_T_1_1_2 is enough.
                    return IsSelectMenu("ID = 'KOC210' AND VISIBLE = true", dm_) &&
                           (dm_.T.Tables[@"KOC0501"].Select("C1061 = '1'").Length > 0 ||
                            dm_["KOC210_T_1_1_2"].S != "");

                case "KOC211":
                    // KOC211 follows KOC210's menu row but needs its own amount.
                    return IsSelectMenu("ID = 'KOC210' AND VISIBLE = true", dm_) &&
                           dm_["KOC211_T_1_1_4"].C != 0;

                //関連者黒字化指標要件の判定結果説明書
                case "KOC240":
                    return IsSelectMenu("ID = 'KOC240' AND VISIBLE = true", dm_);

                //修正税額計算書（簡易用）
                case "KOC070":
                    return IsSelectMenu("ID = 'KOC070' AND VISIBLE = true", dm_);

                //先物取引に係る雑所得等の金額の計算明細書
                case "KOC130":
                    return IsSelectMenu("ID = 'KOC130' AND VISIBLE = true", dm_);

                //特定口座年間取引報告書
                case "KOC150":
                    return IsSelectMenu("ID = 'KOC150' AND VISIBLE = true", dm_);

                //納税地の異動に関する届出書
                case "KOC160":
                    return IsSelectMenu("ID = 'KOC160' AND VISIBLE = true", dm_);

                //一般口座／累積投資勘定が複数ある場合の書類提出要否判定書
                case "KOC999":
                    return IsSelectMenu("ID = 'KOC999' AND VISIBLE = true", dm_);

                //寡婦（寡夫）及び勤労学生のページ
                case "KOZ090":
                    return IsSelectMenu("ID = 'KOZ090' AND VISIBLE = true", dm_) &&
                           dm_["KOZ090_T_1_1_1"].C != 0;

                //減価償却資産の償却額の計算書
                case "KOS011":
                    return IsSelectMenu("ID = 'KOS011' AND VISIBLE = true", dm_);

                //特別償却額合計表
                case "KOS012":
                    // This follows KOS011's menu row and also needs the total KOS012_T_1_9_31.
                    return IsSelectMenu("ID = 'KOS011' AND VISIBLE = true", dm_) &&
                            dm_["KOS012_T_1_9_31"].C != 0;

                //個別償却資産台帳（１）
                case "KOS021":
                case "KOS022":
                    // Both ids of each ledger pair read the amounts of the second form, such as
                    // KOS022.
                    return IsSelectMenu("ID = 'KOS021' AND VISIBLE = true", dm_) &&
                            (dm_["KOS022_T_1_6_2"].C != 0 ||
                             dm_["KOS022_T_1_6_8"].C != 0);

                //個別償却資産台帳（２）
                case "KOS031":
                case "KOS032":
                    return IsSelectMenu("ID = 'KOS031' AND VISIBLE = true", dm_) &&
                            (dm_["KOS032_T_1_6_2"].C != 0 ||
                             dm_["KOS032_T_1_6_8"].C != 0);

                //個別償却資産台帳（３）
                case "KOS041":
                case "KOS042":
                    return IsSelectMenu("ID = 'KOS041' AND VISIBLE = true", dm_) &&
                            (dm_["KOS042_T_1_6_2"].C != 0 ||
                             dm_["KOS042_T_1_6_8"].C != 0);

                //国外居住親族に係る扶養控除等
                case "KOB100":
                    return IsSelectMenu("ID = 'KOB100' AND VISIBLE = true", dm_);

                //公的年金等の源泉徴収に関する事項
                case "KOB979":
                    return IsSelectMenu("ID = 'KOB979' AND VISIBLE = true", dm_);

                //所得補償保険金等
                case "KOB071":
                case "KOB072":
                case "KOB073":
                    // The three forms follow the KOB070 menu row alone.
                    return IsSelectMenu("ID = 'KOB070' AND VISIBLE = true", dm_);
                case "KOB074":
                    bool blnKOB074 = false;
                    // Any non-zero KOB072_T_2_9_40 through _78 is enough. The menu check is
                    // applied after the loop.
                    for (int i = 40; i <= 78; i++)
                    {
                        if (dm_[string.Format("KOB072_T_2_9_{0}", i)].C != 0)
                        {
                            blnKOB074 = true;
                            break;
                        }
                    }
                    // The loop runs before the menu check, and a menu row that is not visible
                    // still returns false.
                    return (IsSelectMenu("ID = 'KOB070' AND VISIBLE = true", dm_) && blnKOB074);

                case "KOC020":
                    return IsSelectMenu("ID = 'KOC020' AND VISIBLE = true", dm_);
                case "KOC020_1":
                    // Each _1 variant adds a single amount check, _T_5_8_7 of its parent form, on
                    // top of the parent's menu row.
                    return IsSelectMenu("ID = 'KOC020' AND VISIBLE = true", dm_) &&
                           dm_["KOC020_T_5_8_7"].C != 0;
                case "KOC021":
                    return IsSelectMenu("ID = 'KOC021' AND VISIBLE = true", dm_);
                case "KOC021_1":
                    return IsSelectMenu("ID = 'KOC021' AND VISIBLE = true", dm_) &&
                           dm_["KOC021_T_5_8_7"].C != 0;
                case "KOC022":
                    return IsSelectMenu("ID = 'KOC022' AND VISIBLE = true", dm_);
                case "KOC022_1":
                    return IsSelectMenu("ID = 'KOC022' AND VISIBLE = true", dm_) &&
                           dm_["KOC022_T_5_8_7"].C != 0;
                //消費税の軽減税率の対象品目（受取を含む）
                case "TEA060":
                    // TEA060 is always selected. TEA061 is selected only when the TEA060 grid
                    // holds text.
                    return true;
                case "TEA061":
                    // The format puts j in the third slot and i in the fourth, so the scan covers
                    // TEA060_T_3_1_6 through TEA060_T_3_6_50.
                    for (int i = 6; i <= 50; i++)
                    {
                        for (int j = 1; j <= 6; j++)
                        {
                            // Any non-empty text counts, including "0".
                            if (dm_[string.Format("TEA060_T_3_{0}_{1}", j, i)].S != "")
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                //分離短期注記 2016/6/23
                case "KOE040":
                    return IsSelectMenu("ID = 'KOE040' AND VISIBLE = true", dm_); 
                    
                //分離長期注記 2016/6/23
                case "KOE050":
                    return IsSelectMenu("ID = 'KOE050' AND VISIBLE = true", dm_); 
                
                //配当所得注記 2016/6/23
                case "KOE060":
                    return IsSelectMenu("ID = 'KOE060' AND VISIBLE = true", dm_); 
                
                //給与所得注記 2016/6/23
                case "KOE070":
                    return IsSelectMenu("ID = 'KOE070' AND VISIBLE = true", dm_);
                
                //配当等以外注記 2016/6/23
                case "KOE080":
                    return IsSelectMenu("ID = 'KOE080' AND VISIBLE = true", dm_); 
                //減免税額計算書（他税額控除）、（住宅借入金等特別控除額）
                case "KOF020":
                case "KOF010":
                    // KOF010 and KOF020 both depend on the same KOF020 field.
                    return dm_["KOF020_T_4_2_16"].C != 0;

                //配偶者以外の親族の扶養状況
                case "KOF031":
                case "KOF032":
                    // blnKOF stays true only when rows 1..3 hold nothing but blanks or "0" in
                    // columns 9..16 and row 4 is blank there. intRow moves on only while that
                    // holds.
                    bool blnKOF = true;
                    int intRow = 1;

                    // For example, if row 1 holds only "" and "0" in columns 9 to 16 and row 2 has
                    // "5" in column 10, blnKOF becomes false at i = 2. KOF032 is then selected. If
                    // rows 1 to 3 hold only "0", a "0" in row 4 still turns blnKOF false.
                    for (int i = 1; i <= 4; i++)
                    {
                        for (int j = 9; j <= 16; j++)
                        {
                            if (dm_[@"KOF030_T_1_" + intRow.ToString() + "_" + j.ToString()].S != "")
                            {
                                // Rows 1 to 3 accept "0" as empty. In row 4 any non-empty value
                                // counts.
                                if (i != 4)
                                {
                                    if (dm_[@"KOF030_T_1_" + intRow.ToString() + "_" + j.ToString()].S != "0")
                                    {
                                        blnKOF = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    blnKOF = false;
                                    break;
                                }
                            }
                        }
                        if (blnKOF)
                        {
                            intRow = intRow + 1;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // KOF031 and KOF032 are mutually exclusive: exactly one of them is selected
                    // for any data.
                    if (ID_ == "KOF031")
                    {
                        return blnKOF;
                    }
                    else
                    {
                        return !blnKOF;
                    }
                //一時払外貨建等保険金等に係る源泉徴収税額の控除等に関する申告書
                case "HSZ900":
                case "HSZ901":
                    // The sum must be strictly greater than zero, so a negative total leaves both
                    // forms out. Both need the exact text "確定" or "修正".
                    return (dm_["KKIHON_T_1_21_1"].S == "確定" || dm_["KKIHON_T_1_21_1"].S == "修正") && (dm_["HSZ900_T_1_3_11"].C + dm_["HSZ901_T_1_0_1"].C) > 0;

                //変額保険（一時払）に係る一時所得等の総収入金額に算入しない金額の計算明細書
                case "HSZ910":
                case "HSZ911":
                    // As with HSZ900, only a positive amount counts, and the same two declaration
                    // texts are required.
                    return (dm_["KKIHON_T_1_21_1"].S == "確定" || dm_["KKIHON_T_1_21_1"].S == "修正") && dm_["HSZ910_T_1_3_11"].C > 0;

                default:
                    return false;
            }

        }

        // 消費税個別検討用タブ表示関係処理

        /// <summary>
        /// 申告書IDをFormSelectに格納された項目と比較してチェック(消費税)
        /// </summary>
        /// <param name="dm_">データモジュール</param>
        /// <param name="ID_">申告書ID</param>
        /// <returns>Append対象の申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して返す</returns>
        /// <remarks> このメソッドはFormSelect_No 処理用の外だし関数です． 引数のIDがAppend対象になるかどうかを申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して同定する．
        /// 同定した結果をTrue/False で返す．
        /// </remarks>
        public static bool IsSelectShohi(DataManager dm_, string ID_)
        {
            try
            {
                var condHash = new Dictionary<string, string>();
                var fieldList = new List<String>();

                switch (ID_)
                {
                    case "KZKIHO":
                        // The empty condition dictionary is passed, so only the presence of KZKIHO
                        // hash data matters.
                        return dm_.IsExistHashData(ID_, condHash);

                    case "KZDAIN":
                        condHash.Add("KZDAIR_T_5_3_1", "1");
                        // This reads the KZDAIR record's block 5, column 3.
                        return dm_.IsExistHashData("KZDAIR", condHash, fieldList);

                    case "KZTMP1":
                        // The match is on the full-width spaced text exactly as written. A value
                        // without the full-width spaces does not match.
                        condHash.Add("KZTMP1_T_1_1_29", "消　費　税");
                        return dm_.IsExistHashData(ID_, condHash);

                    case "KZTMP2":
                        condHash.Add("KZTMP2_T_1_1_29", "消　費　税");
                        return dm_.IsExistHashData(ID_, condHash);

                    case "S31000":
                        // The four S31000 to S33001 ids cover the four 0/1 combinations of
                        // K01000_T_1_1_26 and _28, so exactly one of them applies while both
                        // fields are 0 or 1. A value such as 2 selects none.
                        return dm_["K01000_T_1_1_26"].C == 0 && dm_["K01000_T_1_1_28"].C == 0;

                    case "S31001":
                        return dm_["K01000_T_1_1_26"].C == 0 && dm_["K01000_T_1_1_28"].C == 1;

                    case "S33000":
                        return dm_["K01000_T_1_1_26"].C == 1 && dm_["K01000_T_1_1_28"].C == 0;

                    case "S33001":
                        return dm_["K01000_T_1_1_26"].C == 1 && dm_["K01000_T_1_1_28"].C == 1;

                    case "S32000":
                        // S32000 and S32001 look only at _28.
                        return dm_["K01000_T_1_1_28"].C == 0;

                    case "S32001":
                        return dm_["K01000_T_1_1_28"].C == 1;

                    case "H01100":
                        // The H cases here split on the 0/1 pairs of K01000_T_1_1_26 and _27. For
                        // example, _26 = 1 and _27 = 0 selects H04100, H04200, H05100 and H05222.
                        return dm_["K01000_T_1_1_26"].I == 0 && dm_["K01000_T_1_1_27"].I == 0;

                    case "H01200":
                        return dm_["K01000_T_1_1_26"].I == 0 && dm_["K01000_T_1_1_27"].I == 0;

                    case "H01300":
                        return dm_["K01000_T_1_1_26"].I == 0 && dm_["K01000_T_1_1_27"].I == 1;

                    case "H02100":
                        return dm_["K01000_T_1_1_26"].I == 0 && dm_["K01000_T_1_1_27"].I == 0;

                    case "H02222":
                        return dm_["K01000_T_1_1_26"].I == 0 && dm_["K01000_T_1_1_27"].I == 0;

                    case "H02300":
                        return dm_["K01000_T_1_1_26"].I == 0 && dm_["K01000_T_1_1_27"].I == 1;

                    case "H04100":
                        return dm_["K01000_T_1_1_26"].I == 1 && dm_["K01000_T_1_1_27"].I == 0;

                    case "H04200":
                        return dm_["K01000_T_1_1_26"].I == 1 && dm_["K01000_T_1_1_27"].I == 0;

                    case "H04300":
                        return dm_["K01000_T_1_1_26"].I == 1 && dm_["K01000_T_1_1_27"].I == 1;

                    case "H05100":
                        return dm_["K01000_T_1_1_26"].I == 1 && dm_["K01000_T_1_1_27"].I == 0;

                    case "H05222":
                        return dm_["K01000_T_1_1_26"].I == 1 && dm_["K01000_T_1_1_27"].I == 0;

                    case "H05300":
                        return dm_["K01000_T_1_1_26"].I == 1 && dm_["K01000_T_1_1_27"].I == 1;

                    case "M00381":
                        // M00381 and M00382 share K01000_T_4_1_1 equal to 1 and split on _T_4_1_2.
                        // M00391 looks at _T_4_1_3 alone.
                        return dm_["K01000_T_4_1_1"].C == 1 && dm_["K01000_T_4_1_2"].C == 0;

                    case "M00382":
                        return dm_["K01000_T_4_1_1"].C == 1 && dm_["K01000_T_4_1_2"].C == 1;

                    case "M00391":
                        return dm_["K01000_T_4_1_3"].C == 1;

                    case "M04001":
                        // M04001 needs _28 at 0 and M05001 needs it at 1, so at most one of them
                        // is selected. Either one needs a 1 in one of its three flags.
                        if (dm_["K01000_T_1_1_28"].I == 0)
                        {
                            if (dm_["M04001_T_1_1_1"].I == 1 || dm_["M04001_T_1_1_2"].I == 1 || dm_["M04001_T_1_1_3"].I == 1)
                            {
                                return true;
                            }
                        }
                        // When the condition fails, break leaves the switch and the method returns
                        // false after it.
                        break;

                    case "M05001":
                        if (dm_["K01000_T_1_1_28"].I == 1)
                        {
                            if (dm_["M05001_T_1_1_1"].I == 1 || dm_["M05001_T_1_1_2"].I == 1 || dm_["M05001_T_1_1_3"].I == 1)
                            {
                                return true;
                            }
                        }
                        break;

                    case "M21000":
                        // M21000 to M23000 each need K01000_T_1_1_29 equal to 1 and one of two
                        // non-zero amounts of their own.
                        if (dm_["K01000_T_1_1_29"].C == 1)
                        {
                            if (dm_["M21000_T_1_1_1"].C != 0 || dm_["M21000_T_1_1_33"].C != 0)
                            {
                                return true;
                            }
                        }
                        break;

                    case "M22000":
                        if (dm_["K01000_T_1_1_29"].C == 1)
                        {
                            if (dm_["M22000_T_1_1_4"].C != 0 || dm_["M22000_T_1_1_15"].C != 0)
                            {
                                return true;
                            }
                        }
                        break;

                    case "M23000":
                        if (dm_["K01000_T_1_1_29"].C == 1)
                        {
                            if (dm_["M23000_T_1_1_7"].C != 0 || dm_["M23000_T_1_1_36"].C != 0)
                            {
                                return true;
                            }
                        }
                        break;

                    case "M24000":
                        // M24000 and M25000 need only the flag. No amount is read.
                        if (dm_["K01000_T_1_1_29"].C == 1)
                        {
                            return true;
                        }
                        break;

                    case "M25000":
                        if (dm_["K01000_T_1_1_29"].C == 1)
                        {
                            return true;
                        }
                        break;

                    // 申告書区分　27 都内分割
                    case "S03001":
                        return dm_["X_SHINKOKUKBNkubunCD"].I == 27;

                    case "NSHOHI":
                        // Any non-zero value, negative included, selects NSHOHI.
                        return dm_["NSHOHI_T_1_1_10"].I != 0;

                    case "SITRAN":
                        // SITRAN is always selected.
                        return true;

                    // DOCフォルダ
                    case "DSOUFU":
                        condHash.Add("DSOUFU_T_1_1_5", "税務署長");
                        condHash.Add("DSOUFU_T_1_1_8", "1");
                        // A non-empty DSOUFU_T_1_1_18 selects the form by itself. Otherwise both
                        // hash conditions must hold.
                        return dm_["DSOUFU_T_1_1_18"].S != "" || dm_.IsExistHashData(ID_, condHash);

                    default:
                        return false;
                }
                // Reached by the M-series cases that break out of the switch instead of returning.
                return false;

            }
            catch
            {
                // This rethrow, like the one in IsSelectHojin, leaves the exception unchanged for
                // the caller.
                throw;
            }

        }

        /// <summary>
        /// 申告書IDをFormSelectに格納された項目と比較してチェック(課税)
        /// </summary>
        /// <param name="dm_">データモジュール</param>
        /// <param name="ID_">申告書ID</param>
        /// <returns>Append対象の申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して返す</returns>
        /// <remarks> このメソッドはFormSelect_No 処理用の外だし関数です． 引数のIDがAppend対象になるかどうかを申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して同定する．
        /// 同定した結果をTrue/False で返す．
        /// </remarks>
        public static bool IsSelectHotei(DataManager dm_, string ID_)
        {

            // These start empty. Only the KZDAIS case fills them.
            var condHash = new Dictionary<string, string>();
            var fieldList = new List<string>();

            switch (ID_)
            {
                case "KZDAIS":
                    // The loops add 9 fields for each of the 3 blocks. With KZDAIR_T_4_1_1 the
                    // list holds 28 fields. For j = 1 they are KZDAIR_T_3_1_1, _3, _5, _6, _7, _9,
                    // _10, _11 and _12.
                    for (int j = 1; j <= 3; j++)
                    {
                        for (int i = 1; i <= 12; i++)
                        {
                            // Columns 2, 4 and 8 of each KZDAIR_T_3 block are left out of the
                            // field list, so values there do not make the form count as present.
                            if (i == 2 || i == 4 || i == 8)
                            {
                                // blank
                            }
                            else
                            {
                                fieldList.Add(string.Format("KZDAIR_T_3_{0}_{1}", j, i));
                            }
                        }
                    }
                    fieldList.Add("KZDAIR_T_4_1_1");
                    // This reads the KZDAIR record's block 5, column 4.
                    condHash.Add("KZDAIR_T_5_4_1", "1");
                    return dm_.IsExistHashData("KZDAIR", condHash, fieldList);

                case "KGENBO_2":
                case "SHUYOU_1":
                case "SHOKEN":
                case "SKISOH":
                    // SHOKEN is excluded when KKIHON_T_1_1_4 is 1, and SKISOH when KKIHON_T_1_1_19
                    // is 1. The other two ids go straight to the KSYAIN1 check.
                    if (ID_ == "SHOKEN" && dm_["KKIHON_T_1_1_4"].I == 1)
                    {
                        return false;
                    }
                    if (ID_ == "SKISOH" && dm_["KKIHON_T_1_1_19"].I == 1)
                    {
                        return false;
                    }
                    // table is declared in this case but lives in the whole switch's scope. The
                    // SOKATU and NHOSYU cases assign it again without declaring it, so moving or
                    // renaming this declaration breaks those cases.
                    DataTable table = dm_.T.Tables[@"KSYAIN1"];
                    // An empty filter with the VIEWIDX sort returns every row, and rows[0] is the
                    // row with the lowest VIEWIDX.
                    DataRow[] rows = table.Select("", "VIEWIDX");
                    // Without any KSYAIN1 row, none of these four forms are selected.
                    if (rows.Length == 0)
                    {
                        return false;
                    }
                    // A fresh NewRow carries only column defaults. Comparing it with the first row
                    // in VIEWIDX order shows whether that row was edited. Column C1 is ignored,
                    // and so is every column whose name does not start with 'C'.
                    DataRow dr = table.NewRow();
                    for (int i = 0; i != table.Columns.Count; ++i)
                    {
                        if (table.Columns[i].ColumnName[0] == 'C' && table.Columns[i].ColumnName != "C1")
                        {
                            // The values are compared as text. For example, a default of 0 against
                            // a stored 0 gives "0" on both sides and counts as unchanged, while a
                            // stored 5 returns true at once.
                            if (!dr[table.Columns[i].ColumnName].ToString().Equals(rows[0][table.Columns[i].ColumnName].ToString()))
                            {
                                return true;
                            }
                        }
                    }
                    return false;

                case "GENHYO_5_C":
                case "GENHYO_5":
                    // Any KOBETU6 row with a non-zero C1066 or C1088 selects both GENHYO ids.
                    foreach (DataRow drow in dm_.T.Tables["KOBETU6"].Rows)
                    {
                        // Direct (decimal) casts throw on DBNull or on a column of another type.
                        // These checks rely on the columns being non-null decimals.
                        if ((decimal)drow["C1066"] != 0 || (decimal)drow["C1088"] != 0)
                        {
                            return true;
                        }
                    }
                    return false;

                case "SOKATU_0":
                case "SOKATU_1":
                case "SOKATU_C":
                case "SOKATU_1_C":
                case "SOKATU_1_M":
                case "SOKATU_2":
                case "SOKATU_3":
                    // SOKATU_C is dropped when the summary print style setting is 1. The other
                    // SOKATU ids take the same KSITYO1 check.
                    if (ID_ == "SOKATU_C" && ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.SokatuPrintStyle == 1)    // [ID_]SOKATU_Cが処理対象となっている状態で、総括審査表の印刷状態状態が一行印刷君切りの場合
                    {
                        return false;
                    }
                    // Every SOKATU id that reaches this point applies the same KSITYO1 row rule.
                    table = dm_.T.Tables[@"KSITYO1"];
                    for (int i = 0; i < table.Rows.Count; ++i)
                    {
                        // C47 is unboxed as Int32 and must be a non-null int column. A row
                        // qualifies when C47 is non-zero and C18 is blank.
                        if ((int)table.Rows[i]["C47"] != 0 && table.Rows[i]["C18"].ToString() == "")
                        {
                            return true;
                        }
                    }
                    return false;
                case "HOUSYU":
                    foreach (DataRow drow in dm_.T.Tables["HOUSYU1"].Rows)
                    {
                        for (int j = 0; j <= 5; j++)
                        {
                            // Repeated groups in HOUSYU1 sit IKKATSU columns apart: with IKKATSU =
                            // 10, j = 0..5 checks C115, C125 ... C165. Changing IKKATSU moves
                            // every column read here.
                            if ((decimal)drow["C" + (115 + (IKKATSU * j))] != 0)
                            {
                                return true;
                            }
                        }
                    }
                    return false;

                case "TAISYK_2":
                    // The columns C31, C41 and C51 sit 10 apart but are written as literals, so
                    // unlike the IKKATSU-based loops, they do not move if IKKATSU changes.
                    foreach (DataRow drow in dm_.T.Tables["TAISYK1"].Rows)
                    {
                        if ((decimal)drow["C31"] != 0 || (decimal)drow["C41"] != 0 || (decimal)drow["C51"] != 0)
                        {
                            return true;
                        }
                    }
                    return false;
                case "SIYORY":
                    // The check stops at the first row and group that hold a non-zero amount.
                    foreach (DataRow drow in dm_.T.Tables["SIYORY1"].Rows)
                    {
                        for (int i = 0; i <= 4; i++)
                        {
                            // With IKKATSU = 10, i = 0..4 checks C25, C35, C45, C55, C65 of
                            // SIYORY1.
                            if ((decimal)drow["C" + (25 + (IKKATSU * i))] != 0)
                            {
                                return true;
                            }
                        }
                    }
                    return false;

                case "YZRIUK":
                    foreach (DataRow drow in dm_.T.Tables["YZRIUK1"].Rows)
                    {
                        // These literal columns, C30, C50 and C70, are 20 apart and do not depend
                        // on IKKATSU.
                        if ((decimal)drow["C30"] != 0 || (decimal)drow["C50"] != 0 || (decimal)drow["C70"] != 0)
                        {
                            return true;
                        }
                    }
                    return false;

                case "ASSENN":
                    foreach (DataRow drow in dm_.T.Tables["ASSENN1"].Rows)
                    {
                        // Any ASSENN1 row with a non-zero C26 or C36 selects the form.
                        if ((decimal)drow["C26"] != 0 || (decimal)drow["C36"] != 0)
                        {
                            return true;
                        }
                    }
                    return false;

                case "HIKYJU":
                case "GHKYJU":
                    foreach (DataRow drow in dm_.T.Tables["HIKYJU1"].Rows)
                    {
                        for (int j = 0; j <= 3; j++)
                        {
                            // With IKKATSU = 10, j = 0..3 checks C25, C35, C45, C55 of HIKYJU1.
                            // GHKYJU reads the same table.
                            if ((decimal)drow["C" + (25 + (IKKATSU * j))] != 0)
                            {
                                return true;
                            }
                        }
                    }
                    return false;

                case "GHOTEI":
                case "GHOTEI_C":
                    // GHOTEI and GHOTEI_C are always selected.
                    return true;


                case "DGHOTEI_TU":
                    // The string argument "1", "2" or "3" follows the _TU, _TE and _MU suffix of
                    // the id.
                    return HoteiTempData.Gokei_Check("1", dm_);

                case "DGHOTEI_TE":
                    return HoteiTempData.Gokei_Check("2", dm_);

                case "DGHOTEI_MU":
                    return HoteiTempData.Gokei_Check("3", dm_);

                case "DGHKYJU_TU":
                    // Each DGHKYJU suffix passes the matching "1", "2" or "3" to Hikju_Check, and
                    // the DGHAITO ids do the same with Haito_Check.
                    return HoteiTempData.Hikju_Check("1", dm_);

                case "DGHKYJU_TE":
                    return HoteiTempData.Hikju_Check("2", dm_);

                case "DGHKYJU_MU":
                    return HoteiTempData.Hikju_Check("3", dm_);

                case "DGHAITO_TU":
                    return HoteiTempData.Haito_Check("1", dm_);

                case "DGHAITO_TE":
                    return HoteiTempData.Haito_Check("2", dm_);

                case "DGHAITO_MU":
                    return HoteiTempData.Haito_Check("3", dm_);

                case "NIPPAN":
                case "NIPPAN_1":
                case "NIPPAN_2":
                case "NNOTOK":
                case "NNOTOK_1":
                case "NNOTOK_2":
                    // These six ids are always selected.
                    return true;

                case "NHOSYU":
                case "NHOSYU_1":
                case "NHOSYU_2":

                    // The table variable declared in the KGENBO_2 case is reused here.
                    table = dm_.T.Tables[@"NHOSYU1"];
                    for (int i = 0; i < table.Rows.Count; ++i)
                    {
                        for (int j = 0; j < 12; j++)
                        {
                            // There are twelve groups spaced IKKATSU apart. The amount at 13 +
                            // j*10 counts only when the text column at 11 + j*10 is non-empty. For
                            // j = 11 the columns are C121 and C123.
                            if (table.Rows[i]["C" + (11 + (j * IKKATSU))].ToString() != "")
                            {
                                if ((decimal)table.Rows[i]["C" + (13 + (j * IKKATSU))] != 0)
                                {
                                    return true;
                                }
                            }
                        }
                        // C153 is tested for every row whether or not any group column was filled.
                        if ((decimal)table.Rows[i]["C153"] != 0)
                        {
                            return true;
                        }
                    }
                    return false;

                default:
                    // Ids without a case are not selected for this product.
                    return false;

            }

        }


        /// <summary>
        /// 申告書IDをFormSelectに格納された項目と比較してチェック(減価償却)
        /// </summary>
        /// <param name="dm_">データモジュール</param>
        /// <param name="ID_">申告書ID</param>
        /// <returns>Append対象の申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して返す</returns>
        /// <remarks> このメソッドはFormSelect_No 処理用の外だし関数です． 引数のIDがAppend対象になるかどうかを申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して同定する．
        /// 同定した結果をTrue/False で返す．
        /// </remarks>
        public static bool IsSelectGenka(DataManager dm_, string ID_)
        {
            // Every id is reported as not selected for this product.
            return false;
        }

        /// <summary>
        /// 申告書IDをFormSelectに格納された項目と比較してチェック(相続税)
        /// </summary>
        /// <param name="dm_">データモジュール</param>
        /// <param name="ID_">申告書ID</param>
        /// <returns>Append対象の申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して返す</returns>
        /// <remarks> このメソッドはFormSelect_No 処理用の外だし関数です． 引数のIDがAppend対象になるかどうかを申告書ID(全角⇔半角変換後)を対応するFormSelect項目と比較して同定する．
        /// 同定した結果をTrue/False で返す．
        /// </remarks>
        public static bool IsSelectSozoku(DataManager dm_, string ID_)
        {
            // As with IsSelectGenka, both arguments are ignored and the answer is always false.
            return false;
        }
        #endregion

        /// <summary>
        /// 申告書ID(全角⇔半角)変換後をFormSelect対象に格納する.
        /// </summary>
        /// <param name="query_">検索文字列</param>
        /// <param name="D_">DataManager</param>
        /// <returns></returns>
        public static bool IsSelectMenu(string query_, DataManager D_)
        {

            // res stays false unless the Select succeeds, so a failed query and an empty match
            // give the same answer.
            bool res = false;
            try
            {
                // Select parses query_ as a DataTable filter expression. A bad expression or a
                // missing MainMenu table is swallowed and reported as false, the same result as no
                // match.
                res = D_.T.Tables["MainMenu"].Select(query_).Length > 0;
            }
            catch { }

            return res;
        }

        /// <summary>
        /// データーテーブルの明細行数を取得します
        /// </summary>
        /// <param name="dataTable_">データテーブル</param>
        /// <param name="filter_">検索条件</param>
        /// <returns>明細行数</returns>
        /// <remarks> データテーブルの明細行数を取得する外だし関数です。 
        /// 引数のデーターテーブルを対象に明細行を求める。
        /// 戻り値は対象のテーブルの明細行数になる。
        /// </remarks>
        public static int RecordCount(DataTable dataTable_, String filter_)
        {
            // Rows are taken in VIEWIDX order and scanned from the last one back, so the result is
            // the 1-based position of the last row that holds any non-zero or non-empty 'C'
            // column, not the number of filled rows. Blank rows between filled ones still count.
            // For rows 1..5 with only row 3 filled, the result is 3.
            DataRow[] drs = dataTable_.Select(filter_, "VIEWIDX");
            // i runs from the row count down to 1, and drs[i - 1] is the current row. The first
            // row found holding data ends the method with its 1-based position.
            for (int i = drs.Length; i > 0; i--)
            {
                bool bln = false;
                foreach (DataColumn dc in dataTable_.Columns)
                {
                    // Columns whose names do not start with 'C', such as VIEWIDX, are never
                    // examined.
                    if (dc.ColumnName[0] == 'C')
                    {
                        if (dc.DataType.Equals(typeof(System.Int16))
                            || dc.DataType.Equals(typeof(System.Int32))
                            || dc.DataType.Equals(typeof(System.Int64)))
                        {

                            // Each column overwrites bln, so only the column just tested decides
                            // the early return. A column of any type not listed leaves the
                            // previous column's value in bln and can repeat its verdict.
                            bln = !drs[i - 1][dc.ColumnName].Equals(0);

                        }
                        else if (dc.DataType.Equals(typeof(System.Decimal)))
                        {
                            // Decimal equality compares values, so a stored 0.00 counts as zero,
                            // the same as 0.
                            bln = !drs[i - 1][dc.ColumnName].Equals(decimal.Zero);

                        }
                        else if (dc.DataType.Equals(typeof(System.String)))
                        {
                            // DBNull and null-free empty cells both turn into empty text here, so
                            // they count as blank.
                            bln = !string.IsNullOrEmpty(drs[i - 1][dc.ColumnName].ToString());

                        }
                        else if (dc.DataType.Equals(typeof(System.Byte)))
                        {
                            // A Byte column counts only when its value differs from 0.
                            bln = !drs[i - 1][dc.ColumnName].Equals((byte)0);
                        }

                        if (bln) return i;

                    }

                }
            }

            // Returned when the filter matches no rows or every matched row is blank in all
            // checked columns.
            return 0;
        }

        /// <summary>
        /// 項目ごとに集計
        /// </summary>
        /// <param name="Table_">データテーブル</param>
        /// <param name="Filter_">検索条件</param>
        /// <param name="ViewIdx_">表示順</param>
        /// <returns>DataRow(項目ごとの合計データ)</returns>
        /// <remarks> データテーブルの項目ごとに集計する外だし関数です。検索条件にマッチしたデータを集計するテーブルを作成し行を返します。</remarks>
        public static DataRow GetKei(DataTable Table_, String Filter_, int ViewIdx_)
        {
            // The new row is built from the table's schema but is not added to it. The caller
            // decides whether to add it, and where.
            DataRow dr = Table_.NewRow();
            // VIEWIDX is set before the loop, so the total row sorts at the caller's chosen
            // position.
            dr["VIEWIDX"] = ViewIdx_;

            // Only 'C' columns are totalled. VIEWIDX and any other column keep what NewRow and the
            // assignment above gave them.
            foreach (DataColumn col in Table_.Columns)
            {
                if (col.ColumnName[0] == 'C')
                {

                    if (col.DataType.Equals(typeof(System.Int16)))
                    {
                        // Compute returns DBNull when no row matches Filter_, so every numeric
                        // total falls back to zero in that case.
                        object obj = Table_.Compute(string.Format("Sum({0})", col.ColumnName), Filter_);
                        // Convert.ToInt16 throws OverflowException when the total does not fit.
                        // For example, two rows of 20000 sum to 40000, which is out of range.
                        dr[col.ColumnName] = (obj != DBNull.Value) ? Convert.ToInt16(obj) : Convert.ToInt16(0);

                    }
                    else if (col.DataType.Equals(typeof(System.Int32)))
                    {
                        object obj = Table_.Compute(string.Format("Sum({0})", col.ColumnName), Filter_);
                        // For example, with Filter_ "VIEWIDX <= 3" and values 1, 2 and 4 in rows 1
                        // to 3, this column's total is 7.
                        dr[col.ColumnName] = (obj != DBNull.Value) ? Convert.ToInt32(obj) : 0;

                    }
                    else if (col.DataType.Equals(typeof(System.Int64)))
                    {
                        object obj = Table_.Compute(string.Format("Sum({0})", col.ColumnName), Filter_);
                        dr[col.ColumnName] = (obj != DBNull.Value) ? Convert.ToInt64(obj) : 0;

                    }
                    else if (col.DataType.Equals(typeof(System.Decimal)))
                    {
                        object obj = Table_.Compute(string.Format("Sum({0})", col.ColumnName), Filter_);
                        // Decimal totals keep the scale of the summed values. An empty match gives
                        // decimal.Zero.
                        dr[col.ColumnName] = (obj != DBNull.Value) ? Convert.ToDecimal(obj) : decimal.Zero;

                    }
                    else if (col.DataType.Equals(typeof(System.String)))
                    {
                        // String columns cannot be summed, so they are blanked on the total row.
                        // Columns of any other type keep the schema default of NewRow.
                        dr[col.ColumnName] = string.Empty;

                    }
                }
            }
            return dr;

        }

        /// <summary>
        /// AddRowの直前用の行データ取得
        /// </summary>
        /// <param name="Table_">データテーブル</param>
        /// <returns>データテーブルの最終行+1行目の行データ</returns>
        /// <remarks> データテーブルの行データを改行するとき、ダミーを作るための下準備データを作る外だし関数です。 </remarks>
        public static DataRow GetRowEmpty(DataTable Table_)
        {

            // As with GetKei, the row is created but not added. Numeric 'C' columns get zero and
            // string ones get empty text, so IsEmptyRow treats the row as empty.
            DataRow dr = Table_.NewRow();

            // Columns of types other than the integer, decimal and string ones keep the schema
            // default from NewRow.
            foreach (DataColumn dc in Table_.Columns)
            {
                if (dc.ColumnName[0] == 'C')
                {

                    if (dc.DataType.Equals(typeof(System.Int16))
                        || dc.DataType.Equals(typeof(System.Int32))
                        || dc.DataType.Equals(typeof(System.Int64)))
                    {

                        // Int16, Int32 and Int64 columns all receive the same boxed int 0.
                        dr[dc.ColumnName] = 0;

                    }
                    else if (dc.DataType.Equals(typeof(System.Decimal)))
                    {
                        // Decimal columns get decimal.Zero, which IsEmptyRow's decimal comparison
                        // treats as empty.
                        dr[dc.ColumnName] = decimal.Zero;

                    }
                    else if (dc.DataType.Equals(typeof(System.String)))
                    {
                        // Empty text, not DBNull, is stored, so IsEmptyRow's string comparison
                        // sees the column as blank.
                        dr[dc.ColumnName] = string.Empty;

                    }
                }
            }
            // VIEWIDX is one past the current row count, so the row sorts after the existing ones
            // only while VIEWIDX values run 1..Count without gaps.
            dr["VIEWIDX"] = Table_.Rows.Count + 1;

            // The caller receives a detached row that already carries its ordering position.
            // Adding it to the table remains the caller's job.
            return dr;

        }



        /// <summary>
        /// データーが空白かをチェックします
        /// </summary>
        /// <param name="Data_">空白データ</param>
        /// <param name="Table_">判断基準データテーブル</param>
        /// <returns>Boolean値</returns>
        /// <remarks> 行のデータが空白かどうかを返す外だし関数です。</remarks>
        public static bool IsEmptyRow(DataRow Data_, DataTable Table_)
        {

            // The check runs over the columns of Table_, not of Data_. A column name that Data_
            // lacks makes the indexer throw.
            foreach (DataColumn dc in Table_.Columns)
            {
                // Only 'C' columns are inspected. The first one holding a value ends the check
                // with false.
                if (dc.ColumnName[0] == 'C')
                {

                    if (dc.DataType.Equals(typeof(System.Int16))
                        || dc.DataType.Equals(typeof(System.Int32))
                        || dc.DataType.Equals(typeof(System.Int64)))
                    {
                        // The numeric casts assume non-null cells. A DBNull cell throws here,
                        // while a null string cell compares unequal to empty and makes the row
                        // count as not empty.
                        if (Convert.ToInt64(Data_[dc.ColumnName]) != 0) return false;

                    }
                    else if (dc.DataType.Equals(typeof(System.Decimal)))
                    {
                        // The direct decimal cast needs a decimal cell. Any non-zero value,
                        // negative included, makes the row count as not empty.
                        if ((decimal)Data_[dc.ColumnName] != decimal.Zero) return false;

                    }
                    else if (dc.DataType.Equals(typeof(System.String)))
                    {
                        // A string column holding only spaces is not equal to empty, so such a row
                        // counts as not empty.
                        if ((string)Data_[dc.ColumnName] != string.Empty) return false;

                    }
                }
            }
            // Columns of other types, such as Byte, are not checked, so a row whose only value
            // sits in such a column is reported as empty.
            return true;

        }
    }
}
