/*
 * Provides static string getters on the partial class lp, each tied to one fixed slot of the
 * shared ais store and to one fixed start and length pair that it passes to ReadString. A caller
 * invokes a getter, which reads its slot and falls through to ReadString only when the slot holds
 * null. That makes ais the state these getters share with ReadString and with the rest of lp. The
 * start values form a chain: each getter's start equals the previous getter's start plus that
 * getter's length, so the ranges tile one continuous span with no gap or overlap. The slot indices
 * rise by one per getter from 0x2ed to 0x434. Nothing here requires the getters to be called in
 * any particular order.
 */
namespace ka
{
    using System.Runtime.InteropServices;

    internal partial class lp
    {
        /// <summary>
        /// Each accessor reads slot i of ais first. The ?? operator calls ReadString(i, start, length)
        /// only when that slot is null, so a non-null slot never triggers decoding. Whatever ReadString
        /// returns, null included, is handed back unchanged. Whether later calls skip ReadString depends
        /// only on ais[i] being non-null by then.
        /// </summary>
        public static string Hk()
        {
            // This getter opens the run at slot 0x2ed (749) with start 15371. Its length of 1 puts
            // the end of its range at 15371 + 1 = 15372, which is exactly HL's start. The rule
            // that each start equals the previous start plus the previous length holds down to KS,
            // so any start here can be checked by adding the length on the getter above it.
            return (ais[0x2ed] ?? ReadString(0x2ed, 15371, 1));
        }

        public static string HL()
        {
            // The slot is written in decimal here: 750 is 0x2ee, which falls between Hk's 0x2ed
            // and Hl's 0x2ef. Decimal and hex literals are mixed through this list and both index
            // the same ais, so a search for a given slot has to try both forms. A length of 3
            // moves the next start from 15372 to 15375.
            return (ais[750] ?? ReadString(750, 15372, 3));
        }

        public static string Hl()
        {
            // Hl and HL differ only in letter case. C# names are case-sensitive, so both can
            // exist, and they map to the neighbouring slots 0x2ef and 0x2ee. Renaming either one
            // to the other's casing would give a duplicate member and a compile error.
            return (ais[0x2ef] ?? ReadString(0x2ef, 15375, 1));
        }

        public static string HM()
        {
            // From Hk to hG the lengths alternate between 1 and 3 while the slot rises by one each
            // time. The starts therefore advance by 1, then by 3: 15375, 15376, 15379, 15380 and
            // so on. Changing one length in this stretch without moving every later start would
            // make neighbouring ranges overlap or leave a gap between them.
            return (ais[0x2f0] ?? ReadString(0x2f0, 15376, 3));
        }

        public static string Hm()
        {
            return (ais[0x2f1] ?? ReadString(0x2f1, 15379, 1));
        }

        public static string HN()
        {
            return (ais[0x2f2] ?? ReadString(0x2f2, 15380, 3));
        }

        public static string Hn()
        {
            return (ais[0x2f3] ?? ReadString(0x2f3, 15383, 1));
        }

        public static string HO()
        {
            return (ais[0x2f4] ?? ReadString(0x2f4, 15384, 3));
        }

        public static string Ho()
        {
            // No lock surrounds the null check. Two threads that reach Ho while ais[0x2f5] is
            // still null can therefore both call ReadString, and each caller gets whatever its own
            // call returned.
            return (ais[0x2f5] ?? ReadString(0x2f5, 15387, 1));
        }

        public static string HP()
        {
            return (ais[0x2f6] ?? ReadString(0x2f6, 15388, 3));
        }

        public static string Hp()
        {
            return (ais[0x2f7] ?? ReadString(0x2f7, 15391, 1));
        }

        public static string HQ()
        {
            // Each getter passes its own slot number as ReadString's first argument; here 760
            // (0x2f8) is used both in the lookup and in the call. If the two numbers ever
            // differed, the null test would look at one slot while ReadString was handed another.
            return (ais[760] ?? ReadString(760, 15392, 3));
        }

        public static string Hq()
        {
            return (ais[0x2f9] ?? ReadString(0x2f9, 15395, 1));
        }

        public static string HR()
        {
            return (ais[0x2fa] ?? ReadString(0x2fa, 15396, 3));
        }

        public static string Hr()
        {
            return (ais[0x2fb] ?? ReadString(0x2fb, 15399, 1));
        }

        public static string HS()
        {
            return (ais[0x2fc] ?? ReadString(0x2fc, 15400, 3));
        }

        public static string Hs()
        {
            return (ais[0x2fd] ?? ReadString(0x2fd, 15403, 1));
        }

        public static string HT()
        {
            return (ais[0x2fe] ?? ReadString(0x2fe, 15404, 3));
        }

        public static string Ht()
        {
            return (ais[0x2ff] ?? ReadString(0x2ff, 15407, 1));
        }

        public static string HU()
        {
            return (ais[0x300] ?? ReadString(0x300, 15408, 3));
        }

        public static string Hu()
        {
            return (ais[0x301] ?? ReadString(0x301, 15411, 1));
        }

        public static string HV()
        {
            // The ?? operator tests only the slot's current value. If ais[770] is still null when
            // HV is next called, for instance because nothing filled it after an earlier call,
            // that next call reaches ReadString again with the same arguments, 15412 and 3.
            return (ais[770] ?? ReadString(770, 15412, 3));
        }

        public static string Hv()
        {
            return (ais[0x303] ?? ReadString(0x303, 15415, 1));
        }

        public static string HW()
        {
            return (ais[0x304] ?? ReadString(0x304, 15416, 3));
        }

        public static string Hw()
        {
            return (ais[0x305] ?? ReadString(0x305, 15419, 1));
        }

        public static string HX()
        {
            return (ais[0x306] ?? ReadString(0x306, 15420, 3));
        }

