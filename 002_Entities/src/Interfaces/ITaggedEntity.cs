/*
 * Declares a settable list of LinkedTag entries for entities that carry tags.
 */
using System.Collections.Generic;

namespace Entities.Interfaces
{
	public interface ITaggedEntity
	{
		List<LinkedTag> LinkedTags { get; set; }
	}

}
