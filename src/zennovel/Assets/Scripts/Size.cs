/// <summary>
/// Four size steps, s through xl, numbered 0 to 3 in order.
/// </summary>
public enum Size
{
	s = 0,
	m = 1,
	l = 2,
	xl = 3
}
