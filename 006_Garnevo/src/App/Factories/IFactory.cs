/*
 * Factory for IUriResolver, with a CanCreate flag alongside Create.
 */
using Abstractions2;

namespace App.Factories
{
	public interface IFactory
	{
	bool CanCreate { get; }
	IUriResolver Create();
	}
}
