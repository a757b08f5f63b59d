// The two-player setup that the menu hands to the game scenes.
public class data {
	public static string name1, name2;
	// Indexes into main_menu.flags: aus 0, bel 1, bra 2, chi 3, eng 4, ger 5, ire 6, sco 7, thi 8, wal 9.
	public static int p1, p2;
}
