/// <summary>
/// Game modes; TwitterButton picks its share message by testing for Rush.
/// </summary>
public enum Mode
{
	Rush,
	Sum,
	Multiples,
	Timed,
	Challenge,
}
