/*
 * Serves a fixed set of 377 strings by index: each one is decoded as UTF-8 from one shared byte
 * array and then kept after its first use. Every numbered getter passes its own index, a byte
 * offset and a byte length to DecodeString. DecodeString decodes that slice, stores the result in
 * the matching slot of Strings and returns it. Later calls find the slot non-null and skip
 * decoding. The ranges sit back to back, each starting where the previous one ends, so together
 * they cover bytes 0 through 6168. Both arrays must be populated before the first getter runs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Resources;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
internal partial class StringTable
{
		/// <summary>
		/// Holds the encoded text of every entry laid end to end with no separators or terminators,
		/// so an entry is found only by its offset and length. It must hold at least 6169 bytes,
		/// which is where the last range ends (6165 + 4). A shorter array makes the later getters
		/// throw ArgumentOutOfRangeException from GetString. A null array makes the first decode
		/// throw ArgumentNullException.
		/// </summary>
		internal static byte[] Bytes;

		/// <summary>
		/// Per-index cache of decoded strings, where a null slot means the entry has not been
		/// decoded yet. It needs at least 377 slots for indexes 0 through 376. A shorter or null
		/// array throws in the getter's null check, before DecodeString is ever reached. Nothing
		/// here clears a slot, so once filled it keeps its string for good.
		/// </summary>
		internal static string[] Strings;

		/// <summary>
		/// Decodes length bytes of Bytes starting at offset, caches the result at index in Strings
		/// and returns it. Offset and length count bytes, not characters. A character that takes
		/// two to four bytes yields one char, or two for a surrogate pair, so the returned string
		/// can be shorter than length. No check here ties index to the range, so the caller's three
		/// constants must agree.
		/// </summary>
		private static string DecodeString(int index, int offset, int length)
		{
			// Encoding.UTF8 replaces malformed sequences with U+FFFD instead of throwing. A range
			// that cuts through a multi-byte character therefore still decodes, with replacement
			// characters at the cut. An offset or length falling outside Bytes throws
			// ArgumentOutOfRangeException here, so nothing is stored and the slot stays null for
			// the next attempt.
			string @string = Encoding.UTF8.GetString(Bytes, offset, length);
			// Storing before returning is what lets the getter's null-coalescing check skip
			// decoding on later calls. If two threads call the same getter for the first time,
			// both can reach this line. Each stores a string with the same contents, and the later
			// write replaces the earlier instance in the slot.
			Strings[index] = @string;
			// Returns the instance just cached, so the first caller gets the same object that
			// later callers read from the slot, unless a concurrent first call overwrote the slot.
			return @string;
		}

		/// <summary>
		/// In this getter and every other, the number in the name, the Strings index and
		/// DecodeString's first argument are the same N. If the two indexes ever differed, the
		/// check would read one slot while the store filled another. The text would then be decoded
		/// again on every call, and another getter could return this entry's text.
		/// </summary>
		public static string GetString0()
		{
			// The ?? operator calls DecodeString only while slot 0 is null, and afterwards returns
			// the cached string without touching Bytes. The first entry is the single byte at
			// offset 0, so the next range begins at 0 + 1 = 1.
			return Strings[0] ?? DecodeString(0, 0, 1);
		}

		public static string GetString1()
		{
			// Length 0 makes GetString decode no bytes and return a string with no characters.
			// That result is non-null, so it is cached like any other entry and decoded only on
			// the first call. Its offset of 1 is shared with entry 2 without overlap, since it
			// consumes nothing.
			return Strings[1] ?? DecodeString(1, 1, 0);
		}

		public static string GetString2()
		{
			// Entry 2 starts at offset 1, the same as entry 1, because the zero-length entry
			// before it advanced the position by nothing: 1 + 0 = 1.
			return Strings[2] ?? DecodeString(2, 1, 1);
		}

		public static string GetString3()
		{
			return Strings[3] ?? DecodeString(3, 2, 1);
		}

		public static string GetString4()
		{
			// Five bytes from offset 3 cover bytes 3 through 7, and 3 + 5 = 8 is exactly where
			// entry 5 begins.
			return Strings[4] ?? DecodeString(4, 3, 5);
		}

		public static string GetString5()
		{
			// Entry 5 spans 95 bytes, 8 through 102, so its string has at most 95 chars. It has
			// fewer if any character needed more than one byte.
			return Strings[5] ?? DecodeString(5, 8, 95);
		}

		public static string GetString6()
		{
			// Offset 103 equals 8 + 95, which confirms the packing: each offset is the previous
			// offset plus the previous length. Changing any one length would shift every later
			// offset by the same amount.
			return Strings[6] ?? DecodeString(6, 103, 13);
		}

		public static string GetString7()
		{
			return Strings[7] ?? DecodeString(7, 116, 2);
		}

		public static string GetString8()
		{
			return Strings[8] ?? DecodeString(8, 118, 5);
		}

		public static string GetString9()
		{
			return Strings[9] ?? DecodeString(9, 123, 13);
		}

		public static string GetString10()
		{
			// A four-byte range can hold four one-byte characters, two two-byte ones, or a single
			// character outside the Basic Multilingual Plane. In that last case GetString returns
			// it as a surrogate pair of two chars.
			return Strings[10] ?? DecodeString(10, 136, 4);
		}

		public static string GetString11()
		{
			return Strings[11] ?? DecodeString(11, 140, 11);
		}

		public static string GetString12()
		{
			return Strings[12] ?? DecodeString(12, 151, 11);
		}

		public static string GetString13()
		{
			return Strings[13] ?? DecodeString(13, 162, 12);
		}

		public static string GetString14()
		{
			return Strings[14] ?? DecodeString(14, 174, 16);
		}

		public static string GetString15()
		{
			return Strings[15] ?? DecodeString(15, 190, 12);
		}

		public static string GetString16()
		{
			// Entry 16 takes bytes 202 and 203 (202 + 2 = 204), which is where entry 17 starts.
			return Strings[16] ?? DecodeString(16, 202, 2);
		}

		public static string GetString17()
		{
			return Strings[17] ?? DecodeString(17, 204, 8);
		}

		public static string GetString18()
		{
			return Strings[18] ?? DecodeString(18, 212, 15);
		}

		public static string GetString19()
		{
			return Strings[19] ?? DecodeString(19, 227, 1);
		}

		public static string GetString20()
		{
			return Strings[20] ?? DecodeString(20, 228, 3);
		}

		public static string GetString21()
		{
			return Strings[21] ?? DecodeString(21, 231, 8);
		}

		public static string GetString22()
		{
			return Strings[22] ?? DecodeString(22, 239, 9);
		}

		public static string GetString23()
		{
			// Entry 23 reads 24 bytes, 248 through 271, and entry 24 picks up at 248 + 24 = 272.
			return Strings[23] ?? DecodeString(23, 248, 24);
		}

		public static string GetString24()
		{
			return Strings[24] ?? DecodeString(24, 272, 4);
		}

		public static string GetString25()
		{
			return Strings[25] ?? DecodeString(25, 276, 11);
		}

		public static string GetString26()
		{
			return Strings[26] ?? DecodeString(26, 287, 13);
		}

		public static string GetString27()
		{
			return Strings[27] ?? DecodeString(27, 300, 12);
		}

		public static string GetString28()
		{
			return Strings[28] ?? DecodeString(28, 312, 10);
		}

		public static string GetString29()
		{
			return Strings[29] ?? DecodeString(29, 322, 14);
		}

		public static string GetString30()
		{
			return Strings[30] ?? DecodeString(30, 336, 12);
		}

		public static string GetString31()
		{
			return Strings[31] ?? DecodeString(31, 348, 16);
		}

		public static string GetString32()
		{
			// Thirteen bytes from 364 end at byte 376, so the next entry starts at 377.
			return Strings[32] ?? DecodeString(32, 364, 13);
		}

		public static string GetString33()
		{
			return Strings[33] ?? DecodeString(33, 377, 18);
		}

		public static string GetString34()
		{
			return Strings[34] ?? DecodeString(34, 395, 23);
		}

		public static string GetString35()
		{
			return Strings[35] ?? DecodeString(35, 418, 8);
		}

		public static string GetString36()
		{
			return Strings[36] ?? DecodeString(36, 426, 3);
		}

		public static string GetString37()
		{
			return Strings[37] ?? DecodeString(37, 429, 6);
		}

		public static string GetString38()
		{
			// Entry 38 covers bytes 435 through 456 (435 + 22 = 457), the start of entry 39.
			return Strings[38] ?? DecodeString(38, 435, 22);
		}

		public static string GetString39()
		{
			return Strings[39] ?? DecodeString(39, 457, 6);
		}

		public static string GetString40()
		{
			return Strings[40] ?? DecodeString(40, 463, 6);
		}

		public static string GetString41()
		{
			return Strings[41] ?? DecodeString(41, 469, 5);
		}

		public static string GetString42()
		{
			return Strings[42] ?? DecodeString(42, 474, 6);
		}

		public static string GetString43()
		{
			return Strings[43] ?? DecodeString(43, 480, 4);
		}

		public static string GetString44()
		{
			return Strings[44] ?? DecodeString(44, 484, 6);
		}

		public static string GetString45()
		{
			return Strings[45] ?? DecodeString(45, 490, 6);
		}

		public static string GetString46()
		{
			return Strings[46] ?? DecodeString(46, 496, 7);
		}

		public static string GetString47()
		{
			return Strings[47] ?? DecodeString(47, 503, 9);
		}

		public static string GetString48()
		{
			return Strings[48] ?? DecodeString(48, 512, 7);
		}

		public static string GetString49()
		{
			// Entry 49 covers 28 bytes, from 519 to 546, and 519 + 28 = 547 starts entry 50.
			return Strings[49] ?? DecodeString(49, 519, 28);
		}

		public static string GetString50()
		{
			return Strings[50] ?? DecodeString(50, 547, 7);
		}

		public static string GetString51()
		{
			// Entry 51 runs 33 bytes from 554, ending at byte 586; entry 52 then begins at 587.
			return Strings[51] ?? DecodeString(51, 554, 33);
		}

		public static string GetString52()
		{
			return Strings[52] ?? DecodeString(52, 587, 7);
		}

		public static string GetString53()
		{
			return Strings[53] ?? DecodeString(53, 594, 9);
		}

		public static string GetString54()
		{
			return Strings[54] ?? DecodeString(54, 603, 10);
		}

		public static string GetString55()
		{
			return Strings[55] ?? DecodeString(55, 613, 9);
		}

		public static string GetString56()
		{
			return Strings[56] ?? DecodeString(56, 622, 5);
		}

		public static string GetString57()
		{
			return Strings[57] ?? DecodeString(57, 627, 12);
		}

		public static string GetString58()
		{
			// Entry 58 spans 639 through 664 (639 + 26 = 665), which is exactly the single byte
			// entry 59 reads.
			return Strings[58] ?? DecodeString(58, 639, 26);
		}

		public static string GetString59()
		{
			// Entries 59 and 60 are one byte each, at 665 and 666. A one-byte range decodes to one
			// char only when that byte is a complete UTF-8 sequence by itself. Otherwise the
			// result is U+FFFD.
			return Strings[59] ?? DecodeString(59, 665, 1);
		}

		public static string GetString60()
		{
			// Entry 60 is the byte at 666, and 666 + 1 = 667 begins entry 61.
			return Strings[60] ?? DecodeString(60, 666, 1);
		}

		public static string GetString61()
		{
			return Strings[61] ?? DecodeString(61, 667, 6);
		}

		public static string GetString62()
		{
			return Strings[62] ?? DecodeString(62, 673, 4);
		}

		public static string GetString63()
		{
			return Strings[63] ?? DecodeString(63, 677, 2);
		}

		public static string GetString64()
		{
			// Entry 64 spans bytes 679 through 704 (679 + 26 = 705), the single byte read by entry
			// 65.
			return Strings[64] ?? DecodeString(64, 679, 26);
		}

		public static string GetString65()
		{
			// Entries 65 and 66 again take one byte each, at 705 and 706. Entry 67 follows at 707.
			return Strings[65] ?? DecodeString(65, 705, 1);
		}

		public static string GetString66()
		{
			return Strings[66] ?? DecodeString(66, 706, 1);
		}

		public static string GetString67()
		{
			// Entry 67 reads 29 bytes, 707 through 735, and 707 + 29 = 736 starts entry 68.
			return Strings[67] ?? DecodeString(67, 707, 29);
		}

		public static string GetString68()
		{
			return Strings[68] ?? DecodeString(68, 736, 12);
		}

		public static string GetString69()
		{
			// Entry 69 covers 59 bytes, 748 through 806; entry 70 begins at 748 + 59 = 807.
			return Strings[69] ?? DecodeString(69, 748, 59);
		}

		public static string GetString70()
		{
			return Strings[70] ?? DecodeString(70, 807, 8);
		}

		public static string GetString71()
		{
			return Strings[71] ?? DecodeString(71, 815, 9);
		}

		public static string GetString72()
		{
			return Strings[72] ?? DecodeString(72, 824, 7);
		}

		public static string GetString73()
		{
			return Strings[73] ?? DecodeString(73, 831, 12);
		}

		public static string GetString74()
		{
			// Entry 74 spans 38 bytes from 843, ending at 880, so entry 75 starts at 881.
			return Strings[74] ?? DecodeString(74, 843, 38);
		}

		public static string GetString75()
		{
			return Strings[75] ?? DecodeString(75, 881, 7);
		}

		public static string GetString76()
		{
			return Strings[76] ?? DecodeString(76, 888, 7);
		}

		public static string GetString77()
		{
			return Strings[77] ?? DecodeString(77, 895, 4);
		}

		public static string GetString78()
		{
			return Strings[78] ?? DecodeString(78, 899, 8);
		}

		public static string GetString79()
		{
			return Strings[79] ?? DecodeString(79, 907, 10);
		}

		public static string GetString80()
		{
			return Strings[80] ?? DecodeString(80, 917, 9);
		}

		public static string GetString81()
		{
			return Strings[81] ?? DecodeString(81, 926, 10);
		}

		public static string GetString82()
		{
			return Strings[82] ?? DecodeString(82, 936, 11);
		}

		public static string GetString83()
		{
			return Strings[83] ?? DecodeString(83, 947, 9);
		}

		public static string GetString84()
		{
			// Entry 84 is a single byte at 956, and 956 + 1 = 957 is where entry 85 begins.
			return Strings[84] ?? DecodeString(84, 956, 1);
		}

		public static string GetString85()
		{
			return Strings[85] ?? DecodeString(85, 957, 6);
		}

		public static string GetString86()
		{
			return Strings[86] ?? DecodeString(86, 963, 6);
		}

		public static string GetString87()
		{
			return Strings[87] ?? DecodeString(87, 969, 8);
		}

		public static string GetString88()
		{
			// Entry 88 reads 63 bytes, 977 through 1039, and the two-byte entry 89 starts at 1040.
			return Strings[88] ?? DecodeString(88, 977, 63);
		}

		public static string GetString89()
		{
			// Entries 89, 91, 93, 95 and 97 are each two bytes long, at 1040, 1079, 1119, 1173 and
			// 1218. Each one sits between longer ranges.
			return Strings[89] ?? DecodeString(89, 1040, 2);
		}

		public static string GetString90()
		{
			// Entry 90 covers 1042 through 1078 (1042 + 37 = 1079), where the two-byte entry 91
			// starts.
			return Strings[90] ?? DecodeString(90, 1042, 37);
		}

		public static string GetString91()
		{
			return Strings[91] ?? DecodeString(91, 1079, 2);
		}

		public static string GetString92()
		{
			// Entry 92 spans 38 bytes from 1081, ending at 1118; the two-byte entry 93 follows at
			// 1119.
			return Strings[92] ?? DecodeString(92, 1081, 38);
		}

		public static string GetString93()
		{
			return Strings[93] ?? DecodeString(93, 1119, 2);
		}

		public static string GetString94()
		{
			// Entry 94 reads 52 bytes, 1121 through 1172, and 1121 + 52 = 1173 starts entry 95.
			return Strings[94] ?? DecodeString(94, 1121, 52);
		}

		public static string GetString95()
		{
			return Strings[95] ?? DecodeString(95, 1173, 2);
		}

		public static string GetString96()
		{
			return Strings[96] ?? DecodeString(96, 1175, 43);
		}

		public static string GetString97()
		{
			return Strings[97] ?? DecodeString(97, 1218, 2);
		}

		public static string GetString98()
		{
			// Entry 98 covers 67 bytes, 1220 through 1286, so entry 99 begins at 1287.
			return Strings[98] ?? DecodeString(98, 1220, 67);
		}

		public static string GetString99()
		{
			return Strings[99] ?? DecodeString(99, 1287, 37);
		}

		public static string GetString100()
		{
			return Strings[100] ?? DecodeString(100, 1324, 27);
		}

		public static string GetString101()
		{
			return Strings[101] ?? DecodeString(101, 1351, 7);
		}

		public static string GetString102()
		{
			return Strings[102] ?? DecodeString(102, 1358, 61);
		}

		public static string GetString103()
		{
			return Strings[103] ?? DecodeString(103, 1419, 67);
		}

		public static string GetString104()
		{
			return Strings[104] ?? DecodeString(104, 1486, 73);
		}

		public static string GetString105()
		{
			return Strings[105] ?? DecodeString(105, 1559, 74);
		}

		public static string GetString106()
		{
			// This is the longest range in the table: 141 bytes, from 1633 through 1773. Entry 107
			// begins at 1633 + 141 = 1774.
			return Strings[106] ?? DecodeString(106, 1633, 141);
		}

		public static string GetString107()
		{
			return Strings[107] ?? DecodeString(107, 1774, 67);
		}

		public static string GetString108()
		{
			return Strings[108] ?? DecodeString(108, 1841, 35);
		}

		public static string GetString109()
		{
			return Strings[109] ?? DecodeString(109, 1876, 40);
		}

		public static string GetString110()
		{
			return Strings[110] ?? DecodeString(110, 1916, 49);
		}

		public static string GetString111()
		{
			return Strings[111] ?? DecodeString(111, 1965, 51);
		}

		public static string GetString112()
		{
			return Strings[112] ?? DecodeString(112, 2016, 72);
		}

		public static string GetString113()
		{
			return Strings[113] ?? DecodeString(113, 2088, 33);
		}

		public static string GetString114()
		{
			return Strings[114] ?? DecodeString(114, 2121, 55);
		}

		public static string GetString115()
		{
			return Strings[115] ?? DecodeString(115, 2176, 45);
		}

		public static string GetString116()
		{
			return Strings[116] ?? DecodeString(116, 2221, 38);
		}

		public static string GetString117()
		{
			return Strings[117] ?? DecodeString(117, 2259, 54);
		}

		public static string GetString118()
		{
			return Strings[118] ?? DecodeString(118, 2313, 37);
		}

		public static string GetString119()
		{
			return Strings[119] ?? DecodeString(119, 2350, 42);
		}

		public static string GetString120()
		{
			return Strings[120] ?? DecodeString(120, 2392, 8);
		}

		public static string GetString121()
		{
			return Strings[121] ?? DecodeString(121, 2400, 8);
		}

		public static string GetString122()
		{
			return Strings[122] ?? DecodeString(122, 2408, 27);
		}

		public static string GetString123()
		{
			return Strings[123] ?? DecodeString(123, 2435, 16);
		}

		public static string GetString124()
		{
			return Strings[124] ?? DecodeString(124, 2451, 6);
		}

		public static string GetString125()
		{
			return Strings[125] ?? DecodeString(125, 2457, 11);
		}

		public static string GetString126()
		{
			return Strings[126] ?? DecodeString(126, 2468, 7);
		}

		public static string GetString127()
		{
			return Strings[127] ?? DecodeString(127, 2475, 12);
		}

		public static string GetString128()
		{
			return Strings[128] ?? DecodeString(128, 2487, 7);
		}

		public static string GetString129()
		{
			return Strings[129] ?? DecodeString(129, 2494, 6);
		}

		public static string GetString130()
		{
			return Strings[130] ?? DecodeString(130, 2500, 9);
		}

		public static string GetString131()
		{
			return Strings[131] ?? DecodeString(131, 2509, 47);
		}

		public static string GetString132()
		{
			return Strings[132] ?? DecodeString(132, 2556, 8);
		}

		public static string GetString133()
		{
			return Strings[133] ?? DecodeString(133, 2564, 9);
		}

		public static string GetString134()
		{
			return Strings[134] ?? DecodeString(134, 2573, 26);
		}

		public static string GetString135()
		{
			return Strings[135] ?? DecodeString(135, 2599, 9);
		}

		public static string GetString136()
		{
			return Strings[136] ?? DecodeString(136, 2608, 31);
		}

		public static string GetString137()
		{
			// Entry 137 reads 83 bytes, 2639 through 2721, and 2639 + 83 = 2722 starts entry 138.
			return Strings[137] ?? DecodeString(137, 2639, 83);
		}

		public static string GetString138()
		{
			return Strings[138] ?? DecodeString(138, 2722, 16);
		}

		public static string GetString139()
		{
			return Strings[139] ?? DecodeString(139, 2738, 17);
		}

		public static string GetString140()
		{
			return Strings[140] ?? DecodeString(140, 2755, 31);
		}

		public static string GetString141()
		{
			return Strings[141] ?? DecodeString(141, 2786, 5);
		}

		public static string GetString142()
		{
			return Strings[142] ?? DecodeString(142, 2791, 3);
		}

		public static string GetString143()
		{
			return Strings[143] ?? DecodeString(143, 2794, 32);
		}

		public static string GetString144()
		{
			return Strings[144] ?? DecodeString(144, 2826, 41);
		}

		public static string GetString145()
		{
			return Strings[145] ?? DecodeString(145, 2867, 20);
		}

		public static string GetString146()
		{
			return Strings[146] ?? DecodeString(146, 2887, 47);
		}

		public static string GetString147()
		{
			return Strings[147] ?? DecodeString(147, 2934, 20);
		}

		public static string GetString148()
		{
			return Strings[148] ?? DecodeString(148, 2954, 6);
		}

		public static string GetString149()
		{
			return Strings[149] ?? DecodeString(149, 2960, 12);
		}

		public static string GetString150()
		{
			return Strings[150] ?? DecodeString(150, 2972, 7);
		}

		public static string GetString151()
		{
			return Strings[151] ?? DecodeString(151, 2979, 21);
		}

		public static string GetString152()
		{
			return Strings[152] ?? DecodeString(152, 3000, 14);
		}

		public static string GetString153()
		{
			return Strings[153] ?? DecodeString(153, 3014, 11);
		}

		public static string GetString154()
		{
			return Strings[154] ?? DecodeString(154, 3025, 7);
		}

		public static string GetString155()
		{
			return Strings[155] ?? DecodeString(155, 3032, 10);
		}

		public static string GetString156()
		{
			// Entry 156 spans 77 bytes, 3042 through 3118, so entry 157 begins at 3119.
			return Strings[156] ?? DecodeString(156, 3042, 77);
		}

		public static string GetString157()
		{
			return Strings[157] ?? DecodeString(157, 3119, 21);
		}

		public static string GetString158()
		{
			return Strings[158] ?? DecodeString(158, 3140, 16);
		}

		public static string GetString159()
		{
			return Strings[159] ?? DecodeString(159, 3156, 11);
		}

		public static string GetString160()
		{
			return Strings[160] ?? DecodeString(160, 3167, 10);
		}

		public static string GetString161()
		{
			return Strings[161] ?? DecodeString(161, 3177, 9);
		}

		public static string GetString162()
		{
			return Strings[162] ?? DecodeString(162, 3186, 6);
		}

		public static string GetString163()
		{
			return Strings[163] ?? DecodeString(163, 3192, 2);
		}

		public static string GetString164()
		{
			return Strings[164] ?? DecodeString(164, 3194, 13);
		}

		public static string GetString165()
		{
			return Strings[165] ?? DecodeString(165, 3207, 10);
		}

		public static string GetString166()
		{
			return Strings[166] ?? DecodeString(166, 3217, 6);
		}

		public static string GetString167()
		{
			return Strings[167] ?? DecodeString(167, 3223, 10);
		}

		public static string GetString168()
		{
			return Strings[168] ?? DecodeString(168, 3233, 41);
		}

		public static string GetString169()
		{
			return Strings[169] ?? DecodeString(169, 3274, 7);
		}

		public static string GetString170()
		{
			return Strings[170] ?? DecodeString(170, 3281, 42);
		}

		public static string GetString171()
		{
			return Strings[171] ?? DecodeString(171, 3323, 10);
		}

		public static string GetString172()
		{
			return Strings[172] ?? DecodeString(172, 3333, 48);
		}

		public static string GetString173()
		{
			return Strings[173] ?? DecodeString(173, 3381, 8);
		}

		public static string GetString174()
		{
			return Strings[174] ?? DecodeString(174, 3389, 5);
		}

		public static string GetString175()
		{
			return Strings[175] ?? DecodeString(175, 3394, 9);
		}

		public static string GetString176()
		{
			return Strings[176] ?? DecodeString(176, 3403, 7);
		}

		public static string GetString177()
		{
			return Strings[177] ?? DecodeString(177, 3410, 7);
		}

		public static string GetString178()
		{
			return Strings[178] ?? DecodeString(178, 3417, 8);
		}

		public static string GetString179()
		{
			return Strings[179] ?? DecodeString(179, 3425, 11);
		}

		public static string GetString180()
		{
			return Strings[180] ?? DecodeString(180, 3436, 17);
		}

		public static string GetString181()
		{
			return Strings[181] ?? DecodeString(181, 3453, 11);
		}

		public static string GetString182()
		{
			// Entry 182 covers 19 bytes, 3464 through 3482, and 3464 + 19 = 3483 starts entry 183.
			return Strings[182] ?? DecodeString(182, 3464, 19);
		}

		public static string GetString183()
		{
			return Strings[183] ?? DecodeString(183, 3483, 22);
		}

		public static string GetString184()
		{
			return Strings[184] ?? DecodeString(184, 3505, 6);
		}

		public static string GetString185()
		{
			return Strings[185] ?? DecodeString(185, 3511, 22);
		}

		public static string GetString186()
		{
			return Strings[186] ?? DecodeString(186, 3533, 6);
		}

		public static string GetString187()
		{
			return Strings[187] ?? DecodeString(187, 3539, 14);
		}

		public static string GetString188()
		{
			return Strings[188] ?? DecodeString(188, 3553, 19);
		}

		public static string GetString189()
		{
			return Strings[189] ?? DecodeString(189, 3572, 5);
		}

		public static string GetString190()
		{
			return Strings[190] ?? DecodeString(190, 3577, 47);
		}

		public static string GetString191()
		{
			return Strings[191] ?? DecodeString(191, 3624, 13);
		}

		public static string GetString192()
		{
			return Strings[192] ?? DecodeString(192, 3637, 11);
		}

		public static string GetString193()
		{
			return Strings[193] ?? DecodeString(193, 3648, 8);
		}

		public static string GetString194()
		{
			return Strings[194] ?? DecodeString(194, 3656, 15);
		}

		public static string GetString195()
		{
			return Strings[195] ?? DecodeString(195, 3671, 8);
		}

		public static string GetString196()
		{
			return Strings[196] ?? DecodeString(196, 3679, 7);
		}

		public static string GetString197()
		{
			return Strings[197] ?? DecodeString(197, 3686, 12);
		}

		public static string GetString198()
		{
			return Strings[198] ?? DecodeString(198, 3698, 4);
		}

		public static string GetString199()
		{
			return Strings[199] ?? DecodeString(199, 3702, 4);
		}

		public static string GetString200()
		{
			return Strings[200] ?? DecodeString(200, 3706, 8);
		}

		public static string GetString201()
		{
			return Strings[201] ?? DecodeString(201, 3714, 5);
		}

		public static string GetString202()
		{
			return Strings[202] ?? DecodeString(202, 3719, 4);
		}

		public static string GetString203()
		{
			return Strings[203] ?? DecodeString(203, 3723, 14);
		}

		public static string GetString204()
		{
			return Strings[204] ?? DecodeString(204, 3737, 7);
		}

		public static string GetString205()
		{
			return Strings[205] ?? DecodeString(205, 3744, 7);
		}

		public static string GetString206()
		{
			return Strings[206] ?? DecodeString(206, 3751, 11);
		}

		public static string GetString207()
		{
			return Strings[207] ?? DecodeString(207, 3762, 5);
		}

		public static string GetString208()
		{
			return Strings[208] ?? DecodeString(208, 3767, 8);
		}

		public static string GetString209()
		{
			return Strings[209] ?? DecodeString(209, 3775, 8);
		}

		public static string GetString210()
		{
			return Strings[210] ?? DecodeString(210, 3783, 8);
		}

		public static string GetString211()
		{
			return Strings[211] ?? DecodeString(211, 3791, 7);
		}

		public static string GetString212()
		{
			return Strings[212] ?? DecodeString(212, 3798, 5);
		}

		public static string GetString213()
		{
			// Entry 213 reads 47 bytes, 3803 through 3849, so entry 214 begins at 3850.
			return Strings[213] ?? DecodeString(213, 3803, 47);
		}

		public static string GetString214()
		{
			return Strings[214] ?? DecodeString(214, 3850, 8);
		}

		public static string GetString215()
		{
			return Strings[215] ?? DecodeString(215, 3858, 18);
		}

		public static string GetString216()
		{
			return Strings[216] ?? DecodeString(216, 3876, 3);
		}

		public static string GetString217()
		{
			return Strings[217] ?? DecodeString(217, 3879, 15);
		}

		public static string GetString218()
		{
			return Strings[218] ?? DecodeString(218, 3894, 5);
		}

		public static string GetString219()
		{
			return Strings[219] ?? DecodeString(219, 3899, 5);
		}

		public static string GetString220()
		{
			return Strings[220] ?? DecodeString(220, 3904, 4);
		}

		public static string GetString221()
		{
			return Strings[221] ?? DecodeString(221, 3908, 4);
		}

		public static string GetString222()
		{
			return Strings[222] ?? DecodeString(222, 3912, 5);
		}

		public static string GetString223()
		{
			return Strings[223] ?? DecodeString(223, 3917, 14);
		}

		public static string GetString224()
		{
			return Strings[224] ?? DecodeString(224, 3931, 10);
		}

		public static string GetString225()
		{
			// Entry 225 is the single byte at 3941, followed by the two-byte entry 226 at 3942.
			return Strings[225] ?? DecodeString(225, 3941, 1);
		}

		public static string GetString226()
		{
			return Strings[226] ?? DecodeString(226, 3942, 2);
		}

		public static string GetString227()
		{
			return Strings[227] ?? DecodeString(227, 3944, 8);
		}

		public static string GetString228()
		{
			return Strings[228] ?? DecodeString(228, 3952, 11);
		}

		public static string GetString229()
		{
			return Strings[229] ?? DecodeString(229, 3963, 10);
		}

		public static string GetString230()
		{
			// Entry 230 is the single byte at 3973, and 3973 + 1 = 3974 begins entry 231.
			return Strings[230] ?? DecodeString(230, 3973, 1);
		}

		public static string GetString231()
		{
			return Strings[231] ?? DecodeString(231, 3974, 10);
		}

		public static string GetString232()
		{
			return Strings[232] ?? DecodeString(232, 3984, 4);
		}

		public static string GetString233()
		{
			return Strings[233] ?? DecodeString(233, 3988, 4);
		}

		public static string GetString234()
		{
			return Strings[234] ?? DecodeString(234, 3992, 10);
		}

		public static string GetString235()
		{
			return Strings[235] ?? DecodeString(235, 4002, 13);
		}

		public static string GetString236()
		{
			return Strings[236] ?? DecodeString(236, 4015, 7);
		}

		public static string GetString237()
		{
			// Entries 237 and 238 read two bytes each, 4022 to 4023 and 4024 to 4025. Entry 239
			// starts at 4026.
			return Strings[237] ?? DecodeString(237, 4022, 2);
		}

		public static string GetString238()
		{
			return Strings[238] ?? DecodeString(238, 4024, 2);
		}

		public static string GetString239()
		{
			return Strings[239] ?? DecodeString(239, 4026, 3);
		}

		public static string GetString240()
		{
			return Strings[240] ?? DecodeString(240, 4029, 4);
		}

		public static string GetString241()
		{
			return Strings[241] ?? DecodeString(241, 4033, 7);
		}

		public static string GetString242()
		{
			return Strings[242] ?? DecodeString(242, 4040, 8);
		}

		public static string GetString243()
		{
			return Strings[243] ?? DecodeString(243, 4048, 9);
		}

		public static string GetString244()
		{
			return Strings[244] ?? DecodeString(244, 4057, 11);
		}

		public static string GetString245()
		{
			return Strings[245] ?? DecodeString(245, 4068, 9);
		}

		public static string GetString246()
		{
			return Strings[246] ?? DecodeString(246, 4077, 9);
		}

		public static string GetString247()
		{
			return Strings[247] ?? DecodeString(247, 4086, 8);
		}

		public static string GetString248()
		{
			return Strings[248] ?? DecodeString(248, 4094, 10);
		}

		public static string GetString249()
		{
			return Strings[249] ?? DecodeString(249, 4104, 8);
		}

		public static string GetString250()
		{
			return Strings[250] ?? DecodeString(250, 4112, 7);
		}

		public static string GetString251()
		{
			return Strings[251] ?? DecodeString(251, 4119, 11);
		}

		public static string GetString252()
		{
			return Strings[252] ?? DecodeString(252, 4130, 9);
		}

		public static string GetString253()
		{
			return Strings[253] ?? DecodeString(253, 4139, 14);
		}

		public static string GetString254()
		{
			return Strings[254] ?? DecodeString(254, 4153, 11);
		}

		public static string GetString255()
		{
			return Strings[255] ?? DecodeString(255, 4164, 14);
		}

		public static string GetString256()
		{
			return Strings[256] ?? DecodeString(256, 4178, 10);
		}

		public static string GetString257()
		{
			return Strings[257] ?? DecodeString(257, 4188, 5);
		}

		public static string GetString258()
		{
			return Strings[258] ?? DecodeString(258, 4193, 19);
		}

		public static string GetString259()
		{
			return Strings[259] ?? DecodeString(259, 4212, 16);
		}

		public static string GetString260()
		{
			return Strings[260] ?? DecodeString(260, 4228, 19);
		}

		public static string GetString261()
		{
			return Strings[261] ?? DecodeString(261, 4247, 23);
		}

		public static string GetString262()
		{
			return Strings[262] ?? DecodeString(262, 4270, 22);
		}

		public static string GetString263()
		{
			return Strings[263] ?? DecodeString(263, 4292, 25);
		}

		public static string GetString264()
		{
			// Entry 264 spans 27 bytes, 4317 through 4343, and 4317 + 27 = 4344 starts entry 265.
			return Strings[264] ?? DecodeString(264, 4317, 27);
		}

		public static string GetString265()
		{
			return Strings[265] ?? DecodeString(265, 4344, 18);
		}

		public static string GetString266()
		{
			return Strings[266] ?? DecodeString(266, 4362, 20);
		}

		public static string GetString267()
		{
			return Strings[267] ?? DecodeString(267, 4382, 17);
		}

		public static string GetString268()
		{
			return Strings[268] ?? DecodeString(268, 4399, 20);
		}

		public static string GetString269()
		{
			return Strings[269] ?? DecodeString(269, 4419, 24);
		}

		public static string GetString270()
		{
			return Strings[270] ?? DecodeString(270, 4443, 23);
		}

		public static string GetString271()
		{
			return Strings[271] ?? DecodeString(271, 4466, 26);
		}

		public static string GetString272()
		{
			return Strings[272] ?? DecodeString(272, 4492, 28);
		}

		public static string GetString273()
		{
			return Strings[273] ?? DecodeString(273, 4520, 19);
		}

		public static string GetString274()
		{
			return Strings[274] ?? DecodeString(274, 4539, 19);
		}

		public static string GetString275()
		{
			return Strings[275] ?? DecodeString(275, 4558, 16);
		}

		public static string GetString276()
		{
			return Strings[276] ?? DecodeString(276, 4574, 19);
		}

		public static string GetString277()
		{
			return Strings[277] ?? DecodeString(277, 4593, 23);
		}

		public static string GetString278()
		{
			return Strings[278] ?? DecodeString(278, 4616, 22);
		}

		public static string GetString279()
		{
			return Strings[279] ?? DecodeString(279, 4638, 25);
		}

		public static string GetString280()
		{
			return Strings[280] ?? DecodeString(280, 4663, 27);
		}

		public static string GetString281()
		{
			return Strings[281] ?? DecodeString(281, 4690, 18);
		}

		public static string GetString282()
		{
			return Strings[282] ?? DecodeString(282, 4708, 19);
		}

		public static string GetString283()
		{
			return Strings[283] ?? DecodeString(283, 4727, 18);
		}

		public static string GetString284()
		{
			return Strings[284] ?? DecodeString(284, 4745, 19);
		}

		public static string GetString285()
		{
			return Strings[285] ?? DecodeString(285, 4764, 16);
		}

		public static string GetString286()
		{
			// Entry 286 covers 26 bytes, 4780 through 4805, so entry 287 begins at 4806.
			return Strings[286] ?? DecodeString(286, 4780, 26);
		}

		public static string GetString287()
		{
			return Strings[287] ?? DecodeString(287, 4806, 18);
		}

		public static string GetString288()
		{
			return Strings[288] ?? DecodeString(288, 4824, 19);
		}

		public static string GetString289()
		{
			return Strings[289] ?? DecodeString(289, 4843, 16);
		}

		public static string GetString290()
		{
			return Strings[290] ?? DecodeString(290, 4859, 26);
		}

		public static string GetString291()
		{
			return Strings[291] ?? DecodeString(291, 4885, 18);
		}

		public static string GetString292()
		{
			return Strings[292] ?? DecodeString(292, 4903, 19);
		}

		public static string GetString293()
		{
			return Strings[293] ?? DecodeString(293, 4922, 16);
		}

		public static string GetString294()
		{
			return Strings[294] ?? DecodeString(294, 4938, 26);
		}

		public static string GetString295()
		{
			return Strings[295] ?? DecodeString(295, 4964, 19);
		}

		public static string GetString296()
		{
			return Strings[296] ?? DecodeString(296, 4983, 20);
		}

		public static string GetString297()
		{
			return Strings[297] ?? DecodeString(297, 5003, 17);
		}

		public static string GetString298()
		{
			return Strings[298] ?? DecodeString(298, 5020, 27);
		}

		public static string GetString299()
		{
			return Strings[299] ?? DecodeString(299, 5047, 23);
		}

		public static string GetString300()
		{
			return Strings[300] ?? DecodeString(300, 5070, 24);
		}

		public static string GetString301()
		{
			return Strings[301] ?? DecodeString(301, 5094, 21);
		}

		public static string GetString302()
		{
			// Entry 302 reads 31 bytes, 5115 through 5145, and 5115 + 31 = 5146 starts entry 303.
			return Strings[302] ?? DecodeString(302, 5115, 31);
		}

		public static string GetString303()
		{
			return Strings[303] ?? DecodeString(303, 5146, 22);
		}

		public static string GetString304()
		{
			return Strings[304] ?? DecodeString(304, 5168, 23);
		}

		public static string GetString305()
		{
			return Strings[305] ?? DecodeString(305, 5191, 20);
		}

		public static string GetString306()
		{
			// Entry 306 spans 30 bytes, 5211 through 5240, so entry 307 begins at 5241.
			return Strings[306] ?? DecodeString(306, 5211, 30);
		}

		public static string GetString307()
		{
			return Strings[307] ?? DecodeString(307, 5241, 7);
		}

		public static string GetString308()
		{
			return Strings[308] ?? DecodeString(308, 5248, 16);
		}

		public static string GetString309()
		{
			return Strings[309] ?? DecodeString(309, 5264, 8);
		}

		public static string GetString310()
		{
			return Strings[310] ?? DecodeString(310, 5272, 19);
		}

		public static string GetString311()
		{
			return Strings[311] ?? DecodeString(311, 5291, 10);
		}

		public static string GetString312()
		{
			return Strings[312] ?? DecodeString(312, 5301, 16);
		}

		public static string GetString313()
		{
			return Strings[313] ?? DecodeString(313, 5317, 7);
		}

		public static string GetString314()
		{
			return Strings[314] ?? DecodeString(314, 5324, 6);
		}

		public static string GetString315()
		{
			return Strings[315] ?? DecodeString(315, 5330, 18);
		}

		public static string GetString316()
		{
			return Strings[316] ?? DecodeString(316, 5348, 7);
		}

		public static string GetString317()
		{
			return Strings[317] ?? DecodeString(317, 5355, 4);
		}

		public static string GetString318()
		{
			return Strings[318] ?? DecodeString(318, 5359, 23);
		}

		public static string GetString319()
		{
			return Strings[319] ?? DecodeString(319, 5382, 8);
		}

		public static string GetString320()
		{
			return Strings[320] ?? DecodeString(320, 5390, 8);
		}

		public static string GetString321()
		{
			return Strings[321] ?? DecodeString(321, 5398, 22);
		}

		public static string GetString322()
		{
			return Strings[322] ?? DecodeString(322, 5420, 14);
		}

		public static string GetString323()
		{
			return Strings[323] ?? DecodeString(323, 5434, 16);
		}

		public static string GetString324()
		{
			return Strings[324] ?? DecodeString(324, 5450, 10);
		}

		public static string GetString325()
		{
			return Strings[325] ?? DecodeString(325, 5460, 8);
		}

		public static string GetString326()
		{
			return Strings[326] ?? DecodeString(326, 5468, 18);
		}

		public static string GetString327()
		{
			return Strings[327] ?? DecodeString(327, 5486, 24);
		}

		public static string GetString328()
		{
			return Strings[328] ?? DecodeString(328, 5510, 24);
		}

		public static string GetString329()
		{
			return Strings[329] ?? DecodeString(329, 5534, 23);
		}

		public static string GetString330()
		{
			return Strings[330] ?? DecodeString(330, 5557, 23);
		}

		public static string GetString331()
		{
			return Strings[331] ?? DecodeString(331, 5580, 18);
		}

		public static string GetString332()
		{
			// Entry 332 covers 26 bytes, 5598 through 5623, and 5598 + 26 = 5624 starts entry 333.
			return Strings[332] ?? DecodeString(332, 5598, 26);
		}

		public static string GetString333()
		{
			return Strings[333] ?? DecodeString(333, 5624, 22);
		}

		public static string GetString334()
		{
			return Strings[334] ?? DecodeString(334, 5646, 20);
		}

		public static string GetString335()
		{
			return Strings[335] ?? DecodeString(335, 5666, 19);
		}

		public static string GetString336()
		{
			return Strings[336] ?? DecodeString(336, 5685, 10);
		}

		public static string GetString337()
		{
			return Strings[337] ?? DecodeString(337, 5695, 21);
		}

		public static string GetString338()
		{
			return Strings[338] ?? DecodeString(338, 5716, 20);
		}

		public static string GetString339()
		{
			return Strings[339] ?? DecodeString(339, 5736, 20);
		}

		public static string GetString340()
		{
			return Strings[340] ?? DecodeString(340, 5756, 22);
		}

		public static string GetString341()
		{
			return Strings[341] ?? DecodeString(341, 5778, 20);
		}

		public static string GetString342()
		{
			return Strings[342] ?? DecodeString(342, 5798, 11);
		}

		public static string GetString343()
		{
			return Strings[343] ?? DecodeString(343, 5809, 17);
		}

		public static string GetString344()
		{
			return Strings[344] ?? DecodeString(344, 5826, 15);
		}

		public static string GetString345()
		{
			return Strings[345] ?? DecodeString(345, 5841, 9);
		}

		public static string GetString346()
		{
			return Strings[346] ?? DecodeString(346, 5850, 7);
		}

		public static string GetString347()
		{
			return Strings[347] ?? DecodeString(347, 5857, 9);
		}

		public static string GetString348()
		{
			return Strings[348] ?? DecodeString(348, 5866, 7);
		}

		public static string GetString349()
		{
			return Strings[349] ?? DecodeString(349, 5873, 10);
		}

		public static string GetString350()
		{
			return Strings[350] ?? DecodeString(350, 5883, 20);
		}

		public static string GetString351()
		{
			return Strings[351] ?? DecodeString(351, 5903, 18);
		}

		public static string GetString352()
		{
			return Strings[352] ?? DecodeString(352, 5921, 7);
		}

		public static string GetString353()
		{
			return Strings[353] ?? DecodeString(353, 5928, 8);
		}

		public static string GetString354()
		{
			return Strings[354] ?? DecodeString(354, 5936, 9);
		}

		public static string GetString355()
		{
			return Strings[355] ?? DecodeString(355, 5945, 17);
		}

		public static string GetString356()
		{
			return Strings[356] ?? DecodeString(356, 5962, 15);
		}

		public static string GetString357()
		{
			return Strings[357] ?? DecodeString(357, 5977, 7);
		}

		public static string GetString358()
		{
			return Strings[358] ?? DecodeString(358, 5984, 10);
		}

		public static string GetString359()
		{
			return Strings[359] ?? DecodeString(359, 5994, 14);
		}

		public static string GetString360()
		{
			return Strings[360] ?? DecodeString(360, 6008, 15);
		}

		public static string GetString361()
		{
			return Strings[361] ?? DecodeString(361, 6023, 11);
		}

		public static string GetString362()
		{
			return Strings[362] ?? DecodeString(362, 6034, 6);
		}

		public static string GetString363()
		{
			return Strings[363] ?? DecodeString(363, 6040, 4);
		}

		public static string GetString364()
		{
			// Entry 364 is the single byte at 6044, followed by entry 365 at 6045.
			return Strings[364] ?? DecodeString(364, 6044, 1);
		}

		public static string GetString365()
		{
			return Strings[365] ?? DecodeString(365, 6045, 15);
		}

		public static string GetString366()
		{
			// Entry 366 is the single byte at 6060. Entry 365 before it covers 6045 through 6059,
			// since 6045 + 15 = 6060.
			return Strings[366] ?? DecodeString(366, 6060, 1);
		}

		public static string GetString367()
		{
			return Strings[367] ?? DecodeString(367, 6061, 13);
		}

		public static string GetString368()
		{
			return Strings[368] ?? DecodeString(368, 6074, 13);
		}

		public static string GetString369()
		{
			return Strings[369] ?? DecodeString(369, 6087, 16);
		}

		public static string GetString370()
		{
			return Strings[370] ?? DecodeString(370, 6103, 11);
		}

		public static string GetString371()
		{
			return Strings[371] ?? DecodeString(371, 6114, 4);
		}

		public static string GetString372()
		{
			return Strings[372] ?? DecodeString(372, 6118, 6);
		}

		public static string GetString373()
		{
			return Strings[373] ?? DecodeString(373, 6124, 17);
		}

		public static string GetString374()
		{
			return Strings[374] ?? DecodeString(374, 6141, 15);
		}

		public static string GetString375()
		{
			// Entry 375 reads 9 bytes, 6156 through 6164, and 6156 + 9 = 6165 starts the final
			// entry.
			return Strings[375] ?? DecodeString(375, 6156, 9);
		}

		/// <summary>
		/// The last getter. Its index, 376, sets the minimum size of Strings at 377 slots.
		/// </summary>
		public static string GetString376()
		{
			// This final range covers bytes 6165 through 6168, so Bytes must hold at least 6165 +
			// 4 = 6169 bytes. A shorter array throws ArgumentOutOfRangeException from GetString on
			// this getter's first call, and slot 376 stays null.
			return Strings[376] ?? DecodeString(376, 6165, 4);
		}
}
