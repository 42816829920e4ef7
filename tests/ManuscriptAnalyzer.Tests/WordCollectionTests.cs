/*
 * Tests for WordCollection compare a sorted text tally of its entries against expected strings, so
 * the order in which entries are enumerated does not matter.
 */
using System.Collections.Generic;
using System.Globalization;
using ManuscriptAnalyzer;
using Xunit;

namespace ManuscriptAnalyzer.Tests
{
  public class WordCollectionTests
  {
    private static Dictionary<string, WordListData> List(string WordList)
    {
      Dictionary<string, WordListData> list = new Dictionary<string, WordListData>();
      WordListData data = new WordListData(WordList);
      foreach (string word in data.Words)
      {
        list[word] = data;
      }
      return list;
    }

    /// <summary>
    /// Joins each entry's fields with spaces and formats CharCount in the invariant culture, so 4.5
    /// always prints with a dot; it also checks that the enumerated count equals Count.
    /// </summary>
    private static List<string> Tally(WordCollection Words)
    {
      List<string> tally = new List<string>();
      foreach (WordData data in Words)
      {
        tally.Add(string.Join(" ", data.Type, data.Word, data.Count, data.CharCount.ToString(CultureInfo.InvariantCulture), data.IsCommon, data.IsFreqOffender, data.IsAdverb));
      }
      Assert.Equal(tally.Count, Words.Count);
      tally.Sort();
      return tally;
    }

    [Fact]
    public void AddWordCountsListWordsUnderTheirWholeList()
    {
      WordCollection words = new WordCollection();
      Dictionary<string, WordListData> common = List("a/an/the");
      Dictionary<string, WordListData> offenders = List("the/very/really/quite");
      foreach (string word in new string[] { "cat", "cat", "a" })
      {
        Assert.False(words.AddWord(word, common, offenders, false));
      }
      Assert.True(words.AddWord("the", common, offenders, false));
      Assert.True(words.AddWord("really", common, offenders, true));
      // Both "a" and "the" are expected on the common list's entry, with count 2 and CharCount 2,
      // the mean of 1, 2 and 3 letters. The offender entry counts only "really", with CharCount
      // (3+4+6+5)/4 = 4.5.
      Assert.Equal(new string[] { "Word a/an/the 2 2 True False False", "Word cat 2 3 False False False", "Word the/very/really/quite 1 4.5 False True True" }, Tally(words));
    }

    [Fact]
    public void AddPhraseMakesAPhraseEntryThenAddsToItsCount()
    {
      WordCollection words = new WordCollection();
      words.AddPhrase("all of a sudden", 2, true);
      words.AddPhrase("all of a sudden", 3, false);
      // The counts sum to 2+3=5, and CharCount is the phrase's 15 characters. The later false flag
      // does not clear the offender flag.
      Assert.Equal(new string[] { "Phrase all of a sudden 5 15 False True False" }, Tally(words));
    }
  }
}
