public static class LevelDetails
{
	public static int playerLife = 100;
	// The damage one bullet does.
	public static int gunBulletDestroyStrength = 25;
}
