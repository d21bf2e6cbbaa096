/*
 * Each accessor returns the entry at its own slot in the shared Strings array. Only when that
 * entry is null does it fall back to DecodeString, passing the slot number and two more numbers.
 * In every accessor the slot number matches the method's suffix. Each call's second argument
 * equals the previous call's second argument plus its third, so the calls here cover one unbroken
 * range from 23218 up to 24696. Because the ranges are chained this way, the accessors depend on
 * each other's numbers even though none calls another.
 */
namespace Resources;

internal partial class StringTable
{
	/// <summary>
	/// Slot 1469 starts the range. A non-null Strings[1469] is returned unchanged; otherwise
	/// DecodeString(1469, 23218, 12) supplies the value. GetText1470 starts at 23218 + 12 = 23230.
	/// </summary>
	public static string GetText1469()
	{
		return Strings[1469] ?? DecodeString(1469, 23218, 12);
	}

	public static string GetText1470()
	{
		return Strings[1470] ?? DecodeString(1470, 23230, 11);
	}

	public static string GetText1471()
	{
		return Strings[1471] ?? DecodeString(1471, 23241, 12);
	}

	public static string GetText1472()
	{
		return Strings[1472] ?? DecodeString(1472, 23253, 12);
	}

	public static string GetText1473()
	{
		return Strings[1473] ?? DecodeString(1473, 23265, 12);
	}

	/// <summary>
	/// This starts a run of four 13-wide ranges, 23277, 23290, 23303 and 23316, each 13 past the
	/// one before. The run ends at 23329, where GetText1478 starts.
	/// </summary>
	public static string GetText1474()
	{
		return Strings[1474] ?? DecodeString(1474, 23277, 13);
	}

	public static string GetText1475()
	{
		return Strings[1475] ?? DecodeString(1475, 23290, 13);
	}

	public static string GetText1476()
	{
		return Strings[1476] ?? DecodeString(1476, 23303, 13);
	}

	public static string GetText1477()
	{
		return Strings[1477] ?? DecodeString(1477, 23316, 13);
	}

	public static string GetText1478()
	{
		return Strings[1478] ?? DecodeString(1478, 23329, 11);
	}

	public static string GetText1479()
	{
		return Strings[1479] ?? DecodeString(1479, 23340, 12);
	}

	public static string GetText1480()
	{
		return Strings[1480] ?? DecodeString(1480, 23352, 12);
	}

	/// <summary>
	/// At 9, this is one of the narrowest ranges so far. It runs from 23364 to 23364 + 9 = 23373,
	/// which is where the 37-wide range of GetText1482 starts.
	/// </summary>
	public static string GetText1481()
	{
		return Strings[1481] ?? DecodeString(1481, 23364, 9);
	}

	public static string GetText1482()
	{
		return Strings[1482] ?? DecodeString(1482, 23373, 37);
	}

	public static string GetText1483()
	{
		return Strings[1483] ?? DecodeString(1483, 23410, 18);
	}

	public static string GetText1484()
	{
		return Strings[1484] ?? DecodeString(1484, 23428, 9);
	}

	public static string GetText1485()
	{
		return Strings[1485] ?? DecodeString(1485, 23437, 16);
	}

	public static string GetText1486()
	{
		return Strings[1486] ?? DecodeString(1486, 23453, 14);
	}

	public static string GetText1487()
	{
		return Strings[1487] ?? DecodeString(1487, 23467, 19);
	}

	/// <summary>
	/// This is the widest range in the table: 207, from 23486 to 23486 + 207 = 23693. It is the
	/// second argument of GetText1489, so resizing this one would shift every later start.
	/// </summary>
	public static string GetText1488()
	{
		return Strings[1488] ?? DecodeString(1488, 23486, 207);
	}

	public static string GetText1489()
	{
		return Strings[1489] ?? DecodeString(1489, 23693, 55);
	}

	public static string GetText1490()
	{
		return Strings[1490] ?? DecodeString(1490, 23748, 18);
	}

