/*
 * Returns the indexed strings 749 through 1036, with one public static accessor per index, 288 in
 * all. Each accessor reads Strings at its own index and returns that entry when it is non-null.
 * Only a null entry makes it call aks, passing the same index, a start offset and a count. The
 * start/count pairs are laid end to end: each start equals the previous start plus the previous
 * count. Together they cover offsets 13980 up to, but not including, 18489, with no gap or
 * overlap. No accessor calls another, and none holds state apart from reading Strings.
 */
namespace App.Data
{
    internal partial class LookupTable
    {
        /// <summary>
        /// GetString749 opens the run. A non-null Strings[749] is returned directly and aks is not
        /// called. Only a null entry reaches aks(749, 13980, 3). Its start, 13980, is the lowest
        /// offset any accessor here passes, and 13980 + 3 = 13983 is where GetString750 begins.
        /// </summary>
        public static string GetString749()
        {
            return Strings[749] ?? aks(749, 13980, 3);
        }

        /// <summary>
        /// With a count of 1, this range covers just 13983 and ends at 13984, the start used by
        /// GetString751. From GetString749 through GetString773 the counts alternate: odd indexes
        /// take 3 and even indexes take 1.
        /// </summary>
        public static string GetString750()
        {
            return Strings[750] ?? aks(750, 13983, 1);
        }

        public static string GetString751()
        {
            return Strings[751] ?? aks(751, 13984, 3);
        }

        /// <summary>
        /// Traced: GetString751 covers 13984 to 13986 with count 3. So this accessor starts at
        /// 13987, covers only that offset, and leaves 13988 for GetString753.
        /// </summary>
        public static string GetString752()
        {
            return Strings[752] ?? aks(752, 13987, 1);
        }

        public static string GetString753()
        {
            return Strings[753] ?? aks(753, 13988, 3);
        }

        public static string GetString754()
        {
            return Strings[754] ?? aks(754, 13991, 1);
        }

        public static string GetString755()
        {
            return Strings[755] ?? aks(755, 13992, 3);
        }

        public static string GetString756()
        {
            return Strings[756] ?? aks(756, 13995, 1);
        }

        /// <summary>
        /// In the alternating stretch, each pair of indexes moves the start forward by 3 + 1 = 4.
        /// Four pairs after GetString749, the start is 13980 + 4 * 4 = 13996, which is the literal
        /// passed here.
        /// </summary>
        public static string GetString757()
        {
            return Strings[757] ?? aks(757, 13996, 3);
        }

        public static string GetString758()
        {
            return Strings[758] ?? aks(758, 13999, 1);
        }

        public static string GetString759()
        {
            return Strings[759] ?? aks(759, 14000, 3);
        }

        public static string GetString760()
        {
            return Strings[760] ?? aks(760, 14003, 1);
        }

        public static string GetString761()
        {
            return Strings[761] ?? aks(761, 14004, 3);
        }

        public static string GetString762()
        {
            // The first argument to aks is the same number as the Strings subscript on this line,
            // and every accessor in the file keeps the two equal. Renumbering one without the
            // other would break that pairing.
            return Strings[762] ?? aks(762, 14007, 1);
        }

        public static string GetString763()
        {
            return Strings[763] ?? aks(763, 14008, 3);
        }

        public static string GetString764()
        {
            return Strings[764] ?? aks(764, 14011, 1);
        }

        public static string GetString765()
        {
            return Strings[765] ?? aks(765, 14012, 3);
        }

        public static string GetString766()
        {
            return Strings[766] ?? aks(766, 14015, 1);
        }

        public static string GetString767()
        {
            return Strings[767] ?? aks(767, 14016, 3);
        }

        public static string GetString768()
        {
            return Strings[768] ?? aks(768, 14019, 1);
        }

        public static string GetString769()
        {
            return Strings[769] ?? aks(769, 14020, 3);
        }

        public static string GetString770()
        {
            return Strings[770] ?? aks(770, 14023, 1);
        }

        public static string GetString771()
        {
            return Strings[771] ?? aks(771, 14024, 3);
        }

        public static string GetString772()
        {
            return Strings[772] ?? aks(772, 14027, 1);
        }

        /// <summary>
        /// GetString773 ends the alternating stretch. It takes count 3 from 14028, so its range
        /// ends at 14031, where GetString774 starts.
        /// </summary>
        public static string GetString773()
        {
            return Strings[773] ?? aks(773, 14028, 3);
        }

        /// <summary>
        /// From GetString774 through GetString866 every count is 3, so the start for index n is
        /// 14031 + 3 * (n - 774). For n = 774 that is 14031, and each following index adds exactly
        /// 3.
        /// </summary>
        public static string GetString774()
        {
            return Strings[774] ?? aks(774, 14031, 3);
        }

