/*
 * Two-level dictionary reached by an outer key and then an inner key. Reading the indexer with an
 * unknown outer key adds an empty inner dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

public class MultiKeyDictionary<T1, T2, T3> :
   Dictionary<T1, Dictionary<T2, T3>>
{
	public Dictionary<T2, T3> this[T1 key]
	{
		get
		{ 
		   if (!ContainsKey(key))
			   this.Add(key, new Dictionary<T2, T3>());

		   Dictionary<T2, T3> dict;
		   TryGetValue(key, out dict);
		   return dict;
		}
	}

	/// <summary>
	/// Adds nothing; false when the outer key is absent.
	/// </summary>
	public bool ContainsKey(T1 key1, T2 key2)
	{
		Dictionary<T2, T3> dict;
		TryGetValue(key1, out dict);
		if (dict == null)
			return false;
		return dict.ContainsKey(key2);
	}

}
