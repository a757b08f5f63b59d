// Read by the snooker_Play scene: 0 practice, 1 two players. The nine_ball_play scene reads it too.
public class snooker_Global {
	public static int mode;
}