        /// <summary>
        /// The starts are absolute literals, not computed from their neighbours. Changing one count
        /// without shifting every later start by the same amount would leave a gap or an overlap
        /// between this range and the next.
        /// </summary>
        public static string GetString775()
        {
            return Strings[775] ?? aks(775, 14034, 3);
        }

        public static string GetString776()
        {
            return Strings[776] ?? aks(776, 14037, 3);
        }

        public static string GetString777()
        {
            return Strings[777] ?? aks(777, 14040, 3);
        }

        public static string GetString778()
        {
            return Strings[778] ?? aks(778, 14043, 3);
        }

        public static string GetString779()
        {
            return Strings[779] ?? aks(779, 14046, 3);
        }

        public static string GetString780()
        {
            return Strings[780] ?? aks(780, 14049, 3);
        }

        public static string GetString781()
        {
            return Strings[781] ?? aks(781, 14052, 3);
        }

        public static string GetString782()
        {
            return Strings[782] ?? aks(782, 14055, 3);
        }

        public static string GetString783()
        {
            return Strings[783] ?? aks(783, 14058, 3);
        }

        public static string GetString784()
        {
            return Strings[784] ?? aks(784, 14061, 3);
        }

        public static string GetString785()
        {
            return Strings[785] ?? aks(785, 14064, 3);
        }

        public static string GetString786()
        {
            return Strings[786] ?? aks(786, 14067, 3);
        }

        public static string GetString787()
        {
            return Strings[787] ?? aks(787, 14070, 3);
        }

        public static string GetString788()
        {
            return Strings[788] ?? aks(788, 14073, 3);
        }

        public static string GetString789()
        {
            return Strings[789] ?? aks(789, 14076, 3);
        }

        public static string GetString790()
        {
            return Strings[790] ?? aks(790, 14079, 3);
        }

        public static string GetString791()
        {
            return Strings[791] ?? aks(791, 14082, 3);
        }

        public static string GetString792()
        {
            return Strings[792] ?? aks(792, 14085, 3);
        }

        public static string GetString793()
        {
            return Strings[793] ?? aks(793, 14088, 3);
        }

        public static string GetString794()
        {
            return Strings[794] ?? aks(794, 14091, 3);
        }

        public static string GetString795()
        {
            return Strings[795] ?? aks(795, 14094, 3);
        }

        public static string GetString796()
        {
            return Strings[796] ?? aks(796, 14097, 3);
        }

        public static string GetString797()
        {
            return Strings[797] ?? aks(797, 14100, 3);
        }

        public static string GetString798()
        {
            return Strings[798] ?? aks(798, 14103, 3);
        }

        public static string GetString799()
        {
            return Strings[799] ?? aks(799, 14106, 3);
        }

        /// <summary>
        /// Check of the formula: for n = 800, 14031 + 3 * 26 = 14031 + 78 = 14109, which matches
        /// the start below.
        /// </summary>
        public static string GetString800()
        {
            return Strings[800] ?? aks(800, 14109, 3);
        }

        public static string GetString801()
        {
            return Strings[801] ?? aks(801, 14112, 3);
        }

        public static string GetString802()
        {
            return Strings[802] ?? aks(802, 14115, 3);
        }

        public static string GetString803()
        {
            return Strings[803] ?? aks(803, 14118, 3);
        }

        public static string GetString804()
        {
            return Strings[804] ?? aks(804, 14121, 3);
        }

        public static string GetString805()
        {
            return Strings[805] ?? aks(805, 14124, 3);
        }

        public static string GetString806()
        {
            return Strings[806] ?? aks(806, 14127, 3);
        }

        public static string GetString807()
        {
            return Strings[807] ?? aks(807, 14130, 3);
        }

        public static string GetString808()
        {
            return Strings[808] ?? aks(808, 14133, 3);
        }

        public static string GetString809()
        {
            return Strings[809] ?? aks(809, 14136, 3);
        }

        public static string GetString810()
        {
            return Strings[810] ?? aks(810, 14139, 3);
        }

        public static string GetString811()
        {
            return Strings[811] ?? aks(811, 14142, 3);
        }

        public static string GetString812()
        {
            return Strings[812] ?? aks(812, 14145, 3);
        }

        public static string GetString813()
        {
            return Strings[813] ?? aks(813, 14148, 3);
        }

        public static string GetString814()
        {
            return Strings[814] ?? aks(814, 14151, 3);
        }

        public static string GetString815()
        {
            return Strings[815] ?? aks(815, 14154, 3);
        }

        public static string GetString816()
        {
            return Strings[816] ?? aks(816, 14157, 3);
        }