        public static string Hx()
        {
            return (ais[0x307] ?? ReadString(0x307, 15423, 1));
        }

        public static string HY()
        {
            return (ais[0x308] ?? ReadString(0x308, 15424, 3));
        }

        public static string Hy()
        {
            return (ais[0x309] ?? ReadString(0x309, 15427, 1));
        }

        public static string HZ()
        {
            return (ais[0x30a] ?? ReadString(0x30a, 15428, 3));
        }

        public static string Hz()
        {
            // Hz is the last getter in the upper/lower pairs that begin with H. It sits at slot
            // 0x30b with start 15431 and length 1, which makes hA start at 15432. Names here
            // follow a case pattern, but the ranges follow position in this list, not alphabetical
            // order.
            return (ais[0x30b] ?? ReadString(0x30b, 15431, 1));
        }

        public static string hA()
        {
            // Slot 780 is 0x30c. hA continues the alternating pattern: a length of 3 from 15432
            // ends at 15435, where ha's single-length range begins.
            return (ais[780] ?? ReadString(780, 15432, 3));
        }

        public static string ha()
        {
            return (ais[0x30d] ?? ReadString(0x30d, 15435, 1));
        }

        public static string hB()
        {
            return (ais[0x30e] ?? ReadString(0x30e, 15436, 3));
        }

        public static string hb()
        {
            return (ais[0x30f] ?? ReadString(0x30f, 15439, 1));
        }

        public static string hC()
        {
            return (ais[0x310] ?? ReadString(0x310, 15440, 3));
        }

        public static string hc()
        {
            return (ais[0x311] ?? ReadString(0x311, 15443, 1));
        }

        public static string hD()
        {
            return (ais[0x312] ?? ReadString(0x312, 15444, 3));
        }

        public static string hd()
        {
            return (ais[0x313] ?? ReadString(0x313, 15447, 1));
        }

        public static string hE()
        {
            return (ais[0x314] ?? ReadString(0x314, 15448, 3));
        }

        public static string he()
        {
            return (ais[0x315] ?? ReadString(0x315, 15451, 1));
        }

        public static string hF()
        {
            return (ais[790] ?? ReadString(790, 15452, 3));
        }

        public static string hf()
        {
            return (ais[0x317] ?? ReadString(0x317, 15455, 1));
        }

        public static string hG()
        {
            return (ais[0x318] ?? ReadString(0x318, 15456, 3));
        }

        public static string hg()
        {
            // The 1-and-3 alternation ends here. hG starts at 15456 with length 3, which puts hg
            // at 15459. From hg onward every length is 3, so the starts climb by 3 per getter
            // (15459, 15462, 15465 and so on) up to iA at 15732.
            return (ais[0x319] ?? ReadString(0x319, 15459, 3));
        }

        public static string hH()
        {
            return (ais[0x31a] ?? ReadString(0x31a, 15462, 3));
        }

        public static string hh()
        {
            return (ais[0x31b] ?? ReadString(0x31b, 15465, 3));
        }

        public static string hI()
        {
            return (ais[0x31c] ?? ReadString(0x31c, 15468, 3));
        }

        public static string hi()
        {
            return (ais[0x31d] ?? ReadString(0x31d, 15471, 3));
        }

        public static string hJ()
        {
            return (ais[0x31e] ?? ReadString(0x31e, 15474, 3));
        }

        public static string hj()
        {
            return (ais[0x31f] ?? ReadString(0x31f, 15477, 3));
        }

        public static string hK()
        {
            // Worked check for the run of length-3 ranges: hg is slot 0x319 (793) with start
            // 15459, and hK is seven slots later at 800. Its start is therefore 15459 + 7 × 3 =
            // 15480, which matches the literal. The same arithmetic locates any slot between hg
            // and iA.
            return (ais[800] ?? ReadString(800, 15480, 3));
        }

        public static string hk()
        {
            return (ais[0x321] ?? ReadString(0x321, 15483, 3));
        }

        public static string hL()
        {
            return (ais[0x322] ?? ReadString(0x322, 15486, 3));
        }

        public static string hl()
        {
            return (ais[0x323] ?? ReadString(0x323, 15489, 3));
        }

        public static string hM()
        {
            return (ais[0x324] ?? ReadString(0x324, 15492, 3));
        }

        public static string hm()
        {
            return (ais[0x325] ?? ReadString(0x325, 15495, 3));
        }

        public static string hN()
        {
            return (ais[0x326] ?? ReadString(0x326, 15498, 3));
        }

        public static string hn()
        {
            return (ais[0x327] ?? ReadString(0x327, 15501, 3));
        }

        public static string hO()
        {
            return (ais[0x328] ?? ReadString(0x328, 15504, 3));
        }

        public static string ho()
        {
            return (ais[0x329] ?? ReadString(0x329, 15507, 3));
        }

        public static string hP()
        {
            return (ais[810] ?? ReadString(810, 15510, 3));
        }

        public static string hp()
        {
            return (ais[0x32b] ?? ReadString(0x32b, 15513, 3));
        }

        public static string hQ()
        {
            return (ais[0x32c] ?? ReadString(0x32c, 15516, 3));
        }

        public static string hq()
        {
            return (ais[0x32d] ?? ReadString(0x32d, 15519, 3));
        }

        public static string hR()
        {
            return (ais[0x32e] ?? ReadString(0x32e, 15522, 3));
        }

        public static string hr()
        {
            return (ais[0x32f] ?? ReadString(0x32f, 15525, 3));
        }

        public static string hS()
        {
            return (ais[0x330] ?? ReadString(0x330, 15528, 3));
        }

        public static string hs()
        {
            return (ais[0x331] ?? ReadString(0x331, 15531, 3));
        }

