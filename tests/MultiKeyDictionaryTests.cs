/*
 * ContainsKey must not add an inner map, while reading the indexer does: map["b"] adds an empty
 * one, so Count reaches 2.
 */
using Xunit;

public class MultiKeyDictionaryTests
{
	[Fact]
	public void IndexerAddsInnerMapAndContainsKeyAddsNothing()
	{
		var map = new MultiKeyDictionary<string, int, string>();
		Assert.False(map.ContainsKey("a", 1));
		Assert.Empty(map);
		map["a"][1] = "one";
		Assert.True(map.ContainsKey("a", 1));
		Assert.False(map.ContainsKey("a", 2));
		Assert.Empty(map["b"]);
		Assert.Equal(2, map.Count);
	}
}