        /// <summary>
        /// For n = 818, 14031 + 3 * 44 = 14031 + 132 = 14163, matching the literal here.
        /// </summary>
        public static string GetString817()
        {
            return Strings[817] ?? aks(817, 14160, 3);
        }

        public static string GetString818()
        {
            return Strings[818] ?? aks(818, 14163, 3);
        }

        public static string GetString819()
        {
            return Strings[819] ?? aks(819, 14166, 3);
        }

        public static string GetString820()
        {
            return Strings[820] ?? aks(820, 14169, 3);
        }

        public static string GetString821()
        {
            return Strings[821] ?? aks(821, 14172, 3);
        }

        public static string GetString822()
        {
            return Strings[822] ?? aks(822, 14175, 3);
        }

        public static string GetString823()
        {
            return Strings[823] ?? aks(823, 14178, 3);
        }

        public static string GetString824()
        {
            return Strings[824] ?? aks(824, 14181, 3);
        }

        public static string GetString825()
        {
            return Strings[825] ?? aks(825, 14184, 3);
        }

        public static string GetString826()
        {
            return Strings[826] ?? aks(826, 14187, 3);
        }

        public static string GetString827()
        {
            return Strings[827] ?? aks(827, 14190, 3);
        }

        public static string GetString828()
        {
            return Strings[828] ?? aks(828, 14193, 3);
        }

        public static string GetString829()
        {
            return Strings[829] ?? aks(829, 14196, 3);
        }

        public static string GetString830()
        {
            return Strings[830] ?? aks(830, 14199, 3);
        }

        public static string GetString831()
        {
            return Strings[831] ?? aks(831, 14202, 3);
        }

        public static string GetString832()
        {
            return Strings[832] ?? aks(832, 14205, 3);
        }

        public static string GetString833()
        {
            return Strings[833] ?? aks(833, 14208, 3);
        }

        public static string GetString834()
        {
            return Strings[834] ?? aks(834, 14211, 3);
        }

        public static string GetString835()
        {
            return Strings[835] ?? aks(835, 14214, 3);
        }

        public static string GetString836()
        {
            return Strings[836] ?? aks(836, 14217, 3);
        }

        /// <summary>
        /// For n = 838, 14031 + 3 * 64 = 14031 + 192 = 14223, matching the start passed below.
        /// </summary>
        public static string GetString837()
        {
            return Strings[837] ?? aks(837, 14220, 3);
        }

        public static string GetString838()
        {
            return Strings[838] ?? aks(838, 14223, 3);
        }

        public static string GetString839()
        {
            return Strings[839] ?? aks(839, 14226, 3);
        }

        public static string GetString840()
        {
            return Strings[840] ?? aks(840, 14229, 3);
        }

        public static string GetString841()
        {
            return Strings[841] ?? aks(841, 14232, 3);
        }

        public static string GetString842()
        {
            return Strings[842] ?? aks(842, 14235, 3);
        }

        public static string GetString843()
        {
            return Strings[843] ?? aks(843, 14238, 3);
        }

        public static string GetString844()
        {
            return Strings[844] ?? aks(844, 14241, 3);
        }

        public static string GetString845()
        {
            return Strings[845] ?? aks(845, 14244, 3);
        }

        public static string GetString846()
        {
            return Strings[846] ?? aks(846, 14247, 3);
        }

        public static string GetString847()
        {
            return Strings[847] ?? aks(847, 14250, 3);
        }

        public static string GetString848()
        {
            return Strings[848] ?? aks(848, 14253, 3);
        }

        public static string GetString849()
        {
            return Strings[849] ?? aks(849, 14256, 3);
        }

        public static string GetString850()
        {
            return Strings[850] ?? aks(850, 14259, 3);
        }

        public static string GetString851()
        {
            return Strings[851] ?? aks(851, 14262, 3);
        }

        public static string GetString852()
        {
            return Strings[852] ?? aks(852, 14265, 3);
        }

        public static string GetString853()
        {
            return Strings[853] ?? aks(853, 14268, 3);
        }

        public static string GetString854()
        {
            return Strings[854] ?? aks(854, 14271, 3);
        }

        public static string GetString855()
        {
            return Strings[855] ?? aks(855, 14274, 3);
        }

        public static string GetString856()
        {
            return Strings[856] ?? aks(856, 14277, 3);
        }

        public static string GetString857()
        {
            return Strings[857] ?? aks(857, 14280, 3);
        }

        public static string GetString858()
        {
            return Strings[858] ?? aks(858, 14283, 3);
        }

        public static string GetString859()
        {
            return Strings[859] ?? aks(859, 14286, 3);
        }

        public static string GetString860()
        {
            return Strings[860] ?? aks(860, 14289, 3);
        }

        public static string GetString861()
        {
            return Strings[861] ?? aks(861, 14292, 3);
        }