        public static string hT()
        {
            return (ais[0x332] ?? ReadString(0x332, 15534, 3));
        }

        public static string ht()
        {
            return (ais[0x333] ?? ReadString(0x333, 15537, 3));
        }

        public static string hU()
        {
            return (ais[820] ?? ReadString(820, 15540, 3));
        }

        public static string hu()
        {
            return (ais[0x335] ?? ReadString(0x335, 15543, 3));
        }

        public static string hV()
        {
            return (ais[0x336] ?? ReadString(0x336, 15546, 3));
        }

        public static string hv()
        {
            return (ais[0x337] ?? ReadString(0x337, 15549, 3));
        }

        public static string hW()
        {
            return (ais[0x338] ?? ReadString(0x338, 15552, 3));
        }

        public static string hw()
        {
            return (ais[0x339] ?? ReadString(0x339, 15555, 3));
        }

        public static string hX()
        {
            return (ais[0x33a] ?? ReadString(0x33a, 15558, 3));
        }

        public static string hx()
        {
            return (ais[0x33b] ?? ReadString(0x33b, 15561, 3));
        }

        public static string hY()
        {
            return (ais[0x33c] ?? ReadString(0x33c, 15564, 3));
        }

        public static string hy()
        {
            return (ais[0x33d] ?? ReadString(0x33d, 15567, 3));
        }

        public static string hZ()
        {
            // Applying the same formula to slot 830: 830 − 793 = 37, and 15459 + 37 × 3 = 15570,
            // which is hZ's start. A start that fails this check within the length-3 run means one
            // of the entries above it was changed.
            return (ais[830] ?? ReadString(830, 15570, 3));
        }

        public static string hz()
        {
            return (ais[0x33f] ?? ReadString(0x33f, 15573, 3));
        }

        public static string IA()
        {
            return (ais[0x340] ?? ReadString(0x340, 15576, 3));
        }

        public static string Ia()
        {
            return (ais[0x341] ?? ReadString(0x341, 15579, 3));
        }

        public static string IB()
        {
            return (ais[0x342] ?? ReadString(0x342, 15582, 3));
        }

        public static string Ib()
        {
            return (ais[0x343] ?? ReadString(0x343, 15585, 3));
        }

        public static string IC()
        {
            return (ais[0x344] ?? ReadString(0x344, 15588, 3));
        }

        public static string Ic()
        {
            return (ais[0x345] ?? ReadString(0x345, 15591, 3));
        }

        public static string ID()
        {
            return (ais[0x346] ?? ReadString(0x346, 15594, 3));
        }

        public static string Id()
        {
            return (ais[0x347] ?? ReadString(0x347, 15597, 3));
        }

        public static string IE()
        {
            return (ais[840] ?? ReadString(840, 15600, 3));
        }

        public static string Ie()
        {
            return (ais[0x349] ?? ReadString(0x349, 15603, 3));
        }

        public static string IF()
        {
            return (ais[0x34a] ?? ReadString(0x34a, 15606, 3));
        }

        public static string If()
        {
            return (ais[0x34b] ?? ReadString(0x34b, 15609, 3));
        }

        public static string IG()
        {
            return (ais[0x34c] ?? ReadString(0x34c, 15612, 3));
        }

        public static string Ig()
        {
            return (ais[0x34d] ?? ReadString(0x34d, 15615, 3));
        }

        public static string IH()
        {
            return (ais[0x34e] ?? ReadString(0x34e, 15618, 3));
        }

        public static string Ih()
        {
            return (ais[0x34f] ?? ReadString(0x34f, 15621, 3));
        }

        public static string II()
        {
            return (ais[0x350] ?? ReadString(0x350, 15624, 3));
        }

        public static string Ii()
        {
            return (ais[0x351] ?? ReadString(0x351, 15627, 3));
        }

        public static string IJ()
        {
            return (ais[850] ?? ReadString(850, 15630, 3));
        }

        public static string Ij()
        {
            return (ais[0x353] ?? ReadString(0x353, 15633, 3));
        }

        public static string IK()
        {
            return (ais[0x354] ?? ReadString(0x354, 15636, 3));
        }

        public static string Ik()
        {
            return (ais[0x355] ?? ReadString(0x355, 15639, 3));
        }

        public static string IL()
        {
            return (ais[0x356] ?? ReadString(0x356, 15642, 3));
        }

        public static string Il()
        {
            return (ais[0x357] ?? ReadString(0x357, 15645, 3));
        }

        public static string IM()
        {
            return (ais[0x358] ?? ReadString(0x358, 15648, 3));
        }

        public static string Im()
        {
            return (ais[0x359] ?? ReadString(0x359, 15651, 3));
        }

        public static string IN()
        {
            return (ais[0x35a] ?? ReadString(0x35a, 15654, 3));
        }

        public static string In()
        {
            return (ais[0x35b] ?? ReadString(0x35b, 15657, 3));
        }

        public static string IO()
        {
            // Slot 860 is 0x35c. It is 67 slots past hg, and 15459 + 67 × 3 = 15660, which agrees
            // with IO's start.
            return (ais[860] ?? ReadString(860, 15660, 3));
        }

        public static string Io()
        {
            return (ais[0x35d] ?? ReadString(0x35d, 15663, 3));
        }

        public static string IP()
        {
            return (ais[0x35e] ?? ReadString(0x35e, 15666, 3));
        }

        public static string Ip()
        {
            return (ais[0x35f] ?? ReadString(0x35f, 15669, 3));
        }

        public static string IQ()
        {
            return (ais[0x360] ?? ReadString(0x360, 15672, 3));
        }

        public static string Iq()
        {
            return (ais[0x361] ?? ReadString(0x361, 15675, 3));
        }

