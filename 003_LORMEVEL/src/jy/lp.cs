/*
 * Serves a fixed set of 375 strings from one byte array, decoding each one only when it is first
 * asked for and keeping the result for later calls. Each accessor method pairs a slot number in
 * akr with a byte offset and a byte length in akq. It returns the slot if it is already filled,
 * and otherwise calls aks, which decodes that byte range as UTF-8, stores the text in the slot and
 * returns it. The ranges lie end to end, from offset 0 to offset 7607, which is exactly the size
 * of akq. Indexes 0 through 374 are each used by exactly one accessor.
 */
using System.Runtime.InteropServices;
using System.Text;
namespace jy
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal partial class lp
	{
		/// <summary>
		/// Holds every encoded string back to back. Its size of 7607 is the end of the last range
		/// (offset 7600 plus length 7), so every accessor's range lies inside the array and no byte
		/// is left over. Changing the length of one entry means shifting the offset of every later
		/// accessor by the same amount, or the later strings will decode from the wrong bytes.
		/// </summary>
		internal static byte[] akq = new byte[7607];
		/// <summary>
		/// Cache of decoded strings, one slot per accessor. A slot starts as null, and that null is
		/// how an accessor tells an undecoded entry from a decoded one. Once aks writes a string
		/// into a slot, later calls return it without reading akq again. The 375 slots cover
		/// indexes 0 through 374, so any index of 375 or more throws IndexOutOfRangeException.
		/// </summary>
		internal static string[] akr = new string[375];
		/// <summary>
		/// Decodes length bytes of akq starting at offset, caches the text in slot index and
		/// returns it. It does no checking of its own. An offset or length that falls outside akq
		/// shows up as the ArgumentOutOfRangeException thrown by Encoding.GetString. In that case
		/// the slot is never written, so it stays null and the next call tries again.
		/// </summary>
		internal static string aks(int index, int offset, int length)
		{
			// The length counts bytes, not characters, so a multi-byte UTF-8 sequence yields fewer
			// characters than the length given. Byte sequences that are not valid UTF-8 turn into
			// the replacement character instead of raising an error, because Encoding.UTF8 uses a
			// replacement fallback.
			string value = System.Text.Encoding.UTF8.GetString(akq, offset, length);
			// Storing the text before returning it is what lets every later call of the same
			// accessor hit the cache. There is no lock. Two threads that both find the slot null
			// will each decode the same range and each store a string, and the later write
			// replaces the earlier one.
			akr[index] = value;
			// The caller receives the same string object that was just cached, so the first call
			// and every later call return the same reference.
			return value;
		}
		public static string A()
		{
			// Slot 0, bytes 0 to 11. The ?? operator returns the cached string when the slot is
			// filled and calls aks only when it is null. On the first call the slot is null, so 12
			// bytes are decoded and slot 0 is filled. The second call returns that same string
			// without decoding.
			return lp.akr[0] ?? lp.aks(0, 0, 12);
		}
		public static string a()
		{
			// Starts at 12 because A's range ends there (0 plus 12). Every accessor follows the
			// same rule, so the offset of any entry is the sum of all the lengths before it. Here
			// 12 plus 8 gives 20, where B begins.
			return lp.akr[1] ?? lp.aks(1, 12, 8);
		}
		public static string B()
		{
			return lp.akr[2] ?? lp.aks(2, 20, 12);
		}
		public static string b()
		{
			return lp.akr[3] ?? lp.aks(3, 32, 4);
		}
		public static string C()
		{
			return lp.akr[4] ?? lp.aks(4, 36, 6);
		}
		public static string c()
		{
			return lp.akr[5] ?? lp.aks(5, 42, 4);
		}
		public static string D()
		{
			return lp.akr[6] ?? lp.aks(6, 46, 6);
		}
		public static string d()
		{
			return lp.akr[7] ?? lp.aks(7, 52, 4);
		}
		public static string E()
		{
			return lp.akr[8] ?? lp.aks(8, 56, 6);
		}
		public static string e()
		{
			return lp.akr[9] ?? lp.aks(9, 62, 4);
		}
		public static string F()
		{
			// The index passed to aks must match the slot this method reads, here 10 in both
			// places. If they differed, the method would find its own slot null on every call,
			// decode every time, and overwrite whichever accessor owns the other slot.
			return lp.akr[10] ?? lp.aks(10, 66, 16);
		}
		public static string f()
		{
			return lp.akr[11] ?? lp.aks(11, 82, 8);
		}
		public static string G()
		{
			// A 49-byte range from 90 to 138. Its end, 90 plus 49 = 139, is the offset that g
			// passes next.
			return lp.akr[12] ?? lp.aks(12, 90, 49);
		}
		public static string g()
		{
			return lp.akr[13] ?? lp.aks(13, 139, 11);
		}
		public static string H()
		{
			return lp.akr[14] ?? lp.aks(14, 150, 39);
		}
		public static string h()
		{
			return lp.akr[15] ?? lp.aks(15, 189, 10);
		}
		public static string I()
		{
			return lp.akr[16] ?? lp.aks(16, 199, 9);
		}
		public static string i()
		{
			return lp.akr[17] ?? lp.aks(17, 208, 9);
		}
		public static string J()
		{
			return lp.akr[18] ?? lp.aks(18, 217, 10);
		}
		public static string j()
		{
			return lp.akr[19] ?? lp.aks(19, 227, 6);
		}
		public static string K()
		{
			// Every accessor calls aks with literals only, so it has no input of its own to
			// validate. Its edge cases come entirely from the table: slot 20 lies within 0 to 374,
			// and bytes 233 to 236 lie within the 7607 bytes of akq.
			return lp.akr[20] ?? lp.aks(20, 233, 4);
		}
		public static string k()
		{
			return lp.akr[21] ?? lp.aks(21, 237, 20);
		}
		public static string L()
		{
			return lp.akr[22] ?? lp.aks(22, 257, 15);
		}
		public static string l()
		{
			return lp.akr[23] ?? lp.aks(23, 272, 10);
		}
		public static string M()
		{
			// A 24-byte range. 282 plus 24 gives 306, the offset m uses, which keeps the ranges
			// adjacent with no gap or overlap.
			return lp.akr[24] ?? lp.aks(24, 282, 24);
		}
		public static string m()
		{
			return lp.akr[25] ?? lp.aks(25, 306, 8);
		}
		public static string N()
		{
			return lp.akr[26] ?? lp.aks(26, 314, 15);
		}
		public static string n()
		{
			return lp.akr[27] ?? lp.aks(27, 329, 15);
		}
		public static string O()
		{
			return lp.akr[28] ?? lp.aks(28, 344, 8);
		}
		public static string o()
		{
			return lp.akr[29] ?? lp.aks(29, 352, 12);
		}
		public static string P()
		{
			return lp.akr[30] ?? lp.aks(30, 364, 10);
		}
		public static string p()
		{
			return lp.akr[31] ?? lp.aks(31, 374, 6);
		}
		public static string Q()
		{
			return lp.akr[32] ?? lp.aks(32, 380, 8);
		}
		public static string q()
		{
			return lp.akr[33] ?? lp.aks(33, 388, 6);
		}
		public static string R()
		{
			// After the first call, repeated calls return the cached object from slot 34 rather
			// than a fresh decode, so two results from this method are the same reference.
			return lp.akr[34] ?? lp.aks(34, 394, 9);
		}
		public static string r()
		{
			return lp.akr[35] ?? lp.aks(35, 403, 6);
		}
		public static string S()
		{
			return lp.akr[36] ?? lp.aks(36, 409, 5);
		}
		public static string s()
		{
			return lp.akr[37] ?? lp.aks(37, 414, 6);
		}
		public static string T()
		{
			return lp.akr[38] ?? lp.aks(38, 420, 8);
		}
		public static string t()
		{
			return lp.akr[39] ?? lp.aks(39, 428, 6);
		}
		public static string U()
		{
			return lp.akr[40] ?? lp.aks(40, 434, 5);
		}
		public static string u()
		{
			return lp.akr[41] ?? lp.aks(41, 439, 6);
		}
		public static string V()
		{
			return lp.akr[42] ?? lp.aks(42, 445, 5);
		}
		public static string v()
		{
			return lp.akr[43] ?? lp.aks(43, 450, 6);
		}
		public static string W()
		{
			return lp.akr[44] ?? lp.aks(44, 456, 6);
		}
		public static string w()
		{
			// A 67-byte range from 462 to 528. z further down also spans 67 bytes. The two have
			// separate slots and separate ranges, and each is decoded on its own.
			return lp.akr[45] ?? lp.aks(45, 462, 67);
		}
		public static string X()
		{
			return lp.akr[46] ?? lp.aks(46, 529, 6);
		}
		public static string x()
		{
			// A single-byte range: 535 plus 1 gives 536, where both of the next two entries begin.
			return lp.akr[47] ?? lp.aks(47, 535, 1);
		}
		public static string Y()
		{
			// A zero-length range at offset 536. GetString returns an empty string here, and
			// because it is not null it is cached like any other entry, so later calls skip
			// decoding. It shares its start with y because it uses no bytes.
			return lp.akr[48] ?? lp.aks(48, 536, 0);
		}
		public static string y()
		{
			// Begins at 536, the same offset as Y. This still fits the end-to-end layout, since
			// 536 plus Y's length of 0 is still 536.
			return lp.akr[49] ?? lp.aks(49, 536, 18);
		}
		public static string Z()
		{
			return lp.akr[50] ?? lp.aks(50, 554, 51);
		}
		public static string z()
		{
			return lp.akr[51] ?? lp.aks(51, 605, 67);
		}
		public static string aA()
		{
			return lp.akr[52] ?? lp.aks(52, 672, 29);
		}
		public static string aa()
		{
			return lp.akr[53] ?? lp.aks(53, 701, 26);
		}
		public static string aB()
		{
			return lp.akr[54] ?? lp.aks(54, 727, 29);
		}
		public static string ab()
		{
			// At 135 bytes this is one of the longest ranges, running from 756 to 890. It ends at
			// 891, the offset aC uses. The cost of decoding it is paid once, on the first call.
			return lp.akr[55] ?? lp.aks(55, 756, 135);
		}
		public static string aC()
		{
			return lp.akr[56] ?? lp.aks(56, 891, 45);
		}
		public static string ac()
		{
			return lp.akr[57] ?? lp.aks(57, 936, 61);
		}
		public static string aD()
		{
			return lp.akr[58] ?? lp.aks(58, 997, 45);
		}
		public static string ad()
		{
			return lp.akr[59] ?? lp.aks(59, 1042, 18);
		}
		public static string aE()
		{
			// Another one-byte range: 1060 plus 1 gives 1061, the start of ae.
			return lp.akr[60] ?? lp.aks(60, 1060, 1);
		}
		public static string ae()
		{
			return lp.akr[61] ?? lp.aks(61, 1061, 49);
		}
		public static string aF()
		{
			return lp.akr[62] ?? lp.aks(62, 1110, 3);
		}
		public static string af()
		{
			return lp.akr[63] ?? lp.aks(63, 1113, 14);
		}
		public static string aG()
		{
			return lp.akr[64] ?? lp.aks(64, 1127, 30);
		}
		public static string ag()
		{
			return lp.akr[65] ?? lp.aks(65, 1157, 95);
		}
		public static string aH()
		{
			// Three 101-byte ranges in a row start at 1252, 1353 and 1454, each exactly where the
			// previous one ends (1252 + 101 = 1353).
			return lp.akr[66] ?? lp.aks(66, 1252, 101);
		}
		public static string ah()
		{
			return lp.akr[67] ?? lp.aks(67, 1353, 101);
		}
		public static string aI()
		{
			return lp.akr[68] ?? lp.aks(68, 1454, 101);
		}
		public static string ai()
		{
			return lp.akr[69] ?? lp.aks(69, 1555, 57);
		}
		public static string aJ()
		{
			// A 120-byte range from 1612 to 1731. Its end, 1732, is where aj starts.
			return lp.akr[70] ?? lp.aks(70, 1612, 120);
		}
		public static string aj()
		{
			return lp.akr[71] ?? lp.aks(71, 1732, 15);
		}
		public static string aK()
		{
			return lp.akr[72] ?? lp.aks(72, 1747, 5);
		}
		public static string ak()
		{
			return lp.akr[73] ?? lp.aks(73, 1752, 22);
		}
		public static string aL()
		{
			return lp.akr[74] ?? lp.aks(74, 1774, 19);
		}
		public static string al()
		{
			return lp.akr[75] ?? lp.aks(75, 1793, 23);
		}
		public static string aM()
		{
			return lp.akr[76] ?? lp.aks(76, 1816, 25);
		}
		public static string am()
		{
			return lp.akr[77] ?? lp.aks(77, 1841, 28);
		}
		public static string aN()
		{
			return lp.akr[78] ?? lp.aks(78, 1869, 25);
		}
		public static string an()
		{
			return lp.akr[79] ?? lp.aks(79, 1894, 21);
		}
		public static string aO()
		{
			return lp.akr[80] ?? lp.aks(80, 1915, 28);
		}
		public static string ao()
		{
			return lp.akr[81] ?? lp.aks(81, 1943, 18);
		}
		public static string aP()
		{
			return lp.akr[82] ?? lp.aks(82, 1961, 19);
		}
		public static string ap()
		{
			return lp.akr[83] ?? lp.aks(83, 1980, 18);
		}
		public static string aQ()
		{
			return lp.akr[84] ?? lp.aks(84, 1998, 6);
		}
		public static string aq()
		{
			return lp.akr[85] ?? lp.aks(85, 2004, 19);
		}
		public static string aR()
		{
			return lp.akr[86] ?? lp.aks(86, 2023, 6);
		}
		public static string ar()
		{
			return lp.akr[87] ?? lp.aks(87, 2029, 12);
		}
		public static string aS()
		{
			return lp.akr[88] ?? lp.aks(88, 2041, 6);
		}
		public static string @as()
		{
			return lp.akr[89] ?? lp.aks(89, 2047, 24);
		}
		public static string aT()
		{
			return lp.akr[90] ?? lp.aks(90, 2071, 6);
		}
		public static string at()
		{
			return lp.akr[91] ?? lp.aks(91, 2077, 24);
		}
		public static string aU()
		{
			return lp.akr[92] ?? lp.aks(92, 2101, 12);
		}
		public static string au()
		{
			return lp.akr[93] ?? lp.aks(93, 2113, 21);
		}
		public static string aV()
		{
			return lp.akr[94] ?? lp.aks(94, 2134, 7);
		}
		public static string av()
		{
			return lp.akr[95] ?? lp.aks(95, 2141, 7);
		}
		public static string aW()
		{
			// Several 7-byte ranges in a row. For example, 2148 plus 7 gives 2155 for aw, and 2155
			// plus 7 gives 2162 for aX.
			return lp.akr[96] ?? lp.aks(96, 2148, 7);
		}
		public static string aw()
		{
			return lp.akr[97] ?? lp.aks(97, 2155, 7);
		}
		public static string aX()
		{
			return lp.akr[98] ?? lp.aks(98, 2162, 6);
		}
		public static string ax()
		{
			return lp.akr[99] ?? lp.aks(99, 2168, 6);
		}
		public static string aY()
		{
			return lp.akr[100] ?? lp.aks(100, 2174, 6);
		}
		public static string ay()
		{
			return lp.akr[101] ?? lp.aks(101, 2180, 7);
		}
		public static string aZ()
		{
			return lp.akr[102] ?? lp.aks(102, 2187, 15);
		}
		public static string az()
		{
			return lp.akr[103] ?? lp.aks(103, 2202, 7);
		}
		public static string BA()
		{
			return lp.akr[104] ?? lp.aks(104, 2209, 6);
		}
		public static string Ba()
		{
			return lp.akr[105] ?? lp.aks(105, 2215, 8);
		}
		public static string BB()
		{
			// A 3-byte range. 2223 plus 3 gives 2226, the offset of Bb.
			return lp.akr[106] ?? lp.aks(106, 2223, 3);
		}
		public static string Bb()
		{
			return lp.akr[107] ?? lp.aks(107, 2226, 7);
		}
		public static string BC()
		{
			return lp.akr[108] ?? lp.aks(108, 2233, 7);
		}
		public static string Bc()
		{
			return lp.akr[109] ?? lp.aks(109, 2240, 7);
		}
		public static string BD()
		{
			return lp.akr[110] ?? lp.aks(110, 2247, 7);
		}
		public static string Bd()
		{
			return lp.akr[111] ?? lp.aks(111, 2254, 7);
		}
		public static string BE()
		{
			return lp.akr[112] ?? lp.aks(112, 2261, 7);
		}
		public static string Be()
		{
			return lp.akr[113] ?? lp.aks(113, 2268, 8);
		}
		public static string BF()
		{
			return lp.akr[114] ?? lp.aks(114, 2276, 27);
		}
		public static string Bf()
		{
			return lp.akr[115] ?? lp.aks(115, 2303, 27);
		}
		public static string BG()
		{
			return lp.akr[116] ?? lp.aks(116, 2330, 30);
		}
		public static string Bg()
		{
			return lp.akr[117] ?? lp.aks(117, 2360, 19);
		}
		public static string BH()
		{
			return lp.akr[118] ?? lp.aks(118, 2379, 20);
		}
		public static string Bh()
		{
			return lp.akr[119] ?? lp.aks(119, 2399, 21);
		}
		public static string BI()
		{
			return lp.akr[120] ?? lp.aks(120, 2420, 40);
		}
		public static string Bi()
		{
			return lp.akr[121] ?? lp.aks(121, 2460, 24);
		}
		public static string BJ()
		{
			return lp.akr[122] ?? lp.aks(122, 2484, 13);
		}
		public static string Bj()
		{
			return lp.akr[123] ?? lp.aks(123, 2497, 15);
		}
		public static string BK()
		{
			return lp.akr[124] ?? lp.aks(124, 2512, 28);
		}
		public static string Bk()
		{
			return lp.akr[125] ?? lp.aks(125, 2540, 12);
		}
		public static string BL()
		{
			return lp.akr[126] ?? lp.aks(126, 2552, 24);
		}
		public static string Bl()
		{
			return lp.akr[127] ?? lp.aks(127, 2576, 17);
		}
		public static string BM()
		{
			return lp.akr[128] ?? lp.aks(128, 2593, 26);
		}
		public static string Bm()
		{
			// From Bm to Bs, every second entry is 7 bytes long, alternating with longer ranges.
			// The ranges still stay adjacent; for example, 2619 plus 7 gives 2626 for BN.
			return lp.akr[129] ?? lp.aks(129, 2619, 7);
		}
		public static string BN()
		{
			return lp.akr[130] ?? lp.aks(130, 2626, 27);
		}
		public static string Bn()
		{
			return lp.akr[131] ?? lp.aks(131, 2653, 7);
		}
		public static string BO()
		{
			return lp.akr[132] ?? lp.aks(132, 2660, 23);
		}
		public static string Bo()
		{
			return lp.akr[133] ?? lp.aks(133, 2683, 7);
		}
		public static string BP()
		{
			return lp.akr[134] ?? lp.aks(134, 2690, 26);
		}
		public static string Bp()
		{
			return lp.akr[135] ?? lp.aks(135, 2716, 7);
		}
		public static string BQ()
		{
			return lp.akr[136] ?? lp.aks(136, 2723, 23);
		}
		public static string Bq()
		{
			return lp.akr[137] ?? lp.aks(137, 2746, 7);
		}
		public static string BR()
		{
			return lp.akr[138] ?? lp.aks(138, 2753, 23);
		}
		public static string Br()
		{
			return lp.akr[139] ?? lp.aks(139, 2776, 7);
		}
		public static string BS()
		{
			return lp.akr[140] ?? lp.aks(140, 2783, 24);
		}
		public static string Bs()
		{
			return lp.akr[141] ?? lp.aks(141, 2807, 7);
		}
		public static string BT()
		{
			return lp.akr[142] ?? lp.aks(142, 2814, 19);
		}
		public static string Bt()
		{
			return lp.akr[143] ?? lp.aks(143, 2833, 18);
		}
		public static string BU()
		{
			return lp.akr[144] ?? lp.aks(144, 2851, 10);
		}
		public static string Bu()
		{
			return lp.akr[145] ?? lp.aks(145, 2861, 19);
		}
		public static string BV()
		{
			return lp.akr[146] ?? lp.aks(146, 2880, 23);
		}
		public static string Bv()
		{
			return lp.akr[147] ?? lp.aks(147, 2903, 12);
		}
		public static string BW()
		{
			return lp.akr[148] ?? lp.aks(148, 2915, 21);
		}
		public static string Bw()
		{
			return lp.akr[149] ?? lp.aks(149, 2936, 12);
		}
		public static string BX()
		{
			return lp.akr[150] ?? lp.aks(150, 2948, 29);
		}
		public static string Bx()
		{
			return lp.akr[151] ?? lp.aks(151, 2977, 15);
		}
		public static string BY()
		{
			return lp.akr[152] ?? lp.aks(152, 2992, 32);
		}
		public static string By()
		{
			return lp.akr[153] ?? lp.aks(153, 3024, 12);
		}
		public static string BZ()
		{
			return lp.akr[154] ?? lp.aks(154, 3036, 20);
		}
		public static string Bz()
		{
			return lp.akr[155] ?? lp.aks(155, 3056, 7);
		}
		public static string bA()
		{
			return lp.akr[156] ?? lp.aks(156, 3063, 21);
		}
		public static string ba()
		{
			return lp.akr[157] ?? lp.aks(157, 3084, 26);
		}
		public static string bB()
		{
			return lp.akr[158] ?? lp.aks(158, 3110, 26);
		}
		public static string bb()
		{
			return lp.akr[159] ?? lp.aks(159, 3136, 26);
		}
		public static string bC()
		{
			// A run of 26-byte ranges: 3110, 3136, 3162 and then 3188, each 26 past the one
			// before.
			return lp.akr[160] ?? lp.aks(160, 3162, 26);
		}
		public static string bc()
		{
			return lp.akr[161] ?? lp.aks(161, 3188, 27);
		}
		public static string bD()
		{
			return lp.akr[162] ?? lp.aks(162, 3215, 11);
		}
		public static string bd()
		{
			return lp.akr[163] ?? lp.aks(163, 3226, 26);
		}
		public static string bE()
		{
			return lp.akr[164] ?? lp.aks(164, 3252, 26);
		}
		public static string be()
		{
			return lp.akr[165] ?? lp.aks(165, 3278, 26);
		}
		public static string bF()
		{
			return lp.akr[166] ?? lp.aks(166, 3304, 26);
		}
		public static string bf()
		{
			return lp.akr[167] ?? lp.aks(167, 3330, 27);
		}
		public static string bG()
		{
			return lp.akr[168] ?? lp.aks(168, 3357, 8);
		}
		public static string bg()
		{
			return lp.akr[169] ?? lp.aks(169, 3365, 8);
		}
		public static string bH()
		{
			return lp.akr[170] ?? lp.aks(170, 3373, 8);
		}
		public static string bh()
		{
			return lp.akr[171] ?? lp.aks(171, 3381, 27);
		}
		public static string bI()
		{
			return lp.akr[172] ?? lp.aks(172, 3408, 27);
		}
		public static string bi()
		{
			return lp.akr[173] ?? lp.aks(173, 3435, 30);
		}
		public static string bJ()
		{
			return lp.akr[174] ?? lp.aks(174, 3465, 19);
		}
		public static string bj()
		{
			return lp.akr[175] ?? lp.aks(175, 3484, 20);
		}
		public static string bK()
		{
			return lp.akr[176] ?? lp.aks(176, 3504, 21);
		}
		public static string bk()
		{
			return lp.akr[177] ?? lp.aks(177, 3525, 9);
		}
		public static string bL()
		{
			return lp.akr[178] ?? lp.aks(178, 3534, 12);
		}
		public static string bl()
		{
			return lp.akr[179] ?? lp.aks(179, 3546, 6);
		}
		public static string bM()
		{
			return lp.akr[180] ?? lp.aks(180, 3552, 42);
		}
		public static string bm()
		{
			return lp.akr[181] ?? lp.aks(181, 3594, 27);
		}
		public static string bN()
		{
			return lp.akr[182] ?? lp.aks(182, 3621, 30);
		}
		public static string bn()
		{
			return lp.akr[183] ?? lp.aks(183, 3651, 31);
		}
		public static string bO()
		{
			return lp.akr[184] ?? lp.aks(184, 3682, 12);
		}
		public static string bo()
		{
			return lp.akr[185] ?? lp.aks(185, 3694, 25);
		}
		public static string bP()
		{
			return lp.akr[186] ?? lp.aks(186, 3719, 39);
		}
		public static string bp()
		{
			return lp.akr[187] ?? lp.aks(187, 3758, 15);
		}
		public static string bQ()
		{
			return lp.akr[188] ?? lp.aks(188, 3773, 6);
		}
		public static string bq()
		{
			return lp.akr[189] ?? lp.aks(189, 3779, 24);
		}
		public static string bR()
		{
			return lp.akr[190] ?? lp.aks(190, 3803, 28);
		}
		public static string br()
		{
			return lp.akr[191] ?? lp.aks(191, 3831, 12);
		}
		public static string bS()
		{
			return lp.akr[192] ?? lp.aks(192, 3843, 32);
		}
		public static string bs()
		{
			return lp.akr[193] ?? lp.aks(193, 3875, 32);
		}
		public static string bT()
		{
			return lp.akr[194] ?? lp.aks(194, 3907, 32);
		}
		public static string bt()
		{
			return lp.akr[195] ?? lp.aks(195, 3939, 31);
		}
		public static string bU()
		{
			return lp.akr[196] ?? lp.aks(196, 3970, 24);
		}
		public static string bu()
		{
			return lp.akr[197] ?? lp.aks(197, 3994, 9);
		}
		public static string bV()
		{
			return lp.akr[198] ?? lp.aks(198, 4003, 24);
		}
		public static string bv()
		{
			return lp.akr[199] ?? lp.aks(199, 4027, 45);
		}
		public static string bW()
		{
			// bW and bw each span 41 bytes, at 4072 and 4113. Adding 41 to 4113 gives 4154, where
			// bX begins.
			return lp.akr[200] ?? lp.aks(200, 4072, 41);
		}
		public static string bw()
		{
			return lp.akr[201] ?? lp.aks(201, 4113, 41);
		}
		public static string bX()
		{
			return lp.akr[202] ?? lp.aks(202, 4154, 45);
		}
		public static string bx()
		{
			// A 124-byte range from 4199 to 4322. Its end, 4323, is bY's offset.
			return lp.akr[203] ?? lp.aks(203, 4199, 124);
		}
		public static string bY()
		{
			return lp.akr[204] ?? lp.aks(204, 4323, 63);
		}
		public static string by()
		{
			return lp.akr[205] ?? lp.aks(205, 4386, 11);
		}
		public static string bZ()
		{
			return lp.akr[206] ?? lp.aks(206, 4397, 7);
		}
		public static string bz()
		{
			return lp.akr[207] ?? lp.aks(207, 4404, 10);
		}
		public static string CA()
		{
			return lp.akr[208] ?? lp.aks(208, 4414, 30);
		}
		public static string Ca()
		{
			return lp.akr[209] ?? lp.aks(209, 4444, 16);
		}
		public static string CB()
		{
			return lp.akr[210] ?? lp.aks(210, 4460, 48);
		}
		public static string Cb()
		{
			return lp.akr[211] ?? lp.aks(211, 4508, 34);
		}
		public static string CC()
		{
			return lp.akr[212] ?? lp.aks(212, 4542, 45);
		}
		public static string Cc()
		{
			return lp.akr[213] ?? lp.aks(213, 4587, 31);
		}
		public static string CD()
		{
			return lp.akr[214] ?? lp.aks(214, 4618, 54);
		}
		public static string Cd()
		{
			return lp.akr[215] ?? lp.aks(215, 4672, 31);
		}
		public static string CE()
		{
			return lp.akr[216] ?? lp.aks(216, 4703, 24);
		}
		public static string Ce()
		{
			return lp.akr[217] ?? lp.aks(217, 4727, 10);
		}
		public static string CF()
		{
			return lp.akr[218] ?? lp.aks(218, 4737, 29);
		}
		public static string Cf()
		{
			return lp.akr[219] ?? lp.aks(219, 4766, 16);
		}
		public static string CG()
		{
			return lp.akr[220] ?? lp.aks(220, 4782, 27);
		}
		public static string Cg()
		{
			return lp.akr[221] ?? lp.aks(221, 4809, 13);
		}
		public static string CH()
		{
			return lp.akr[222] ?? lp.aks(222, 4822, 39);
		}
		public static string Ch()
		{
			return lp.akr[223] ?? lp.aks(223, 4861, 25);
		}
		public static string CI()
		{
			return lp.akr[224] ?? lp.aks(224, 4886, 24);
		}
		public static string Ci()
		{
			return lp.akr[225] ?? lp.aks(225, 4910, 13);
		}
		public static string CJ()
		{
			return lp.akr[226] ?? lp.aks(226, 4923, 13);
		}
		public static string Cj()
		{
			return lp.akr[227] ?? lp.aks(227, 4936, 9);
		}
		public static string CK()
		{
			return lp.akr[228] ?? lp.aks(228, 4945, 18);
		}
		public static string Ck()
		{
			// A 2-byte range: 4963 plus 2 gives 4965, the start of CL.
			return lp.akr[229] ?? lp.aks(229, 4963, 2);
		}
		public static string CL()
		{
			return lp.akr[230] ?? lp.aks(230, 4965, 12);
		}
		public static string Cl()
		{
			return lp.akr[231] ?? lp.aks(231, 4977, 6);
		}
		public static string CM()
		{
			return lp.akr[232] ?? lp.aks(232, 4983, 15);
		}
		public static string Cm()
		{
			return lp.akr[233] ?? lp.aks(233, 4998, 13);
		}
		public static string CN()
		{
			return lp.akr[234] ?? lp.aks(234, 5011, 6);
		}
		public static string Cn()
		{
			return lp.akr[235] ?? lp.aks(235, 5017, 8);
		}
		public static string CO()
		{
			return lp.akr[236] ?? lp.aks(236, 5025, 21);
		}
		public static string Co()
		{
			return lp.akr[237] ?? lp.aks(237, 5046, 7);
		}
		public static string CP()
		{
			return lp.akr[238] ?? lp.aks(238, 5053, 6);
		}
		public static string Cp()
		{
			return lp.akr[239] ?? lp.aks(239, 5059, 10);
		}
		public static string CQ()
		{
			return lp.akr[240] ?? lp.aks(240, 5069, 19);
		}
		public static string Cq()
		{
			return lp.akr[241] ?? lp.aks(241, 5088, 48);
		}
		public static string CR()
		{
			return lp.akr[242] ?? lp.aks(242, 5136, 14);
		}
		public static string Cr()
		{
			return lp.akr[243] ?? lp.aks(243, 5150, 36);
		}
		public static string CS()
		{
			return lp.akr[244] ?? lp.aks(244, 5186, 14);
		}
		public static string Cs()
		{
			return lp.akr[245] ?? lp.aks(245, 5200, 39);
		}
		public static string CT()
		{
			return lp.akr[246] ?? lp.aks(246, 5239, 18);
		}
		public static string Ct()
		{
			// A 66-byte range: 5257 plus 66 gives 5323, the offset CU passes.
			return lp.akr[247] ?? lp.aks(247, 5257, 66);
		}
		public static string CU()
		{
			return lp.akr[248] ?? lp.aks(248, 5323, 22);
		}
		public static string Cu()
		{
			return lp.akr[249] ?? lp.aks(249, 5345, 16);
		}
		public static string CV()
		{
			return lp.akr[250] ?? lp.aks(250, 5361, 48);
		}
		public static string Cv()
		{
			return lp.akr[251] ?? lp.aks(251, 5409, 15);
		}
		public static string CW()
		{
			return lp.akr[252] ?? lp.aks(252, 5424, 16);
		}
		public static string Cw()
		{
			return lp.akr[253] ?? lp.aks(253, 5440, 12);
		}
		public static string CX()
		{
			return lp.akr[254] ?? lp.aks(254, 5452, 8);
		}
		public static string Cx()
		{
			return lp.akr[255] ?? lp.aks(255, 5460, 27);
		}
		public static string CY()
		{
			// A 3-byte range at 5487. It ends at 5490, where Cy's 43-byte range starts.
			return lp.akr[256] ?? lp.aks(256, 5487, 3);
		}
		public static string Cy()
		{
			return lp.akr[257] ?? lp.aks(257, 5490, 43);
		}
		public static string CZ()
		{
			return lp.akr[258] ?? lp.aks(258, 5533, 42);
		}
		public static string Cz()
		{
			return lp.akr[259] ?? lp.aks(259, 5575, 19);
		}
		public static string cA()
		{
			return lp.akr[260] ?? lp.aks(260, 5594, 12);
		}
		public static string ca()
		{
			return lp.akr[261] ?? lp.aks(261, 5606, 33);
		}
		public static string cB()
		{
			return lp.akr[262] ?? lp.aks(262, 5639, 21);
		}
		public static string cb()
		{
			return lp.akr[263] ?? lp.aks(263, 5660, 32);
		}
		public static string cC()
		{
			return lp.akr[264] ?? lp.aks(264, 5692, 54);
		}
		public static string cc()
		{
			return lp.akr[265] ?? lp.aks(265, 5746, 17);
		}
		public static string cD()
		{
			return lp.akr[266] ?? lp.aks(266, 5763, 12);
		}
		public static string cd()
		{
			return lp.akr[267] ?? lp.aks(267, 5775, 10);
		}
		public static string cE()
		{
			return lp.akr[268] ?? lp.aks(268, 5785, 24);
		}
		public static string ce()
		{
			return lp.akr[269] ?? lp.aks(269, 5809, 12);
		}
		public static string cF()
		{
			return lp.akr[270] ?? lp.aks(270, 5821, 27);
		}
		public static string cf()
		{
			return lp.akr[271] ?? lp.aks(271, 5848, 15);
		}
		public static string cG()
		{
			return lp.akr[272] ?? lp.aks(272, 5863, 24);
		}
		public static string cg()
		{
			return lp.akr[273] ?? lp.aks(273, 5887, 12);
		}
		public static string cH()
		{
			return lp.akr[274] ?? lp.aks(274, 5899, 7);
		}
		public static string ch()
		{
			// A 62-byte range: 5906 plus 62 gives 5968 for cI.
			return lp.akr[275] ?? lp.aks(275, 5906, 62);
		}
		public static string cI()
		{
			return lp.akr[276] ?? lp.aks(276, 5968, 12);
		}
		public static string ci()
		{
			return lp.akr[277] ?? lp.aks(277, 5980, 12);
		}
		public static string cJ()
		{
			return lp.akr[278] ?? lp.aks(278, 5992, 3);
		}
		public static string cj()
		{
			return lp.akr[279] ?? lp.aks(279, 5995, 13);
		}
		public static string cK()
		{
			return lp.akr[280] ?? lp.aks(280, 6008, 12);
		}
		public static string ck()
		{
			return lp.akr[281] ?? lp.aks(281, 6020, 15);
		}
		public static string cL()
		{
			return lp.akr[282] ?? lp.aks(282, 6035, 12);
		}
		public static string cl()
		{
			return lp.akr[283] ?? lp.aks(283, 6047, 15);
		}
		public static string cM()
		{
			return lp.akr[284] ?? lp.aks(284, 6062, 15);
		}
		public static string cm()
		{
			return lp.akr[285] ?? lp.aks(285, 6077, 7);
		}
		public static string cN()
		{
			return lp.akr[286] ?? lp.aks(286, 6084, 15);
		}
		public static string cn()
		{
			return lp.akr[287] ?? lp.aks(287, 6099, 15);
		}
		public static string cO()
		{
			return lp.akr[288] ?? lp.aks(288, 6114, 9);
		}
		public static string co()
		{
			return lp.akr[289] ?? lp.aks(289, 6123, 5);
		}
		public static string cP()
		{
			// A 2-byte range at 6128, followed directly by cp at 6130.
			return lp.akr[290] ?? lp.aks(290, 6128, 2);
		}
		public static string cp()
		{
			return lp.akr[291] ?? lp.aks(291, 6130, 9);
		}
		public static string cQ()
		{
			return lp.akr[292] ?? lp.aks(292, 6139, 58);
		}
		public static string cq()
		{
			return lp.akr[293] ?? lp.aks(293, 6197, 24);
		}
		public static string cR()
		{
			return lp.akr[294] ?? lp.aks(294, 6221, 16);
		}
		public static string cr()
		{
			return lp.akr[295] ?? lp.aks(295, 6237, 12);
		}
		public static string cS()
		{
			return lp.akr[296] ?? lp.aks(296, 6249, 11);
		}
		public static string cs()
		{
			return lp.akr[297] ?? lp.aks(297, 6260, 7);
		}
		public static string cT()
		{
			return lp.akr[298] ?? lp.aks(298, 6267, 5);
		}
		public static string ct()
		{
			return lp.akr[299] ?? lp.aks(299, 6272, 6);
		}
		public static string cU()
		{
			return lp.akr[300] ?? lp.aks(300, 6278, 56);
		}
		public static string cu()
		{
			return lp.akr[301] ?? lp.aks(301, 6334, 7);
		}
		public static string cV()
		{
			return lp.akr[302] ?? lp.aks(302, 6341, 10);
		}
		public static string cv()
		{
			return lp.akr[303] ?? lp.aks(303, 6351, 26);
		}
		public static string cW()
		{
			return lp.akr[304] ?? lp.aks(304, 6377, 11);
		}
		public static string cw()
		{
			return lp.akr[305] ?? lp.aks(305, 6388, 21);
		}
		public static string cX()
		{
			return lp.akr[306] ?? lp.aks(306, 6409, 58);
		}
		public static string cx()
		{
			// cx and cY each take 2 bytes, at 6467 and 6469. cy then starts at 6471.
			return lp.akr[307] ?? lp.aks(307, 6467, 2);
		}
		public static string cY()
		{
			return lp.akr[308] ?? lp.aks(308, 6469, 2);
		}
		public static string cy()
		{
			return lp.akr[309] ?? lp.aks(309, 6471, 33);
		}
		public static string cZ()
		{
			return lp.akr[310] ?? lp.aks(310, 6504, 39);
		}
		public static string cz()
		{
			return lp.akr[311] ?? lp.aks(311, 6543, 27);
		}
		public static string DA()
		{
			return lp.akr[312] ?? lp.aks(312, 6570, 5);
		}
		public static string Da()
		{
			return lp.akr[313] ?? lp.aks(313, 6575, 18);
		}
		public static string DB()
		{
			return lp.akr[314] ?? lp.aks(314, 6593, 19);
		}
		public static string Db()
		{
			return lp.akr[315] ?? lp.aks(315, 6612, 17);
		}
		public static string DC()
		{
			return lp.akr[316] ?? lp.aks(316, 6629, 16);
		}
		public static string Dc()
		{
			return lp.akr[317] ?? lp.aks(317, 6645, 20);
		}
		public static string DD()
		{
			return lp.akr[318] ?? lp.aks(318, 6665, 18);
		}
		public static string Dd()
		{
			return lp.akr[319] ?? lp.aks(319, 6683, 13);
		}
		public static string DE()
		{
			return lp.akr[320] ?? lp.aks(320, 6696, 25);
		}
		public static string De()
		{
			return lp.akr[321] ?? lp.aks(321, 6721, 11);
		}
		public static string DF()
		{
			return lp.akr[322] ?? lp.aks(322, 6732, 8);
		}
		public static string Df()
		{
			return lp.akr[323] ?? lp.aks(323, 6740, 12);
		}
		public static string DG()
		{
			return lp.akr[324] ?? lp.aks(324, 6752, 13);
		}
		public static string Dg()
		{
			return lp.akr[325] ?? lp.aks(325, 6765, 14);
		}
		public static string DH()
		{
			return lp.akr[326] ?? lp.aks(326, 6779, 6);
		}
		public static string Dh()
		{
			return lp.akr[327] ?? lp.aks(327, 6785, 19);
		}
		public static string DI()
		{
			return lp.akr[328] ?? lp.aks(328, 6804, 21);
		}
		public static string Di()
		{
			return lp.akr[329] ?? lp.aks(329, 6825, 13);
		}
		public static string DJ()
		{
			return lp.akr[330] ?? lp.aks(330, 6838, 3);
		}
		public static string Dj()
		{
			return lp.akr[331] ?? lp.aks(331, 6841, 8);
		}
		public static string DK()
		{
			// DK and Dk are single-byte ranges at 6849 and 6850. The next range, DL, starts at
			// 6851.
			return lp.akr[332] ?? lp.aks(332, 6849, 1);
		}
		public static string Dk()
		{
			return lp.akr[333] ?? lp.aks(333, 6850, 1);
		}
		public static string DL()
		{
			return lp.akr[334] ?? lp.aks(334, 6851, 78);
		}
		public static string Dl()
		{
			// At 160 bytes this is the longest range, from 6929 to 7088. Adding 160 to 6929 gives
			// 7089, the offset of DM.
			return lp.akr[335] ?? lp.aks(335, 6929, 160);
		}
		public static string DM()
		{
			return lp.akr[336] ?? lp.aks(336, 7089, 4);
		}
		public static string Dm()
		{
			return lp.akr[337] ?? lp.aks(337, 7093, 5);
		}
		public static string DN()
		{
			return lp.akr[338] ?? lp.aks(338, 7098, 5);
		}
		public static string Dn()
		{
			return lp.akr[339] ?? lp.aks(339, 7103, 4);
		}
		public static string DO()
		{
			return lp.akr[340] ?? lp.aks(340, 7107, 6);
		}
		public static string Do()
		{
			// Do and Dp are one-byte ranges at 7113 and 7117, with DP's 3 bytes between them (7114
			// plus 3 = 7117).
			return lp.akr[341] ?? lp.aks(341, 7113, 1);
		}
		public static string DP()
		{
			return lp.akr[342] ?? lp.aks(342, 7114, 3);
		}
		public static string Dp()
		{
			return lp.akr[343] ?? lp.aks(343, 7117, 1);
		}
		public static string DQ()
		{
			return lp.akr[344] ?? lp.aks(344, 7118, 9);
		}
		public static string Dq()
		{
			return lp.akr[345] ?? lp.aks(345, 7127, 13);
		}
		public static string DR()
		{
			return lp.akr[346] ?? lp.aks(346, 7140, 10);
		}
		public static string Dr()
		{
			return lp.akr[347] ?? lp.aks(347, 7150, 3);
		}
		public static string DS()
		{
			return lp.akr[348] ?? lp.aks(348, 7153, 3);
		}
		public static string Ds()
		{
			// A 45-byte range: 7156 plus 45 gives 7201, the offset of DT.
			return lp.akr[349] ?? lp.aks(349, 7156, 45);
		}
		public static string DT()
		{
			return lp.akr[350] ?? lp.aks(350, 7201, 21);
		}
		public static string Dt()
		{
			return lp.akr[351] ?? lp.aks(351, 7222, 23);
		}
		public static string DU()
		{
			// A 44-byte range from 7245 to 7288. The next entry, Du, starts at 7289.
			return lp.akr[352] ?? lp.aks(352, 7245, 44);
		}
		public static string Du()
		{
			return lp.akr[353] ?? lp.aks(353, 7289, 38);
		}
		public static string DV()
		{
			return lp.akr[354] ?? lp.aks(354, 7327, 35);
		}
		public static string Dv()
		{
			return lp.akr[355] ?? lp.aks(355, 7362, 23);
		}
		public static string DW()
		{
			return lp.akr[356] ?? lp.aks(356, 7385, 23);
		}
		public static string Dw()
		{
			return lp.akr[357] ?? lp.aks(357, 7408, 15);
		}
		public static string DX()
		{
			return lp.akr[358] ?? lp.aks(358, 7423, 7);
		}
		public static string Dx()
		{
			return lp.akr[359] ?? lp.aks(359, 7430, 10);
		}
		public static string DY()
		{
			return lp.akr[360] ?? lp.aks(360, 7440, 6);
		}
		public static string Dy()
		{
			return lp.akr[361] ?? lp.aks(361, 7446, 12);
		}
		public static string DZ()
		{
			return lp.akr[362] ?? lp.aks(362, 7458, 13);
		}
		public static string Dz()
		{
			return lp.akr[363] ?? lp.aks(363, 7471, 13);
		}
		public static string dA()
		{
			return lp.akr[364] ?? lp.aks(364, 7484, 6);
		}
		public static string da()
		{
			return lp.akr[365] ?? lp.aks(365, 7490, 14);
		}
		public static string dB()
		{
			return lp.akr[366] ?? lp.aks(366, 7504, 12);
		}
		public static string db()
		{
			return lp.akr[367] ?? lp.aks(367, 7516, 15);
		}
		public static string dC()
		{
			return lp.akr[368] ?? lp.aks(368, 7531, 11);
		}
		public static string dc()
		{
			return lp.akr[369] ?? lp.aks(369, 7542, 7);
		}
		public static string dD()
		{
			return lp.akr[370] ?? lp.aks(370, 7549, 12);
		}
		public static string dd()
		{
			// A 21-byte range: 7561 plus 21 gives 7582 for dE.
			return lp.akr[371] ?? lp.aks(371, 7561, 21);
		}
		public static string dE()
		{
			return lp.akr[372] ?? lp.aks(372, 7582, 11);
		}
		public static string de()
		{
			return lp.akr[373] ?? lp.aks(373, 7593, 7);
		}
		public static string dF()
		{
			// The last entry uses slot 374, the final slot of akr, and bytes 7600 to 7606. 7600
			// plus 7 is 7607, which equals the length of akq. Adding another string means
			// enlarging both arrays and giving the new entry offset 7607 and slot 375.
			return lp.akr[374] ?? lp.aks(374, 7600, 7);
		}
	}
}