        public static string GetString862()
        {
            return Strings[862] ?? aks(862, 14295, 3);
        }

        public static string GetString863()
        {
            return Strings[863] ?? aks(863, 14298, 3);
        }

        public static string GetString864()
        {
            return Strings[864] ?? aks(864, 14301, 3);
        }

        public static string GetString865()
        {
            return Strings[865] ?? aks(865, 14304, 3);
        }

        /// <summary>
        /// GetString866 is the last accessor of the uniform count-3 run: 14031 + 3 * 92 = 14307.
        /// Its range ends at 14310, which GetString867 picks up.
        /// </summary>
        public static string GetString866()
        {
            return Strings[866] ?? aks(866, 14307, 3);
        }

        /// <summary>
        /// GetString867 is the first count of 6. From here through GetString915, odd indexes take 6
        /// and even indexes take 3, so each pair advances the start by 9. For example, GetString869
        /// starts at 14310 + 9 = 14319.
        /// </summary>
        public static string GetString867()
        {
            return Strings[867] ?? aks(867, 14310, 6);
        }

        /// <summary>
        /// This even-index slot takes count 3 right after the 6 above: 14310 + 6 = 14316, ending at
        /// 14319.
        /// </summary>
        public static string GetString868()
        {
            return Strings[868] ?? aks(868, 14316, 3);
        }

        public static string GetString869()
        {
            return Strings[869] ?? aks(869, 14319, 6);
        }

        public static string GetString870()
        {
            return Strings[870] ?? aks(870, 14325, 3);
        }

        public static string GetString871()
        {
            return Strings[871] ?? aks(871, 14328, 6);
        }

        public static string GetString872()
        {
            return Strings[872] ?? aks(872, 14334, 3);
        }

        public static string GetString873()
        {
            return Strings[873] ?? aks(873, 14337, 6);
        }

        public static string GetString874()
        {
            return Strings[874] ?? aks(874, 14343, 3);
        }

        public static string GetString875()
        {
            return Strings[875] ?? aks(875, 14346, 6);
        }

        public static string GetString876()
        {
            return Strings[876] ?? aks(876, 14352, 3);
        }

        public static string GetString877()
        {
            return Strings[877] ?? aks(877, 14355, 6);
        }

        public static string GetString878()
        {
            return Strings[878] ?? aks(878, 14361, 3);
        }

        public static string GetString879()
        {
            return Strings[879] ?? aks(879, 14364, 6);
        }

        public static string GetString880()
        {
            return Strings[880] ?? aks(880, 14370, 3);
        }

        public static string GetString881()
        {
            return Strings[881] ?? aks(881, 14373, 6);
        }

        public static string GetString882()
        {
            return Strings[882] ?? aks(882, 14379, 3);
        }

        public static string GetString883()
        {
            return Strings[883] ?? aks(883, 14382, 6);
        }

        public static string GetString884()
        {
            return Strings[884] ?? aks(884, 14388, 3);
        }

        public static string GetString885()
        {
            return Strings[885] ?? aks(885, 14391, 6);
        }

        public static string GetString886()
        {
            return Strings[886] ?? aks(886, 14397, 3);
        }

        public static string GetString887()
        {
            return Strings[887] ?? aks(887, 14400, 6);
        }

        public static string GetString888()
        {
            return Strings[888] ?? aks(888, 14406, 3);
        }

        /// <summary>
        /// Eleven pairs after GetString867 comes GetString889, at 14310 + 9 * 11 = 14310 + 99 =
        /// 14409, as passed here.
        /// </summary>
        public static string GetString889()
        {
            return Strings[889] ?? aks(889, 14409, 6);
        }

        public static string GetString890()
        {
            return Strings[890] ?? aks(890, 14415, 3);
        }

        public static string GetString891()
        {
            return Strings[891] ?? aks(891, 14418, 6);
        }

        public static string GetString892()
        {
            return Strings[892] ?? aks(892, 14424, 3);
        }

        public static string GetString893()
        {
            return Strings[893] ?? aks(893, 14427, 6);
        }

        public static string GetString894()
        {
            return Strings[894] ?? aks(894, 14433, 3);
        }

        /// <summary>
        /// For GetString895 the pair count is (895 - 867) / 2 = 14, giving 14310 + 126 = 14436.
        /// </summary>
        public static string GetString895()
        {
            return Strings[895] ?? aks(895, 14436, 6);
        }

        public static string GetString896()
        {
            return Strings[896] ?? aks(896, 14442, 3);
        }

        public static string GetString897()
        {
            return Strings[897] ?? aks(897, 14445, 6);
        }

        public static string GetString898()
        {
            return Strings[898] ?? aks(898, 14451, 3);
        }