        public static string IR()
        {
            return (ais[0x362] ?? ReadString(0x362, 15678, 3));
        }

        public static string Ir()
        {
            return (ais[0x363] ?? ReadString(0x363, 15681, 3));
        }

        public static string IS()
        {
            return (ais[0x364] ?? ReadString(0x364, 15684, 3));
        }

        public static string Is()
        {
            return (ais[0x365] ?? ReadString(0x365, 15687, 3));
        }

        public static string IT()
        {
            return (ais[870] ?? ReadString(870, 15690, 3));
        }

        public static string It()
        {
            return (ais[0x367] ?? ReadString(0x367, 15693, 3));
        }

        public static string IU()
        {
            return (ais[0x368] ?? ReadString(0x368, 15696, 3));
        }

        public static string Iu()
        {
            return (ais[0x369] ?? ReadString(0x369, 15699, 3));
        }

        public static string IV()
        {
            return (ais[0x36a] ?? ReadString(0x36a, 15702, 3));
        }

        public static string Iv()
        {
            return (ais[0x36b] ?? ReadString(0x36b, 15705, 3));
        }

        public static string IW()
        {
            return (ais[0x36c] ?? ReadString(0x36c, 15708, 3));
        }

        public static string Iw()
        {
            return (ais[0x36d] ?? ReadString(0x36d, 15711, 3));
        }

        public static string IX()
        {
            return (ais[0x36e] ?? ReadString(0x36e, 15714, 3));
        }

        public static string Ix()
        {
            return (ais[0x36f] ?? ReadString(0x36f, 15717, 3));
        }

        public static string IY()
        {
            return (ais[880] ?? ReadString(880, 15720, 3));
        }

        public static string Iy()
        {
            return (ais[0x371] ?? ReadString(0x371, 15723, 3));
        }

        public static string IZ()
        {
            return (ais[0x372] ?? ReadString(0x372, 15726, 3));
        }

        public static string Iz()
        {
            return (ais[0x373] ?? ReadString(0x373, 15729, 3));
        }

        public static string iA()
        {
            // iA closes the run of length-3 ranges. Slot 0x374 is 884, which is 91 past hg, and
            // 15459 + 91 × 3 = 15732. Its range ends at 15735, where ia begins with a longer
            // length.
            return (ais[0x374] ?? ReadString(0x374, 15732, 3));
        }

        public static string ia()
        {
            // From ia to iy the lengths alternate between 6 on the lower-case names and 3 on the
            // upper-case ones, so each upper/lower pair spans 9. For example, ia is at 15735, iB
            // at 15741, ib at 15744 and iC at 15750.
            return (ais[0x375] ?? ReadString(0x375, 15735, 6));
        }

        public static string iB()
        {
            return (ais[0x376] ?? ReadString(0x376, 15741, 3));
        }

        public static string ib()
        {
            return (ais[0x377] ?? ReadString(0x377, 15744, 6));
        }

        public static string iC()
        {
            return (ais[0x378] ?? ReadString(0x378, 15750, 3));
        }

        public static string ic()
        {
            return (ais[0x379] ?? ReadString(0x379, 15753, 6));
        }

        public static string iD()
        {
            return (ais[890] ?? ReadString(890, 15759, 3));
        }

        public static string id()
        {
            return (ais[0x37b] ?? ReadString(0x37b, 15762, 6));
        }

        public static string iE()
        {
            return (ais[0x37c] ?? ReadString(0x37c, 15768, 3));
        }

        public static string ie()
        {
            return (ais[0x37d] ?? ReadString(0x37d, 15771, 6));
        }

        public static string iF()
        {
            return (ais[0x37e] ?? ReadString(0x37e, 15777, 3));
        }

        public static string @if()
        {
            // The @ prefix lets the keyword if serve as a method name. The declared identifier is
            // if, and callers must also write @if to name it. Its range runs from 15780 for 6,
            // ending at 15786 where iG starts.
            return (ais[0x37f] ?? ReadString(0x37f, 15780, 6));
        }

        public static string iG()
        {
            return (ais[0x380] ?? ReadString(0x380, 15786, 3));
        }

        public static string ig()
        {
            return (ais[0x381] ?? ReadString(0x381, 15789, 6));
        }

        public static string iH()
        {
            return (ais[0x382] ?? ReadString(0x382, 15795, 3));
        }

        public static string ih()
        {
            return (ais[0x383] ?? ReadString(0x383, 15798, 6));
        }

        public static string iI()
        {
            return (ais[0x384] ?? ReadString(0x384, 15804, 3));
        }

        public static string ii()
        {
            return (ais[0x385] ?? ReadString(0x385, 15807, 6));
        }

        public static string iJ()
        {
            return (ais[0x386] ?? ReadString(0x386, 15813, 3));
        }

        public static string ij()
        {
            return (ais[0x387] ?? ReadString(0x387, 15816, 6));
        }

        public static string iK()
        {
            return (ais[0x388] ?? ReadString(0x388, 15822, 3));
        }

        public static string ik()
        {
            return (ais[0x389] ?? ReadString(0x389, 15825, 6));
        }

        public static string iL()
        {
            return (ais[906] ?? ReadString(906, 15831, 3));
        }

        public static string il()
        {
            return (ais[0x38b] ?? ReadString(0x38b, 15834, 6));
        }

        public static string iM()
        {
            return (ais[0x38c] ?? ReadString(0x38c, 15840, 3));
        }

        public static string im()
        {
            return (ais[0x38d] ?? ReadString(0x38d, 15843, 6));
        }

        public static string iN()
        {
            return (ais[910] ?? ReadString(910, 15849, 3));
        }

        public static string @in()
        {
            // This is the same keyword escape as @if, here for in. The neighbouring iN needs no @
            // because only the all-lower-case in is reserved.
            return (ais[0x38f] ?? ReadString(0x38f, 15852, 6));
        }

