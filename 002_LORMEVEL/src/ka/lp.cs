/*
 * Serves a table of UTF-8 text cut from one shared static byte array, one fixed byte range per
 * parameterless static accessor. Each accessor first checks its own slot in a parallel static
 * string cache. On a miss it calls ReadString, which decodes the range, stores the string in that
 * slot and returns it, so later calls reuse the stored string. The ranges are packed back to back:
 * each offset equals the previous offset plus its length, running from 0 up to 9816. Every
 * accessor after that reads an empty range at 9816. No lock guards the check-then-store step on
 * the shared arrays.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ka
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal partial class lp
	{
		/// <summary>
		/// Source bytes for every accessor, read as UTF-8. The runtime creates the array with 21214
		/// zeroed bytes, and ReadString decodes whatever it holds when a slot is first requested.
		/// The ranges used here cover offsets 0 through 9815 only, so bytes 9816 to 21213 are
		/// reached by no range in this class. If the field were replaced by an array shorter than
		/// 9816 bytes, the later ranges would make GetString throw ArgumentOutOfRangeException.
		/// </summary>
		internal static byte[] air = new byte[21214];
		/// <summary>
		/// Decoded-string cache with one slot per accessor index; a null slot means that range has
		/// not been decoded yet. Indices used here run from 0 to 672, so slots 673 to 1076 and the
		/// gaps between accessors (such as 375 to 426) are never written by this class. Nothing
		/// here clears a slot. Because the field is static and not readonly, assigning a new array
		/// would drop every cached string and force fresh decoding.
		/// </summary>
		internal static string[] ais = new string[1077];
		/// <summary>
		/// Decodes length bytes of air starting at offset, stores the result in ais[index] and
		/// returns it. Accessors call it only on a cache miss, through their ?? operator, so the
		/// store turns the next call for that index into a plain array read. An index of 1077 or
		/// more throws IndexOutOfRangeException at the store, after the decoding work is already
		/// done.
		/// </summary>
		static string ReadString(int index, int offset, int length)
		{
			// Length counts bytes, not characters: a range holding one two-byte UTF-8 sequence
			// yields a one-character string, so the result's Length can be smaller than length.
			// Encoding.UTF8 uses replacement fallback, so invalid byte sequences decode to U+FFFD
			// instead of throwing. GetString throws ArgumentOutOfRangeException when offset or
			// length is negative or when offset plus length passes the end of air.
			var value = Encoding.UTF8.GetString(air, offset, length);
			// Storing before returning is what makes the cache work; without this line every call
			// would decode again. With no lock, two threads that miss the same slot together may
			// both decode it. If air is unchanged, both strings come from the same bytes, and the
			// later write is the one that stays.
			ais[index] = value;
			return value;
		}

		/// <summary>
		/// Every accessor follows this pattern: the ?? returns ais[0] when it is non-null and only
		/// otherwise calls ReadString. The slot read on the left and the index passed to ReadString
		/// must be the same number. If they differed, the check would never see the stored value
		/// and the range would be decoded on every call. A covers bytes 0 to 8 (offset 0, length
		/// 9).
		/// </summary>
		public static string A() { return ais[0] ?? ReadString(0, 0, 9); }
		/// <summary>
		/// Ranges are packed with no gaps: a begins at 9 because A's range is 0 plus 9 bytes, and
		/// its single byte ends at 10, where B starts.
		/// </summary>
		public static string a() { return ais[1] ?? ReadString(1, 9, 1); }
		public static string B() { return ais[2] ?? ReadString(2, 10, 15); }
		public static string b() { return ais[3] ?? ReadString(3, 25, 10); }
		public static string C() { return ais[4] ?? ReadString(4, 35, 15); }
		/// <summary>
		/// B, b, C and c chain as 10 plus 15 = 25, 25 plus 10 = 35, 35 plus 15 = 50, and c's 8
		/// bytes end at 58, the offset that the next two accessors share.
		/// </summary>
		public static string c() { return ais[5] ?? ReadString(5, 50, 8); }
		/// <summary>
		/// A zero-length range: D decodes nothing at offset 58 and caches an empty string in
		/// ais[6]. The empty string is not null, so later calls return it from the cache without
		/// touching air again.
		/// </summary>
		public static string D() { return ais[6] ?? ReadString(6, 58, 0); }
		/// <summary>
		/// d starts at the same offset, 58, because D consumed no bytes; it runs to 108, and E
		/// begins at 58 plus 51 = 109.
		/// </summary>
		public static string d() { return ais[7] ?? ReadString(7, 58, 51); }
		public static string E() { return ais[8] ?? ReadString(8, 109, 39); }
		public static string e() { return ais[9] ?? ReadString(9, 148, 51); }
		/// <summary>
		/// F has the largest length in this first stretch, 184 bytes from 199 to 382, so f begins
		/// at 199 plus 184 = 383. A long range costs more only on its first call, since the result
		/// is then cached.
		/// </summary>
		public static string F() { return ais[10] ?? ReadString(10, 199, 184); }
		public static string f() { return ais[11] ?? ReadString(11, 383, 66); }
		public static string G() { return ais[12] ?? ReadString(12, 449, 66); }
		public static string g() { return ais[13] ?? ReadString(13, 515, 6); }
		public static string H() { return ais[14] ?? ReadString(14, 521, 14); }
		public static string h() { return ais[15] ?? ReadString(15, 535, 6); }
		public static string I() { return ais[16] ?? ReadString(16, 541, 4); }
		public static string i() { return ais[17] ?? ReadString(17, 545, 6); }
		public static string J() { return ais[18] ?? ReadString(18, 551, 4); }
		/// <summary>
		/// j spans 155 bytes, 555 to 709, and K follows at 710; K's 133 bytes end at 842, so k
		/// starts at 843.
		/// </summary>
		public static string j() { return ais[19] ?? ReadString(19, 555, 155); }
		public static string K() { return ais[20] ?? ReadString(20, 710, 133); }
		public static string k() { return ais[21] ?? ReadString(21, 843, 12); }
		public static string L() { return ais[22] ?? ReadString(22, 855, 14); }
		public static string l() { return ais[23] ?? ReadString(23, 869, 12); }
		public static string M() { return ais[24] ?? ReadString(24, 881, 7); }
		public static string m() { return ais[25] ?? ReadString(25, 888, 6); }
		public static string N() { return ais[26] ?? ReadString(26, 894, 6); }
		public static string n() { return ais[27] ?? ReadString(27, 900, 15); }
		public static string O() { return ais[28] ?? ReadString(28, 915, 9); }
		public static string o() { return ais[29] ?? ReadString(29, 924, 6); }
		public static string P() { return ais[30] ?? ReadString(30, 930, 6); }
		public static string p() { return ais[31] ?? ReadString(31, 936, 7); }
		public static string Q() { return ais[32] ?? ReadString(32, 943, 9); }
		public static string q() { return ais[33] ?? ReadString(33, 952, 15); }
		public static string R() { return ais[34] ?? ReadString(34, 967, 5); }
		/// <summary>
		/// r reads two bytes, 972 and 973. Depending on the bytes, UTF-8 decoding can turn them
		/// into one character or two.
		/// </summary>
		public static string r() { return ais[35] ?? ReadString(35, 972, 2); }
		public static string S() { return ais[36] ?? ReadString(36, 974, 13); }
		public static string s() { return ais[37] ?? ReadString(37, 987, 6); }
		public static string T() { return ais[38] ?? ReadString(38, 993, 16); }
		public static string t() { return ais[39] ?? ReadString(39, 1009, 6); }
		public static string U() { return ais[40] ?? ReadString(40, 1015, 15); }
		public static string u() { return ais[41] ?? ReadString(41, 1030, 9); }
		/// <summary>
		/// V takes 33 bytes, 1039 to 1071, and v starts right after it at 1072.
		/// </summary>
		public static string V() { return ais[42] ?? ReadString(42, 1039, 33); }
		public static string v() { return ais[43] ?? ReadString(43, 1072, 6); }
		public static string W() { return ais[44] ?? ReadString(44, 1078, 12); }
		public static string w() { return ais[45] ?? ReadString(45, 1090, 6); }
		public static string X() { return ais[46] ?? ReadString(46, 1096, 13); }
		public static string x() { return ais[47] ?? ReadString(47, 1109, 14); }
		public static string Y() { return ais[48] ?? ReadString(48, 1123, 6); }
		public static string y() { return ais[49] ?? ReadString(49, 1129, 11); }
		public static string Z() { return ais[50] ?? ReadString(50, 1140, 8); }
		public static string z() { return ais[51] ?? ReadString(51, 1148, 15); }
		/// <summary>
		/// From aA on, the slot index still rises by one per accessor in source order: aA is slot
		/// 52, covering bytes 1163 to 1188, and aa begins at 1189.
		/// </summary>
		public static string aA() { return ais[52] ?? ReadString(52, 1163, 26); }
		public static string aa() { return ais[53] ?? ReadString(53, 1189, 24); }
		public static string aB() { return ais[54] ?? ReadString(54, 1213, 26); }
		public static string ab() { return ais[55] ?? ReadString(55, 1239, 7); }
		public static string aC() { return ais[56] ?? ReadString(56, 1246, 7); }
		public static string ac() { return ais[57] ?? ReadString(57, 1253, 6); }
		public static string aD() { return ais[58] ?? ReadString(58, 1259, 7); }
		public static string ad() { return ais[59] ?? ReadString(59, 1266, 15); }
		public static string aE() { return ais[60] ?? ReadString(60, 1281, 7); }
		public static string ae() { return ais[61] ?? ReadString(61, 1288, 8); }
		/// <summary>
		/// aF is a three-byte range, 1296 to 1298, so af starts at 1299.
		/// </summary>
		public static string aF() { return ais[62] ?? ReadString(62, 1296, 3); }
		public static string af() { return ais[63] ?? ReadString(63, 1299, 7); }
		public static string aG() { return ais[64] ?? ReadString(64, 1306, 7); }
		public static string ag() { return ais[65] ?? ReadString(65, 1313, 7); }
		public static string aH() { return ais[66] ?? ReadString(66, 1320, 7); }
		public static string ah() { return ais[67] ?? ReadString(67, 1327, 7); }
		public static string aI() { return ais[68] ?? ReadString(68, 1334, 7); }
		public static string ai() { return ais[69] ?? ReadString(69, 1341, 8); }
		public static string aJ() { return ais[70] ?? ReadString(70, 1349, 11); }
		public static string aj() { return ais[71] ?? ReadString(71, 1360, 3); }
		public static string aK() { return ais[72] ?? ReadString(72, 1363, 14); }
		public static string ak() { return ais[73] ?? ReadString(73, 1377, 16); }
		public static string aL() { return ais[74] ?? ReadString(74, 1393, 10); }
		public static string al() { return ais[75] ?? ReadString(75, 1403, 15); }
		public static string aM() { return ais[76] ?? ReadString(76, 1418, 13); }
		public static string am() { return ais[77] ?? ReadString(77, 1431, 19); }
		/// <summary>
		/// aN and an are adjacent: 1450 plus 39 = 1489 for an, then 1489 plus 42 = 1531 for aO.
		/// </summary>
		public static string aN() { return ais[78] ?? ReadString(78, 1450, 39); }
		public static string an() { return ais[79] ?? ReadString(79, 1489, 42); }
		public static string aO() { return ais[80] ?? ReadString(80, 1531, 8); }
		public static string ao() { return ais[81] ?? ReadString(81, 1539, 15); }
		public static string aP() { return ais[82] ?? ReadString(82, 1554, 30); }
		public static string ap() { return ais[83] ?? ReadString(83, 1584, 22); }
		/// <summary>
		/// aQ, aq and aR are three long adjacent ranges: 1606 plus 150 = 1756, 1756 plus 114 =
		/// 1870, and 1870 plus 123 = 1993, where ar's five bytes begin.
		/// </summary>
		public static string aQ() { return ais[84] ?? ReadString(84, 1606, 150); }
		public static string aq() { return ais[85] ?? ReadString(85, 1756, 114); }
		public static string aR() { return ais[86] ?? ReadString(86, 1870, 123); }
		public static string ar() { return ais[87] ?? ReadString(87, 1993, 5); }
		public static string aS() { return ais[88] ?? ReadString(88, 1998, 76); }
		/// <summary>
		/// The @ prefix lets the keyword as serve as a method name, and callers write lp.@as(). It
		/// reads slot 89, bytes 2074 to 2177.
		/// </summary>
		public static string @as() { return ais[89] ?? ReadString(89, 2074, 104); }
		public static string aT() { return ais[90] ?? ReadString(90, 2178, 157); }
		public static string at() { return ais[91] ?? ReadString(91, 2335, 58); }
		/// <summary>
		/// aU is a single byte at 2393. A byte below 0x80 decodes to one character, while a lone
		/// byte of 0x80 or above is not a complete UTF-8 sequence and decodes to U+FFFD.
		/// </summary>
		public static string aU() { return ais[92] ?? ReadString(92, 2393, 1); }
		public static string au() { return ais[93] ?? ReadString(93, 2394, 45); }
		public static string aV() { return ais[94] ?? ReadString(94, 2439, 3); }
		public static string av() { return ais[95] ?? ReadString(95, 2442, 4); }
		public static string aW() { return ais[96] ?? ReadString(96, 2446, 18); }
		public static string aw() { return ais[97] ?? ReadString(97, 2464, 52); }
		public static string aX() { return ais[98] ?? ReadString(98, 2516, 70); }
		public static string ax() { return ais[99] ?? ReadString(99, 2586, 65); }
		/// <summary>
		/// aY is 152 bytes long, 2651 to 2802, and ay begins at 2803.
		/// </summary>
		public static string aY() { return ais[100] ?? ReadString(100, 2651, 152); }
		public static string ay() { return ais[101] ?? ReadString(101, 2803, 70); }
		/// <summary>
		/// aZ covers 161 bytes, 2873 to 3033, which puts az at 3034.
		/// </summary>
		public static string aZ() { return ais[102] ?? ReadString(102, 2873, 161); }
		public static string az() { return ais[103] ?? ReadString(103, 3034, 119); }
		public static string BA() { return ais[104] ?? ReadString(104, 3153, 124); }
		public static string Ba() { return ais[105] ?? ReadString(105, 3277, 63); }
		public static string BB() { return ais[106] ?? ReadString(106, 3340, 120); }
		public static string Bb() { return ais[107] ?? ReadString(107, 3460, 56); }
		public static string BC() { return ais[108] ?? ReadString(108, 3516, 56); }
		/// <summary>
		/// Bc holds 99 bytes, 3572 to 3670; BD starts at 3671.
		/// </summary>
		public static string Bc() { return ais[109] ?? ReadString(109, 3572, 99); }
		public static string BD() { return ais[110] ?? ReadString(110, 3671, 7); }
		public static string Bd() { return ais[111] ?? ReadString(111, 3678, 16); }
		public static string BE() { return ais[112] ?? ReadString(112, 3694, 47); }
		public static string Be() { return ais[113] ?? ReadString(113, 3741, 51); }
		public static string BF() { return ais[114] ?? ReadString(114, 3792, 66); }
		public static string Bf() { return ais[115] ?? ReadString(115, 3858, 48); }
		public static string BG() { return ais[116] ?? ReadString(116, 3906, 4); }
		public static string Bg() { return ais[117] ?? ReadString(117, 3910, 11); }
		public static string BH() { return ais[118] ?? ReadString(118, 3921, 52); }
		/// <summary>
		/// Bh covers 105 bytes, 3973 to 4077, with BI starting at 4078.
		/// </summary>
		public static string Bh() { return ais[119] ?? ReadString(119, 3973, 105); }
		public static string BI() { return ais[120] ?? ReadString(120, 4078, 5); }
		public static string Bi() { return ais[121] ?? ReadString(121, 4083, 115); }
		public static string BJ() { return ais[122] ?? ReadString(122, 4198, 8); }
		public static string Bj() { return ais[123] ?? ReadString(123, 4206, 14); }
		public static string BK() { return ais[124] ?? ReadString(124, 4220, 9); }
		public static string Bk() { return ais[125] ?? ReadString(125, 4229, 14); }
		public static string BL() { return ais[126] ?? ReadString(126, 4243, 10); }
		public static string Bl() { return ais[127] ?? ReadString(127, 4253, 30); }
		public static string BM() { return ais[128] ?? ReadString(128, 4283, 16); }
		public static string Bm() { return ais[129] ?? ReadString(129, 4299, 48); }
		/// <summary>
		/// BN is 34 bytes, 4347 to 4380, and Bn follows at 4381.
		/// </summary>
		public static string BN() { return ais[130] ?? ReadString(130, 4347, 34); }
		public static string Bn() { return ais[131] ?? ReadString(131, 4381, 45); }
		public static string BO() { return ais[132] ?? ReadString(132, 4426, 31); }
		public static string Bo() { return ais[133] ?? ReadString(133, 4457, 54); }
		public static string BP() { return ais[134] ?? ReadString(134, 4511, 31); }
		public static string Bp() { return ais[135] ?? ReadString(135, 4542, 19); }
		public static string BQ() { return ais[136] ?? ReadString(136, 4561, 24); }
		public static string Bq() { return ais[137] ?? ReadString(137, 4585, 10); }
		public static string BR() { return ais[138] ?? ReadString(138, 4595, 29); }
		public static string Br() { return ais[139] ?? ReadString(139, 4624, 16); }
		public static string BS() { return ais[140] ?? ReadString(140, 4640, 57); }
		public static string Bs() { return ais[141] ?? ReadString(141, 4697, 28); }
		public static string BT() { return ais[142] ?? ReadString(142, 4725, 33); }
		public static string Bt() { return ais[143] ?? ReadString(143, 4758, 19); }
		public static string BU() { return ais[144] ?? ReadString(144, 4777, 24); }
		public static string Bu() { return ais[145] ?? ReadString(145, 4801, 10); }
		public static string BV() { return ais[146] ?? ReadString(146, 4811, 27); }
		public static string Bv() { return ais[147] ?? ReadString(147, 4838, 13); }
		public static string BW() { return ais[148] ?? ReadString(148, 4851, 39); }
		public static string Bw() { return ais[149] ?? ReadString(149, 4890, 25); }
		public static string BX() { return ais[150] ?? ReadString(150, 4915, 6); }
		public static string Bx() { return ais[151] ?? ReadString(151, 4921, 24); }
		public static string BY() { return ais[152] ?? ReadString(152, 4945, 13); }
		public static string By() { return ais[153] ?? ReadString(153, 4958, 13); }
		public static string BZ() { return ais[154] ?? ReadString(154, 4971, 18); }
		public static string Bz() { return ais[155] ?? ReadString(155, 4989, 6); }
		/// <summary>
		/// bA is a two-byte range, 4995 and 4996.
		/// </summary>
		public static string bA() { return ais[156] ?? ReadString(156, 4995, 2); }
		/// <summary>
		/// ba, bB and bb each take 34 bytes in a row, at 4997, 5031 and 5065, and bC comes after
		/// them at 5099. Equal lengths do not mean shared bytes; each accessor keeps its own range
		/// and its own cache slot.
		/// </summary>
		public static string ba() { return ais[157] ?? ReadString(157, 4997, 34); }
		public static string bB() { return ais[158] ?? ReadString(158, 5031, 34); }
		public static string bb() { return ais[159] ?? ReadString(159, 5065, 34); }
		public static string bC() { return ais[160] ?? ReadString(160, 5099, 6); }
		public static string bc() { return ais[161] ?? ReadString(161, 5105, 8); }
		public static string bD() { return ais[162] ?? ReadString(162, 5113, 21); }
		public static string bd() { return ais[163] ?? ReadString(163, 5134, 7); }
		public static string bE() { return ais[164] ?? ReadString(164, 5141, 6); }
		public static string be() { return ais[165] ?? ReadString(165, 5147, 10); }
		public static string bF() { return ais[166] ?? ReadString(166, 5157, 19); }
		public static string bf() { return ais[167] ?? ReadString(167, 5176, 48); }
		public static string bG() { return ais[168] ?? ReadString(168, 5224, 14); }
		public static string bg() { return ais[169] ?? ReadString(169, 5238, 36); }
		public static string bH() { return ais[170] ?? ReadString(170, 5274, 14); }
		public static string bh() { return ais[171] ?? ReadString(171, 5288, 39); }
		public static string bI() { return ais[172] ?? ReadString(172, 5327, 19); }
		public static string bi() { return ais[173] ?? ReadString(173, 5346, 18); }
		public static string bJ() { return ais[174] ?? ReadString(174, 5364, 66); }
		public static string bj() { return ais[175] ?? ReadString(175, 5430, 16); }
		public static string bK() { return ais[176] ?? ReadString(176, 5446, 12); }
		public static string bk() { return ais[177] ?? ReadString(177, 5458, 8); }
		public static string bL() { return ais[178] ?? ReadString(178, 5466, 27); }
		/// <summary>
		/// bl and bM are both 53 bytes, at 5493 and 5546, so bm starts at 5599.
		/// </summary>
		public static string bl() { return ais[179] ?? ReadString(179, 5493, 53); }
		public static string bM() { return ais[180] ?? ReadString(180, 5546, 53); }
		public static string bm() { return ais[181] ?? ReadString(181, 5599, 13); }
		public static string bN() { return ais[182] ?? ReadString(182, 5612, 10); }
		/// <summary>
		/// bn, bO and bo are three four-byte ranges at 5622, 5626 and 5630; bP starts at 5634.
		/// </summary>
		public static string bn() { return ais[183] ?? ReadString(183, 5622, 4); }
		public static string bO() { return ais[184] ?? ReadString(184, 5626, 4); }
		public static string bo() { return ais[185] ?? ReadString(185, 5630, 4); }
		public static string bP() { return ais[186] ?? ReadString(186, 5634, 8); }
		public static string bp() { return ais[187] ?? ReadString(187, 5642, 10); }
		public static string bQ() { return ais[188] ?? ReadString(188, 5652, 3); }
		public static string bq() { return ais[189] ?? ReadString(189, 5655, 10); }
		public static string bR() { return ais[190] ?? ReadString(190, 5665, 45); }
		public static string br() { return ais[191] ?? ReadString(191, 5710, 30); }
		public static string bS() { return ais[192] ?? ReadString(192, 5740, 21); }
		public static string bs() { return ais[193] ?? ReadString(193, 5761, 39); }
		public static string bT() { return ais[194] ?? ReadString(194, 5800, 15); }
		public static string bt() { return ais[195] ?? ReadString(195, 5815, 5); }
		public static string bU() { return ais[196] ?? ReadString(196, 5820, 23); }
		public static string bu() { return ais[197] ?? ReadString(197, 5843, 23); }
		public static string bV() { return ais[198] ?? ReadString(198, 5866, 44); }
		public static string bv() { return ais[199] ?? ReadString(199, 5910, 28); }
		public static string bW() { return ais[200] ?? ReadString(200, 5938, 38); }
		public static string bw() { return ais[201] ?? ReadString(201, 5976, 21); }
		public static string bX() { return ais[202] ?? ReadString(202, 5997, 35); }
		public static string bx() { return ais[203] ?? ReadString(203, 6032, 18); }
		public static string bY() { return ais[204] ?? ReadString(204, 6050, 23); }
		public static string by() { return ais[205] ?? ReadString(205, 6073, 6); }
		public static string bZ() { return ais[206] ?? ReadString(206, 6079, 23); }
		public static string bz() { return ais[207] ?? ReadString(207, 6102, 6); }
		public static string CA() { return ais[208] ?? ReadString(208, 6108, 15); }
		public static string Ca() { return ais[209] ?? ReadString(209, 6123, 7); }
		public static string CB() { return ais[210] ?? ReadString(210, 6130, 6); }
		public static string Cb() { return ais[211] ?? ReadString(211, 6136, 6); }
		public static string CC() { return ais[212] ?? ReadString(212, 6142, 10); }
		public static string Cc() { return ais[213] ?? ReadString(213, 6152, 13); }
		public static string CD() { return ais[214] ?? ReadString(214, 6165, 14); }
		public static string Cd() { return ais[215] ?? ReadString(215, 6179, 12); }
		public static string CE() { return ais[216] ?? ReadString(216, 6191, 15); }
		/// <summary>
		/// Ce is one byte at 6206, and CF starts at 6207.
		/// </summary>
		public static string Ce() { return ais[217] ?? ReadString(217, 6206, 1); }
		public static string CF() { return ais[218] ?? ReadString(218, 6207, 12); }
		public static string Cf() { return ais[219] ?? ReadString(219, 6219, 13); }
		public static string CG() { return ais[220] ?? ReadString(220, 6232, 9); }
		public static string Cg() { return ais[221] ?? ReadString(221, 6241, 33); }
		public static string CH() { return ais[222] ?? ReadString(222, 6274, 21); }
		public static string Ch() { return ais[223] ?? ReadString(223, 6295, 16); }
		public static string CI() { return ais[224] ?? ReadString(224, 6311, 42); }
		public static string Ci() { return ais[225] ?? ReadString(225, 6353, 19); }
		public static string CJ() { return ais[226] ?? ReadString(226, 6372, 12); }
		public static string Cj() { return ais[227] ?? ReadString(227, 6384, 42); }
		public static string CK() { return ais[228] ?? ReadString(228, 6426, 18); }
		public static string Ck() { return ais[229] ?? ReadString(229, 6444, 8); }
		public static string CL() { return ais[230] ?? ReadString(230, 6452, 24); }
		/// <summary>
		/// Cl and CM are both 88 bytes, 6476 to 6563 and 6564 to 6651, followed by Cm at 6652.
		/// </summary>
		public static string Cl() { return ais[231] ?? ReadString(231, 6476, 88); }
		public static string CM() { return ais[232] ?? ReadString(232, 6564, 88); }
		/// <summary>
		/// Cm and CN take 48 bytes each, at 6652 and 6700, so Cn begins at 6748.
		/// </summary>
		public static string Cm() { return ais[233] ?? ReadString(233, 6652, 48); }
		public static string CN() { return ais[234] ?? ReadString(234, 6700, 48); }
		public static string Cn() { return ais[235] ?? ReadString(235, 6748, 72); }
		public static string CO() { return ais[236] ?? ReadString(236, 6820, 36); }
		/// <summary>
		/// Co, CP and CQ are 57 bytes each, at 6856, 6913 and 7006, with Cp's 36 bytes at 6970
		/// between them; CQ ends at 7062.
		/// </summary>
		public static string Co() { return ais[237] ?? ReadString(237, 6856, 57); }
		public static string CP() { return ais[238] ?? ReadString(238, 6913, 57); }
		public static string Cp() { return ais[239] ?? ReadString(239, 6970, 36); }
		public static string CQ() { return ais[240] ?? ReadString(240, 7006, 57); }
		/// <summary>
		/// Four one-byte ranges follow one another at 7063, 7064, 7065 and 7066, cached in slots
		/// 241 to 244; Cs then starts at 7067.
		/// </summary>
		public static string Cq() { return ais[241] ?? ReadString(241, 7063, 1); }
		public static string CR() { return ais[242] ?? ReadString(242, 7064, 1); }
		public static string Cr() { return ais[243] ?? ReadString(243, 7065, 1); }
		public static string CS() { return ais[244] ?? ReadString(244, 7066, 1); }
		public static string Cs() { return ais[245] ?? ReadString(245, 7067, 19); }
		public static string CT() { return ais[246] ?? ReadString(246, 7086, 14); }
		public static string Ct() { return ais[247] ?? ReadString(247, 7100, 16); }
		public static string CU() { return ais[248] ?? ReadString(248, 7116, 30); }
		public static string Cu() { return ais[249] ?? ReadString(249, 7146, 45); }
		public static string CV() { return ais[250] ?? ReadString(250, 7191, 27); }
		public static string Cv() { return ais[251] ?? ReadString(251, 7218, 33); }
		public static string CW() { return ais[252] ?? ReadString(252, 7251, 42); }
		public static string Cw() { return ais[253] ?? ReadString(253, 7293, 4); }
		public static string CX() { return ais[254] ?? ReadString(254, 7297, 39); }
		public static string Cx() { return ais[255] ?? ReadString(255, 7336, 34); }
		public static string CY() { return ais[256] ?? ReadString(256, 7370, 18); }
		public static string Cy() { return ais[257] ?? ReadString(257, 7388, 34); }
		public static string CZ() { return ais[258] ?? ReadString(258, 7422, 37); }
		public static string Cz() { return ais[259] ?? ReadString(259, 7459, 30); }
		/// <summary>
		/// cA is 51 bytes, 7489 to 7539, so ca begins at 7540.
		/// </summary>
		public static string cA() { return ais[260] ?? ReadString(260, 7489, 51); }
		/// <summary>
		/// From here lengths alternate between 2 and 39: ca at 7540, cB at 7542, cb at 7581 and so
		/// on, until cF ends at 7744 and cf starts at 7745. Changing the length of any range means
		/// moving every later offset by the same amount, or later ranges would start inside or past
		/// their bytes.
		/// </summary>
		public static string ca() { return ais[261] ?? ReadString(261, 7540, 2); }
		public static string cB() { return ais[262] ?? ReadString(262, 7542, 39); }
		public static string cb() { return ais[263] ?? ReadString(263, 7581, 2); }
		public static string cC() { return ais[264] ?? ReadString(264, 7583, 39); }
		public static string cc() { return ais[265] ?? ReadString(265, 7622, 2); }
		public static string cD() { return ais[266] ?? ReadString(266, 7624, 39); }
		public static string cd() { return ais[267] ?? ReadString(267, 7663, 2); }
		public static string cE() { return ais[268] ?? ReadString(268, 7665, 39); }
		public static string ce() { return ais[269] ?? ReadString(269, 7704, 2); }
		public static string cF() { return ais[270] ?? ReadString(270, 7706, 39); }
		public static string cf() { return ais[271] ?? ReadString(271, 7745, 12); }
		public static string cG() { return ais[272] ?? ReadString(272, 7757, 10); }
		public static string cg() { return ais[273] ?? ReadString(273, 7767, 19); }
		public static string cH() { return ais[274] ?? ReadString(274, 7786, 28); }
		public static string ch() { return ais[275] ?? ReadString(275, 7814, 18); }
		public static string cI() { return ais[276] ?? ReadString(276, 7832, 12); }
		public static string ci() { return ais[277] ?? ReadString(277, 7844, 46); }
		/// <summary>
		/// cJ covers 99 bytes, 7890 to 7988, with cj starting at 7989.
		/// </summary>
		public static string cJ() { return ais[278] ?? ReadString(278, 7890, 99); }
		public static string cj() { return ais[279] ?? ReadString(279, 7989, 12); }
		public static string cK() { return ais[280] ?? ReadString(280, 8001, 8); }
		public static string ck() { return ais[281] ?? ReadString(281, 8009, 3); }
		public static string cL() { return ais[282] ?? ReadString(282, 8012, 21); }
		public static string cl() { return ais[283] ?? ReadString(283, 8033, 21); }
		public static string cM() { return ais[284] ?? ReadString(284, 8054, 42); }
		public static string cm() { return ais[285] ?? ReadString(285, 8096, 30); }
		public static string cN() { return ais[286] ?? ReadString(286, 8126, 3); }
		public static string cn() { return ais[287] ?? ReadString(287, 8129, 18); }
		public static string cO() { return ais[288] ?? ReadString(288, 8147, 12); }
		public static string co() { return ais[289] ?? ReadString(289, 8159, 15); }
		/// <summary>
		/// cP is 53 bytes, 8174 to 8226, and cp follows at 8227.
		/// </summary>
		public static string cP() { return ais[290] ?? ReadString(290, 8174, 53); }
		public static string cp() { return ais[291] ?? ReadString(291, 8227, 27); }
		public static string cQ() { return ais[292] ?? ReadString(292, 8254, 7); }
		public static string cq() { return ais[293] ?? ReadString(293, 8261, 24); }
		public static string cR() { return ais[294] ?? ReadString(294, 8285, 8); }
		public static string cr() { return ais[295] ?? ReadString(295, 8293, 9); }
		public static string cS() { return ais[296] ?? ReadString(296, 8302, 22); }
		public static string cs() { return ais[297] ?? ReadString(297, 8324, 21); }
		public static string cT() { return ais[298] ?? ReadString(298, 8345, 22); }
		public static string ct() { return ais[299] ?? ReadString(299, 8367, 25); }
		public static string cU() { return ais[300] ?? ReadString(300, 8392, 20); }
		public static string cu() { return ais[301] ?? ReadString(301, 8412, 25); }
		public static string cV() { return ais[302] ?? ReadString(302, 8437, 20); }
		public static string cv() { return ais[303] ?? ReadString(303, 8457, 6); }
		public static string cW() { return ais[304] ?? ReadString(304, 8463, 9); }
		public static string cw() { return ais[305] ?? ReadString(305, 8472, 11); }
		public static string cX() { return ais[306] ?? ReadString(306, 8483, 9); }
		public static string cx() { return ais[307] ?? ReadString(307, 8492, 7); }
		/// <summary>
		/// cY spans 66 bytes, 8499 to 8564, and cy starts at 8565.
		/// </summary>
		public static string cY() { return ais[308] ?? ReadString(308, 8499, 66); }
		public static string cy() { return ais[309] ?? ReadString(309, 8565, 7); }
		public static string cZ() { return ais[310] ?? ReadString(310, 8572, 59); }
		public static string cz() { return ais[311] ?? ReadString(311, 8631, 37); }
		/// <summary>
		/// DA's 32 bytes run to 8699, after which Da, DB, Db and DC alternate 41 and 21 bytes at
		/// 8700, 8741, 8762 and 8803, leaving Dc at 8824.
		/// </summary>
		public static string DA() { return ais[312] ?? ReadString(312, 8668, 32); }
		public static string Da() { return ais[313] ?? ReadString(313, 8700, 41); }
		public static string DB() { return ais[314] ?? ReadString(314, 8741, 21); }
		public static string Db() { return ais[315] ?? ReadString(315, 8762, 41); }
		public static string DC() { return ais[316] ?? ReadString(316, 8803, 21); }
		public static string Dc() { return ais[317] ?? ReadString(317, 8824, 11); }
		public static string DD() { return ais[318] ?? ReadString(318, 8835, 9); }
		public static string Dd() { return ais[319] ?? ReadString(319, 8844, 15); }
		public static string DE() { return ais[320] ?? ReadString(320, 8859, 30); }
		public static string De() { return ais[321] ?? ReadString(321, 8889, 30); }
		public static string DF() { return ais[322] ?? ReadString(322, 8919, 7); }
		public static string Df() { return ais[323] ?? ReadString(323, 8926, 3); }
		public static string DG() { return ais[324] ?? ReadString(324, 8929, 6); }
		/// <summary>
		/// Dg reads 74 bytes, 8935 to 9008, the longest range in this part of the table.
		/// </summary>
		public static string Dg() { return ais[325] ?? ReadString(325, 8935, 74); }
		/// <summary>
		/// DH through Dk alternate 25 and 18 bytes: 9009, 9034, 9052, 9077, 9095, 9120, 9138 and
		/// 9163. The run ends at 9180, so DL starts at 9181.
		/// </summary>
		public static string DH() { return ais[326] ?? ReadString(326, 9009, 25); }
		public static string Dh() { return ais[327] ?? ReadString(327, 9034, 18); }
		public static string DI() { return ais[328] ?? ReadString(328, 9052, 25); }
		public static string Di() { return ais[329] ?? ReadString(329, 9077, 18); }
		public static string DJ() { return ais[330] ?? ReadString(330, 9095, 25); }
		public static string Dj() { return ais[331] ?? ReadString(331, 9120, 18); }
		public static string DK() { return ais[332] ?? ReadString(332, 9138, 25); }
		public static string Dk() { return ais[333] ?? ReadString(333, 9163, 18); }
		public static string DL() { return ais[334] ?? ReadString(334, 9181, 3); }
		public static string Dl() { return ais[335] ?? ReadString(335, 9184, 21); }
		public static string DM() { return ais[336] ?? ReadString(336, 9205, 21); }
		public static string Dm() { return ais[337] ?? ReadString(337, 9226, 7); }
		public static string DN() { return ais[338] ?? ReadString(338, 9233, 3); }
		public static string Dn() { return ais[339] ?? ReadString(339, 9236, 9); }
		public static string DO() { return ais[340] ?? ReadString(340, 9245, 9); }
		public static string Do() { return ais[341] ?? ReadString(341, 9254, 12); }
		public static string DP() { return ais[342] ?? ReadString(342, 9266, 12); }
		public static string Dp() { return ais[343] ?? ReadString(343, 9278, 26); }
		public static string DQ() { return ais[344] ?? ReadString(344, 9304, 7); }
		public static string Dq() { return ais[345] ?? ReadString(345, 9311, 21); }
		/// <summary>
		/// DR and Dr are three bytes each, at 9332 and 9335, so DS starts at 9338.
		/// </summary>
		public static string DR() { return ais[346] ?? ReadString(346, 9332, 3); }
		public static string Dr() { return ais[347] ?? ReadString(347, 9335, 3); }
		public static string DS() { return ais[348] ?? ReadString(348, 9338, 29); }
		public static string Ds() { return ais[349] ?? ReadString(349, 9367, 6); }
		public static string DT() { return ais[350] ?? ReadString(350, 9373, 18); }
		public static string Dt() { return ais[351] ?? ReadString(351, 9391, 9); }
		public static string DU() { return ais[352] ?? ReadString(352, 9400, 27); }
		public static string Du() { return ais[353] ?? ReadString(353, 9427, 7); }
		/// <summary>
		/// DV takes 52 bytes from 9434 and Dv 45 bytes from 9486, ending at 9530.
		/// </summary>
		public static string DV() { return ais[354] ?? ReadString(354, 9434, 52); }
		public static string Dv() { return ais[355] ?? ReadString(355, 9486, 45); }
		/// <summary>
		/// DW is one byte at 9531. The four two-byte ranges Dw, DX, Dx and DY follow at 9532, 9534,
		/// 9536 and 9538, and Dy starts at 9540.
		/// </summary>
		public static string DW() { return ais[356] ?? ReadString(356, 9531, 1); }
		public static string Dw() { return ais[357] ?? ReadString(357, 9532, 2); }
		public static string DX() { return ais[358] ?? ReadString(358, 9534, 2); }
		public static string Dx() { return ais[359] ?? ReadString(359, 9536, 2); }
		public static string DY() { return ais[360] ?? ReadString(360, 9538, 2); }
		public static string Dy() { return ais[361] ?? ReadString(361, 9540, 29); }
		public static string DZ() { return ais[362] ?? ReadString(362, 9569, 7); }
		public static string Dz() { return ais[363] ?? ReadString(363, 9576, 7); }
		public static string dA() { return ais[364] ?? ReadString(364, 9583, 34); }
		public static string da() { return ais[365] ?? ReadString(365, 9617, 17); }
		public static string dB() { return ais[366] ?? ReadString(366, 9634, 7); }
		public static string db() { return ais[367] ?? ReadString(367, 9641, 9); }
		/// <summary>
		/// dC and dD take 40 bytes each and dc and dd 33 each, at 9650, 9690, 9723 and 9763, so dE
		/// starts at 9796.
		/// </summary>
		public static string dC() { return ais[368] ?? ReadString(368, 9650, 40); }
		public static string dc() { return ais[369] ?? ReadString(369, 9690, 33); }
		public static string dD() { return ais[370] ?? ReadString(370, 9723, 40); }
		public static string dd() { return ais[371] ?? ReadString(371, 9763, 33); }
		public static string dE() { return ais[372] ?? ReadString(372, 9796, 6); }
		public static string de() { return ais[373] ?? ReadString(373, 9802, 7); }
		/// <summary>
		/// dF is the last accessor with bytes, 9809 to 9815. Its end, 9809 plus 7 = 9816, is the
		/// offset every later accessor uses with length 0.
		/// </summary>
		public static string dF() { return ais[374] ?? ReadString(374, 9809, 7); }
		/// <summary>
		/// Slots 375 to 748 hold no bytes in this source; each reads an empty range at the end of the
		/// previous entry.
		/// </summary>
		public static string Ef() { return ais[427] ?? ReadString(427, 9816, 0); }
		/// <summary>
		/// Every accessor from here to the end passes length 0 at offset 9816, so each returns an
		/// empty string and caches it in its own slot. Offset 9816 lies inside the 21214-byte
		/// array, so GetString accepts it. Each slot still goes through ReadString once, because a
		/// slot stops being null only after that store.
		/// </summary>
		public static string EG() { return ais[428] ?? ReadString(428, 9816, 0); }
		public static string Eg() { return ais[429] ?? ReadString(429, 9816, 0); }
		public static string EH() { return ais[430] ?? ReadString(430, 9816, 0); }
		public static string Eh() { return ais[431] ?? ReadString(431, 9816, 0); }
		public static string EI() { return ais[432] ?? ReadString(432, 9816, 0); }
		public static string Ei() { return ais[433] ?? ReadString(433, 9816, 0); }
		public static string EJ() { return ais[434] ?? ReadString(434, 9816, 0); }
		public static string Ej() { return ais[435] ?? ReadString(435, 9816, 0); }
		public static string EK() { return ais[436] ?? ReadString(436, 9816, 0); }
		public static string Ek() { return ais[437] ?? ReadString(437, 9816, 0); }
		public static string EL() { return ais[438] ?? ReadString(438, 9816, 0); }
		public static string El() { return ais[439] ?? ReadString(439, 9816, 0); }
		public static string EM() { return ais[440] ?? ReadString(440, 9816, 0); }
		public static string Em() { return ais[441] ?? ReadString(441, 9816, 0); }
		public static string EN() { return ais[442] ?? ReadString(442, 9816, 0); }
		public static string En() { return ais[443] ?? ReadString(443, 9816, 0); }
		public static string EO() { return ais[444] ?? ReadString(444, 9816, 0); }
		public static string Eo() { return ais[445] ?? ReadString(445, 9816, 0); }
		public static string EP() { return ais[446] ?? ReadString(446, 9816, 0); }
		public static string Ep() { return ais[447] ?? ReadString(447, 9816, 0); }
		public static string EQ() { return ais[448] ?? ReadString(448, 9816, 0); }
		public static string Eq() { return ais[449] ?? ReadString(449, 9816, 0); }
		public static string ER() { return ais[450] ?? ReadString(450, 9816, 0); }
		public static string Er() { return ais[451] ?? ReadString(451, 9816, 0); }
		public static string ES() { return ais[452] ?? ReadString(452, 9816, 0); }
		public static string Es() { return ais[453] ?? ReadString(453, 9816, 0); }
		public static string ET() { return ais[454] ?? ReadString(454, 9816, 0); }
		public static string Et() { return ais[455] ?? ReadString(455, 9816, 0); }
		public static string EU() { return ais[456] ?? ReadString(456, 9816, 0); }
		public static string Eu() { return ais[457] ?? ReadString(457, 9816, 0); }
		public static string EV() { return ais[458] ?? ReadString(458, 9816, 0); }
		/// <summary>
		/// Slots in this run rise by one from 427 to 532 with no gap, one slot for each accessor
		/// line.
		/// </summary>
		public static string Ev() { return ais[459] ?? ReadString(459, 9816, 0); }
		public static string EW() { return ais[460] ?? ReadString(460, 9816, 0); }
		public static string Ew() { return ais[461] ?? ReadString(461, 9816, 0); }
		public static string EX() { return ais[462] ?? ReadString(462, 9816, 0); }
		public static string Ex() { return ais[463] ?? ReadString(463, 9816, 0); }
		public static string EY() { return ais[464] ?? ReadString(464, 9816, 0); }
		public static string Ey() { return ais[465] ?? ReadString(465, 9816, 0); }
		public static string EZ() { return ais[466] ?? ReadString(466, 9816, 0); }
		public static string Ez() { return ais[467] ?? ReadString(467, 9816, 0); }
		public static string eA() { return ais[468] ?? ReadString(468, 9816, 0); }
		public static string ea() { return ais[469] ?? ReadString(469, 9816, 0); }
		public static string eB() { return ais[470] ?? ReadString(470, 9816, 0); }
		public static string eb() { return ais[471] ?? ReadString(471, 9816, 0); }
		public static string eC() { return ais[472] ?? ReadString(472, 9816, 0); }
		public static string ec() { return ais[473] ?? ReadString(473, 9816, 0); }
		public static string eD() { return ais[474] ?? ReadString(474, 9816, 0); }
		public static string ed() { return ais[475] ?? ReadString(475, 9816, 0); }
		public static string eE() { return ais[476] ?? ReadString(476, 9816, 0); }
		public static string ee() { return ais[477] ?? ReadString(477, 9816, 0); }
		public static string eF() { return ais[478] ?? ReadString(478, 9816, 0); }
		public static string ef() { return ais[479] ?? ReadString(479, 9816, 0); }
		public static string eG() { return ais[480] ?? ReadString(480, 9816, 0); }
		public static string eg() { return ais[481] ?? ReadString(481, 9816, 0); }
		public static string eH() { return ais[482] ?? ReadString(482, 9816, 0); }
		public static string eh() { return ais[483] ?? ReadString(483, 9816, 0); }
		public static string eI() { return ais[484] ?? ReadString(484, 9816, 0); }
		public static string ei() { return ais[485] ?? ReadString(485, 9816, 0); }
		public static string eJ() { return ais[486] ?? ReadString(486, 9816, 0); }
		public static string ej() { return ais[487] ?? ReadString(487, 9816, 0); }
		public static string eK() { return ais[488] ?? ReadString(488, 9816, 0); }
		public static string ek() { return ais[489] ?? ReadString(489, 9816, 0); }
		public static string eL() { return ais[490] ?? ReadString(490, 9816, 0); }
		public static string el() { return ais[491] ?? ReadString(491, 9816, 0); }
		public static string eM() { return ais[492] ?? ReadString(492, 9816, 0); }
		public static string em() { return ais[493] ?? ReadString(493, 9816, 0); }
		public static string eN() { return ais[494] ?? ReadString(494, 9816, 0); }
		public static string en() { return ais[495] ?? ReadString(495, 9816, 0); }
		public static string eO() { return ais[496] ?? ReadString(496, 9816, 0); }
		public static string eo() { return ais[497] ?? ReadString(497, 9816, 0); }
		public static string eP() { return ais[498] ?? ReadString(498, 9816, 0); }
		public static string ep() { return ais[499] ?? ReadString(499, 9816, 0); }
		public static string eQ() { return ais[500] ?? ReadString(500, 9816, 0); }
		public static string eq() { return ais[501] ?? ReadString(501, 9816, 0); }
		public static string eR() { return ais[502] ?? ReadString(502, 9816, 0); }
		public static string er() { return ais[503] ?? ReadString(503, 9816, 0); }
		public static string eS() { return ais[504] ?? ReadString(504, 9816, 0); }
		public static string es() { return ais[505] ?? ReadString(505, 9816, 0); }
		public static string eT() { return ais[506] ?? ReadString(506, 9816, 0); }
		public static string et() { return ais[507] ?? ReadString(507, 9816, 0); }
		public static string eU() { return ais[508] ?? ReadString(508, 9816, 0); }
		public static string eu() { return ais[509] ?? ReadString(509, 9816, 0); }
		public static string eV() { return ais[510] ?? ReadString(510, 9816, 0); }
		public static string ev() { return ais[511] ?? ReadString(511, 9816, 0); }
		public static string eW() { return ais[512] ?? ReadString(512, 9816, 0); }
		public static string ew() { return ais[513] ?? ReadString(513, 9816, 0); }
		public static string eX() { return ais[514] ?? ReadString(514, 9816, 0); }
		public static string ex() { return ais[515] ?? ReadString(515, 9816, 0); }
		public static string eY() { return ais[516] ?? ReadString(516, 9816, 0); }
		public static string ey() { return ais[517] ?? ReadString(517, 9816, 0); }
		public static string eZ() { return ais[518] ?? ReadString(518, 9816, 0); }
		public static string ez() { return ais[519] ?? ReadString(519, 9816, 0); }
		public static string FA() { return ais[520] ?? ReadString(520, 9816, 0); }
		public static string Fa() { return ais[521] ?? ReadString(521, 9816, 0); }
		public static string FB() { return ais[522] ?? ReadString(522, 9816, 0); }
		public static string Fb() { return ais[523] ?? ReadString(523, 9816, 0); }
		public static string FC() { return ais[524] ?? ReadString(524, 9816, 0); }
		public static string Fc() { return ais[525] ?? ReadString(525, 9816, 0); }
		public static string FD() { return ais[526] ?? ReadString(526, 9816, 0); }
		public static string Fd() { return ais[527] ?? ReadString(527, 9816, 0); }
		public static string FE() { return ais[528] ?? ReadString(528, 9816, 0); }
		public static string Fe() { return ais[529] ?? ReadString(529, 9816, 0); }
		public static string FF() { return ais[530] ?? ReadString(530, 9816, 0); }
		public static string Ff() { return ais[531] ?? ReadString(531, 9816, 0); }
		public static string FG() { return ais[532] ?? ReadString(532, 9816, 0); }
		/// <summary>
		/// The slot index jumps here from 532 to 575, so slots 533 to 574 have no accessor in this
		/// class and stay null. fb through fN then take slots 575 to 598 in order.
		/// </summary>
		public static string fb() { return ais[575] ?? ReadString(575, 9816, 0); }
		public static string fC() { return ais[576] ?? ReadString(576, 9816, 0); }
		public static string fc() { return ais[577] ?? ReadString(577, 9816, 0); }
		public static string fD() { return ais[578] ?? ReadString(578, 9816, 0); }
		public static string fd() { return ais[579] ?? ReadString(579, 9816, 0); }
		public static string fE() { return ais[580] ?? ReadString(580, 9816, 0); }
		public static string fe() { return ais[581] ?? ReadString(581, 9816, 0); }
		public static string fF() { return ais[582] ?? ReadString(582, 9816, 0); }
		public static string ff() { return ais[583] ?? ReadString(583, 9816, 0); }
		public static string fG() { return ais[584] ?? ReadString(584, 9816, 0); }
		public static string fg() { return ais[585] ?? ReadString(585, 9816, 0); }
		public static string fH() { return ais[586] ?? ReadString(586, 9816, 0); }
		public static string fh() { return ais[587] ?? ReadString(587, 9816, 0); }
		public static string fI() { return ais[588] ?? ReadString(588, 9816, 0); }
		public static string fi() { return ais[589] ?? ReadString(589, 9816, 0); }
		public static string fJ() { return ais[590] ?? ReadString(590, 9816, 0); }
		public static string fj() { return ais[591] ?? ReadString(591, 9816, 0); }
		public static string fK() { return ais[592] ?? ReadString(592, 9816, 0); }
		public static string fk() { return ais[593] ?? ReadString(593, 9816, 0); }
		public static string fL() { return ais[594] ?? ReadString(594, 9816, 0); }
		public static string fl() { return ais[595] ?? ReadString(595, 9816, 0); }
		public static string fM() { return ais[596] ?? ReadString(596, 9816, 0); }
		public static string fm() { return ais[597] ?? ReadString(597, 9816, 0); }
		public static string fN() { return ais[598] ?? ReadString(598, 9816, 0); }
		/// <summary>
		/// After fN only six more slots are read, spaced apart: 614, 622, 646, 654, 663 and 672.
		/// </summary>
		public static string fV() { return ais[614] ?? ReadString(614, 9816, 0); }
		public static string fZ() { return ais[622] ?? ReadString(622, 9816, 0); }
		public static string GL() { return ais[646] ?? ReadString(646, 9816, 0); }
		public static string GP() { return ais[654] ?? ReadString(654, 9816, 0); }
		public static string Gt() { return ais[663] ?? ReadString(663, 9816, 0); }
		/// <summary>
		/// GY reads the highest slot touched here, 672, well below the 1077-slot limit. A new
		/// accessor needs an unused slot under 1077 and, for non-empty text, a range that ends
		/// within the 21214 bytes of air.
		/// </summary>
		public static string GY() { return ais[672] ?? ReadString(672, 9816, 0); }
	}
}
