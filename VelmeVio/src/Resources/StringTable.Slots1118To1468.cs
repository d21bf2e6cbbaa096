/*
 * Returns the strings for slots 1118 through 1468 of the shared Strings table, with one static
 * method per slot. Each method reads its own slot. It calls DecodeString only when that slot holds
 * null, passing the slot index and two numbers, and returns whatever comes back. The numbers chain
 * end to end: every call's second argument equals the previous call's second plus third argument.
 * That chain runs from 18312 to 23218 with no gaps or overlaps, 4906 in total across 351 slots.
 */
namespace Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// Evaluates Strings[1118] once. A non-null entry is returned as is and DecodeString is not
        /// called, so the arguments only matter while the slot still reads null. Otherwise the
        /// result of DecodeString(1118, 18312, 2) is returned unchanged, null included. The first
        /// argument repeats the slot index, the same pairing every method in this range keeps. A
        /// copied line therefore needs its method name, its index and its first argument changed
        /// together.
        /// </summary>
        public static string GetString1118() { return Strings[1118] ?? DecodeString(1118, 18312, 2); }
        /// <summary>
        /// The second argument 18314 is the previous call's 18312 plus its third argument 2. This
        /// sum rule links every adjacent pair from slot 1118 to slot 1468. Keeping the chain intact
        /// means a change to any third argument shifts the second argument of every call after it.
        /// </summary>
        public static string GetString1119() { return Strings[1119] ?? DecodeString(1119, 18314, 1); }
        public static string GetString1120() { return Strings[1120] ?? DecodeString(1120, 18315, 2); }
        /// <summary>
        /// The third argument 6 carries this call from 18317 to 18323, which is where slot 1122
        /// starts. The short values 1, 2 and 4 that fill most of slots 1118 to 1161 each move the
        /// next start forward by exactly that much.
        /// </summary>
        public static string GetString1121() { return Strings[1121] ?? DecodeString(1121, 18317, 6); }
        public static string GetString1122() { return Strings[1122] ?? DecodeString(1122, 18323, 2); }
        public static string GetString1123() { return Strings[1123] ?? DecodeString(1123, 18325, 4); }
        public static string GetString1124() { return Strings[1124] ?? DecodeString(1124, 18329, 4); }
        /// <summary>
        /// Slots 1125 and 1126 each take a third argument of 1. Their second arguments, 18333 and
        /// 18334, therefore sit one apart, and slot 1127 starts at 18335.
        /// </summary>
        public static string GetString1125() { return Strings[1125] ?? DecodeString(1125, 18333, 1); }
        public static string GetString1126() { return Strings[1126] ?? DecodeString(1126, 18334, 1); }
        public static string GetString1127() { return Strings[1127] ?? DecodeString(1127, 18335, 4); }
        public static string GetString1128() { return Strings[1128] ?? DecodeString(1128, 18339, 4); }
        public static string GetString1129() { return Strings[1129] ?? DecodeString(1129, 18343, 4); }
        public static string GetString1130() { return Strings[1130] ?? DecodeString(1130, 18347, 4); }
        /// <summary>
        /// With a third argument of 8, this call covers 18351 up to 18359, and slot 1132 starts at
        /// 18359 with a third argument of 1.
        /// </summary>
        public static string GetString1131() { return Strings[1131] ?? DecodeString(1131, 18351, 8); }
        public static string GetString1132() { return Strings[1132] ?? DecodeString(1132, 18359, 1); }
        public static string GetString1133() { return Strings[1133] ?? DecodeString(1133, 18360, 2); }
        public static string GetString1134() { return Strings[1134] ?? DecodeString(1134, 18362, 1); }
        public static string GetString1135() { return Strings[1135] ?? DecodeString(1135, 18363, 1); }
        public static string GetString1136() { return Strings[1136] ?? DecodeString(1136, 18364, 1); }
        /// <summary>
        /// With a third argument of 11, this call spans 18365 up to 18376. Slot 1138 picks up at
        /// exactly 18376 and adds its own 12 to reach 18388.
        /// </summary>
        public static string GetString1137() { return Strings[1137] ?? DecodeString(1137, 18365, 11); }
        public static string GetString1138() { return Strings[1138] ?? DecodeString(1138, 18376, 12); }
        public static string GetString1139() { return Strings[1139] ?? DecodeString(1139, 18388, 4); }
        public static string GetString1140() { return Strings[1140] ?? DecodeString(1140, 18392, 7); }
        public static string GetString1141() { return Strings[1141] ?? DecodeString(1141, 18399, 3); }
        public static string GetString1142() { return Strings[1142] ?? DecodeString(1142, 18402, 5); }
        public static string GetString1143() { return Strings[1143] ?? DecodeString(1143, 18407, 15); }
        public static string GetString1144() { return Strings[1144] ?? DecodeString(1144, 18422, 4); }
        public static string GetString1145() { return Strings[1145] ?? DecodeString(1145, 18426, 4); }
        /// <summary>
        /// The third argument 39 is the largest among slots 1118 to 1161. Here 18430 plus 39 gives
        /// 18469, the second argument passed for slot 1147.
        /// </summary>
        public static string GetString1146() { return Strings[1146] ?? DecodeString(1146, 18430, 39); }
        public static string GetString1147() { return Strings[1147] ?? DecodeString(1147, 18469, 5); }
        public static string GetString1148() { return Strings[1148] ?? DecodeString(1148, 18474, 3); }
        public static string GetString1149() { return Strings[1149] ?? DecodeString(1149, 18477, 3); }
        public static string GetString1150() { return Strings[1150] ?? DecodeString(1150, 18480, 5); }
        public static string GetString1151() { return Strings[1151] ?? DecodeString(1151, 18485, 4); }
        public static string GetString1152() { return Strings[1152] ?? DecodeString(1152, 18489, 5); }
        public static string GetString1153() { return Strings[1153] ?? DecodeString(1153, 18494, 5); }
        public static string GetString1154() { return Strings[1154] ?? DecodeString(1154, 18499, 5); }
        public static string GetString1155() { return Strings[1155] ?? DecodeString(1155, 18504, 4); }
        public static string GetString1156() { return Strings[1156] ?? DecodeString(1156, 18508, 5); }
        public static string GetString1157() { return Strings[1157] ?? DecodeString(1157, 18513, 5); }
        public static string GetString1158() { return Strings[1158] ?? DecodeString(1158, 18518, 5); }
        public static string GetString1159() { return Strings[1159] ?? DecodeString(1159, 18523, 5); }
        public static string GetString1160() { return Strings[1160] ?? DecodeString(1160, 18528, 3); }
        public static string GetString1161() { return Strings[1161] ?? DecodeString(1161, 18531, 4); }
        /// <summary>
        /// From here the third arguments grow: 36, 29, 26, 27 and 37 for slots 1162 to 1166. The
        /// sum rule still holds: 18535 plus 36 is 18571, and 18571 plus 29 is 18600.
        /// </summary>
        public static string GetString1162() { return Strings[1162] ?? DecodeString(1162, 18535, 36); }
        public static string GetString1163() { return Strings[1163] ?? DecodeString(1163, 18571, 29); }
        public static string GetString1164() { return Strings[1164] ?? DecodeString(1164, 18600, 26); }
        public static string GetString1165() { return Strings[1165] ?? DecodeString(1165, 18626, 27); }
        public static string GetString1166() { return Strings[1166] ?? DecodeString(1166, 18653, 37); }
        public static string GetString1167() { return Strings[1167] ?? DecodeString(1167, 18690, 30); }
        public static string GetString1168() { return Strings[1168] ?? DecodeString(1168, 18720, 24); }
        public static string GetString1169() { return Strings[1169] ?? DecodeString(1169, 18744, 21); }
        /// <summary>
        /// Slots 1170, 1171 and 1172 share a third argument of 30. Their second arguments step from
        /// 18765 to 18795 to 18825, and slot 1173 starts at 18855.
        /// </summary>
        public static string GetString1170() { return Strings[1170] ?? DecodeString(1170, 18765, 30); }
        public static string GetString1171() { return Strings[1171] ?? DecodeString(1171, 18795, 30); }
        public static string GetString1172() { return Strings[1172] ?? DecodeString(1172, 18825, 30); }
        public static string GetString1173() { return Strings[1173] ?? DecodeString(1173, 18855, 8); }
        /// <summary>
        /// Slots 1174 and 1175 both take 17. Slot 1174 covers 18863 to 18880, slot 1175 covers
        /// 18880 to 18897, and slot 1176 begins at 18897.
        /// </summary>
        public static string GetString1174() { return Strings[1174] ?? DecodeString(1174, 18863, 17); }
        public static string GetString1175() { return Strings[1175] ?? DecodeString(1175, 18880, 17); }
        public static string GetString1176() { return Strings[1176] ?? DecodeString(1176, 18897, 25); }
        public static string GetString1177() { return Strings[1177] ?? DecodeString(1177, 18922, 24); }
        public static string GetString1178() { return Strings[1178] ?? DecodeString(1178, 18946, 18); }
        public static string GetString1179() { return Strings[1179] ?? DecodeString(1179, 18964, 36); }
        public static string GetString1180() { return Strings[1180] ?? DecodeString(1180, 19000, 16); }
        public static string GetString1181() { return Strings[1181] ?? DecodeString(1181, 19016, 30); }
        public static string GetString1182() { return Strings[1182] ?? DecodeString(1182, 19046, 19); }
        public static string GetString1183() { return Strings[1183] ?? DecodeString(1183, 19065, 21); }
        public static string GetString1184() { return Strings[1184] ?? DecodeString(1184, 19086, 28); }
        public static string GetString1185() { return Strings[1185] ?? DecodeString(1185, 19114, 26); }
        public static string GetString1186() { return Strings[1186] ?? DecodeString(1186, 19140, 21); }
        public static string GetString1187() { return Strings[1187] ?? DecodeString(1187, 19161, 24); }
        public static string GetString1188() { return Strings[1188] ?? DecodeString(1188, 19185, 29); }
        public static string GetString1189() { return Strings[1189] ?? DecodeString(1189, 19214, 26); }
        public static string GetString1190() { return Strings[1190] ?? DecodeString(1190, 19240, 20); }
        /// <summary>
        /// The third argument 43 takes this call from 19260 to 19303. Slots 1192 and 1193 then each
        /// add 30, reaching 19333 and then 19363.
        /// </summary>
        public static string GetString1191() { return Strings[1191] ?? DecodeString(1191, 19260, 43); }
        public static string GetString1192() { return Strings[1192] ?? DecodeString(1192, 19303, 30); }
        public static string GetString1193() { return Strings[1193] ?? DecodeString(1193, 19333, 30); }
        public static string GetString1194() { return Strings[1194] ?? DecodeString(1194, 19363, 4); }
        public static string GetString1195() { return Strings[1195] ?? DecodeString(1195, 19367, 11); }
        public static string GetString1196() { return Strings[1196] ?? DecodeString(1196, 19378, 13); }
        public static string GetString1197() { return Strings[1197] ?? DecodeString(1197, 19391, 27); }
        public static string GetString1198() { return Strings[1198] ?? DecodeString(1198, 19418, 10); }
        public static string GetString1199() { return Strings[1199] ?? DecodeString(1199, 19428, 17); }
        public static string GetString1200() { return Strings[1200] ?? DecodeString(1200, 19445, 13); }
        /// <summary>
        /// The third argument 52 is the largest so far, running from 19458 to 19510. Slot 1202
        /// starts there and adds 40, so slot 1203 begins at 19550.
        /// </summary>
        public static string GetString1201() { return Strings[1201] ?? DecodeString(1201, 19458, 52); }
        public static string GetString1202() { return Strings[1202] ?? DecodeString(1202, 19510, 40); }
        public static string GetString1203() { return Strings[1203] ?? DecodeString(1203, 19550, 11); }
        public static string GetString1204() { return Strings[1204] ?? DecodeString(1204, 19561, 14); }
        public static string GetString1205() { return Strings[1205] ?? DecodeString(1205, 19575, 11); }
        public static string GetString1206() { return Strings[1206] ?? DecodeString(1206, 19586, 15); }
        public static string GetString1207() { return Strings[1207] ?? DecodeString(1207, 19601, 11); }
        public static string GetString1208() { return Strings[1208] ?? DecodeString(1208, 19612, 14); }
        public static string GetString1209() { return Strings[1209] ?? DecodeString(1209, 19626, 10); }
        public static string GetString1210() { return Strings[1210] ?? DecodeString(1210, 19636, 4); }
        public static string GetString1211() { return Strings[1211] ?? DecodeString(1211, 19640, 8); }
        /// <summary>
        /// No lock guards the read of Strings[1212] or the call that follows. Two threads that both
        /// find the slot null will both run DecodeString(1212, 19648, 5), and each caller gets the
        /// value that its own call returns. The same holds for every method in this range.
        /// </summary>
        public static string GetString1212() { return Strings[1212] ?? DecodeString(1212, 19648, 5); }
        public static string GetString1213() { return Strings[1213] ?? DecodeString(1213, 19653, 11); }
        public static string GetString1214() { return Strings[1214] ?? DecodeString(1214, 19664, 13); }
        public static string GetString1215() { return Strings[1215] ?? DecodeString(1215, 19677, 5); }
        public static string GetString1216() { return Strings[1216] ?? DecodeString(1216, 19682, 10); }
        public static string GetString1217() { return Strings[1217] ?? DecodeString(1217, 19692, 4); }
        public static string GetString1218() { return Strings[1218] ?? DecodeString(1218, 19696, 8); }
        public static string GetString1219() { return Strings[1219] ?? DecodeString(1219, 19704, 6); }
        public static string GetString1220() { return Strings[1220] ?? DecodeString(1220, 19710, 8); }
        public static string GetString1221() { return Strings[1221] ?? DecodeString(1221, 19718, 14); }
        public static string GetString1222() { return Strings[1222] ?? DecodeString(1222, 19732, 13); }
        public static string GetString1223() { return Strings[1223] ?? DecodeString(1223, 19745, 14); }
        public static string GetString1224() { return Strings[1224] ?? DecodeString(1224, 19759, 12); }
        /// <summary>
        /// Slots 1225, 1226 and 1227 each take a third argument of 1, at 19771, 19772 and 19773.
        /// Slot 1228 therefore starts at 19774 and adds 37, ending at 19811.
        /// </summary>
        public static string GetString1225() { return Strings[1225] ?? DecodeString(1225, 19771, 1); }
        public static string GetString1226() { return Strings[1226] ?? DecodeString(1226, 19772, 1); }
        public static string GetString1227() { return Strings[1227] ?? DecodeString(1227, 19773, 1); }
        public static string GetString1228() { return Strings[1228] ?? DecodeString(1228, 19774, 37); }
        public static string GetString1229() { return Strings[1229] ?? DecodeString(1229, 19811, 7); }
        public static string GetString1230() { return Strings[1230] ?? DecodeString(1230, 19818, 5); }
        public static string GetString1231() { return Strings[1231] ?? DecodeString(1231, 19823, 5); }
        public static string GetString1232() { return Strings[1232] ?? DecodeString(1232, 19828, 5); }
        public static string GetString1233() { return Strings[1233] ?? DecodeString(1233, 19833, 5); }
        /// <summary>
        /// A third argument of 1 appears again for slots 1234, 1237 and 1239, at 19838, 19854 and
        /// 19862. Each is followed by a start exactly one higher.
        /// </summary>
        public static string GetString1234() { return Strings[1234] ?? DecodeString(1234, 19838, 1); }
        public static string GetString1235() { return Strings[1235] ?? DecodeString(1235, 19839, 8); }
        public static string GetString1236() { return Strings[1236] ?? DecodeString(1236, 19847, 7); }
        public static string GetString1237() { return Strings[1237] ?? DecodeString(1237, 19854, 1); }
        public static string GetString1238() { return Strings[1238] ?? DecodeString(1238, 19855, 7); }
        public static string GetString1239() { return Strings[1239] ?? DecodeString(1239, 19862, 1); }
        public static string GetString1240() { return Strings[1240] ?? DecodeString(1240, 19863, 13); }
        public static string GetString1241() { return Strings[1241] ?? DecodeString(1241, 19876, 6); }
        public static string GetString1242() { return Strings[1242] ?? DecodeString(1242, 19882, 5); }
        public static string GetString1243() { return Strings[1243] ?? DecodeString(1243, 19887, 12); }
        public static string GetString1244() { return Strings[1244] ?? DecodeString(1244, 19899, 8); }
        public static string GetString1245() { return Strings[1245] ?? DecodeString(1245, 19907, 9); }
        public static string GetString1246() { return Strings[1246] ?? DecodeString(1246, 19916, 8); }
        public static string GetString1247() { return Strings[1247] ?? DecodeString(1247, 19924, 9); }
        public static string GetString1248() { return Strings[1248] ?? DecodeString(1248, 19933, 15); }
        public static string GetString1249() { return Strings[1249] ?? DecodeString(1249, 19948, 13); }
        /// <summary>
        /// The third argument 24 carries this call from 19961 to 19985, where slot 1251 begins with
        /// a third argument of 4.
        /// </summary>
        public static string GetString1250() { return Strings[1250] ?? DecodeString(1250, 19961, 24); }
        public static string GetString1251() { return Strings[1251] ?? DecodeString(1251, 19985, 4); }
        public static string GetString1252() { return Strings[1252] ?? DecodeString(1252, 19989, 8); }
        public static string GetString1253() { return Strings[1253] ?? DecodeString(1253, 19997, 4); }
        public static string GetString1254() { return Strings[1254] ?? DecodeString(1254, 20001, 8); }
        public static string GetString1255() { return Strings[1255] ?? DecodeString(1255, 20009, 3); }
        public static string GetString1256() { return Strings[1256] ?? DecodeString(1256, 20012, 4); }
        /// <summary>
        /// This single-unit call sits at 20016 between slot 1256, which ends there after 20012 plus
        /// 4, and slot 1258, which starts at 20017.
        /// </summary>
        public static string GetString1257() { return Strings[1257] ?? DecodeString(1257, 20016, 1); }
        public static string GetString1258() { return Strings[1258] ?? DecodeString(1258, 20017, 3); }
        public static string GetString1259() { return Strings[1259] ?? DecodeString(1259, 20020, 4); }
        public static string GetString1260() { return Strings[1260] ?? DecodeString(1260, 20024, 4); }
        public static string GetString1261() { return Strings[1261] ?? DecodeString(1261, 20028, 4); }
        public static string GetString1262() { return Strings[1262] ?? DecodeString(1262, 20032, 5); }
        public static string GetString1263() { return Strings[1263] ?? DecodeString(1263, 20037, 2); }
        public static string GetString1264() { return Strings[1264] ?? DecodeString(1264, 20039, 3); }
        public static string GetString1265() { return Strings[1265] ?? DecodeString(1265, 20042, 5); }
        public static string GetString1266() { return Strings[1266] ?? DecodeString(1266, 20047, 1); }
        public static string GetString1267() { return Strings[1267] ?? DecodeString(1267, 20048, 6); }
        public static string GetString1268() { return Strings[1268] ?? DecodeString(1268, 20054, 6); }
        public static string GetString1269() { return Strings[1269] ?? DecodeString(1269, 20060, 3); }
        /// <summary>
        /// Slots 1270 and 1271 each take 14. Slot 1270 goes from 20063 to 20077, slot 1271 goes
        /// from 20077 to 20091, and slot 1272 starts at 20091.
        /// </summary>
        public static string GetString1270() { return Strings[1270] ?? DecodeString(1270, 20063, 14); }
        public static string GetString1271() { return Strings[1271] ?? DecodeString(1271, 20077, 14); }
        public static string GetString1272() { return Strings[1272] ?? DecodeString(1272, 20091, 3); }
        public static string GetString1273() { return Strings[1273] ?? DecodeString(1273, 20094, 13); }
        public static string GetString1274() { return Strings[1274] ?? DecodeString(1274, 20107, 3); }
        public static string GetString1275() { return Strings[1275] ?? DecodeString(1275, 20110, 6); }
        public static string GetString1276() { return Strings[1276] ?? DecodeString(1276, 20116, 2); }
        public static string GetString1277() { return Strings[1277] ?? DecodeString(1277, 20118, 4); }
        public static string GetString1278() { return Strings[1278] ?? DecodeString(1278, 20122, 4); }
        public static string GetString1279() { return Strings[1279] ?? DecodeString(1279, 20126, 4); }
        public static string GetString1280() { return Strings[1280] ?? DecodeString(1280, 20130, 4); }
        public static string GetString1281() { return Strings[1281] ?? DecodeString(1281, 20134, 14); }
        public static string GetString1282() { return Strings[1282] ?? DecodeString(1282, 20148, 4); }
        public static string GetString1283() { return Strings[1283] ?? DecodeString(1283, 20152, 4); }
        public static string GetString1284() { return Strings[1284] ?? DecodeString(1284, 20156, 2); }
        public static string GetString1285() { return Strings[1285] ?? DecodeString(1285, 20158, 3); }
        public static string GetString1286() { return Strings[1286] ?? DecodeString(1286, 20161, 3); }
        public static string GetString1287() { return Strings[1287] ?? DecodeString(1287, 20164, 3); }
        /// <summary>
        /// Slots 1288 to 1292 alternate between third arguments of 2 and 3. Their starts are 20167,
        /// 20169, 20172, 20174 and 20176, ending at 20179.
        /// </summary>
        public static string GetString1288() { return Strings[1288] ?? DecodeString(1288, 20167, 2); }
        public static string GetString1289() { return Strings[1289] ?? DecodeString(1289, 20169, 3); }
        public static string GetString1290() { return Strings[1290] ?? DecodeString(1290, 20172, 2); }
        public static string GetString1291() { return Strings[1291] ?? DecodeString(1291, 20174, 2); }
        public static string GetString1292() { return Strings[1292] ?? DecodeString(1292, 20176, 3); }
        public static string GetString1293() { return Strings[1293] ?? DecodeString(1293, 20179, 13); }
        public static string GetString1294() { return Strings[1294] ?? DecodeString(1294, 20192, 12); }
        /// <summary>
        /// Slots 1295 to 1298 take 30, 39, 38 and 35. Their starts run 20204, 20234, 20273 and
        /// 20311, and slot 1299 starts at 20346.
        /// </summary>
        public static string GetString1295() { return Strings[1295] ?? DecodeString(1295, 20204, 30); }
        public static string GetString1296() { return Strings[1296] ?? DecodeString(1296, 20234, 39); }
        public static string GetString1297() { return Strings[1297] ?? DecodeString(1297, 20273, 38); }
        public static string GetString1298() { return Strings[1298] ?? DecodeString(1298, 20311, 35); }
        public static string GetString1299() { return Strings[1299] ?? DecodeString(1299, 20346, 25); }
        public static string GetString1300() { return Strings[1300] ?? DecodeString(1300, 20371, 17); }
        public static string GetString1301() { return Strings[1301] ?? DecodeString(1301, 20388, 13); }
        public static string GetString1302() { return Strings[1302] ?? DecodeString(1302, 20401, 17); }
        public static string GetString1303() { return Strings[1303] ?? DecodeString(1303, 20418, 14); }
        public static string GetString1304() { return Strings[1304] ?? DecodeString(1304, 20432, 13); }
        public static string GetString1305() { return Strings[1305] ?? DecodeString(1305, 20445, 5); }
        public static string GetString1306() { return Strings[1306] ?? DecodeString(1306, 20450, 3); }
        public static string GetString1307() { return Strings[1307] ?? DecodeString(1307, 20453, 2); }
        public static string GetString1308() { return Strings[1308] ?? DecodeString(1308, 20455, 10); }
        public static string GetString1309() { return Strings[1309] ?? DecodeString(1309, 20465, 12); }
        public static string GetString1310() { return Strings[1310] ?? DecodeString(1310, 20477, 3); }
        public static string GetString1311() { return Strings[1311] ?? DecodeString(1311, 20480, 8); }
        public static string GetString1312() { return Strings[1312] ?? DecodeString(1312, 20488, 11); }
        public static string GetString1313() { return Strings[1313] ?? DecodeString(1313, 20499, 10); }
        public static string GetString1314() { return Strings[1314] ?? DecodeString(1314, 20509, 5); }
        public static string GetString1315() { return Strings[1315] ?? DecodeString(1315, 20514, 8); }
        public static string GetString1316() { return Strings[1316] ?? DecodeString(1316, 20522, 16); }
        public static string GetString1317() { return Strings[1317] ?? DecodeString(1317, 20538, 8); }
        /// <summary>
        /// A third argument of 32 moves this call from 20546 to 20578, the start handed to slot
        /// 1319.
        /// </summary>
        public static string GetString1318() { return Strings[1318] ?? DecodeString(1318, 20546, 32); }
        /// <summary>
        /// The third argument 64 is the largest up to this point, spanning 20578 to 20642. Slot
        /// 1320 starts at 20642.
        /// </summary>
        public static string GetString1319() { return Strings[1319] ?? DecodeString(1319, 20578, 64); }
        public static string GetString1320() { return Strings[1320] ?? DecodeString(1320, 20642, 12); }
        public static string GetString1321() { return Strings[1321] ?? DecodeString(1321, 20654, 31); }
        public static string GetString1322() { return Strings[1322] ?? DecodeString(1322, 20685, 12); }
        public static string GetString1323() { return Strings[1323] ?? DecodeString(1323, 20697, 5); }
        public static string GetString1324() { return Strings[1324] ?? DecodeString(1324, 20702, 9); }
        public static string GetString1325() { return Strings[1325] ?? DecodeString(1325, 20711, 6); }
        public static string GetString1326() { return Strings[1326] ?? DecodeString(1326, 20717, 5); }
        public static string GetString1327() { return Strings[1327] ?? DecodeString(1327, 20722, 3); }
        public static string GetString1328() { return Strings[1328] ?? DecodeString(1328, 20725, 4); }
        public static string GetString1329() { return Strings[1329] ?? DecodeString(1329, 20729, 10); }
        public static string GetString1330() { return Strings[1330] ?? DecodeString(1330, 20739, 4); }
        public static string GetString1331() { return Strings[1331] ?? DecodeString(1331, 20743, 5); }
        /// <summary>
        /// The third argument 41 takes this call from 20748 to 20789. Slot 1333 begins at 20789.
        /// </summary>
        public static string GetString1332() { return Strings[1332] ?? DecodeString(1332, 20748, 41); }
        public static string GetString1333() { return Strings[1333] ?? DecodeString(1333, 20789, 7); }
        public static string GetString1334() { return Strings[1334] ?? DecodeString(1334, 20796, 5); }
        public static string GetString1335() { return Strings[1335] ?? DecodeString(1335, 20801, 36); }
        public static string GetString1336() { return Strings[1336] ?? DecodeString(1336, 20837, 38); }
        /// <summary>
        /// Slots 1335, 1336 and 1337 take 36, 38 and 44. They start at 20801, 20837 and 20875, and
        /// slot 1338 begins at 20919.
        /// </summary>
        public static string GetString1337() { return Strings[1337] ?? DecodeString(1337, 20875, 44); }
        public static string GetString1338() { return Strings[1338] ?? DecodeString(1338, 20919, 3); }
        public static string GetString1339() { return Strings[1339] ?? DecodeString(1339, 20922, 6); }
        public static string GetString1340() { return Strings[1340] ?? DecodeString(1340, 20928, 2); }
        public static string GetString1341() { return Strings[1341] ?? DecodeString(1341, 20930, 2); }
        public static string GetString1342() { return Strings[1342] ?? DecodeString(1342, 20932, 43); }
        public static string GetString1343() { return Strings[1343] ?? DecodeString(1343, 20975, 6); }
        public static string GetString1344() { return Strings[1344] ?? DecodeString(1344, 20981, 4); }
        /// <summary>
        /// Slots 1345, 1346 and 1347 take 35, 36 and 36, starting at 20985, 21020 and 21056. Slot
        /// 1348 then covers 21092 to 21142 with a third argument of 50.
        /// </summary>
        public static string GetString1345() { return Strings[1345] ?? DecodeString(1345, 20985, 35); }
        public static string GetString1346() { return Strings[1346] ?? DecodeString(1346, 21020, 36); }
        public static string GetString1347() { return Strings[1347] ?? DecodeString(1347, 21056, 36); }
        public static string GetString1348() { return Strings[1348] ?? DecodeString(1348, 21092, 50); }
        public static string GetString1349() { return Strings[1349] ?? DecodeString(1349, 21142, 9); }
        public static string GetString1350() { return Strings[1350] ?? DecodeString(1350, 21151, 19); }
        public static string GetString1351() { return Strings[1351] ?? DecodeString(1351, 21170, 18); }
        public static string GetString1352() { return Strings[1352] ?? DecodeString(1352, 21188, 15); }
        public static string GetString1353() { return Strings[1353] ?? DecodeString(1353, 21203, 6); }
        public static string GetString1354() { return Strings[1354] ?? DecodeString(1354, 21209, 8); }
        public static string GetString1355() { return Strings[1355] ?? DecodeString(1355, 21217, 30); }
        public static string GetString1356() { return Strings[1356] ?? DecodeString(1356, 21247, 25); }
        public static string GetString1357() { return Strings[1357] ?? DecodeString(1357, 21272, 39); }
        public static string GetString1358() { return Strings[1358] ?? DecodeString(1358, 21311, 35); }
        public static string GetString1359() { return Strings[1359] ?? DecodeString(1359, 21346, 10); }
        public static string GetString1360() { return Strings[1360] ?? DecodeString(1360, 21356, 13); }
        /// <summary>
        /// The third argument 113 is the largest in this range. This call spans 21369 to 21482, and
        /// slot 1362 starts at exactly 21482.
        /// </summary>
        public static string GetString1361() { return Strings[1361] ?? DecodeString(1361, 21369, 113); }
        public static string GetString1362() { return Strings[1362] ?? DecodeString(1362, 21482, 9); }
        public static string GetString1363() { return Strings[1363] ?? DecodeString(1363, 21491, 29); }
        public static string GetString1364() { return Strings[1364] ?? DecodeString(1364, 21520, 37); }
        public static string GetString1365() { return Strings[1365] ?? DecodeString(1365, 21557, 18); }
        public static string GetString1366() { return Strings[1366] ?? DecodeString(1366, 21575, 14); }
        public static string GetString1367() { return Strings[1367] ?? DecodeString(1367, 21589, 14); }
        public static string GetString1368() { return Strings[1368] ?? DecodeString(1368, 21603, 35); }
        public static string GetString1369() { return Strings[1369] ?? DecodeString(1369, 21638, 9); }
        public static string GetString1370() { return Strings[1370] ?? DecodeString(1370, 21647, 36); }
        /// <summary>
        /// Slot 1371 takes 68, from 21683 to 21751. Slot 1372 then takes 74, from 21751 to 21825,
        /// where slot 1373 begins.
        /// </summary>
        public static string GetString1371() { return Strings[1371] ?? DecodeString(1371, 21683, 68); }
        public static string GetString1372() { return Strings[1372] ?? DecodeString(1372, 21751, 74); }
        public static string GetString1373() { return Strings[1373] ?? DecodeString(1373, 21825, 8); }
        public static string GetString1374() { return Strings[1374] ?? DecodeString(1374, 21833, 14); }
        public static string GetString1375() { return Strings[1375] ?? DecodeString(1375, 21847, 16); }
        public static string GetString1376() { return Strings[1376] ?? DecodeString(1376, 21863, 20); }
        public static string GetString1377() { return Strings[1377] ?? DecodeString(1377, 21883, 13); }
        public static string GetString1378() { return Strings[1378] ?? DecodeString(1378, 21896, 17); }
        /// <summary>
        /// Slots 1379 to 1382 each take 9. Their starts step through 21913, 21922, 21931 and 21940,
        /// and slot 1383 begins at 21949.
        /// </summary>
        public static string GetString1379() { return Strings[1379] ?? DecodeString(1379, 21913, 9); }
        public static string GetString1380() { return Strings[1380] ?? DecodeString(1380, 21922, 9); }
        public static string GetString1381() { return Strings[1381] ?? DecodeString(1381, 21931, 9); }
        public static string GetString1382() { return Strings[1382] ?? DecodeString(1382, 21940, 9); }
        /// <summary>
        /// Slots 1383 and 1384 take 15, and slots 1385 and 1386 take 16. The starts run 21949,
        /// 21964, 21979 and 21995, ending at 22011.
        /// </summary>
        public static string GetString1383() { return Strings[1383] ?? DecodeString(1383, 21949, 15); }
        public static string GetString1384() { return Strings[1384] ?? DecodeString(1384, 21964, 15); }
        public static string GetString1385() { return Strings[1385] ?? DecodeString(1385, 21979, 16); }
        public static string GetString1386() { return Strings[1386] ?? DecodeString(1386, 21995, 16); }
        public static string GetString1387() { return Strings[1387] ?? DecodeString(1387, 22011, 13); }
        public static string GetString1388() { return Strings[1388] ?? DecodeString(1388, 22024, 20); }
        public static string GetString1389() { return Strings[1389] ?? DecodeString(1389, 22044, 13); }
        public static string GetString1390() { return Strings[1390] ?? DecodeString(1390, 22057, 27); }
        public static string GetString1391() { return Strings[1391] ?? DecodeString(1391, 22084, 18); }
        public static string GetString1392() { return Strings[1392] ?? DecodeString(1392, 22102, 26); }
        public static string GetString1393() { return Strings[1393] ?? DecodeString(1393, 22128, 21); }
        /// <summary>
        /// The third argument 54 moves this call from 22149 to 22203. Slot 1395 then adds 10,
        /// reaching 22213.
        /// </summary>
        public static string GetString1394() { return Strings[1394] ?? DecodeString(1394, 22149, 54); }
        public static string GetString1395() { return Strings[1395] ?? DecodeString(1395, 22203, 10); }
        /// <summary>
        /// The third argument 84 spans 22213 to 22297. Slot 1397 starts there with 12.
        /// </summary>
        public static string GetString1396() { return Strings[1396] ?? DecodeString(1396, 22213, 84); }
        public static string GetString1397() { return Strings[1397] ?? DecodeString(1397, 22297, 12); }
        public static string GetString1398() { return Strings[1398] ?? DecodeString(1398, 22309, 7); }
        /// <summary>
        /// The third argument 103 is the second largest in this range, running from 22316 to 22419.
        /// Slot 1400 starts at 22419.
        /// </summary>
        public static string GetString1399() { return Strings[1399] ?? DecodeString(1399, 22316, 103); }
        public static string GetString1400() { return Strings[1400] ?? DecodeString(1400, 22419, 18); }
        public static string GetString1401() { return Strings[1401] ?? DecodeString(1401, 22437, 27); }
        public static string GetString1402() { return Strings[1402] ?? DecodeString(1402, 22464, 9); }
        public static string GetString1403() { return Strings[1403] ?? DecodeString(1403, 22473, 3); }
        public static string GetString1404() { return Strings[1404] ?? DecodeString(1404, 22476, 3); }
        public static string GetString1405() { return Strings[1405] ?? DecodeString(1405, 22479, 4); }
        public static string GetString1406() { return Strings[1406] ?? DecodeString(1406, 22483, 4); }
        public static string GetString1407() { return Strings[1407] ?? DecodeString(1407, 22487, 5); }
        public static string GetString1408() { return Strings[1408] ?? DecodeString(1408, 22492, 3); }
        public static string GetString1409() { return Strings[1409] ?? DecodeString(1409, 22495, 3); }
        /// <summary>
        /// The third argument 61 covers 22498 to 22559. Slot 1411 adds 9 to reach 22568, and slot
        /// 1412 then takes 92 to reach 22660.
        /// </summary>
        public static string GetString1410() { return Strings[1410] ?? DecodeString(1410, 22498, 61); }
        public static string GetString1411() { return Strings[1411] ?? DecodeString(1411, 22559, 9); }
        public static string GetString1412() { return Strings[1412] ?? DecodeString(1412, 22568, 92); }
        public static string GetString1413() { return Strings[1413] ?? DecodeString(1413, 22660, 17); }
        public static string GetString1414() { return Strings[1414] ?? DecodeString(1414, 22677, 6); }
        public static string GetString1415() { return Strings[1415] ?? DecodeString(1415, 22683, 10); }
        public static string GetString1416() { return Strings[1416] ?? DecodeString(1416, 22693, 6); }
        public static string GetString1417() { return Strings[1417] ?? DecodeString(1417, 22699, 4); }
        public static string GetString1418() { return Strings[1418] ?? DecodeString(1418, 22703, 8); }
        public static string GetString1419() { return Strings[1419] ?? DecodeString(1419, 22711, 12); }
        public static string GetString1420() { return Strings[1420] ?? DecodeString(1420, 22723, 18); }
        public static string GetString1421() { return Strings[1421] ?? DecodeString(1421, 22741, 3); }
        public static string GetString1422() { return Strings[1422] ?? DecodeString(1422, 22744, 4); }
        public static string GetString1423() { return Strings[1423] ?? DecodeString(1423, 22748, 4); }
        public static string GetString1424() { return Strings[1424] ?? DecodeString(1424, 22752, 4); }
        public static string GetString1425() { return Strings[1425] ?? DecodeString(1425, 22756, 6); }
        public static string GetString1426() { return Strings[1426] ?? DecodeString(1426, 22762, 4); }
        public static string GetString1427() { return Strings[1427] ?? DecodeString(1427, 22766, 5); }
        public static string GetString1428() { return Strings[1428] ?? DecodeString(1428, 22771, 3); }
        public static string GetString1429() { return Strings[1429] ?? DecodeString(1429, 22774, 5); }
        public static string GetString1430() { return Strings[1430] ?? DecodeString(1430, 22779, 3); }
        public static string GetString1431() { return Strings[1431] ?? DecodeString(1431, 22782, 8); }
        /// <summary>
        /// Slots 1432 and 1437 both take 45. Slot 1432 runs from 22790 to 22835, and slot 1437 runs
        /// from 22862 to 22907.
        /// </summary>
        public static string GetString1432() { return Strings[1432] ?? DecodeString(1432, 22790, 45); }
        public static string GetString1433() { return Strings[1433] ?? DecodeString(1433, 22835, 4); }
        public static string GetString1434() { return Strings[1434] ?? DecodeString(1434, 22839, 7); }
        public static string GetString1435() { return Strings[1435] ?? DecodeString(1435, 22846, 9); }
        public static string GetString1436() { return Strings[1436] ?? DecodeString(1436, 22855, 7); }
        public static string GetString1437() { return Strings[1437] ?? DecodeString(1437, 22862, 45); }
        public static string GetString1438() { return Strings[1438] ?? DecodeString(1438, 22907, 4); }
        public static string GetString1439() { return Strings[1439] ?? DecodeString(1439, 22911, 26); }
        public static string GetString1440() { return Strings[1440] ?? DecodeString(1440, 22937, 3); }
        public static string GetString1441() { return Strings[1441] ?? DecodeString(1441, 22940, 10); }
        /// <summary>
        /// Slot 1442 takes 26, from 22950 to 22976. Slots 1443 and 1444 then each take 17, giving
        /// starts of 22976 and 22993 and ending at 23010.
        /// </summary>
        public static string GetString1442() { return Strings[1442] ?? DecodeString(1442, 22950, 26); }
        public static string GetString1443() { return Strings[1443] ?? DecodeString(1443, 22976, 17); }
        public static string GetString1444() { return Strings[1444] ?? DecodeString(1444, 22993, 17); }
        public static string GetString1445() { return Strings[1445] ?? DecodeString(1445, 23010, 13); }
        public static string GetString1446() { return Strings[1446] ?? DecodeString(1446, 23023, 11); }
        public static string GetString1447() { return Strings[1447] ?? DecodeString(1447, 23034, 13); }
        public static string GetString1448() { return Strings[1448] ?? DecodeString(1448, 23047, 11); }
        public static string GetString1449() { return Strings[1449] ?? DecodeString(1449, 23058, 12); }
        public static string GetString1450() { return Strings[1450] ?? DecodeString(1450, 23070, 11); }
        public static string GetString1451() { return Strings[1451] ?? DecodeString(1451, 23081, 10); }
        public static string GetString1452() { return Strings[1452] ?? DecodeString(1452, 23091, 2); }
        /// <summary>
        /// Slots 1453 to 1457 each take 1. Their starts are 23093 through 23097, and slot 1458
        /// begins at 23098.
        /// </summary>
        public static string GetString1453() { return Strings[1453] ?? DecodeString(1453, 23093, 1); }
        public static string GetString1454() { return Strings[1454] ?? DecodeString(1454, 23094, 1); }
        public static string GetString1455() { return Strings[1455] ?? DecodeString(1455, 23095, 1); }
        public static string GetString1456() { return Strings[1456] ?? DecodeString(1456, 23096, 1); }
        public static string GetString1457() { return Strings[1457] ?? DecodeString(1457, 23097, 1); }
        /// <summary>
        /// Slots 1458, 1459 and 1460 each take 9. They start at 23098, 23107 and 23116, and slot
        /// 1461 begins at 23125.
        /// </summary>
        public static string GetString1458() { return Strings[1458] ?? DecodeString(1458, 23098, 9); }
        public static string GetString1459() { return Strings[1459] ?? DecodeString(1459, 23107, 9); }
        public static string GetString1460() { return Strings[1460] ?? DecodeString(1460, 23116, 9); }
        /// <summary>
        /// From slot 1461 to slot 1467 the third argument alternates between 12 and 11. The starts
        /// run 23125, 23137, 23148, 23160, 23171, 23183 and 23194.
        /// </summary>
        public static string GetString1461() { return Strings[1461] ?? DecodeString(1461, 23125, 12); }
        public static string GetString1462() { return Strings[1462] ?? DecodeString(1462, 23137, 11); }
        public static string GetString1463() { return Strings[1463] ?? DecodeString(1463, 23148, 12); }
        public static string GetString1464() { return Strings[1464] ?? DecodeString(1464, 23160, 11); }
        public static string GetString1465() { return Strings[1465] ?? DecodeString(1465, 23171, 12); }
        public static string GetString1466() { return Strings[1466] ?? DecodeString(1466, 23183, 11); }
        public static string GetString1467() { return Strings[1467] ?? DecodeString(1467, 23194, 12); }
        /// <summary>
        /// The last call adds 12 to 23206, so the numbers covered by this range end at 23218.
        /// Nothing here passes a start at or beyond that value.
        /// </summary>
        public static string GetString1468() { return Strings[1468] ?? DecodeString(1468, 23206, 12); }
    }
}