        public static string GetString899()
        {
            return Strings[899] ?? aks(899, 14454, 6);
        }

        public static string GetString900()
        {
            return Strings[900] ?? aks(900, 14460, 3);
        }

        public static string GetString901()
        {
            return Strings[901] ?? aks(901, 14463, 6);
        }

        public static string GetString902()
        {
            return Strings[902] ?? aks(902, 14469, 3);
        }

        public static string GetString903()
        {
            return Strings[903] ?? aks(903, 14472, 6);
        }

        public static string GetString904()
        {
            return Strings[904] ?? aks(904, 14478, 3);
        }

        public static string GetString905()
        {
            return Strings[905] ?? aks(905, 14481, 6);
        }

        public static string GetString906()
        {
            return Strings[906] ?? aks(906, 14487, 3);
        }

        public static string GetString907()
        {
            return Strings[907] ?? aks(907, 14490, 6);
        }

        public static string GetString908()
        {
            return Strings[908] ?? aks(908, 14496, 3);
        }

        public static string GetString909()
        {
            return Strings[909] ?? aks(909, 14499, 6);
        }

        public static string GetString910()
        {
            return Strings[910] ?? aks(910, 14505, 3);
        }

        /// <summary>
        /// For GetString911 there are 22 pairs, giving 14310 + 198 = 14508. Its count of 6 carries
        /// the range to 14514.
        /// </summary>
        public static string GetString911()
        {
            return Strings[911] ?? aks(911, 14508, 6);
        }

        public static string GetString912()
        {
            return Strings[912] ?? aks(912, 14514, 3);
        }

        public static string GetString913()
        {
            return Strings[913] ?? aks(913, 14517, 6);
        }

        public static string GetString914()
        {
            return Strings[914] ?? aks(914, 14523, 3);
        }

        /// <summary>
        /// GetString915 is the last accessor with count 6: 14526 + 6 = 14532, the start for
        /// GetString916.
        /// </summary>
        public static string GetString915()
        {
            return Strings[915] ?? aks(915, 14526, 6);
        }

        /// <summary>
        /// GetString916 closes the alternating 6-and-3 stretch with count 3, ending at 14535, where
        /// GetString917 starts.
        /// </summary>
        public static string GetString916()
        {
            return Strings[916] ?? aks(916, 14532, 3);
        }

        /// <summary>
        /// From GetString917 through GetString933 every count is again 3, so the start for index n
        /// is 14535 + 3 * (n - 917). For n = 925 that gives 14535 + 24 = 14559.
        /// </summary>
        public static string GetString917()
        {
            return Strings[917] ?? aks(917, 14535, 3);
        }

        public static string GetString918()
        {
            return Strings[918] ?? aks(918, 14538, 3);
        }

        public static string GetString919()
        {
            return Strings[919] ?? aks(919, 14541, 3);
        }

        public static string GetString920()
        {
            return Strings[920] ?? aks(920, 14544, 3);
        }

        public static string GetString921()
        {
            return Strings[921] ?? aks(921, 14547, 3);
        }

        public static string GetString922()
        {
            return Strings[922] ?? aks(922, 14550, 3);
        }

        public static string GetString923()
        {
            return Strings[923] ?? aks(923, 14553, 3);
        }

        public static string GetString924()
        {
            return Strings[924] ?? aks(924, 14556, 3);
        }

        public static string GetString925()
        {
            return Strings[925] ?? aks(925, 14559, 3);
        }

        public static string GetString926()
        {
            return Strings[926] ?? aks(926, 14562, 3);
        }

        public static string GetString927()
        {
            return Strings[927] ?? aks(927, 14565, 3);
        }

        public static string GetString928()
        {
            return Strings[928] ?? aks(928, 14568, 3);
        }

        public static string GetString929()
        {
            return Strings[929] ?? aks(929, 14571, 3);
        }

        public static string GetString930()
        {
            return Strings[930] ?? aks(930, 14574, 3);
        }

        public static string GetString931()
        {
            return Strings[931] ?? aks(931, 14577, 3);
        }

        public static string GetString932()
        {
            return Strings[932] ?? aks(932, 14580, 3);
        }

        /// <summary>
        /// GetString933 is the last count-3 accessor of this run: 14535 + 3 * 16 = 14583. It ends
        /// at 14586.
        /// </summary>
        public static string GetString933()
        {
            return Strings[933] ?? aks(933, 14583, 3);
        }

        /// <summary>
        /// From GetString934 on, the counts vary from call to call. No formula gives the starts
        /// from here on; each start can be checked only as the previous start plus the previous
        /// count. Here 14586 + 10 = 14596 is the start for GetString935.
        /// </summary>
        public static string GetString934()
        {
            return Strings[934] ?? aks(934, 14586, 10);
        }