	public static string GetText1491()
	{
		return Strings[1491] ?? DecodeString(1491, 23766, 57);
	}

	public static string GetText1492()
	{
		return Strings[1492] ?? DecodeString(1492, 23823, 19);
	}

	public static string GetText1493()
	{
		return Strings[1493] ?? DecodeString(1493, 23842, 15);
	}

	/// <summary>
	/// This is the narrowest range in the table, only 2, from 23857 to 23859. GetText1495 then
	/// starts at 23859.
	/// </summary>
	public static string GetText1494()
	{
		return Strings[1494] ?? DecodeString(1494, 23857, 2);
	}

	public static string GetText1495()
	{
		return Strings[1495] ?? DecodeString(1495, 23859, 22);
	}

	public static string GetText1496()
	{
		return Strings[1496] ?? DecodeString(1496, 23881, 11);
	}

	public static string GetText1497()
	{
		return Strings[1497] ?? DecodeString(1497, 23892, 38);
	}

	public static string GetText1498()
	{
		return Strings[1498] ?? DecodeString(1498, 23930, 5);
	}

	public static string GetText1499()
	{
		return Strings[1499] ?? DecodeString(1499, 23935, 13);
	}

	/// <summary>
	/// This range is 4 wide, from 23948 to 23952. The same two-step applies here as everywhere: a
	/// null slot leads to DecodeString, and any other value is returned without calling it.
	/// </summary>
	public static string GetText1500()
	{
		return Strings[1500] ?? DecodeString(1500, 23948, 4);
	}

	public static string GetText1501()
	{
		return Strings[1501] ?? DecodeString(1501, 23952, 20);
	}

	public static string GetText1502()
	{
		return Strings[1502] ?? DecodeString(1502, 23972, 8);
	}

	public static string GetText1503()
	{
		return Strings[1503] ?? DecodeString(1503, 23980, 9);
	}

	public static string GetText1504()
	{
		return Strings[1504] ?? DecodeString(1504, 23989, 11);
	}

	public static string GetText1505()
	{
		return Strings[1505] ?? DecodeString(1505, 24000, 11);
	}

	public static string GetText1506()
	{
		return Strings[1506] ?? DecodeString(1506, 24011, 3);
	}

	public static string GetText1507()
	{
		return Strings[1507] ?? DecodeString(1507, 24014, 7);
	}

	public static string GetText1508()
	{
		return Strings[1508] ?? DecodeString(1508, 24021, 6);
	}

	public static string GetText1509()
	{
		return Strings[1509] ?? DecodeString(1509, 24027, 8);
	}

	public static string GetText1510()
	{
		return Strings[1510] ?? DecodeString(1510, 24035, 10);
	}

	public static string GetText1511()
	{
		return Strings[1511] ?? DecodeString(1511, 24045, 7);
	}

	/// <summary>
	/// This range is 33 wide, from 24052 to 24085. Changing the third argument without moving every
	/// later second argument by the same amount would make neighbouring ranges overlap or leave a
	/// gap.
	/// </summary>
	public static string GetText1512()
	{
		return Strings[1512] ?? DecodeString(1512, 24052, 33);
	}

	public static string GetText1513()
	{
		return Strings[1513] ?? DecodeString(1513, 24085, 23);
	}

	public static string GetText1514()
	{
		return Strings[1514] ?? DecodeString(1514, 24108, 8);
	}

	public static string GetText1515()
	{
		return Strings[1515] ?? DecodeString(1515, 24116, 12);
	}

	public static string GetText1516()
	{
		return Strings[1516] ?? DecodeString(1516, 24128, 15);
	}

	/// <summary>
	/// This is the second widest range here, 70 wide, from 24143 to 24143 + 70 = 24213. That value
	/// is exactly the second argument passed by GetText1518.
	/// </summary>
	public static string GetText1517()
	{
		return Strings[1517] ?? DecodeString(1517, 24143, 70);
	}