        public static string iO()
        {
            return (ais[0x390] ?? ReadString(0x390, 15858, 3));
        }

        public static string io()
        {
            return (ais[0x391] ?? ReadString(0x391, 15861, 6));
        }

        public static string iP()
        {
            return (ais[0x392] ?? ReadString(0x392, 15867, 3));
        }

        public static string ip()
        {
            return (ais[0x393] ?? ReadString(0x393, 15870, 6));
        }

        public static string iQ()
        {
            return (ais[0x394] ?? ReadString(0x394, 15876, 3));
        }

        public static string iq()
        {
            return (ais[0x395] ?? ReadString(0x395, 15879, 6));
        }

        public static string iR()
        {
            return (ais[0x396] ?? ReadString(0x396, 15885, 3));
        }

        public static string ir()
        {
            return (ais[0x397] ?? ReadString(0x397, 15888, 6));
        }

        public static string iS()
        {
            return (ais[920] ?? ReadString(920, 15894, 3));
        }

        public static string @is()
        {
            // The @ here escapes is in the same way. For example, iS runs from 15894 for 3 to
            // 15897, where @is begins, and its 6 ends at 15903, where iT begins.
            return (ais[0x399] ?? ReadString(0x399, 15897, 6));
        }

        public static string iT()
        {
            return (ais[0x39a] ?? ReadString(0x39a, 15903, 3));
        }

        public static string it()
        {
            return (ais[0x39b] ?? ReadString(0x39b, 15906, 6));
        }

        public static string iU()
        {
            return (ais[0x39c] ?? ReadString(0x39c, 15912, 3));
        }

        public static string iu()
        {
            return (ais[0x39d] ?? ReadString(0x39d, 15915, 6));
        }

        public static string iV()
        {
            return (ais[0x39e] ?? ReadString(0x39e, 15921, 3));
        }

        public static string iv()
        {
            return (ais[0x39f] ?? ReadString(0x39f, 15924, 6));
        }

        public static string iW()
        {
            return (ais[0x3a0] ?? ReadString(0x3a0, 15930, 3));
        }

        public static string iw()
        {
            return (ais[0x3a1] ?? ReadString(0x3a1, 15933, 6));
        }

        public static string iX()
        {
            return (ais[930] ?? ReadString(930, 15939, 3));
        }

        public static string ix()
        {
            return (ais[0x3a3] ?? ReadString(0x3a3, 15942, 6));
        }

        public static string iY()
        {
            return (ais[0x3a4] ?? ReadString(0x3a4, 15948, 3));
        }

        public static string iy()
        {
            return (ais[0x3a5] ?? ReadString(0x3a5, 15951, 6));
        }

        public static string iZ()
        {
            // iy at 15951 with length 6 ends the 6-and-3 alternation. iZ at 15957 and iz at 15960
            // both use length 3, and that step of 3 continues from here through Jh at 16008.
            return (ais[0x3a6] ?? ReadString(0x3a6, 15957, 3));
        }

        public static string iz()
        {
            return (ais[0x3a7] ?? ReadString(0x3a7, 15960, 3));
        }

        public static string JA()
        {
            return (ais[0x3a8] ?? ReadString(0x3a8, 15963, 3));
        }

        public static string Ja()
        {
            return (ais[0x3a9] ?? ReadString(0x3a9, 15966, 3));
        }

        public static string JB()
        {
            return (ais[0x3aa] ?? ReadString(0x3aa, 15969, 3));
        }

        public static string Jb()
        {
            return (ais[0x3ab] ?? ReadString(0x3ab, 15972, 3));
        }

        public static string JC()
        {
            return (ais[0x3ac] ?? ReadString(0x3ac, 15975, 3));
        }

        public static string Jc()
        {
            return (ais[0x3ad] ?? ReadString(0x3ad, 15978, 3));
        }

        public static string JD()
        {
            return (ais[0x3ae] ?? ReadString(0x3ae, 15981, 3));
        }

        public static string Jd()
        {
            return (ais[0x3af] ?? ReadString(0x3af, 15984, 3));
        }

        public static string JE()
        {
            return (ais[0x3b0] ?? ReadString(0x3b0, 15987, 3));
        }

        public static string Je()
        {
            return (ais[0x3b1] ?? ReadString(0x3b1, 15990, 3));
        }

        public static string JF()
        {
            return (ais[0x3b2] ?? ReadString(0x3b2, 15993, 3));
        }

        public static string Jf()
        {
            return (ais[0x3b3] ?? ReadString(0x3b3, 15996, 3));
        }

        public static string JG()
        {
            return (ais[0x3b4] ?? ReadString(0x3b4, 15999, 3));
        }

        public static string Jg()
        {
            return (ais[0x3b5] ?? ReadString(0x3b5, 16002, 3));
        }

        public static string JH()
        {
            return (ais[0x3b6] ?? ReadString(0x3b6, 16005, 3));
        }

        public static string Jh()
        {
            return (ais[0x3b7] ?? ReadString(0x3b7, 16008, 3));
        }

        public static string JI()
        {
            // After Jh (start 16008, length 3) the lengths no longer follow a pattern. JI starts
            // at 16011 with length 10, and from here each start has to be worked out from the
            // entry above it; for example, 16011 + 10 = 16021 for Ji.
            return (ais[0x3b8] ?? ReadString(0x3b8, 16011, 10));
        }

        public static string Ji()
        {
            // From here many lengths are written in hex, so convert them before adding. 0x3f is
            // 63, and 16021 + 63 = 16084, which is JJ's start.
            return (ais[0x3b9] ?? ReadString(0x3b9, 16021, 0x3f));
        }

