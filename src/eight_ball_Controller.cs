// Read by the eight_ball_play scene: 0 time attack, 1 two players.
public class eight_ball_Controller {
	public static int mode;
}
