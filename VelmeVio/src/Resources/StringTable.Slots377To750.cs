/*
 * Returns the strings for slots 377 through 750 of a static string table, with one public static
 * accessor per slot. Each accessor returns the entry already held in the Strings array, or, when
 * that entry is null, whatever DecodeString gives for the same slot. Every call passes
 * DecodeString three integers: the slot number, then a second and third value. The ranges from the
 * second value to the second plus the third sit end to end across all accessors, from 6169 to
 * 15717. The accessors share no state beyond Strings and DecodeString, and they may be called in
 * any order.
 */
namespace Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// GetText377 opens this block of slots, and its second argument, 6169, is the lowest in
        /// the block. With a third argument of 3, the next accessor's second argument is 6169 + 3 =
        /// 6172.
        /// </summary>
        public static string GetText377()
        {
            // The ?? operator calls DecodeString only when Strings[377] is null; a non-null entry
            // is returned as it is. Every accessor below follows the same rule. Evaluating
            // Strings[377] would throw NullReferenceException if Strings were null, and
            // IndexOutOfRangeException if it held 377 or fewer elements.
            return StringTable.Strings[377] ?? StringTable.DecodeString(377, 6169, 3);
        }

        /// <summary>
        /// Three numbers must agree in each accessor: the method suffix, the Strings index and
        /// DecodeString's first argument. Here all three are 378. If they differ, the method reads
        /// one slot's entry but decodes for another.
        /// </summary>
        public static string GetText378()
        {
            // 6172 comes from slot 377 (6169 + 3). Adding this call's 8 gives 6180, which is slot
            // 379's second argument.
            return StringTable.Strings[378] ?? StringTable.DecodeString(378, 6172, 8);
        }

        public static string GetText379()
        {
            // 6180 + 3 = 6183 continues the chain into slot 380. No gap or overlap appears between
            // neighbouring calls.
            return StringTable.Strings[379] ?? StringTable.DecodeString(379, 6180, 3);
        }

        public static string GetText380()
        {
            // A third argument of 1 is the smallest in the block, so slot 381 starts just one step
            // later, at 6183 + 1 = 6184.
            return StringTable.Strings[380] ?? StringTable.DecodeString(380, 6183, 1);
        }

        public static string GetText381()
        {
            // The chain goes 6184 + 4 = 6188, which is where slot 382 starts.
            return StringTable.Strings[381] ?? StringTable.DecodeString(381, 6184, 4);
        }

        public static string GetText382()
        {
            return StringTable.Strings[382] ?? StringTable.DecodeString(382, 6188, 7);
        }

        public static string GetText383()
        {
            return StringTable.Strings[383] ?? StringTable.DecodeString(383, 6195, 6);
        }

        public static string GetText384()
        {
            return StringTable.Strings[384] ?? StringTable.DecodeString(384, 6201, 11);
        }

        public static string GetText385()
        {
            return StringTable.Strings[385] ?? StringTable.DecodeString(385, 6212, 10);
        }

        /// <summary>
        /// GetText386 has a third argument of 23, larger than its neighbours, so slot 387 begins at
        /// 6222 + 23 = 6245.
        /// </summary>
        public static string GetText386()
        {
            return StringTable.Strings[386] ?? StringTable.DecodeString(386, 6222, 23);
        }

        public static string GetText387()
        {
            return StringTable.Strings[387] ?? StringTable.DecodeString(387, 6245, 10);
        }

        public static string GetText388()
        {
            return StringTable.Strings[388] ?? StringTable.DecodeString(388, 6255, 10);
        }

        public static string GetText389()
        {
            // Slot 389 covers 6265 up to 6265 + 32 = 6297. That makes 6297 the second argument of
            // slot 390.
            return StringTable.Strings[389] ?? StringTable.DecodeString(389, 6265, 32);
        }

        public static string GetText390()
        {
            return StringTable.Strings[390] ?? StringTable.DecodeString(390, 6297, 6);
        }

        public static string GetText391()
        {
            return StringTable.Strings[391] ?? StringTable.DecodeString(391, 6303, 8);
        }

        public static string GetText392()
        {
            return StringTable.Strings[392] ?? StringTable.DecodeString(392, 6311, 10);
        }

        public static string GetText393()
        {
            return StringTable.Strings[393] ?? StringTable.DecodeString(393, 6321, 7);
        }

        public static string GetText394()
        {
            return StringTable.Strings[394] ?? StringTable.DecodeString(394, 6328, 7);
        }

        public static string GetText395()
        {
            // These accessors only read Strings and never assign to it. Whether an entry stops
            // being null after a first call depends on DecodeString, not on this method.
            return StringTable.Strings[395] ?? StringTable.DecodeString(395, 6335, 6);
        }

        public static string GetText396()
        {
            // 6341 + 17 = 6358, which is slot 397's second argument. Changing any third argument
            // here would shift the second argument of every later slot by the same amount.
            return StringTable.Strings[396] ?? StringTable.DecodeString(396, 6341, 17);
        }

        public static string GetText397()
        {
            return StringTable.Strings[397] ?? StringTable.DecodeString(397, 6358, 20);
        }

        public static string GetText398()
        {
            return StringTable.Strings[398] ?? StringTable.DecodeString(398, 6378, 15);
        }

        public static string GetText399()
        {
            return StringTable.Strings[399] ?? StringTable.DecodeString(399, 6393, 13);
        }

        public static string GetText400()
        {
            // Slot 400: 6406 + 11 = 6417 carries into slot 401.
            return StringTable.Strings[400] ?? StringTable.DecodeString(400, 6406, 11);
        }

        public static string GetText401()
        {
            return StringTable.Strings[401] ?? StringTable.DecodeString(401, 6417, 18);
        }

        public static string GetText402()
        {
            return StringTable.Strings[402] ?? StringTable.DecodeString(402, 6435, 7);
        }

        public static string GetText403()
        {
            return StringTable.Strings[403] ?? StringTable.DecodeString(403, 6442, 9);
        }

        public static string GetText404()
        {
            return StringTable.Strings[404] ?? StringTable.DecodeString(404, 6451, 13);
        }

        public static string GetText405()
        {
            // A third argument of 3 moves the next slot only to 6464 + 3 = 6467.
            return StringTable.Strings[405] ?? StringTable.DecodeString(405, 6464, 3);
        }

        public static string GetText406()
        {
            return StringTable.Strings[406] ?? StringTable.DecodeString(406, 6467, 7);
        }

        public static string GetText407()
        {
            return StringTable.Strings[407] ?? StringTable.DecodeString(407, 6474, 11);
        }

        public static string GetText408()
        {
            return StringTable.Strings[408] ?? StringTable.DecodeString(408, 6485, 8);
        }

        public static string GetText409()
        {
            return StringTable.Strings[409] ?? StringTable.DecodeString(409, 6493, 15);
        }

        public static string GetText410()
        {
            // Slots 409 and 410 both have 15 as their third argument: 6493 + 15 = 6508, then 6508
            // + 15 = 6523.
            return StringTable.Strings[410] ?? StringTable.DecodeString(410, 6508, 15);
        }

        public static string GetText411()
        {
            return StringTable.Strings[411] ?? StringTable.DecodeString(411, 6523, 6);
        }

        public static string GetText412()
        {
            return StringTable.Strings[412] ?? StringTable.DecodeString(412, 6529, 19);
        }

        public static string GetText413()
        {
            return StringTable.Strings[413] ?? StringTable.DecodeString(413, 6548, 10);
        }

        public static string GetText414()
        {
            return StringTable.Strings[414] ?? StringTable.DecodeString(414, 6558, 11);
        }

        public static string GetText415()
        {
            return StringTable.Strings[415] ?? StringTable.DecodeString(415, 6569, 13);
        }

        public static string GetText416()
        {
            // 6582 + 4 = 6586 feeds slot 417, whose own 5 brings slot 418 to 6591.
            return StringTable.Strings[416] ?? StringTable.DecodeString(416, 6582, 4);
        }

        public static string GetText417()
        {
            return StringTable.Strings[417] ?? StringTable.DecodeString(417, 6586, 5);
        }

        public static string GetText418()
        {
            return StringTable.Strings[418] ?? StringTable.DecodeString(418, 6591, 9);
        }

        public static string GetText419()
        {
            return StringTable.Strings[419] ?? StringTable.DecodeString(419, 6600, 13);
        }

        public static string GetText420()
        {
            // Slot 420 starts at 6613, and 6613 + 8 = 6621 goes to slot 421.
            return StringTable.Strings[420] ?? StringTable.DecodeString(420, 6613, 8);
        }

        public static string GetText421()
        {
            return StringTable.Strings[421] ?? StringTable.DecodeString(421, 6621, 11);
        }

        public static string GetText422()
        {
            return StringTable.Strings[422] ?? StringTable.DecodeString(422, 6632, 11);
        }

        public static string GetText423()
        {
            return StringTable.Strings[423] ?? StringTable.DecodeString(423, 6643, 15);
        }

        public static string GetText424()
        {
            return StringTable.Strings[424] ?? StringTable.DecodeString(424, 6658, 15);
        }

        public static string GetText425()
        {
            return StringTable.Strings[425] ?? StringTable.DecodeString(425, 6673, 9);
        }

        public static string GetText426()
        {
            return StringTable.Strings[426] ?? StringTable.DecodeString(426, 6682, 10);
        }

        public static string GetText427()
        {
            return StringTable.Strings[427] ?? StringTable.DecodeString(427, 6692, 9);
        }

        public static string GetText428()
        {
            return StringTable.Strings[428] ?? StringTable.DecodeString(428, 6701, 9);
        }

        public static string GetText429()
        {
            return StringTable.Strings[429] ?? StringTable.DecodeString(429, 6710, 10);
        }

        public static string GetText430()
        {
            // Slots 427 through 433 use third arguments of 9 or 10, so their second arguments rise
            // by those steps: 6692, 6701, 6710, 6720, 6729, 6738, 6748.
            return StringTable.Strings[430] ?? StringTable.DecodeString(430, 6720, 9);
        }

        public static string GetText431()
        {
            return StringTable.Strings[431] ?? StringTable.DecodeString(431, 6729, 9);
        }

        public static string GetText432()
        {
            return StringTable.Strings[432] ?? StringTable.DecodeString(432, 6738, 10);
        }

        public static string GetText433()
        {
            // 6748 + 9 = 6757, where slot 434 starts.
            return StringTable.Strings[433] ?? StringTable.DecodeString(433, 6748, 9);
        }

        public static string GetText434()
        {
            // Slot 434 has a third argument of 54, so slot 435 starts at 6757 + 54 = 6811.
            return StringTable.Strings[434] ?? StringTable.DecodeString(434, 6757, 54);
        }

        public static string GetText435()
        {
            return StringTable.Strings[435] ?? StringTable.DecodeString(435, 6811, 11);
        }

        public static string GetText436()
        {
            return StringTable.Strings[436] ?? StringTable.DecodeString(436, 6822, 12);
        }

        public static string GetText437()
        {
            return StringTable.Strings[437] ?? StringTable.DecodeString(437, 6834, 7);
        }

        public static string GetText438()
        {
            // 6841 + 36 = 6877 carries into slot 439.
            return StringTable.Strings[438] ?? StringTable.DecodeString(438, 6841, 36);
        }

        public static string GetText439()
        {
            return StringTable.Strings[439] ?? StringTable.DecodeString(439, 6877, 20);
        }

        public static string GetText440()
        {
            // Slots 440 to 443 form a run of larger third arguments: 60, 68, 55 and 102. Their
            // second arguments go 6897, 6957, 7025 and 7080, ending at 7182.
            return StringTable.Strings[440] ?? StringTable.DecodeString(440, 6897, 60);
        }

        public static string GetText441()
        {
            return StringTable.Strings[441] ?? StringTable.DecodeString(441, 6957, 68);
        }

        public static string GetText442()
        {
            return StringTable.Strings[442] ?? StringTable.DecodeString(442, 7025, 55);
        }

        public static string GetText443()
        {
            // A third argument of 102 here puts slot 444 at 7080 + 102 = 7182.
            return StringTable.Strings[443] ?? StringTable.DecodeString(443, 7080, 102);
        }

        public static string GetText444()
        {
            // Slots 444 and 445 each have a third argument of 4 (7182, then 7186), so slot 446
            // starts at 7190.
            return StringTable.Strings[444] ?? StringTable.DecodeString(444, 7182, 4);
        }

        public static string GetText445()
        {
            return StringTable.Strings[445] ?? StringTable.DecodeString(445, 7186, 4);
        }

        public static string GetText446()
        {
            // A third argument of 1141 is the second largest in the block. Slot 447 starts at 7190
            // + 1141 = 8331.
            return StringTable.Strings[446] ?? StringTable.DecodeString(446, 7190, 1141);
        }

        public static string GetText447()
        {
            // 8331 + 11 = 8342 carries into slot 448, well above slot 445's 7186 because of slot
            // 446's large third argument.
            return StringTable.Strings[447] ?? StringTable.DecodeString(447, 8331, 11);
        }

        public static string GetText448()
        {
            return StringTable.Strings[448] ?? StringTable.DecodeString(448, 8342, 4);
        }

        public static string GetText449()
        {
            return StringTable.Strings[449] ?? StringTable.DecodeString(449, 8346, 4);
        }

        public static string GetText450()
        {
            // A third argument of 2 puts slot 451 at 8350 + 2 = 8352.
            return StringTable.Strings[450] ?? StringTable.DecodeString(450, 8350, 2);
        }

        public static string GetText451()
        {
            // Slots 451 and 452 have third arguments of 23 and 24: 8352 + 23 = 8375, then 8375 +
            // 24 = 8399.
            return StringTable.Strings[451] ?? StringTable.DecodeString(451, 8352, 23);
        }

        public static string GetText452()
        {
            return StringTable.Strings[452] ?? StringTable.DecodeString(452, 8375, 24);
        }

        public static string GetText453()
        {
            return StringTable.Strings[453] ?? StringTable.DecodeString(453, 8399, 8);
        }

        public static string GetText454()
        {
            return StringTable.Strings[454] ?? StringTable.DecodeString(454, 8407, 11);
        }

        public static string GetText455()
        {
            return StringTable.Strings[455] ?? StringTable.DecodeString(455, 8418, 4);
        }

        public static string GetText456()
        {
            // 8422 + 23 = 8445, which is slot 457's second argument.
            return StringTable.Strings[456] ?? StringTable.DecodeString(456, 8422, 23);
        }

        public static string GetText457()
        {
            return StringTable.Strings[457] ?? StringTable.DecodeString(457, 8445, 11);
        }

        public static string GetText458()
        {
            // Slot 458 covers 8456 up to 8456 + 60 = 8516, where slot 459 starts.
            return StringTable.Strings[458] ?? StringTable.DecodeString(458, 8456, 60);
        }

        public static string GetText459()
        {
            return StringTable.Strings[459] ?? StringTable.DecodeString(459, 8516, 7);
        }

        public static string GetText460()
        {
            // 8523 + 3 = 8526 leads into slot 461.
            return StringTable.Strings[460] ?? StringTable.DecodeString(460, 8523, 3);
        }

        public static string GetText461()
        {
            return StringTable.Strings[461] ?? StringTable.DecodeString(461, 8526, 7);
        }

        public static string GetText462()
        {
            return StringTable.Strings[462] ?? StringTable.DecodeString(462, 8533, 8);
        }

        public static string GetText463()
        {
            return StringTable.Strings[463] ?? StringTable.DecodeString(463, 8541, 10);
        }

        public static string GetText464()
        {
            return StringTable.Strings[464] ?? StringTable.DecodeString(464, 8551, 9);
        }

        public static string GetText465()
        {
            return StringTable.Strings[465] ?? StringTable.DecodeString(465, 8560, 8);
        }

        public static string GetText466()
        {
            return StringTable.Strings[466] ?? StringTable.DecodeString(466, 8568, 10);
        }

        public static string GetText467()
        {
            return StringTable.Strings[467] ?? StringTable.DecodeString(467, 8578, 10);
        }

        public static string GetText468()
        {
            return StringTable.Strings[468] ?? StringTable.DecodeString(468, 8588, 14);
        }

        public static string GetText469()
        {
            return StringTable.Strings[469] ?? StringTable.DecodeString(469, 8602, 12);
        }

        public static string GetText470()
        {
            // 8614 + 14 = 8628 carries into slot 471, and slot 471's 11 brings slot 472 to 8639.
            return StringTable.Strings[470] ?? StringTable.DecodeString(470, 8614, 14);
        }

        public static string GetText471()
        {
            return StringTable.Strings[471] ?? StringTable.DecodeString(471, 8628, 11);
        }

        /// <summary>
        /// GetText472 has the largest third argument in the block, 2688.
        /// </summary>
        public static string GetText472()
        {
            // 8639 + 2688 = 11327 is slot 473's second argument. Any change to this call's third
            // argument would move the second argument of all 278 slots from 473 to 750.
            return StringTable.Strings[472] ?? StringTable.DecodeString(472, 8639, 2688);
        }

        public static string GetText473()
        {
            // The chain continues from 11327: 11327 + 17 = 11344 goes to slot 474.
            return StringTable.Strings[473] ?? StringTable.DecodeString(473, 11327, 17);
        }

        public static string GetText474()
        {
            return StringTable.Strings[474] ?? StringTable.DecodeString(474, 11344, 6);
        }

        public static string GetText475()
        {
            return StringTable.Strings[475] ?? StringTable.DecodeString(475, 11350, 4);
        }

        public static string GetText476()
        {
            return StringTable.Strings[476] ?? StringTable.DecodeString(476, 11354, 12);
        }

        public static string GetText477()
        {
            return StringTable.Strings[477] ?? StringTable.DecodeString(477, 11366, 11);
        }

        public static string GetText478()
        {
            return StringTable.Strings[478] ?? StringTable.DecodeString(478, 11377, 3);
        }

        public static string GetText479()
        {
            // Slot 479 starts at 11380; adding 28 gives 11408 for slot 480.
            return StringTable.Strings[479] ?? StringTable.DecodeString(479, 11380, 28);
        }

        public static string GetText480()
        {
            return StringTable.Strings[480] ?? StringTable.DecodeString(480, 11408, 7);
        }

        public static string GetText481()
        {
            return StringTable.Strings[481] ?? StringTable.DecodeString(481, 11415, 15);
        }

        public static string GetText482()
        {
            // 11430 + 3 = 11433, where slot 483 starts.
            return StringTable.Strings[482] ?? StringTable.DecodeString(482, 11430, 3);
        }

        public static string GetText483()
        {
            return StringTable.Strings[483] ?? StringTable.DecodeString(483, 11433, 8);
        }

        public static string GetText484()
        {
            return StringTable.Strings[484] ?? StringTable.DecodeString(484, 11441, 4);
        }

        public static string GetText485()
        {
            // Slot 485 starts a cluster of very small third arguments: 1, 1, 3, 1, 1 for slots 485
            // to 489. Their second arguments are 11445, 11446, 11447, 11450 and 11451.
            return StringTable.Strings[485] ?? StringTable.DecodeString(485, 11445, 1);
        }

        public static string GetText486()
        {
            // 11446 + 1 = 11447, which is slot 487's second argument.
            return StringTable.Strings[486] ?? StringTable.DecodeString(486, 11446, 1);
        }

        public static string GetText487()
        {
            // The third argument of 3 here is the only one in the 485–489 cluster above 1: 11447 +
            // 3 = 11450.
            return StringTable.Strings[487] ?? StringTable.DecodeString(487, 11447, 3);
        }

        public static string GetText488()
        {
            // 11450 + 1 = 11451 goes to slot 489.
            return StringTable.Strings[488] ?? StringTable.DecodeString(488, 11450, 1);
        }

        public static string GetText489()
        {
            // 11451 + 1 = 11452 closes the cluster; slot 490 then uses a third argument of 11.
            return StringTable.Strings[489] ?? StringTable.DecodeString(489, 11451, 1);
        }

        public static string GetText490()
        {
            return StringTable.Strings[490] ?? StringTable.DecodeString(490, 11452, 11);
        }

        public static string GetText491()
        {
            return StringTable.Strings[491] ?? StringTable.DecodeString(491, 11463, 7);
        }

        public static string GetText492()
        {
            return StringTable.Strings[492] ?? StringTable.DecodeString(492, 11470, 5);
        }

        public static string GetText493()
        {
            // Slot 493 runs from 11475 to 11475 + 51 = 11526.
            return StringTable.Strings[493] ?? StringTable.DecodeString(493, 11475, 51);
        }

        public static string GetText494()
        {
            // A third argument of 120 puts slot 495 at 11526 + 120 = 11646.
            return StringTable.Strings[494] ?? StringTable.DecodeString(494, 11526, 120);
        }

        public static string GetText495()
        {
            return StringTable.Strings[495] ?? StringTable.DecodeString(495, 11646, 12);
        }

        public static string GetText496()
        {
            // Slots 496 and 497 both have 45 as their third argument: 11658 + 45 = 11703, then
            // 11703 + 45 = 11748.
            return StringTable.Strings[496] ?? StringTable.DecodeString(496, 11658, 45);
        }

        public static string GetText497()
        {
            return StringTable.Strings[497] ?? StringTable.DecodeString(497, 11703, 45);
        }

        public static string GetText498()
        {
            return StringTable.Strings[498] ?? StringTable.DecodeString(498, 11748, 4);
        }

        public static string GetText499()
        {
            return StringTable.Strings[499] ?? StringTable.DecodeString(499, 11752, 4);
        }

        public static string GetText500()
        {
            // 11756 + 7 = 11763 carries into slot 501.
            return StringTable.Strings[500] ?? StringTable.DecodeString(500, 11756, 7);
        }

        public static string GetText501()
        {
            return StringTable.Strings[501] ?? StringTable.DecodeString(501, 11763, 4);
        }

        public static string GetText502()
        {
            // Slot 502's 31 moves slot 503 to 11767 + 31 = 11798.
            return StringTable.Strings[502] ?? StringTable.DecodeString(502, 11767, 31);
        }

        public static string GetText503()
        {
            return StringTable.Strings[503] ?? StringTable.DecodeString(503, 11798, 13);
        }

        public static string GetText504()
        {
            return StringTable.Strings[504] ?? StringTable.DecodeString(504, 11811, 12);
        }

        public static string GetText505()
        {
            return StringTable.Strings[505] ?? StringTable.DecodeString(505, 11823, 13);
        }

        public static string GetText506()
        {
            return StringTable.Strings[506] ?? StringTable.DecodeString(506, 11836, 10);
        }

        public static string GetText507()
        {
            return StringTable.Strings[507] ?? StringTable.DecodeString(507, 11846, 11);
        }

        public static string GetText508()
        {
            return StringTable.Strings[508] ?? StringTable.DecodeString(508, 11857, 10);
        }

        public static string GetText509()
        {
            return StringTable.Strings[509] ?? StringTable.DecodeString(509, 11867, 10);
        }

        public static string GetText510()
        {
            // 11877 + 15 = 11892, which is slot 511's second argument.
            return StringTable.Strings[510] ?? StringTable.DecodeString(510, 11877, 15);
        }

        public static string GetText511()
        {
            return StringTable.Strings[511] ?? StringTable.DecodeString(511, 11892, 8);
        }

        public static string GetText512()
        {
            return StringTable.Strings[512] ?? StringTable.DecodeString(512, 11900, 7);
        }

        public static string GetText513()
        {
            return StringTable.Strings[513] ?? StringTable.DecodeString(513, 11907, 10);
        }

        public static string GetText514()
        {
            return StringTable.Strings[514] ?? StringTable.DecodeString(514, 11917, 12);
        }

        public static string GetText515()
        {
            return StringTable.Strings[515] ?? StringTable.DecodeString(515, 11929, 12);
        }

        public static string GetText516()
        {
            return StringTable.Strings[516] ?? StringTable.DecodeString(516, 11941, 15);
        }

        public static string GetText517()
        {
            return StringTable.Strings[517] ?? StringTable.DecodeString(517, 11956, 18);
        }

        public static string GetText518()
        {
            return StringTable.Strings[518] ?? StringTable.DecodeString(518, 11974, 19);
        }

        public static string GetText519()
        {
            return StringTable.Strings[519] ?? StringTable.DecodeString(519, 11993, 23);
        }

        public static string GetText520()
        {
            // Slot 520 starts at 12016, and 12016 + 22 = 12038 goes to slot 521.
            return StringTable.Strings[520] ?? StringTable.DecodeString(520, 12016, 22);
        }

        public static string GetText521()
        {
            return StringTable.Strings[521] ?? StringTable.DecodeString(521, 12038, 13);
        }

        public static string GetText522()
        {
            return StringTable.Strings[522] ?? StringTable.DecodeString(522, 12051, 12);
        }

        public static string GetText523()
        {
            return StringTable.Strings[523] ?? StringTable.DecodeString(523, 12063, 21);
        }

        public static string GetText524()
        {
            return StringTable.Strings[524] ?? StringTable.DecodeString(524, 12084, 15);
        }

        public static string GetText525()
        {
            return StringTable.Strings[525] ?? StringTable.DecodeString(525, 12099, 19);
        }

        public static string GetText526()
        {
            return StringTable.Strings[526] ?? StringTable.DecodeString(526, 12118, 13);
        }

        public static string GetText527()
        {
            return StringTable.Strings[527] ?? StringTable.DecodeString(527, 12131, 14);
        }

        public static string GetText528()
        {
            return StringTable.Strings[528] ?? StringTable.DecodeString(528, 12145, 12);
        }

        public static string GetText529()
        {
            return StringTable.Strings[529] ?? StringTable.DecodeString(529, 12157, 17);
        }

        public static string GetText530()
        {
            // Slots 529 and 530 each use 17: 12157 + 17 = 12174, then 12174 + 17 = 12191.
            return StringTable.Strings[530] ?? StringTable.DecodeString(530, 12174, 17);
        }

        public static string GetText531()
        {
            return StringTable.Strings[531] ?? StringTable.DecodeString(531, 12191, 16);
        }

        public static string GetText532()
        {
            return StringTable.Strings[532] ?? StringTable.DecodeString(532, 12207, 11);
        }

        public static string GetText533()
        {
            return StringTable.Strings[533] ?? StringTable.DecodeString(533, 12218, 22);
        }

        public static string GetText534()
        {
            return StringTable.Strings[534] ?? StringTable.DecodeString(534, 12240, 21);
        }

        public static string GetText535()
        {
            return StringTable.Strings[535] ?? StringTable.DecodeString(535, 12261, 20);
        }

        public static string GetText536()
        {
            // 12281 + 27 = 12308 carries into slot 537.
            return StringTable.Strings[536] ?? StringTable.DecodeString(536, 12281, 27);
        }

        public static string GetText537()
        {
            return StringTable.Strings[537] ?? StringTable.DecodeString(537, 12308, 22);
        }

        public static string GetText538()
        {
            return StringTable.Strings[538] ?? StringTable.DecodeString(538, 12330, 18);
        }

        public static string GetText539()
        {
            return StringTable.Strings[539] ?? StringTable.DecodeString(539, 12348, 12);
        }

        public static string GetText540()
        {
            // Slots 540 and 541 repeat 17: 12360, then 12377, then 12394.
            return StringTable.Strings[540] ?? StringTable.DecodeString(540, 12360, 17);
        }

        public static string GetText541()
        {
            return StringTable.Strings[541] ?? StringTable.DecodeString(541, 12377, 17);
        }

        public static string GetText542()
        {
            return StringTable.Strings[542] ?? StringTable.DecodeString(542, 12394, 11);
        }

        public static string GetText543()
        {
            return StringTable.Strings[543] ?? StringTable.DecodeString(543, 12405, 12);
        }

        public static string GetText544()
        {
            return StringTable.Strings[544] ?? StringTable.DecodeString(544, 12417, 8);
        }

        public static string GetText545()
        {
            return StringTable.Strings[545] ?? StringTable.DecodeString(545, 12425, 16);
        }

        public static string GetText546()
        {
            return StringTable.Strings[546] ?? StringTable.DecodeString(546, 12441, 12);
        }

        public static string GetText547()
        {
            return StringTable.Strings[547] ?? StringTable.DecodeString(547, 12453, 14);
        }

        public static string GetText548()
        {
            return StringTable.Strings[548] ?? StringTable.DecodeString(548, 12467, 14);
        }

        public static string GetText549()
        {
            return StringTable.Strings[549] ?? StringTable.DecodeString(549, 12481, 16);
        }

        public static string GetText550()
        {
            // Slot 550 starts at 12497, and 12497 + 9 = 12506 goes to slot 551.
            return StringTable.Strings[550] ?? StringTable.DecodeString(550, 12497, 9);
        }

        public static string GetText551()
        {
            return StringTable.Strings[551] ?? StringTable.DecodeString(551, 12506, 13);
        }

        public static string GetText552()
        {
            return StringTable.Strings[552] ?? StringTable.DecodeString(552, 12519, 9);
        }

        public static string GetText553()
        {
            return StringTable.Strings[553] ?? StringTable.DecodeString(553, 12528, 11);
        }

        public static string GetText554()
        {
            return StringTable.Strings[554] ?? StringTable.DecodeString(554, 12539, 13);
        }

        public static string GetText555()
        {
            return StringTable.Strings[555] ?? StringTable.DecodeString(555, 12552, 12);
        }

        public static string GetText556()
        {
            return StringTable.Strings[556] ?? StringTable.DecodeString(556, 12564, 12);
        }

        public static string GetText557()
        {
            return StringTable.Strings[557] ?? StringTable.DecodeString(557, 12576, 10);
        }

        public static string GetText558()
        {
            return StringTable.Strings[558] ?? StringTable.DecodeString(558, 12586, 10);
        }

        public static string GetText559()
        {
            return StringTable.Strings[559] ?? StringTable.DecodeString(559, 12596, 11);
        }

        public static string GetText560()
        {
            // 12607 + 13 = 12620, which is slot 561's second argument.
            return StringTable.Strings[560] ?? StringTable.DecodeString(560, 12607, 13);
        }

        public static string GetText561()
        {
            return StringTable.Strings[561] ?? StringTable.DecodeString(561, 12620, 10);
        }

        public static string GetText562()
        {
            return StringTable.Strings[562] ?? StringTable.DecodeString(562, 12630, 9);
        }

        public static string GetText563()
        {
            return StringTable.Strings[563] ?? StringTable.DecodeString(563, 12639, 11);
        }

        public static string GetText564()
        {
            return StringTable.Strings[564] ?? StringTable.DecodeString(564, 12650, 7);
        }

        public static string GetText565()
        {
            return StringTable.Strings[565] ?? StringTable.DecodeString(565, 12657, 13);
        }

        public static string GetText566()
        {
            return StringTable.Strings[566] ?? StringTable.DecodeString(566, 12670, 11);
        }

        public static string GetText567()
        {
            return StringTable.Strings[567] ?? StringTable.DecodeString(567, 12681, 11);
        }

        public static string GetText568()
        {
            // A third argument of 2 puts slot 569 at 12692 + 2 = 12694.
            return StringTable.Strings[568] ?? StringTable.DecodeString(568, 12692, 2);
        }

        public static string GetText569()
        {
            return StringTable.Strings[569] ?? StringTable.DecodeString(569, 12694, 9);
        }

        public static string GetText570()
        {
            return StringTable.Strings[570] ?? StringTable.DecodeString(570, 12703, 8);
        }

        public static string GetText571()
        {
            return StringTable.Strings[571] ?? StringTable.DecodeString(571, 12711, 6);
        }

        public static string GetText572()
        {
            return StringTable.Strings[572] ?? StringTable.DecodeString(572, 12717, 5);
        }

        public static string GetText573()
        {
            // Slot 573 has 29, so slot 574 starts at 12722 + 29 = 12751.
            return StringTable.Strings[573] ?? StringTable.DecodeString(573, 12722, 29);
        }

        public static string GetText574()
        {
            // 12751 + 34 = 12785 carries into slot 575.
            return StringTable.Strings[574] ?? StringTable.DecodeString(574, 12751, 34);
        }

        public static string GetText575()
        {
            return StringTable.Strings[575] ?? StringTable.DecodeString(575, 12785, 6);
        }

        public static string GetText576()
        {
            // Slot 576's 47 gives 12791 + 47 = 12838 for slot 577.
            return StringTable.Strings[576] ?? StringTable.DecodeString(576, 12791, 47);
        }

        public static string GetText577()
        {
            return StringTable.Strings[577] ?? StringTable.DecodeString(577, 12838, 27);
        }

        public static string GetText578()
        {
            return StringTable.Strings[578] ?? StringTable.DecodeString(578, 12865, 32);
        }

        public static string GetText579()
        {
            return StringTable.Strings[579] ?? StringTable.DecodeString(579, 12897, 15);
        }

        public static string GetText580()
        {
            // 12912 + 9 = 12921, which is slot 581's second argument.
            return StringTable.Strings[580] ?? StringTable.DecodeString(580, 12912, 9);
        }

        public static string GetText581()
        {
            return StringTable.Strings[581] ?? StringTable.DecodeString(581, 12921, 22);
        }

        public static string GetText582()
        {
            return StringTable.Strings[582] ?? StringTable.DecodeString(582, 12943, 14);
        }

        public static string GetText583()
        {
            return StringTable.Strings[583] ?? StringTable.DecodeString(583, 12957, 16);
        }

        public static string GetText584()
        {
            return StringTable.Strings[584] ?? StringTable.DecodeString(584, 12973, 9);
        }

        public static string GetText585()
        {
            return StringTable.Strings[585] ?? StringTable.DecodeString(585, 12982, 12);
        }

        public static string GetText586()
        {
            return StringTable.Strings[586] ?? StringTable.DecodeString(586, 12994, 12);
        }

        public static string GetText587()
        {
            return StringTable.Strings[587] ?? StringTable.DecodeString(587, 13006, 11);
        }

        public static string GetText588()
        {
            return StringTable.Strings[588] ?? StringTable.DecodeString(588, 13017, 9);
        }

        public static string GetText589()
        {
            return StringTable.Strings[589] ?? StringTable.DecodeString(589, 13026, 11);
        }

        public static string GetText590()
        {
            // Slot 590 starts at 13037, and 13037 + 12 = 13049 goes to slot 591.
            return StringTable.Strings[590] ?? StringTable.DecodeString(590, 13037, 12);
        }

        public static string GetText591()
        {
            return StringTable.Strings[591] ?? StringTable.DecodeString(591, 13049, 9);
        }

        public static string GetText592()
        {
            return StringTable.Strings[592] ?? StringTable.DecodeString(592, 13058, 10);
        }

        public static string GetText593()
        {
            return StringTable.Strings[593] ?? StringTable.DecodeString(593, 13068, 10);
        }

        public static string GetText594()
        {
            return StringTable.Strings[594] ?? StringTable.DecodeString(594, 13078, 12);
        }

        public static string GetText595()
        {
            return StringTable.Strings[595] ?? StringTable.DecodeString(595, 13090, 8);
        }

        public static string GetText596()
        {
            return StringTable.Strings[596] ?? StringTable.DecodeString(596, 13098, 13);
        }

        public static string GetText597()
        {
            return StringTable.Strings[597] ?? StringTable.DecodeString(597, 13111, 15);
        }

        public static string GetText598()
        {
            return StringTable.Strings[598] ?? StringTable.DecodeString(598, 13126, 15);
        }

        public static string GetText599()
        {
            return StringTable.Strings[599] ?? StringTable.DecodeString(599, 13141, 5);
        }

        public static string GetText600()
        {
            // 13146 + 12 = 13158 carries into slot 601.
            return StringTable.Strings[600] ?? StringTable.DecodeString(600, 13146, 12);
        }

        public static string GetText601()
        {
            return StringTable.Strings[601] ?? StringTable.DecodeString(601, 13158, 15);
        }

        public static string GetText602()
        {
            return StringTable.Strings[602] ?? StringTable.DecodeString(602, 13173, 12);
        }

        public static string GetText603()
        {
            // Slot 603 has 22, so slot 604 starts at 13185 + 22 = 13207.
            return StringTable.Strings[603] ?? StringTable.DecodeString(603, 13185, 22);
        }

        public static string GetText604()
        {
            return StringTable.Strings[604] ?? StringTable.DecodeString(604, 13207, 6);
        }

        public static string GetText605()
        {
            // Slots 605 and 606 each have a third argument of 3: 13213, 13216, and then slot 607
            // at 13219.
            return StringTable.Strings[605] ?? StringTable.DecodeString(605, 13213, 3);
        }

        public static string GetText606()
        {
            return StringTable.Strings[606] ?? StringTable.DecodeString(606, 13216, 3);
        }

        public static string GetText607()
        {
            return StringTable.Strings[607] ?? StringTable.DecodeString(607, 13219, 14);
        }

        public static string GetText608()
        {
            return StringTable.Strings[608] ?? StringTable.DecodeString(608, 13233, 13);
        }

        public static string GetText609()
        {
            return StringTable.Strings[609] ?? StringTable.DecodeString(609, 13246, 13);
        }

        public static string GetText610()
        {
            // 13259 + 31 = 13290 goes to slot 611.
            return StringTable.Strings[610] ?? StringTable.DecodeString(610, 13259, 31);
        }

        public static string GetText611()
        {
            return StringTable.Strings[611] ?? StringTable.DecodeString(611, 13290, 9);
        }

        public static string GetText612()
        {
            return StringTable.Strings[612] ?? StringTable.DecodeString(612, 13299, 13);
        }

        public static string GetText613()
        {
            return StringTable.Strings[613] ?? StringTable.DecodeString(613, 13312, 15);
        }

        public static string GetText614()
        {
            return StringTable.Strings[614] ?? StringTable.DecodeString(614, 13327, 11);
        }

        public static string GetText615()
        {
            return StringTable.Strings[615] ?? StringTable.DecodeString(615, 13338, 11);
        }

        public static string GetText616()
        {
            return StringTable.Strings[616] ?? StringTable.DecodeString(616, 13349, 16);
        }

        public static string GetText617()
        {
            return StringTable.Strings[617] ?? StringTable.DecodeString(617, 13365, 13);
        }

        public static string GetText618()
        {
            return StringTable.Strings[618] ?? StringTable.DecodeString(618, 13378, 8);
        }

        public static string GetText619()
        {
            return StringTable.Strings[619] ?? StringTable.DecodeString(619, 13386, 7);
        }

        public static string GetText620()
        {
            // Slots 619 to 623 have small third arguments of 7, 6, 5, 6 and 5, so their second
            // arguments rise 13386, 13393, 13399, 13404, 13410.
            return StringTable.Strings[620] ?? StringTable.DecodeString(620, 13393, 6);
        }

        public static string GetText621()
        {
            return StringTable.Strings[621] ?? StringTable.DecodeString(621, 13399, 5);
        }

        public static string GetText622()
        {
            return StringTable.Strings[622] ?? StringTable.DecodeString(622, 13404, 6);
        }

        public static string GetText623()
        {
            return StringTable.Strings[623] ?? StringTable.DecodeString(623, 13410, 5);
        }

        public static string GetText624()
        {
            return StringTable.Strings[624] ?? StringTable.DecodeString(624, 13415, 11);
        }

        public static string GetText625()
        {
            return StringTable.Strings[625] ?? StringTable.DecodeString(625, 13426, 8);
        }

        public static string GetText626()
        {
            return StringTable.Strings[626] ?? StringTable.DecodeString(626, 13434, 7);
        }

        public static string GetText627()
        {
            return StringTable.Strings[627] ?? StringTable.DecodeString(627, 13441, 11);
        }

        public static string GetText628()
        {
            return StringTable.Strings[628] ?? StringTable.DecodeString(628, 13452, 10);
        }

        public static string GetText629()
        {
            // 13462 + 21 = 13483, where slot 630 starts.
            return StringTable.Strings[629] ?? StringTable.DecodeString(629, 13462, 21);
        }

        public static string GetText630()
        {
            // Slots 630 and 631 both have 32: 13483 + 32 = 13515, then 13515 + 32 = 13547.
            return StringTable.Strings[630] ?? StringTable.DecodeString(630, 13483, 32);
        }

        public static string GetText631()
        {
            return StringTable.Strings[631] ?? StringTable.DecodeString(631, 13515, 32);
        }

        public static string GetText632()
        {
            return StringTable.Strings[632] ?? StringTable.DecodeString(632, 13547, 26);
        }

        public static string GetText633()
        {
            return StringTable.Strings[633] ?? StringTable.DecodeString(633, 13573, 30);
        }

        public static string GetText634()
        {
            return StringTable.Strings[634] ?? StringTable.DecodeString(634, 13603, 24);
        }

        public static string GetText635()
        {
            return StringTable.Strings[635] ?? StringTable.DecodeString(635, 13627, 7);
        }

        public static string GetText636()
        {
            // Slot 636 runs from 13634 to 13634 + 40 = 13674.
            return StringTable.Strings[636] ?? StringTable.DecodeString(636, 13634, 40);
        }

        public static string GetText637()
        {
            return StringTable.Strings[637] ?? StringTable.DecodeString(637, 13674, 34);
        }

        public static string GetText638()
        {
            return StringTable.Strings[638] ?? StringTable.DecodeString(638, 13708, 20);
        }

        public static string GetText639()
        {
            return StringTable.Strings[639] ?? StringTable.DecodeString(639, 13728, 27);
        }

        public static string GetText640()
        {
            return StringTable.Strings[640] ?? StringTable.DecodeString(640, 13755, 21);
        }

        public static string GetText641()
        {
            // A third argument of 4 puts slot 642 at 13776 + 4 = 13780.
            return StringTable.Strings[641] ?? StringTable.DecodeString(641, 13776, 4);
        }

        public static string GetText642()
        {
            return StringTable.Strings[642] ?? StringTable.DecodeString(642, 13780, 21);
        }

        public static string GetText643()
        {
            // 13801 + 32 = 13833 carries into slot 644, whose 33 brings slot 645 to 13866.
            return StringTable.Strings[643] ?? StringTable.DecodeString(643, 13801, 32);
        }

        public static string GetText644()
        {
            return StringTable.Strings[644] ?? StringTable.DecodeString(644, 13833, 33);
        }

        public static string GetText645()
        {
            return StringTable.Strings[645] ?? StringTable.DecodeString(645, 13866, 27);
        }

        public static string GetText646()
        {
            return StringTable.Strings[646] ?? StringTable.DecodeString(646, 13893, 12);
        }

        public static string GetText647()
        {
            return StringTable.Strings[647] ?? StringTable.DecodeString(647, 13905, 23);
        }

        public static string GetText648()
        {
            return StringTable.Strings[648] ?? StringTable.DecodeString(648, 13928, 25);
        }

        public static string GetText649()
        {
            return StringTable.Strings[649] ?? StringTable.DecodeString(649, 13953, 27);
        }

        public static string GetText650()
        {
            // Slot 650 starts at 13980, and 13980 + 26 = 14006 goes to slot 651.
            return StringTable.Strings[650] ?? StringTable.DecodeString(650, 13980, 26);
        }

        public static string GetText651()
        {
            return StringTable.Strings[651] ?? StringTable.DecodeString(651, 14006, 10);
        }

        public static string GetText652()
        {
            return StringTable.Strings[652] ?? StringTable.DecodeString(652, 14016, 22);
        }

        public static string GetText653()
        {
            return StringTable.Strings[653] ?? StringTable.DecodeString(653, 14038, 16);
        }

        public static string GetText654()
        {
            // From slot 654 to slot 677 the third arguments come in six groups of four. The last
            // three of each group are always 19, 22 and 16, while the first varies: 22, 22, 26,
            // 21, 23, 26. Slot 654 opens the first group at 14054.
            return StringTable.Strings[654] ?? StringTable.DecodeString(654, 14054, 22);
        }

        public static string GetText655()
        {
            return StringTable.Strings[655] ?? StringTable.DecodeString(655, 14076, 19);
        }

        public static string GetText656()
        {
            return StringTable.Strings[656] ?? StringTable.DecodeString(656, 14095, 22);
        }

        public static string GetText657()
        {
            return StringTable.Strings[657] ?? StringTable.DecodeString(657, 14117, 16);
        }

        public static string GetText658()
        {
            // Slot 658 opens the second group at 14133 with 22, followed by 19, 22 and 16, which
            // sum to 79 and bring slot 662 to 14212.
            return StringTable.Strings[658] ?? StringTable.DecodeString(658, 14133, 22);
        }

        public static string GetText659()
        {
            return StringTable.Strings[659] ?? StringTable.DecodeString(659, 14155, 19);
        }

        public static string GetText660()
        {
            return StringTable.Strings[660] ?? StringTable.DecodeString(660, 14174, 22);
        }

        public static string GetText661()
        {
            return StringTable.Strings[661] ?? StringTable.DecodeString(661, 14196, 16);
        }

        public static string GetText662()
        {
            // Slot 662 opens the third group with 26, so that group sums to 26 + 19 + 22 + 16 = 83
            // and slot 666 starts at 14212 + 83 = 14295.
            return StringTable.Strings[662] ?? StringTable.DecodeString(662, 14212, 26);
        }

        public static string GetText663()
        {
            return StringTable.Strings[663] ?? StringTable.DecodeString(663, 14238, 19);
        }

        public static string GetText664()
        {
            return StringTable.Strings[664] ?? StringTable.DecodeString(664, 14257, 22);
        }

        public static string GetText665()
        {
            return StringTable.Strings[665] ?? StringTable.DecodeString(665, 14279, 16);
        }

        public static string GetText666()
        {
            // Slot 666 opens the fourth group with 21: 14295 + 21 = 14316 goes to slot 667.
            return StringTable.Strings[666] ?? StringTable.DecodeString(666, 14295, 21);
        }

        public static string GetText667()
        {
            return StringTable.Strings[667] ?? StringTable.DecodeString(667, 14316, 19);
        }

        public static string GetText668()
        {
            return StringTable.Strings[668] ?? StringTable.DecodeString(668, 14335, 22);
        }

        public static string GetText669()
        {
            return StringTable.Strings[669] ?? StringTable.DecodeString(669, 14357, 16);
        }

        public static string GetText670()
        {
            // Slot 670 opens the fifth group with 23: 14373 + 23 = 14396 goes to slot 671.
            return StringTable.Strings[670] ?? StringTable.DecodeString(670, 14373, 23);
        }

        public static string GetText671()
        {
            return StringTable.Strings[671] ?? StringTable.DecodeString(671, 14396, 19);
        }

        public static string GetText672()
        {
            return StringTable.Strings[672] ?? StringTable.DecodeString(672, 14415, 22);
        }

        public static string GetText673()
        {
            return StringTable.Strings[673] ?? StringTable.DecodeString(673, 14437, 16);
        }

        public static string GetText674()
        {
            // Slot 674 opens the last group with 26: 14453 + 26 = 14479.
            return StringTable.Strings[674] ?? StringTable.DecodeString(674, 14453, 26);
        }

        public static string GetText675()
        {
            return StringTable.Strings[675] ?? StringTable.DecodeString(675, 14479, 19);
        }

        public static string GetText676()
        {
            return StringTable.Strings[676] ?? StringTable.DecodeString(676, 14498, 22);
        }

        public static string GetText677()
        {
            // 14520 + 16 = 14536 closes the repeated groups; slot 678 continues with 20.
            return StringTable.Strings[677] ?? StringTable.DecodeString(677, 14520, 16);
        }

        public static string GetText678()
        {
            return StringTable.Strings[678] ?? StringTable.DecodeString(678, 14536, 20);
        }

        public static string GetText679()
        {
            return StringTable.Strings[679] ?? StringTable.DecodeString(679, 14556, 12);
        }

        public static string GetText680()
        {
            return StringTable.Strings[680] ?? StringTable.DecodeString(680, 14568, 7);
        }

        public static string GetText681()
        {
            return StringTable.Strings[681] ?? StringTable.DecodeString(681, 14575, 19);
        }

        public static string GetText682()
        {
            return StringTable.Strings[682] ?? StringTable.DecodeString(682, 14594, 5);
        }

        public static string GetText683()
        {
            // Slot 683's 61 puts slot 684 at 14599 + 61 = 14660.
            return StringTable.Strings[683] ?? StringTable.DecodeString(683, 14599, 61);
        }

        public static string GetText684()
        {
            return StringTable.Strings[684] ?? StringTable.DecodeString(684, 14660, 13);
        }

        public static string GetText685()
        {
            return StringTable.Strings[685] ?? StringTable.DecodeString(685, 14673, 6);
        }

        public static string GetText686()
        {
            // 14679 + 47 = 14726 carries into slot 687.
            return StringTable.Strings[686] ?? StringTable.DecodeString(686, 14679, 47);
        }

        public static string GetText687()
        {
            return StringTable.Strings[687] ?? StringTable.DecodeString(687, 14726, 7);
        }

        public static string GetText688()
        {
            return StringTable.Strings[688] ?? StringTable.DecodeString(688, 14733, 15);
        }

        public static string GetText689()
        {
            return StringTable.Strings[689] ?? StringTable.DecodeString(689, 14748, 8);
        }

        public static string GetText690()
        {
            return StringTable.Strings[690] ?? StringTable.DecodeString(690, 14756, 15);
        }

        public static string GetText691()
        {
            return StringTable.Strings[691] ?? StringTable.DecodeString(691, 14771, 4);
        }

        public static string GetText692()
        {
            // A third argument of 2 moves slot 693 only to 14775 + 2 = 14777.
            return StringTable.Strings[692] ?? StringTable.DecodeString(692, 14775, 2);
        }

        public static string GetText693()
        {
            return StringTable.Strings[693] ?? StringTable.DecodeString(693, 14777, 9);
        }

        public static string GetText694()
        {
            // Slots 694 and 695 have 37 and 42: 14786 + 37 = 14823, then 14823 + 42 = 14865.
            return StringTable.Strings[694] ?? StringTable.DecodeString(694, 14786, 37);
        }

        public static string GetText695()
        {
            return StringTable.Strings[695] ?? StringTable.DecodeString(695, 14823, 42);
        }

        public static string GetText696()
        {
            // Slot 696 has a third argument of 2: 14865 + 2 = 14867.
            return StringTable.Strings[696] ?? StringTable.DecodeString(696, 14865, 2);
        }

        public static string GetText697()
        {
            return StringTable.Strings[697] ?? StringTable.DecodeString(697, 14867, 8);
        }

        public static string GetText698()
        {
            return StringTable.Strings[698] ?? StringTable.DecodeString(698, 14875, 5);
        }

        public static string GetText699()
        {
            return StringTable.Strings[699] ?? StringTable.DecodeString(699, 14880, 13);
        }

        public static string GetText700()
        {
            // 14893 + 15 = 14908, which is slot 701's second argument.
            return StringTable.Strings[700] ?? StringTable.DecodeString(700, 14893, 15);
        }

        public static string GetText701()
        {
            return StringTable.Strings[701] ?? StringTable.DecodeString(701, 14908, 7);
        }

        public static string GetText702()
        {
            return StringTable.Strings[702] ?? StringTable.DecodeString(702, 14915, 14);
        }

        public static string GetText703()
        {
            return StringTable.Strings[703] ?? StringTable.DecodeString(703, 14929, 10);
        }

        public static string GetText704()
        {
            return StringTable.Strings[704] ?? StringTable.DecodeString(704, 14939, 19);
        }

        public static string GetText705()
        {
            return StringTable.Strings[705] ?? StringTable.DecodeString(705, 14958, 11);
        }

        public static string GetText706()
        {
            return StringTable.Strings[706] ?? StringTable.DecodeString(706, 14969, 11);
        }

        public static string GetText707()
        {
            return StringTable.Strings[707] ?? StringTable.DecodeString(707, 14980, 10);
        }

        public static string GetText708()
        {
            return StringTable.Strings[708] ?? StringTable.DecodeString(708, 14990, 11);
        }

        public static string GetText709()
        {
            return StringTable.Strings[709] ?? StringTable.DecodeString(709, 15001, 19);
        }

        public static string GetText710()
        {
            // Slot 710 starts at 15020, and 15020 + 10 = 15030 goes to slot 711.
            return StringTable.Strings[710] ?? StringTable.DecodeString(710, 15020, 10);
        }

        public static string GetText711()
        {
            return StringTable.Strings[711] ?? StringTable.DecodeString(711, 15030, 12);
        }

        public static string GetText712()
        {
            return StringTable.Strings[712] ?? StringTable.DecodeString(712, 15042, 17);
        }

        public static string GetText713()
        {
            return StringTable.Strings[713] ?? StringTable.DecodeString(713, 15059, 20);
        }

        public static string GetText714()
        {
            return StringTable.Strings[714] ?? StringTable.DecodeString(714, 15079, 13);
        }

        public static string GetText715()
        {
            // 15092 + 23 = 15115 carries into slot 716.
            return StringTable.Strings[715] ?? StringTable.DecodeString(715, 15092, 23);
        }

        public static string GetText716()
        {
            return StringTable.Strings[716] ?? StringTable.DecodeString(716, 15115, 19);
        }

        public static string GetText717()
        {
            return StringTable.Strings[717] ?? StringTable.DecodeString(717, 15134, 16);
        }

        public static string GetText718()
        {
            return StringTable.Strings[718] ?? StringTable.DecodeString(718, 15150, 18);
        }

        public static string GetText719()
        {
            return StringTable.Strings[719] ?? StringTable.DecodeString(719, 15168, 19);
        }

        public static string GetText720()
        {
            return StringTable.Strings[720] ?? StringTable.DecodeString(720, 15187, 14);
        }

        public static string GetText721()
        {
            // Slots 721 to 723 have 28, 24 and 30, and their second arguments go 15201, 15229,
            // 15253.
            return StringTable.Strings[721] ?? StringTable.DecodeString(721, 15201, 28);
        }

        public static string GetText722()
        {
            return StringTable.Strings[722] ?? StringTable.DecodeString(722, 15229, 24);
        }

        public static string GetText723()
        {
            // 15253 + 30 = 15283, where slot 724 starts.
            return StringTable.Strings[723] ?? StringTable.DecodeString(723, 15253, 30);
        }

        public static string GetText724()
        {
            return StringTable.Strings[724] ?? StringTable.DecodeString(724, 15283, 7);
        }

        public static string GetText725()
        {
            return StringTable.Strings[725] ?? StringTable.DecodeString(725, 15290, 10);
        }

        public static string GetText726()
        {
            return StringTable.Strings[726] ?? StringTable.DecodeString(726, 15300, 6);
        }

        public static string GetText727()
        {
            // Slots 727 and 728 each use 4: 15306, then 15310, then slot 729 at 15314.
            return StringTable.Strings[727] ?? StringTable.DecodeString(727, 15306, 4);
        }

        public static string GetText728()
        {
            return StringTable.Strings[728] ?? StringTable.DecodeString(728, 15310, 4);
        }

        public static string GetText729()
        {
            return StringTable.Strings[729] ?? StringTable.DecodeString(729, 15314, 7);
        }

        public static string GetText730()
        {
            // Slots 730 and 731 both use 11: 15321 + 11 = 15332, then 15332 + 11 = 15343.
            return StringTable.Strings[730] ?? StringTable.DecodeString(730, 15321, 11);
        }

        public static string GetText731()
        {
            return StringTable.Strings[731] ?? StringTable.DecodeString(731, 15332, 11);
        }

        public static string GetText732()
        {
            // Slot 732's 32 puts slot 733 at 15343 + 32 = 15375.
            return StringTable.Strings[732] ?? StringTable.DecodeString(732, 15343, 32);
        }

        public static string GetText733()
        {
            return StringTable.Strings[733] ?? StringTable.DecodeString(733, 15375, 5);
        }

        public static string GetText734()
        {
            // Slot 734 has 32 and slot 735 has 30: 15380 + 32 = 15412, then 15412 + 30 = 15442.
            return StringTable.Strings[734] ?? StringTable.DecodeString(734, 15380, 32);
        }

        public static string GetText735()
        {
            return StringTable.Strings[735] ?? StringTable.DecodeString(735, 15412, 30);
        }

        public static string GetText736()
        {
            return StringTable.Strings[736] ?? StringTable.DecodeString(736, 15442, 14);
        }

        public static string GetText737()
        {
            return StringTable.Strings[737] ?? StringTable.DecodeString(737, 15456, 19);
        }

        public static string GetText738()
        {
            return StringTable.Strings[738] ?? StringTable.DecodeString(738, 15475, 5);
        }

        public static string GetText739()
        {
            return StringTable.Strings[739] ?? StringTable.DecodeString(739, 15480, 8);
        }

        public static string GetText740()
        {
            // 15488 + 4 = 15492 carries into slot 741.
            return StringTable.Strings[740] ?? StringTable.DecodeString(740, 15488, 4);
        }

        public static string GetText741()
        {
            return StringTable.Strings[741] ?? StringTable.DecodeString(741, 15492, 19);
        }

        public static string GetText742()
        {
            return StringTable.Strings[742] ?? StringTable.DecodeString(742, 15511, 14);
        }

        public static string GetText743()
        {
            return StringTable.Strings[743] ?? StringTable.DecodeString(743, 15525, 22);
        }

        public static string GetText744()
        {
            return StringTable.Strings[744] ?? StringTable.DecodeString(744, 15547, 13);
        }

        public static string GetText745()
        {
            // Slots 745 and 746 both have 21: 15560 + 21 = 15581, then 15581 + 21 = 15602.
            return StringTable.Strings[745] ?? StringTable.DecodeString(745, 15560, 21);
        }

        public static string GetText746()
        {
            return StringTable.Strings[746] ?? StringTable.DecodeString(746, 15581, 21);
        }

        public static string GetText747()
        {
            return StringTable.Strings[747] ?? StringTable.DecodeString(747, 15602, 16);
        }

        public static string GetText748()
        {
            // 15618 + 36 = 15654 goes to slot 749.
            return StringTable.Strings[748] ?? StringTable.DecodeString(748, 15618, 36);
        }

        public static string GetText749()
        {
            // 15654 + 34 = 15688, which is slot 750's second argument.
            return StringTable.Strings[749] ?? StringTable.DecodeString(749, 15654, 34);
        }

        /// <summary>
        /// GetText750 is the highest slot in this block, so Strings must have at least 751
        /// elements. With fewer, the index in the next line throws IndexOutOfRangeException before
        /// the ?? check runs.
        /// </summary>
        public static string GetText750()
        {
            // 15688 + 29 = 15717 ends the chain for this block. Together the calls from slot 377
            // to here cover 15717 − 6169 = 9548 units with no gaps or overlaps.
            return StringTable.Strings[750] ?? StringTable.DecodeString(750, 15688, 29);
        }
    }
}
