/// <summary>
/// A prize that can hand out an independent copy of itself, so prize lists give callers clones
/// and keep their own entries unchanged.
/// </summary>
public interface IPrize<T>
{
	T Clone();
}
