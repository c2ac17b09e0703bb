/*
 * Builds the SQL text that finds KMF codes with no matching URTZM sales group, and handles the
 * class and maker inputs that feed it. Fnc売上_MakeSQL_Not wraps a grouped query over URTZM, takes
 * its filter text from Fnc売上_Where and its HAVING text from Fnc売上_Having, and outer-joins the
 * result to KMF so only unmatched codes remain. Each filter is switched by a slot of
 * ModH1003MT_Main.gudt項目Data: mintFlag picks a typed range, a list selection or nothing, and
 * mintToTxtFlag picks BETWEEN or equality. The input handlers share module-wide flags: KeyDown
 * sets gblnFromTo so the next LostFocus copies From into To, and gblnChk_Cancel and gblnERR_On
 * carry error state between focus events.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace H1003MT
{
    public partial class mFrmH1003MT : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns a run of clauses, each starting with "AND " and using alias Y, so the caller can
        /// append it directly after an existing WHERE condition. It returns an empty string when no
        /// filter applies. All numeric text boxes are read up front, whether or not their filter is
        /// active, so each must hold text that Conversions.ToInteger or ToLong accepts or the call
        /// throws.
        /// </summary>
        private string Fnc売上_Where()
        {
            int intCdFrom;
            int intCdTo;

            int intBumonFrom = 0;
            int intBumonTo = 0;

            int intMakerFrom = 0;
            int intMakerTo = 0;

            int intTenpoFrom;
            int intTenpoTo;

            int intTankaFrom;
            int intTankaTo;

            long lngJAN;

            int intClassFrom = 0;
            int intClassTo = 0;
            string strFncReturn = "";
            string strFncReturn_Maker = "";
            string strFncReturn_Bumon = "";

            // Slashes are stripped so the date text becomes a plain integer that can be compared
            // with Y.S_DATE.
            intCdFrom = Conversions.ToInteger(Strings.Replace(txt売上日付F.Text, "/", "", 1, -1, CompareMethod.Binary));
            intCdTo = Conversions.ToInteger(Strings.Replace(txt売上日付T.Text, "/", "", 1, -1, CompareMethod.Binary));

            intTenpoFrom = Conversions.ToInteger(txt売上店舗F.Text);
            intTenpoTo = Conversions.ToInteger(txt売上店舗T.Text);

            lngJAN = Conversions.ToLong(txt売上商品F.Text);

            string strHinban_S = Strings.Trim(txt売上品番F.Text);
            string strHinban_E = Strings.Trim(txt売上品番T.Text);

            // Thousands separators are removed before conversion, so "1,200" becomes 1200.
            intTankaFrom = Conversions.ToInteger(Strings.Replace(txt売上単価F.Text, ",", "", 1, -1, CompareMethod.Binary));
            intTankaTo = Conversions.ToInteger(Strings.Replace(txt売上単価T.Text, ",", "", 1, -1, CompareMethod.Binary));

            // The maker and department values stay 0 and their selection strings stay empty unless
            // the matching slot is active. The IN lists are built here, before the JAN check, but
            // they are appended only in the branches further down.
            strFncReturn_Maker = "";
            if (ModH1003MT_Main.gudt項目Data[34].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                intMakerFrom = Conversions.ToInteger(txt売上メーカーF.Text);
                intMakerTo = Conversions.ToInteger(txt売上メーカーT.Text);
            }
            // The non-short-circuit "|" evaluates both comparisons. Either selection mode means
            // the codes come from the selection form rather than from the text boxes.
            if (ModH1003MT_Main.gudt項目Data[34].mintFlag == ModH1003MT_Main.const_Kbn.mint個別選択 | ModH1003MT_Main.gudt項目Data[34].mintFlag == ModH1003MT_Main.const_Kbn.mint一覧選択)
            {
                strFncReturn_Maker = Fncメーカー選択_Set();
            }
            if (ModH1003MT_Main.gudt項目Data[37].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                intClassFrom = Conversions.ToInteger(txt売上クラスF.Text);
                intClassTo = Conversions.ToInteger(txt売上クラスT.Text);
            }
            strFncReturn_Bumon = "";
            if (ModH1003MT_Main.gudt項目Data[25].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                intBumonFrom = Conversions.ToInteger(txt売上部門F.Text);
                intBumonTo = Conversions.ToInteger(txt売上部門T.Text);
            }
            if (ModH1003MT_Main.gudt項目Data[25].mintFlag == ModH1003MT_Main.const_Kbn.mint個別選択 | ModH1003MT_Main.gudt項目Data[25].mintFlag == ModH1003MT_Main.const_Kbn.mint一覧選択)
            {
                strFncReturn_Bumon = Fnc部門選択_Set();
            }

            if (ModH1003MT_Main.gudt項目Data[23].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                // The pair 0 and 99999999 is treated as "no restriction", so no date clause is
                // added. Any other pair adds a BETWEEN clause, or an equality on the From value
                // when the To box is not in use.
                if (!(intCdFrom == 0 & intCdTo == 99999999))
                {
                    if (ModH1003MT_Main.gudt項目Data[23].mintToTxtFlag == ModH1003MT_Main.const_Kbn.mintON)
                    {
                        strFncReturn = strFncReturn + "AND Y.S_DATE  BETWEEN " + Conversions.ToString(intCdFrom) + " AND " + Conversions.ToString(intCdTo) + " ";
                    }
                    else
                    {
                        strFncReturn = strFncReturn + "AND Y.S_DATE  = " + Conversions.ToString(intCdFrom) + " ";
                    }
                }
            }
            if (ModH1003MT_Main.gudt項目Data[24].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                // Same rule as the date filter, with 0 and 99999 as the unrestricted pair.
                if (!(intTenpoFrom == 0 & intTenpoTo == 99999))
                {
                    if (ModH1003MT_Main.gudt項目Data[24].mintToTxtFlag == ModH1003MT_Main.const_Kbn.mintON)
                    {
                        strFncReturn = strFncReturn + "AND Y.TENPO  BETWEEN " + Conversions.ToString(intTenpoFrom) + " AND " + Conversions.ToString(intTenpoTo) + " ";
                    }
                    else
                    {
                        strFncReturn = strFncReturn + "AND Y.TENPO  = " + Conversions.ToString(intTenpoFrom) + " ";
                    }
                }
            }
            // A JAN above zero takes the place of the maker filter. With a JAN of 0, or with the
            // JAN slot inactive, the maker range or selection list applies instead.
            if (ModH1003MT_Main.gudt項目Data[26].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku & lngJAN > 0)
            {
                strFncReturn = strFncReturn + "AND Y.JAN  =  " + Conversions.ToString(lngJAN) + " ";
            }
            else
            {
                if (ModH1003MT_Main.gudt項目Data[34].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
                {
                    if (!(intMakerFrom == 0 & intMakerTo == 999999999))
                    {
                        if (ModH1003MT_Main.gudt項目Data[34].mintToTxtFlag == ModH1003MT_Main.const_Kbn.mintON)
                        {
                            strFncReturn = strFncReturn + "AND Y.MAKER  BETWEEN " + Conversions.ToString(intMakerFrom) + " AND " + Conversions.ToString(intMakerTo) + " ";
                        }
                        else
                        {
                            strFncReturn = strFncReturn + "AND Y.MAKER  = " + Conversions.ToString(intMakerFrom) + " ";
                        }
                    }
                }
                if (ModH1003MT_Main.gudt項目Data[34].mintFlag == ModH1003MT_Main.const_Kbn.mint個別選択 | ModH1003MT_Main.gudt項目Data[34].mintFlag == ModH1003MT_Main.const_Kbn.mint一覧選択)
                {
                    strFncReturn = strFncReturn + strFncReturn_Maker;
                }
            }
            // The same JAN test also takes the place of the department range or selection list.
            if (ModH1003MT_Main.gudt項目Data[26].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku & lngJAN > 0)
            {
                strFncReturn = strFncReturn + "AND Y.JAN  =  " + Conversions.ToString(lngJAN) + " ";
            }
            else
            {
                if (ModH1003MT_Main.gudt項目Data[25].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
                {
                    if (!(intBumonFrom == 0 & intBumonTo == 9999))
                    {
                        if (ModH1003MT_Main.gudt項目Data[25].mintToTxtFlag == ModH1003MT_Main.const_Kbn.mintON)
                        {
                            strFncReturn = strFncReturn + "AND Y.BUMON  BETWEEN " + Conversions.ToString(intBumonFrom) + " AND " + Conversions.ToString(intBumonTo) + " ";
                        }
                        else
                        {
                            strFncReturn = strFncReturn + "AND Y.BUMON  = " + Conversions.ToString(intBumonFrom) + " ";
                        }
                    }
                }
                if (ModH1003MT_Main.gudt項目Data[25].mintFlag == ModH1003MT_Main.const_Kbn.mint個別選択 | ModH1003MT_Main.gudt項目Data[25].mintFlag == ModH1003MT_Main.const_Kbn.mint一覧選択)
                {
                    strFncReturn = strFncReturn + strFncReturn_Bumon;
                }
            }
            if (ModH1003MT_Main.gudt項目Data[32].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                // The 品番 filter is skipped when the start is empty and the end is either empty or
                // the fifteen-'z' value. With the To box in use, equal start and end give an
                // equality and different values give a string BETWEEN. Single quotes are doubled
                // so the text stays inside its SQL literal, so "AB'C" becomes 'AB''C'.
                if (!(Operators.CompareString(strHinban_S, "", false) == 0 & Operators.CompareString(strHinban_E, "zzzzzzzzzzzzzzz", false) == 0 | Operators.CompareString(strHinban_S, "", false) == 0 & Operators.CompareString(strHinban_E, "", false) == 0))
                {
                    if (ModH1003MT_Main.gudt項目Data[32].mintToTxtFlag == ModH1003MT_Main.const_Kbn.mintON)
                    {
                        if (Operators.CompareString(strHinban_S, strHinban_E, false) == 0)
                        {
                            strFncReturn = strFncReturn + "AND Y.HINBAN  = '" + Strings.Replace(strHinban_S, "'", "''") + "' ";
                        }
                        else
                        {
                            strFncReturn = strFncReturn + "AND Y.HINBAN  BETWEEN '" + Strings.Replace(strHinban_S, "'", "''") + "' AND '" + Strings.Replace(strHinban_E, "'", "''") + "' ";
                        }
                    }
                    else
                    {
                        strFncReturn = strFncReturn + "AND Y.HINBAN  = '" + Strings.Replace(strHinban_S, "'", "''") + "' ";
                    }
                }
            }
            if (ModH1003MT_Main.gudt項目Data[35].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                // Unit-price clauses are added only when the range is not 0 to 9999999. Which
                // column is compared depends on gintTax_Type: mint税抜 uses Y.UKIN and mint税込 uses
                // Y.UKINS. Any other value adds nothing.
                if (!(intTankaFrom == 0 & intTankaTo == 9999999))
                {
                    switch (ModH1003MT_Main.gintTax_Type)
                    {
                        case ModH1003MT_Main.const_Tax.mint税抜:
                            {
                                if (ModH1003MT_Main.gudt項目Data[35].mintToTxtFlag == ModH1003MT_Main.const_Kbn.mintON)
                                {
                                    strFncReturn = strFncReturn + "AND Y.UKIN  BETWEEN " + Conversions.ToString(intTankaFrom) + " AND " + Conversions.ToString(intTankaTo) + " ";
                                }
                                else
                                {
                                    strFncReturn = strFncReturn + "AND Y.UKIN  = " + Conversions.ToString(intTankaFrom) + " ";
                                }

                                break;
                            }

                        case ModH1003MT_Main.const_Tax.mint税込:
                            {
                                if (ModH1003MT_Main.gudt項目Data[35].mintToTxtFlag == ModH1003MT_Main.const_Kbn.mintON)
                                {
                                    strFncReturn = strFncReturn + "AND Y.UKINS  BETWEEN " + Conversions.ToString(intTankaFrom) + " AND " + Conversions.ToString(intTankaTo) + " ";
                                }
                                else
                                {
                                    strFncReturn = strFncReturn + "AND Y.UKINS  = " + Conversions.ToString(intTankaFrom) + " ";
                                }

                                break;
                            }
                    }
                }
            }
            // The JAN test is made a third time; when it holds, the class range is skipped.
            if (ModH1003MT_Main.gudt項目Data[26].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku & lngJAN > 0)
            {
                strFncReturn = strFncReturn + "AND Y.JAN  =  " + Conversions.ToString(lngJAN) + " ";
            }
            else if (ModH1003MT_Main.gudt項目Data[37].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                if (!(intClassFrom == 0 & intClassTo == 9999))
                {
                    if (ModH1003MT_Main.gudt項目Data[37].mintToTxtFlag == ModH1003MT_Main.const_Kbn.mintON)
                    {
                        strFncReturn = strFncReturn + "AND Y.CLASS  BETWEEN " + Conversions.ToString(intClassFrom) + " AND " + Conversions.ToString(intClassTo) + " ";
                    }
                    else
                    {
                        strFncReturn = strFncReturn + "AND Y.CLASS  = " + Conversions.ToString(intClassFrom) + " ";
                    }
                }
            }
            return strFncReturn;
        }

        /// <summary>
        /// Builds the HAVING part that tests the grouped totals per customer. The text starts with
        /// " HAVING " only if at least one condition is active, and blnHaving makes the second
        /// condition join with " AND " instead of repeating the keyword. It returns an empty string
        /// when neither the amount nor the count filter applies.
        /// </summary>
        private string Fnc売上_Having()
        {
            bool blnHaving = false;
            int intKingakuFrom;
            int intKingakuTo;
            int intCntFrom;
            int intCntTo;
            string strFncReturn = "";

            intKingakuFrom = Conversions.ToInteger(Strings.Replace(txt売上金額F.Text, ",", "", 1, -1, CompareMethod.Binary));
            intKingakuTo = Conversions.ToInteger(Strings.Replace(txt売上金額T.Text, ",", "", 1, -1, CompareMethod.Binary));
            intCntFrom = Conversions.ToInteger(Strings.Replace(txt売上回数F.Text, ",", "", 1, -1, CompareMethod.Binary));
            intCntTo = Conversions.ToInteger(Strings.Replace(txt売上回数T.Text, ",", "", 1, -1, CompareMethod.Binary));
            blnHaving = false;
            if (ModH1003MT_Main.gudt項目Data[27].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                // The amount filter is skipped for the pair 0 and 99999999.
                if (!(intKingakuFrom == 0 & intKingakuTo == 99999999))
                {
                    strFncReturn = strFncReturn + " HAVING ";
                    blnHaving = true;
                    switch (ModH1003MT_Main.gintListType)
                    {
                        // For mint粗利 the total is taken from URKEI through a CASE over KUBN 1, 11,
                        // 2 and 12. Rows with other KUBN values yield NULL, and SUM ignores them.
                        // Every other list type sums URKEIS instead.
                        case ModH1003MT_Main.const_List.mint粗利:
                            {
                                if (ModH1003MT_Main.gudt項目Data[27].mintToTxtFlag == ModH1003MT_Main.const_Kbn.mintON)
                                {
                                    strFncReturn = strFncReturn + " SUM( CASE WHEN Y.KUBN =  1 THEN NVL(Y.URKEI , 0) ";
                                    strFncReturn = strFncReturn + "           WHEN Y.KUBN = 11 THEN NVL(Y.URKEI , 0) ";
                                    strFncReturn = strFncReturn + "           WHEN Y.KUBN =  2 THEN NVL(Y.URKEI , 0) ";
                                    strFncReturn = strFncReturn + "           WHEN Y.KUBN = 12 THEN NVL(Y.URKEI , 0) ";
                                    strFncReturn = strFncReturn + "       END ) BETWEEN " + Conversions.ToString(intKingakuFrom) + " AND " + Conversions.ToString(intKingakuTo) + " ";
                                }
                                else
                                {
                                    strFncReturn = strFncReturn + " SUM( CASE WHEN Y.KUBN =  1 THEN NVL(Y.URKEI , 0) ";
                                    strFncReturn = strFncReturn + "           WHEN Y.KUBN = 11 THEN NVL(Y.URKEI , 0) ";
                                    strFncReturn = strFncReturn + "           WHEN Y.KUBN =  2 THEN NVL(Y.URKEI , 0) ";
                                    strFncReturn = strFncReturn + "           WHEN Y.KUBN = 12 THEN NVL(Y.URKEI , 0) ";
                                    strFncReturn = strFncReturn + "      END ) = " + Conversions.ToString(intKingakuFrom) + " ";
                                }

                                break;
                            }

                        default:
                            {
                                if (ModH1003MT_Main.gudt項目Data[27].mintToTxtFlag == ModH1003MT_Main.const_Kbn.mintON)
                                {
                                    strFncReturn = strFncReturn + " SUM(NVL(Y.URKEIS , 0)) BETWEEN " + Conversions.ToString(intKingakuFrom) + " AND " + Conversions.ToString(intKingakuTo) + " ";
                                }
                                else
                                {
                                    strFncReturn = strFncReturn + " SUM(NVL(Y.URKEIS , 0)) = " + Conversions.ToString(intKingakuFrom) + " ";
                                }

                                break;
                            }
                    }
                }
            }
            if (ModH1003MT_Main.gudt項目Data[30].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                if (!(intCntFrom == 0 & intCntTo == 99999999))
                {
                    if (blnHaving)
                    {
                        strFncReturn = strFncReturn + " AND ";
                    }
                    else
                    {
                        strFncReturn = strFncReturn + " HAVING ";
                        blnHaving = true;
                    }
                    // DECODE yields the packed key only for rows whose KUBN is 1 and NULL
                    // otherwise, so COUNT(DISTINCT) counts distinct keys among those rows. The
                    // multipliers place TENPO, S_DATE, REGNO and DENP in separate digit bands. For
                    // example, DENP must stay below 10^8 and REGNO below 10^4 for different
                    // combinations to give different numbers.
                    strFncReturn = strFncReturn + " NVL(COUNT(DISTINCT (DECODE(Y.KUBN,1, (Y.TENPO * 100000000000000000000 +   Y.S_DATE * 1000000000000 +    Y.REGNO * 100000000 + Y.DENP)))),0)  ";
                    // For mint粗利 the count becomes distinct KUBN 1 keys minus distinct KUBN 2
                    // keys, minus twice the KUBN 93 keys, plus twice the KUBN 94 keys. For
                    // example, 5, 1, 1 and 0 give 5 - 1 - 2 + 0 = 2. The BETWEEN or "=" that
                    // follows applies to this whole expression.
                    if (ModH1003MT_Main.gintListType == ModH1003MT_Main.const_List.mint粗利)
                    {
                        strFncReturn = strFncReturn + "  - NVL(COUNT(DISTINCT (DECODE(Y.KUBN,2, (Y.TENPO * 100000000000000000000 +   Y.S_DATE * 1000000000000 +    Y.REGNO * 100000000 + Y.DENP)))),0)  ";
                        strFncReturn = strFncReturn + "  - NVL(COUNT(DISTINCT (DECODE(Y.KUBN,93, (Y.TENPO * 100000000000000000000 +   Y.S_DATE * 1000000000000 +    Y.REGNO * 100000000 + Y.DENP)))),0)  * 2 ";
                        strFncReturn = strFncReturn + "  + NVL(COUNT(DISTINCT (DECODE(Y.KUBN,94, (Y.TENPO * 100000000000000000000 +   Y.S_DATE * 1000000000000 +    Y.REGNO * 100000000 + Y.DENP)))),0)  * 2 ";
                    }
                    if (ModH1003MT_Main.gudt項目Data[30].mintToTxtFlag == ModH1003MT_Main.const_Kbn.mintON)
                    {
                        strFncReturn = strFncReturn + " BETWEEN " + Conversions.ToString(intCntFrom) + " AND " + Conversions.ToString(intCntTo) + " ";
                    }
                    else
                    {
                        strFncReturn = strFncReturn + " = " + Conversions.ToString(intCntFrom) + " ";
                    }
                }
            }
            return strFncReturn;
        }

        /// <summary>
        /// Returns " AND Y.MAKER IN ( ... )" listing the code of each flagged entry in the maker
        /// selection form, up to its mintmaker_Max. The list opens with a fixed literal, so every
        /// selected code can be appended after " , " and the parentheses are never empty. With no
        /// entries flagged, the list holds only that literal.
        /// </summary>
        private string Fncメーカー選択_Set()
        {
            int intIndex;
            string strFncReturn = " AND Y.MAKER IN ( 9999999999  ";

            {
                var frmWK = ModH1003MT_Main.gFrmメーカー選択;
                for (intIndex = 0; intIndex < frmWK.mintmaker_Max; intIndex++)
                {
                    if (frmWK.mudtmaker_SET[intIndex].blnSEL)
                        strFncReturn = strFncReturn + " , " + Strings.Format(frmWK.mudtmaker_SET[intIndex].intCd, "#0");
                }
            }
            strFncReturn = strFncReturn + ")";
            return strFncReturn;
        }

        /// <summary>
        /// Works the same way as Fncメーカー選択_Set, but reads the department selection form, its
        /// blnBSEL flags and its mintBumon_Max count.
        /// </summary>
        private string Fnc部門選択_Set()
        {
            int intIndex;
            string strFncReturn = " AND Y.BUMON IN ( 99999  ";

            {
                var frmWK = ModH1003MT_Main.gFrm部門選択;
                for (intIndex = 0; intIndex < frmWK.mintBumon_Max; intIndex++)
                {
                    if (frmWK.mudtBUMON_SET[intIndex].blnBSEL)
                        strFncReturn = strFncReturn + " , " + Strings.Format(frmWK.mudtBUMON_SET[intIndex].intCd, "#0");
                }
            }
            strFncReturn = strFncReturn + ")";
            return strFncReturn;
        }

        /// <summary>
        /// Assembles the full query as strSELECT, then the inner grouped select, its WHERE text,
        /// GROUP BY and HAVING, then strSQL_WHERE_A, which closes the subquery as Z and joins it to
        /// KMF. The order matters: the filter text must come before GROUP BY and the HAVING text
        /// after it. The Oracle (+) outer join, together with NVL(Z.FLAG, 0) = 0, keeps only KMF
        /// codes for which the subquery produced no group.
        /// </summary>
        public string Fnc売上_MakeSQL_Not()
        {
            string strSQL;
            string strSQL_SELECT;
            string strSQL_GROUPBY;
            string strSQL_HAVING;
            string strSQL_WHERE;
            string strSQL_WHERE_A;

            string strSELECT = " SELECT NVL(A.CD , 0 ) CD FROM KMF A ,";

            strSQL = "";
            strSQL_SELECT = "";
            strSQL_GROUPBY = " GROUP BY KYAKU ";
            strSQL_HAVING = "";

            strSQL_SELECT = "";
            strSQL_SELECT = strSQL_SELECT + "( SELECT ";
            strSQL_SELECT = strSQL_SELECT + "  1 AS FLAG ";
            strSQL_SELECT = strSQL_SELECT + " ,NVL(Y.KYAKU , 0 )  AS ZCD ";
            strSQL_SELECT = strSQL_SELECT + " ,SUM(NVL(Y.URKEI , 0 )) AS ZURKEIS ";
            strSQL_SELECT = strSQL_SELECT + "FROM URTZM Y ";
            // The inner WHERE must already hold a condition, because every clause from Fnc売上_Where
            // begins with "AND".
            strSQL_SELECT = strSQL_SELECT + "WHERE Y.KAISYA=" + Conversions.ToString(ModH1003MT_Main.gintIni会社);
            strSQL_SELECT = strSQL_SELECT + "  AND Y.DELDATE =  0 ";
            strSQL_SELECT = strSQL_SELECT + "  AND Y.KYAKU > 0 ";
            // mint粗利 widens the KUBN set to include 93 and 94, so that Fnc売上_Having's count
            // adjustment has those rows to work on.
            if (ModH1003MT_Main.gintListType == ModH1003MT_Main.const_List.mint粗利)
            {
                strSQL_SELECT = strSQL_SELECT + "    AND Y.KUBN  IN ( 1 , 11 , 2 , 12 , 93 , 94 ) ";
            }
            else
            {
                strSQL_SELECT = strSQL_SELECT + "    AND Y.KUBN  IN ( 1 , 11 , 2 , 12 ) ";
            }

            strSQL_WHERE = Fnc売上_Where();
            strSQL_HAVING = Fnc売上_Having();
            strSQL_WHERE_A = "";
            strSQL_WHERE_A = strSQL_WHERE_A + " ) Z " ;
            strSQL_WHERE_A = strSQL_WHERE_A + " WHERE A.KAISYA = " + Conversions.ToString(ModH1003MT_Main.gintIni会社);
            strSQL_WHERE_A = strSQL_WHERE_A + "   AND A.DELDATE = 0 ";
            strSQL_WHERE_A = strSQL_WHERE_A + "   AND A.CD  = Z.ZCD(+) ";
            strSQL_WHERE_A = strSQL_WHERE_A + "   AND NVL(Z.FLAG , 0 ) = 0 ";

            strSQL = strSELECT + strSQL_SELECT + strSQL_WHERE + strSQL_GROUPBY + strSQL_HAVING + strSQL_WHERE_A;
            return strSQL;
        }

        /// <summary>
        /// Returns the NM column of the gdtbClass row whose primary key equals intCd. It returns
        /// null when the class slot is not in typed-range mode or when no row matches. Rows.Find
        /// needs a primary key defined on gdtbClass.
        /// </summary>
        public string fncClass_Nm_Get(int intCd)
        {
            object[] objCd = new object[1];
            System.Data.DataRow dataRow;
            string fncReturn = null;
            if (ModH1003MT_Main.gudt項目Data[37].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                objCd[0] = intCd;
                dataRow = ModH1003MT_Main.gdtbClass.Rows.Find(objCd);
                if (!(dataRow is null))
                    fncReturn = dataRow["NM"].ToString();
            }
            return fncReturn;
        }

        private void txt売上クラスF_DoubleClick(object sender, EventArgs e)
        {
            subタグ処理();
        }

        /// <summary>
        /// Normalises the class From box when it loses focus and shows the class name in its label.
        /// Processing is skipped while an earlier check is cancelled or the box reports
        /// NnsErrValue; in that case only the error state is carried forward.
        /// </summary>
        private void txt売上クラスF_LostFocus(object sender, EventArgs e)
        {
            int intCd;
            ModH1003MT_Main.gblnERR_On = false;   // エラー処理用
            ModH1003MT_Main.gconCONTROL = this.ActiveControl;
            if (ModH1003MT_Main.gblnChk_Cancel | (txt売上クラスF.NnsErrValue))
            {
                ModH1003MT_Main.gblnChk_Cancel = txt売上クラスF.NnsErrValue;
            }
            else
            {
                // 空だったら初期表示に戻す
                if (Operators.CompareString(txt売上クラスF.Text, null, false) == 0)
                {
                    txt売上クラスF.Text = Conversions.ToString(ModH1003MT_Main.gudt項目Data[37].mlngInitFrom);
                    ModH1003MT_Main.gblnERR_On = true;
                }
                intCd = Conversions.ToInteger(txt売上クラスF.Text);
                lbl売上クラスF.Text = fncClass_Nm_Get(intCd);

                // gblnFromTo is set by txt売上クラスF_KeyDown on Enter. When it is set, the From value
                // and name are mirrored into the To box. It is cleared afterwards, so the copy
                // happens once per Enter.
                if (ModH1003MT_Main.gblnFromTo == true)
                {
                    txt売上クラスT.Text = txt売上クラスF.Text;
                    lbl売上クラスT.Text = lbl売上クラスF.Text;
                }
            }
            ModH1003MT_Main.gblnFromTo = false;
            ModH1003MT_Main.gblnChk_Cancel = txt売上クラスF.NnsErrValue;
        }

        private void txt売上クラスT_DoubleClick(object sender, EventArgs e)
        {
            subタグ処理();
        }

        /// <summary>
        /// Validates the class To box. An empty box is reset to mlngInitTo and the range check
        /// still runs on the reset value. A From greater than To shows message 16,16 through CntFP
        /// and keeps focus here. A valid pair shows the name and clears the message.
        /// </summary>
        private void txt売上クラスT_LostFocus(object sender, EventArgs e)
        {
            int intCd;
            ModH1003MT_Main.gblnERR_On = false;   // エラー処理用
            ModH1003MT_Main.gconCONTROL = this.ActiveControl;
            if (ModH1003MT_Main.gblnChk_Cancel | (txt売上クラスT.NnsErrValue))
            {
                ModH1003MT_Main.gblnChk_Cancel = txt売上クラスT.NnsErrValue;
            }
            else
            {
                // 空だったら初期表示に戻す
                if (Operators.CompareString(txt売上クラスT.Text, null, false) == 0)
                {
                    txt売上クラスT.Text = Conversions.ToString(ModH1003MT_Main.gudt項目Data[37].mlngInitTo);
                    txt売上クラスT.Focus();
                    ModH1003MT_Main.gblnERR_On = true;
                }

                // クラスT < クラスF の場合
                if (Conversions.ToInteger(txt売上クラスF.Text) > Conversions.ToInteger(txt売上クラスT.Text))
                {
                    var objCommDB = ModH1003MT_Main.gobjCommDB;
                    if (objCommDB.FncGET_MSG(16, 16))
                    {
                        this.CntFP.mcntFPstrMsg = objCommDB.mstrMsg_1;
                    }
                    this.CntFP.cntsubFP_Disp(5);
                    txt売上クラスT.Focus();
                    ModH1003MT_Main.gblnERR_On = true;
                }
                else
                {
                    intCd = Conversions.ToInteger(txt売上クラスT.Text);
                    lbl売上クラスT.Text = fncClass_Nm_Get(intCd);
                    CntFP.mcntFPstrMsg = "";
                    CntFP.cntsubFP_Disp(5);
                    ModH1003MT_Main.gblnERR_On = false;
                }
            }
            ModH1003MT_Main.gblnChk_Cancel = txt売上クラスT.NnsErrValue;
        }

        /// <summary>
        /// Arms the From-to-To copy only when the slot's copy flag is on, Enter was pressed and the
        /// box holds a value whose Val is not 0. For example, "0" or "abc" leaves gblnFromTo unset.
        /// </summary>
        private void txt売上クラスF_KeyDown(object sender, KeyEventArgs e)
        {
            if (ModH1003MT_Main.gudt項目Data[37].mintCopyFlag == ModH1003MT_Main.const_Kbn.mintON && e.KeyCode == Keys.Return)
            {
                if (Operators.CompareString(txt売上クラスF.Text, null, false) != 0)
                {
                    if (Conversion.Val(txt売上クラスF.Text) != 0d)
                    {
                        ModH1003MT_Main.gblnFromTo = true;
                    }
                }
            }
        }

        /// <summary>
        /// Tag handling starts from the label only when the To box is not in use.
        /// </summary>
        private void lbl売上クラス_MouseClick(object sender, MouseEventArgs e)
        {
            if (ModH1003MT_Main.gudt項目Data[37].mintToTxtFlag != ModH1003MT_Main.const_Kbn.mintON)
            {
                subタグ処理();
            }
        }

        /// <summary>
        /// While the list is open, the combo is widened to 146 pixels and placed from the slot's
        /// mintPosX and mintPosY.
        /// </summary>
        private void cbo売上クラスF_DropDown(object sender, EventArgs e)
        {
            cbo売上クラスF.SetBounds(ModH1003MT_Main.gudt項目Data[37].mintPosX + 152, ModH1003MT_Main.gudt項目Data[37].mintPosY, 146, 20);
            cbo売上クラスF.MaxDropDownItems = 10;
        }

        /// <summary>
        /// Shrinks the combo back to a 20 by 20 button beside the field, then moves focus to the
        /// class To box.
        /// </summary>
        private void cbo売上クラスF_DropDownClosed(object sender, EventArgs e)
        {
            cbo売上クラスF.SetBounds(ModH1003MT_Main.gudt項目Data[37].mintPosX + 277, ModH1003MT_Main.gudt項目Data[37].mintPosY, 20, 20);
            cbo売上クラスF.Refresh();
            txt売上クラスT.Focus();
        }

        private void cbo売上クラスT_DropDown(object sender, EventArgs e)
        {
            cbo売上クラスT.SetBounds(ModH1003MT_Main.gudt項目Data[37].mintPosX + 320, ModH1003MT_Main.gudt項目Data[37].mintPosY, 146, 20);
            cbo売上クラスT.MaxDropDownItems = 10;
        }

        /// <summary>
        /// After shrinking back, focus is set on the To box and then advanced to the next control
        /// in tab order.
        /// </summary>
        private void cbo売上クラスT_DropDownClosed(object sender, EventArgs e)
        {
            cbo売上クラスT.SetBounds(ModH1003MT_Main.gudt項目Data[37].mintPosX + 445, ModH1003MT_Main.gudt項目Data[37].mintPosY, 20, 20);
            cbo売上クラスT.Refresh();
            txt売上クラスT.Focus();
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
        }

        private void cbo売上クラスF_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectedIndex is used directly as the row index into gdtbClass, so the combo items
            // must keep the table's row order. The code is written with format "####0".
            DataRow dataRow = ModH1003MT_Main.gdtbClass.Rows[cbo売上クラスF.SelectedIndex];
            txt売上クラスF.Text = Strings.Format(Conversions.ToInteger(dataRow["CD"]), "####0");
            lbl売上クラスF.Text = fncClass_Nm_Get(Conversions.ToInteger(dataRow["CD"]));
            if (ModH1003MT_Main.gudt項目Data[37].mintCopyFlag == ModH1003MT_Main.const_Kbn.mintON)
            {
                txt売上クラスT.Text = txt売上クラスF.Text;
                lbl売上クラスT.Text = lbl売上クラスF.Text;
            }
        }

        private void cbo売上クラスT_SelectionChangeCommitted(object sender, EventArgs e)
        {
            DataRow dataRow = ModH1003MT_Main.gdtbClass.Rows[cbo売上クラスT.SelectedIndex];
            txt売上クラスT.Text = Strings.Format(Conversions.ToInteger(dataRow["CD"]), "####0");
            lbl売上クラスT.Text = fncClass_Nm_Get(Conversions.ToInteger(dataRow["CD"]));
        }

        /// <summary>
        /// Same lookup as fncClass_Nm_Get, but against gdtbMaker. It returns null unless the maker
        /// slot is in typed-range mode.
        /// </summary>
        public string fncMaker_Nm_Get(int intCd)
        {
            object[] objCd = new object[1];
            System.Data.DataRow dataRow;
            string fncReturn = null;
            if (ModH1003MT_Main.gudt項目Data[34].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                objCd[0] = intCd;
                dataRow = ModH1003MT_Main.gdtbMaker.Rows.Find(objCd);
                if (!(dataRow is null))
                    fncReturn = dataRow["NM"].ToString();
            }
            return fncReturn;
        }

        private void txt売上メーカーF_DoubleClick(object sender, EventArgs e)
        {
            subタグ処理();
        }

        /// <summary>
        /// Same flow as txt売上クラスF_LostFocus: an empty box is reset to mlngInitFrom, the maker name
        /// is looked up, and a pending gblnFromTo copies From into To before the flag is cleared.
        /// </summary>
        private void txt売上メーカーF_LostFocus(object sender, EventArgs e)
        {
            int intCd;

            ModH1003MT_Main.gblnERR_On = false;   // エラー処理用
            ModH1003MT_Main.gconCONTROL = this.ActiveControl;
            if (ModH1003MT_Main.gblnChk_Cancel | (txt売上メーカーF.NnsErrValue))
            {
                ModH1003MT_Main.gblnChk_Cancel = txt売上メーカーF.NnsErrValue;
            }
            else
            {
                // 空だったら初期表示に戻す
                if (Operators.CompareString(txt売上メーカーF.Text, null, false) == 0)
                {
                    txt売上メーカーF.Text = Conversions.ToString(ModH1003MT_Main.gudt項目Data[34].mlngInitFrom);
                    ModH1003MT_Main.gblnERR_On = true;
                }
                intCd = Conversions.ToInteger(txt売上メーカーF.Text);
                lbl売上メーカーF.Text = fncMaker_Nm_Get(intCd);

                if (ModH1003MT_Main.gblnFromTo == true)
                {
                    txt売上メーカーT.Text = txt売上メーカーF.Text;
                    lbl売上メーカーT.Text = lbl売上メーカーF.Text;
                }
            }
            ModH1003MT_Main.gblnFromTo = false;
            ModH1003MT_Main.gblnChk_Cancel = txt売上メーカーF.NnsErrValue;
        }

        private void txt売上メーカーT_DoubleClick(object sender, EventArgs e)
        {
            subタグ処理();
        }
    }
}
