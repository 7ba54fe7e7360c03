/*
 * Gathers install identifiers from a private copy of the given finders, appending each finder's
 * results to the base collection in list order and skipping any that return null.
 */
using ZenvoRix.InstallKey.Common;
using System.Collections.Generic;

internal sealed class InstallIdentifierCollector : IdentifierFinderBase
{
	private readonly IList<IIdentifierFinder> _finders;

	public InstallIdentifierCollector(IList<IIdentifierFinder> finders)
	{
		// Copies the caller's list so that later changes to it don't alter which finders run.
		var first = new List<IIdentifierFinder>();

		first.AddRange(finders);

		_finders = first;
	}

	public override void LoadIdentifiers()
	{
		foreach (IIdentifierFinder finder in _finders)
		{
			IList<InstallIdentifier> identifiers = finder.GetIdentifiers();

			if (identifiers == null)
			{
				continue;
			}

			Identifiers().AddRange(identifiers);
		}
	}
}
