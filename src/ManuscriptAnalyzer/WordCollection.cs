/*
 * Tallies words and phrases into one dictionary of WordData keyed by text. AddWord looks the word
 * up in the common and frequent-offender lists and, on a match, counts it under that list entry's
 * slash-separated group string, so variants share one entry. AddPhrase adds a given count
 * directly, and enumeration yields the WordData values.
 */
using System;
using System.Collections.Generic;

namespace ManuscriptAnalyzer
{
  public class WordCollection : System.Collections.IEnumerable
  {
    private Dictionary<string, WordData> lookup;

    public WordCollection()
    {
      lookup = new Dictionary<string, WordData>();
    }

    public bool AddWord(string Word, Dictionary<string, WordListData> commonWordList, Dictionary<string, WordListData> freqOffenderList, bool IsAdverb)
    {
      WordData data;
      WordListData CmnData = null, FOData = null;
      bool IsFreqOffender = false, IsCommon = false;

      if (freqOffenderList.ContainsKey(Word))
      {
        IsFreqOffender = true;
        FOData = freqOffenderList[Word];
      }

      if (commonWordList.ContainsKey(Word))
      {
        IsCommon = true;
        CmnData = commonWordList[Word];
      }

      // If we have a common or FO list, this is the word we want to enter as a dup, this avoids noise.
      if (CmnData != null)
      {
        Word = CmnData.WordList;
      }
      else
      {
        if (FOData != null)
        {
          Word = FOData.WordList;
        }
      }

      if (lookup.ContainsKey(Word))
      {
        data = lookup[Word];
      }
      else
      {
        // Flags come from the first word filed under a key; later words that land on the same key
        // do not change them. Count starts at 0 and is raised just below.
        data = new WordData(0, Word, IsCommon, IsFreqOffender, IsAdverb, "Word");
        lookup[Word] = data;
      }

      data.Count++;
      // Reports whether the original word was an offender, whichever key it was filed under.
      return IsFreqOffender;
    }

    public void AddPhrase(string Word, int Count, bool IsOffender)
    {
      WordData data;
      // For an existing entry, only Count changes and IsOffender is ignored.
      if (lookup.ContainsKey(Word))
      {
        data = lookup[Word];
        data.Count += Count;
      }
      else
      {
        data = new WordData(Count, Word, false, IsOffender, false, "Phrase");
        lookup[Word] = data;
      }

    }

    public int Count
    {
      get { return lookup.Values.Count; }
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
      return this.lookup.Values.GetEnumerator();
    }
  }

  public class WordData
  {
    public string Word = "", OrigWord = "", Type = "";
    public bool IsCommon, IsFreqOffender, IsAdverb;
    public double Count, CharCount;

    public WordData(double Count, string Word, bool IsCommon, bool IsFreqOffender, bool IsAdverb, string Type)
    {
      this.Count = Count;
      this.Word = Word;
      this.IsCommon = IsCommon;
      this.IsFreqOffender = IsFreqOffender;
      this.IsAdverb = IsAdverb;
      this.Type = Type;

      // CharCount averages the slash-separated forms: "very/really" gives (4+6)/2 = 5. It starts
      // from the field default of 0.
      if (this.Word.IndexOf("/") < 0)
      {
        CharCount = this.Word.Length;
      }
      else
      {
        string[] words = this.Word.Split('/');
        foreach (string word in words)
        {
          CharCount += word.Length;
        }
        CharCount = CharCount / words.Length;
      }
    }
  }

  public class WordListData
  {
    public string WordList = "";
    public string[] Words;

    public WordListData(string WordList)
    {
      this.WordList = WordList;
      Words = WordList.Split('/');
    }
  }
}
