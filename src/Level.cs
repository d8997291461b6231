/// <summary>
/// Three difficulty levels, in order: Normal, Hard, Nightmare.
/// </summary>
public enum Level
{
	Normal,
	Hard,
	Nightmare,
}
