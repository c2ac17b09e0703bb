/*
 * Builds Oracle SQL text that picks customers by their sales totals and by filter ranges, runs SQL
 * into a shared result table, and checks the From/To text boxes for customer category when they
 * lose focus. Fnc顧客売上_MakeSQL joins KMF with two derived tables, V and Z, then adds the clauses
 * from Fnc売上_Where, Fnc売上_Having and Fnc顧客_Where. fncSQL_EXEC runs any SQL string and replaces the
 * contents of ModH1003MT_Main.gDBTable with the rows it returns. All shared state lives in
 * ModH1003MT_Main statics: the gudt項目Data per-item flags and initial values, the command and
 * connection, and the error and cancel flags that the LostFocus handlers pass from one control to
 * the next.
 */
using System;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Oracle.DataAccess.Client;

namespace H1003MT
{
    public partial class mFrmH1003MT : System.Windows.Forms.Form
    {
        /// <summary>
        /// Turns the ranges held in mudt抽出条件 into SQL conditions on alias A. A criterion is added
        /// only when its gudt項目Data entry's mintFlag equals const_Kbn.mintNyuuryoku and its range
        /// is not the full range, meaning From is 0 and To is at or above that item's ceiling. Each
        /// condition begins with " AND ", so the result can be appended straight after an existing
        /// WHERE. If no criterion applies, the result is an empty string. The gudt項目Data indexes
        /// are not contiguous; for example, index 29 is checked before index 15.
        /// </summary>
        private string Fnc顧客_Where()
        {
            // Accumulator that shares the method's name. Every block below appends to it.
            string Fnc顧客_Where = "";

            // ''郵便番号 
            if (ModH1003MT_Main.gudt項目Data[1].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                // 全範囲を指していた場合は加えない
                if (mudt抽出条件.郵便番号.FromData == 0 && mudt抽出条件.郵便番号.ToData >= 9999999)
                {
                }
                else
                {
                    // Equal bounds give an equality test instead of BETWEEN. For example, From =
                    // To = 1500001 gives A.ZIPCD = '150-0001'.
                    if (mudt抽出条件.郵便番号.FromData == mudt抽出条件.郵便番号.ToData)
                    {
                        // ZIPCD is the only criterion compared as a quoted string, in the
                        // hyphenated form produced by the "000-0000" mask; a value such as 123
                        // becomes '000-0123'.
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.ZIPCD = '" + Strings.Format(mudt抽出条件.郵便番号.FromData, "000-0000") + "'";
                    }
                    else
                    {
                        // The BETWEEN here compares strings. Because both bounds are zero-padded
                        // to the same fixed width, string order matches numeric order for 7-digit
                        // values.
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.ZIPCD BETWEEN '" + Strings.Format(mudt抽出条件.郵便番号.FromData, "000-0000") + "' AND '" + Strings.Format(mudt抽出条件.郵便番号.ToData, "000-0000") + "'";
                    }

                    // The CRLF only breaks the SQL text into lines; Oracle treats it as
                    // whitespace.
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }  //郵便番号  

            //加入店舗 
            if (ModH1003MT_Main.gudt項目Data[2].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.加入店舗.FromData == 0 && mudt抽出条件.加入店舗.ToData >= 99999)
                {
                }
                else
                {
                    // Store range. Anything other than 0 to 99999 or above becomes a condition.
                    if (mudt抽出条件.加入店舗.FromData == mudt抽出条件.加入店舗.ToData)
                    {
                        // TENPO and all the columns after it are compared as unquoted numbers
                        // built with Conversions.ToString.
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.TENPO = " + Conversions.ToString(mudt抽出条件.加入店舗.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.TENPO BETWEEN " + Conversions.ToString(mudt抽出条件.加入店舗.FromData) + " AND " + Conversions.ToString(mudt抽出条件.加入店舗.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }    //加入店舗 

            //担当者(サービス) 
            if (ModH1003MT_Main.gudt項目Data[3].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.担当者.FromData == 0 && mudt抽出条件.担当者.ToData >= 999999999999)
                {
                }
                else
                {
                    // The full range for staff is 0 up to 999999999999 (12 nines). A narrower
                    // range, or a single value, adds a TANTO condition.
                    if (mudt抽出条件.担当者.FromData == mudt抽出条件.担当者.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.TANTO = " + Conversions.ToString(mudt抽出条件.担当者.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.TANTO BETWEEN " + Conversions.ToString(mudt抽出条件.担当者.FromData) + " AND " + Conversions.ToString(mudt抽出条件.担当者.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }    //担当者(サービス)  

            //地区 
            if (ModH1003MT_Main.gudt項目Data[4].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.地区.FromData == 0 && mudt抽出条件.地区.ToData >= 99999)
                {
                }
                else
                {
                    // District uses the same pattern, with a full range of 0 to 99999.
                    if (mudt抽出条件.地区.FromData == mudt抽出条件.地区.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.CHIKU = " + Conversions.ToString(mudt抽出条件.地区.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.CHIKU BETWEEN " + Conversions.ToString(mudt抽出条件.地区.FromData) + " AND " + Conversions.ToString(mudt抽出条件.地区.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }    //地区

            //ランク 
            if (ModH1003MT_Main.gudt項目Data[5].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.ランク.FromData == 0 && mudt抽出条件.ランク.ToData >= 99)
                {
                }
                else
                {
                    // Rank is left unfiltered only when From is 0 and To is 99 or higher.
                    if (mudt抽出条件.ランク.FromData == mudt抽出条件.ランク.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.RANK = " + Conversions.ToString(mudt抽出条件.ランク.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.RANK BETWEEN " + Conversions.ToString(mudt抽出条件.ランク.FromData) + " AND " + Conversions.ToString(mudt抽出条件.ランク.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }    //ランク

            //誕生月 
            if (ModH1003MT_Main.gudt項目Data[8].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.誕生月.FromData == 0 && mudt抽出条件.誕生月.ToData >= 12)
                {
                }
                else
                {
                    // Birth month's full range is 0 to 12. A range of 3 to 5, for example, yields
                    // SUBSTR(A.TYMD,5,2) BETWEEN 3 AND 5.
                    if (mudt抽出条件.誕生月.FromData == mudt抽出条件.誕生月.ToData)
                    {
                        // SUBSTR takes characters 5 and 6 of TYMD. Compared with a number, Oracle
                        // converts the text implicitly, so '03' matches 3.
                        Fnc顧客_Where = Fnc顧客_Where + " AND SUBSTR(A.TYMD,5,2) = " + Conversions.ToString(mudt抽出条件.誕生月.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND SUBSTR(A.TYMD,5,2) BETWEEN " + Conversions.ToString(mudt抽出条件.誕生月.FromData) + " AND " + Conversions.ToString(mudt抽出条件.誕生月.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }   //誕生月 

            //性別 
            if (ModH1003MT_Main.gudt項目Data[9].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.性別.FromData == 0 && mudt抽出条件.性別.ToData >= 9)
                {
                }
                else
                {
                    // Sex, marriage, DM and MAIL flags are all single-digit codes; only 0 to 9 or
                    // above counts as the full range.
                    if (mudt抽出条件.性別.FromData == mudt抽出条件.性別.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SEX = " + Conversions.ToString(mudt抽出条件.性別.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SEX BETWEEN " + Conversions.ToString(mudt抽出条件.性別.FromData) + " AND " + Conversions.ToString(mudt抽出条件.性別.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }  //性別 

            //結婚  
            if (ModH1003MT_Main.gudt項目Data[10].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.結婚.FromData == 0 && mudt抽出条件.結婚.ToData >= 9)
                {
                }
                else
                {
                    if (mudt抽出条件.結婚.FromData == mudt抽出条件.結婚.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.MARR = " + Conversions.ToString(mudt抽出条件.結婚.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.MARR BETWEEN " + Conversions.ToString(mudt抽出条件.結婚.FromData) + " AND " + Conversions.ToString(mudt抽出条件.結婚.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }  //結婚  

            //職業  
            if (ModH1003MT_Main.gudt項目Data[11].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.職業.FromData == 0 && mudt抽出条件.職業.ToData >= 9999)
                {
                }
                else
                {
                    // Occupation codes run up to 9999 for the full-range test.
                    if (mudt抽出条件.職業.FromData == mudt抽出条件.職業.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SYKGYO = " + Conversions.ToString(mudt抽出条件.職業.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SYKGYO BETWEEN " + Conversions.ToString(mudt抽出条件.職業.FromData) + " AND " + Conversions.ToString(mudt抽出条件.職業.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }  //職業  

            //ＤＭを送る  
            if (ModH1003MT_Main.gudt項目Data[12].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.DM発行.FromData == 0 && mudt抽出条件.DM発行.ToData >= 9)
                {
                }
                else
                {
                    // DM flag: equal bounds, such as 1 and 1, give A.DMFLG = 1.
                    if (mudt抽出条件.DM発行.FromData == mudt抽出条件.DM発行.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.DMFLG = " + Conversions.ToString(mudt抽出条件.DM発行.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.DMFLG BETWEEN " + Conversions.ToString(mudt抽出条件.DM発行.FromData) + " AND " + Conversions.ToString(mudt抽出条件.DM発行.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            } //ＤＭを送る  

            //入会日付  
            if (ModH1003MT_Main.gudt項目Data[13].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.入会日付.FromData == 0 && mudt抽出条件.入会日付.ToData >= 99999999)
                {
                }
                else
                {
                    // Dates here are compared as eight-digit numbers. The full range is 0 to
                    // 99999999, and anything narrower is applied numerically to NYUKAI.
                    if (mudt抽出条件.入会日付.FromData == mudt抽出条件.入会日付.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.NYUKAI = " + Conversions.ToString(mudt抽出条件.入会日付.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.NYUKAI BETWEEN " + Conversions.ToString(mudt抽出条件.入会日付.FromData) + " AND " + Conversions.ToString(mudt抽出条件.入会日付.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            } //入会日付  

            // ''有効日付   
            if (ModH1003MT_Main.gudt項目Data[29].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku && ModH1003MT_Main.gintListType != 2)
            {
                // '全範囲を指していた場合は加えない
                if (mudt抽出条件.有効日付.FromData == 0 && mudt抽出条件.有効日付.ToData >= 99999999)
                {
                }
                else
                {
                    // This block is reached only when gintListType is not 2, so for list type 2
                    // the YUKODATE range is never applied, even when its item is entered.
                    if (mudt抽出条件.有効日付.FromData == mudt抽出条件.有効日付.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.YUKODATE = " + Conversions.ToString(mudt抽出条件.有効日付.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.YUKODATE BETWEEN " + Conversions.ToString(mudt抽出条件.有効日付.FromData) + " AND " + Conversions.ToString(mudt抽出条件.有効日付.ToData);
                    }

                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }  //有効日付   

            // ''最終来店日   
            if (ModH1003MT_Main.gudt項目Data[15].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.最終来店日.FromData == 0 && mudt抽出条件.最終来店日.ToData >= 99999999)
                {
                }
                else
                {
                    // Last-visit date uses gudt項目Data[15] and the same eight-digit full-range rule
                    // as the other dates.
                    if (mudt抽出条件.最終来店日.FromData == mudt抽出条件.最終来店日.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.UDATE = " + Conversions.ToString(mudt抽出条件.最終来店日.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.UDATE BETWEEN " + Conversions.ToString(mudt抽出条件.最終来店日.FromData) + " AND " + Conversions.ToString(mudt抽出条件.最終来店日.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }  //最終来店日   

            //自由区分１ 
            if (ModH1003MT_Main.gudt項目Data[17].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.自由区分1.FromData == 0 && mudt抽出条件.自由区分1.ToData >= 9999)
                {
                }
                else
                {
                    // The six free categories use indexes 17 to 22 with identical logic, each with
                    // a full range of 0 to 9999, and map to SKUBN1 through SKUBN6.
                    if (mudt抽出条件.自由区分1.FromData == mudt抽出条件.自由区分1.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SKUBN1 = " + Conversions.ToString(mudt抽出条件.自由区分1.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SKUBN1 BETWEEN " + Conversions.ToString(mudt抽出条件.自由区分1.FromData) + " AND " + Conversions.ToString(mudt抽出条件.自由区分1.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }  //自由区分１ 

            //自由区分２ 
            if (ModH1003MT_Main.gudt項目Data[18].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.自由区分2.FromData == 0 && mudt抽出条件.自由区分2.ToData >= 9999)
                {
                }
                else
                {
                    // Second free category; see the first block for the rule.
                    if (mudt抽出条件.自由区分2.FromData == mudt抽出条件.自由区分2.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SKUBN2 = " + Conversions.ToString(mudt抽出条件.自由区分2.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SKUBN2 BETWEEN " + Conversions.ToString(mudt抽出条件.自由区分2.FromData) + " AND " + Conversions.ToString(mudt抽出条件.自由区分2.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }  //自由区分２ 

            //自由区分３ 
            if (ModH1003MT_Main.gudt項目Data[19].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.自由区分3.FromData == 0 && mudt抽出条件.自由区分3.ToData >= 9999)
                {
                }
                else
                {
                    // Third free category, column SKUBN3.
                    if (mudt抽出条件.自由区分3.FromData == mudt抽出条件.自由区分3.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SKUBN3 = " + Conversions.ToString(mudt抽出条件.自由区分3.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SKUBN3 BETWEEN " + Conversions.ToString(mudt抽出条件.自由区分3.FromData) + " AND " + Conversions.ToString(mudt抽出条件.自由区分3.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }  //自由区分３ 

            //自由区分４ 
            if (ModH1003MT_Main.gudt項目Data[20].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.自由区分4.FromData == 0 && mudt抽出条件.自由区分4.ToData >= 9999)
                {
                }
                else
                {
                    // Fourth free category, column SKUBN4.
                    if (mudt抽出条件.自由区分4.FromData == mudt抽出条件.自由区分4.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SKUBN4 = " + Conversions.ToString(mudt抽出条件.自由区分4.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SKUBN4 BETWEEN " + Conversions.ToString(mudt抽出条件.自由区分4.FromData) + " AND " + Conversions.ToString(mudt抽出条件.自由区分4.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }  //自由区分４ 

            //自由区分５ 
            if (ModH1003MT_Main.gudt項目Data[21].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.自由区分5.FromData == 0 && mudt抽出条件.自由区分5.ToData >= 9999)
                {
                }
                else
                {
                    // Fifth free category, column SKUBN5.
                    if (mudt抽出条件.自由区分5.FromData == mudt抽出条件.自由区分5.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SKUBN5 = " + Conversions.ToString(mudt抽出条件.自由区分5.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SKUBN5 BETWEEN " + Conversions.ToString(mudt抽出条件.自由区分5.FromData) + " AND " + Conversions.ToString(mudt抽出条件.自由区分5.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }  //自由区分５ 
            //自由区分６ 
            if (ModH1003MT_Main.gudt項目Data[22].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.自由区分6.FromData == 0 && mudt抽出条件.自由区分6.ToData >= 9999)
                {
                }
                else
                {
                    // Sixth free category, column SKUBN6.
                    if (mudt抽出条件.自由区分6.FromData == mudt抽出条件.自由区分6.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SKUBN6 = " + Conversions.ToString(mudt抽出条件.自由区分6.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.SKUBN6 BETWEEN " + Conversions.ToString(mudt抽出条件.自由区分6.FromData) + " AND " + Conversions.ToString(mudt抽出条件.自由区分6.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }  //自由区分６ 

            //ポイント 
            if (ModH1003MT_Main.gudt項目Data[28].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.ポイント.FromData == 0 && mudt抽出条件.ポイント.ToData >= 99999999)
                {
                }
                else
                {
                    // Points use eight digits: from 0 up to 99999999 or above means no filter.
                    if (mudt抽出条件.ポイント.FromData == mudt抽出条件.ポイント.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.POINT = " + Conversions.ToString(mudt抽出条件.ポイント.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.POINT BETWEEN " + Conversions.ToString(mudt抽出条件.ポイント.FromData) + " AND " + Conversions.ToString(mudt抽出条件.ポイント.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }     //ポイント 

            // ''顧客番号
            if (ModH1003MT_Main.gudt項目Data[31].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.顧客番号.FromData == 0 && mudt抽出条件.顧客番号.ToData >= 9999999999999)
                {
                }
                else
                {
                    // Customer number's full range is 0 to 9999999999999 (13 nines). The condition
                    // is on A.CCD, the same column that the V subquery in Fnc顧客売上_MakeSQL matches.
                    if (mudt抽出条件.顧客番号.FromData == mudt抽出条件.顧客番号.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.CCD = " + Conversions.ToString(mudt抽出条件.顧客番号.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.CCD BETWEEN " + Conversions.ToString(mudt抽出条件.顧客番号.FromData) + " AND " + Conversions.ToString(mudt抽出条件.顧客番号.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }    //顧客番号  

            // ''ＭＡＩＬを送る  
            if (ModH1003MT_Main.gudt項目Data[36].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.MAIL発行.FromData == 0 && mudt抽出条件.MAIL発行.ToData >= 9)
                {
                }
                else
                {
                    // MAIL flag, from item 36, with the single-digit full-range rule.
                    if (mudt抽出条件.MAIL発行.FromData == mudt抽出条件.MAIL発行.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.MAILFLG = " + Conversions.ToString(mudt抽出条件.MAIL発行.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.MAILFLG BETWEEN " + Conversions.ToString(mudt抽出条件.MAIL発行.FromData) + " AND " + Conversions.ToString(mudt抽出条件.MAIL発行.ToData);
                    }

                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }   //ＭＡＩＬを送る  

            //区分 
            if (ModH1003MT_Main.gudt項目Data[38].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.顧客区分.FromData == 0 && mudt抽出条件.顧客区分.ToData >= 9)
                {
                }
                else
                {
                    // Customer category uses item 38, the same item whose mlngInitFrom/mlngInitTo
                    // values fill the txt顧客区分F/T boxes when they are left empty.
                    if (mudt抽出条件.顧客区分.FromData == mudt抽出条件.顧客区分.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.KFLG = " + Conversions.ToString(mudt抽出条件.顧客区分.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.KFLG BETWEEN " + Conversions.ToString(mudt抽出条件.顧客区分.FromData) + " AND " + Conversions.ToString(mudt抽出条件.顧客区分.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }

            //排他日付 
            if (ModH1003MT_Main.gudt項目Data[39].mintFlag == ModH1003MT_Main.const_Kbn.mintNyuuryoku)
            {
                //全範囲を指していた場合は加えない
                if (mudt抽出条件.変更日付.FromData == 0 && mudt抽出条件.変更日付.ToData >= 99999999)
                {
                }
                else
                {
                    // Under the 排他日付 heading, the range comes from mudt抽出条件.変更日付 and filters
                    // HENDATE, with the eight-digit full-range rule.
                    if (mudt抽出条件.変更日付.FromData == mudt抽出条件.変更日付.ToData)
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.HENDATE = " + Conversions.ToString(mudt抽出条件.変更日付.FromData);
                    }
                    else
                    {
                        Fnc顧客_Where = Fnc顧客_Where + " AND A.HENDATE BETWEEN " + Conversions.ToString(mudt抽出条件.変更日付.FromData) + " AND " + Conversions.ToString(mudt抽出条件.変更日付.ToData);
                    }
                    Fnc顧客_Where = Fnc顧客_Where + "\r\n";
                }
            }   //排他日付 

            // The result is either empty or a run of " AND …" lines, each ending in CRLF.
            return Fnc顧客_Where;

        }

        /// <summary>
        /// Runs strSQL on the shared command and connection and loads every returned row into
        /// gDBTable. Returns true only when the load finishes. On any exception, it closes the
        /// reader if one was opened, logs strPROGID and the SQL text through psbログ出力ERR, and
        /// returns false without rethrowing.
        /// </summary>
        public bool fncSQL_EXEC(string strPROGID, string strSQL)
        {
            // Stays false unless every step in the try block completes.
            bool fncSQL_EXEC = false;
            // SQL実行処理 
            OracleDataReader dbRead = null;
            try
            {
                // The command object is shared, so its text and connection are set on every call;
                // whatever an earlier caller left on it is overwritten.
                ModH1003MT_Main.gcmdMate.CommandText = strSQL;
                ModH1003MT_Main.gcmdMate.Connection = ModH1003MT_Main.gcnnMate;
                // ExecuteReader opens the result set. Any SQL or connection error goes to the
                // catch block before gDBTable is touched.
                dbRead = ModH1003MT_Main.gcmdMate.ExecuteReader();
                // Clearing first means gDBTable holds only this query's rows rather than adding
                // them to the previous result.
                ModH1003MT_Main.gDBTable.Clear();
                // LoadOption.OverwriteChanges makes incoming values replace the current and
                // original values of any row that matches on key.
                ModH1003MT_Main.gDBTable.Load(dbRead, LoadOption.OverwriteChanges);
                fncSQL_EXEC = true;
            }
            catch (Exception ex)
            {
                // Records the exception in the Visual Basic Err state, then clears it after
                // logging, so Err is empty again when the method returns.
                ProjectData.SetProjectError(ex);
                if (dbRead != null)
                {
                    dbRead.Close();
                }
                // The third argument is null, so only the program id and the SQL text reach the
                // log.
                ModH1003MT_Main.gobjCommDB.psbログ出力ERR(strPROGID, strSQL, null);
                ProjectData.ClearProjectError();
            }
            return fncSQL_EXEC;
        }

        /// <summary>
        /// Checks the From box for customer category when it loses focus. If a function key
        /// cancelled input or the control reports NnsErrValue, the checks are skipped. Otherwise,
        /// blank text is replaced by item 38's initial From value and gblnERR_On is raised, then
        /// the text is normalised through an integer.
        /// </summary>
        private void txt顧客区分F_LostFocus(System.Object eventSender, System.EventArgs eventArgs)
        {

            // Cleared at every entry; only the blank-text branch sets it again.
            ModH1003MT_Main.gblnERR_On = false;                 //エラーフラグ
            // Stores the form's active control in the shared gconCONTROL for other handlers to
            // read.
            ModH1003MT_Main.gconCONTROL = this.ActiveControl;   //カレントコントロールの格納

            //ファンクション押下？ 
            if (ModH1003MT_Main.gblnChk_Cancel | txt顧客区分F.NnsErrValue)
            {
            }
            else
            {
                // In Visual Basic string comparison, null equals the empty string, so this branch
                // matches an empty box.
                if (Operators.CompareString(txt顧客区分F.Text, null, false) == 0)
                {
                    txt顧客区分F.Text = Strings.Format(ModH1003MT_Main.gudt項目Data[38].mlngInitFrom, "#0");
                    ModH1003MT_Main.gblnERR_On = true;
                }

                // The round trip through an integer and the "#0" mask drops leading zeros: "007"
                // becomes 7, and then "7".
                int intCD = Conversions.ToInteger(txt顧客区分F.Text);
                txt顧客区分F.Text = Strings.Format(intCD, "#0");
            }

            // Only the From handler clears gblnFromTo; the To handler leaves it as it is.
            ModH1003MT_Main.gblnFromTo = false;
            // Passes this box's error state on as the cancel flag, so the next handler to run
            // skips its checks while this box is in error.
            ModH1003MT_Main.gblnChk_Cancel = txt顧客区分F.NnsErrValue;

        }

        /// <summary>
        /// 顧客区分Toの入力チェック
        /// </summary>
        private void txt顧客区分T_LostFocus(System.Object eventSender, System.EventArgs eventArgs)
        {

            // Reset at entry and raised again only by the blank-text or From > To branches below.
            ModH1003MT_Main.gblnERR_On = false;                 //エラーフラグ
            ModH1003MT_Main.gconCONTROL = this.ActiveControl;   //カレントコントロールの格納

            //ファンクション押下？
            if (ModH1003MT_Main.gblnChk_Cancel | txt顧客区分T.NnsErrValue)
            {
            }
            else
            {
                // Empty text (null counts as empty) is replaced with item 38's initial To value,
                // and focus is pulled back to the box.
                if (Operators.CompareString(txt顧客区分T.Text, null, false) == 0)
                {
                    txt顧客区分T.Text = Strings.Format(ModH1003MT_Main.gudt項目Data[38].mlngInitTo, "#0");
                    txt顧客区分T.Focus();
                    ModH1003MT_Main.gblnERR_On = true;
                }

                // Normalises the text the same way as the From box, for example "05" becomes "5".
                int intCD = Conversions.ToInteger(txt顧客区分T.Text);
                txt顧客区分T.Text = Strings.Format(intCD, "#0");

                // Both boxes are read again as integers. From greater than To is an error, for
                // example From 5 and To 3. Equal values are allowed, and Fnc顧客_Where turns them
                // into KFLG = value.
                if (Conversions.ToInteger(txt顧客区分F.Text) > Conversions.ToInteger(txt顧客区分T.Text))
                {
                    clsCommDB.mclsCommDB objCommDB = ModH1003MT_Main.gobjCommDB;
                    // The message text is copied only when FncGET_MSG(16, 16) succeeds; otherwise
                    // mcntFPstrMsg keeps its previous text, which is still displayed below.
                    if (objCommDB.FncGET_MSG(16, 16))
                    {
                        CntFP.mcntFPstrMsg = objCommDB.mstrMsg_1;
                    }
                    // Message area 5 is refreshed in both branches, so a valid range clears an
                    // earlier error message.
                    CntFP.cntsubFP_Disp(5);
                    txt顧客区分T.Focus();
                    ModH1003MT_Main.gblnERR_On = true;
                }
                else
                {
                    CntFP.mcntFPstrMsg = "";
                    CntFP.cntsubFP_Disp(5);
                }
            }
            // As in the From handler, this box's error state becomes the cancel flag for the next
            // handler.
            ModH1003MT_Main.gblnChk_Cancel = txt顧客区分T.NnsErrValue;
        }


        /// <summary>
        /// Returns a full SELECT of KMF.CD values for the company in gintIni会社, keeping customers
        /// who appear in the summed-sales derived table Z and whose CCD matches one of V's maximum
        /// CCDs. The order of the pieces matters: the sales WHERE clauses must come before GROUP BY
        /// KYAKU and the HAVING clause after it, and the customer conditions go last.
        /// </summary>
        public string Fnc顧客売上_MakeSQL()
        {
            string strKenSQL9;
            string strSQLHaving;
            string strWhere;
            string strKenSQL;
            string strKenSQL7;
            string strSQL;

            // The company number is written into the SQL text directly, the same way in each of
            // the three places it appears.
            strKenSQL = " SELECT NVL(A.CD , 0 ) CD FROM KMF A ,";
            // V groups undeleted KMF rows by CD and keeps the largest CCD for each one. The join
            // at the end keeps A rows whose CCD equals one of those values.
            strKenSQL = strKenSQL + "  ( SELECT MAX(NVL(W.CCD, 0)) AS WCCD FROM KMF W ";
            strKenSQL = strKenSQL + " WHERE W.KAISYA= " + Conversions.ToString(ModH1003MT_Main.gintIni会社);
            strKenSQL = strKenSQL + "   AND W.DELDATE =  0 ";
            strKenSQL = strKenSQL + "   GROUP BY W.CD ) V , ";
            strSQL = "";
            strWhere = "";
            strKenSQL7 = "";
            // Placed after the sales WHERE clauses, so the text from Fnc売上_Where must consist only
            // of conditions that continue the WHERE below.
            strKenSQL9 = " GROUP BY KYAKU ";
            strSQLHaving = "";
            // Opens derived table Z, which is closed by " ) Z " after the HAVING clause. Z yields
            // one row per KYAKU, holding its summed URKEI as ZURKEIS.
            strKenSQL7 = strKenSQL7 + "( SELECT ";
            strKenSQL7 = strKenSQL7 + "       NVL(Y.KYAKU , 0 )  AS ZCD ";
            strKenSQL7 = strKenSQL7 + "      ,SUM(NVL(Y.URKEI , 0 )) AS ZURKEIS ";
            strKenSQL7 = strKenSQL7 + "    FROM URTZM Y ";
            strKenSQL7 = strKenSQL7 + "   WHERE Y.KAISYA=" + Conversions.ToString(ModH1003MT_Main.gintIni会社);
            strKenSQL7 = strKenSQL7 + "     AND Y.DELDATE =  0 ";
            // Zero or negative customer codes are left out of the sales totals.
            strKenSQL7 = strKenSQL7 + "     AND Y.KYAKU > 0 ";
            // The gross-profit list also counts KUBN 93 and 94 toward the sales sum; every other
            // list type counts only 1, 11, 2 and 12.
            if (ModH1003MT_Main.gintListType == ModH1003MT_Main.const_List.mint粗利)
            {
                strKenSQL7 = strKenSQL7 + "    AND Y.KUBN  IN ( 1 , 11 , 2 , 12 , 93 , 94 ) ";
            }
            else
            {
                strKenSQL7 = strKenSQL7 + "    AND Y.KUBN  IN ( 1 , 11 , 2 , 12 ) ";
            }
            // Both are called on every build. Their text is spliced in unchanged, so either one
            // may be empty.
            strWhere = Fnc売上_Where();
            strSQLHaving = Fnc売上_Having();

            // The pieces are joined in this order: base SELECT with V, the start of Z, sales
            // conditions, GROUP BY KYAKU, then HAVING.
            strSQL = strKenSQL + strKenSQL7 + strWhere + strKenSQL9 + strSQLHaving;

            strSQL = strSQL + " ) Z ";
            // The outer filter repeats the company and DELDATE = 0 rules that the subqueries use,
            // this time on A.
            strSQL = strSQL + " WHERE A.KAISYA = " + Conversions.ToString(ModH1003MT_Main.gintIni会社);
            strSQL = strSQL + "   AND A.DELDATE = 0 ";
            // Inner-joins customers to their sales totals, so a customer with no matching sales
            // rows is not returned.
            strSQL = strSQL + "   AND A.CD  = Z.ZCD ";
            strSQL = strSQL + " AND V.WCCD = A.CCD ";

            // Every clause from Fnc顧客_Where begins with AND and refers to alias A, which here is
            // the outer KMF.
            strSQL = strSQL + Fnc顧客_Where();

            // Nothing is executed here; the caller receives only the SQL text.
            return strSQL;

        }


    }
}