        public static string JJ()
        {
            return (ais[0x3ba] ?? ReadString(0x3ba, 16084, 0x63));
        }

        public static string Jj()
        {
            // 0x10b is 267, the largest length in this list. 16183 + 267 = 16450, which is where
            // JK begins.
            return (ais[0x3bb] ?? ReadString(0x3bb, 16183, 0x10b));
        }

        public static string JK()
        {
            return (ais[0x3bc] ?? ReadString(0x3bc, 16450, 0xa6));
        }

        public static string Jk()
        {
            return (ais[0x3bd] ?? ReadString(0x3bd, 16616, 0xe7));
        }

        public static string JL()
        {
            return (ais[0x3be] ?? ReadString(0x3be, 16847, 0x8f));
        }

        public static string Jl()
        {
            return (ais[0x3bf] ?? ReadString(0x3bf, 16990, 0x33));
        }

        public static string JM()
        {
            // The length is back to a decimal literal here (40), so 17041 + 40 = 17081 gives Jm's
            // start. The base of a literal has no effect on the value passed to ReadString.
            return (ais[0x3c0] ?? ReadString(0x3c0, 17041, 40));
        }

        public static string Jm()
        {
            return (ais[0x3c1] ?? ReadString(0x3c1, 17081, 9));
        }

        public static string JN()
        {
            return (ais[0x3c2] ?? ReadString(0x3c2, 17090, 40));
        }

        public static string Jn()
        {
            return (ais[0x3c3] ?? ReadString(0x3c3, 17130, 10));
        }

        public static string JO()
        {
            return (ais[0x3c4] ?? ReadString(0x3c4, 17140, 7));
        }

        public static string Jo()
        {
            return (ais[0x3c5] ?? ReadString(0x3c5, 17147, 7));
        }

        public static string JP()
        {
            return (ais[0x3c6] ?? ReadString(0x3c6, 17154, 13));
        }

        public static string Jp()
        {
            return (ais[0x3c7] ?? ReadString(0x3c7, 17167, 5));
        }

        public static string JQ()
        {
            return (ais[0x3c8] ?? ReadString(0x3c8, 17172, 7));
        }

        public static string Jq()
        {
            return (ais[0x3c9] ?? ReadString(0x3c9, 17179, 13));
        }

        public static string JR()
        {
            return (ais[0x3ca] ?? ReadString(0x3ca, 17192, 3));
        }

        public static string Jr()
        {
            return (ais[0x3cb] ?? ReadString(0x3cb, 17195, 14));
        }

        public static string JS()
        {
            return (ais[0x3cc] ?? ReadString(0x3cc, 17209, 14));
        }

        public static string Js()
        {
            // 0x18 is 24, and 17223 + 24 = 17247, which is JT's start. JT then uses 30 and Jt uses
            // 0x2d (45), which puts JU at 17277 + 45 = 17322.
            return (ais[0x3cd] ?? ReadString(0x3cd, 17223, 0x18));
        }

        public static string JT()
        {
            return (ais[0x3ce] ?? ReadString(0x3ce, 17247, 30));
        }

        public static string Jt()
        {
            return (ais[0x3cf] ?? ReadString(0x3cf, 17277, 0x2d));
        }

        public static string JU()
        {
            return (ais[0x3d0] ?? ReadString(0x3d0, 17322, 0x2d));
        }

        public static string Ju()
        {
            return (ais[0x3d1] ?? ReadString(0x3d1, 17367, 3));
        }

        public static string JV()
        {
            return (ais[0x3d2] ?? ReadString(0x3d2, 17370, 7));
        }

        public static string Jv()
        {
            return (ais[0x3d3] ?? ReadString(0x3d3, 17377, 13));
        }

        public static string JW()
        {
            // Slot 980 is 0x3d4. The range 17390 + 14 ends at 17404, where Jw starts with length
            // 0x1b (27).
            return (ais[980] ?? ReadString(980, 17390, 14));
        }

        public static string Jw()
        {
            return (ais[0x3d5] ?? ReadString(0x3d5, 17404, 0x1b));
        }

        public static string JX()
        {
            return (ais[0x3d6] ?? ReadString(0x3d6, 17431, 0x11));
        }

        public static string Jx()
        {
            return (ais[0x3d7] ?? ReadString(0x3d7, 17448, 8));
        }

        public static string JY()
        {
            return (ais[0x3d8] ?? ReadString(0x3d8, 17456, 6));
        }

        public static string Jy()
        {
            return (ais[0x3d9] ?? ReadString(0x3d9, 17462, 6));
        }

        public static string JZ()
        {
            return (ais[0x3da] ?? ReadString(0x3da, 17468, 6));
        }

        public static string Jz()
        {
            return (ais[0x3db] ?? ReadString(0x3db, 17474, 9));
        }

        public static string jA()
        {
            return (ais[0x3dc] ?? ReadString(0x3dc, 17483, 4));
        }

        public static string ja()
        {
            return (ais[0x3dd] ?? ReadString(0x3dd, 17487, 0x12));
        }

        public static string jB()
        {
            return (ais[990] ?? ReadString(990, 17505, 30));
        }

        public static string jb()
        {
            return (ais[0x3df] ?? ReadString(0x3df, 17535, 10));
        }

        public static string jC()
        {
            // A length as small as 2 appears here and again at jj, jT, jt, KD, Kd and Km, next to
            // lengths in the hundreds elsewhere. Where the next getter begins is decided by the
            // end of this range, 17545 + 2 = 17547 for jc, and not by any typical size.
            return (ais[0x3e0] ?? ReadString(0x3e0, 17545, 2));
        }

        public static string jc()
        {
            // 0x48 is 72, so jD starts at 17547 + 72 = 17619. The next few lengths are all hex as
            // well: 0x6c (108) and 0x6f (111) take the run on to jE at 17838.
            return (ais[0x3e1] ?? ReadString(0x3e1, 17547, 0x48));
        }