	public static string GetText1518()
	{
		return Strings[1518] ?? DecodeString(1518, 24213, 49);
	}

	public static string GetText1519()
	{
		return Strings[1519] ?? DecodeString(1519, 24262, 12);
	}

	public static string GetText1520()
	{
		return Strings[1520] ?? DecodeString(1520, 24274, 21);
	}

	public static string GetText1521()
	{
		return Strings[1521] ?? DecodeString(1521, 24295, 16);
	}

	public static string GetText1522()
	{
		return Strings[1522] ?? DecodeString(1522, 24311, 16);
	}

	public static string GetText1523()
	{
		return Strings[1523] ?? DecodeString(1523, 24327, 6);
	}

	public static string GetText1524()
	{
		return Strings[1524] ?? DecodeString(1524, 24333, 23);
	}

	public static string GetText1525()
	{
		return Strings[1525] ?? DecodeString(1525, 24356, 5);
	}

	public static string GetText1526()
	{
		return Strings[1526] ?? DecodeString(1526, 24361, 17);
	}

	public static string GetText1527()
	{
		return Strings[1527] ?? DecodeString(1527, 24378, 21);
	}

	public static string GetText1528()
	{
		return Strings[1528] ?? DecodeString(1528, 24399, 27);
	}

	/// <summary>
	/// This range is 3 wide, from 24426 to 24429, and is followed by the 25-wide range of
	/// GetText1530.
	/// </summary>
	public static string GetText1529()
	{
		return Strings[1529] ?? DecodeString(1529, 24426, 3);
	}

	public static string GetText1530()
	{
		return Strings[1530] ?? DecodeString(1530, 24429, 25);
	}

	public static string GetText1531()
	{
		return Strings[1531] ?? DecodeString(1531, 24454, 8);
	}

	public static string GetText1532()
	{
		return Strings[1532] ?? DecodeString(1532, 24462, 13);
	}

	public static string GetText1533()
	{
		return Strings[1533] ?? DecodeString(1533, 24475, 22);
	}

	public static string GetText1534()
	{
		return Strings[1534] ?? DecodeString(1534, 24497, 6);
	}

	public static string GetText1535()
	{
		return Strings[1535] ?? DecodeString(1535, 24503, 30);
	}

	public static string GetText1536()
	{
		return Strings[1536] ?? DecodeString(1536, 24533, 5);
	}

	/// <summary>
	/// This range is 34 wide, from 24538 to 24572. GetText1538 starts at 24572.
	/// </summary>
	public static string GetText1537()
	{
		return Strings[1537] ?? DecodeString(1537, 24538, 34);
	}

	public static string GetText1538()
	{
		return Strings[1538] ?? DecodeString(1538, 24572, 12);
	}

	public static string GetText1539()
	{
		return Strings[1539] ?? DecodeString(1539, 24584, 11);
	}

	public static string GetText1540()
	{
		return Strings[1540] ?? DecodeString(1540, 24595, 5);
	}

	public static string GetText1541()
	{
		return Strings[1541] ?? DecodeString(1541, 24600, 14);
	}

	public static string GetText1542()
	{
		return Strings[1542] ?? DecodeString(1542, 24614, 10);
	}

	public static string GetText1543()
	{
		return Strings[1543] ?? DecodeString(1543, 24624, 12);
	}

	/// <summary>
	/// This range is 31 wide, from 24636 to 24667, and the last two accessors follow it.
	/// </summary>
	public static string GetText1544()
	{
		return Strings[1544] ?? DecodeString(1544, 24636, 31);
	}

	public static string GetText1545()
	{
		return Strings[1545] ?? DecodeString(1545, 24667, 14);
	}

	/// <summary>
	/// Slot 1546 closes the range. It covers 24681 to 24681 + 15 = 24696, the highest value reached
	/// by any accessor here.
	/// </summary>
	public static string GetText1546()
	{
		return Strings[1546] ?? DecodeString(1546, 24681, 15);
	}
}
