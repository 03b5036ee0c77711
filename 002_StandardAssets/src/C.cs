/// <summary>
/// Tuning values of the crowd run and the finish meter.
/// </summary>
public static class C
{
	public const int meterCount = 10;

	/// <summary>
	/// z of the first meter part, and the gap between parts.
	/// </summary>
	public const float firstMeter = 100f;

	public const float distMeter = 5f;

	/// <summary>
	/// Top speed as distance per physics step (PlayerScript adds it each FixedUpdate without
	/// dt), and the speed gained per second until then.
	/// </summary>
	public const float playerSpeed = 0.2f;

	public const float playerSpeedUp = 0.5f;

	public const float mapLimitMinusX = -2.5f;

	public const float mapLimitX = 2.5f;

	/// <summary>
	/// Crowd widths between which the crowd is pulled fully (min) to not at all (max) to x 0.
	/// </summary>
	public const float minPlayerDistX = 1f;

	public const float maxPlayerDistX = 4f;

	public const float maxVelz = 20f;
}