        public static string jD()
        {
            return (ais[0x3e2] ?? ReadString(0x3e2, 17619, 0x6c));
        }

        public static string jd()
        {
            return (ais[0x3e3] ?? ReadString(0x3e3, 17727, 0x6f));
        }

        public static string jE()
        {
            return (ais[0x3e4] ?? ReadString(0x3e4, 17838, 0x5b));
        }

        public static string je()
        {
            return (ais[0x3e5] ?? ReadString(0x3e5, 17929, 0x3d));
        }

        public static string jF()
        {
            return (ais[0x3e6] ?? ReadString(0x3e6, 17990, 0x54));
        }

        public static string jf()
        {
            return (ais[0x3e7] ?? ReadString(0x3e7, 18074, 0x53));
        }

        public static string jG()
        {
            // Slot 0x3e8 is 1000. 0x5c is 92, and 18157 + 92 = 18249, which is jg's start.
            return (ais[0x3e8] ?? ReadString(0x3e8, 18157, 0x5c));
        }

        public static string jg()
        {
            return (ais[0x3e9] ?? ReadString(0x3e9, 18249, 0x57));
        }

        public static string jH()
        {
            return (ais[0x3ea] ?? ReadString(0x3ea, 18336, 0x58));
        }

        public static string jh()
        {
            return (ais[0x3eb] ?? ReadString(0x3eb, 18424, 0x58));
        }

        public static string jI()
        {
            return (ais[0x3ec] ?? ReadString(0x3ec, 18512, 0x53));
        }

        public static string ji()
        {
            return (ais[0x3ed] ?? ReadString(0x3ed, 18595, 0x49));
        }

        public static string jJ()
        {
            return (ais[0x3ee] ?? ReadString(0x3ee, 18668, 6));
        }

        public static string jj()
        {
            return (ais[0x3ef] ?? ReadString(0x3ef, 18674, 2));
        }

        public static string jK()
        {
            return (ais[0x3f0] ?? ReadString(0x3f0, 18676, 0x41));
        }

        public static string jk()
        {
            return (ais[0x3f1] ?? ReadString(0x3f1, 18741, 8));
        }

        public static string jL()
        {
            return (ais[0x3f2] ?? ReadString(0x3f2, 18749, 8));
        }

        public static string jl()
        {
            return (ais[0x3f3] ?? ReadString(0x3f3, 18757, 6));
        }

        public static string jM()
        {
            // A decimal length of 50 from 18763 ends at 18813, where jm starts. Between the longer
            // entries there are short ones such as jm's 6 and jN's 3, and they follow the same
            // chaining rule.
            return (ais[0x3f4] ?? ReadString(0x3f4, 18763, 50));
        }

        public static string jm()
        {
            return (ais[0x3f5] ?? ReadString(0x3f5, 18813, 6));
        }

        public static string jN()
        {
            return (ais[0x3f6] ?? ReadString(0x3f6, 18819, 3));
        }

        public static string jn()
        {
            return (ais[0x3f7] ?? ReadString(0x3f7, 18822, 12));
        }

        public static string jO()
        {
            return (ais[0x3f8] ?? ReadString(0x3f8, 18834, 10));
        }

        public static string jo()
        {
            return (ais[0x3f9] ?? ReadString(0x3f9, 18844, 0x2f));
        }

        public static string jP()
        {
            return (ais[0x3fa] ?? ReadString(0x3fa, 18891, 5));
        }

        public static string jp()
        {
            return (ais[0x3fb] ?? ReadString(0x3fb, 18896, 5));
        }

        public static string jQ()
        {
            return (ais[0x3fc] ?? ReadString(0x3fc, 18901, 7));
        }

        public static string jq()
        {
            return (ais[0x3fd] ?? ReadString(0x3fd, 18908, 6));
        }

        public static string jR()
        {
            return (ais[0x3fe] ?? ReadString(0x3fe, 18914, 5));
        }

        public static string jr()
        {
            return (ais[0x3ff] ?? ReadString(0x3ff, 18919, 0x35));
        }

        public static string jS()
        {
            return (ais[0x400] ?? ReadString(0x400, 18972, 3));
        }

        public static string js()
        {
            return (ais[0x401] ?? ReadString(0x401, 18975, 3));
        }

        public static string jT()
        {
            return (ais[0x402] ?? ReadString(0x402, 18978, 2));
        }

        public static string jt()
        {
            return (ais[0x403] ?? ReadString(0x403, 18980, 2));
        }

        public static string jU()
        {
            return (ais[0x404] ?? ReadString(0x404, 18982, 7));
        }

        public static string ju()
        {
            return (ais[0x405] ?? ReadString(0x405, 18989, 9));
        }

        public static string jV()
        {
            return (ais[0x406] ?? ReadString(0x406, 18998, 5));
        }

        public static string jv()
        {
            return (ais[0x407] ?? ReadString(0x407, 19003, 0x12));
        }

        public static string jW()
        {
            return (ais[0x408] ?? ReadString(0x408, 19021, 0x11));
        }

        public static string jw()
        {
            return (ais[0x409] ?? ReadString(0x409, 19038, 0x18));
        }

        public static string jX()
        {
            return (ais[0x40a] ?? ReadString(0x40a, 19062, 12));
        }

        public static string jx()
        {
            return (ais[0x40b] ?? ReadString(0x40b, 19074, 14));
        }

        public static string jY()
        {
            return (ais[0x40c] ?? ReadString(0x40c, 19088, 6));
        }

        public static string jy()
        {
            // jy and jZ both have length 45, one written in decimal and one in hex. 19094 + 45 =
            // 19139 is jZ's start, and 19139 + 0x2d = 19184 is jz's start.
            return (ais[0x40d] ?? ReadString(0x40d, 19094, 45));
        }