        public static string GetString935()
        {
            return Strings[935] ?? aks(935, 14596, 63);
        }

        /// <summary>
        /// Count 267 is the largest passed by any accessor in this file. It covers offsets 14758 to
        /// 15024, so GetString938 starts at 15025.
        /// </summary>
        public static string GetString936()
        {
            return Strings[936] ?? aks(936, 14659, 99);
        }

        public static string GetString937()
        {
            return Strings[937] ?? aks(937, 14758, 267);
        }

        /// <summary>
        /// 15191 + 231 = 15422, the start used by GetString940. The count 231 is the second largest
        /// here.
        /// </summary>
        public static string GetString938()
        {
            return Strings[938] ?? aks(938, 15025, 166);
        }

        public static string GetString939()
        {
            return Strings[939] ?? aks(939, 15191, 231);
        }

        public static string GetString940()
        {
            return Strings[940] ?? aks(940, 15422, 143);
        }

        public static string GetString941()
        {
            return Strings[941] ?? aks(941, 15565, 51);
        }

        public static string GetString942()
        {
            return Strings[942] ?? aks(942, 15616, 40);
        }

        /// <summary>
        /// A count of 9 from 15656 ends at 15665, which is exactly where GetString944 starts.
        /// </summary>
        public static string GetString943()
        {
            return Strings[943] ?? aks(943, 15656, 9);
        }

        public static string GetString944()
        {
            return Strings[944] ?? aks(944, 15665, 40);
        }

        public static string GetString945()
        {
            return Strings[945] ?? aks(945, 15705, 10);
        }

        /// <summary>
        /// GetString946 and GetString947 both take count 7. The starts step 15715, then 15722, with
        /// the next range beginning at 15729.
        /// </summary>
        public static string GetString946()
        {
            return Strings[946] ?? aks(946, 15715, 7);
        }

        public static string GetString947()
        {
            return Strings[947] ?? aks(947, 15722, 7);
        }

        public static string GetString948()
        {
            return Strings[948] ?? aks(948, 15729, 13);
        }

        public static string GetString949()
        {
            return Strings[949] ?? aks(949, 15742, 5);
        }

        public static string GetString950()
        {
            return Strings[950] ?? aks(950, 15747, 7);
        }

        public static string GetString951()
        {
            return Strings[951] ?? aks(951, 15754, 13);
        }

        /// <summary>
        /// GetString952 takes count 3 at 15767 and ends at 15770. The next two accessors each take
        /// 14, reaching 15784 and then 15798.
        /// </summary>
        public static string GetString952()
        {
            return Strings[952] ?? aks(952, 15767, 3);
        }

        public static string GetString953()
        {
            return Strings[953] ?? aks(953, 15770, 14);
        }

        public static string GetString954()
        {
            return Strings[954] ?? aks(954, 15784, 14);
        }

        public static string GetString955()
        {
            return Strings[955] ?? aks(955, 15798, 24);
        }

        public static string GetString956()
        {
            return Strings[956] ?? aks(956, 15822, 30);
        }

        /// <summary>
        /// GetString957 and GetString958 both take count 45. The starts step from 15852 to 15897,
        /// and the second range ends at 15942.
        /// </summary>
        public static string GetString957()
        {
            return Strings[957] ?? aks(957, 15852, 45);
        }

        public static string GetString958()
        {
            return Strings[958] ?? aks(958, 15897, 45);
        }

        public static string GetString959()
        {
            return Strings[959] ?? aks(959, 15942, 3);
        }

        public static string GetString960()
        {
            return Strings[960] ?? aks(960, 15945, 7);
        }

        public static string GetString961()
        {
            return Strings[961] ?? aks(961, 15952, 13);
        }

        public static string GetString962()
        {
            return Strings[962] ?? aks(962, 15965, 14);
        }

        public static string GetString963()
        {
            return Strings[963] ?? aks(963, 15979, 27);
        }

        public static string GetString964()
        {
            return Strings[964] ?? aks(964, 16006, 17);
        }

        public static string GetString965()
        {
            return Strings[965] ?? aks(965, 16023, 8);
        }

        /// <summary>
        /// GetString966, GetString967 and GetString968 each take count 6, at 16031, 16037 and
        /// 16043, and the last of them ends at 16049.
        /// </summary>
        public static string GetString966()
        {
            return Strings[966] ?? aks(966, 16031, 6);
        }

        public static string GetString967()
        {
            return Strings[967] ?? aks(967, 16037, 6);
        }

        public static string GetString968()
        {
            return Strings[968] ?? aks(968, 16043, 6);
        }

        public static string GetString969()
        {
            return Strings[969] ?? aks(969, 16049, 9);
        }

        public static string GetString970()
        {
            return Strings[970] ?? aks(970, 16058, 4);
        }

