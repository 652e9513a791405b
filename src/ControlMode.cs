/// <summary>
/// Control schemes numbered from one, so a default-initialized value of zero matches no named
/// member.
/// </summary>
public enum ControlMode
{
	simple = 1,
	touch = 2,
	AIBike = 3
}
