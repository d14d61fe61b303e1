/*
 * Both result methods return empty values, String.Empty and a new empty list, regardless of the
 * records and template UID given to the constructor.
 */
using System;
using System.Collections.Generic;
using Entities;

namespace Reports.Merge.Classes
{
	public class RtfDocumentProcessor
	{
		private List<Item> _mergedDocuments;

		public RtfDocumentProcessor(Dictionary<Guid, Object> records, Guid templateUID)
		{
			_mergedDocuments = new List<Item>();
		}

		public String GetMergedRtfCombined()
		{
			return String.Empty;
		}

		public List<Item> GetMergedRtfList()
		{
			return new List<Item>();
		}

		private void PerformMerge()
		{
		}
	}
}