        public static string GetString971()
        {
            return Strings[971] ?? aks(971, 16062, 18);
        }

        public static string GetString972()
        {
            return Strings[972] ?? aks(972, 16080, 30);
        }

        public static string GetString973()
        {
            return Strings[973] ?? aks(973, 16110, 18);
        }

        public static string GetString974()
        {
            return Strings[974] ?? aks(974, 16128, 17);
        }

        public static string GetString975()
        {
            return Strings[975] ?? aks(975, 16145, 24);
        }

        public static string GetString976()
        {
            return Strings[976] ?? aks(976, 16169, 12);
        }

        public static string GetString977()
        {
            return Strings[977] ?? aks(977, 16181, 14);
        }

        public static string GetString978()
        {
            return Strings[978] ?? aks(978, 16195, 6);
        }

        public static string GetString979()
        {
            return Strings[979] ?? aks(979, 16201, 22);
        }

        public static string GetString980()
        {
            return Strings[980] ?? aks(980, 16223, 10);
        }

        /// <summary>
        /// Count 2 at 16233 ends at 16235, the start of GetString982.
        /// </summary>
        public static string GetString981()
        {
            return Strings[981] ?? aks(981, 16233, 2);
        }

        /// <summary>
        /// GetString982 begins a run up to GetString994 whose counts all lie between 61 and 111.
        /// The run spans 16235 up to 17356, which is 1121 offsets.
        /// </summary>
        public static string GetString982()
        {
            return Strings[982] ?? aks(982, 16235, 72);
        }

        public static string GetString983()
        {
            return Strings[983] ?? aks(983, 16307, 108);
        }

        /// <summary>
        /// Count 111 is the largest in that run. From 16415 it ends at 16526, where GetString985
        /// starts.
        /// </summary>
        public static string GetString984()
        {
            return Strings[984] ?? aks(984, 16415, 111);
        }

        public static string GetString985()
        {
            return Strings[985] ?? aks(985, 16526, 91);
        }

        public static string GetString986()
        {
            return Strings[986] ?? aks(986, 16617, 61);
        }

        public static string GetString987()
        {
            return Strings[987] ?? aks(987, 16678, 84);
        }

        public static string GetString988()
        {
            return Strings[988] ?? aks(988, 16762, 83);
        }

        public static string GetString989()
        {
            return Strings[989] ?? aks(989, 16845, 92);
        }

        public static string GetString990()
        {
            return Strings[990] ?? aks(990, 16937, 87);
        }

        /// <summary>
        /// GetString991 and GetString992 both take count 88, stepping 17024, then 17112, and ending
        /// at 17200.
        /// </summary>
        public static string GetString991()
        {
            return Strings[991] ?? aks(991, 17024, 88);
        }

        public static string GetString992()
        {
            return Strings[992] ?? aks(992, 17112, 88);
        }

        public static string GetString993()
        {
            return Strings[993] ?? aks(993, 17200, 83);
        }

        public static string GetString994()
        {
            return Strings[994] ?? aks(994, 17283, 73);
        }

        /// <summary>
        /// GetString994 ends at 17283 + 73 = 17356. This accessor starts there and, with count 6,
        /// ends at 17362.
        /// </summary>
        public static string GetString995()
        {
            return Strings[995] ?? aks(995, 17356, 6);
        }

        /// <summary>
        /// Count 2 at 17362 ends at 17364, the start of GetString997.
        /// </summary>
        public static string GetString996()
        {
            return Strings[996] ?? aks(996, 17362, 2);
        }

        /// <summary>
        /// Count 65 from 17364 ends at 17429, which GetString998 uses.
        /// </summary>
        public static string GetString997()
        {
            return Strings[997] ?? aks(997, 17364, 65);
        }

        public static string GetString998()
        {
            return Strings[998] ?? aks(998, 17429, 8);
        }

        public static string GetString999()
        {
            return Strings[999] ?? aks(999, 17437, 8);
        }

        /// <summary>
        /// The accessor names reach four digits from here, but the pattern is unchanged. The index
        /// 1000 appears both as the Strings subscript and as the first argument, and the start
        /// 17445 follows 17437 + 8.
        /// </summary>
        public static string GetString1000()
        {
            return Strings[1000] ?? aks(1000, 17445, 6);
        }

        /// <summary>
        /// Count 50 from 17451 ends at 17501, the start for GetString1002.
        /// </summary>
        public static string GetString1001()
        {
            return Strings[1001] ?? aks(1001, 17451, 50);
        }

        public static string GetString1002()
        {
            return Strings[1002] ?? aks(1002, 17501, 6);
        }

        public static string GetString1003()
        {
            return Strings[1003] ?? aks(1003, 17507, 3);
        }

