/*
 * Holds DahsIniEntry objects in a SortedList keyed by DahsID, so positional access and enumeration
 * run in ascending ID order. Only code in this assembly, or a subclass for the constructor, can
 * create or change the list; other callers read it through Count, Item, Item0 and enumeration.
 */
using System;
using System.Collections;
using System.ComponentModel;
using CodeArchitects.VB6Library;

namespace C7mStrings
{
	[VB6ObjectAttribute("C7mStrings.DahsIniEntries")]
	public class DahsIniEntries : IEnumerable
	{
		
		private SortedList mcolData = new SortedList();
		
		protected internal DahsIniEntries()
		{
		}
		
		public int Count
		{
			get
			{
				return mcolData.Count;
			}
		}
		public int CountOfNonSecondaryDahsEntries
		{
			get
			{
				int lngCount = default;
				foreach (DahsIniEntry objEntry in mcolData.Values)
				{
					if (objEntry.RedundantDasRole != RedundantDasRoleEnum.SecondaryDas)
						++lngCount;
				}
				return lngCount;
			}
		}
		internal DahsIniEntry Add(DahsIniEntry objDahsEntry)
		{
			// The DahsID is the key, so adding an ID already present throws from SortedList.Add.
			mcolData.Add(objDahsEntry.DahsID, objDahsEntry);
			return objDahsEntry;
		}
		[VB6AnnotationAttribute(GeneratedOverload = true)]
		public DahsIniEntry Item(int lngIndex1)
		{
			return Item(lngIndex1, true);
		}
		[VB6AnnotationAttribute(ParamDefaultValues = new object[] { null, true })]
		public DahsIniEntry Item(int lngIndex1, bool blnDahsID)
		{
			if (blnDahsID)
			{
				if (mcolData.ContainsKey(lngIndex1))
				{
					return (DahsIniEntry)mcolData[lngIndex1];
				}
				else
				{
					throw new Exception("Cannot find DAHS ID " + lngIndex1 + " in list [STR-0186])");
				}
			}
			else
			{
				return (DahsIniEntry)mcolData.GetByIndex(lngIndex1 - 1);
			}
		}
		public DahsIniEntry Item0(int lngIndex0)
		{
			// Turns a 0-based position into the 1-based form, so 0 returns the entry with the
			// lowest ID.
			return Item(lngIndex0 + 1, false);
		}
		internal void Remove(int lngIndex1)
		{
			Remove(lngIndex1, true);
		}
		internal void Remove(int lngIndex1, bool blnDahsID)
		{
			if (blnDahsID)
			{
				mcolData.Remove(lngIndex1);
			}
			else
			{
				// A removal by position first finds the entry at that position and then removes it
				// by its DahsID key.
				mcolData.Remove(Item(lngIndex1, false).DahsID);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public IEnumerator GetEnumerator()
		{
			return mcolData.Values.GetEnumerator();
		}
		
	}
}
