/*
 * An empty public class with only a parameterless constructor and no state.
 */
namespace JalviTo
{
public class ActiveXControl
{
	public ActiveXControl()
	{
	}
}
}