        public static string jZ()
        {
            return (ais[0x40e] ?? ReadString(0x40e, 19139, 0x2d));
        }

        public static string jz()
        {
            return (ais[0x40f] ?? ReadString(0x40f, 19184, 0x1b));
        }

        public static string KA()
        {
            return (ais[0x410] ?? ReadString(0x410, 19211, 72));
        }

        public static string Ka()
        {
            return (ais[0x411] ?? ReadString(0x411, 19283, 74));
        }

        public static string KB()
        {
            return (ais[0x412] ?? ReadString(0x412, 19357, 70));
        }

        public static string Kb()
        {
            return (ais[0x413] ?? ReadString(0x413, 19427, 0x2d));
        }

        public static string KC()
        {
            return (ais[0x414] ?? ReadString(0x414, 19472, 0x2d));
        }

        public static string Kc()
        {
            return (ais[0x415] ?? ReadString(0x415, 19517, 64));
        }

        public static string KD()
        {
            return (ais[0x416] ?? ReadString(0x416, 19581, 2));
        }

        public static string Kd()
        {
            return (ais[0x417] ?? ReadString(0x417, 19583, 2));
        }

        public static string KE()
        {
            // A decimal length of 195 from 19585 ends at 19780, which is Ke's start. KD and Kd
            // just before it take only 2 each (19581, 19583).
            return (ais[0x418] ?? ReadString(0x418, 19585, 195));
        }

        public static string Ke()
        {
            return (ais[0x419] ?? ReadString(0x419, 19780, 10));
        }

        public static string KF()
        {
            return (ais[0x41a] ?? ReadString(0x41a, 19790, 13));
        }

        public static string Kf()
        {
            return (ais[0x41b] ?? ReadString(0x41b, 19803, 4));
        }

        public static string KG()
        {
            return (ais[0x41c] ?? ReadString(0x41c, 19807, 11));
        }

        public static string Kg()
        {
            return (ais[0x41d] ?? ReadString(0x41d, 19818, 12));
        }

        public static string KH()
        {
            // 0xce is 206, so Kh starts at 19830 + 206 = 20036. KH and Jj are the only two entries
            // here whose length is over 200.
            return (ais[0x41e] ?? ReadString(0x41e, 19830, 0xce));
        }

        public static string Kh()
        {
            return (ais[0x41f] ?? ReadString(0x41f, 20036, 0x13));
        }

        public static string KI()
        {
            return (ais[0x420] ?? ReadString(0x420, 20055, 8));
        }

        public static string Ki()
        {
            return (ais[0x421] ?? ReadString(0x421, 20063, 8));
        }

        public static string KJ()
        {
            return (ais[0x422] ?? ReadString(0x422, 20071, 12));
        }

        public static string Kj()
        {
            return (ais[0x423] ?? ReadString(0x423, 20083, 5));
        }

        public static string KK()
        {
            return (ais[0x424] ?? ReadString(0x424, 20088, 0x1f));
        }

        public static string Kk()
        {
            return (ais[0x425] ?? ReadString(0x425, 20119, 0x42));
        }

        public static string KL()
        {
            return (ais[0x426] ?? ReadString(0x426, 20185, 0x39));
        }

        public static string Kl()
        {
            return (ais[0x427] ?? ReadString(0x427, 20242, 60));
        }

        public static string KM()
        {
            return (ais[0x428] ?? ReadString(0x428, 20302, 60));
        }

        public static string Km()
        {
            // Km's length of 2 from 20362 ends at 20364, the start of KN. After that come 0x29
            // (41) and 0x38 (56), which take the run to KO at 20461.
            return (ais[0x429] ?? ReadString(0x429, 20362, 2));
        }

        public static string KN()
        {
            return (ais[0x42a] ?? ReadString(0x42a, 20364, 0x29));
        }

        public static string Kn()
        {
            return (ais[0x42b] ?? ReadString(0x42b, 20405, 0x38));
        }

        public static string KO()
        {
            return (ais[0x42c] ?? ReadString(0x42c, 20461, 5));
        }

        public static string Ko()
        {
            return (ais[0x42d] ?? ReadString(0x42d, 20466, 11));
        }

        public static string KP()
        {
            return (ais[0x42e] ?? ReadString(0x42e, 20477, 0x39));
        }

        public static string Kp()
        {
            return (ais[0x42f] ?? ReadString(0x42f, 20534, 0x45));
        }

        public static string KQ()
        {
            return (ais[0x430] ?? ReadString(0x430, 20603, 0x37));
        }

        public static string Kq()
        {
            return (ais[0x431] ?? ReadString(0x431, 20658, 0x39));
        }

        public static string KR()
        {
            // 0x8a is 138, so Kr starts at 20715 + 138 = 20853. Kr's 0x9c (156) then ends at
            // 21009, the start used by KS.
            return (ais[0x432] ?? ReadString(0x432, 20715, 0x8a));
        }

        public static string Kr()
        {
            return (ais[0x433] ?? ReadString(0x433, 20853, 0x9c));
        }

        /// <summary>
        /// The full span of these ranges runs from 15371 at Hk up to 21214 at the end of KS, 5843
        /// in total, with no gaps. Slots 0x2ed through 0x434 give 328 getters, one per slot.
        /// </summary>
        public static string KS()
        {
            // This is the highest index used here, 0x434 (1076). ais needs at least 1077 slots, or
            // this lookup throws before ReadString is reached. The range ends at 21009 + 0xcd (205) =
            // 21214, so the next new entry would start at 21214 and use slot 0x435.
            return (ais[0x434] ?? ReadString(0x434, 21009, 0xcd));
        }
    }
}