        public static string GetString1004()
        {
            return Strings[1004] ?? aks(1004, 17510, 12);
        }

        public static string GetString1005()
        {
            return Strings[1005] ?? aks(1005, 17522, 10);
        }

        /// <summary>
        /// Count 47 from 17532 ends at 17579. The next three counts are 5, 5 and 7.
        /// </summary>
        public static string GetString1006()
        {
            return Strings[1006] ?? aks(1006, 17532, 47);
        }

        public static string GetString1007()
        {
            return Strings[1007] ?? aks(1007, 17579, 5);
        }

        public static string GetString1008()
        {
            return Strings[1008] ?? aks(1008, 17584, 5);
        }

        public static string GetString1009()
        {
            return Strings[1009] ?? aks(1009, 17589, 7);
        }

        public static string GetString1010()
        {
            return Strings[1010] ?? aks(1010, 17596, 6);
        }

        public static string GetString1011()
        {
            return Strings[1011] ?? aks(1011, 17602, 5);
        }

        /// <summary>
        /// Count 53 from 17607 ends at 17660, where two count-3 accessors follow.
        /// </summary>
        public static string GetString1012()
        {
            return Strings[1012] ?? aks(1012, 17607, 53);
        }

        public static string GetString1013()
        {
            return Strings[1013] ?? aks(1013, 17660, 3);
        }

        public static string GetString1014()
        {
            return Strings[1014] ?? aks(1014, 17663, 3);
        }

        /// <summary>
        /// GetString1015 and GetString1016 each take count 2, at 17666 and 17668, and end at 17670.
        /// </summary>
        public static string GetString1015()
        {
            return Strings[1015] ?? aks(1015, 17666, 2);
        }

        public static string GetString1016()
        {
            return Strings[1016] ?? aks(1016, 17668, 2);
        }

        public static string GetString1017()
        {
            return Strings[1017] ?? aks(1017, 17670, 7);
        }

        public static string GetString1018()
        {
            return Strings[1018] ?? aks(1018, 17677, 9);
        }

        public static string GetString1019()
        {
            return Strings[1019] ?? aks(1019, 17686, 5);
        }

        /// <summary>
        /// Count 39 from 17691 ends at 17730. GetString1021 then covers just two offsets.
        /// </summary>
        public static string GetString1020()
        {
            return Strings[1020] ?? aks(1020, 17691, 39);
        }

        public static string GetString1021()
        {
            return Strings[1021] ?? aks(1021, 17730, 2);
        }

        public static string GetString1022()
        {
            return Strings[1022] ?? aks(1022, 17732, 37);
        }

        public static string GetString1023()
        {
            return Strings[1023] ?? aks(1023, 17769, 38);
        }

        /// <summary>
        /// Count 74 from 17807 ends at 17881, the start for GetString1025.
        /// </summary>
        public static string GetString1024()
        {
            return Strings[1024] ?? aks(1024, 17807, 74);
        }

        public static string GetString1025()
        {
            return Strings[1025] ?? aks(1025, 17881, 62);
        }

        public static string GetString1026()
        {
            return Strings[1026] ?? aks(1026, 17943, 3);
        }

        public static string GetString1027()
        {
            return Strings[1027] ?? aks(1027, 17946, 27);
        }

        public static string GetString1028()
        {
            return Strings[1028] ?? aks(1028, 17973, 72);
        }

        public static string GetString1029()
        {
            return Strings[1029] ?? aks(1029, 18045, 45);
        }

        /// <summary>
        /// GetString1030, GetString1031 and GetString1033 all take count 54. GetString1030 runs
        /// from 18090 to 18144.
        /// </summary>
        public static string GetString1030()
        {
            return Strings[1030] ?? aks(1030, 18090, 54);
        }

        public static string GetString1031()
        {
            return Strings[1031] ?? aks(1031, 18144, 54);
        }

        public static string GetString1032()
        {
            return Strings[1032] ?? aks(1032, 18198, 63);
        }

        public static string GetString1033()
        {
            return Strings[1033] ?? aks(1033, 18261, 54);
        }

        /// <summary>
        /// Count 24 from 18315 ends at 18339, where GetString1035 takes count 78 up to 18417.
        /// </summary>
        public static string GetString1034()
        {
            return Strings[1034] ?? aks(1034, 18315, 24);
        }

        public static string GetString1035()
        {
            return Strings[1035] ?? aks(1035, 18339, 78);
        }

        /// <summary>
        /// GetString1036 is the last accessor. 18417 + 72 = 18489 is the end of its range, and no
        /// accessor here passes a start at or past 18489.
        /// </summary>
        public static string GetString1036()
        {
            return Strings[1036] ?? aks(1036, 18417, 72);
        }
    }
}
