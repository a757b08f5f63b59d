// Read by the challenge_play scene: 0 challenge mode, 1 the level given by level_no.
public class challenge_Controller {
	public static int mode, level_no;
}
