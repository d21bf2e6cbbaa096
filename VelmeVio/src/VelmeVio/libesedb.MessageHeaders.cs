/*
 * Reads message header rows and public folder rows from database tables through the class's table
 * helpers, and turns raw header text into MimeHeader name/value lists. LoadMessageHeader2013
 * converts columns with HexToText and parses them with ExtractMimeHeaders. Gaps are then filled by
 * ExtractAddressHeaders, ExtractSubjectHeader and ExtractRecipients, which all append to or update
 * that same list, and the caller reads values back with GetHeaderValue. LoadMessageHeader2010
 * instead reads ready-made columns through fallback chains.
 * Load_ESEDB_2010_PublicFolderInformation caches folder rows in MailBoxFolderList, builds
 * MailBoxList through AddMailbox, and adds tree nodes, marshalling to the UI thread when needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using dramezo;
using dramezo.setting;

using Microsoft.Isam.Esent.Interop;
using Resources;

namespace VelmeVio
{
    public partial class libesedb
    {
        /// <summary>
        /// function used to get extract content information and retrun list of mimeheader
        /// </summary>
        /// <param name="mimeheaderValue"></param>
        /// <param name="strMessageType"></param>
        /// <returns></returns>
        private List<MimeHeader> ExtractMimeHeaders(string mimeheaderValue, string strMessageType)
        {

            // Returns a new list on every call, and strMessageType picks the branch that fills it.
            // A type matching GetString205 yields only blw, blx and bmc entries, never generic
            // name/value pairs. There is no try block in this method, so a null mimeheaderValue or
            // strMessageType throws. In LoadMessageHeader2013 the row-level catch then leaves that
            // message out.
            List<MimeHeader> mimeheaderList = new List<MimeHeader>();
            StringBuilder mimeheaderInfo = new StringBuilder();
            // blg and bli are swapped for blh and blj here. They are swapped back only in the
            // values built by the else branch; names, and everything in the GetString205 branch,
            // keep the substituted text.
            mimeheaderValue = mimeheaderValue.Replace(StringTable.blg(), StringTable.blh());
            mimeheaderValue = mimeheaderValue.Replace(StringTable.bli(), StringTable.blj());
            mimeheaderValue = mimeheaderValue.Replace(StringTable.blk(), StringTable.GetString65());
            // bll and bgt become aky, which is also the first split separator, so both act as
            // extra segment boundaries.
            mimeheaderValue = mimeheaderValue.Replace(StringTable.bll(), StringTable.aky());
            mimeheaderValue = mimeheaderValue.Replace(StringTable.bgt(), StringTable.aky());

            // StringSplitOptions.None keeps the empty segments that adjacent separators produce,
            // so every test below has to tolerate empty strings.
            string[] strValue = mimeheaderValue.Split(new string[] { StringTable.aky()
                , StringTable.blm()
                , StringTable.awg(), StringTable.bln()
                , StringTable.blo(), StringTable.blp()
                , StringTable.blq()
            }, StringSplitOptions.None);

            // Only the message type is lowercased, so this matches only when GetString205 contains
            // no uppercase letters. The same holds for aye and bly, which are tested against the
            // lowercased segment below.
            if (strMessageType.ToLower().Contains(StringTable.GetString205()))
            {


                foreach (string str_replaced_value in strValue)
                {
                    // Segments containing blr are skipped in this branch. The else branch skips
                    // them too, along with five other markers.
                    if (!str_replaced_value.Contains(StringTable.blr()))
                    {
                        if (str_replaced_value.ToLower().Contains(StringTable.aye()))
                        {
                            // Each aye segment is cut again on bls, blt, bee and ahw. Every
                            // non-empty piece is searched for two independent values, so one
                            // segment can add several blw and blx entries, repeats included.
                            string[] split_str_value = str_replaced_value.Split(new string[] { StringTable.bls(), StringTable.blt(), StringTable.bee(), StringTable.ahw() }, StringSplitOptions.None);
                            foreach (string split_str in split_str_value)
                            {
                                if (!string.IsNullOrEmpty(split_str))
                                {
                                    // tolist is the text between blu and blv, and
                                    // ccList_mail_address is the text between GetString218 and
                                    // bet. Both come from the same piece, so a piece can supply
                                    // one, both or neither.
                                    string tolist = FindTextBetween(split_str, StringTable.blu(), StringTable.blv());
                                    string ccList_mail_address = FindTextBetween(split_str, StringTable.GetString218(), StringTable.bet());
                                    if (!string.IsNullOrEmpty(tolist))
                                    {
                                        MimeHeader tempMime = new MimeHeader();

                                        tempMime.propertyName = StringTable.blw();
                                        tempMime.propertyValue = tolist;
                                        mimeheaderList.Add(tempMime);
                                    }
                                    // The blx entry is added only when it differs from tolist
                                    // ignoring case. If both lookups on a piece return X, only the
                                    // blw entry for X is produced; if they return X and Y, both
                                    // entries are added.
                                    if (!string.IsNullOrEmpty(ccList_mail_address) && tolist.ToLower() != ccList_mail_address.ToLower())
                                    {
                                        MimeHeader tempMime = new MimeHeader();
                                        tempMime.propertyName = StringTable.blx();
                                        tempMime.propertyValue = ccList_mail_address;
                                        mimeheaderList.Add(tempMime);
                                    }
                                }
                            }
                        }
                        else if(str_replaced_value.ToLower().Contains(StringTable.bly()))
                        {
                            string strRepresentingEmailAddress = str_replaced_value;
                            // blz and bma are removed first, so neither can appear inside the
                            // value taken between bly and ahw.
                            strRepresentingEmailAddress = strRepresentingEmailAddress.Replace(StringTable.blz(), StringTable.GetString1());
                            strRepresentingEmailAddress = strRepresentingEmailAddress.Replace(StringTable.bma(), StringTable.GetString1());

                            string strRepresentingEmailAdd = FindTextBetween(strRepresentingEmailAddress, StringTable.bly(), StringTable.ahw());
                            if (string.IsNullOrEmpty(strRepresentingEmailAdd))
                            {
                                // When the bly-to-ahw lookup finds nothing, bmb is tried as the
                                // start marker, still ending at ahw. Only a non-empty result adds
                                // a bmc entry.
                                strRepresentingEmailAdd = FindTextBetween(strRepresentingEmailAddress, StringTable.bmb(), StringTable.ahw());
                            }
                            if (!string.IsNullOrEmpty(strRepresentingEmailAdd))
                            {
                                MimeHeader tempMime = new MimeHeader();

                                tempMime.propertyName = StringTable.bmc();
                                tempMime.propertyValue = strRepresentingEmailAdd;
                                mimeheaderList.Add(tempMime);
                            }
                        }
                    }
                }

            }
            else
            {
                foreach (string str_replaced_value in strValue)
                {
                    // This branch takes only segments free of all six markers. It then treats the
                    // first bmf in the segment as the name/value boundary.
                    if (!str_replaced_value.Contains(StringTable.blr())
                       && !str_replaced_value.Contains(StringTable.ahw())
                       && !str_replaced_value.Contains(StringTable.awy())
                       && !str_replaced_value.Contains(StringTable.bmd())
                       && !str_replaced_value.Contains(StringTable.bme())
                       && !str_replaced_value.Contains(StringTable.bls()))
                    {
                        if (str_replaced_value.Contains(StringTable.bmf()))
                        {
                            // Because the segment contains bmf, the split gives at least two
                            // parts. With N + bmf + V, the name is N and the value is V,
                            // untrimmed. With N + bmf + X + bmf + Y there are three parts, so the
                            // value is rebuilt from the whole segment instead.
                            string[] split_final_value = str_replaced_value.Split(new string[] { StringTable.bmf() }, StringSplitOptions.None);
                            MimeHeader tempMime = new MimeHeader();
                            string propertyname = split_final_value[0];
                            // axx is stripped from the name, but the name is not trimmed, so any
                            // surrounding whitespace stays part of it.
                            propertyname = propertyname.Replace(StringTable.axx(), StringTable.GetString1());
                            tempMime.propertyName = propertyname;
                            string propertyvalue = StringTable.GetString1();
                            if (split_final_value.Count() == 2)
                            {
                                propertyvalue = split_final_value[1];
                            }
                            else
                            {
                                // Removing N + bmf from the segment leaves X + bmf + Y, which is
                                // then trimmed. Replace removes every occurrence of that text, not
                                // only the leading one.
                                propertyvalue = str_replaced_value.Replace(split_final_value[0] + StringTable.bmf(), StringTable.GetString1());
                                propertyvalue = propertyvalue.Trim();
                            }
                            // Restores the original blg and bli text that the substitutions at the
                            // start of the method replaced; this happens only in values, never in
                            // names.
                            propertyvalue = propertyvalue.Replace(StringTable.blh(), StringTable.blg());
                            propertyvalue = propertyvalue.Replace(StringTable.blj(), StringTable.bli());
                            tempMime.propertyValue = propertyvalue;
                            mimeheaderInfo.AppendLine(tempMime.propertyName + StringTable.bmf() + propertyvalue);
                            mimeheaderList.Add(tempMime);
                        }
                        else if (!string.IsNullOrEmpty(str_replaced_value))
                        {
                            mimeheaderInfo.AppendLine(str_replaced_value);
                        }
                    }
                }
            }
            // The list can be empty, for instance when no segment passes the tests.
            // LoadMessageHeader2013 then relies on its fallback extractors.
            return mimeheaderList;
        }

        /// <summary>
        /// find sender and receiver address in string
        /// </summary>
        /// <param name="regValue"></param>
        /// <param name="split_colon_value"></param>
        /// <returns></returns>
        private string ExtractAddressHeaders(string regValue, List<MimeHeader> split_colon_value)
        {
            // This pulls identifying values out of raw field text and
            // appends them to the supplied header list. It returns the last value it looked for,
            // which may be empty even when entries were added.
            string address = StringTable.GetString1();
            // Any exception is swallowed. Entries already appended stay in split_colon_value, and
            // address keeps its last assigned value.
            try
            {
                if (!string.IsNullOrEmpty(regValue))
                {
                    // Outer segments come from splitting on bmg. A null or empty regValue skips
                    // all of this and returns the starting value.
                    string[] split_regvalue = regValue.Split(new string[] { StringTable.bmg() }, StringSplitOptions.None);
                    foreach (string str_value in split_regvalue)
                    {
                        if (!string.IsNullOrEmpty(str_value))
                        {
                            // Further split segments are examined only while address is still
                            // empty. The last of the three lookups on a matching entry decides
                            // whether scanning of later segments continues.
                            if (string.IsNullOrEmpty(address))
                            {
                                // Only segments holding both GetString225 and ads are split
                                // further, on bmh.
                                if (str_value.Contains(StringTable.GetString225()) && str_value.Contains(StringTable.ads()))
                                {
                                    string[] split_str_value = str_value.Split(new string[] { StringTable.bmh() }, StringSplitOptions.None);
                                    foreach (string strValue in split_str_value)
                                    {
                                        // A piece qualifies when it lacks bmi but has both
                                        // GetString225 and ads, or when it contains bmj regardless
                                        // of the others.
                                        if ((!strValue.Contains(StringTable.bmi()) && strValue.Contains(StringTable.GetString225()) && strValue.Contains(StringTable.ads())) || strValue.Contains(StringTable.bmj()))
                                        {
                                            // Entries are cut on ahw and bee. An entry must
                                            // contain bet, because bet is the end marker of all
                                            // three lookups.
                                            string[] split_entry_value = strValue.Split(new string[] { StringTable.ahw(), StringTable.bee() }, StringSplitOptions.None);
                                            foreach (string entryValue in split_entry_value)
                                            {
                                                if (!string.IsNullOrEmpty(entryValue) && entryValue.Contains(StringTable.bet()))
                                                {
                                                    // Three lookups run on the same entry with different
                                                    // start markers. Each non-empty result is appended:
                                                    // the first two under GetString233 and the third
                                                    // under GetString237. address is overwritten each
                                                    // time, so only the awj result is returned.
                                                    address = FindTextBetween(entryValue, StringTable.auo(), StringTable.bet());
                                                    if (!string.IsNullOrEmpty(address))
                                                    {
                                                        MimeHeader tempMime = new MimeHeader();

                                                        tempMime.propertyName = StringTable.GetString233();
                                                        tempMime.propertyValue = address;
                                                        split_colon_value.Add(tempMime);
                                                    }

                                                    // The awi lookup stores under the same GetString233
                                                    // name as the auo lookup, so one entry can add two
                                                    // GetString233 entries. The same text found by both
                                                    // is added twice.
                                                    address = FindTextBetween(entryValue, StringTable.awi(), StringTable.bet());
                                                    if (!string.IsNullOrEmpty(address))
                                                    {
                                                        MimeHeader tempMime = new MimeHeader();

                                                        tempMime.propertyName = StringTable.GetString233();
                                                        tempMime.propertyValue = address;
                                                        split_colon_value.Add(tempMime);
                                                    }

                                                    address = FindTextBetween(entryValue, StringTable.awj(), StringTable.bet());
                                                    if (!string.IsNullOrEmpty(address))
                                                    {
                                                        MimeHeader tempMime = new MimeHeader();

                                                        tempMime.propertyName = StringTable.GetString237();
                                                        tempMime.propertyValue = address;
                                                        split_colon_value.Add(tempMime);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // The stop check sits only at segment level, so every entry of the current segment is
            // still processed. A later entry therefore resets address to whatever its awj lookup
            // returns.
            return address;   
        }

        /// <summary>
        /// Add missing header value into the list
        /// </summary>
        /// <param name="contentList"></param>
        /// <param name="strMissingValue"></param>
        /// <returns></returns>
        private List<string> AddUniqueString(string strMissingValue, List<string> contentList)
        {
            // This adds strMissingValue only if an exact, case-sensitive match is not
            // already in the list. It changes the list passed in and returns that same list, so
            // assigning the result changes nothing.
            bool check_missing_value = false;
            // string == is an ordinal, case-sensitive comparison, so values differing only in case
            // or surrounding spaces are both kept. The scan is linear, so building a list of n
            // values this way takes on the order of n squared comparisons.
            foreach (string mailAddress in contentList)
            {
                if (mailAddress == strMissingValue)
                {
                    check_missing_value = true;
                    break;
                }
            }
            if (!check_missing_value)
            {
                contentList.Add(strMissingValue);
            }
            return contentList;
        }

        /// <summary>
        /// used to get received header
        /// </summary>
        /// <param name="regValue"></param>
        /// <param name="split_colon_value"></param>
        /// <returns></returns>
        private string ExtractRecipients(string regValue, List<MimeHeader> split_colon_value)
        {
            // mailaddressvalue is the returned text, and it is also what gets written into the
            // GetString237 entry at the end.
            string mailaddressvalue = StringTable.GetString1();
            // Recipients already stored under GetString237, such as those added by
            // ExtractAddressHeaders, seed contentList so they are not added again. check records
            // whether that entry existed; at the end this decides between appending a new entry
            // and updating an existing one.
            string strMailAddress = GetHeaderValue(split_colon_value, StringTable.GetString237());
            bool check = false;
            if (!string.IsNullOrEmpty(strMailAddress))
            {
                check = true;
            }
            List<string> contentList = new List<string>();
            // When strMailAddress is empty, splitting still yields one empty string, so
            // contentList starts with an empty entry. The String.Join below leaves empty entries
            // out.
            foreach (string mailAddress in strMailAddress.Split(new char[] { ',' }))
            {
                // Pieces are not trimmed, so 'a, b' yields 'a' and ' b'. ' b' will not match a
                // later 'b' in AddUniqueString.
                contentList.Add(mailAddress);
            }
            try
            {
                // An empty regValue skips parsing, but the second try still runs and writes the
                // GetString237 entry from the seeded values.
                if (!string.IsNullOrEmpty(regValue))
                {
                    // Segments come from splitting on bmk and bgt. A segment is used only if it is
                    // non-empty, lacks bmi and contains bml.
                    string[] ss = regValue.Split(new string[] { StringTable.bmk(), StringTable.bgt() }, StringSplitOptions.None);
                    foreach (string strRegValue in ss)
                    {
                        if (!strRegValue.Contains(StringTable.bmi()) && !string.IsNullOrEmpty(strRegValue) && strRegValue.Contains(StringTable.bml()))
                        {
                            // Each segment is cut into entries on bee, bmm, ahu and ahw, and
                            // entries containing bmn are ignored. Every other entry takes exactly
                            // one of three branches: both bgk and bgl, else bly, else the generic
                            // auo/awj lookup.
                            string[] split_entry_value = strRegValue.Split(new string[] { StringTable.bee(), StringTable.bmm(), StringTable.ahu(), StringTable.ahw() }, StringSplitOptions.None);
                            foreach (string strEntryValue in split_entry_value)
                            {
                                if (!string.IsNullOrEmpty(strEntryValue) && !strEntryValue.Contains(StringTable.bmn()))
                                {
                                    if (strEntryValue.Contains(StringTable.bgk()) && strEntryValue.Contains(StringTable.bgl()))
                                    {
                                        // This works on the whole segment strRegValue, not on the
                                        // current entry. It replaces auo with bmo and axi with
                                        // bmp, then splits on aht and avw. It runs again for every
                                        // qualifying entry in the segment, and AddUniqueString
                                        // keeps the repeated results from piling up.
                                        string[] split_replaced_value1 = strRegValue.Replace(StringTable.auo(), StringTable.bmo()).Replace(StringTable.axi(), StringTable.bmp()).Split(new string[] { StringTable.aht(), StringTable.avw() }, StringSplitOptions.None);
                                        foreach (string strSplitReplaceValue in split_replaced_value1)
                                        {
                                            if (!string.IsNullOrEmpty(strSplitReplaceValue))
                                            {
                                                if (strSplitReplaceValue.Contains(StringTable.bgk()) && strSplitReplaceValue.Contains(StringTable.bgl()))
                                                {

                                                    // Pieces holding both bgk and bgl go through
                                                    // ExtractEmailAddresses, and bmq is removed from the
                                                    // result before it is added.
                                                    string send_replace_str = ExtractEmailAddresses(strSplitReplaceValue);
                                                    send_replace_str = send_replace_str.Replace(StringTable.bmq(), StringTable.GetString1());
                                                    contentList = AddUniqueString(send_replace_str, contentList);

                                                }
                                                else if (!strSplitReplaceValue.Contains('\uFFFD')
                                                     && !strSplitReplaceValue.Contains(':'))
                                                {
                                                    // Two lookups start at GetString1 and end at blv and
                                                    // at bet. Each result is kept only when longer than
                                                    // 2 characters, so 'ab' is dropped and 'abc' is
                                                    // kept.
                                                    string fromAndress = FindTextBetween(strSplitReplaceValue, StringTable.GetString1(), StringTable.blv());
                                                    if (!string.IsNullOrEmpty(fromAndress) && fromAndress.Length > 2)
                                                    {
                                                        contentList = AddUniqueString(fromAndress, contentList);
                                                    }
                                                    fromAndress = FindTextBetween(strSplitReplaceValue, StringTable.GetString1(), StringTable.bet());
                                                    if (!string.IsNullOrEmpty(fromAndress) && fromAndress.Length > 2)
                                                    {
                                                        contentList = AddUniqueString(fromAndress, contentList);
                                                    }
                                                }
                                            }
                                        }

                                    }
                                    else if (strEntryValue.Contains(StringTable.bly()))
                                    {

                                        // For bly entries, the auo-to-blv text is tried first. The
                                        // fallback takes the text after bly, with GetString1 as
                                        // the end marker.
                                        string frmaddrvalue1 = FindTextBetween(strEntryValue, StringTable.auo(), StringTable.blv());
                                        if (string.IsNullOrEmpty(frmaddrvalue1))
                                        {
                                            frmaddrvalue1 = FindTextBetween(strEntryValue, StringTable.bly(), StringTable.GetString1());
                                        }
                                        if (!string.IsNullOrEmpty(frmaddrvalue1))
                                        {
                                            contentList = AddUniqueString(frmaddrvalue1, contentList);
                                        }

                                    }
                                    else
                                    {
                                        // Generic entries try the auo-to-blv text first, then
                                        // awj-to-blv; only a non-empty result is added.
                                        string fromAndress2 = FindTextBetween(strEntryValue, StringTable.auo(), StringTable.blv());
                                        if (string.IsNullOrEmpty(fromAndress2))
                                        {
                                            fromAndress2 = FindTextBetween(strEntryValue, StringTable.awj(), StringTable.blv());
                                        }

                                        if (!string.IsNullOrEmpty(fromAndress2))
                                        {
                                            contentList = AddUniqueString(fromAndress2, contentList);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // The first try swallows parsing exceptions and keeps whatever contentList gathered,
            // so this block still runs and writes the result.
            try
            {

                // Values that contain both bgk and bgl are preferred. They are joined with
                // GetString230, and the trailing separator is cut off by dropping one character,
                // which assumes GetString230 is one character long. Only when none qualify are all
                // non-empty entries joined.
                if ((contentList != null) && (contentList.Count > 0))
                {
                    // contentList always holds at least one entry here, because splitting a string
                    // yields at least one piece, so this block is reached whenever the method gets
                    // this far.
                    foreach (string strMailValue in contentList)
                    {
                        if (strMailValue.Contains(StringTable.bgk()) && strMailValue.Contains(StringTable.bgl()))
                        {
                            mailaddressvalue += strMailValue + StringTable.GetString230();
                        }
                    }

                    if (string.IsNullOrEmpty(mailaddressvalue))
                    {
                        // Inside this branch, contentList '', 'p', 'q' drops the empty entry and
                        // gives 'p' + GetString230 + 'q'.
                        mailaddressvalue = String.Join(StringTable.GetString230(), contentList.Where(s => !string.IsNullOrEmpty(s)).ToArray());
                    }
                    else
                    {
                        mailaddressvalue = mailaddressvalue.Substring(0, mailaddressvalue.Length - 1);
                    }
                    // check comes from the start of the method. If no GetString237 entry existed,
                    // a new one is appended even when the joined value is empty.
                    if (!check)
                    {
                        MimeHeader tempMime = new MimeHeader();

                        tempMime.propertyName = StringTable.GetString237();
                        tempMime.propertyValue = mailaddressvalue;
                        split_colon_value.Add(tempMime);
                    }
                    else
                    {
                        // The update compares names, lowercased and trimmed, against bmr, not
                        // against GetString237. Only the first match changes. If none matches, the
                        // list stays as it was, but the value is still returned.
                        foreach (MimeHeader mht in split_colon_value)
                        {
                            if (mht.propertyName.ToLower().Trim() == StringTable.bmr())
                            {
                                mht.propertyValue = mailaddressvalue;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // LoadMessageHeader2013 uses this return value directly as message_to.
            return mailaddressvalue;
        }

        /// <summary>
        /// used to get the subject
        /// </summary>
        /// <param name="regValue"></param>
        /// <param name="split_colon_value"></param>
        /// <returns></returns>
        private string ExtractSubjectHeader(string regValue, List<MimeHeader> split_colon_value)
        {
            // fromEntry is both the result and the guard: once a value has been stored under
            // GetString236, later segments are skipped.
            string fromEntry = StringTable.GetString1();
            try
            {
                if (!string.IsNullOrEmpty(regValue))
                {
                    // TrimEntryValue runs before ahw is removed and before the split, so it sees
                    // the text with ahw still in place.
                    regValue = TrimEntryValue(regValue);
                    regValue = regValue.Replace(StringTable.ahw(), StringTable.GetString1());
                    // RemoveEmptyEntries drops empty segments here, unlike the splits in
                    // ExtractAddressHeaders and ExtractRecipients, which keep them.
                    string[] strRegValue = regValue.Split(new string[] { StringTable.bmg() }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string strRegValueCheck in strRegValue)
                    {
                        if (string.IsNullOrEmpty(fromEntry))
                        {
                            // Segments without bmi are searched entry by entry. Segments
                            // containing bmi go straight to the avl-to-bmu lookup in the else
                            // branch.
                            if (!strRegValueCheck.Contains(StringTable.bmi()))
                            {
                                // Entries come from splitting on aya. Only non-empty entries that
                                // contain both bet and auo are tried.
                                string[] entryInfo = strRegValueCheck.Split(new string[] { StringTable.aya() }, StringSplitOptions.None);
                                foreach (string strEntry in entryInfo)
                                {
                                    if (!string.IsNullOrEmpty(strEntry) && strEntry.Contains(StringTable.bet()) && strEntry.Contains(StringTable.auo()))
                                    {
                                        // Start marker auo is tried with three end markers in
                                        // order: bms, then bmt, then bet. If all fail, the whole
                                        // segment is searched between avl and bmu. The first
                                        // non-empty result wins.
                                        fromEntry = FindTextBetween(strEntry, StringTable.auo(), StringTable.bms());
                                        if (string.IsNullOrEmpty(fromEntry))
                                        {
                                            fromEntry = FindTextBetween(strEntry, StringTable.auo(), StringTable.bmt());
                                        }
                                        if (string.IsNullOrEmpty(fromEntry))
                                        {
                                            fromEntry = FindTextBetween(strEntry, StringTable.auo(), StringTable.bet());
                                        }
                                        if (string.IsNullOrEmpty(fromEntry))
                                        {
                                            fromEntry = FindTextBetween(strRegValueCheck, StringTable.avl(), StringTable.bmu());
                                        }
                                        // While the value still contains auo, the auo lookup is
                                        // applied to its own result with GetString1 as the end
                                        // marker. The loop ends only once the value is free of
                                        // auo.
                                        while (fromEntry.Contains(StringTable.auo()))
                                        {
                                            fromEntry = FindTextBetween(fromEntry, StringTable.auo(), StringTable.GetString1());
                                        }
                                        // bmv is removed last. If that leaves nothing, no entry is
                                        // added, and the next entry, then the next segment, is
                                        // tried.
                                        fromEntry = fromEntry.Replace(StringTable.bmv(), StringTable.GetString1());
                                        if (!string.IsNullOrEmpty(fromEntry))
                                        {
                                            MimeHeader tempMime = new MimeHeader();

                                            tempMime.propertyName = StringTable.GetString236();
                                            tempMime.propertyValue = fromEntry;
                                            split_colon_value.Add(tempMime);
                                            // break leaves only the entry loop. The guard on
                                            // fromEntry then skips the remaining segments.
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // This else sits directly in the segment loop, so the break after
                                // a stored value ends the whole search at once.
                                fromEntry = FindTextBetween(strRegValueCheck, StringTable.avl(), StringTable.bmu());
                                if (!string.IsNullOrEmpty(fromEntry))
                                {
                                    MimeHeader tempMime = new MimeHeader();

                                    tempMime.propertyName = StringTable.GetString236();
                                    tempMime.propertyValue = fromEntry;
                                    split_colon_value.Add(tempMime);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // After a swallowed exception, the value found so far is returned.
            // LoadMessageHeader2013 ignores the return and reads GetString236 from the list.
            return fromEntry;
        }

        /// <summary>
        /// Load the header info from elbetix edb file
        /// </summary>
        /// <param name="currentSelectedFolder"></param>
        /// <returns></returns>
        public List<MailBoxMessageHeader> LoadMessageHeader2013(MailboxFolder currentSelectedFolder)
        {
            // The list comes back empty when the folder is null, the table or its columns are not
            // found, or extraction yields nothing.
            List<MailBoxMessageHeader> messageDataList = new List<MailBoxMessageHeader>();
            if (currentSelectedFolder != null)
            {
                // The table name is bdu followed by the folder's table_name, with GetString1 as
                // the second argument to GetTableInfo.
                string tableName = StringTable.bdu() + currentSelectedFolder.table_name;
                Esedb_table_info tableObj = GetTableInfo(tableName, StringTable.GetString1());
                if (tableObj != null)
                {
                    // Column names come from the comma-separated HEADER_2013_COLUMN. A null column
                    // list ends loading here.
                    var tableColumnList = TableColumnList(tableObj.Table_Name, DatabaseHeaderInfo.HEADER_2013_COLUMN.Split(new char[] { ',' }));
                    if (tableColumnList != null)
                    {
                        AppendLog(StringTable.bhf());
                        // Unlike the 2010 path, this call passes true, bmw and the folder id. Each
                        // row is still checked against folder_id below.
                        var extractedColumnResultList = ExtractMailBoxTableData(tableObj.Table_Name, tableColumnList, true, StringTable.bmw(), currentSelectedFolder.folder_id);
                        if (extractedColumnResultList != null)
                        {
                            // Progress reporting is optional, and its exceptions are ignored so a
                            // failing callback cannot stop loading. The range given runs from 0 to
                            // the number of extracted results.
                            try
                            {
                                if (callback != null)
                                {
                                    callback.Begin(0, extractedColumnResultList.Count);
                                }
                            }
                            catch
                            {
                            }
                            int count = 0;
                            foreach (var extractedColumnResult in extractedColumnResultList)
                            {
                                // Any exception while building a message is swallowed and that
                                // message is left out. A null header_type, for example, passes the
                                // equality tests below and then throws at Contains. The abort
                                // check sits inside the same try, so a row that throws before
                                // reaching it skips the check.
                                try
                                {
                                    MailBoxMessageHeader messageData = new MailBoxMessageHeader();
                                    List<System.Collections.Hashtable> keyValuePair = extractedColumnResult.Rows;
                                    if (keyValuePair != null)
                                    {
                                        //get folder id from table
                                        string folderid = GetColumnValue(StringTable.bkb(), keyValuePair);

                                        //folder id checking for filtering the header list
                                        if (currentSelectedFolder.folder_id == folderid)
                                        {
                                            //get value by index from hash table row
                                            string header_type = GetColumnValue(StringTable.bmx(), keyValuePair);
                                            // Rows whose type equals any listed value, or contains
                                            // bnd or bne, are skipped. The first fourteen values
                                            // are the whole 2010 exclusion list; the rest apply
                                            // only here.
                                            if (header_type != StringTable.bhv()
                                                && header_type != StringTable.bhw()
                                                && header_type != StringTable.bhx()
                                                && header_type != StringTable.bhy()
                                                && header_type != StringTable.bhz()
                                                && header_type != StringTable.bia()
                                                && header_type != StringTable.bib()
                                                && header_type != StringTable.bic()
                                                && header_type != StringTable.bid()
                                                && header_type != StringTable.bie()
                                                && header_type != StringTable.bif()
                                                && header_type != StringTable.big()
                                                && header_type != StringTable.bih()
                                                && header_type != StringTable.biy()
                                                && header_type != StringTable.bmy()
                                                && header_type != StringTable.bmz()
                                                && header_type != StringTable.bik()
                                                && header_type != StringTable.bna()
                                                && header_type != StringTable.bij()
                                                && header_type != StringTable.bnb()
                                                && header_type != StringTable.bnc()
                                                && header_type != StringTable.bil()
                                                && header_type != StringTable.bii()
                                                && !header_type.Contains(StringTable.bnd())
                                                && !header_type.Contains(StringTable.bne()))
                                            {
                                                //get value by index from hash table row
                                                string id = GetColumnValue(StringTable.bnf(), keyValuePair);
                                                string hasattachment = GetColumnValue(StringTable.bng(), keyValuePair);
                                                string unparsed_field = GetColumnValue(StringTable.bec(), keyValuePair);
                                                string sent_representing_name = GetColumnValue(StringTable.GetString235(), keyValuePair);
                                                string received_field = GetColumnValue(StringTable.bnh(), keyValuePair);
                                                // received_field, unparsed_field and the MIME header
                                                // column are decoded with HexToText before any text
                                                // parsing. received_field feeds ExtractRecipients,
                                                // and unparsed_field feeds the address and subject
                                                // fallbacks.
                                                received_field = HexToText(received_field);
                                                unparsed_field = HexToText(unparsed_field);
                                                string from = StringTable.GetString1();
                                                string subject = StringTable.GetString1();
                                                string message_to = StringTable.GetString1();
                                                string message_cc = StringTable.GetString1();
                                                string message_bcc = StringTable.GetString1();

                                                string mimeheaderValue = GetColumnValue(StringTable.bed(), keyValuePair);
                                                mimeheaderValue = HexToText(mimeheaderValue);

                                                //used to get the mimeheader value from the unparsed field.
                                                List<MimeHeader> mimeheaderList = ExtractMimeHeaders(mimeheaderValue, header_type);

                                                // "from" holds the GetString233 value, "subject"
                                                // holds the subject (GetString236), and "message_to"
                                                // holds the recipients (GetString237).
                                                from = GetHeaderValue(mimeheaderList, StringTable.GetString233());
                                                subject = GetHeaderValue(mimeheaderList, StringTable.GetString236());
                                                message_to = GetHeaderValue(mimeheaderList, StringTable.GetString237());
                                                message_cc = GetHeaderValue(mimeheaderList, StringTable.GetString238());
                                                message_bcc = GetHeaderValue(mimeheaderList, StringTable.GetString239());

                                                //get the from address
                                                if (string.IsNullOrEmpty(from))
                                                {
                                                    // ExtractAddressHeaders appends to mimeheaderList,
                                                    // and its return value is ignored. The from value is
                                                    // read back from the list.
                                                    ExtractAddressHeaders(unparsed_field, mimeheaderList);
                                                    from = GetHeaderValue(mimeheaderList, StringTable.GetString233());
                                                }
                                                //Get the subject name
                                                if (string.IsNullOrEmpty(subject))
                                                {
                                                    // ExtractSubjectHeader likewise appends to
                                                    // mimeheaderList, and the subject is read back from
                                                    // it. A subject equal to from is then discarded.
                                                    ExtractSubjectHeader(unparsed_field, mimeheaderList);
                                                    subject = GetHeaderValue(mimeheaderList, StringTable.GetString236());
                                                    if (from == subject)
                                                    {
                                                        subject = StringTable.GetString1();
                                                    }
                                                }
                                                // Remove extra text from subject.
                                                if (subject.ToLower().Contains(StringTable.bni()))
                                                {
                                                    subject = subject.Replace(StringTable.bnj(), StringTable.GetString65());
                                                    subject = subject.Replace(StringTable.bnk(), StringTable.GetString1());
                                                    subject = subject.Replace(StringTable.bnl(), StringTable.GetString1());
                                                }

                                                //used to fetch the receiver addresses and store them into mimeheader value
                                                message_to = ExtractRecipients(received_field, mimeheaderList);

                                                // If the recipient parse gave nothing but a received
                                                // field was present, the GetString237 value is read
                                                // back from the list instead.
                                                if (string.IsNullOrEmpty(message_to) && !string.IsNullOrEmpty(received_field))
                                                {
                                                    message_to = GetHeaderValue(mimeheaderList, StringTable.GetString237());
                                                }
                                                if (!string.IsNullOrEmpty(sent_representing_name))
                                                {
                                                    // The representing name is put in front of the
                                                    // subject with GetString65 between, as in the 2010
                                                    // path.
                                                    subject = sent_representing_name + StringTable.GetString65() + subject;
                                                }
                                                // The date is the first non-empty result of
                                                // FormatTimestamp with bnn, trying column bnm first
                                                // and then bno.
                                                string date = GetColumnValue(StringTable.bnm(), keyValuePair);
                                                if (!string.IsNullOrEmpty(date))
                                                {
                                                    date = FormatTimestamp(date, StringTable.bnn());
                                                }
                                                if (string.IsNullOrEmpty(date))
                                                {
                                                    date = GetColumnValue(StringTable.bno(), keyValuePair);
                                                    if (!string.IsNullOrEmpty(date))
                                                    {
                                                        date = FormatTimestamp(date, StringTable.bnn());
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(date))
                                                {
                                                    date = GetColumnValue(StringTable.bnm(), keyValuePair);
                                                    if (!string.IsNullOrEmpty(date))
                                                    {
                                                        date = FormatTimestamp(date, StringTable.bnn());
                                                    }
                                                }
                                                // The creation date comes from bnp alone, formatted
                                                // with bnn only when non-empty.
                                                string createdDate = GetColumnValue(StringTable.bnp(), keyValuePair);
                                                if (!string.IsNullOrEmpty(createdDate))
                                                {
                                                    createdDate = FormatTimestamp(createdDate, StringTable.bnn());
                                                }



                                                // Values are stored only after the type filter has
                                                // passed. message_to, message_cc, message_bcc and
                                                // Header2013Info are set only on this 2013 path.
                                                messageData.message_folder_id = folderid;
                                                messageData.message_header_id = id;
                                                messageData.message_type = header_type;
                                                messageData.message_from = from;
                                                messageData.message_hasattachment = hasattachment;
                                                messageData.message_subject = subject;
                                                messageData.message_date = date;
                                                messageData.Header2013Info = mimeheaderList;
                                                messageData.message_cc = message_cc;
                                                messageData.message_bcc = message_bcc;
                                                messageData.message_to = message_to;
                                                messageData.message_createddate = createdDate;

                                                messageDataList.Add(messageData);
                                                // count rises only for messages actually added, and
                                                // LogStatus receives the value before the increment,
                                                // so the first added message reports 0.
                                                LogStatus(StringTable.bja() + subject, count++);
                                            }
                                        }
                                    }
                                    // Abort is checked after every row, including rows dropped by
                                    // the folder or type filter. Breaking out returns the messages
                                    // gathered so far.
                                    try
                                    {
                                        if (callback != null)
                                        {
                                            if (callback.IsAborting)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    catch { }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            return messageDataList;
        }

        /// <summary>
        /// Load the header info  from elbetix edb file
        /// </summary>
        /// <param name="currentSelectedFolder"></param>
        /// <returns></returns>
        public List<MailBoxMessageHeader> LoadMessageHeader2010(MailboxFolder currentSelectedFolder, Mailbox currentSelectedMailbox)
        {

            // Returns an empty list under the same conditions as the 2013 path: null folder,
            // missing table, missing columns or no extracted data.
            List<MailBoxMessageHeader> messageDataList = new List<MailBoxMessageHeader>();
            if (currentSelectedFolder != null)
            {
                string tableName = StringTable.GetString1();
                Esedb_table_info tableObj = null;
                // When database_type equals aub, the folder's table_name is appended to bnq to
                // form the table name. Otherwise the table is bnq itself, and table_name goes in
                // as GetTableInfo's second argument.
                if (database_type == StringTable.aub())
                {
                    tableName = StringTable.bnq() + currentSelectedFolder.table_name;
                    tableObj = GetTableInfo(tableName, StringTable.GetString1());

                }
                else
                {
                    tableName = StringTable.bnq();
                    tableObj = GetTableInfo(tableName, currentSelectedFolder.table_name);
                }
                if (tableObj != null)
                {
                    var tableColumnList = TableColumnList(tableObj.Table_Name, DatabaseHeaderInfo.HEADER_2010_COLUMN.Split(new char[] { ',' }));
                    if (tableColumnList != null)
                    {
                        AppendLog(StringTable.bhf());
                        // No folder id is passed here, so the folder filter is applied row by row
                        // further down.
                        var extractedColumnResultList = ExtractMailBoxTableData(tableObj.Table_Name, tableColumnList, false, StringTable.GetString1(), StringTable.GetString1());
                        if (extractedColumnResultList != null)
                        {
                            try
                            {
                                if (callback != null)
                                {
                                    callback.Begin(0, extractedColumnResultList.Count);
                                }
                            }
                            catch
                            {
                            }
                            int count = 0;
                            foreach (var extractedColumnResult in extractedColumnResultList)
                            {
                                try
                                {
                                    MailBoxMessageHeader messageData = new MailBoxMessageHeader();
                                    List<System.Collections.Hashtable> keyValuePair = extractedColumnResult.Rows;
                                    if (keyValuePair != null)
                                    {
                                        // Unlike the 2013 path, every field is read and decoded
                                        // before the type and folder filter, so rows that are
                                        // later dropped still go through all the lookups.
                                        string folderid = GetColumnValue(StringTable.bkl(), keyValuePair);
                                        string id = GetColumnValue(StringTable.bhg(), keyValuePair);
                                        string header_type = GetColumnValue(StringTable.bhh(), keyValuePair);
                                        string from = GetColumnValue(StringTable.bhi(), keyValuePair);
                                        string fromAddress = GetColumnValue(StringTable.bhj(), keyValuePair);
                                        string hasattachment = GetColumnValue(StringTable.bhk(), keyValuePair);

                                        // An empty from falls back to column bhl, decoded with
                                        // DecodeHexField.
                                        if (string.IsNullOrEmpty(from))
                                        {
                                            from = GetColumnValue(StringTable.bhl(), keyValuePair);
                                            if (!string.IsNullOrEmpty(from))
                                            {
                                                from = DecodeHexField(from);
                                            }
                                        }
                                        // fromAddress is accepted only if it contains bgk.
                                        // Otherwise bhm and then bhn are tried, each decoded with
                                        // DecodeHexField. The last value tried is kept even
                                        // without bgk, and the bgk test further down then ignores
                                        // it.
                                        if (string.IsNullOrEmpty(fromAddress) || !fromAddress.Contains(StringTable.bgk()))
                                        {
                                            fromAddress = GetColumnValue(StringTable.bhm(), keyValuePair);
                                            if (!string.IsNullOrEmpty(fromAddress))
                                            {
                                                fromAddress = DecodeHexField(fromAddress);
                                            }
                                        }
                                        if (string.IsNullOrEmpty(fromAddress) || !fromAddress.Contains(StringTable.bgk()))
                                        {
                                            fromAddress = GetColumnValue(StringTable.bhn(), keyValuePair);
                                            if (!string.IsNullOrEmpty(fromAddress))
                                            {
                                                fromAddress = DecodeHexField(fromAddress);
                                            }
                                        }

                                        // Dates try bag, then bho, then bhp, each formatted with
                                        // azg. The first non-empty result is used.
                                        string date = GetColumnValue(StringTable.bag(), keyValuePair);
                                        if (!string.IsNullOrEmpty(date))
                                        {
                                            date = FormatTimestamp(date, StringTable.azg());
                                        }
                                        if (string.IsNullOrEmpty(date))
                                        {
                                            date = GetColumnValue(StringTable.bho(), keyValuePair);
                                            if (!string.IsNullOrEmpty(date))
                                            {
                                                date = FormatTimestamp(date, StringTable.azg());
                                            }
                                        }
                                        if (string.IsNullOrEmpty(date))
                                        {
                                            date = GetColumnValue(StringTable.bhp(), keyValuePair);
                                            if (!string.IsNullOrEmpty(date))
                                            {
                                                date = FormatTimestamp(date, StringTable.azg());
                                            }
                                        }

                                        // The representing name tries bht, then bdg, then bdr.
                                        string sent_representing_name = GetColumnValue(StringTable.bht(), keyValuePair);
                                        if (string.IsNullOrEmpty(sent_representing_name))
                                        {
                                            sent_representing_name = GetColumnValue(StringTable.bdg(), keyValuePair);
                                        }

                                        if (string.IsNullOrEmpty(sent_representing_name))
                                        {
                                            sent_representing_name = GetColumnValue(StringTable.bdr(), keyValuePair);
                                        }
                                        string short_body = GetColumnValue(StringTable.bnr(), keyValuePair);
                                        string subject = GetColumnValue(StringTable.bhu(), keyValuePair);
                                        string mime_content = GetColumnValue(StringTable.azb(), keyValuePair);

                                        // With from 'N' and a fromAddress 'A' that contains bgk,
                                        // the result is 'N' + GetString2 + 'A' + GetString3. A
                                        // from that already contains GetString2 is left unchanged.
                                        if (!string.IsNullOrEmpty(fromAddress) && !from.Contains(StringTable.GetString2()) && fromAddress.Contains(StringTable.bgk()))
                                        {
                                            from = from + StringTable.GetString2() + fromAddress + StringTable.GetString3();
                                        }
                                        // When present, the representing name plus GetString65
                                        // goes in front of the subject. If the combined subject is
                                        // empty, mime_content is used instead.
                                        if (!string.IsNullOrEmpty(sent_representing_name))
                                        {
                                            sent_representing_name = sent_representing_name + StringTable.GetString65();
                                        }
                                        subject = sent_representing_name + subject;
                                        if (string.IsNullOrEmpty(subject))
                                        {
                                            subject = mime_content;
                                        }
                                        // The type exclusions here match the first fourteen of the
                                        // 2013 list, and rows belonging to another folder are
                                        // dropped as well.
                                        if (header_type != StringTable.bhv()
                                                && header_type != StringTable.bhw()
                                                && header_type != StringTable.bhx()
                                                && header_type != StringTable.bhy()
                                                && header_type != StringTable.bhz()
                                                && header_type != StringTable.bia()
                                                && header_type != StringTable.bib()
                                                && header_type != StringTable.bic()
                                                && header_type != StringTable.bid()
                                                && header_type != StringTable.bie()
                                                && header_type != StringTable.bif()
                                                && header_type != StringTable.big()
                                                && header_type != StringTable.bih()
                                                && header_type != StringTable.biy()
                                                && currentSelectedFolder.folder_id == folderid)
                                        {
                                            // This path sets short_body but not message_to,
                                            // message_cc, message_bcc or Header2013Info.
                                            messageData.message_folder_id = folderid;
                                            messageData.message_header_id = id;
                                            messageData.message_type = header_type;
                                            messageData.message_from = from;
                                            messageData.message_hasattachment = hasattachment;
                                            messageData.message_subject = subject;
                                            messageData.message_date = date;
                                            messageData.short_body = short_body;


                                            messageDataList.Add(messageData);
                                            LogStatus(StringTable.bja() + subject, count++);
                                        }
                                    }
                                    // Abort is checked after every row, as on the 2013 path, and
                                    // ends the loop with the messages gathered so far.
                                    try
                                    {
                                        if (callback != null)
                                        {
                                            if (callback.IsAborting)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    catch { }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            return messageDataList;
        }

        /// <summary>
        /// Load the header info  from elbetix edb file
        /// </summary>
        /// <param name="RootNode"></param>
        public void Load_ESEDB_2010_PublicFolderInformation(TreeNode RootNode)
        {
            // addmbfolder carries RootNode to each ListMailboxBuilder created below.
            FolderTreeContext addmbfolder = new FolderTreeContext();
            addmbfolder.RootNode = RootNode;
            // Folder rows are read only while MailBoxFolderList is null. Later calls reuse the
            // cached list and only rebuild mailboxes and tree nodes from it.
            if (MailBoxFolderList == null)
            {
                MailBoxFolderList = new List<MailboxFolder>();
                // Folders come from table bkk with the FOLDER_20032007_COLUMN columns. This loop
                // has no try, so an exception, such as int.Parse on a folder id with non-hex
                // characters, leaves the method.
                Esedb_table_info tableObj = GetTableInfo(StringTable.bkk(), StringTable.GetString1());
                if (tableObj != null)
                {
                    var tableColumnList = TableColumnList(tableObj.Table_Name, DatabaseHeaderInfo.FOLDER_20032007_COLUMN.Split(new char[] { ',' }));
                    if (tableColumnList != null)
                    {
                        var extractedColumnResultList = ExtractMailBoxTableData(tableObj.Table_Name, tableColumnList, false, StringTable.GetString1(), StringTable.GetString1());
                        if (extractedColumnResultList != null)
                        {
                            foreach (var extractedColumnResult in extractedColumnResultList)
                            {
                                MailboxFolder folder = new MailboxFolder();
                                List<System.Collections.Hashtable> keyValuePair = extractedColumnResult.Rows;
                                if (keyValuePair != null)
                                {
                                    //get folder id from table
                                    string folder_id = GetColumnValue(StringTable.bkl(), keyValuePair);
                                    string parent_folder_id = GetColumnValue(StringTable.bkm(), keyValuePair);
                                    string mailbox_id = GetColumnValue(StringTable.bkn(), keyValuePair);
                                    string folder_name = GetColumnValue(StringTable.bai(), keyValuePair);
                                    string folder_class = GetColumnValue(StringTable.bko(), keyValuePair);
                                    // The mailbox name is looked up by mailbox_id, and trailing
                                    // NUL characters are trimmed off.
                                    string mailbox_name = Get_mailbox_name(mailbox_id);
                                    string table_name = StringTable.GetString1();
                                    if (!string.IsNullOrEmpty(mailbox_name))
                                    {
                                        mailbox_name = mailbox_name.TrimEnd('\0');
                                    }
                                    // A null folder_id, or one shorter than 8 characters, leaves
                                    // table_name at GetString1. An id of 8 to 15 characters gets
                                    // only the decimal first part, with tempfolder2 left at
                                    // GetString1.
                                    if (folder_id != null)
                                    {
                                        string tempfolder1 = StringTable.GetString1();
                                        string tempfolder2 = StringTable.GetString1();
                                        // Derives table_name from the hex folder id. The first 8
                                        // characters have their trailing zero bytes ("00" pairs)
                                        // removed and are then parsed as hex into decimal; the
                                        // next 8 have their leading zeros removed and stay hex.
                                        // For example, "1A000000" + "00000B2F" gives "26" + bkp +
                                        // "B2F", and "20000000" gives "32".
                                        if (folder_id.Length >= 8)
                                        {
                                            if (folder_id.Length >= 8)
                                            {
                                                tempfolder1 = folder_id.Substring(0, 8);
                                                // Keeping (trimmed length + 1) / 2 * 2 characters
                                                // rounds the trimmed text up to whole hex pairs.
                                                // '10000000' trims to '1', keeps '10' and gives 16;
                                                // '1A0B0000' keeps '1A0B' and gives 6667; '00000000'
                                                // keeps nothing and is not parsed. Values from
                                                // '80000000' upward parse to negative ints, so
                                                // 'FFFFFFFF' gives -1.
                                                tempfolder1 = tempfolder1.Substring(0, (tempfolder1.TrimEnd('0').Length + 1) / 2 * 2);
                                                if (!string.IsNullOrEmpty(tempfolder1))
                                                {
                                                    tempfolder1 = int.Parse(tempfolder1, System.Globalization.NumberStyles.HexNumber).ToString();
                                                }

                                            }
                                            if (folder_id.Length >= 16)
                                            {
                                                tempfolder2 = folder_id.Substring(8, 8);
                                                // The second part stays in hex and only loses
                                                // leading zeros: '0000001F' becomes '1F' and
                                                // '00000000' becomes empty.
                                                tempfolder2 = tempfolder2.TrimStart('0');
                                            }
                                            table_name = tempfolder1 + StringTable.bkp() + tempfolder2;
                                        }
                                    }
                                    // Each of these markers is removed from the folder name before
                                    // ReplaceInvalidChars runs. The cleaned name is what
                                    // AddMailbox later compares against bns, bjk and bjl.
                                    folder_name = folder_name.Replace(StringTable.bkg(), StringTable.GetString1());
                                    folder_name = folder_name.Replace(StringTable.GetString225(), StringTable.GetString1());
                                    folder_name = folder_name.Replace(StringTable.ads(), StringTable.GetString1());
                                    folder_name = folder_name.Replace(StringTable.GetString364(), StringTable.GetString1());
                                    folder_name = folder_name.Replace(StringTable.GetString60(), StringTable.GetString1());
                                    folder_name = folder_name.Replace(StringTable.GetString59(), StringTable.GetString1());
                                    folder_name = folder_name.Replace(StringTable.bgr(), StringTable.GetString1());
                                    folder_name = folder_name.Replace(StringTable.bkh(), StringTable.GetString1());
                                    folder_name = folder_name.Replace(StringTable.bki(), StringTable.GetString1());
                                    folder_name = ReplaceInvalidChars(folder_name);
                                    folder.folder_id = folder_id;
                                    folder.parent_folder_id = parent_folder_id;
                                    folder.folder_name = folder_name;
                                    folder.mailbox_id = mailbox_id;
                                    folder.mailbox_name = mailbox_name;
                                    folder.folder_class = folder_class;
                                    folder.table_name = table_name;
                                    MailBoxFolderList.Add(folder);
                                }
                            }
                        }
                    }
                }
            }
            // AddMailbox runs for every cached folder on every call. Only folders that pass its
            // name and parent tests become mailboxes.
            foreach (var folder in MailBoxFolderList)
            {
                AddMailbox(folder.mailbox_id, folder.parent_folder_id, folder.folder_name);
            }
            if (MailBoxList != null)
            {
                foreach (var mailbox in MailBoxList)
                {
                    // A new builder per mailbox carries that mailbox and the shared root context
                    // into the methods invoked on the UI thread.
                    ListMailboxBuilder temp_reInvokemailbox = new ListMailboxBuilder();
                    temp_reInvokemailbox.Root = addmbfolder;
                    temp_reInvokemailbox.mailbox = mailbox;
                    // folderid holds the mailbox_id, not a folder id. GetMailboxFolders and
                    // AddFolderNodes are keyed by it.
                    string folderid = temp_reInvokemailbox.mailbox.mailbox_id;
                    // Control.Invoke blocks until EnsureMailboxNode has run on the UI thread, so
                    // node creation finishes before folders are added. On the UI thread itself,
                    // the node is created inline only while RootMailBoxNode is still null, and
                    // failures are ignored.
                    if (treeView1.InvokeRequired)
                    {
                        treeView1.Invoke(new MethodInvoker(temp_reInvokemailbox.EnsureMailboxNode));
                    }
                    else
                    {
                        try
                        {
                            if (temp_reInvokemailbox.mailbox.RootMailBoxNode == null)
                            {
                                temp_reInvokemailbox.mailbox.RootMailBoxNode = temp_reInvokemailbox.Root.RootNode.Nodes.Add(temp_reInvokemailbox.mailbox.mailbox_name);
                            }
                        }
                        catch
                        {
                        }
                    }
                    // This mailbox's folders are stored on the mailbox and then added as nodes
                    // under its RootMailBoxNode.
                    List<MailboxFolder> folderlist1 = GetMailboxFolders(folderid);
                    temp_reInvokemailbox.mailbox.FolderList = folderlist1;
                    AddFolderNodes(folderlist1, temp_reInvokemailbox.mailbox.RootMailBoxNode, folderid);
                    // Expansion comes last, so ExpandAll covers the folder nodes just added. Off
                    // the UI thread it runs through ExpandMailboxNode via Invoke.
                    if (treeView1.InvokeRequired)
                    {
                        treeView1.Invoke(new MethodInvoker(temp_reInvokemailbox.ExpandMailboxNode));
                    }
                    else
                    {
                        try
                        {
                            temp_reInvokemailbox.mailbox.RootMailBoxNode.ExpandAll();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// add all folder into list
        /// </summary>
        /// <param name="mailboxid"></param>
        /// <param name="parentfolderid"></param>
        /// <param name="foldername"></param>
        private void AddMailbox(string mailboxid, string parentfolderid, string foldername)
        {
            // MailBoxList is created on first use and only grows after that. Nothing here removes
            // entries or checks for duplicates, so two qualifying folders with the same mailbox id
            // give two Mailbox entries.
            if (MailBoxList == null)
            {
                MailBoxList = new List<Mailbox>();
            }
            // Any exception is swallowed and that folder simply does not become a mailbox.
            try
            {
                // Folders named bns, bjk or bjl never become mailboxes.
                if (foldername != StringTable.bns() && foldername != StringTable.bjk()
                    && foldername != StringTable.bjl())
                {
                    // A folder becomes a mailbox only when its parent id is bnt, bnu, bnv, bnw or
                    // GetString1. The comparisons are exact and case-sensitive.
                    if (parentfolderid == StringTable.bnt()
                        || parentfolderid == StringTable.bnu()
                        || parentfolderid == StringTable.bnv()
                        || parentfolderid == StringTable.bnw()
                        || parentfolderid == StringTable.GetString1())
                    {
                        // ahw is removed and invalid characters are replaced before the name is
                        // stored; mailbox_id is kept exactly as given.
                        foldername = foldername.Replace(StringTable.ahw(), StringTable.GetString1());

                        Mailbox boxinfo = new Mailbox();
                        boxinfo.mailbox_id = mailboxid;
                        foldername = ReplaceInvalidChars(foldername);
                        boxinfo.mailbox_name = foldername;
                        MailBoxList.Add(boxinfo);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
